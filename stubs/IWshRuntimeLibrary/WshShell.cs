// Stand-in for the Windows Script Host (IWshRuntimeLibrary), a Windows host part: only what the
// Icons window calls to make its shortcuts. Save writes the shortcut file at its path, naming
// its target.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }

        void Save();
    }

    public class WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new Shortcut(PathLink);
        }

        class Shortcut : IWshShortcut
        {
            readonly string link;

            public Shortcut(string link)
            {
                this.link = link;
            }

            public string TargetPath { get; set; }

            public void Save()
            {
                Directory.CreateDirectory(Path.GetDirectoryName(link));
                File.WriteAllText(link, "[Shortcut]\nTarget=" + TargetPath + "\n");
            }
        }
    }
}
