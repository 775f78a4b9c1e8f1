/*
 * Checks the point tree control. Folders of points are added, renamed, filled by a drop and
 * deleted, and a click below the last node leaves nothing selected. Each step is checked both in
 * the library's point-tree table and in the nodes the control shows.
 */
using System.Linq;
using System.Windows.Forms;
using Welmedor.PartBuilder.Data.Controller;
using Xunit;

namespace Welmedor.PartBuilder.Ctrl.Tests
{
    public class PointTreeTests : CtrlTestBase
    {
        [Fact]
        public void FoldersOfPointsAreAddedRenamedFilledAndDeleted()
        {
            string spb = Spb("lib");
            PartTreeNodeInfo part = NewPart(spb, "Bolt");
            var points = Show(new UCPointTree());
            // The part's node is the tree's first root, and the default point P sits under it.
            points.ShowPointTree(spb, part.partRow, SPBHelper.GetPartPoints(spb, part.partRow));
            TreeView tree = Field<TreeView>(points, "treeView1");
            tree.SelectedNode = tree.Nodes[0];
            Click(points, "ToolStripMenuItemAddDir_Click");
            var folder = SPBHelper.GetPointTree(spb, part.partRow.PartID).Single();
            // The folder is added under the part node itself, so its FatherNodeID is 0.
            Assert.Equal(0, folder.FatherNodeID);

            TreeNode folderNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => ((PointTreeNodeInfo)n.Tag).nodeType == PointTreeNodeType.Dir);
            // The handler is called with the tree as sender and a new label, as happens at the end
            // of an edit.
            Call(points, "treeView1_AfterLabelEdit", tree, new NodeLabelEditEventArgs(folderNode, "Holes"));
            Assert.Equal("Holes", SPBHelper.GetPointTree(spb, part.partRow.PartID).Single().NodeName);

            // Dropping the point on the folder files it there.
            TreeNode pointNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "P");
            // UpdateData receives the dragged point's tag and the target folder's tag, as a drop
            // passes them. The point's NodeID then becomes the folder's NodeID.
            Call(points, "UpdateData", pointNode.Tag, folderNode.Tag);
            int folderId = SPBHelper.GetPointTree(spb, part.partRow.PartID).Single().NodeID;
            Assert.Equal(folderId, SPBHelper.GetPartPoints(spb, part.partRow).Single().NodeID);
            // The tree is shown again so its nodes follow the stored data, with P now under Holes.
            points.ShowPointTree(spb, part.partRow, SPBHelper.GetPartPoints(spb, part.partRow));
            folderNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Holes");
            Assert.Equal("P", folderNode.Nodes[0].Text);

            tree.SelectedNode = folderNode;
            // Deleting the folder removes its row but keeps the point, which shows again under the
            // part node.
            Click(points, "ToolStripMenuItemDeleteDir_Click");
            Assert.Empty(SPBHelper.GetPointTree(spb, part.partRow.PartID));
            Assert.Contains(tree.Nodes[0].Nodes.Cast<TreeNode>(), n => n.Text == "P");
        }

        [Fact]
        public void AClickOnEmptySpaceOfThePointTreeSelectsNothing()
        {
            string spb = Spb("lib");
            PartTreeNodeInfo part = NewPart(spb, "Bolt");
            var points = Show(new UCPointTree());
            points.ShowPointTree(spb, part.partRow, SPBHelper.GetPartPoints(spb, part.partRow));
            TreeView tree = Field<TreeView>(points, "treeView1");
            // The mouse goes down 5 px above the tree's bottom edge, below every node, and the
            // click follows.
            Call(points, "treeView1_MouseDown", tree, new MouseEventArgs(MouseButtons.Left, 1, 5, tree.Height - 5, 0));
            Click(points, "treeView1_Click");
            Assert.Null(tree.SelectedNode);
        }
    }
}
