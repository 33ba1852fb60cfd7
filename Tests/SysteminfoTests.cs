/*
 * Opens the system information window, pumps its messages once so that its loading runs, and reads
 * the tree's top-level nodes and their children by text. The first test compares chosen entries
 * with values read directly from the machine, including the level-2 cache size from Linux's sysfs;
 * the second checks that F5 builds the nodes anew.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class SysteminfoTests
    {
        [Fact]
        public void OpensWithEverySectionReadFromTheMachine()
        {
            using (var form = new Systeminfo.Systeminfo())
            {
                form.Show();
                Application.DoEvents();
                TreeView tree = Run.Field<TreeView>(form, "treeSysInfo");
                // Maps each top-level node's text to its children's texts; ToDictionary throws if
                // two sections share a title.
                var sections = tree.Nodes.Cast<TreeNode>().ToDictionary(n => n.Text, n => n.Nodes.Cast<TreeNode>().Select(c => c.Text).ToList());

                Assert.True(form.Loaded);
                Assert.StartsWith("©2007-", tree.Nodes[0].Text);
                Assert.StartsWith("Date now : ", tree.Nodes[1].Text);
                Assert.Contains("Computer Name : " + System.Environment.MachineName, sections["Operating System"]);
                Assert.Contains(sections["Computer System"], l => l.StartsWith("Total Physical Memory : ") && l.EndsWith(" KB"));
                Assert.Contains(sections["System Processor"], l => l.StartsWith("CPU Speed : ") && l.EndsWith("Hz"));
                // WMI gives the L2 size in KB (read here from cpu0's level-2 cache, 0 where the machine tells none).
                const string caches = "/sys/devices/system/cpu/cpu0/cache";
                // Picks the cache index whose level file reads 2; its size file holds a value such
                // as "256K", trimmed to 256. Without the folder or a level-2 entry the expected
                // size is 0.
                string cache = Directory.Exists(caches) ? Directory.GetDirectories(caches, "index*").FirstOrDefault(d => File.ReadAllText(d + "/level").Trim() == "2") : null;
                long l2 = cache == null ? 0 : long.Parse(File.ReadAllText(cache + "/size").Trim().TrimEnd('K'));
                // "#,0" with the invariant culture groups thousands with commas, e.g. 1024 gives
                // "L2 Cache Size : 1,024 KB".
                Assert.Contains("L2 Cache Size : " + l2.ToString("#,0", CultureInfo.InvariantCulture) + " KB", sections["System Processor"]);
                Assert.Equal("256 KB", Window.Call(form, "formatSize", 256L, true)); // a 256 KB cache
                Assert.Equal(2, sections["System Bios"].Count);
                Assert.Single(sections["System Time Zone"]);
                Assert.True(sections.ContainsKey("Network Connection"));
                Assert.True(sections.ContainsKey("Video Controller"));
            }
        }

        [Fact]
        public void F5ReadsEverythingAgain()
        {
            using (var form = new Systeminfo.Systeminfo())
            {
                form.Show();
                Application.DoEvents();
                TreeView tree = Run.Field<TreeView>(form, "treeSysInfo");
                // The third node is kept to compare with the one present after the refresh.
                TreeNode before = tree.Nodes[2];
                Window.Call(form, "treeSysInfo_KeyUp", tree, new KeyEventArgs(Keys.F5));

                // A different node object with the same text shows the tree was rebuilt rather
                // than left as it was.
                Assert.NotSame(before, tree.Nodes[2]);
                Assert.Equal(before.Text, tree.Nodes[2].Text);
            }
        }
    }
}
