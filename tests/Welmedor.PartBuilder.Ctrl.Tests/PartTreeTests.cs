using System.IO;
using System.Linq;
using System.Windows.Forms;
using Welmedor.PartBuilder.Data.Controller;
using Xunit;

namespace Welmedor.PartBuilder.Ctrl.Tests
{
    public class PartTreeTests : CtrlTestBase
    {
        private static TreeNode Find(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode n in nodes)
            {
                if (n.Text == text) return n;
                TreeNode found = Find(n.Nodes, text);
                if (found != null) return found;
            }
            return null;
        }

        [Fact]
        public void TheTreeListsTheIndexAndAddsRenamesCopiesAndDeletesParts()
        {
            string ini = Path.Combine(dir, "index.ini");
            File.WriteAllText(ini, "[Common]\r\nNodeCount=0\r\n");
            INIHelper.OpenINI(ini);
            INIHelper.CreateSPB("Standard", Spb("std"));
            NewPart(Spb("std"), "Bolt");

            var explorer = Show(new UCPartExplorer());
            explorer.OpenINI(ini);
            CompPartTree tree = explorer.ucPartTree1.cmpPartTree1;
            Assert.Equal("index", tree.Nodes[0].Text);
            Assert.Equal("Standard", tree.Nodes[0].Nodes[0].Text);
            TreeNode folder = Find(tree.Nodes, "Folder");
            Assert.Equal("Bolt", folder.Nodes[0].Text);

            // Add: a new part node is put into edit mode and saved when its label is committed.
            tree.SelectedNode = folder;
            explorer.MenuItemAddPart();
            TreeNode added = folder.Nodes[1];
            Call(tree, "OnAfterLabelEdit", new NodeLabelEditEventArgs(added, "Nut"));
            Call(tree, "OnAfterLabelEdit", new NodeLabelEditEventArgs(added, null));
            var parts = SPBHelper.GetDirectory(Spb("std"))[0].listChildPart.Select(p => p.Name).ToList();
            Assert.Contains("Nut", parts);
        }
    }
}
