/*
 * Runs a setup wizard on one form, with a terms page, a folder page, a progress page and a
 * finished page, all of them panels that Switch_Case_action shows or hides according to the
 * counter field. Next, Back and the three radio handlers change counter, and the switch then shows
 * a page or carries out a step. Install and removal both end by setting counter to 4, so the
 * finished page appears. Install writes byte arrays from the project resources into files under
 * the chosen folder and records that folder under a per-user registry key, which
 * Check_For_Previous reads at start-up to tell a first install from a repeat. Removal kills the
 * running program and deletes the folder, the registry tree, a settings file and two shortcuts.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Diagnostics;

using Microsoft.Win32;
using System.Drawing.Drawing2D;
using Setup.Properties;

namespace Setup
{
    public partial class Setup : Form
    {


        /// <summary>
        /// The current user's application-data folder; Delete_installation removes a settings file
        /// below it.
        /// </summary>
        string datalog = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        /// <summary>
        /// Default parent for the install folder, used when the form opens and whenever the browse
        /// dialog returns no path.
        /// </summary>
        string installroot = System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
        /// <summary>
        /// Wizard step read by Switch_Case_action: 1 terms, 2 folder, 3 install, 4 finished page, 7
        /// removal, 10 final actions and exit. Next adds one and Back subtracts one before the
        /// switch runs, so each radio handler sets a value one less than the step it leads to.
        /// </summary>
        int counter = 1;
        /// <summary>
        /// Checked on every pass of both progress loops; a false value ends the loop early. Both
        /// methods set it true before looping.
        /// </summary>
        bool go;
        string strexeRoot = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);

        /// <summary>
        /// Per-user key holding installationRoot and uninstallRoot; its whole parent tree is
        /// deleted on reinstall and on removal.
        /// </summary>
        string AppSettingsKeyPath = "Software\\Brivevex\\MSNCleaner\\Appsettings";

        /// <summary>
        /// Set only by Check_For_Previous when a stored installation root exists; step 2 uses it to
        /// show the update, reinstall and remove choices.
        /// </summary>
        bool instalready;


        public Setup()
        {
            InitializeComponent();
           // Reading Handle creates the native window, so its system menu can be fetched. The last
           // item of that menu is then removed by position, which is why MF_BYPOSITION is passed
           // instead of a command id.
           IntPtr HWND = GetSystemMenu(this.Handle,false);
            int MenuCount = GetMenuItemCount(HWND);
            RemoveMenu(HWND, MenuCount - 1, MF_BYPOSITION);

            // Only the terms panel is docked at start; every other panel is docked to Fill when it
            // is first shown.
            voorwaarde.Dock = DockStyle.Fill;
            textBox1.Text = installroot + "\\Brivevex";

            // Runs after the default path is set, so a stored root overwrites it.
            Check_For_Previous();
        }

        void Check_For_Previous()
        {
            // CreateSubKey opens the key or creates it empty, so on a first run the value read is
            // null rather than an exception.
            RegistryKey AppSettingsKey = Registry.CurrentUser.CreateSubKey(AppSettingsKeyPath);
            var installationRoot = (string)AppSettingsKey.GetValue("installationRoot");
            if (installationRoot != null)
            {
                instalready = true;
                // A repeat run keeps the stored folder, and hiding Browse stops it being changed.
                ButBrowse.Visible = false;
                textBox1.Text = installationRoot;
              

               
            }

        }
        private void AgreeBox_CheckedChanged(object sender, EventArgs e)
        {
            // Next is enabled exactly when the box is ticked. ButBack_Click unticks it, so going
            // back to the terms page means agreeing again.
            if (AgreeBox.Checked)
            {
                ButNext.Enabled = true;
            }
            else
            {
                ButNext.Enabled = false;
            }
        }

        private void ButCancel_Click(object sender, EventArgs e)
        {

            Application.Exit();

        }

        private void ButNext_Click(object sender, EventArgs e)
        {
            // Example: on the terms page counter 1 becomes 2 and the folder page shows; from there
            // 2 becomes 3, which installs.
            counter = counter + 1;
            Switch_Case_action();
		
        }

        private void ButBack_Click(object sender, EventArgs e)
        {
            counter = counter - 1;
            // Unticking raises AgreeBox_CheckedChanged, which disables Next.
            AgreeBox.Checked = false;
            Switch_Case_action();

        }

        private void UpdateInstallation_CheckedChanged(object sender, EventArgs e)
        {
            // Setting 2 here makes the next Next click run step 3, the install.
            counter = 2;
            ButNext.Enabled = true;

            // stop msn cleaner
            string nameOfProcessToKill = "last MCleaner";
            // Kills every process with this name so its files can be deleted; a process that
            // cannot be killed is skipped.
            foreach (Process p in Process.GetProcessesByName(nameOfProcessToKill))
            {
                try { p.Kill(); } catch { }
            }

            try
            {
                // Deletes the whole folder tree only when the executable sits at its top level;
                // any IO error is ignored, and step 3 still installs afterwards.
                if (File.Exists(textBox1.Text + "\\last MCleaner.exe") &&
                     Directory.Exists(textBox1.Text))
                {
                    Directory.Delete(textBox1.Text, true);
                }

            }
            catch
            {

            }

        }

        private void ReinstallInstallation_CheckedChanged(object sender, EventArgs e)
        {
            RegistryKey AppSettingsKey = Registry.CurrentUser.CreateSubKey(AppSettingsKeyPath);
            // As with update, the next click runs step 3, which itself clears the old install
            // before writing files.
            counter = 2;
            ButNext.Enabled = true;

            // stop msncleaner
            string nameOfProcessToKill = "last MCleaner";
            foreach (Process p in Process.GetProcessesByName(nameOfProcessToKill))
            {
                try { p.Kill(); } catch { }
            }

        }

        private void RemoveInstallation_CheckedChanged(object sender, EventArgs e)
        {
            // Next turns 6 into 7, which runs Delete_installation.
            counter = 6;
            ButNext.Enabled = true;

        }

        private void Switch_Case_action()
        {



            // Cases 5, 6, 8 and 9 do nothing and are reached only as passing counter values.
            switch (counter)
            {
                case 1:
                    Installatiefolder.Visible = false;
                    Installatiefolder.Dock = DockStyle.Fill;
                    voorwaarde.Visible = true;
                    ButBack.Enabled = false;

                    break;

                case 2:
                    // On a repeat run Next stays disabled until one of the three radio buttons is
                    // chosen.
                    if (instalready)
                    {
                        whattodo.Visible = true;
                        ButNext.Enabled = false;
                    }

                    ButBack.Enabled = true;
                    voorwaarde.Visible = false;
                    Installatiefolder.Visible = true;
                    Installatiefolder.Dock = DockStyle.Fill;



                    break;
                case 3:
                    // Step 3 stops the program, records the folder, clears any previous install
                    // and then writes fresh files.
                    RegistryKey AppSettingsKey = Registry.CurrentUser.CreateSubKey(AppSettingsKeyPath);
                    // stop msncleaner
                    string nameOfProcessToKill = "last MCleaner";
                    foreach (Process p in Process.GetProcessesByName(nameOfProcessToKill))
                    {
                        try { p.Kill(); } catch { }
                    }

                    // The value is written first because the exists check and the delete below
                    // read it back from the key.
                    AppSettingsKey.SetValue("installationRoot", textBox1.Text);
                    // Looks for the executable in the VirusCleaner subfolder that installfile
                    // writes to; if it is found, the whole root is removed recursively, not just
                    // that subfolder.
                    if (File.Exists((string)AppSettingsKey.GetValue("installationRoot") +
                       "\\VirusCleaner\\last MCleaner.exe"))
                    {
                        try
                        {
                            string installationRoot = (string)AppSettingsKey.GetValue("installationRoot");
                            Directory.Delete(installationRoot, true);

                        }
                        catch {

                        }
                    }

                    try
                    {
                        // This removes the whole Software\Brivevex tree, including the
                        // installationRoot value written above. installfile writes that value
                        // again, so it must run after this delete.
                        Registry.CurrentUser.DeleteSubKeyTree("Software\\Brivevex");

                    }
                    catch
                    {

                    }

                    // installfile runs synchronously and, when it succeeds, moves the wizard to
                    // step 4 itself.
                    installfile();
                    break;

                case 7:
                    Delete_installation();

                    break;

                case 4:
                    InstallationProgress.Visible = false;
                    // Reached from installfile or Delete_installation. Setting counter to 9 means
                    // the next click on the button, now labelled Finished, adds one to reach step
                    // 10. Cancel is disabled, so the wizard can only close through step 10.
                    Installationfinished.Dock = DockStyle.Fill;
                    Installationfinished.Visible = true;
                    ButCancel.Enabled = false;
                    ButNext.Enabled = true;
                    ButNext.Text = "&Finished";
                    counter = 9;
                    break;

                case 5:
                    break;

                case 6:
                    break;

                case 8:
                    break;

                case 9:
                    break;

                case 10:
                    // Both actions are optional and wrapped in try blocks, so if either fails to
                    // start, the setup still exits.
                    if (ViewHelpcontent.Checked)
                    {
                        try
                        {
                            // The help page is opened with the program registered for HTML files,
                            // read from the registry, rather than through the shell's URL handler.
                            string browserpath = GetDefaultBrowserPath();

                            System.Diagnostics.Process.Start
                                (browserpath,
                                "http://helpsite.example/content/help.aspx");

                        }
                        catch
                        {

                        }


                    }

                    if (Launchprogram.Checked)
                    {
                        try
                        {
                            // Starts the executable that installfile wrote into the VirusCleaner
                            // subfolder.
                            System.Diagnostics.Process.Start(Path.Combine(textBox1.Text, "VirusCleaner", "last MCleaner.exe"));

                        }
                        catch
                        {

                        }

                    }

                    Application.Exit();

                    break;


            }

        }

        static string GetDefaultBrowserPath()
        {
            // The default value of this key is the open command for the htmlfile class.
            string urlAssociation = @"htmlfile\shell\open\command";
            RegistryKey browserPathKey = Registry.ClassesRoot.OpenSubKey(urlAssociation, false);
            string path = (string)browserPathKey.GetValue(null, null);
            browserPathKey.Close();
            // Takes the text between the first pair of double quotes. Example: a command of
            // "C:\B\b.exe" -nohome, with the path in quotes, gives C:\B\b.exe. A command with no
            // quote makes the index throw, and the caller catches that.
            return path.Split('"')[1];
        }

        void installfile()
        {

            // The root is recorded before any file is written, so an interrupted install still
            // leaves a root for the next run to detect.
            RegistryKey AppSettingsKey = Registry.CurrentUser.CreateSubKey(AppSettingsKeyPath);
            AppSettingsKey.SetValue("installationRoot", textBox1.Text);
            // Collects one line per failed directory or file write; any entry keeps the wizard
            // from reaching the finished page.
            string failures = "";
            try
            {
                // Creating the subfolder also creates the root and any missing parents.
                Directory.CreateDirectory(textBox1.Text + "\\VirusCleaner\\");
                if (!Directory.Exists(textBox1.Text))
                    Directory.CreateDirectory(textBox1.Text);
            }
            catch (Exception ex)
            {
                failures += ex.Message + "\r\n";
            }

            ButBack.Enabled = false;
            ButNext.Enabled = false;
            Installatiefolder.Visible = false;
            InstallationProgress.Dock = DockStyle.Fill;
            InstallationProgress.Visible = true;
            go = true;



            // The progress bar doubles as the clock for the copy steps: files are written when its
            // value reaches fixed marks.
            progressBar1.Value = 0;
            progressBar1.Maximum = 810000;

            // Value is set to i only at the end of each pass, so the checks on pass i see i - 1.
            // Example: the 89100 mark matches once, on pass 89101, and the last mark, 710000,
            // comes well before the end at 810000. DoEvents on each pass keeps the window painted
            // and responsive.
            for (int i = 0; i < progressBar1.Maximum; i++)
            {
                if (go == false)
                {
                    break;
                }
                // First mark: remove the old desktop and Quick Launch shortcuts, then write the
                // updater.
                if (progressBar1.Value == 89100) //  Update.exe
                {
                    // delete previous
                    try
                    {
                        string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                        string pathused = Path.Combine(desktopPath, "Virus Cleaner.lnk");
                        if (File.Exists(pathused))
                        {
                            File.Delete(pathused);
                        }
                    }
                    catch
                    {

                    }



                    // delete previous
                    try
                    {
                        string appdatapath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Microsoft\\Internet Explorer\\Quick Launch";
                        string pathused = Path.Combine(appdatapath, "Virus Cleaner.lnk");
                        if (File.Exists(pathused))
                        {
                            File.Delete(pathused);
                        }
                    }
                    catch
                    {

                    }




                    try
                    {
                        // FileMode.Create overwrites an existing file. Each file has its own try,
                        // so one failed write does not stop the rest; failures are told at the end.
                        string path = textBox1.Text + "\\VirusCleaner\\Update.exe";
                        byte[] exec = Resources.Update;
                        using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                        {
                            fs.Write(exec, 0, exec.Length);
                        }

                    }
                    catch (Exception ex)
                    {
                        failures += ex.Message + "\r\n";
                    }

                }

                // Second mark: write two libraries, each in its own try.
                if (progressBar1.Value == 198000)
                {
                    try
                    {
						string path = textBox1.Text + "\\VirusCleaner\\fileupdate.dll";
						byte[] exec = Resources.fileupdate;
						using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
						{
							fs.Write(exec, 0, exec.Length);

						}
                    }
                    catch (Exception ex)
                    {
                        failures += ex.Message + "\r\n";
                    }

                    try
                    {
						string path = textBox1.Text + "\\VirusCleaner\\ExpTreeLib.dll";
						byte[] exec = Resources.ExpTreeLib;
						using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
						{
							fs.Write(exec, 0, exec.Length);

						}


					}
                    catch (Exception ex)
                    {
                        failures += ex.Message + "\r\n";
                    }
				}
		
				// Third mark: write the main executable, the system info tool and the interop
				// library.
				if (progressBar1.Value == 396000)
                {
					// lastMcleaner.exe
					try
					{
						string path = textBox1.Text + "\\VirusCleaner\\last MCleaner.exe";
						byte[] exec = Resources.last_MCleaner;
						using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
						{
							fs.Write(exec, 0, exec.Length);
						}
					}
					catch (Exception ex)
					{
						failures += ex.Message + "\r\n";
					}

					try
					{
						string path = textBox1.Text + "\\VirusCleaner\\Systeminfo.exe";
						byte[] exec = Resources.Systeminfo;
						using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
						{
							fs.Write(exec, 0, exec.Length);
						}
					}
					catch (Exception ex)
					{
						failures += ex.Message + "\r\n";
					}

                    try
                    {
						
						string path = textBox1.Text + "\\VirusCleaner\\Interop.IWshRuntimeLibrary.dll";
						byte[] exec = Resources.Interop_IWshRuntimeLibrary;
						using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
						{
							fs.Write(exec, 0, exec.Length);

						}
					}
                    catch (Exception ex)
                    {
                        failures += ex.Message + "\r\n";
                    }


                }


                if (progressBar1.Value == 594000)
                {

					
					try
					{
						string path = textBox1.Text + "\\VirusCleaner\\searchengine.dll";
						byte[] exec = Resources.searchengine;
						using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
						{
							fs.Write(exec, 0, exec.Length);

						}
					}
                    catch (Exception ex)
                    {
                        failures += ex.Message + "\r\n";
                    }

					try
					{
                        // save uinstallRoot path
                        AppSettingsKey.SetValue("uninstallRoot", textBox1.Text);
                        // uninstall.write
						string path = textBox1.Text + "\\Uninstall.exe";
						byte[] exec = Resources.Uninstall;
						using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
						{
							fs.Write(exec, 0, exec.Length);
						}

					}
                    catch (Exception ex)
                    {
                        failures += ex.Message + "\r\n";
                    }
   
                }
                // Last mark: write the remaining library.
                if (progressBar1.Value == 710000)
                {

                    try
                    {
                        string path = textBox1.Text + "\\VirusCleaner\\lastMCleaner.dll";
                        byte[] exec = Resources.lastMCleaner;

                        using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                        {
                            fs.Write(exec, 0, exec.Length);
                        }

                          

                    }
                    catch (Exception ex)
                    {
                        failures += ex.Message + "\r\n";
                    }

                }




                progressBar1.Value = i;
                Application.DoEvents();


            }
            if (failures.Length > 0)
            {
                // The wizard stays on the progress page; Cancel ends it.
                MessageBox.Show("Installation failed:\r\n" + failures, "Setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Success path: step 4 shows the finished page with both launch options still ticked.
            counter = 4;
            Switch_Case_action();
		}



        void Delete_installation()
        {
            // CreateSubKey recreates the key if it is missing, so the value read below is null
            // when no root was stored.
            RegistryKey AppSettingsKey = Registry.CurrentUser.CreateSubKey(AppSettingsKeyPath);
            ButBack.Enabled = false;
            ButNext.Enabled = false;
            // Hiding and unticking both options makes step 10 simply exit, because there is
            // nothing installed to launch or show help for.
            ViewHelpcontent.Visible = false;
            ViewHelpcontent.Checked = false;
            Launchprogram.Visible = false;
            Launchprogram.Checked = false;

            Installatiefolder.Visible = false;
            InstallationProgress.Dock = DockStyle.Fill;
            InstallationProgress.Visible = true;
            go = true;


            progressBar1.Value = 0;
            progressBar1.Maximum = 810000;

            // stop msncleaner
            string nameOfProcessToKill = "last MCleaner";
            foreach (Process p in Process.GetProcessesByName(nameOfProcessToKill))
            {
                try { p.Kill(); } catch { }
            }
            // Same check and recursive delete as step 3: the folder is removed only when the
            // executable is found in its VirusCleaner subfolder.
            if (File.Exists((string)AppSettingsKey.GetValue("installationRoot") +
                "\\VirusCleaner\\last MCleaner.exe"))
            {
                try
                {
                    string installationRoot = (string)AppSettingsKey.GetValue("installationRoot");
                    Directory.Delete(installationRoot, true);

                }
                catch
                {

                }
            }
            try
            {
                // Deletes the whole parent tree, including installationRoot and uninstallRoot.
                Registry.CurrentUser.DeleteSubKeyTree("Software\\Brivevex");

            }
            catch
            {

            }

            try
            {
                // File.Delete does not throw for a missing file; any other error is swallowed.
                File.Delete(datalog + "\\Brivevex\\MsnCleaner\\Settings.xml");

            }
            catch
            {

            }

            // delete shortcut desktop
            try
            {
                string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                string pathused = Path.Combine(desktopPath, "Virus Cleaner.lnk");
                if (File.Exists(pathused))
                {
                    File.Delete(pathused);
                }
            }
            catch
            {

            }


            // delete shortcut quicklaunch

            try
            {
                string appdatapath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Microsoft\\Internet Explorer\\Quick Launch";
                string pathused = Path.Combine(appdatapath, "Virus Cleaner.lnk");
                if (File.Exists(pathused))
                {
                    File.Delete(pathused);
                }
            }
            catch
            {

            }



            // This loop does no work; it only runs the bar to its maximum before the finished page
            // shows.
            for (int i = 0; i < progressBar1.Maximum; i++)
            {
                if (go == false)
                {
                    break;
                }

                progressBar1.Value = i;
                Application.DoEvents();

            }
            // Step 4 shows the finished page; with both options cleared, Finished only exits.
            counter = 4;
            Switch_Case_action();
        }

       

        private void ButBrowse_Click(object sender, EventArgs e)
        {
            // Whichever folder is picked, the install goes into a fixed subfolder of it.
            folderBrowserDialog1.ShowDialog();
            textBox1.Text = folderBrowserDialog1.SelectedPath + "\\Brivevex";
            // A cancelled dialog with nothing chosen leaves SelectedPath empty, giving just
            // "\\Brivevex"; fall back to the default root. After an earlier choice, cancelling
            // keeps that earlier path.
            if (textBox1.Text == "\\Brivevex")
            {
                textBox1.Text = installroot + "\\Brivevex";
            }

        }

       
    }
}
