using System.IO;
using Cleaner.Date.Base;

namespace lastMCleaner
{
    /// <summary>Changes the startup entries that the startup manager lists.</summary>
    public class ClsEntriesManipulation
    {
        /// <summary>
        /// Deletes the entry a row names: the file of a Startup folder, or the value of its
        /// registry key (root and path columns).
        /// </summary>
        public void RemoveTheEntry(string name, string program, string root, string status, string path)
        {
            if (root == "Startup Folder")
            {
                File.Delete(Path.Combine(path, name));
                return;
            }
            using (var key = FetchMan.Hive(root).OpenSubKey(path, true))
            {
                key.DeleteValue(name);
            }
        }
    }
}
