using System;
using System.IO;
using System.Runtime.InteropServices;

namespace lastMCleaner
{
    /// <summary>Empties the recycle bin.</summary>
    public class Recycle_bin
    {
        const int SHERB_NOCONFIRMATION = 1, SHERB_NOPROGRESSUI = 2, SHERB_NOSOUND = 4;

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        static extern int SHEmptyRecycleBin(IntPtr hwnd, string rootPath, int flags);

        /// <summary>
        /// Empties the shell's recycle bin, or on a desktop without one the freedesktop trash
        /// (LocalApplicationData\Trash). Never throws: a machine with no bin has nothing to empty.
        /// </summary>
        public void Recycle()
        {
            try
            {
                SHEmptyRecycleBin(IntPtr.Zero, null, SHERB_NOCONFIRMATION | SHERB_NOPROGRESSUI | SHERB_NOSOUND);
                return;
            }
            catch (Exception)
            {
            }
            string trash = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Trash");
            foreach (string part in new[] { "files", "info" })
            {
                try
                {
                    DirectoryInfo folder = new DirectoryInfo(Path.Combine(trash, part));
                    if (!folder.Exists) { continue; }
                    foreach (FileInfo file in folder.GetFiles()) { file.Delete(); }
                    foreach (DirectoryInfo sub in folder.GetDirectories()) { sub.Delete(true); }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
