/*
 * Drives the scan-and-clean form: it removes a fixed list of named values through rkApp, empties
 * the recycle bin, ends a scan by showing result counts and saving a settings XML file, and shows
 * a process list that a one-second thread timer keeps current. It also fills ViewMain with startup
 * entries from the registry and startup folders, chosen by a path string. Several handlers are
 * wired to BUTachtion with paired -= and += so each stays attached only once. showtask must run
 * before LoadAllProcesses, because it sets mcname and presentprocdetails. laststap ends by calling
 * Detecting, which reloads the saved settings into the same labels it has just filled.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using System.Threading;
using System.Xml.Serialization;
using System.IO;
using System.Resources;
using System.Runtime.InteropServices;
using ExpTreeLib;
using Lucene.Net.Analysis;
using Lucene.Net.Analysis.Standard;
using Lucene.Net.Index;
using Lucene.Net.Search;
using System.Security.Principal;
using System.Collections.Generic;
using lastMCleaner;

namespace Msn_Cleaner
{
	public partial class mainwindow : System.Windows.Forms.Form
	{
		// This Function Deletes Entries From Registry Windows
		private void CleanDeleteValue()
		{
			// Each call removes one named value from rkApp and passes false on every call. "MSN
			// Messenger" and "winlogon" each appear twice, so their second call has nothing left
			// to remove.
			rkApp.DeleteValue("Microsoft Anti Virus Controller", false);
			rkApp.DeleteValue("DllName", false);
			rkApp.DeleteValue("Windows svchost", false);
			rkApp.DeleteValue("prodigy1", false);
			rkApp.DeleteValue("ryan1918", false);
			rkApp.DeleteValue("Print Spooler Service", false);
			rkApp.DeleteValue("Flash Driver", false);
			rkApp.DeleteValue("servidevice", false);
			rkApp.DeleteValue("nVidia Display Driver", false);
			rkApp.DeleteValue("Windows Service Exec", false);
			rkApp.DeleteValue("Windows Pool Manager", false);
			rkApp.DeleteValue("MSN Messenger", false);
			rkApp.DeleteValue("MsnLiveMessenger", false);
			rkApp.DeleteValue("Windows Live Messenger Servicer", false);
			rkApp.DeleteValue("Logical Disk Detection", false);
			rkApp.DeleteValue("Volume Shadow Organizer", false);
			rkApp.DeleteValue("Remote Terminal Service", false);
			rkApp.DeleteValue("shydjt.exe", false);
			rkApp.DeleteValue("Machine Debug Mgr", false);
			rkApp.DeleteValue("mdn", false);
			rkApp.DeleteValue("Microsoft Explorer Service", false);
			rkApp.DeleteValue("winlogon", false);
			rkApp.DeleteValue("20000", false);
			rkApp.DeleteValue("lsass", false);
			rkApp.DeleteValue("svchost", false);
			rkApp.DeleteValue("Remote Access Domain", false);
			rkApp.DeleteValue("MSN", false);
			rkApp.DeleteValue("MSN Services", false);
			rkApp.DeleteValue("IM-Names", false);
			rkApp.DeleteValue("hotkeysvc.exe", false);
			rkApp.DeleteValue("ShootPresidentBUSH", false);
			rkApp.DeleteValue("*The user name here*", false);
			rkApp.DeleteValue("MSN Messenger", false);
			rkApp.DeleteValue("winlogon", false);
			rkApp.DeleteValue("Explorer", false);
			rkApp.DeleteValue("xxxsvc", false);
			rkApp.DeleteValue("prodigys323", false);
			rkApp.DeleteValue("block-checker", false);
			rkApp.DeleteValue("rdfhost", false);
			rkApp.DeleteValue("rdihost", false);
			rkApp.DeleteValue("rdshost", false);
			rkApp.DeleteValue("dllsrc", false);
			rkApp.DeleteValue("cdrss", false);
			rkApp.DeleteValue("mcrsvc", false);
		}

		// This Function Deletes COOOKIES file from Internet Explorer Entries
		private void EmptyEnterCache()
		{
			// Only forwards to DeleteEnterCache and adds no handling of its own.
			DeleteEnterCache();

		}
		// This Function Deletes Recycle Bin File Entreies
		private void EmptyRecycleBin()
		{
			// A new Recycle_bin is created on each call, and Recycle is invoked once on it.
			Recycle_bin recycleBin = new Recycle_bin();
			recycleBin.Recycle();
		}

		// This is the last step in Msn Cleaner.
		private void laststap()
		{
			//Updating the xml file with the latest findings and settings.	
			Progresslab.Text = line4.Text + " level scan Finished. - ";
			toolTip.SetToolTip(this.BUTachtion, "Scanning finished");
			// "4" marks the fourth and last scan step on the step label.
			labScan.Text = "4";
			// line1 holds the viruslist count and line2 the viruslist1 count, as text. Both are
			// read back just below to pick the result display.
			line1.Text = viruslist.Items.Count.ToString();
			line2.Text = viruslist1.Items.Count.ToString();
			buttexit.Text = "Done";
			// line1 and line2 were just filled from the two list counts, so comparing against "0"
			// means "that list is empty"; Box7 opens viruslist, counted in line1.
			if (line1.Text != "0")
			{
				Box7.Visible = true;
			}
			// Example: with viruslist empty, line1 is "0", so the clean image and "Nothing Found."
			// are shown. With 3 items it is "3", so the virus image is shown and the reboot button
			// appears.
			if (line1.Text == "0")
			{
				Scaninfobox.Image = global::Msn_Cleaner.Properties.Resources.CleanScan;
				Progresslab.Text += " Nothing Found.";
				MyIcon.Text = "Nothing Found By Msn Virus Cleaner";
			}
			else
			{
				Scaninfobox.Image = global::Msn_Cleaner.Properties.Resources.virusfound;
				Progresslab.Text += " Reboot Requirement!";
				MyIcon.Text = "Reboot Requirement!";
				buttReboot.Visible = true;
			}

			// The outer catch handles only an IOException from creating the folders. The inner
			// catch handles any failure of Save and reports it in a message box.
			try
			{
				//if not exist create new files
				DirectoryInfo MyDirectory = new DirectoryInfo(datalog);
				// A nested path passed to CreateSubdirectory creates both folder levels under
				// datalog when they are absent.
				MyDirectory.CreateSubdirectory("Brivevex/MsnCleaner");
				// XmlSettingsFile builds the Settings object that is written to XML_APP_SETTINGS.
				Settings theSettings = XmlSettingsFile();
				try
				{
					Application_Settings.ObjectXMLSerializer.Save(theSettings, XML_APP_SETTINGS);
				}
				catch
				{
					MessageBox.Show(this, "Unable to save Settings File, Reinstall this application.", "Settings",
									MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch (IOException)
			{
			}

			// Attaches BUTachtion_Click_4 to buttStart, with no prior removal.
			buttStart.Click += new System.EventHandler(BUTachtion_Click_4);
			BUTachtion.Text = "Done";
			toolTip.SetToolTip(this.BUTachtion, "Scanning finished");
			// Detecting reloads the file just saved. LoadCustomerIntoForm then overwrites line1,
			// line2 and line3 with the stored values.
			Detecting();
		}


		//Loading Detecting Data.
		private void Detecting()
		{
			Detecting1.Text = Environment.MachineName;
			Detecting2.Text = Environment.OSVersion.ToString();
			Detecting3.Text = Environment.SystemDirectory;
			Detecting4.Text = Environment.ProcessorCount.ToString();
			// With no settings file, only the four environment labels are filled.
			if (System.IO.File.Exists(XML_APP_SETTINGS))
			{
				Settings theSettings = new Settings();
				// Load receives an empty Settings instance along with the path, and its result is
				// cast back to Settings. A null result leaves line1 to line3 as they were.
				theSettings = (Settings)Application_Settings.ObjectXMLSerializer.Load(theSettings, XML_APP_SETTINGS);
				if (theSettings == null) { return; };
				LoadCustomerIntoForm(theSettings);
			}
		}

		//Loading Settings from XML file.
		private void LoadCustomerIntoForm(Settings MySettings)
		{
			line1.Text = MySettings.LastDetected;
			line2.Text = MySettings.LastClean;
			line3.Text = MySettings.Date;
			// The comparison is exact and case-sensitive, so only "TRUE" skips the info window;
			// "true" does not.
			if (MySettings.ShowInfo == "TRUE") { skipinfowindow(); }
		}

		//Skipping info window if requested
		private void skipinfowindow()
		{
			// Performs the same steps as BUTachtion_Click_1, so the info window is bypassed
			// straight into the scan view.
			labdatabase.Text = databaseDll.thisDllVersion;
			ToolTip tip = new ToolTip();
			tip.SetToolTip(this.labdatabase,
			databaseDll.thisDllDate);
			toolTip.SetToolTip(this.BUTachtion, "Press Scan to start");
			// Delegates with the same target and method are equal, so removing before adding
			// leaves exactly one Dropdown handler, however often this runs.
			BUTachtion.Click -= new System.EventHandler(Dropdown);
			BUTachtion.Click += new System.EventHandler(Dropdown);
			BUTachtion.Text = "Scan";
			tableLayoutPanel11.Visible = true;
			showwindow7.Visible = true;
			jobwindow1.Visible = true;
			jobwindow1.Dock = DockStyle.Fill;
			tTimer.Enabled = true;
			infowindow.Visible = false;
		}

		//Processes
		private void LoadAllProcessesOnStartup()
		{
			Process[] theProcesses = null;
			try
			{
				// mcname "." means the local machine. If the process list cannot be read, nothing
				// is added and the method returns.
				theProcesses = Process.GetProcesses(mcname);
			}
			catch (Exception)
			{
				return;
			}
			int TheCounter = 0;
			foreach (Process theProcess in theProcesses)
			{
				try
				{
					// The columns are name, PID, start time, CPU time as H:M:S, working set in KB,
					// peak working set in KB, handle count and thread count. Example: a WorkingSet
					// of 5,242,880 bytes divided by 1024 gives "5120k".
					string[] LvRow = new[] {theProcess.ProcessName, theProcess.Id.ToString(),
		                                      theProcess.StartTime.ToShortTimeString(),
		                                      theProcess.TotalProcessorTime.Duration().Hours +
		                                      ":" + theProcess.TotalProcessorTime.Duration().Minutes +
		                                      ":" + theProcess.TotalProcessorTime.Duration().Seconds,
		                                      (theProcess.WorkingSet/1024) + "k",
		                                      (theProcess.PeakWorkingSet/1024) + "k",
		                                      theProcess.HandleCount.ToString(),theProcess.Threads.Count.ToString()
		                                   };
					var ListItem = new ListViewItem(LvRow);
					lvprocesslist.Items.Add(ListItem);
					TheCounter += theProcess.Threads.Count;
				}
				catch { }
			}
			// The thread total is the sum over listed processes plus one.
			labThreads.Text = "Processes : " + theProcesses.Length + "   Threads : " + (TheCounter + 1);
		}

		/// <summary>
		/// Timer callback started by showtask, once per second, reposted to the UI thread. Any
		/// failure is swallowed, and the view waits for the next tick.
		/// </summary>
		private void LoadAllProcesses(Object temp)
		{
			try
			{
				// System.Threading.Timer calls this on a thread-pool thread. The call is reposted
				// to the UI thread, and only that second call touches the controls.
				if (InvokeRequired)
				{
					BeginInvoke(new TimerCallback(LoadAllProcesses), new object[] { temp });
					return;
				}
				// presentprocdetails is rebuilt on each tick as a snapshot keyed by PID string. It
				// holds every column except the PID, joined with '#', for example "notepad#10:15
				// AM#0:0:1#5120k#6000k#80#3".
				presentprocdetails.Clear();
				processes = Process.GetProcesses(mcname);
				bool needUpdate = false;
				Hashtable tabl = null;
				int TheCounter = 0;
				foreach (Process theProcess in processes)
				{
					try
					{
						string[] LvRow = new[]{theProcess.ProcessName, theProcess.Id.ToString(),
						                  theProcess.StartTime.ToShortTimeString(),
						                  theProcess.TotalProcessorTime.Duration().Hours +
						                  ":" + theProcess.TotalProcessorTime.Duration().Minutes +
						                  ":" + theProcess.TotalProcessorTime.Duration().Seconds,
						                  (theProcess.WorkingSet/1024) + "k",
						                  (theProcess.PeakWorkingSet/1024) + "k",
						                  theProcess.HandleCount.ToString(),theProcess.Threads.Count.ToString()
						               };
						// Hashtable.Add throws on a duplicate key. The inner catch then skips that
						// process for this tick.
						presentprocdetails.Add(LvRow[1], LvRow[0] + "#" + LvRow[2] + "#" + LvRow[3] + "#" + LvRow[4] + "#" +
						                                 LvRow[5] + "#" + LvRow[6] + "#" + LvRow[7]);
						TheCounter += theProcess.Threads.Count;
					}
					catch { }
				}
				// A full reconciliation runs only when the process count differs from the row
				// count, or when erroccured is set. tabl collects the PIDs currently shown in the
				// list.
				if (processes.Length != lvprocesslist.Items.Count || erroccured)
				{
					needUpdate = true;
					tabl = new Hashtable();
					foreach (ListViewItem lvItem in lvprocesslist.Items)
					{
						tabl.Add(lvItem.SubItems[1].Text, "");
					}
				}
				// tabl is non-null here, because this condition is only true when the block above
				// has run.
				if (needUpdate || erroccured)
				{
					erroccured = false;
					foreach (Process theProcess in Process.GetProcesses(mcname))
					{
						try
						{
							// A process whose PID is not among the rows taken before this pass
							// gets a new row.
							if (!tabl.Contains(theProcess.Id.ToString()))
							{
								string[] LvRow = new[]{theProcess.ProcessName, theProcess.Id.ToString(),
							                      theProcess.StartTime.ToShortTimeString(),
							                      theProcess.TotalProcessorTime.Duration().Hours +
							                      ":" + theProcess.TotalProcessorTime.Duration().Minutes +
							                      ":" + theProcess.TotalProcessorTime.Duration().Seconds,
							                      (theProcess.WorkingSet/1024) + "k",
							                      (theProcess.PeakWorkingSet/1024) + "k",
							                      theProcess.HandleCount.ToString(),theProcess.Threads.Count.ToString()
							                   };

								var ListItem = new ListViewItem(LvRow);
								lvprocesslist.Items.Add(ListItem);
							}
							// Any listed PID missing from this tick's snapshot has its row
							// removed. The PID comparison is made case-insensitive with ToUpper,
							// though the PID strings are digits.
							IDictionaryEnumerator ent = tabl.GetEnumerator();
							while (ent.MoveNext())
							{
								if (!this.presentprocdetails.Contains(ent.Key))
								{
									foreach (ListViewItem lvItem in lvprocesslist.Items)
									{
										if (lvItem.SubItems[1].Text.ToUpper() == ent.Key.ToString().ToUpper())
										{
											lvprocesslist.Items.Remove(lvItem);
										}
									}
								}
							}
						}
						catch { }
					}
				}
				{
					// Update pass: for each snapshot entry, the row with the same PID has columns
					// 3 to 7 (CPU, working set, peak, handles, threads) refreshed from the '#'
					// parts. After Split, data[2] to data[6] line up with those columns, because
					// the PID is not in the stored string.
					IDictionaryEnumerator myEnumerator;
					myEnumerator = presentprocdetails.GetEnumerator();
					{
						bool changed = false;
						while (myEnumerator.MoveNext())
						{
							foreach (ListViewItem item in lvprocesslist.Items)
							{
								if (item.SubItems[1].Text.ToUpper() == myEnumerator.Key.ToString().ToUpper())
								{
									string[] data = myEnumerator.Value.ToString().Split('#');
									if (item.SubItems[3].Text != data[2])
									{
										changed = true;
										item.SubItems[3].Text = data[2];
									}
									if (item.SubItems[4].Text != data[3])
									{
										changed = true;
										item.SubItems[4].Text = data[3];
									}
									if (item.SubItems[5].Text != data[4])
									{
										changed = true;
										item.SubItems[5].Text = data[4];
									}
									if (item.SubItems[6].Text != data[5])
									{
										changed = true;
										item.SubItems[6].Text = data[5];
									}
									if (item.SubItems[7].Text != data[6])
									{
										changed = true;
										item.SubItems[7].Text = data[6];
									}
									// A row that changed this tick is drawn black and an unchanged
									// row white. break stops the row search once the PID's row is
									// handled, and changed is reset for the next entry.
									if (changed)
									{
										item.ForeColor = Color.Black;
										changed = false;
										break;
									}
									else
									{
										item.ForeColor = Color.White;
										break;
									}
								}
							}
						}

						// The status bar combines the service and entry label texts with the
						// process count and the thread total plus one.
						statusBar.Text = Servicescount.Text + "  " + EntriesFound.Text + "  Processes : " + processes.Length +
						                 "   Threads : " + (TheCounter + 1);
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// The single pcclrmemmngr counter is pointed at the ".NET CLR Memory" category for the
		/// aspnet_wp instance on mcname. Its CounterName is switched between NextValue reads. Any
		/// failure, such as no aspnet_wp instance, is swallowed.
		/// </summary>
		private void LoadAllMemoryDetails(Object temp)
		{
			try
			{
				pcclrmemmngr.MachineName = mcname;
				pcclrmemmngr.InstanceName = "aspnet_wp";
				pcclrmemmngr.CategoryName = ".NET CLR Memory";
				pcclrmemmngr.CounterName = "# Bytes in all Heaps";
				pcclrmemmngr.NextValue();
				pcclrmemmngr.CounterName = "Gen 0 heap size";
				pcclrmemmngr.NextValue();
				pcclrmemmngr.CounterName = "Gen 1 heap size";
				pcclrmemmngr.NextValue();
				pcclrmemmngr.CounterName = "Gen 2 heap size";
				pcclrmemmngr.NextValue();
				pcclrmemmngr.CounterName = "# Total committed Bytes";
				pcclrmemmngr.CounterName = "# Total reserved Bytes";
				pcclrmemmngr.CounterName = "Large Object Heap size";
			}
			catch { }
		}

		private void showtask()
		{
			// mcname must be set and presentprocdetails created here, before the timer starts
			// calling LoadAllProcesses.
			lvprocesslist.Items.Clear();
			mcname = ".";
			presentprocdetails = new Hashtable();
			LoadAllProcessesOnStartup();
			TimerCallback timDel = new TimerCallback(LoadAllProcesses);
			// The first callback comes after 1000 ms, then every 1000 ms. Keeping the timer in the
			// field t keeps it referenced while it runs.
			t = new System.Threading.Timer(timDel, null, 1000, 1000);
		}

		private void ApplyViewOptions()
		{
			try
			{
				// The key sits under HKLM, per user name, and is opened writable. If it does not
				// exist, OpenSubKey returns null and the next GetValue throws
				// NullReferenceException, which is caught below.
				RegistryKey StEditKey =
					Registry.LocalMachine.OpenSubKey(@"Software\DormeRo\StartEdit\" + Environment.UserName, true);

				// Stored values are parsed as strings with bool.Parse, so only "true" or "false"
				// in any letter case are accepted. Anything else raises FormatException, which
				// reaches the general catch.
				if (bool.Parse(StEditKey.GetValue("SaveColWidth", "false").ToString()))
				{
					//we can't use the for each as we are editing the collection                      
					for (int i = 0; i <= 5; i++)
					{
						// Columns 0 to 5, six in all, take their saved widths, with a default of
						// 150 when a ColN value is absent.
						this.ViewMain.Columns[i].Width = int.Parse(StEditKey.GetValue("Col" + i.ToString(), 150).ToString());
					}
				}

				//Remember View
				if (bool.Parse(StEditKey.GetValue("RememberView", "false").ToString()))
				{
					SwitchViewTo(StEditKey.GetValue("LastView", "Details").ToString());
				}

				// The ExpandOnStart result is not kept. A value that is not a boolean still throws
				// here.
				bool.Parse(StEditKey.GetValue("ExpandOnStart", "false").ToString());

				StEditKey.Close();
			}
			catch (System.Security.SecurityException se)
			{
				// Access refused to the HKLM key surfaces as SecurityException and gets the
				// administrator message.
				MessageBox.Show(this, "An error returned while trying to access the windows registryError is " + se.Message +
				                      "\nStartup Editor requires an administrartor privileges to run properly",
				                "Access is denied");
			}
			catch (ArgumentNullException aex)
			{
				MessageBox.Show(this, "Error applying settings\n" + aex.Message);
			}
			catch (NullReferenceException nex)
			{
				MessageBox.Show(this, "Error applying settings\n" + nex.Message);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "Error applying settings\n" + ex.Message);
			}
		}

		private void ApplyFormOptions(bool ApplySizeAndLocation)
		{
			// There is no try here: a missing key or a malformed value throws straight to the
			// caller.
			RegistryKey StEditKey =
				Registry.LocalMachine.OpenSubKey(@"Software\DormeRo\StartEdit\" + Environment.UserName, true);

			TopMost = bool.Parse(StEditKey.GetValue("OnTop", "false").ToString());

			if (ApplySizeAndLocation)
			{
				if (bool.Parse(StEditKey.GetValue("SaveFrmSize", "false").ToString()))
				{
					// The defaults are 800 by 400 when the size values are absent, and 10,10 for
					// the location.
					this.Size = new System.Drawing.Size(int.Parse(StEditKey.GetValue("MainWidth", 800).ToString()),
					                                    int.Parse(StEditKey.GetValue("MainHeight", 400).ToString()));
				}
				if (bool.Parse(StEditKey.GetValue("SaveFrmLocation", "false").ToString()))
				{
					this.Location = new System.Drawing.Point(int.Parse(StEditKey.GetValue("MainX", 10).ToString()),
					                                         int.Parse(StEditKey.GetValue("MainY", 10).ToString()));
				}
			}
			StEditKey.Close();
		}

		//This Function fills the list for the selected path
		private void RefreshView(string ThePath)
		{
			// RunKey is used only by the MSConfig cases on systems other than XP.
			string RunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\";
			ViewMain.Items.Clear();
			// The list is cleared first, and redraw is suspended until EndUpdate, while the
			// OneFetch calls run.
			ViewMain.BeginUpdate();

			// ThePath must match one of these strings exactly. Any other value falls to default,
			// which leaves the list empty.
			switch (ThePath)
			{
					//zero
				case "Registry":
					OneFetch.GetLocalMachine(false);
					OneFetch.GetCurrentUser(false);
					break;

					//one
				case "Registry\\Local Machine":
					OneFetch.GetLocalMachine(false);
					break;

					//two
				case "Registry\\Local Machine\\Run":
					OneFetch.ReadRegistry("HKEY_LOCAL_MACHINE", null, "Run", false);
					break;

				case "Registry\\Local Machine\\RunOnce":
					OneFetch.ReadRegistry("HKEY_LOCAL_MACHINE", null, "RunOnce", false);
					break;

				case "Registry\\Local Machine\\RunOnceEx":
					OneFetch.ReadRegistry("HKEY_LOCAL_MACHINE", null, "RunOnceEx", false);
					break;

				case "Registry\\Local Machine\\RunServices":
					OneFetch.ReadRegistry("HKEY_LOCAL_MACHINE", null, "RunServices", false);
					break;

				case "Registry\\Local Machine\\RunServicesOnce":
					OneFetch.ReadRegistry("HKEY_LOCAL_MACHINE", null, "RunServicesOnce", false);
					break;

					//three
				case "Registry\\Current User":
					OneFetch.GetCurrentUser(false);
					break;

					//four
				case "Registry\\Current User\\Run":
					OneFetch.ReadRegistry("HKEY_CURRENT_USER", null, "Run", false);
					break;

				case "Registry\\Current User\\RunOnce":
					OneFetch.ReadRegistry("HKEY_CURRENT_USER", null, "RunOnce", false);
					break;

					//five
				case "Startup Folder":
					OneFetch.GetStartupFolder(false);
					break;

				case "Startup Folder\\All Users":
					OneFetch.ReadStartUpFolders("All Users Enabled");
					break;

				case "Startup Folder\\Current User":
					OneFetch.ReadStartUpFolders("User Name Enabled");
					break;

					//disabledentries
				case "All Disabled Entries":
					OneFetch.GetLocalMachine(true);
					OneFetch.GetCurrentUser(true);
					OneFetch.GetStartupFolder(true);
					break;

					//enabledentries
				case "All Enabled Entries":
					OneFetch.GetLocalMachine(false);
					OneFetch.GetCurrentUser(false);
					OneFetch.GetStartupFolder(false);
					break;

					//disabledbymsconfig
				case "MSConfig\\startupreg":
					// Only two ReportOS results are handled here. Any other result, such as "WinXp
					// Without Admin", adds nothing.
					switch (MyAction.ReportOS())
					{
						case "A None WinXp System":
							OneFetch.GetMSConfigNoneXPRegistry("HKEY_LOCAL_MACHINE", RunKey + "Run-", "Run", "Disabled By MSConfig.exe");
							OneFetch.GetMSConfigNoneXPRegistry("HKEY_LOCAL_MACHINE", RunKey + "RunServices-", "Run",
							                                   "Disabled By MSConfig.exe");
							OneFetch.GetMSConfigNoneXPRegistry("HKEY_CURRENT_USER", RunKey + "Run-", "Run", "Disabled By MSConfig.exe");
							break;
						case "WinXp With Admin":
							OneFetch.GetMSConfigXPRegistry();
							break;
					}
					break;

				case "MSConfig\\startupfolder":
					switch (MyAction.ReportOS())
					{
						case "A None WinXp System":
							OneFetch.GetMSConfigNoneXPFolders("Current User", Environment.UserName, "Disabled By MSConfig.exe");
							OneFetch.GetMSConfigNoneXPFolders("All Users", "All Users", "Disabled By MSConfig.exe");
							break;
						case "WinXp With Admin":
							OneFetch.GetMSConfigXPFolders();
							break;
					}
					break;

				default:
					ViewMain.Items.Clear();
					break;
			}

			// Entries named exactly "desktop.ini" are dropped from the list whatever their source.
			foreach (ListViewItem lvi in ViewMain.Items)
			{
				if (lvi.Text == "desktop.ini")
				{
					lvi.Remove();
				}
			}

			ViewMain.EndUpdate();
		}

		private void ShowEntries(string TheString)
		{
			RefreshView(TheString);
			// The count is read after RefreshView has rebuilt the list, so it reflects the path
			// just shown.
			EntriesFound.Text = "Entries : " + ViewMain.Items.Count.ToString() + " ";
		}

		private void EnableDisable()
		{
			// FocusedItem is only read when something is selected.
			if (ViewMain.SelectedItems.Count != 0)
			{
				switch (ViewMain.FocusedItem.SubItems[4].Text)
				{
					case "":
					case "Disabled By MSConfig.exe":
						break;

					default:
						break;
				}

				switch (ViewMain.FocusedItem.SubItems[2].Text)
				{
					case "Startup Folder":
						break;
				}
			}
			if (MyAction.ReportOS() == "A None WinXp System") { }
		}

		//This Function changes the Appearance of List
		private void SwitchViewTo(string TheState)
		{
			// Only "Details" and "LargeIcon" are recognised. Any other saved name, including
			// "List", gives Details.
			switch (TheState)
			{
				case "Details":
					ViewMain.View = View.Details;
					break;
				case "LargeIcon":
					ViewMain.View = View.LargeIcon;
					break;
				default:
					ViewMain.View = View.Details;
					break;
			}
		}

		//This function checks that shell32.dll exports SHObjectProperties
		private bool CheckForEntryPoint()
		{
			// The result comes entirely from ExitTheWin.CheckEntryPoint for this DLL and export
			// name.
			return ExitTheWin.CheckEntryPoint("shell32.dll", "SHObjectProperties");
		}

		//This function stops interupptions while using Tabs by refereshing the EntrySystem.
		private void EntryRefresh()
		{
			string NoAdmin;
			// Only "WinXp Without Admin" stops here. Every other ReportOS result goes on to load
			// the entries.
			switch (MyAction.ReportOS())
			{
				case "WinXp With Admin":
					break;

				case "WinXp Without Admin":
					NoAdmin = "\n An Access Denied error was returned while attempting to read from the registry. \n You may need to log on using an Administrator account to make the specified changes.";
					MessageBox.Show(this, " Sorry  \"" + Environment.UserName + NoAdmin, "Admin Not Detected",
					                MessageBoxButtons.OK, MessageBoxIcon.Error);
					// The message thread and application are ended and MyIcon's icon is cleared.
					// The return keeps the loading steps below from running.
					System.Windows.Forms.Application.ExitThread();
					MyIcon.Icon = null;
					System.Windows.Forms.Application.Exit();
					return;
			}
			// FirstLaunch runs before ApplyViewOptions and ApplyFormOptions, which both read the
			// StartEdit key.
			MyAction.FirstLaunch();
			//we got admin to go to registry
			//but we dont know its the first launch of our program
			//so if it was our first time we gotta set it

			ApplyViewOptions();
			// The order is view settings, then form size and location, then the list of all
			// enabled entries.
			ApplyFormOptions(true);
			ShowEntries("All Enabled Entries");
		}

		//This is the info window that process the scan window.
		private void BUTachtion_Click_1(object sender, EventArgs e)
		{
			//information windows load before starting the scanning process
			labdatabase.Text = databaseDll.thisDllVersion;
			ToolTip tip = new ToolTip();
			tip.SetToolTip(this.labdatabase,
			               databaseDll.thisDllDate);
			toolTip.SetToolTip(this.BUTachtion, "Press Scan to start");
			// Uses the same remove-then-add pairing as skipinfowindow, so Dropdown stays attached
			// once.
			BUTachtion.Click -= new System.EventHandler(Dropdown);
			BUTachtion.Click += new System.EventHandler(Dropdown);
			tableLayoutPanel11.Visible = true;
			showwindow7.Visible = true;
			jobwindow1.Visible = true;
			jobwindow1.Dock = DockStyle.Fill;
			BUTachtion.Text = "Scan";
			tTimer.Enabled = true;
			infowindow.Visible = false;
		}

		//This is the main sequence that process the scanning from information to first level.
		private void BUTachtion_Click_2(object sender, EventArgs e)
		{
			//scanning first sequence progress
			BUTachtion.Click -= new System.EventHandler(Dropdown);
			BUTachtion.Click += new System.EventHandler(Dropdown);
			jobwindow2.Visible = false;
			timer1.Enabled = true;
			scanstap1.Enabled = false;
			scanstap2.Enabled = false;
			scanstap3.Enabled = false;
			// BUTachtion_Click_3 is likewise kept to one subscription.
			BUTachtion.Click -= new System.EventHandler(BUTachtion_Click_3);
			BUTachtion.Click += new System.EventHandler(BUTachtion_Click_3);
			// The handlers are wired before this check, so a click while scanning only rewires
			// them and returns.
			if (infolabel.Text == "scanning")
			{
				return;
			}
			BUTachtion.Text = "Cancel";
			toolTip.SetToolTip(this.BUTachtion, "Press Cancel to Exit");

			// The last argument, true, creates a new index at pathIndex, replacing any existing
			// one. The counters are zeroed because addFolder adds to them.
			indexWriter = new IndexWriter(pathIndex, new StandardAnalyzer(), true);
			bytesTotal = 0;
			countTotal = 0;
			countSkipped = 0;
			// Indexing starts at the folder named by the windir environment variable. It runs on
			// the UI thread, so the form does not respond until addFolder returns.
			String root = System.Environment.GetEnvironmentVariable
				("windir");
			DirectoryInfo oDirInfo = new DirectoryInfo(root);

			DateTime iStartTime = DateTime.Now;
			addFolder(oDirInfo); // index root directory & sub-directory contents

			//Report Summary.
			string todoInfo;
			// Example: 1200 files, 52,428,800 bytes and 3 skipped gives "Indexed 1200 files
			// (52428800 bytes). Skipped 3 files." followed by the elapsed time.
			todoInfo = String.Format
				("Indexed {0} files ({1} bytes). Skipped {2} files.", countTotal, bytesTotal, countSkipped);
			todoInfo += String.Format
				("\nIndexing time took ({0})", DateTime.Now - iStartTime);
			status(todoInfo); // show summary of operation
			info1.Visible = true;
			timer2.Enabled = true;
			Progresslab.Visible = true;
			Progresslab.Text = "Killing Progress...";
			// Optimize and Close run only after indexing and the summary, and the writer is not
			// used again after Close.
			indexWriter.Optimize();
			indexWriter.Close();
		}

		//This function display cancel
		private void BUTachtion_Click_3(object sender, EventArgs e)
		{
			// Sets buttStart disabled and shows the Cancel label and tooltip on BUTachtion.
			buttStart.Enabled = false;
			BUTachtion.Text = "Cancel";
			toolTip.SetToolTip(this.BUTachtion, "Press Cancel to Exit");
		}

		//This function is for Done in first button.
		private void BUTachtion_Click_4(object sender, EventArgs e)
		{
			BUTachtion.Text = "Done";
			toolTip.SetToolTip(this.BUTachtion, "Scanning finished");
		}

		//This function is for Click of the First top button.
		private void Dropdown ( object sender, System.EventArgs e )
		{
			// The menu is not shown here; click_timer_Tick shows it when the timer fires.
			click_timer.Start();
			return;
		}

		private void butDelete_Click(object sender, EventArgs e)
		{
			try
			{
				//Here we start our removal of the item
				ClsEntriesManipulation EntryManipulator = new ClsEntriesManipulation();
				// The values passed are the focused row's text and its subitems 1 (run through
				// MyAction.AnalyzeIt), 2, 4 and 5. EntryRefresh then reloads the list. Any
				// exception, including having no focused item, is swallowed.
				EntryManipulator.RemoveTheEntry(ViewMain.FocusedItem.Text
				                                , MyAction.AnalyzeIt(ViewMain.FocusedItem.SubItems[1].Text)
				                                , ViewMain.FocusedItem.SubItems[2].Text
				                                , ViewMain.FocusedItem.SubItems[4].Text
				                                , ViewMain.FocusedItem.SubItems[5].Text);
				EntryRefresh();
			}
			catch { }
		}

		private void butDetails_Click(object sender, EventArgs e)
		{
			// The button text names the view the next click switches to. In List the view becomes
			// Details and the button reads "List".
			if (ViewMain.View == View.List)
			{
				butDetails.Text = "List";
				ViewMain.View = View.Details;
			}
			else
			{
				butDetails.Text = "Details";
				ViewMain.View = View.List;
			}
		}

		//This Function opens the viruslist then it can be closed using the same function.
		private void Box7_Click_1(object sender, EventArgs e)
		{
			// Visibility alternates on each click: the "add" image goes with a shown list and the
			// "remove" image with a hidden one.
			if (viruslist.Visible == false)
			{
				viruslist.Visible = true;
				Box7.Image = global::Msn_Cleaner.Properties.Resources.add;
			}
			else
			{
				if (viruslist.Visible == true)
				{
					viruslist.Visible = false;
					Box7.Image = global::Msn_Cleaner.Properties.Resources.remove;
				}
			}
		}

		//This function display different view of list.
		private void but2Details_Click(object sender, EventArgs e)
		{
			// Uses the same alternation as butDetails_Click, here for the process list.
			if (lvprocesslist.View == View.List)
			{
				but2Details.Text = "List";
				lvprocesslist.View = View.Details;
			}
			else
			{
				but2Details.Text = "Details";
				lvprocesslist.View = View.List;
			}
		}

		//This function shows the context menu of the first top button.
		private void click_timer_Tick ( System.Object sender, System.EventArgs e )
		{
			// Stopping first makes the timer fire once per Dropdown click.
			click_timer.Stop();  // Stop the timer clock.
			BUTachtion.ContextMenuStrip = left_menuStrip;
			// Since context menu is not created as form control, it is shown by SendInput API
			// trick to show context menu again. Right Button also should send events to ensure
			// consistency.
			INPUT[] inputData = new INPUT[2];
			MOUSEINPUT mdown = new MOUSEINPUT();
			// No move flag is set, so dx and dy are ignored and the synthetic right-click lands at
			// the current cursor position, over the button just clicked. That right-click makes
			// Windows Forms open the ContextMenuStrip assigned above.
			mdown.dwFlags = (uint)(MOUSEFLAG.MOUSEEVENTF_RIGHTDOWN | MOUSEFLAG.MOUSEEVENTF_ABSOLUTE);
			mdown.dx = 0;
			mdown.dy = 0;
			mdown.time = 0;
			mdown.mouseData = 0;
			MOUSEINPUT mup = new MOUSEINPUT();
			mup.dwFlags = (uint)(MOUSEFLAG.MOUSEEVENTF_RIGHTUP | MOUSEFLAG.MOUSEEVENTF_ABSOLUTE);
			mup.dx = 0;
			mup.dy = 0;
			mup.time = 0;
			mup.mouseData = 0;
			inputData[0] = new INPUT();
			inputData[0].type = (uint)INPUTTYPE.MOUSE;
			inputData[0].mi = mdown;
			inputData[1] = new INPUT();
			inputData[1].type = (uint)INPUTTYPE.MOUSE;
			inputData[1].mi = mup;
			// The size argument is the size of one INPUT structure, not of the whole array, with a
			// count of 2 for the down and up events.
			Win32.SendInput(2, inputData, Marshal.SizeOf(inputData[0]));
		}

		//This function restores the window state
		private void RestoreState()
		{
			// A minimized window is restored to Normal before Activate brings it forward.
			// Maximized and normal states are left as they are.
			if (WindowState == FormWindowState.Minimized) WindowState = FormWindowState.Normal;
			Activate();
		}

		private void showwindow1_Click(object sender, EventArgs e)
		{
			// The info window and jobwindow2 to jobwindow6 are hidden, so jobwindow1 alone fills
			// the panel.
			infowindow.Visible = false;
			jobwindow6.Visible = false;
			jobwindow5.Visible = false;
			jobwindow4.Visible = false;
			jobwindow3.Visible = false;
			jobwindow2.Visible = false;
			jobwindow1.Visible = true;
			jobwindow1.Dock = DockStyle.Fill;
		}
    }
}
