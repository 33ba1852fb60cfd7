/*
 * Offers two check boxes, both on at first, for a desktop and a quick-launch shortcut to the
 * running executable. Clicking OK creates the checked ones and closes the window. Closing the
 * window in any way, also without OK, writes iconwindow = "shown" under the current user's
 * Appsettings key.
 */
using System;
using System.IO;
using System.Windows.Forms;
using IWshRuntimeLibrary;
using Microsoft.Win32;

namespace Msn_Cleaner
{
    /// <summary>
    /// Creates the desktop and quick-launch "Virus Cleaner.lnk" shortcuts to the program, and
    /// records the iconwindow value so that the first start shows this window only once.
    /// </summary>
    public class Icons : Form
    {
        string AppSettingsKeyPath = @"Software\Brivevex\MSNCleaner\Appsettings";
        CheckBox desktop = new CheckBox();
        CheckBox quickLaunch = new CheckBox();
        Button create = new Button();

        public Icons()
        {
            Text = "Shortcuts";
            ClientSize = new System.Drawing.Size(280, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            desktop.Text = "Create a desktop shortcut";
            desktop.SetBounds(16, 12, 250, 24);
            desktop.Checked = true;
            quickLaunch.Text = "Create a quick launch shortcut";
            quickLaunch.SetBounds(16, 40, 250, 24);
            quickLaunch.Checked = true;
            create.Text = "OK";
            create.SetBounds(180, 80, 80, 28);
            create.Click += new EventHandler(create_Click);
            Controls.AddRange(new Control[] { desktop, quickLaunch, create });
            // AcceptButton makes Enter act as a click on OK.
            AcceptButton = create;
            FormClosed += new FormClosedEventHandler(Icons_FormClosed);
        }

        private void create_Click(object sender, EventArgs e)
        {
            if (desktop.Checked)
            {
                CreateShortcut(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            }
            if (quickLaunch.Checked)
            {
                // The quick-launch folder has no special-folder value, so its path is built under
                // the roaming application data.
                CreateShortcut(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Microsoft", "Internet Explorer", "Quick Launch"));
            }
            Close();
        }

        private void CreateShortcut(string folder)
        {
            WshShell shell = new WshShell();
            // CreateShortcut opens the .lnk at this path whether or not it exists. Only the target
            // is set before Save writes it, so a second run leaves one shortcut per folder.
            IWshShortcut link = (IWshShortcut)shell.CreateShortcut(Path.Combine(folder, "Virus Cleaner.lnk"));
            link.TargetPath = Application.ExecutablePath;
            link.Save();
        }

        private void Icons_FormClosed(object sender, FormClosedEventArgs e)
        {
            // CreateSubKey opens the key or creates the whole path, so the value is written on the
            // very first run too.
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(AppSettingsKeyPath))
            {
                rk.SetValue("iconwindow", "shown");
            }
        }
    }
}
