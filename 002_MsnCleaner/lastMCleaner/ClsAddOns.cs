using System;
using System.Security.Principal;
using Microsoft.Win32;

namespace Cleaner.Date.Base
{
    /// <summary>The startup manager's checks of the system and its first-start settings.</summary>
    public class ClsAddOns
    {
        /// <summary>"WinXp With Admin", "WinXp Without Admin" or "A None WinXp System".</summary>
        public string ReportOS()
        {
            Version version = Environment.OSVersion.Version;
            if (Environment.OSVersion.Platform != PlatformID.Win32NT || version.Major != 5 || version.Minor < 1)
            {
                return "A None WinXp System";
            }
            WindowsPrincipal user = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            return user.IsInRole(WindowsBuiltInRole.Administrator) ? "WinXp With Admin" : "WinXp Without Admin";
        }

        /// <summary>
        /// Creates, once, the view and window options of the current user under
        /// HKLM\Software\DormeRo\StartEdit\user name.
        /// </summary>
        public void FirstLaunch()
        {
            string path = @"Software\DormeRo\StartEdit\" + Environment.UserName;
            using (RegistryKey existing = Registry.LocalMachine.OpenSubKey(path))
            {
                if (existing != null) { return; }
            }
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(path))
            {
                foreach (string option in new[] { "SaveColWidth", "RememberView", "ExpandOnStart", "OnTop", "SaveFrmSize", "SaveFrmLocation" })
                {
                    key.SetValue(option, "false");
                }
                for (int i = 0; i <= 5; i++) { key.SetValue("Col" + i, 150); }
                key.SetValue("LastView", "Details");
                key.SetValue("MainWidth", 800);
                key.SetValue("MainHeight", 400);
                key.SetValue("MainX", 10);
                key.SetValue("MainY", 10);
            }
        }

        /// <summary>The program path of a startup command line: without quotes and arguments.</summary>
        public string AnalyzeIt(string command)
        {
            command = command.Trim();
            if (command.StartsWith("\""))
            {
                int end = command.IndexOf('"', 1);
                return end < 0 ? command.Substring(1) : command.Substring(1, end - 1);
            }
            int exe = command.IndexOf(".exe", StringComparison.OrdinalIgnoreCase);
            return exe < 0 ? command : command.Substring(0, exe + 4);
        }
    }
}
