/*
 * Builds a tree view of one part's point directories and structure points, and writes the user's
 * edits back to the SPB file. ShowPointTree must run first: it stores the file name, part row and
 * points table, loads the directory rows through SPBHelper and builds the nodes. Each node's Tag
 * holds a PointTreeNodeInfo that marks it as root, directory or point. The drag-drop, context menu
 * and rename handlers read that Tag, change the matching DataRow in dtPointTree or dtPoint, and
 * then save the whole table through SPBHelper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static Welmedor.PartBuilder.Data.DataSetModel;
using Welmedor.PartBuilder.Data.Controller;

namespace Welmedor.PartBuilder.Ctrl
{
    public partial class UCPointTree : UserControl
    {
        /// <summary>
        /// SPB file path passed to every SPBHelper read and write; it stays empty until
        /// ShowPointTree sets it.
        /// </summary>
        private string fileNameSPB = string.Empty;
        /// <summary>
        /// Directory rows for the current part, reloaded on every ShowPointTree call. Edits change
        /// its rows in place, and then the whole table is written back.
        /// </summary>
        private ZWPartPointsTreeDataTable dtPointTree;
        private ZWPartsRow m_partRow;
        /// <summary>
        /// Points table supplied by the caller; a point's parent directory is stored in its NodeID
        /// column.
        /// </summary>
        private ZWPartPointsDataTable dtPoint;
        /// <summary>
        /// nextID and nextPosition are filled by SetNextID. AddDir hands each one out and then
        /// increments it, so directories added in one session get different values.
        /// </summary>
        private int nextID;
        private int nextPosition;

        public UCPointTree()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// 显示节点
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="partRow"></param>
        public void ShowPointTree(string fileNameSPB, ZWPartsRow partRow, ZWPartPointsDataTable dtPoint)
        {
            try
            {
                this.m_partRow = partRow;
                this.fileNameSPB = fileNameSPB;
                this.dtPoint = dtPoint;
                // Clearing first lets ShowPointTree rebuild from scratch, which the delete handler
                // relies on.
                this.treeView1.Nodes.Clear();
                //根节点
                TreeNode tnRoot = this.treeView1.Nodes.Add(partRow.Name);
                // The parameterless constructor marks the root, which has no data row. Index 3 is
                // the "structureRoot.ico" image.
                tnRoot.Tag = new PointTreeNodeInfo();
                tnRoot.ImageIndex = 3;
                tnRoot.SelectedImageIndex = 3;
                this.dtPointTree = SPBHelper.GetPointTree(fileNameSPB, partRow.PartID); //取出该零件的节点树
                //定义
                SortedDictionary<int, TreeNode> sdNode = new SortedDictionary<int, TreeNode>();
                //节点树
                foreach (ZWPartPointsTreeRow row in this.dtPointTree)
                {
                    // First pass: create a node for every directory row, keyed by NodeID. A
                    // repeated NodeID replaces the earlier node.
                    TreeNode node = new TreeNode(row.NodeName);
                    node.Tag = new PointTreeNodeInfo(row);
                    sdNode[row.NodeID] = node;
                }
                // Second pass links the nodes only after all of them exist, so a directory whose
                // father has a higher NodeID is still found. A FatherNodeID that is null or 0
                // means a top-level directory. A FatherNodeID with no matching row leaves that
                // directory out of the tree.
                foreach (KeyValuePair<int, TreeNode> kvp in sdNode)
                {
                    ZWPartPointsTreeRow tempPointTreeRow = ((PointTreeNodeInfo)kvp.Value.Tag).pointTreeRow;
                    if (tempPointTreeRow.IsFatherNodeIDNull() || tempPointTreeRow.FatherNodeID == 0)
                    {
                        //目录节点
                        TreeNode tn = kvp.Value;
                        // Only top-level directories get their images here; nested ones get them
                        // from treeView1_Click.
                        tn.ImageIndex = 1;
                        tn.SelectedImageIndex = 2;
                        tnRoot.Nodes.Add(kvp.Value); //目录节点作为根节点的子节点
                    }
                    else
                    {
                        TreeNode father;
                        if (sdNode.TryGetValue(tempPointTreeRow.FatherNodeID, out father))
                        {
                            //目录节点
                            father.Nodes.Add(kvp.Value); //目录节点作为父目录节点的子节点
                        }
                    }
                }
                //添加结构点树节点。
                foreach (ZWPartPointsRow spRow in dtPoint)
                {
                    TreeNode tn = new TreeNode(spRow.Name);
                    tn.Tag = new PointTreeNodeInfo(spRow);
                    if (spRow.IsNodeIDNull() || spRow.NodeID == 0)
                    {
                        tnRoot.Nodes.Add(tn);
                    }
                    else
                    {
                        TreeNode father;
                        if (sdNode.TryGetValue(spRow.NodeID, out father))
                        {
                            father.Nodes.Add(tn);
                        }
                        else
                        {
                            tnRoot.Nodes.Add(tn);
                        }
                    }
                }
                tnRoot.Expand();
                // Must follow the GetPointTree load, because the counters are computed from the
                // freshly loaded dtPointTree.
                this.SetNextID();
                this.treeView1.Click += new EventHandler(treeView1_Click);
                this.treeView1.MouseDown += new MouseEventHandler(treeView1_MouseDown);
            }
            catch (Exception ex)
            {
                // Any failure is only shown, so the tree may be left partly built.
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Selects the node under the pointer on any mouse button, so a right-click makes the
        /// context menu act on that node. Over empty space GetNodeAt returns null, which clears the
        /// selection and suppresses the menu.
        /// </summary>
        private void treeView1_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender is TreeView)
            {
                this.treeView1.SelectedNode = this.treeView1.GetNodeAt(e.X, e.Y);
            }
        }

        void treeView1_Click(object sender, EventArgs e)
        {
            TreeNode treeNode = this.treeView1.SelectedNode;
            if (treeNode == null)
            {
                return;
            }
            // Sets the images by node type; points keep whatever image they already have.
            switch (((PointTreeNodeInfo)this.treeView1.SelectedNode.Tag).nodeType)
            {
                case PointTreeNodeType.Root:
                    treeNode.ImageIndex = 3;
                    treeNode.SelectedImageIndex = 3;
                    break;
                case PointTreeNodeType.Dir:
                    treeNode.ImageIndex = 1;
                    treeNode.SelectedImageIndex = 2;
                    break;
                case PointTreeNodeType.Point:
                    break;
            }
        }
        private void SetNextID()
        {
            // Both counters come from CommonHelper.ComputeNext over the NodeID and [Position]
            // columns of the loaded directory table.
            this.nextID = CommonHelper.ComputeNext(this.dtPointTree, "NodeID");
            this.nextPosition = CommonHelper.ComputeNext(this.dtPointTree, "[Position]");
        }
        private void treeView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNode treeNode = (TreeNode)e.Item;
            // The root cannot be dragged. Passing the TreeNode itself makes the
            // "System.Windows.Forms.TreeNode" format that DragOver checks for available.
            if ((((PointTreeNodeInfo)treeNode.Tag).nodeType) == PointTreeNodeType.Root)
            {
                return;
            }
            this.treeView1.DoDragDrop(treeNode, DragDropEffects.Move);
        }
        private void treeView1_DragOver(object sender, DragEventArgs e)
        {
            // Despite its name, sourceNode is the node under the pointer, that is, the drop
            // target. The effect starts as None and becomes Move only if every check passes.
            TreeNode sourceNode = CommonHelper.GetTargetNode(this.treeView1, e.X, e.Y);
            e.Effect = DragDropEffects.None;
            if (sourceNode == null)
            {
                return;
            }
            if (!e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
            {
                return;
            }
            PointTreeNodeInfo pti = (PointTreeNodeInfo)sourceNode.Tag;
            // Only directory nodes accept a drop, so neither the root nor a point can be a target.
            if (pti.nodeType != PointTreeNodeType.Dir)
            {
                return;
            }
            if (CommonHelper.IsDropChild(CommonHelper.GetDragSourceNode(e), sourceNode))
            {
                return;
            }
            e.Effect = DragDropEffects.Move;
        }
        private void treeView1_DragDrop(object sender, DragEventArgs e)
        {
            // Relies on DragOver having allowed the drop only onto a directory. The dragged node
            // always has a parent, because the root cannot be dragged and every other node sits
            // under it.
            TreeNode draggedNode = CommonHelper.GetDragSourceNode(e);
            TreeNode targetNode = CommonHelper.GetTargetNode(this.treeView1, e.X, e.Y);
            PointTreeNodeInfo sourceInfo = (PointTreeNodeInfo)draggedNode.Tag;
            PointTreeNodeInfo targetInfo = (PointTreeNodeInfo)targetNode.Tag;
            // The data row is updated and saved before the view node is moved.
            this.UpdateData(sourceInfo, targetInfo);
            draggedNode.Parent.Nodes.Remove(draggedNode);
            targetNode.Nodes.Add(draggedNode);
        }
        /// <summary>
        /// 更新结构数据
        /// </summary>
        /// <param name="nodeInfo"></param>
        /// <param name="target"></param>
        private void UpdateData(PointTreeNodeInfo sourceInfo, PointTreeNodeInfo targetInfo)
        {
            try
            {
                // Target type gives the new parent ID: root gives 0, and a directory gives its
                // NodeID. A point target leaves 0. Zero means "under the root", matching how
                // ShowPointTree reads the table. For example, dropping a point on directory 5 sets
                // its NodeID to 5 and saves dtPoint.
                int parentNode = 0;
                switch (targetInfo.nodeType)
                {
                    case PointTreeNodeType.Root:
                        parentNode = 0;
                        break;
                    case PointTreeNodeType.Dir:
                        parentNode = targetInfo.pointTreeRow.NodeID;
                        break;
                    case PointTreeNodeType.Point:
                        break;
                }
                // A directory changes its FatherNodeID and a point changes its NodeID. Only the
                // table that was changed is written.
                switch (sourceInfo.nodeType)
                {
                    case PointTreeNodeType.Dir:
                        sourceInfo.pointTreeRow.FatherNodeID = parentNode;
                        SPBHelper.UpdatePointTree(this.fileNameSPB, this.dtPointTree);
                        break;
                    case PointTreeNodeType.Point:
                        sourceInfo.pointRow.NodeID = parentNode;
                        SPBHelper.UpdatePoints(this.fileNameSPB, this.dtPoint);
                        break;
                    case PointTreeNodeType.Root:
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        #region 右键菜单
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Starts cancelled; only root and directory nodes reopen it. The items are rebuilt on
            // each opening: the root offers Add only, a directory offers Add, Delete and Rename,
            // and a point or empty selection shows no menu.
            e.Cancel = true;
            TreeNode tn = this.treeView1.SelectedNode;
            if (tn == null)
            {
                return;
            }
            PointTreeNodeInfo nodeInfo = (PointTreeNodeInfo)tn.Tag;
            this.contextMenuStrip1.Items.Clear();
            switch (nodeInfo.nodeType)
            {
                case PointTreeNodeType.Point:
                    return;
                case PointTreeNodeType.Root://菜单显示根节点
                    this.contextMenuStrip1.Items.Add(this.ToolStripMenuItemAddDir);
                    e.Cancel = false;
                    return;
                case PointTreeNodeType.Dir://菜单显示其他节点
                    this.contextMenuStrip1.Items.Add(this.ToolStripMenuItemAddDir);
                    this.contextMenuStrip1.Items.Add(this.ToolStripMenuItemDeleteDir);
                    this.contextMenuStrip1.Items.Add(this.ToolStripMenuItemRenameDir);
                    e.Cancel = false;
                    return;
            }
        }
        private void ToolStripMenuItemAddDir_Click(object sender, EventArgs e)
        {
            try
            {
                // The row is created, added and saved before its tree node is made. It attaches to
                // the node the menu was opened on.
                ZWPartPointsTreeRow row = this.dtPointTree.NewZWPartPointsTreeRow();
                row.NodeID = this.nextID++;
                // The name is a resource prefix followed by the new ID; with nextID at 7 it ends
                // in "7".
                row.NodeName = string.Format(Properties.CtrlResources.String140 + "{0}", row.NodeID);
                row.Position = this.nextPosition++;
                row.PartID = this.m_partRow.PartID;
                PointTreeNodeInfo nodeInfo = (PointTreeNodeInfo)this.treeView1.SelectedNode.Tag;
                switch (nodeInfo.nodeType)
                {
                    case PointTreeNodeType.Root:
                        // Zero marks a top-level directory under the root.
                        row.FatherNodeID = 0;
                        break;
                    case PointTreeNodeType.Dir:
                        row.FatherNodeID = nodeInfo.pointTreeRow.NodeID;
                        break;
                    case PointTreeNodeType.Point:
                        break;
                }
                this.dtPointTree.AddZWPartPointsTreeRow(row);
                SPBHelper.UpdatePointTree(this.fileNameSPB, this.dtPointTree);
                TreeNode newNode = new TreeNode(row.NodeName);
                newNode.Tag = new PointTreeNodeInfo(row);
                newNode.ImageIndex = 1;
                newNode.SelectedImageIndex = 2;
                this.InsertDirNode(newNode);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// 第一个点所在的节点之前添加新节点
        /// </summary>
        /// <param name="newNode"></param>
        private void InsertDirNode(TreeNode newNode)
        {
            // index ends just past the last directory before the first point. With children [DirA,
            // DirB, Pt1] it is 2, so the new directory goes between DirB and Pt1. With no children
            // it stays 0.
            int index = 0;
            foreach (TreeNode nodeItem in this.treeView1.SelectedNode.Nodes)
            {
                PointTreeNodeInfo nodeInfo = (PointTreeNodeInfo)nodeItem.Tag;
                if (nodeInfo.nodeType == PointTreeNodeType.Point)
                {
                    break;
                }
                index = nodeItem.Index + 1;
            }
            this.treeView1.SelectedNode.Nodes.Insert(index, newNode);
        }
        private void ToolStripMenuItemDeleteDir_Click(object sender, EventArgs e)
        {
            try
            {
                PointTreeNodeInfo ni = (PointTreeNodeInfo)this.treeView1.SelectedNode.Tag;
                if (ni.nodeType != PointTreeNodeType.Dir)
                {
                    return;
                }
                // After the delete the tree is rebuilt from the file, which also recomputes nextID
                // and nextPosition. A point whose NodeID no longer matches a loaded directory
                // appears under the root.
                SPBHelper.DeletePointTreeNode(this.fileNameSPB, ni.pointTreeRow);
                this.ShowPointTree(this.fileNameSPB, this.m_partRow, this.dtPoint);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        private void ToolStripMenuItemRenameDir_Click(object sender, EventArgs e)
        {
            TreeNode tn = this.treeView1.SelectedNode;
            // Label editing is switched on before BeginEdit; the new name is saved in
            // treeView1_AfterLabelEdit.
            this.treeView1.LabelEdit = true;
            if (!tn.IsEditing)
            {
                tn.BeginEdit();
            }
        }

        private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                // Label is null when the edit is cancelled or left unchanged. Only directory names
                // are stored in data.
                if (e.Label == null || ((PointTreeNodeInfo)e.Node.Tag).nodeType != PointTreeNodeType.Dir)
                {
                    return;
                }
                ((PointTreeNodeInfo)e.Node.Tag).pointTreeRow.NodeName = e.Label;
                SPBHelper.UpdatePointTree(this.fileNameSPB, this.dtPointTree);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion
    }
    /// <summary>
    /// Tag payload for every node. The constructor used sets nodeType and at most one row: the root
    /// has neither, a directory has only pointTreeRow, and a point has only pointRow. Check
    /// nodeType before reading either row.
    /// </summary>
    public class PointTreeNodeInfo
    {
        public PointTreeNodeType nodeType;
        public ZWPartPointsTreeRow pointTreeRow;//目录行
        public ZWPartPointsRow pointRow; //结构点行，可能为null。
        public PointTreeNodeInfo()
        {
            this.nodeType = PointTreeNodeType.Root;
        }
        public PointTreeNodeInfo(ZWPartPointsTreeRow pointTreeRow)
        {
            this.pointTreeRow = pointTreeRow;
            this.nodeType = PointTreeNodeType.Dir;
        }
        public PointTreeNodeInfo(ZWPartPointsRow structParaRow)
        {
            this.pointRow = structParaRow;
            this.nodeType = PointTreeNodeType.Point;
        }
    }
}
