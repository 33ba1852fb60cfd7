/*
 * Runs the built uninstaller as a console process inside a prepared install root and checks how it
 * responds to typed answers. Installed lays out each thing the uninstaller should remove: an
 * executable under VirusCleaner, the installationRoot registry value, the settings file under
 * AppData and two shortcuts. The registry check reads Mono's registry folders, because this
 * process's own registry view keeps keys another process deleted.
 */
using System;
using System.IO;
using Xunit;

namespace Tests
{
    public class UninstallTests
    {
        static readonly string Exe = Path.Combine(Run.Build, "Uninstall", "Uninstall.exe");
        static readonly string AppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        static readonly string Settings = Path.Combine(AppData, "Brivevex", "MsnCleaner");
        static readonly string Desktop = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "Virus Cleaner.lnk");
        static readonly string Quick = Path.Combine(AppData, "Microsoft", "Internet Explorer", "Quick Launch", "Virus Cleaner.lnk");

        static string Installed()
        {
            string root = Run.NewFolder();
            Directory.CreateDirectory(Path.Combine(root, "VirusCleaner"));
            File.WriteAllText(Path.Combine(root, "VirusCleaner", "last MCleaner.exe"), "");
            Run.SetValue("installationRoot", root);
            Directory.CreateDirectory(Settings);
            File.WriteAllText(Path.Combine(Settings, "Settings.xml"), "<AppSettings />");
            foreach (string link in new[] { Desktop, Quick })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(link));
                File.WriteAllText(link, "");
            }
            return root;
        }

        [Fact]
        public void NoKeepsTheInstallationAndYesRemovesItAfterAskingAgain()
        {
            string root = Installed();

            // Answering no cancels and leaves every prepared part in place, as the following
            // checks confirm.
            Assert.Contains("Uninstall Canceled.", Run.Console(Exe, root, "no\n "));
            Assert.True(File.Exists(Path.Combine(root, "VirusCleaner", "last MCleaner.exe")));
            Assert.True(Run.BrivevexKeyExists());
            Assert.True(File.Exists(Desktop));

            // Three answers draw the prompt three times, so neither the first Yes nor the empty
            // line ends the questioning; the last yes carries out the removal.
            string output = Run.Console(Exe, root, "Yes\n\nyes\n ");
            // Splitting on the prompt gives one piece more than its occurrences, hence the minus
            // one.
            Assert.Equal(3, output.Split(new[] { "Continue with uninstall?" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("Uninstall completed successfully", output);
            Assert.False(Directory.Exists(Path.Combine(root, "VirusCleaner")));
            Assert.False(Run.BrivevexKeyExists());
            Assert.False(Directory.Exists(Settings));
            Assert.False(File.Exists(Desktop));
            Assert.False(File.Exists(Quick));
            // The uninstaller deleted the settings key's folder; it is put back so later tests in
            // this process can save settings again.
            Run.RestoreSettingsKeyFolder();
        }
    }
}
