/*
 * Drives the installer's wizard form in this process through its private click handlers and checks
 * what a fresh install, an update, a removal and a failed install leave on disk, in the registry
 * and as shortcuts. Each wizard run first deletes the product's registry tree so the wizard finds
 * no earlier install, except where an earlier run is the point. A dialog is answered by arming
 * Window.Answer before the click that opens it, because the handler blocks inside the dialog until
 * the timer presses the button. Installed files are compared byte for byte with the build output.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Setup's real form, driven unshown: its install loop pumps messages 810,000 times, which a
    /// window on screen turns into minutes under Mono.
    /// </summary>
    public class SetupTests
    {
        /// <summary>
        /// The key where the wizard records its root; the fresh-install test reads installationRoot
        /// and uninstallRoot from it.
        /// </summary>
        const string Appsettings = @"Software\Brivevex\MSNCleaner\Appsettings";
        static readonly string AppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        /// <summary>
        /// Shortcut paths that CreateLinks makes beforehand, so the tests can check that install
        /// and removal delete them.
        /// </summary>
        static readonly string[] Links =
        {
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "Virus Cleaner.lnk"),
            Path.Combine(AppData, "Microsoft", "Internet Explorer", "Quick Launch", "Virus Cleaner.lnk"),
        };
        /// <summary>
        /// Build-relative paths written with backslashes; AssertInstalled expects each one flat in
        /// the root's VirusCleaner folder under its file name alone, e.g. Systeminfo\Systeminfo.exe
        /// as VirusCleaner/Systeminfo.exe.
        /// </summary>
        static readonly string[] Parts =
        {
            @"MsnCleaner\Update.exe", @"MsnCleaner\fileupdate.dll", @"MsnCleaner\ExpTreeLib.dll", @"MsnCleaner\last MCleaner.exe",
            @"Systeminfo\Systeminfo.exe", @"MsnCleaner\Interop.IWshRuntimeLibrary.dll", @"MsnCleaner\searchengine.dll", @"MsnCleaner\lastMCleaner.dll",
        };

        static void CreateLinks()
        {
            foreach (string link in Links)
            {
                // The parent folders are made first, as the quick launch folder may not exist in a
                // fresh profile.
                Directory.CreateDirectory(Path.GetDirectoryName(link));
                File.WriteAllText(link, "");
            }
        }

        /// <summary>
        /// Next stays disabled until the agreement box is checked, so every wizard run starts with
        /// both steps.
        /// </summary>
        static void AgreeAndNext(Form setup)
        {
            Run.Field<CheckBox>(setup, "AgreeBox").Checked = true;
            Window.Click(setup, "ButNext_Click");
        }

        static void AssertInstalled(string root)
        {
            foreach (string part in Parts)
            {
                // Backslashes become slashes so that Path.GetFileName splits the part under Mono,
                // e.g. "MsnCleaner\last MCleaner.exe" gives "last MCleaner.exe".
                string installed = Path.Combine(root, "VirusCleaner", Path.GetFileName(part.Replace('\\', '/')));
                Assert.Equal(File.ReadAllBytes(Path.Combine(Run.Build, part.Replace('\\', '/'))), File.ReadAllBytes(installed));
            }
            // Uninstall.exe is expected in the root itself, beside the VirusCleaner folder rather
            // than inside it.
            Assert.Equal(File.ReadAllBytes(Path.Combine(Run.Build, "Uninstall", "Uninstall.exe")), File.ReadAllBytes(Path.Combine(root, "Uninstall.exe")));
        }

        /// <summary>A fresh install into a chosen folder through the wizard; returns the install root.</summary>
        static string Install()
        {
            // The false argument makes a missing tree no error.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Brivevex", false);
            string chosen = Run.NewFolder();
            using (var setup = new Setup.Setup())
            {
                AgreeAndNext(setup);
                // The path is set before the Browse click so that the dialog's OK returns it.
                Run.Field<FolderBrowserDialog>(setup, "folderBrowserDialog1").SelectedPath = chosen;
                Window.Answer("OK");
                Window.Click(setup, "ButBrowse_Click");
                Window.Click(setup, "ButNext_Click");
            }
            // The wizard joins the root with a backslash, as asserted in the fresh-install test;
            // callers replace it with a slash before touching the disk.
            return chosen + "\\Brivevex";
        }

        [Fact]
        public void FreshInstallWritesEveryPartIntoTheChosenFolder()
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Brivevex", false);
            CreateLinks();
            using (var setup = new Setup.Setup())
            {
                Button next = Run.Field<Button>(setup, "ButNext");
                TextBox root = Run.Field<TextBox>(setup, "textBox1");
                Assert.False(next.Enabled);
                AgreeAndNext(setup);
                // Cancelling the folder dialog keeps the default root under Program Files, checked
                // next.
                Window.Answer("Cancel");
                Window.Click(setup, "ButBrowse_Click");
                Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\Brivevex", root.Text);
                // Going back leaves Next disabled again, so the agreement must be given once more
                // before continuing.
                Window.Click(setup, "ButBack_Click");
                Assert.False(next.Enabled);
                AgreeAndNext(setup);

                string chosen = Run.NewFolder();
                Run.Field<FolderBrowserDialog>(setup, "folderBrowserDialog1").SelectedPath = chosen;
                Window.Answer("OK");
                Window.Click(setup, "ButBrowse_Click");
                Assert.Equal(chosen + "\\Brivevex", root.Text);
                Window.Click(setup, "ButNext_Click");

                AssertInstalled(Path.Combine(chosen, "Brivevex"));
                RegistryKey settings = Registry.CurrentUser.OpenSubKey(Appsettings);
                Assert.Equal(root.Text, settings.GetValue("installationRoot"));
                Assert.Equal(root.Text, settings.GetValue("uninstallRoot"));
                // The shortcuts made beforehand are gone after the install.
                Assert.All(Links, link => Assert.False(File.Exists(link)));
                // Next is relabelled as the finishing button once the install has completed.
                Assert.Equal("&Finished", next.Text);
            }
        }

        [Fact]
        public void InstallIntoAFolderThatCannotBeWrittenSaysSoAndDoesNotFinish()
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Brivevex", false);
            string chosen = Run.NewFolder(), root = Path.Combine(chosen, "Brivevex");
            // Made before the mount, since nothing can be created under the root once it is
            // read-only.
            Directory.CreateDirectory(Path.Combine(root, "VirusCleaner"));
            // Read-only for root too: the folder is mounted over itself read-only (this test's own mount namespace).
            System.Diagnostics.Process.Start("mount", "-o bind,ro \"" + root + "\" \"" + root + "\"").WaitForExit();
            using (var setup = new Setup.Setup())
            {
                AgreeAndNext(setup);
                Run.Field<FolderBrowserDialog>(setup, "folderBrowserDialog1").SelectedPath = chosen;
                Window.Answer("OK");
                Window.Click(setup, "ButBrowse_Click");
                // A second answer is armed for the message the failed install shows; its title is
                // checked afterwards.
                Window.Answer("OK");
                Window.Click(setup, "ButNext_Click");

                Assert.Equal("Setup", Window.Answered); // the message that tells the failure
                Assert.NotEqual("&Finished", Run.Field<Button>(setup, "ButNext").Text);
            }
            // Unmounting makes the temporary folder writable again.
            System.Diagnostics.Process.Start("umount", "\"" + root + "\"").WaitForExit();
        }

        [Fact]
        public void ExistingInstallIsUpdatedAndRemoved()
        {
            string root = Install();
            // One part is overwritten so that the update has to replace it; the later byte
            // comparison fails otherwise.
            File.WriteAllText(Path.Combine(root.Replace('\\', '/'), "VirusCleaner", "Update.exe"), "old");
            using (var setup = new Setup.Setup())
            {
                // The registry still holds the first run's root, so the wizard opens with that
                // root filled in.
                Assert.Equal(root, Run.Field<TextBox>(setup, "textBox1").Text);
                AgreeAndNext(setup);
                // With an install found, Next waits for a choice between update and removal.
                Assert.False(Run.Field<Button>(setup, "ButNext").Enabled);
                Run.Field<RadioButton>(setup, "UpdateInstallation").Checked = true;
                Assert.True(Run.Field<Button>(setup, "ButNext").Enabled);
                Window.Click(setup, "ButNext_Click");
                AssertInstalled(root.Replace('\\', '/'));
            }

            // The settings file and the shortcuts are put in place so that removal is shown to
            // delete them too.
            string settingsFile = Path.Combine(AppData, "Brivevex", "MsnCleaner", "Settings.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(settingsFile));
            File.WriteAllText(settingsFile, "<AppSettings />");
            CreateLinks();
            using (var setup = new Setup.Setup())
            {
                AgreeAndNext(setup);
                Run.Field<RadioButton>(setup, "RemoveInstallation").Checked = true;
                Window.Click(setup, "ButNext_Click");

                Assert.False(Directory.Exists(root.Replace('\\', '/')));
                // Removal deletes the product's whole registry tree, not only the settings key.
                Assert.Null(Registry.CurrentUser.OpenSubKey(@"Software\Brivevex"));
                Assert.False(File.Exists(settingsFile));
                Assert.All(Links, link => Assert.False(File.Exists(link)));
                Assert.Equal("&Finished", Run.Field<Button>(setup, "ButNext").Text);
            }
        }
    }
}
