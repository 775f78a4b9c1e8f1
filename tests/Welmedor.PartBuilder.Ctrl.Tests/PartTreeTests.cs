/*
 * Drives the part explorer tree over an index file and one library. Adding, renaming, copying,
 * deleting and moving parts is checked against the parts stored in the library's folder. Find
 * searches the tree depth first by text, and PartNames reads the parts of the library's first top
 * folder. OpenTree writes an index holding one library, which contains a folder, a subfolder and
 * one part. It then opens that index in the explorer and returns the tree.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Welmedor.PartBuilder.Data.Controller;
using Xunit;

namespace Welmedor.PartBuilder.Ctrl.Tests
{
    public class PartTreeTests : CtrlTestBase
    {
        /// <summary>
        /// Each node is tested before its children, and the first match in that order is returned.
        /// The result is null when no node has the text.
        /// </summary>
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

        /// <summary>
        /// Returns names in the stored order of the first top folder of the std library.
        /// </summary>
        private string[] PartNames()
        {
            return SPBHelper.GetDirectory(Spb("std"))[0].listChildPart.Select(p => p.Name).ToArray();
        }

        [Fact]
        public void TheTreeListsTheIndexAndAddsRenamesCopiesAndDeletesParts()
        {
            string ini = Path.Combine(dir, "index.ini");
            // The index starts with no entries, and NodeCount=0 is the count OpenINI reads.
            File.WriteAllText(ini, "[Common]\r\nNodeCount=0\r\n");
            INIHelper.OpenINI(ini);
            INIHelper.CreateSPB("Standard", Spb("std"));
            // NewPart puts Bolt in a folder named Folder, which the tree then shows under the
            // library node.
            NewPart(Spb("std"), "Bolt");

            var explorer = Show(new UCPartExplorer());
            explorer.OpenINI(ini);
            CompPartTree tree = explorer.ucPartTree1.cmpPartTree1;
            // The root node is named after the index file without its extension, and the library
            // node shows the library's index text.
            Assert.Equal("index", tree.Nodes[0].Text);
            Assert.Equal("Standard", tree.Nodes[0].Nodes[0].Text);
            TreeNode folder = Find(tree.Nodes, "Folder");
            Assert.Equal("Bolt", folder.Nodes[0].Text);

            // Add: a new part node is put into edit mode and saved when its label is committed.
            tree.SelectedNode = folder;
            explorer.MenuItemAddPart();
            TreeNode added = folder.Nodes[1];
            // The first commit, with the label Nut, saves the new part.
            Call(tree, "OnAfterLabelEdit", new NodeLabelEditEventArgs(added, "Nut"));
            // A null label means a cancelled edit, and it must not add a second part.
            Call(tree, "OnAfterLabelEdit", new NodeLabelEditEventArgs(added, null));
            Assert.Equal(new[] { "Bolt", "Nut" }, PartNames());

            // Rename: the committed label is written to the part.
            TreeNode bolt = folder.Nodes[0];
            // Rename works on the selected node, and the label committed next becomes the part's
            // name.
            tree.SelectedNode = bolt;
            Click(tree, "toolStripMenuItemRenamePart_Click");
            Call(tree, "OnAfterLabelEdit", new NodeLabelEditEventArgs(bolt, "Screw"));
            Assert.Equal(new[] { "Nut", "Screw" }, PartNames().OrderBy(n => n));

            // Copy and paste into the folder: a second part of the same name.
            tree.SelectedNode = bolt;
            // Copying the renamed node and pasting it on the folder adds a second Screw, both in
            // the library and as a third node.
            Click(tree, "toolStripMenuItemCopy_Click");
            tree.SelectedNode = folder;
            Click(tree, "toolStripMenuItemPaste_Click");
            Assert.Equal(new[] { "Nut", "Screw", "Screw" }, PartNames().OrderBy(n => n));
            Assert.Equal(3, folder.Nodes.Count);

            // Delete, after the prompt is answered.
            tree.SelectedNode = folder.Nodes.Cast<TreeNode>().First(n => ((PartTreeNodeInfo)n.Tag).partRow.Name == "Nut");
            // The first delete raises one prompt, answered with Answer as it stands, and Nut is
            // removed.
            explorer.MenuItemDeletePart();
            Assert.Equal(new[] { "Screw", "Screw" }, PartNames());
            Assert.Single(Messages);
            // Answering No makes the next delete leave both parts in place.
            Answer = DialogResult.No;
            tree.SelectedNode = folder.Nodes[0];
            explorer.MenuItemDeletePart();
            Assert.Equal(2, PartNames().Length);
        }

        private CompPartTree OpenTree()
        {
            string ini = Path.Combine(dir, "index.ini");
            File.WriteAllText(ini, "[Common]\r\nNodeCount=0\r\n");
            INIHelper.OpenINI(ini);
            INIHelper.CreateSPB("Standard", Spb("std"));
            // Sub is created before Bolt, so the folder's children come as Sub and then Bolt.
            var folder = SPBHelper.AddDirectory(Spb("std"), "Folder", null);
            SPBHelper.AddDirectory(Spb("std"), "Sub", folder);
            SPBHelper.AddPart(Spb("std"), folder.directoryRow.ID, "Bolt");
            var explorer = Show(new UCPartExplorer());
            explorer.OpenINI(ini);
            return explorer.ucPartTree1.cmpPartTree1;
        }

        /// <summary>
        /// A blank label is refused with one message. Typing a name after that renames the same
        /// part rather than adding a new one.
        /// </summary>
        [Fact]
        public void ARenameRetypedAfterABlankLabelAddsNoPart()
        {
            CompPartTree tree = OpenTree();
            TreeNode bolt = Find(tree.Nodes, "Bolt");
            tree.SelectedNode = bolt;
            Click(tree, "toolStripMenuItemRenamePart_Click");
            // The empty label is refused with a single message.
            Call(tree, "OnAfterLabelEdit", new NodeLabelEditEventArgs(bolt, ""));
            Assert.Single(Messages);
            // Bolt becomes Screw, and it is still the only part in the folder.
            Call(tree, "OnAfterLabelEdit", new NodeLabelEditEventArgs(bolt, "Screw"));
            Assert.Equal(new[] { "Screw" }, PartNames());
        }

        /// <summary>
        /// Bolt sits below Sub. Moving it up would take it past a folder, so both stay where they
        /// are.
        /// </summary>
        [Fact]
        public void MovingAPartUpPastAFolderLeavesBothInPlace()
        {
            CompPartTree tree = OpenTree();
            TreeNode folder = Find(tree.Nodes, "Folder");
            Assert.Equal(new[] { "Sub", "Bolt" }, folder.Nodes.Cast<TreeNode>().Select(n => n.Text));
            tree.SelectedNode = folder.Nodes[1];
            Click(tree, "toolStripMenuItem_MoveUp_Click");
            Assert.Equal(new[] { "Sub", "Bolt" }, folder.Nodes.Cast<TreeNode>().Select(n => n.Text));
        }
    }
}
