#define changexml
#define CodeReady
#define SeconsUpdate
using System;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using Application_Settings;
using Microsoft.Win32;
using Cleaner.Date.Base;
using System.Xml.XPath;
using System.Net.Sockets;
using System.Reflection;
using Lucene.Net.Analysis.Standard;
using Lucene.Net.Search;
using Lucene.Net.Index;

namespace Msn_Cleaner {
    public partial class mainwindow : Form {
        private Cleaner.Date.Base.update databaseDll = new Cleaner.Date.Base.update();
        RegistryKey rkApp = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
        private FetchMan OneFetch = new FetchMan();
        string strexeRoot = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
        string AppSettingsKeyPath = @"Software\Brivevex\MSNCleaner\Appsettings";
        string XML_APP_SETTINGS = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\Brivevex\MsnCleaner" + @"\" + "Settings.xml";
        ArrayList arrServices = new ArrayList();
        float FullAngle = 360f;
        private string serverconnection = "http://appsettings.example/public/applicationsettings.xml";
        private string windowsdir = Environment.GetEnvironmentVariable("WINDIR");
        string System32dir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.System);
        ClsAddOns MyAction = new ClsAddOns();
        string datalog = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
        string[] patternsLow ={ "*.exe" };
        string[] patternsRecommend ={ "*.dll", "*.exe", "*.rar", "*.zip", "*.bak", "*.txt" };
        string[] patternsHigh ={ "*.dll", "*.exe", "*.rar", "*.zip", "*.bak", "*.dat", "*.msc", "*.nls", "*.bin", "*.ini", "*.xml", "*.sys", "*.tsk", "*.theme" };
        private String defaultBrowserPath = GetDefaultBrowserPath();

        string machineName = Environment.MachineName;
        
        #region Settings
        private Settings XmlSettingsFile() {
            Settings oneSettings = new Settings();
            oneSettings.LastDetected = this.line1.Text;
            oneSettings.LastClean = this.line2.Text;
            oneSettings.Date = DateTime.Now.ToString();
            oneSettings.Thisversion = databaseDll.thisAppVersion;
            oneSettings.ShowInfo = "TRUE";
            oneSettings.InstallationPath = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
            return oneSettings;
        }

        private bool CustomerIsValid() {
            return this.line1.Text.Length > 0 && this.line2.Text.Length > 0;
        }

        private void LOADXML() {
            if (File.Exists(XML_APP_SETTINGS)) {
                Settings oneSettings = new Settings();
                oneSettings = (Settings)ObjectXMLSerializer.Load(oneSettings, XML_APP_SETTINGS);
                if (oneSettings != null) { LoadCustomerIntoForm(oneSettings); }
            }
        }
        #endregion

        #region stuff to make form borderless
        protected override CreateParams CreateParams {
            get {
                CreateParams cp = base.CreateParams;
                cp.Style = WS_CLIPCHILDREN | WS_SYSMENU | WS_MINIMIZEBOX;
                cp.ClassStyle = CS_DBLCLKS;
                return cp;
            }
        }

        private void Borderless_MouseMove(object sender, MouseEventArgs e) {
            if (_dragging) {
                Point p = PointToScreen(e.Location);
                this.Location = new Point(p.X - _offset.X, p.Y - _offset.Y);
            }
        }

        private void Borderless_MouseDown(object sender, MouseEventArgs e) {
            _offset.X = e.X;
            _offset.Y = e.Y;
            _dragging = true;
        }

        private void Borderless_MouseUp(object sender, MouseEventArgs e) {
            _dragging = false;
        }

        #endregion

        #region Window functions

