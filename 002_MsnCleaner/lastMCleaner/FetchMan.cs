using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Cleaner.Date.Base
{
    /// <summary>
    /// Fills the startup manager's list with one row per startup entry, in the columns name,
    /// data, root, type, status and path: the values of the Run keys and the files of the
    /// Startup folders, and the entries that MSConfig has disabled.
    /// </summary>
    public class FetchMan
    {
        const string RunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\";
        const string MSConfigKey = @"SOFTWARE\Microsoft\Shared Tools\MSConfig\";
        static readonly string[] RunKeys = { "Run", "RunOnce", "RunOnceEx", "RunServices", "RunServicesOnce" };

        public ListView TheGlobalView;

        public void GetLocalMachine(bool disabled)
        {
            foreach (string type in RunKeys) { ReadRegistry("HKEY_LOCAL_MACHINE", null, type, disabled); }
        }

        public void GetCurrentUser(bool disabled)
        {
            foreach (string type in RunKeys) { ReadRegistry("HKEY_CURRENT_USER", null, type, disabled); }
        }

        /// <summary>
        /// Lists the values of a Run key; a null path means the type's own key. Disabled entries
        /// are those that MSConfig moved to the key of the same name with a "-" after it.
        /// </summary>
        public void ReadRegistry(string root, string path, string type, bool disabled)
        {
            path = (path ?? RunKey + type) + (disabled ? "-" : "");
            AddValues(root, path, type, disabled ? "Disabled" : "Enabled");
        }

        public void GetStartupFolder(bool disabled)
        {
            ReadStartUpFolders(disabled ? "All Users Disabled" : "All Users Enabled");
            ReadStartUpFolders(disabled ? "User Name Disabled" : "User Name Enabled");
        }

        /// <summary>
        /// "All Users Enabled", "User Name Enabled" and their "Disabled" forms: the files of the
        /// all-users or the current user's Startup folder, or of the folder MSConfig moves the
        /// disabled ones to.
        /// </summary>
        public void ReadStartUpFolders(string which)
        {
            bool allUsers = which.StartsWith("All Users");
            bool disabled = which.EndsWith("Disabled");
            string folder = StartupFolder(allUsers);
            if (disabled) { folder = DisabledFolder(folder); }
            AddFiles(folder, allUsers ? "All Users" : "Current User", disabled ? "Disabled" : "Enabled");
        }

        public void GetMSConfigNoneXPRegistry(string root, string path, string type, string status)
        {
            AddValues(root, path, type, status);
        }

        public void GetMSConfigNoneXPFolders(string type, string user, string status)
        {
            AddFiles(DisabledFolder(StartupFolder(user == "All Users")), type, status);
        }

        /// <summary>The registry entries MSConfig (XP) disabled: one subkey each under startupreg.</summary>
        public void GetMSConfigXPRegistry()
        {
            using (RegistryKey list = Registry.LocalMachine.OpenSubKey(MSConfigKey + "startupreg"))
            {
                if (list == null) { return; }
                foreach (string name in list.GetSubKeyNames())
                {
                    using (RegistryKey entry = list.OpenSubKey(name))
                    {
                        AddRow(name, Convert.ToString(entry.GetValue("command")), Convert.ToString(entry.GetValue("hkey")) == "HKCU" ? "HKEY_CURRENT_USER" : "HKEY_LOCAL_MACHINE",
                               "Run", "Disabled By MSConfig.exe", Convert.ToString(entry.GetValue("key")));
                    }
                }
            }
        }

        /// <summary>The Startup-folder entries MSConfig (XP) disabled: one subkey each under startupfolder.</summary>
        public void GetMSConfigXPFolders()
        {
            using (RegistryKey list = Registry.LocalMachine.OpenSubKey(MSConfigKey + "startupfolder"))
            {
                if (list == null) { return; }
                foreach (string name in list.GetSubKeyNames())
                {
                    using (RegistryKey entry = list.OpenSubKey(name))
                    {
                        string path = Convert.ToString(entry.GetValue("path"));
                        AddRow(Path.GetFileName(path), Convert.ToString(entry.GetValue("command")), "Startup Folder",
                               Convert.ToString(entry.GetValue("location")), "Disabled By MSConfig.exe", Path.GetDirectoryName(path));
                    }
                }
            }
        }

        internal static RegistryKey Hive(string root)
        {
            return root == "HKEY_LOCAL_MACHINE" ? Registry.LocalMachine : Registry.CurrentUser;
        }

        /// <summary>The Startup folder; under its Windows place in the (all users') application data where the host names none.</summary>
        internal static string StartupFolder(bool allUsers)
        {
            string folder = Environment.GetFolderPath(allUsers ? Environment.SpecialFolder.CommonStartup : Environment.SpecialFolder.Startup);
            if (folder.Length > 0) { return folder; }
            string data = Environment.GetFolderPath(allUsers ? Environment.SpecialFolder.CommonApplicationData : Environment.SpecialFolder.ApplicationData);
            return Path.Combine(data, "Microsoft", "Windows", "Start Menu", "Programs", "Startup");
        }

        static string DisabledFolder(string startup)
        {
            return Path.Combine(Path.GetDirectoryName(startup), "Disabled Startup Items");
        }

        void AddValues(string root, string path, string type, string status)
        {
            using (RegistryKey key = Hive(root).OpenSubKey(path))
            {
                if (key == null) { return; }
                foreach (string name in key.GetValueNames())
                {
                    AddRow(name, Convert.ToString(key.GetValue(name)), root, type, status, path);
                }
            }
        }

        void AddFiles(string folder, string type, string status)
        {
            if (!Directory.Exists(folder)) { return; }
            foreach (string file in Directory.GetFiles(folder))
            {
                AddRow(Path.GetFileName(file), file, "Startup Folder", type, status, folder);
            }
        }

        void AddRow(params string[] columns)
        {
            TheGlobalView.Items.Add(new ListViewItem(columns));
        }
    }
}
