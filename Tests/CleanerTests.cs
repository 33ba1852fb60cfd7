/*
 * Drives the cleaner's main window end to end through the Window and Run helpers, which reach its
 * controls and handlers by the names given here. A dialog answer is queued before the click that
 * opens the dialog, and the tests wait with a time limit for work that finishes later. The tests
 * write to the real user profile, the Windows folder and the current user's Run key. A settings
 * file or registry value one test leaves behind is therefore seen by the next window that starts.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Application_Settings;
using Microsoft.Win32;
using Msn_Cleaner;
using Xunit;

namespace Tests
{
    public class CleanerTests
    {
        static readonly string AppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        /// <summary>
        /// The window reads this file at start and writes it after a scan; the tests save it to fix
        /// the figures shown.
        /// </summary>
        static readonly string SettingsFile = Path.Combine(AppData, "Brivevex", "MsnCleaner", "Settings.xml");
        /// <summary>
        /// The scan test plants files here that the scan must delete or keep.
        /// </summary>
        static readonly string Windows = Environment.GetEnvironmentVariable("WINDIR");
        /// <summary>
        /// Always opened under the current user; no test touches the machine-wide Run key.
        /// </summary>
        const string RunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";

        /// <summary>
        /// The Text of the control held in the window field of that name; the field must exist and
        /// hold a Control.
        /// </summary>
        static string Text(Form window, string label)
        {
            return Run.Field<Control>(window, label).Text;
        }

        [Fact]
        public void StartShowsTheIconsWindowOnceMachineDetailsAndTheSavedResults()
        {
            // Save creates only the file, so its folder must exist first; the saved figures must
            // come back in line1 to line3.
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            ObjectXMLSerializer.Save(new mainwindow.Settings { LastDetected = "3", LastClean = "5", Date = "yesterday", ShowInfo = "FALSE" }, SettingsFile);
            // Queued before the window exists, because the shortcut window opens during start
            // itself and OK must create both shortcuts.
            Window.Answer("OK");
            using (Form window = Window.Cleaner(iconsShownBefore: false))
            {
                Assert.True(File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "Virus Cleaner.lnk")));
                Assert.True(File.Exists(Path.Combine(AppData, "Microsoft", "Internet Explorer", "Quick Launch", "Virus Cleaner.lnk")));
                Assert.NotNull(Registry.CurrentUser.OpenSubKey(@"Software\Brivevex\MSNCleaner\Appsettings").GetValue("iconwindow"));
                Assert.Equal(Environment.MachineName, Text(window, "Detecting1"));
                Assert.Equal(new[] { "3", "5", "yesterday" }, new[] { Text(window, "line1"), Text(window, "line2"), Text(window, "line3") });
                // The same "Not Found" the updater shows when the settings server gives no value.
                Assert.Equal("Not Found", Text(window, "ProgressPad0"));
                Assert.Equal("Application Version : 2.0.3.2", Text(window, "versionlab"));
                Assert.Equal("Press Scan to continue or Cansel to exit.", Text(window, "labelStatus"));
                Assert.NotEmpty(Run.Field<TreeView>(window, "treeDrives").Nodes);
                Assert.True(Run.Field<Control>(window, "infowindow").Visible);
            }
        }

        [Fact]
        public void NextShowsTheScanPanelWithTheHostsFigures()
        {
            using (Form window = Window.Cleaner())
            {
                // One click on the action button moves from the info panel to the first job panel
                // and relabels the button Scan.
                Window.Click(window, "BUTachtion_Click_1");

                Assert.False(Run.Field<Control>(window, "infowindow").Visible);
                Assert.True(Run.Field<Control>(window, "jobwindow1").Visible);
                Assert.Equal("Scan", Text(window, "BUTachtion"));
                // ProgressPad2 is filled later, so the test waits up to three seconds for its
                // percent text.
                Assert.True(Window.Until(() => Text(window, "ProgressPad2").EndsWith(" %"), 3000));
            }
        }

        [Fact]
        public void ScanKillsDeletesAndSavesWhatItFound()
        {
            File.WriteAllText(Path.Combine(Windows, "msavc32.exe"), "");
            // The system folder must already exist under the Windows folder, or WriteAllText
            // throws.
            File.WriteAllText(Path.Combine(Windows, "system", "poolsc.exe"), "");
            File.WriteAllText(Path.Combine(Windows, "keep.exe"), "");
            using (RegistryKey run = Registry.CurrentUser.CreateSubKey(RunKey))
            {
                // servidevice must be removed by the scan, KeepMe left in place.
                run.SetValue("servidevice", @"C:\servidevice.exe");
                run.SetValue("KeepMe", @"C:\ok.exe");
            }
            // A running process named goll that the scan must end.
            Process listed = Run.Sleeper("goll");
            using (Form window = Window.Cleaner())
            {
                // The order the user follows: info panel, first scan step, then the Start menu
                // item.
                Window.Click(window, "BUTachtion_Click_1");
                Window.Click(window, "scanstap1_Click");
                Run.Field<ToolStripMenuItem>(window, "buttStart").PerformClick();

                Assert.StartsWith("Indexed ", Text(window, "labelStatus"));
                // The scan finishes after PerformClick returns, so the results are checked only
                // once counterlab reads "9", within forty seconds.
                Assert.True(Window.Until(() => Text(window, "counterlab") == "9", 40000));
                Assert.True(listed.HasExited);
                Assert.False(File.Exists(Path.Combine(Windows, "msavc32.exe")));
                Assert.False(File.Exists(Path.Combine(Windows, "system", "poolsc.exe")));
                Assert.True(File.Exists(Path.Combine(Windows, "keep.exe")));
                using (RegistryKey run = Registry.CurrentUser.OpenSubKey(RunKey))
                {
                    // Only KeepMe may remain, so any other value in the current user's Run key
                    // fails this test.
                    Assert.Equal(new[] { "KeepMe" }, run.GetValueNames());
                }
                var found = Run.Field<ListView>(window, "viruslist").Items.Cast<ListViewItem>().Select(i => i.Text).ToList();
                // Exactly the two deleted files are rows, in this order; neither the ended process
                // nor the Run value appears.
                Assert.Equal(new[] { "msavc32.exe", "poolsc.exe" }, found);
                Assert.EndsWith("Reboot Requirement!", Text(window, "Progresslab"));
                Assert.Equal("2", Text(window, "line1"));
                // The count is shown in line1 and also written to the settings file.
                Assert.Equal("2", ((mainwindow.Settings)ObjectXMLSerializer.Load(new mainwindow.Settings(), SettingsFile)).LastDetected);

                // Box7 reveals the list of found items.
                Window.Click(window, "Box7_Click_1");
                Assert.True(Run.Field<Control>(window, "viruslist").Visible);
            }
        }

        [Fact]
        public void ScanThatFoundNothingIsClean()
        {
            using (Form window = Window.Cleaner())
            {
                // Calls laststap with no scan before it; the window must then read as clean and
                // save 0 as the count.
                Window.Call(window, "laststap");

                Assert.EndsWith("Nothing Found.", Text(window, "Progresslab"));
                Assert.Equal("Nothing Found By Msn Virus Cleaner", Run.Field<NotifyIcon>(window, "MyIcon").Text);
                Assert.Equal("0", ((mainwindow.Settings)ObjectXMLSerializer.Load(new mainwindow.Settings(), SettingsFile)).LastDetected);
            }
        }

        [Fact]
        public void TaskManagerListsLiveAndKillsAfterYes()
        {
            using (Form window = Window.Cleaner())
            {
                // As on Windows under a debugger: a control touched off the UI thread throws.
                Control.CheckForIllegalCrossThreadCalls = true;
                // Restored when the window is disposed, so the tests after this one run with the
                // default.
                window.Disposed += (sender, e) => Control.CheckForIllegalCrossThreadCalls = false;
                Window.Click(window, "showwindow2_Click");
                ListView list = Run.Field<ListView>(window, "lvprocesslist");
                // Two extra processes: one to kill and one that must survive.
                Process started = Run.Sleeper("mct-victim"), other = Run.Sleeper("mct-other");
                // Finds a process's row by its ID in the second column.
                Func<Process, ListViewItem> row = p => list.Items.Cast<ListViewItem>().FirstOrDefault(i => i.SubItems[1].Text == p.Id.ToString());

                // The list fills on its own, so the test waits for both new processes to appear.
                Assert.True(Window.Until(() => row(started) != null && row(other) != null, 5000));
                Assert.StartsWith("Processes : ", Text(window, "labThreads"));
                // The dialog names the focused row, so that one is killed, not another selected one.
                row(other).Selected = true;
                row(started).Focused = true;
                // Yes is queued for the confirmation that butKill shows.
                Window.Answer("Yes");
                Window.Click(window, "butKill_Click");
                Assert.True(started.WaitForExit(3000));
                Assert.False(other.HasExited);
                // The survivor is ended by the test itself.
                other.Kill();

                Window.Click(window, "but2Details_Click");
                // The details button switches the list to List view.
                Assert.Equal(View.List, list.View);
            }
        }

        [Fact]
        public void StartupManagerListsDeletesAndRefreshesEntries()
        {
            // The same path StartupFolder falls back to when the system names no Startup folder
            // for the user.
            string startup = Path.Combine(AppData, "Microsoft", "Windows", "Start Menu", "Programs", "Startup");
            Directory.CreateDirectory(startup);
            File.WriteAllText(Path.Combine(startup, "mct-startup.sh"), "");
            using (RegistryKey run = Registry.CurrentUser.CreateSubKey(RunKey))
            {
                // A quoted program with an argument; the data column must keep it unchanged.
                run.SetValue("mct-entry", "\"/usr/bin/mct\" -x");
            }
            using (Form window = Window.Cleaner())
            {
                Window.Click(window, "showwindow3_Click");
                ListView list = Run.Field<ListView>(window, "ViewMain");
                Func<string, ListViewItem> row = name => list.Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text == name);

                // The six columns FetchMan fills: name, data, root, type, status and path.
                // ReadRegistry builds the path from its Run key prefix plus "Run", which equals
                // RunKey here, and the status is "Enabled" because the key has no "-" suffix.
                Assert.Equal(new[] { "mct-entry", "\"/usr/bin/mct\" -x", "HKEY_CURRENT_USER", "Run", "Enabled", RunKey }, row("mct-entry").SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                // Startup-folder files carry "Startup Folder" as root, which makes RemoveTheEntry
                // delete the file instead of a registry value.
                Assert.Equal("Startup Folder", row("mct-startup.sh").SubItems[2].Text);
                // The trailing space is part of the expected label.
                Assert.Equal("Entries : " + list.Items.Count + " ", Text(window, "EntriesFound"));

                foreach (string name in new[] { "mct-entry", "mct-startup.sh" })
                {
                    // Each row is both selected and focused, so whichever one the delete handler
                    // reads, it is this row.
                    row(name).Selected = true;
                    row(name).Focused = true;
                    // RemoveTheEntry gets the row's columns. It deletes the value from the key in
                    // the path column, or deletes the folder path joined with the name.
                    Window.Click(window, "butDelete_Click");
                    // The row leaves the list right after the delete.
                    Assert.Null(row(name));
                }
                Assert.Null(Registry.CurrentUser.OpenSubKey(RunKey).GetValue("mct-entry"));
                Assert.False(File.Exists(Path.Combine(startup, "mct-startup.sh")));

                // A value added outside the window appears only after F5 refreshes the list.
                Registry.CurrentUser.CreateSubKey(RunKey).SetValue("mct-new", "/usr/bin/new");
                Window.Call(window, "refreshkey_KeyUp", window, new KeyEventArgs(Keys.F5));
                Assert.NotNull(row("mct-new"));
            }
        }

        [Fact]
        public void ServicesAreListedOnce()
        {
            using (Form window = Window.Cleaner())
            {
                Window.Click(window, "showwindow4_Click");
                int count = Run.Field<ListView>(window, "lstServices").Items.Count;
                // The second opening must not add the services again, so the count stays the same.
                Window.Click(window, "showwindow4_Click");

                Assert.True(count > 0);
                Assert.Equal(count, Run.Field<ListView>(window, "lstServices").Items.Count);
                Assert.Equal("Services : " + count, Text(window, "Servicescount"));
            }
        }

        [Fact]
        public void DiskSpaceShowsTheSelectedDriveAndTurnsTheChart()
        {
            using (Form window = Window.Cleaner())
            {
                Window.Click(window, "showwindow5_Click");
                TreeView drives = Run.Field<TreeView>(window, "treeDrives");
                // Selecting the first drive node runs the window's handler; the short pump lets it
                // fill the labels.
                drives.SelectedNode = drives.Nodes[0];
                Window.Pump(50);
                // The node's Name is a drive root that DriveInfo accepts.
                var drive = new DriveInfo(drives.Nodes[0].Name);
                var chart = Run.Field<System.Drawing.PieChart.PieChartControl>(window, "pnlBigPie");

                Assert.Equal(drive.DriveFormat, Text(window, "lblFileSystem"));
                // Whole megabytes by integer division, formatted with the current culture's "N"
                // number format.
                Assert.Equal((drive.TotalSize / 1024 / 1024).ToString("N") + " MB", Text(window, "lblTotalSize"));
                // The chart values are free space first, then used space, both in bytes.
                Assert.Equal(new decimal[] { drive.TotalFreeSpace, drive.TotalSize - drive.TotalFreeSpace }, chart.Values);
                float angle = chart.InitialAngle;
                // The chart turns on its own, so its start angle must change within two seconds.
                Assert.True(Window.Until(() => chart.InitialAngle != angle, 2000));
            }
        }

        [Fact]
        public void RegistryMonitorReportsAChangeUnderSoftware()
        {
            using (Form window = Window.Cleaner())
            {
                Window.Click(window, "showwindow6_Click");
                // Chooses HKEY_CURRENT_USER, so the watched key is HKEY_CURRENT_USER\Software.
                Window.Click(window, "labCurrentUser_Click");
                // Start is clicked twice on purpose; the row count below shows whether a second
                // watcher reports too.
                Window.Click(window, "buttonStart_Click");
                Window.Click(window, "buttonStart_Click");
                ListView software = Run.Field<ListView>(window, "listBoxSoftware");
                // Gives the watcher time to take its baseline snapshot, so the change below
                // differs from it.
                Window.Pump(1000);
                // The ticks make the value new on each run, so the snapshot differs even when the
                // key is left from an earlier run.
                Registry.CurrentUser.CreateSubKey(@"Software\mct-monitor").SetValue("changed", DateTime.Now.Ticks.ToString());

                Assert.Equal(" \"HKEY_CURRENT_USER\\Software\" ", software.Items[0].Text);
                // Five seconds allow ten polls of half a second each.
                Assert.True(Window.Until(() => software.Items.Count > 1, 5000));
                Assert.Equal("Registry detected", software.Items[1].Text);
                // Three more polls, in which a second watcher with its own baseline would have
                // added a second row.
                Window.Pump(1500);
                Assert.Equal(2, software.Items.Count); // a second Start leaves one watcher, not two
                // The watcher runs on after the window closes: it reports to no closed window.
                var monitor = Run.Field<Cleaner.Date.Base.RegistryMonitor>(window, "softwareMonitor");
                // A field-like event keeps its handlers in a private field of the same name.
                // Setting that field to null drops them, so later polls find no handler to call.
                monitor.GetType().GetField("RegChanged", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(monitor, null);
            }
        }
    }
}
