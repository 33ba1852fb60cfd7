/*
 * Opens a fixed-size dialog, centred on screen, with one label that fills it: product name, team
 * and help address. It has no buttons or other actions.
 */
using System.Windows.Forms;

namespace Msn_Cleaner
{
    /// <summary>The product's contact details.</summary>
    public class Contact : Form
    {
        public Contact()
        {
            Text = "Contact";
            ClientSize = new System.Drawing.Size(360, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Label details = new Label();
            details.Dock = DockStyle.Fill;
            details.Padding = new Padding(12);
            details.Text = "MSN Virus Cleaner\nBrivevex Team\n\nHelp: http://helpsite.example/content/help.aspx";
            Controls.Add(details);
        }
    }
}
