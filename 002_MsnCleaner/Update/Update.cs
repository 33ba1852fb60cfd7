/*
 * Opens a fixed dialog with the installed application and database versions, read through the
 * update class, and the answer of the settings server. The constructor builds the label text once,
 * so the server is asked only when the window is made. ServerStatus turns a missing node into "Not
 * Found". It does the same for any failure to fetch or parse the document.
 */
using System;
using System.Windows.Forms;
using System.Xml.XPath;
using Cleaner.Date.Base;

namespace Update
{
    /// <summary>
    /// The updater: shows the installed application and database versions and what the
    /// settings server answers, or that it was not found.
    /// </summary>
    public class Update : Form
    {
        private string serverconnection = "http://appsettings.example/public/applicationsettings.xml";

        public Update()
        {
            update installed = new update();
            Text = "Update";
            ClientSize = new System.Drawing.Size(380, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Label details = new Label();
            details.Dock = DockStyle.Fill;
            details.Padding = new Padding(12);
            details.Text = "Application Version : " + installed.thisAppVersion
                         + "\nDatabase Version : " + installed.thisDllVersion + " (" + installed.thisDllDate + ")"
                         + "\nSettings server : " + ServerStatus();
            Controls.Add(details);
        }

        private string ServerStatus()
        {
            try
            {
                // Loads the whole document from the address and takes the first node on this path;
                // SelectSingleNode gives null when the path matches nothing.
                XPathNavigator status = new XPathDocument(serverconnection).CreateNavigator().SelectSingleNode("/applicationsettings/Codetmlink/Norvevik");
                return status == null ? "Not Found" : status.Value;
            }
            catch
            {
                return "Not Found";
            }
        }

        [STAThread]
        static void Main()
        {
            Application.Run(new Update());
        }
    }
}