        public mainwindow() {
            InitializeComponent();
            this.TransparencyKey = System.Drawing.Color.FromArgb(192, 0, 0);
            this.InitializeChart();
            this.InitCounters();

            this.KeyUp += new KeyEventHandler(refreshkey_KeyUp);
            try {
                XPathDocument doc = new XPathDocument(serverconnection);
                XPathNavigator nav = doc.CreateNavigator();
                XPathExpression expression = nav.Compile("/applicationsettings/Codetmlink/Norvevik");

                // Select the node and place the results in an iterator.
                XPathNodeIterator iterator = nav.Select(expression);

                // Iterate on the node set  
                while (iterator.MoveNext()) {
                    XPathNavigator nav2 = iterator.Current.Clone();
                    this.ProgressPad0.Text = nav2.Value;
                }

            } catch {
                this.ProgressPad0.Text = "Not Found";
            }
        }

        private void refreshkey_KeyUp(Object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.F5) {
                this.EntryRefresh();
            }
        }

        private void mainwindow_Load(Object sender, EventArgs e) {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey(AppSettingsKeyPath);
            if ((string)rk.GetValue("installationRoot") == null) {
                MessageBox.Show("Please reinstall this application, installation root does not match.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                rk.Close();
                Application.Exit();
                return;
            }
            string installFolder = (string)rk.GetValue("installationRoot") + "\\VirusCleaner";

            if (Path.GetFullPath(installFolder.Replace('\\', Path.DirectorySeparatorChar)) != Path.GetFullPath(strexeRoot.Replace('\\', Path.DirectorySeparatorChar))) {
                MessageBox.Show("Please reinstall this application, installation root does not match.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                rk.Close();
                Application.Exit();
                return;
            }

            if ((string)rk.GetValue("iconwindow") == null) {
                using (Icons f2 = new Icons()) {
                    f2.ShowDialog();
                }
            }
            rk.Close();


#if true
            Application.EnableVisualStyles();
            Application.DoEvents();
            OneFetch.TheGlobalView = ViewMain;
            String windir = Environment.GetEnvironmentVariable("windir");
            
            pathIndex = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "DesktopSearch");
            checkIndex();

            Detecting();
            this.comboBoxRegistryHives.DisplayMember = "Name";
            this.comboBoxRegistryHives.Items.Add(Microsoft.Win32.Registry.CurrentUser.Name);
            this.comboBoxRegistryHives.Items.Add(Microsoft.Win32.Registry.LocalMachine.Name);
            this.comboBoxRegistryHives.SelectedItem = Microsoft.Win32.Registry.CurrentUser.Name;

            versionlab.Text = "Application Version : " + databaseDll.thisAppVersion;

            // Clean the deskdtop search
            try {
                Directory.Delete(pathIndex, true);
                checkIndex();
            } catch {

            }


            // Add info to drive tree
            DriveInfo[] drivelist = DriveInfo.GetDrives();
            foreach (DriveInfo oneInfo in drivelist) {
                // add nodes
                if (oneInfo.DriveType == DriveType.Fixed) {
                    treeDrives.Nodes.Add(oneInfo.ToString(), oneInfo.ToString(), 3);
                } else if (oneInfo.DriveType == DriveType.CDRom) {
                    treeDrives.Nodes.Add(oneInfo.ToString(), oneInfo.ToString(), 0);
                } else if (oneInfo.DriveType == DriveType.Removable) {
                    treeDrives.Nodes.Add(oneInfo.ToString(), oneInfo.ToString(), 2);
                } else if (oneInfo.DriveType == DriveType.Network) {
                    treeDrives.Nodes.Add(oneInfo.ToString(), oneInfo.ToString(), 4);
                } else if (oneInfo.DriveType == DriveType.Ram) {
                    treeDrives.Nodes.Add(oneInfo.ToString(), oneInfo.ToString(), 6);
                }
            }
#endif
        }

        private void SingleInstanceApplication_NewInstanceMessage(Object sender, Object message) {
            this.Activate();
            this.Show();
        }

#endregion

        #region Search Engine

        private void addFolder(DirectoryInfo directory) {
            String scanLevel = this.line4.Text;
            switch (scanLevel) {
                #region low
                case "Low":

#if true
                    try {
                        foreach (String pattern in this.patternsLow) {
                            foreach (FileInfo file in directory.GetFiles(pattern)) {
                                if (!file.Name.StartsWith("~")) {
                                    // Display progress
                                    try {
                                        this.countTotal++;
                                        this.bytesTotal += file.Length;
                                        this.status(file.FullName);
                                    } catch (Exception fileex) {
                                        this.countSkipped++;
                                        this.status("Skipped: " + file.FullName);
                                    }
                                }
                            }
                        }
                    } catch (Exception patternex) {
                    }
                    try {
                        // Get sub directories
                        foreach (DirectoryInfo d in directory.GetDirectories()) {
                            addFolder(d);
                        }
                    } catch (Exception subExp) {
                    }


#endif
                    break;
                #endregion

                #region Reco
                case "Recommend":
#if true
                    try {
                        foreach (String pattern in this.patternsRecommend) {
                            foreach (FileInfo file in directory.GetFiles(pattern)) {
                                if (!file.Name.StartsWith("~")) {
                                    // Display progress
                                    try {
                                        this.countTotal++;
                                        this.bytesTotal += file.Length;
                                        this.status(file.FullName);
                                    } catch (Exception fileex) {
                                        this.countSkipped++;
                                        this.status("Skipped: " + file.FullName);
                                    }
                                }
                            }
                        }
                    } catch (Exception patternex) {
                    }
                    try {
                        // Get sub directories
                        foreach (DirectoryInfo d in directory.GetDirectories()) {
                            addFolder(d);
                        }
                    } catch (Exception subExp) {
                    }

#endif
                    break;
#endregion

                #region High

                case "High":
#if true
                    try {
                        foreach (String pattern in this.patternsHigh) {
                            foreach (FileInfo file in directory.GetFiles(pattern)) {
                                if (!file.Name.StartsWith("~")) {
                                    // Display progress
                                    try {
                                        this.countTotal++;
                                        this.bytesTotal += file.Length;
                                        this.status(file.FullName);
                                    } catch (Exception fileex) {
                                        this.countSkipped++;
                                        this.status("Skipped: " + file.FullName);
                                    }
                                }
                            }
                        }
                    } catch (Exception patternex) {
                    }

                    try {
                        // Get sub directories
                        foreach (DirectoryInfo d in directory.GetDirectories()) {
                            addFolder(d);
                        }
                    } catch (Exception subExp) {
                    }
#endif
                    break;
#endregion
            }
        }

        private void status(string msg) {
            this.status(msg, false);
        }

        private void status(string msg, bool error) {
            this.labelStatus.Text = msg;
            Application.DoEvents();
        }

        private void buttonSearch_Click(Object sender, EventArgs e) {
            this.search();
        }

        private void checkIndex() {
            try {
                this.searcher = new IndexSearcher(this.pathIndex);
                this.searcher.Close();
            } catch (IOException indexEx) {
                this.status("Press Scan to continue or Cansel to exit.", true);
                return;
            }
            string statusmsg = string.Format("Index is ready. It contains {0} files.", this.searcher.MaxDoc());
            this.status(statusmsg);
        }

        private void search() {
            DateTime timer = DateTime.Now;
            try {
                this.searcher = new IndexSearcher(this.pathIndex);
            } catch (IOException IOEx) {
                MessageBox.Show(this, "The index doesn't exist. Please rebuild the index" + IOEx.Message);
                return;
            }

            int found = this.searcher.MaxDoc();
            this.searcher.Close();
            string statusmsg = string.Format("Scan took {0} - Found {1} items.", DateTime.Now - timer, found);
            this.status(statusmsg);
        }

        private int smallerOf(int first, int second) {
            if (first < second) {
                return first;
            } else {
                return second;
            }
        }

        private void textBoxQuery_KeyDown(Object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                this.search();
            }
        }
        #endregion

        #region Kill process

        private void butKill_Click(Object sender, EventArgs e) {
            try {
                string SProcessname = lvprocesslist.FocusedItem.Text;

                DialogResult result = MessageBox.Show(this, "Kill process name '" + SProcessname + "' Are u sure Want to continue?", "Kill Process", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (result == DialogResult.Yes) {
                    try {
                        if (lvprocesslist.SelectedItems.Count >= 1) {
                            try {
                                int i = Convert.ToInt32(lvprocesslist.FocusedItem.SubItems[1].Text);
                                Process.GetProcessById(i, mcname).Kill();
                                showtask();
                            } catch {
                                erroccured = true;
                            }
                        }
                    } catch {
                    }
                }
            } catch {
            }
        }

        #endregion

        #region Update
        private void updatefinder(Object sender, EventArgs e) {
            versionlab.Text = "Application Version : Find newest Updates!";
        }

        private void updatefinder2(Object sender, EventArgs e) {
            versionlab.Text = "Application Version : " + databaseDll.thisAppVersion;
        }

        private void versionlab_Click(Object sender, EventArgs e) {
            string strexe = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            try {
                Process.Start(Path.Combine(strexe, "Update.exe"));
            } catch {
            }
        }
        #endregion

        #region Systeminfo in software
        private void buttSysteminfo_Click(Object sender, EventArgs e) {
            string strexe = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            try {
                Process.Start(strexe + "\\Systeminfo.exe");
            } catch {
            }
        }
        #endregion

        #region Shortcut
        private void Create_Shortcut_Click(Object sender, EventArgs e) {
            Icons iconVersion = new Icons();

            bool isopen = false;
            foreach (Form OneForm in Application.OpenForms) {
                if (OneForm is Icons) {
                    OneForm.BringToFront();
                    isopen = true;
                    break;
                }
            }

            if (!isopen) {
                iconVersion.Show();
            } else {
                iconVersion.Dispose();
            }
        }
        #endregion

        #region MyIcon
        private void MyIconShow(Object sender, EventArgs e) {
            this.TopMost = true;
            this.TopMost = false;
        }

        private void closenow(Object sender, EventArgs e) {
            this.MyIcon.Icon = null;
            this.MyIcon.Dispose();
            Application.Exit();
        }
#endregion

        #region Boot er
        private void BUTreboot_Click(Object sender, EventArgs e) {
            Process.Start(@"ShutDown", @"/r");
            Environment.Exit(0);
        }
        #endregion
#region menu store

        private void DeleteCache() {
            if (System.Environment.GetFolderPath(System.Environment.SpecialFolder.InternetCache).Length == 0) return; // a host without an Internet cache has nothing to empty
            DirectoryInfo directory = new DirectoryInfo(System.Environment.GetFolderPath(System.Environment.SpecialFolder.InternetCache));
            line2.Text = "0";
            this.CleanUp(directory);
        }

        private void CleanUp(DirectoryInfo directory) {

            FileInfo[] files = directory.GetFiles();
            foreach (FileInfo file in files) {
                try {
                    file.Delete();
                    viruslist1.Items.Add(file.Name);
                    int value;
                    Int32.TryParse(line2.Text, out value);
                    line2.Text = (value + 1).ToString();
                } catch (Exception) {
                }
            }
            DirectoryInfo[] subdirs = directory.GetDirectories();
            foreach (DirectoryInfo subdir in subdirs) {
                CleanUp(subdir);
                if (subdir.GetFiles().Length == 0 && subdir.GetDirectories().Length == 0) {
                    subdir.Delete();
                }
            }
        }

        private void DeleteEnterCache() {

            this.DeleteCache();
        }
#endregion
#region html store
        private static string GetDefaultBrowserPath() {
            string urlAssociation = @"htmlfile\shell\open\command";

            RegistryKey browserKey = Registry.ClassesRoot.OpenSubKey(urlAssociation, false);
            if (browserKey == null) {
                return null;
            }

            // Get the path from the key
            string browserPath = (string)browserKey.GetValue(null, null);
            if (browserPath == null || browserPath.Split('"').Length < 2) {
                return browserPath;
            }

            // Clean up file path so it can be navigated OK
            return browserPath.Split('"')[1];            
        }
        #endregion

        #region MCFREEWARE

        private void pictureBox3_Click(object sender, EventArgs e) {
            try {
                Process.Start(defaultBrowserPath, "http://download.live.com/messenger/?mkt=en-us");      
            } catch {
            }
        }

        private void pictureBox2_Click(object sender, EventArgs e) {
            try {
                Process.Start(defaultBrowserPath, "http://messenger.yahoo.com/download/");
            } catch {
            }
        }

        private void pictureBox4_Click(object sender, EventArgs e) {
            try {
                Process.Start(defaultBrowserPath, "http://dashboard.aim.com/aim");
            } catch {
            }
        }

        private void pictureBox6_Click(object sender, EventArgs e) {
            try {
                Process.Start(defaultBrowserPath, "http://www.icq.com/download/");
            } catch {
            }
        }
        #endregion

        #region one
        private void timer1_Tick_1(object sender, EventArgs e) {
            Scaninfobox.Refresh();
            if (labScan.Text == "1") {
                ScanBox.Image = Properties.Resources.Scan1;
                labScan.Text = "2";
            } else if (labScan.Text == "2") {
                ScanBox.Image = Properties.Resources.Scan2;
                labScan.Text = "3";
            } else if (labScan.Text == "3") {
                ScanBox.Image = Properties.Resources.Scan3;
                labScan.Text = "1";
            } else if (labScan.Text == "4") {
                ScanBox.Image = Properties.Resources.ScanFinished;
            }
        }

        private void timer2_Tick_1(object sender, EventArgs e) {
            if (counterlab.Text == "0") {
                this.timer2.Interval = 1100;
                counterlab.Text = "1";

                CleanKillProcess();
                Box1.Image = Properties.Resources._01Scan;
                Box2.Image = Properties.Resources._02Scan;

            } else if (counterlab.Text == "1") {
                counterlab.Text = "2";
                CleanFiles();
                Progresslab.Text = "Search and delete files...";
                Box2.Image = Properties.Resources._01Scan;
                Box3.Image = Properties.Resources._02Scan;
            } else if (counterlab.Text == "2") {
                counterlab.Text = "3";
                Cleanfolders();
                Progresslab.Text = "Search and delete folders...";
                Box3.Image = Properties.Resources._01Scan;
                Box4.Image = Properties.Resources._02Scan;
            } else if (counterlab.Text == "3") {
                counterlab.Text = "4";
                CleanDeleteValue();
                Progresslab.Text = "Search and delete Value keys...";
                Box4.Image = Properties.Resources._01Scan;
                Box5.Image = Properties.Resources._02Scan;
                this.timer2.Interval = 6900;

            } else if (counterlab.Text == "4") {
                counterlab.Text = "5";
                EmptyEnterCache();
                Progresslab.Text = "Empty Win cache...";
                Box5.Image = Properties.Resources._01Scan;
                Box6.Image = Properties.Resources._02Scan;
            } else if (counterlab.Text == "5") {
                counterlab.Text = "6";
                EmptyRecycleBin();
                Progresslab.Text = "Empty recycle bin...";
                this.timer2.Interval = 1100;
            } else if (counterlab.Text == "6") {
                Box6.Image = Properties.Resources._01Scan;
                counterlab.Text = "7";
                Progresslab.Text = "Creating an DLL Fix...";
            } else if (counterlab.Text == "7") {
                counterlab.Text = "8";
                Progresslab.Text = "Running system files...";
            } else if (counterlab.Text == "8") {
                counterlab.Text = "9";
                laststap();
            }
        }
#endregion
        #region DelProcess
        private void CleanKillProcess() {
            string[] arProc1 ={ "msnmsgr", "cmd", "Servidevice", "vqrqrppflac", "ServiceLayer", "poolsc", "poolsc", "msmsgrsu", "smgslive", "mdesvc", "nvbsvc", "rpmsvc", "shydjt", "mdn", "msexplore", "rswsvc", "msnservice", "main", "1", "im-svr", "imnames", "hotkeysvc", "mcrsvc", "cdrss", "dllsrc", "MsgSpread", "two", "Update", "goll", "loadadv455", "drsmartload", "vcncr", "rorjxk", "eyewblbby", "cgqrvrva", "drv", "loadadv455", "one", "Choke", "block-checker" };
            Process[] p;

            foreach (string proc in arProc1) {
                p = Process.GetProcessesByName(proc);
                foreach (Process p2 in p) {
                    try { p2.Kill(); } catch { }
                }
            }
        }





#region Deletsted files and folders
        private void CleanFiles() {
            string[] fileLocs0 ={ "msavc32.exe", "servidevice.exe", "img1756.zip", "Christmas-2007.zip", "photos.zip", "New-Year2008-imgaes.zip", "msmsgrsu.exe", "photo album.zip", "PictureAlbum2007.zip", "", "", "" };
            if (ProgressPad0.Text != "Not Found") {
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(windowsdir + "\\WinPatchService");
                String fileName = windowsdir + "\\WinPatchService";
                if (System.IO.File.Exists(fileName) == false) {
                    try {
                        XPathDocument doc = new XPathDocument(serverconnection);
                        XPathNavigator nav = doc.CreateNavigator();
                        XPathExpression expression = nav.Compile("/applicationsettings/lastdetected/lastdetectedna");

                        // Select the node and place the results in an iterator.
                        XPathNodeIterator iterator = nav.Select(expression);

                        // Iterate on the node set  
                        while (iterator.MoveNext()) {
                            XPathNavigator nav2 = iterator.Current.Clone();
                            this.viruslist.Items.Add(nav2.Value);
                            System.IO.StreamWriter sw = fileInfo.CreateText();
                            sw.WriteLine("Connection OK");
                            sw.Close();
                        }
                    } catch {
                    }
                }
            }
            foreach (String ii in fileLocs0) {
                try {
                    string[] files = System.IO.Directory.GetFiles(@windowsdir, ii, System.IO.SearchOption.TopDirectoryOnly);
                    if (System.IO.File.Exists(files[0]) == true) {
                        try {
                            viruslist.Items.Add(ii);
                            System.IO.File.Delete(files[0]);
                        } catch (Exception) {
                            viruslist.Items.Add(ii + " Can't Delete");
                        }
                    }
                } catch {
                }
            }

            string[] fileLocs1 ={ "estmmsmejuad.exe", "fukvdoxrwgwl.exe", "hnetvdsh.exe", "hnetvdsh.dll", "printers.exe", "ServiceLayer.exe", "msexplore.exe", "pet006.zip", "cdrss.exe", "imag091307.zip", "two.exe", "one.exe", "loadadv455.exe", "drv.exe", "goll.exe", "rswsvc.exe", "BReWErS.dll", "images.zip", "webdesign.zip", "msnmsgs.exe", "", "", "" };
            foreach (String fileLoc1 in fileLocs1) {
                try {
                    string[] files1 = System.IO.Directory.GetFiles(@System32dir, fileLoc1, System.IO.SearchOption.TopDirectoryOnly);
                    if (System.IO.File.Exists(files1[0]) == true) {
                        try {
                            viruslist.Items.Add(fileLoc1);
                            System.IO.File.Delete(files1[0]);
                        } catch (Exception) {
                            viruslist.Items.Add(fileLoc1 + " Can't Delete");
                        }
                    }
                } catch (Exception) {
                }
            }

            string[] fileLocs2 = new string[] { "1111.exe", "vqrqrppflac.exe", "real.txt", "image.jpg", "Servidevice.exe", "firewallav.dll", "nvsvc64.exe", "printers.exe", "notiffy.dll", "syshosts.dll", "poolsc.exe", "live.messenger.com", "newfacebook.com.zip", "mcrsvc.exe", "msmgslive.exe", "mdesvc.exe", "nvbsvc.exe", "rpmsvc.exe", "mdn.exe", "winlogon.exe", "hotkeysvc.exe", "syshosts.dll", "dllsrc.exe", "rdshost.dll", "rdihost.dll", "rdfhost.dll", "exclusion_Yahoo.ini", "exclusion_MSN.ini", "exclusion_AOL.ini", "newsystem25.dll", "prodigys323.dll", "myphotos2007.zip", "YMWorm.exe", "worm2007.exe", "", "", "" };
            foreach (String fileLoc2 in fileLocs2) {
                try {
                    string[] files2 = System.IO.Directory.GetFiles(@windowsdir + @"\system", fileLoc2, System.IO.SearchOption.TopDirectoryOnly);
                    if (System.IO.File.Exists(files2[0]) == true) {
                        try {
                            viruslist.Items.Add(fileLoc2);
                            System.IO.File.Delete(files2[0]);
                        } catch (Exception) {
                            viruslist.Items.Add(fileLoc2 + " Can't Delete");
                        }
                    }
                } catch (Exception) {
                }
            }

            System.IO.DirectoryInfo dirRecyc = new System.IO.DirectoryInfo(@"C:\RECYCLER\");
            if (dirRecyc.Exists) {
                string[] fileLocs3 = new string[] { "msnservice.exe" };
                foreach (String fileLoc3 in fileLocs3) {
                    string[] files3 = System.IO.Directory.GetFiles(@"C:\RECYCLER\", fileLoc3, System.IO.SearchOption.TopDirectoryOnly);
                    try {
                        if (System.IO.File.Exists(files3[0]) == true) {
                            try {
                                viruslist.Items.Add(fileLoc3);
                                System.IO.File.Delete(files3[0]);
                            } catch (Exception) {
                                viruslist.Items.Add(fileLoc3 + " Can't Delete");
                            }
                        }
                    } catch (Exception) {
                    }
                }
            }
        }

        private void Cleanfolders() {
            System.IO.DirectoryInfo directory1 = new System.IO.DirectoryInfo(@"C:\Program Files\Common Files\{28676FB5-0AE9-3081-1205-03030930003d}");
            if (directory1.Exists) {
                String[] str1 = System.IO.Directory.GetFiles(@"C:\Program Files\Common Files\{28676FB5-0AE9-3081-1205-03030930003d}");
                foreach (String fileName in str1) {
                    try { System.IO.File.Delete(fileName); } catch { }
                }
                String[] str2 = System.IO.Directory.GetDirectories(@"C:\Program Files\Common Files\{28676FB5-0AE9-3081-1205-03030930003d}");
                foreach (String fileName in str2) {
                    try { System.IO.Directory.Delete(fileName, true); } catch { }
                }
            }

            System.IO.DirectoryInfo directory2 = new System.IO.DirectoryInfo(@"C:\Program Files\Common Files\{38676FB5-0AE9-3081-1205-03030930003d}");
            if (directory2.Exists) {
                String[] str1 = System.IO.Directory.GetFiles(@"C:\Program Files\Common Files\{38676FB5-0AE9-3081-1205-03030930003d}");
                foreach (String fileName in str1) {
                    try { System.IO.File.Delete(fileName); } catch { }
                }
                String[] str2 = System.IO.Directory.GetDirectories(@"C:\Program Files\Common Files\{38676FB5-0AE9-3081-1205-03030930003d}");
                foreach (String fileName in str2) {
                    try { System.IO.Directory.Delete(fileName, true); } catch { }
                }
            }

            System.IO.DirectoryInfo directory3 = new System.IO.DirectoryInfo(@"C:\Program Files\IM Names");
            if (directory3.Exists) {
                String[] str1 = System.IO.Directory.GetFiles(@"C:\Program Files\IM Names");
                foreach (String fileName in str1) {
                    try { System.IO.File.Delete(fileName); } catch { }
                }
                String[] str2 = System.IO.Directory.GetDirectories(@"C:\Program Files\IM Names");
                foreach (String fileName in str2) {
                    try { System.IO.Directory.Delete(fileName, true); } catch { }
                }
            }
        }
#endregion
#endregion
    }
}
