using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

// The windows share one message loop, the registry and AppData: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Paths of the built programs and a fresh folder for each test.</summary>
    static class Run
    {
        public static readonly string Build = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(Run).Assembly.Location), ".."));

        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mct-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Writes a value under the product's settings key and saves it for other processes.</summary>
        public static void SetValue(string name, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Brivevex\MSNCleaner\Appsettings"))
            {
                key.SetValue(name, value);
            }
        }

        /// <summary>
        /// Whether the Software\Brivevex key exists, read from the Mono registry's files, since
        /// this process caches keys that another process has deleted.
        /// </summary>
        public static bool BrivevexKeyExists()
        {
            string home = Environment.GetEnvironmentVariable("HOME");
            return Directory.Exists(Path.Combine(home, ".mono", "registry", "CurrentUser", "software", "brivevex"));
        }

        /// <summary>A private field of a window, as its own code sees it.</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>Starts a sleeping process under the given name (a copy of sleep).</summary>
        public static Process Sleeper(string name)
        {
            string exe = Path.Combine(NewFolder(), name);
            Process.Start("cp", "/bin/sleep \"" + exe + "\"").WaitForExit();
            return Process.Start(exe, "120");
        }

        /// <summary>
        /// This process keeps the settings key it opened; after another process deleted the key,
        /// its folder is put back so that this process can save the key again.
        /// </summary>
        public static void RestoreSettingsKeyFolder()
        {
            string home = Environment.GetEnvironmentVariable("HOME");
            Directory.CreateDirectory(Path.Combine(home, ".mono", "registry", "CurrentUser", "software", "brivevex", "msncleaner", "appsettings"));
        }

        /// <summary>Runs a console program of the build in a folder, feeding it the given input.</summary>
        public static string Console(string exe, string folder, string input)
        {
            var info = new ProcessStartInfo(exe)
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            using (Process p = Process.Start(info))
            {
                p.StandardInput.Write(input);
                p.StandardInput.Close();
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit(60000);
                return output;
            }
        }
    }
}
