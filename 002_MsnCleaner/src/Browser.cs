using System.Windows.Forms;
using ExpTreeLib;

namespace Msn_Cleaner
{
    /// <summary>The custom scan window: a folder tree of the drives.</summary>
    public class Browser : Form
    {
        public Browser()
        {
            Text = "Custom Scan";
            ClientSize = new System.Drawing.Size(360, 420);
            StartPosition = FormStartPosition.CenterScreen;
            ExpTree folders = new ExpTree();
            folders.Dock = DockStyle.Fill;
            Controls.Add(folders);
        }
    }
}
