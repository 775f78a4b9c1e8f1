/*
 * A ComboBox whose drop-down is replaced by a TreeView hosted in a ToolStripDropDown. Left clicks
 * on the box open the tree instead of the native list, and selecting a point node writes its name
 * into Text and PointName and closes the drop-down. FillPoints builds the tree from a part's point
 * directories and points, optionally filtered by point ID. Clone copies another tree, and
 * GetPointId and GetPointName search the node tags depth-first for a point row.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Ctrl
{
    /// <summary>
    /// 点选择下拉框：下拉显示零件的点树（目录与点），选中点后显示点名称。
    /// </summary>
    public class CompPointsTreeviewCombox : ComboBox
    {
        /// <summary>
        /// Window message codes for left-button down and left-button double-click.
        /// </summary>
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_LBUTTONDBLCLK = 0x203;

        ToolStripControlHost treeViewHost;
        ToolStripDropDown dropDown;
        TreeView treeView;
        /// <summary>
        /// Point IDs to keep, where empty means keep all; the setter turns null into an empty list.
        /// </summary>
        private ArrayList pointFilter = new ArrayList();

        public CompPointsTreeviewCombox()
            : this(null)
        {
        }

        public CompPointsTreeviewCombox(System.ComponentModel.IContainer container)
        {
            if (container != null) container.Add(this);
            // The TreeView property later returns this same control through the host.
            treeView = new TreeView();
            treeView.BorderStyle = BorderStyle.None;
            treeView.AfterSelect += new TreeViewEventHandler(treeView_AfterSelect);
            treeViewHost = new ToolStripControlHost(treeView);
            dropDown = new ToolStripDropDown();
            dropDown.Items.Add(treeViewHost);
        }

        public TreeView TreeView
        {
            get { return treeViewHost.Control as TreeView; }
        }

        /// <summary>
        /// 过滤：非空时只显示其中的点 ID。
        /// </summary>
        public ArrayList PointFilter
        {
            get { return pointFilter; }
            set { pointFilter = value ?? new ArrayList(); }
        }

        /// <summary>
        /// 根节点名称（零件名称）。
        /// </summary>
        public string RootName { get; set; }

        /// <summary>
        /// 选中的点名称。
        /// </summary>
        public string PointName { get; set; }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            PointTreeNodeInfo info = e.Node.Tag as PointTreeNodeInfo;
            // Root and directory nodes neither change the text nor close the drop-down.
            if (info != null && info.nodeType == PointTreeNodeType.Point)
            {
                this.Text = e.Node.Text;
                PointName = e.Node.Text;
                dropDown.Close();
            }
        }

        private void ShowDropDown()
        {
            // The tree is made 2 pixels narrower than DropDownWidth.
            treeViewHost.Size = new Size(DropDownWidth - 2, DropDownHeight);
            dropDown.Show(this, 0, this.Height);
        }

        protected override void WndProc(ref Message m)
        {
            // These clicks are consumed and open the tree, and the base ComboBox never sees them,
            // so its own list does not open.
            if (m.Msg == WM_LBUTTONDBLCLK || m.Msg == WM_LBUTTONDOWN)
            {
                ShowDropDown();
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// 读取零件的点目录树后填充。
        /// </summary>
        public void FillPoints(string rootName, string fileNameSPB, int partId)
        {
            FillPoints(rootName, fileNameSPB, partId, SPBHelper.GetPartPointsTree(fileNameSPB, partId));
        }

        /// <summary>
        /// 根节点为零件，其下为点目录（按 FatherNodeID 嵌套），点挂在其 NodeID 所指的目录下，找不到目录的点挂在根下。
        /// </summary>
        public void FillPoints(string rootName, string fileNameSPB, int partId, ZWPartPointsTreeDataTable dtPointsTree)
        {
            RootName = rootName;
            TreeView.Nodes.Clear();
            TreeNode root = TreeView.Nodes.Add(rootName);
            // The root node's tag is an empty PointTreeNodeInfo, so selecting it closes nothing.
            root.Tag = new PointTreeNodeInfo();
            Dictionary<int, TreeNode> dirs = new Dictionary<int, TreeNode>();
            if (dtPointsTree != null)
            {
                // The first pass creates every directory node keyed by NodeID, so the second pass
                // can attach a child whose parent comes later in the table.
                foreach (ZWPartPointsTreeRow row in dtPointsTree)
                {
                    TreeNode node = new TreeNode(row.NodeName);
                    node.Tag = new PointTreeNodeInfo(row);
                    dirs[row.NodeID] = node;
                }
                foreach (ZWPartPointsTreeRow row in dtPointsTree)
                {
                    TreeNode father;
                    // A FatherNodeID that is null, 0 or unknown puts the directory under the root.
                    // With rows 1 (father 0), 2 (father 1) and 3 (father 9), node 1 and node 3 go
                    // under the root and node 2 under node 1.
                    if (!row.IsFatherNodeIDNull() && row.FatherNodeID != 0 && dirs.TryGetValue(row.FatherNodeID, out father))
                        father.Nodes.Add(dirs[row.NodeID]);
                    else
                        root.Nodes.Add(dirs[row.NodeID]);
                }
            }
            foreach (ZWPartPointsRow pointRow in SPBHelper.GetPartPoints(fileNameSPB, partId))
            {
                // With filter {5, 7} and points 5, 6 and 7, point 6 is skipped. Contains compares
                // boxed values, so the filter must hold int IDs.
                if (pointFilter.Count > 0 && !pointFilter.Contains(pointRow.PointID)) continue;
                TreeNode node = new TreeNode(pointRow.Name);
                node.Tag = new PointTreeNodeInfo(pointRow);
                TreeNode dir;
                // Points whose NodeID is null or names no directory go under the root.
                if (!pointRow.IsNodeIDNull() && dirs.TryGetValue(pointRow.NodeID, out dir))
                    dir.Nodes.Add(node);
                else
                    root.Nodes.Add(node);
            }
            root.ExpandAll();
        }

        /// <summary>
        /// 复制另一下拉框已填充的点树。
        /// </summary>
        public void Clone(TreeView source)
        {
            TreeView.Nodes.Clear();
            foreach (TreeNode node in source.Nodes)
                TreeView.Nodes.Add((TreeNode)node.Clone());
            // RootName is taken from the first top-level node's text.
            if (source.Nodes.Count > 0) RootName = source.Nodes[0].Text;
            TreeView.ExpandAll();
        }

        /// <summary>
        /// 按名称取点 ID，找不到时返回 -1。
        /// </summary>
        public int GetPointId(string pointName)
        {
            ZWPartPointsRow row = FindPoint(TreeView.Nodes, r => r.Name == pointName);
            // Returns -1 when no node matches; when names repeat, the first match in depth-first
            // order wins.
            return row == null ? -1 : row.PointID;
        }

        /// <summary>
        /// 按 ID 取点名称，找不到时返回空串。
        /// </summary>
        public string GetPointName(int pointId)
        {
            ZWPartPointsRow row = FindPoint(TreeView.Nodes, r => r.PointID == pointId);
            return row == null ? string.Empty : row.Name;
        }

        private static ZWPartPointsRow FindPoint(TreeNodeCollection nodes, System.Predicate<ZWPartPointsRow> match)
        {
            foreach (TreeNode node in nodes)
            {
                PointTreeNodeInfo info = node.Tag as PointTreeNodeInfo;
                // Deleted rows are skipped, because reading the fields of a deleted row throws.
                // Each node is tested before its children.
                if (info != null && info.pointRow != null && info.pointRow.RowState != System.Data.DataRowState.Deleted && match(info.pointRow))
                    return info.pointRow;
                ZWPartPointsRow found = FindPoint(node.Nodes, match);
                if (found != null) return found;
            }
            return null;
        }
    }
}
