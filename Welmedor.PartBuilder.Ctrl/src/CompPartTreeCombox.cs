/*
 * A ComboBox whose list is replaced by a borderless TreeView hosted in a ToolStripDropDown. Left
 * clicks on the control are caught in WndProc and open that dropdown instead of the native list.
 * The tree is built from an INI file: the file name becomes the root, each INI row becomes an SPB
 * node, and each SPB's directories and parts are added recursively below it, with every node's Tag
 * holding a PartTreeNodeInfo. Selecting a childless node copies its text and Tag into the combo.
 * The remaining methods walk the same tree depth first to pick the first part, remove parts or
 * empty branches, and map part names to IDs and back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Welmedor.PartBuilder.Data.Controller;
using Welmedor.PartBuilder.Data.DataSetMem;
using static Welmedor.PartBuilder.Data.DataSetModel;
using Welmedor.PartBuilder.Data.Info;

namespace Welmedor.PartBuilder.Ctrl
{
    public class CompPartTreeCombox : ComboBox
    {
        // When the user clicks the control 
        // we need to show the dropdown, the
        //Windows constants below let us know
        //about clicks
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_LBUTTONDBLCLK = 0x203;

        // This is the control that will actually 
        // be displayed when user clicks
        ToolStripControlHost treeViewHost;

        // This is the dropdown
        ToolStripDropDown dropDown;

        // this is a TreeView that sits on a ToolStripControlHost
        TreeView treeView;

        private System.ComponentModel.IContainer components = null;

        public CompPartTreeCombox()
        {
            // InitializeComponent only suspends and resumes layout, so the tree, host and dropdown
            // are all built after it here.
            InitializeComponent();

            treeView = new TreeView();
            treeView.AfterSelect += new TreeViewEventHandler(treeView_AfterSelect);
            treeView.BorderStyle = BorderStyle.None;
            treeViewHost = new ToolStripControlHost(treeView);
            dropDown = new ToolStripDropDown();
            // Width is read once, at construction. The visible size of the tree is set again from
            // DropDownWidth and DropDownHeight each time ShowDropDown runs.
            dropDown.Width = Width;
            dropDown.Items.Add(treeViewHost);
        }
        /// <summary>
        /// Designer constructor: it registers the control with the container, so disposing the
        /// container also disposes this control. After that it does the same setup as the
        /// parameterless constructor.
        /// </summary>
        public CompPartTreeCombox(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();

            // Create the TreeView that will
            // go into the dropdown
            treeView = new TreeView();

            treeView.AfterSelect += new TreeViewEventHandler(treeView_AfterSelect);
            treeView.BorderStyle = BorderStyle.None;
            // create the ToolStripControlHost that
            // hosts the control
            treeViewHost = new ToolStripControlHost(treeView);

            // Create the Dropdown
            dropDown = new ToolStripDropDown();
            dropDown.Width = Width;

            // Add the tree to the drowd down
            dropDown.Items.Add(treeViewHost);

        }

        public TreeView TreeView
        {
            // This returns the same TreeView instance as the treeView field, reached through its
            // host. The fill and search methods use either one interchangeably.
            get { return treeViewHost.Control as TreeView; }
        }

        /// <summary>
        /// NodeInfo is set by treeView_AfterSelect and by LoadFirstLeftNode, and stays null until
        /// one of them runs.
        /// </summary>
        private PartTreeNodeInfo nodeInfo;
        /// <summary>
        /// 节点信息
        /// </summary>
        public PartTreeNodeInfo NodeInfo
        {
            get { return nodeInfo; }
            set { nodeInfo = value; }
        }

        /// <summary>
        /// -1 means no part has been chosen yet. In the shown code only LoadFirstLeftNode sets this
        /// and RefEntityText; picking a node in the dropdown does not update either of them.
        /// </summary>
        private int refEntityId = -1;
        /// <summary>
        /// ID
        /// </summary>
        public int RefEntityId
        {
            get { return refEntityId; }
            set { refEntityId = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string refEntityText = string.Empty;
        public string RefEntityText
        {
            get { return refEntityText; }
            set { refEntityText = value; }
        }

        /// <summary>
        /// 回调函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // 判断选中节点：这里设定的是选中节点为纯Child节点，但是还可以从一级节点开始的按照层次读取
            if (TreeView.SelectedNode.Nodes.Count == 0)
            {
                // 改变下拉栏上显示字符串为选中允许选中的节点
                this.Text = TreeView.SelectedNode.Text;
                // 读取节点Tag对象
                NodeInfo = (PartTreeNodeInfo)TreeView.SelectedNode.Tag;
                // Only a node without children closes the dropdown. Clicking a root, SPB or
                // directory node that has children leaves the dropdown open so the user can keep
                // browsing, and leaves Text and NodeInfo unchanged.
                dropDown.Close();
            }
        }

        private void ShowDropDown()
        {
            // dropDown is created by both constructors. If it is null, a click shows nothing.
            if (dropDown != null)
            {
                // The host is two pixels narrower than DropDownWidth, so 200 gives a
                // 198-pixel-wide tree. The dropdown is shown at x 0 and y this.Height relative to
                // the control, just under its bottom edge.
                treeViewHost.Size = new Size(DropDownWidth - 2, DropDownHeight);
                dropDown.Show(this, 0, this.Height);
            }
        }

        /// <summary>
        /// Single and double left clicks are consumed here and never reach base.WndProc, so the
        /// native ComboBox list doesn't open and the tree dropdown appears instead. Every other
        /// message gets the normal ComboBox handling.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // process any clicks on the textbox area
            if (m.Msg == WM_LBUTTONDBLCLK || m.Msg == WM_LBUTTONDOWN)
            {
                ShowDropDown();
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        #region 📝方法
        /// <summary>
        /// INIHelper.OpenINI turns the INI file into the node table. The overload with spbFile
        /// passes that file along too, and both then share the same tree-building code.
        /// </summary>
        public void FillINI(string fileNameINI, bool loadFirstLeafNode = false)
        {
            var dtNodes = INIHelper.OpenINI(fileNameINI);
            FillINI(fileNameINI, dtNodes, loadFirstLeafNode);
        }
        public void FillINI(string fileNameINI, string spbFile, bool loadFirstLeafNode = false)
        {
            var dtNodes = INIHelper.OpenINI(fileNameINI, spbFile);
            FillINI(fileNameINI, dtNodes, loadFirstLeafNode);
        }
        /// <summary>
        /// This rebuilds the whole tree: the existing nodes are cleared first, so a second call
        /// replaces the tree rather than appending to it. For example, with parts/Std.ini the root
        /// text is Std, and each table row adds one SPB node under it.
        /// </summary>
        internal void FillINI(string fileNameINI, DtININodeDataTable dtNodes, bool loadFirstLeafNode)
        {
            var IniName = System.IO.Path.GetFileNameWithoutExtension(fileNameINI);
            TreeView.Nodes.Clear();
            TreeNode root = new TreeNode();
            root.Text = IniName;
            TreeView.Nodes.Add(root);
            root.Tag = PartTreeNodeInfo.InstanceININodeInfo(fileNameINI);
            //添加二级节点，显示SPB名称
            foreach (var dtRow in dtNodes)
            {
                TreeNode spbNode = new TreeNode();
                spbNode.Text = dtRow.DcNodeText;
                // The SPB node's Tag keeps the INI file, the SPB full path and the section number
                // from the row, so later code can trace the node back to its source.
                spbNode.Tag = PartTreeNodeInfo.InstanceSPBNodeInfo(fileNameINI, dtRow.DcNodeFullPath, dtRow.dcSectionNum);
                root.Nodes.Add(spbNode);
                //添加SPB中的零件
                FillSPB(fileNameINI, dtRow.DcNodeFullPath, spbNode);
            }
            // Only the root is expanded, which shows the SPB nodes; the directories and parts
            // below them stay collapsed.
            root.Expand();
            //选择第一个最左侧的目录
            if (loadFirstLeafNode)
            {
                LoadFirstLeftNode();
            }
        }
        /// <summary>
        /// An exception while reading or adding one SPB shows a message box and skips the rest of
        /// that SPB's directories. FillINI's loop then goes on with the next row, and the SPB node
        /// stays in the tree with whatever was added before the failure.
        /// </summary>
        private void FillSPB(string fileNameINI, string fileNameSPB, TreeNode nodeSPB)
        {
            try
            {
                List<PartDirectoryInfo> dirList = Welmedor.PartBuilder.Data.Controller.SPBHelper.GetDirectory(fileNameSPB);
                foreach (var dir in dirList)
                {
                    //显示SPB库文件中的目录、零件
                    FillRecursiveDir(fileNameINI, dir, fileNameSPB, nodeSPB);
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.ToString());
            }
        }
        /// <summary>
        /// Returns false for null or for any text bool.TryParse rejects. For example, "True" or
        /// "true" gives true, and "yes" gives false.
        /// </summary>
        private bool GetBool(string s)
        {
            bool b = false;
            bool.TryParse(s, out b);
            return b;
        }
        /// <summary>
        /// The directory node is attached before its children. Inside each directory,
        /// subdirectories are added before parts, so a depth-first walk reaches parts in nested
        /// directories before the parts that sit directly in that directory.
        /// </summary>
        private void FillRecursiveDir(string fileNameINI, PartDirectoryInfo dir, string fileNameSPB, TreeNode nodeParent)
        {
            TreeNode nodeDir = new TreeNode();
            nodeDir.Text = dir.directoryRow.Name;
            nodeDir.Tag = PartTreeNodeInfo.InstanceDirectoryNodeInfo(fileNameINI, dir, fileNameSPB);
            nodeParent.Nodes.Add(nodeDir);
            if (dir.listChildDir != null)
            {
                foreach (var subDir in dir.listChildDir)
                {
                    FillRecursiveDir(fileNameINI, subDir, fileNameSPB, nodeDir);
                }
            }
            if (dir.listChildPart != null)
            {
                foreach (var part in dir.listChildPart)
                {
                    AddPartNode(fileNameINI, fileNameSPB, nodeDir, part);
                }
            }
        }
        private void AddPartNode(string fileNameINI, string fileNameSPB, TreeNode nodeDir, ZWPartsRow partRow)
        {
            TreeNode nodePart = new TreeNode();
            nodePart.Text = partRow.Name;
            nodePart.Tag = PartTreeNodeInfo.InstancePartNodeInfo(fileNameINI, fileNameSPB, partRow);
            nodeDir.Nodes.Add(nodePart);
        }
        /// <summary>
        /// This searches the top-level nodes in order and takes the first Part node found by
        /// FindFirstLeftNode. It then sets RefEntityId, RefEntityText, Text and NodeInfo from that
        /// node and selects it. If the tree has no part, nothing changes.
        /// </summary>
        internal void LoadFirstLeftNode()
        {
            TreeNode tnFirstLeft = null;
            foreach (TreeNode treeNode in treeView.Nodes)
            {
                tnFirstLeft = FindFirstLeftNode(treeNode);
                if (tnFirstLeft != null)
                {
                    break;
                }
            }
            if (tnFirstLeft == null)
            {
                return;
            }
            var info = (PartTreeNodeInfo)tnFirstLeft.Tag;
            if (info != null && info.partRow != null)
            {
                RefEntityId = info.partRow.PartID;
                RefEntityText = info.partRow.Name;
                this.Text = RefEntityText;
                NodeInfo = info;
                treeView.SelectedNode = tnFirstLeft;
            }
        }
        /// <summary>
        /// Only the first Part node whose PartID matches is removed. Its parent directories stay in
        /// the tree even if they are now empty; RemoveEmptyNode prunes those.
        /// </summary>
        internal void RemoveNode(int partId)
        {
            TreeNode tn = null;
            foreach (TreeNode treeNode in treeView.Nodes)
            {
                tn = FindNode(treeNode, partId);
                if (tn != null)
                {
                    break;
                }
            }
            if (tn == null)
            {
                return;
            }
            var info = (PartTreeNodeInfo)tn.Tag;
            if (info != null && info.partRow != null)
            {
                tn.Remove();
            }
        }
        /// <summary>
        /// 从上到下移除空节点
        /// </summary>
        internal void RemoveEmptyNode()
        {
            foreach (TreeNode tn in treeView.Nodes)
            {
                RemoveEmptyNode(tn);
            }
        }
        /// <summary>
        /// 从节点开始的子节点向上遍历，移除空节点
        /// </summary>
        /// <param name="treeNode"></param>
        internal void RemoveEmptyNode(TreeNode treeNode)
        {
            if (treeNode == null) return;
            // Children are visited from last to first because removing a node shifts the indexes
            // of the nodes after it. The walk is post-order, so a directory that holds only empty
            // directories becomes empty once they are removed, and is then removed too. For
            // example, with SPB > A > B where B is empty, B is removed, then A, then SPB. Part
            // nodes are always kept.
            for (int i = treeNode.Nodes.Count - 1; i >= 0; i--)
            {
                RemoveEmptyNode(treeNode.Nodes[i]);
            }
            if (treeNode.Nodes.Count == 0)
            {
                var info = treeNode.Tag as PartTreeNodeInfo;
                if (info.nodeType != PartTreeNodeType.Part)
                {
                    treeNode.Remove();
                }
            }
        }
        /// <summary>
        /// Pre-order search that returns the first Part node with the given PartID, or null if none
        /// matches.
        /// </summary>
        internal TreeNode FindNode(TreeNode tnParent, int partId)
        {
            if (tnParent == null)
            {
                return null;
            }
            var info = (PartTreeNodeInfo)tnParent.Tag;
            if (info != null && info.partRow != null)
            {
                if (info.nodeType == PartTreeNodeType.Part && info.partRow.PartID == partId)
                {
                    return tnParent;
                }
            }
            TreeNode tnFirstDescendant = null;
            foreach (TreeNode treeNode in tnParent.Nodes)
            {
                tnFirstDescendant = FindNode(treeNode, partId);
                if (tnFirstDescendant != null)
                {
                    break;
                }
            }
            return tnFirstDescendant;
        }
        /// <summary>
        /// Same pre-order walk as FindNode without the ID check. Because of the order
        /// FillRecursiveDir adds nodes, the result is the first part in the leftmost deepest
        /// branch.
        /// </summary>
        private TreeNode FindFirstLeftNode(TreeNode tnParent)
        {
            if (tnParent == null)
            {
                return null;
            }
            var info = (PartTreeNodeInfo)tnParent.Tag;
            if (info != null && info.partRow != null)
            {
                if (info.nodeType == PartTreeNodeType.Part)
                {
                    return tnParent;
                }
            }
            TreeNode tnFirstDescendant = null;
            foreach (TreeNode treeNode in tnParent.Nodes)
            {
                tnFirstDescendant = FindFirstLeftNode(treeNode);
                if (tnFirstDescendant != null)
                {
                    break;
                }
            }
            return tnFirstDescendant;
        }

        /// <summary>
        /// Only the tree nodes are removed; Text, NodeInfo and RefEntityId keep their values.
        /// </summary>
        internal void Clear()
        {
            TreeView.Nodes.Clear();
        }


        /// <summary>
        /// 根据点名称获取点ID
        /// </summary>
        /// <param name="pointName"></param>
        /// <returns></returns>
        public int GetPointId(string pointName)
        {
            // The match is made on node Text, not on node type. If the first node with that text
            // carries no partRow, -1 is returned even when a part with the same name lies deeper.
            // -1 is also returned when no node matches.
            TreeNode tn = null;
            foreach (TreeNode treeNode in treeView.Nodes)
            {
                tn = FindNodeByPointName(treeNode, pointName);
                if (tn != null)
                {
                    break;
                }
            }
            if (tn == null)
            {
                return -1;
            }
            var info = (PartTreeNodeInfo)tn.Tag;
            if (info != null && info.partRow != null)
            {
                return info.partRow.PartID;
            }
            else
            {
                return -1;
            }
        }

        private TreeNode FindNodeByPointName(TreeNode treeNode, string pointName)
        {
            if (treeNode == null)
            {
                return null;
            }
            // The comparison is exact and case-sensitive, and a parent is tested before any of its
            // children.
            if (treeNode.Text == pointName)
            {
                return treeNode;
            }
            TreeNode tnFirstDescendant = null;
            foreach (TreeNode tn in treeNode.Nodes)
            {
                tnFirstDescendant = FindNodeByPointName(tn, pointName);
                if (tnFirstDescendant != null)
                {
                    break;
                }
            }
            return tnFirstDescendant;
        }

        /// <summary>
        /// 根据点ID获取点名称
        /// </summary>
        /// <param name="pointId"></param>
        /// <returns></returns>
        public string GetPointName(int pointId)
        {
            // Returns null when no node carries a part with this ID.
            TreeNode tn = null;
            foreach (TreeNode treeNode in treeView.Nodes)
            {
                tn = FindNodeByPointId(treeNode, pointId);
                if (tn != null)
                {
                    break;
                }
            }
            if (tn == null)
            {
                return null;
            }
            var info = (PartTreeNodeInfo)tn.Tag;
            if (info != null && info.partRow != null)
            {
                return info.partRow.Name;
            }
            else
            {
                return null;
            }
        }
        private TreeNode FindNodeByPointId(TreeNode treeNode, int pointId)
        {
            if (treeNode == null)
            {
                return null;
            }
            // Unlike FindNode, this does not check nodeType; any node whose Tag has a partRow with
            // the matching PartID is accepted.
            var info = (PartTreeNodeInfo)treeNode.Tag;
            if (info != null && info.partRow != null && info.partRow.PartID == pointId)
            {
                return treeNode;
            }
            TreeNode tnFirstDescendant = null;
            foreach (TreeNode tn in treeNode.Nodes)
            {
                tnFirstDescendant = FindNodeByPointId(tn, pointId);
                if (tnFirstDescendant != null)
                {
                    break;
                }
            }
            return tnFirstDescendant;
        }
        #endregion 📝方法

        /// <summary>
        /// When disposing is true, the designer components are disposed before ComboBox releases
        /// its own handle and resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer stub; both constructors call it before building the tree dropdown.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CompPartTreeCombox
            // 
            this.ResumeLayout(false);

        }
    }
}
