/*
 * Runs the main window's side panels, disk chart, live counters and registry watch lists. Each
 * showwindow handler shows and fills one docked panel, hiding the rest, and some also load that
 * panel's data. Counters built by InitCounters are read on every tick of tTimer and released by
 * DisposeCounters. Choosing a drive stores its sizes in shared fields (FreeSpace, UsedSpace,
 * TotalSize, Sweep), which both the small pie painter and the big chart setters read. The
 * remaining handlers start registry monitors, open single-instance dialogs, launch the uninstaller
 * and toggle radio-style images.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.PieChart;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Cleaner.Date.Base;
using ExpTreeLib;
using IWshRuntimeLibrary;
using Microsoft.Win32;
using Msn_Cleaner.Properties;
using System.Runtime.Remoting;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Management;
using System.Xml.Serialization;

namespace Msn_Cleaner
{
    public partial class mainwindow : Form
    {
        #region chart
        /// <summary>
        /// Same pattern for every showwindow handler: exactly one panel is made visible and docked
        /// to fill, so panels share one area without overlapping. This one also copies the entry
        /// and thread counts into the status bar and refreshes the task list.
        /// </summary>
        private void showwindow2_Click(object sender, EventArgs e)
        {
            infowindow.Visible = false;
            jobwindow6.Visible = false;
            jobwindow5.Visible = false;
            jobwindow4.Visible = false;
            jobwindow3.Visible = false;
            jobwindow2.Visible = true;
            jobwindow1.Visible = false;
            statusBar.Text = EntriesFound.Text + "  " + labThreads.Text;
            jobwindow2.Dock = DockStyle.Fill;
            showtask();
        }
        /// <summary>
        /// Shows the entries panel, copies the counts into the status bar and reloads entries
        /// through EntryRefresh.
        /// </summary>
        private void showwindow3_Click(object sender, EventArgs e)
        {
            infowindow.Visible = false;
            jobwindow6.Visible = false;
            jobwindow5.Visible = false;
            jobwindow4.Visible = false;
            jobwindow3.Visible = true;
            jobwindow2.Visible = false;
            jobwindow1.Visible = false;
            statusBar.Text = EntriesFound.Text + "  " + labThreads.Text;
            jobwindow3.Dock = DockStyle.Fill;
            EntryRefresh();
        }
        /// <summary>
        /// Shows the services panel; Win_Services only queries WMI the first time, so later visits
        /// just refresh the count label.
        /// </summary>
        private void showwindow4_Click(object sender, EventArgs e)
        {
            infowindow.Visible = false;
            jobwindow6.Visible = false;
            jobwindow5.Visible = false;
            jobwindow4.Visible = true;
            jobwindow3.Visible = false;
            jobwindow2.Visible = false;
            jobwindow1.Visible = false;
            jobwindow4.Dock = DockStyle.Fill;
            Win_Services();
        }
        /// <summary>
        /// Shows panel five with no data refresh.
        /// </summary>
        private void showwindow5_Click(object sender, EventArgs e)
        {
            infowindow.Visible = false;
            jobwindow6.Visible = false;
            jobwindow5.Visible = true;
            jobwindow4.Visible = false;
            jobwindow3.Visible = false;
            jobwindow2.Visible = false;
            jobwindow1.Visible = false;
            jobwindow5.Dock = DockStyle.Fill;
        }
        /// <summary>
        /// Shows panel six with no data refresh.
        /// </summary>
        private void showwindow6_Click(object sender, EventArgs e)
        {
            infowindow.Visible = false;
            jobwindow6.Visible = true;
            jobwindow5.Visible = false;
            jobwindow4.Visible = false;
            jobwindow3.Visible = false;
            jobwindow2.Visible = false;
            jobwindow1.Visible = false;
            jobwindow6.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Shows the info panel, hiding all six job panels.
        /// </summary>
        private void showwindow7_Click(object sender, EventArgs e)
        {
            infowindow.Visible = true;
            jobwindow6.Visible = false;
            jobwindow5.Visible = false;
            jobwindow4.Visible = false;
            jobwindow3.Visible = false;
            jobwindow2.Visible = false;
            jobwindow1.Visible = false;
            infowindow.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// The close button shows its image only while the pointer is over it; MouseLeave clears it
        /// again.
        /// </summary>
        private void xbut_MouseEnter(object sender, EventArgs e)
        {
            xbut.Image = Resources.X;
        }
        private void xbut_MouseLeave(object sender, EventArgs e)
        {
            xbut.Image = null;
        }
        private void _but_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// Same hover pattern as the close button, for the minimize button.
        /// </summary>
        private void _but_MouseEnter(object sender, EventArgs e)
        {
            _but.Image = Resources._;
        }
        private void _but_MouseLeave(object sender, EventArgs e)
        {
            _but.Image = null;
        }
        /// <summary>
        /// Fills the services list from WMI once: the empty-list check skips the query on repeat
        /// calls.
        /// </summary>
        private void Win_Services()
        {
            if (lstServices.Items.Count == 0)
            {
                try
                {
                    ManagementClass osClass = new ManagementClass("Win32_Service");
                    foreach (ManagementObject os in osClass.GetInstances())
                    {
                        // Items.Add returns the new row index, so the first string is that index
                        // as text and the second is the service's Name, which lets arrServices map
                        // a list row back to a service.
                        var svcs = new string[] { lstServices.Items.Add(os.GetPropertyValue("Caption").ToString()).ToString(), os.GetPropertyValue("Name").ToString() };
                        arrServices.Add(svcs);
                    }
                }
                catch { }
            }
            Servicescount.Text = "Services : " + lstServices.Items.Count.ToString();
        }
        #endregion
        #region statistik
        /// <summary>
        /// Builds the counters that tTimer_Tick reads. If any constructor throws, the rest stay
        /// unassigned and the tick handler's catch will disable the timer.
        /// </summary>
        private void InitCounters()
        {
            try
            {
                cpuCounter = new PerformanceCounter("Processor", "% Processor Time", "_Total", machineName);
                ramCounter = new PerformanceCounter("Memory", "Available MBytes", string.Empty, machineName);
                // The Available MBytes counter is released at once; the RAM reading kept is the
                // committed-bytes percentage created next.
                ramCounter.Dispose();
                ramCounter = new PerformanceCounter("Memory", "% Committed Bytes In Use", string.Empty, machineName);
                pageCounter = new PerformanceCounter("Paging File", "% Usage", "_Total", machineName);
                nicCounters = GetNICCounters();
            }
            catch { }
        }
        /// <summary>
        /// Releases every counter created by InitCounters; the null checks allow this after a
        /// partial or failed init.
        /// </summary>
        private void DisposeCounters()
        {
            try
            {
                if (cpuCounter != null) { cpuCounter.Dispose(); }
                if (ramCounter != null) { ramCounter.Dispose(); }
                if (pageCounter != null) { pageCounter.Dispose(); }
                if (nicCounters != null)
                {
                    foreach (PerformanceCounter nic in nicCounters) { nic.Dispose(); }
                }
            }
            finally { PerformanceCounter.CloseSharedResources(); }
        }
        /// <summary>
        /// Returns every Network Interface instance on machineName except the loopback one, matched
        /// case-insensitively; an empty category gives an empty array.
        /// </summary>
        private string[] GetNICInstances(string machineName)
        {
            // Ignore MS TCP Loopback Interfaces...
            string loopback = "MS TCP Loopback interface";
            // List to hold instances for each member of the Network Interface counter category...
            List<string> instances = new List<string>();
            // Add the instance if it has a counter we are interested in...
            PerformanceCounterCategory cat = new PerformanceCounterCategory("Network Interface", machineName);
            if (cat.GetInstanceNames() != null)
            {
                foreach (string instance in cat.GetInstanceNames())
                {
                    if (!instance.Equals(loopback, StringComparison.InvariantCultureIgnoreCase)) { instances.Add(instance); }
                }
            }
            return instances.ToArray();
        }

        // Get network interface counter(s)...
        private PerformanceCounter[] GetNICCounters()
        {
            // One Bytes Total/sec counter per adapter, so the tick sum covers traffic on all
            // interfaces.
            string[] instances = GetNICInstances(machineName);
            List<PerformanceCounter> counters = new List<PerformanceCounter>();
            foreach (string instance in instances)
            {
                counters.Add(new PerformanceCounter("Network Interface", "Bytes Total/sec", instance, machineName));
            }
            return counters.ToArray();
        }
        /// <summary>
        /// Builds an empty, fixed-size, sunken status label for one adapter, with the adapter name
        /// as tooltip; index 2 gives the name "tsNIC2".
        /// </summary>
        private ToolStripStatusLabel GetNICLabel(PerformanceCounter counter, int index)
        {
            ToolStripStatusLabel tsLabel = new ToolStripStatusLabel();
            tsLabel.AutoSize = false;
            tsLabel.ToolTipText = counter.InstanceName;
            tsLabel.Text = string.Empty;
            tsLabel.Name = string.Format("tsNIC{0}", index);
            tsLabel.TextAlign = ContentAlignment.MiddleRight;
            tsLabel.BorderSides = ToolStripStatusLabelBorderSides.All;
            tsLabel.BorderStyle = Border3DStyle.SunkenInner;
            return tsLabel;
        }


        /// <summary>
        /// Each tick writes CPU, committed memory and page-file usage as rounded percentages, so
        /// 37.6 becomes "38 %".
        /// </summary>
        private void tTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                ProgressPad2.Text = string.Format("{0:##0} %", cpuCounter.NextValue());
                ProgressPad3.Text = string.Format("{0:##0} %", ramCounter.NextValue());
                ProgressPad4.Text = string.Format("{0:##0} %", pageCounter.NextValue());

                float nicTotal = 0;
                // Throws if nicCounters is null, which the catch turns into a stopped timer.
                for (int i = 0; i < nicCounters.Length; i++)
                {
                    nicTotal += nicCounters[i].NextValue();
                }
                // All adapters' bytes per second divided by 1024, e.g. 204,800 gives "200 KB/s".
                ProgressPad1.Text = string.Format("{0:####0 KB/s}", nicTotal / 1024);
            }
            catch { tTimer.Enabled = false; }
        }
        #endregion
        #region bigChart

        /// <summary>
        /// Pushes the current drive figures into the big pie; the five setters must run together
        /// because the value, colour, text and tooltip arrays are read in parallel.
        /// </summary>
        private void UpdateChart()
        {
            SetValues();
            SetPieDisplacements();
            SetColors();
            SetTexts();
            SetToolTips();
        }
        /// <summary>
        /// Same setters as UpdateChart, plus one-time layout: margins, fit, slice height, shadow
        /// and edges tinted with the fill colour.
        /// </summary>
        private void InitializeChart()
        {
            SetValues();
            SetPieDisplacements();
            SetColors();
            SetTexts();
            SetToolTips();

            pnlBigPie.LeftMargin = 10;
            pnlBigPie.RightMargin = 30;
            pnlBigPie.TopMargin = 10;
            pnlBigPie.BottomMargin = 35;
            pnlBigPie.FitChart = true;
            pnlBigPie.SliceRelativeHeight = 0.25F;
            pnlBigPie.InitialAngle = 0;
            pnlBigPie.EdgeLineWidth = 1;
            pnlBigPie.EdgeColorType = EdgeColorType.FillColor;
            pnlBigPie.ShadowStyle = ShadowStyle.GradualShadow;
        }
        /// <summary>
        /// Blue for free space is added only when a free slice or the placeholder slice exists, so
        /// red always pairs with the used value.
        /// </summary>
        private void SetColors()
        {
            ArrayList Colors = new ArrayList();
            // Semi-transparent (alpha 122) blue.
            if (FreeSpace != 0 || UsedSpace == 0) { Colors.Add(Color.FromArgb(122, 0, 74, 240)); }
            Colors.Add(Color.FromArgb(122, 255, 0, 0));

            pnlBigPie.Colors = (Color[])Colors.ToArray(typeof(Color));
        }

        private void SetValues()
        {
            ArrayList Values = new ArrayList();

            // With no figures (both zero) a single placeholder value of 1 gives a whole pie. A
            // full disk yields only the used value, an empty one only the free value.
            if (FreeSpace == 0 & UsedSpace == 0)
            {
                Values.Add(1m);
            }
            else
            {
                // A left-out free value leaves out its colour, text and tooltip too, so the used
                // slice keeps its own.
                if (FreeSpace != 0)
                {
                    Values.Add(Convert.ToDecimal(FreeSpace));
                }

                if (UsedSpace != 0)
                {
                    Values.Add(Convert.ToDecimal(UsedSpace));
                }
            }

            pnlBigPie.Values = (decimal[])Values.ToArray(typeof(decimal));
        }
        private void SetPieDisplacements()
        {
            ArrayList Displacements = new ArrayList();

            // Two zero displacements, one per possible slice; no slice is pulled out.
            Displacements.Add(0f);
            Displacements.Add(0f);

            pnlBigPie.SliceRelativeDisplacements = (float[])Displacements.ToArray(typeof(float));
        }

        private void SetTexts()
        {
            ArrayList Texts = new ArrayList();

            // Same condition as SetColors so texts line up with colours: free then used, in MB.
            if (FreeSpace != 0 || UsedSpace == 0) { Texts.Add(ConvertBytesToMB(FreeSpace) + " MB"); }
            Texts.Add(ConvertBytesToMB(UsedSpace) + " MB");

            pnlBigPie.Texts = (string[])Texts.ToArray(typeof(string));
        }

        private void SetToolTips()
        {
            ArrayList Tips = new ArrayList();

            // Tooltips give raw byte counts in the same order as the texts.
            if (FreeSpace != 0 || UsedSpace == 0) { Tips.Add((FreeSpace) + " Bytes"); }
            Tips.Add((UsedSpace) + " Bytes");

            pnlBigPie.ToolTips = (string[])Tips.ToArray(typeof(string));
        }
        #endregion
        #region Datastoragecheck
        /// <summary>
        /// The selected node's Name is passed as the drive name, so each node's Name must be a
        /// drive root.
        /// </summary>
        private void treeDrives_AfterSelect(object sender, TreeViewEventArgs e)
        {
            GetDriveInfo(treeDrives.SelectedNode.Name);
        }

        /// <summary>
        /// Sets the tree icon from the drive type, reads sizes into the shared fields, recolours
        /// the small-pie brushes and refreshes the big chart.
        /// </summary>
        private void GetDriveInfo(string driveName)
        {
            System.IO.DriveInfo diHDD = new System.IO.DriveInfo(driveName);

            // Drive types not listed here leave the selected image index unchanged.
            if (diHDD.DriveType == System.IO.DriveType.Fixed)
            {
                treeDrives.SelectedImageIndex = 3;
            }
            else if (diHDD.DriveType == System.IO.DriveType.CDRom)
            {
                treeDrives.SelectedImageIndex = 0;
            }
            else if (diHDD.DriveType == System.IO.DriveType.Removable)
            {
                treeDrives.SelectedImageIndex = 2;
            }
            else if (diHDD.DriveType == System.IO.DriveType.Network)
            {
                treeDrives.SelectedImageIndex = 4;
            }
            else if (diHDD.DriveType == System.IO.DriveType.Ram)
            {
                treeDrives.SelectedImageIndex = 6;
            }
            // Size and format reads throw for a drive that is not ready, such as an empty optical
            // drive; the catch then zeroes all figures and shows N/A.
            try
            {
                FreeSpace = diHDD.TotalFreeSpace;
                TotalSize = diHDD.TotalSize;

                UsedSpace = TotalSize - FreeSpace;
                // Sweep is the free fraction of FullAngle: 30 free of a 120 total gives a quarter
                // of FullAngle.
                Sweep = FullAngle * FreeSpace / TotalSize;

                lblFileSystem.Text = diHDD.DriveFormat;
                lblFreeSpace.Text = ConvertBytesToMB(FreeSpace) + " MB";
                lblUsedSpace.Text = ConvertBytesToMB(UsedSpace) + " MB";
                lblTotalSize.Text = ConvertBytesToMB(TotalSize) + " MB";

            }
            catch
            {
                FreeSpace = 0;
                TotalSize = 0;
                UsedSpace = 0;
                Sweep = 0;
                lblFileSystem.Text = "N/A";
                lblFreeSpace.Text = "N/A";
                lblUsedSpace.Text = "N/A";
                lblTotalSize.Text = "N/A";
            }

            SmallRect = new Rectangle(5, 5, 85, 85);
            // Both brushes are always created together, so checking BlueBrush covers RedBrush; old
            // brushes are disposed before replacement.
            if (BlueBrush != null) { BlueBrush.Dispose(); RedBrush.Dispose(); }
            BlueBrush = new LinearGradientBrush(SmallRect, Color.FromArgb(0, 57, 150), Color.FromArgb(21, 115, 255), 45);
            RedBrush = new LinearGradientBrush(SmallRect, Color.FromArgb(255, 5, 5), Color.FromArgb(255, 135, 135), 45);
            
            UpdateChart();
        }

        /// <summary>
        /// Integer division truncates to whole megabytes, then "N" adds grouping and two decimals:
        /// 5,368,709,120 bytes gives 5120, shown as "5,120.00" in a culture using commas.
        /// </summary>
        private string ConvertBytesToMB(Int64 Bytes)
        {
            return (Bytes / 1024 / 1024).ToString("N");
        }

        /// <summary>
        /// Fills a 32-pixel square with a transparent brush.
        /// </summary>
        private void pnlTitle_Paint(object sender, PaintEventArgs e)
        {
            Rectangle r = new Rectangle(10, 5, 32, 32);
            e.Graphics.FillRectangle(Brushes.Transparent, r);            
        }
        private void pnlSmallPie_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // Blue covers the free part from 0 degrees, red the rest; Sweep of 0 paints a full
            // red circle for a full disk, or blue when no size was read.
            if (Sweep != 0)
            {
                e.Graphics.FillPie(BlueBrush, SmallRect, 0 , Sweep);
                e.Graphics.FillPie(RedBrush, SmallRect, Sweep ,FullAngle - Sweep);
            }
            else
            {
                e.Graphics.FillPie(UsedSpace != 0 ? RedBrush : BlueBrush, SmallRect, 0 , FullAngle);
            }
        }
        /// <summary>
        /// Turns the big pie one unit per tick. On reaching FullAngle, CurrAngle jumps to
        /// -FullAngle without setting InitialAngle that tick, and the next ticks count up again.
        /// </summary>
        private void tmrAngle_Tick(object sender, EventArgs e)
        {

            if (CurrAngle < FullAngle)
            {
                pnlBigPie.InitialAngle = CurrAngle;
                CurrAngle += 1;
            }
            else
            {
                CurrAngle = -FullAngle;
            }
        }

        private void lnkVolumeName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Starts the drive root path through the shell, opening it in the default handler.
            System.Diagnostics.Process.Start(treeDrives.SelectedNode.Name);
        }
        #endregion
        #region Registry
        /// <summary>
        /// RegChanged may be raised off the UI thread; BeginInvoke re-posts the call to the form's
        /// thread before the list box is touched.
        /// </summary>
        private void OnAppEventsChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(OnAppEventsChanged), new object[] { sender, e });
                return;
            }
            listBoxAppEvents.Items.Add("Registry detected");
        }
        private void OnSoftwareChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(OnSoftwareChanged), new object[] { sender, e });
                return;
            }
            listBoxSoftware.Items.Add("Registry detected");
        }
        /// <summary>
        /// Clears both lists and restarts watching under the currently selected hive.
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            listBoxSoftware.Items.Clear();
            listBoxAppEvents.Items.Clear();
            MonitorAppEvents();
            MonitorSoftware();
        }
        private void MonitorAppEvents()
        {
            // Builds a path such as "HKEY_CURRENT_USER\AppEvents" from the hive name in the combo
            // box.
            string path = string.Format("{0}\\{1}", comboBoxRegistryHives.SelectedItem, "AppEvents");
            listBoxAppEvents.Items.Add(" \"" + path + "\" ");
            // The old monitor is stopped before being replaced, so only one watcher per subtree
            // runs at a time.
            if (appEventsMonitor != null) { appEventsMonitor.Stop(); }
            appEventsMonitor = new RegistryMonitor(path);
            appEventsMonitor.RegChanged += new EventHandler(OnAppEventsChanged);
            appEventsMonitor.Start();
        }
        private void MonitorSoftware()
        {
            // Same as MonitorAppEvents, for the Software subkey.
            string path = string.Format("{0}\\{1}", comboBoxRegistryHives.SelectedItem, "Software");
            listBoxSoftware.Items.Add(" \"" + path + "\" ");
            if (softwareMonitor != null) { softwareMonitor.Stop(); }
            softwareMonitor = new RegistryMonitor(path);
            softwareMonitor.RegChanged += new EventHandler(OnSoftwareChanged);
            softwareMonitor.Start();
        }
        #endregion


        /// <summary>
        /// Single-instance open: a new form is built first, shown only if no Contact form exists,
        /// otherwise disposed while the open one is raised.
        /// </summary>
        private void IconContact_Click(object sender, EventArgs e)
        {
            var contactForm = new Contact();
            bool isAlreadyOpen = false;

            foreach (Form openForm in Application.OpenForms)
            {
                if (openForm is Contact)
                {
                    openForm.BringToFront();
                    isAlreadyOpen = true;
                    break;
                }
            }
            if (!isAlreadyOpen)
                contactForm.Show();
            else
                contactForm.Dispose();
        }

        /// <summary>
        /// Same single-instance pattern for the Activation form.
        /// </summary>
        private void IconActivation_Click(object sender, EventArgs e)
        {
            var activationForm = new Activation();
            bool isAlreadyOpen = false;
            foreach (Form openForm in Application.OpenForms)
            {
                if (openForm is Activation)
                {
                    openForm.BringToFront();
                    isAlreadyOpen = true;
                    break;
                }
            }
            if (!isAlreadyOpen)
                activationForm.Show();
            else
                activationForm.Dispose();
        }

        /// <summary>
        /// CreateSubKey opens the settings key under the current user, creating it if absent, and
        /// reads uninstallRoot. A missing value concatenates as empty, and any failure to start
        /// Uninstall.exe is ignored.
        /// </summary>
        private void buttuninstall_Click(object sender, EventArgs e)
        {
            RegistryKey prog = Registry.CurrentUser.CreateSubKey(AppSettingsKeyPath);
            string pth = (string)prog.GetValue("uninstallRoot");
            prog.Close();

            try
            {
                Process.Start(pth + "\\Uninstall.exe");
            }
            catch { }
        }

        /// <summary>
        /// XML shape of the stored settings: root element AppSettings in no namespace, each field a
        /// string element.
        /// </summary>
        [XmlRoot("AppSettings", Namespace = "", IsNullable = false)]
        public class Settings
        {
            public string LastDetected;
            public string LastClean;
            public string Date;
            public string Thisversion;
            public string ShowInfo;
            public string InstallationPath;
        }

        /// <summary>
        /// The three scan options act as radio buttons: the clicked one is checked, the others
        /// unchecked, and line4 shows the chosen option's text.
        /// </summary>
        private void scanstap1_Click(object sender, EventArgs e)
        {
          
                scanstap1.Image =  Resources._checked;
                scanstap2.Image = Resources._unchecked;
                scanstap3.Image = Resources._unchecked;
            line4.Text = scanstap1.Text;
        }

        private void scanstap2_Click(object sender, EventArgs e)
        {
          
                scanstap2.Image =  Resources._checked;
                scanstap1.Image = Resources._unchecked;
                scanstap3.Image = Resources._unchecked;
                line4.Text = scanstap2.Text;
        }

        private void scanstap3_Click(object sender, EventArgs e)
        {
            
                scanstap3.Image = Resources._checked;
                scanstap2.Image = Resources._unchecked;
                scanstap1.Image = Resources._unchecked;
            line4.Text = scanstap3.Text;
        }

        /// <summary>
        /// Marks Current User and selects its hive name ("HKEY_CURRENT_USER") in the combo that
        /// MonitorAppEvents and MonitorSoftware read.
        /// </summary>
        private void labCurrentUser_Click(object sender, EventArgs e)
        {
            labCurrentUser.Image = Resources._checked;
            labLocalMachine.Image = Resources._unchecked;
            comboBoxRegistryHives.SelectedItem = Microsoft.Win32.Registry.CurrentUser.Name;
        }

        /// <summary>
        /// Marks Local Machine and selects "HKEY_LOCAL_MACHINE" as the hive to watch.
        /// </summary>
        private void labLocalMachine_Click(object sender, EventArgs e)
        {
            labLocalMachine.Image = Resources._checked;
            labCurrentUser.Image = Resources._unchecked;
            comboBoxRegistryHives.SelectedItem = Microsoft.Win32.Registry.LocalMachine.Name;
        }

        /// <summary>
        /// Single-instance open for the Browser form, same pattern as the Contact icon.
        /// </summary>
        private void customScanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var browserForm = new Browser();
            bool isAlreadyOpen = false;
            foreach (Form openForm in Application.OpenForms)
            {
                if (openForm is Browser)
                {
                    openForm.BringToFront();
                    isAlreadyOpen = true;
                    break;
                }
            }
            if (!isAlreadyOpen)
                browserForm.Show();
            else
                browserForm.Dispose();
        }
    }

}
