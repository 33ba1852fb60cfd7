/*
 * Opens a fixed-size dialog, centred on screen, whose single label fills it. The label names the
 * product, the edition and the version of the installed "last MCleaner.exe", read through the
 * update class.
 */
using System.Windows.Forms;

namespace Msn_Cleaner
{
    /// <summary>Shows the installed version and edition.</summary>
    public class Activation : Form
    {
        public Activation()
        {
            Text = "Activation";
            ClientSize = new System.Drawing.Size(320, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Label details = new Label();
            details.Dock = DockStyle.Fill;
            details.Padding = new Padding(12);
            details.Text = "MSN Virus Cleaner\nVersion : " + new Cleaner.Date.Base.update().thisAppVersion + "\nEdition : lite (x86)";
            Controls.Add(details);
        }
    }
}
