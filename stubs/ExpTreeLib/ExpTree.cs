// Stand-in for ExpTreeLib (an outside Explorer-style tree control that no registry here
// serves), holding only what the Browser window uses: a tree of the drives and their folders,
// each folder's subfolders read when it is expanded.
using System;
using System.IO;
using System.Windows.Forms;

namespace ExpTreeLib
{
    public class ExpTree : UserControl
    {
        readonly TreeView tree = new TreeView();

        public ExpTree()
        {
            tree.Dock = DockStyle.Fill;
            tree.BeforeExpand += (sender, e) => Fill(e.Node);
            Controls.Add(tree);
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if (drive.IsReady) { tree.Nodes.Add(Folder(drive.RootDirectory.FullName, drive.Name)); }
            }
        }

        static TreeNode Folder(string path, string text)
        {
            TreeNode node = new TreeNode(text);
            node.Tag = path;
            node.Nodes.Add("");
            return node;
        }

        static void Fill(TreeNode node)
        {
            node.Nodes.Clear();
            try
            {
                foreach (string sub in Directory.GetDirectories((string)node.Tag))
                {
                    node.Nodes.Add(Folder(sub, Path.GetFileName(sub)));
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
