/*
 * A TreeView control that shows an INI file as its root, the SPB part libraries listed in that
 * file below it, and each library's directories and parts below those, and edits all of them
 * through a context menu. FillINI builds the tree from INI rows and SPB data read through
 * SPBHelper and INIHelper, tagging each node it builds with a PartTreeNodeInfo whose nodeType
 * drives the menus, label edits and moves. New SPB, directory and part nodes are added in
 * label-edit mode with isNeedAfterLabelEdit set, so the finished edit creates the stored record in
 * OnAfterLabelEdit; other edits are renames saved by the AfterLabelEdit handler. Copy, cut and
 * whole-directory copy put a node reference on the clipboard and set flag fields that
 * MenuItemPaste reads, and pasting across libraries also copies the parts the pasted part refers
 * to. Reordering writes Position values or INI section order to storage before rearranging the
 * tree nodes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Welmedor.PartBuilder.Ctrl.CommonValues;
using Welmedor.PartBuilder.Data;
using Welmedor.PartBuilder.Data.Controller;
using Welmedor.PartBuilder.Data.DataSetMem;
using static Welmedor.PartBuilder.Data.DataSetModel;
using Welmedor.PartBuilder.Data.Info;
using Welmedor.PartBuilder.Ctrl.Properties;

namespace Welmedor.PartBuilder.Ctrl
{
    public class CompPartTree : TreeView
    {
        #region Field

        /// <summary>
        /// Set to true when a newly added node is opened for label editing, so the next
        /// OnAfterLabelEdit creates the SPB, directory or part record instead of treating the edit
        /// as a rename. OnAfterLabelEdit clears it on entry and sets it again when the new label is
        /// blank; copyChildPart, MenuItemAllPartPaste and GetChildDir clear it before adding nodes
        /// without edit mode.
        /// </summary>
        private bool isNeedAfterLabelEdit;
        string partPastePrefix = CtrlResources.String3;
        int partPasteIndex = -1;
        int directIndex = 1;
        /// <summary>
        /// Enables the Paste menu item on directory nodes; set by copy, cut and directory copy, and
        /// cleared when a cut is pasted.
        /// </summary>
        bool isCopy;
        /// <summary>
        /// Enables the paste-all item on SPB nodes; only the directory-copy item sets it, and
        /// single-part copy or cut clear it.
        /// </summary>
        bool isCopyAll;
        /// <summary>
        /// Together with itemCut, selects which single-part paste MenuItemPaste performs: copy sets
        /// this and clears itemCut, cut does the reverse, and itemCut is cleared once a cut paste
        /// completes.
        /// </summary>
        bool itemCopy;
        bool itemCut;
        private TreeNode moveTreeNode;
        /// <summary>
        /// Node marked by the Move menu item; the two "to there" items stay disabled while this is
        /// null, and MoveNode clears it after a move.
        /// </summary>
        private TreeNode moveTreeNodeFrom;
        /// <summary>
        /// Directory ID to name for one SPB, filled by InitDirectoryDictinoary and read by
        /// GetDirList to rebuild a directory's path.
        /// </summary>
        Dictionary<int, string> dicIdtoName = new Dictionary<int, string>();
        /// <summary>
        /// Directory ID to parent directory ID, filled alongside dicIdtoName; GetDirList stops
        /// climbing when it reaches a parent ID of 0.
        /// </summary>
        Dictionary<int, int> dicIdtoFather = new Dictionary<int, int>();
        /// <summary>
        /// INI path stored by FillINI; FillRecursiveDir and the show-all-SPB reload read this field
        /// rather than a parameter.
        /// </summary>
        private string fileNameINI = String.Empty;
        /// <summary>
        /// Its ShowPartAndPartTree flag decides whether directories marked hidden are still loaded
        /// into the tree.
        /// </summary>
        private WelmedorCommonValues commonValues = new WelmedorCommonValues();
        TreeNode nodeParent;
        /// <summary>
        /// Source directory node of a whole-directory copy; while it is non-null MenuItemPaste
        /// hands over to MenuItemAllPartPaste, and single-part copy or cut set it back to null.
        /// </summary>
        TreeNode directorynode;
        #endregion


        #region Contructor

        /// <summary>
        /// Только для designer !!!
        /// </summary>
        public CompPartTree()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registers the control with the given container so it is disposed together with the
        /// container's other components, then builds the designer-defined menu and images.
        /// </summary>
        public CompPartTree(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        #endregion


        /// <summary>
        /// Every window handle created for the tree gets one extra extended style bit, which makes
        /// Windows paint the control double-buffered and reduces flicker while nodes are added,
        /// removed or redrawn.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // Enable WS_EX_COMPOSITED
                return cp;
            }
        }

        public string FileNameINI
        {
            get { return fileNameINI; }
            set { fileNameINI = value; }
        }

        public TreeNode MoveTreeNode
        {
            get { return moveTreeNode; }
            set { moveTreeNode = value; }
        }


        public TreeNode NodeParent
        {
            get { return nodeParent; }
            set { nodeParent = value; }
        }


        /// <summary>
        /// 公共属性
        /// </summary>
        public WelmedorCommonValues CommonValues
        {
            get { return commonValues; }
            set { commonValues = value; }
        }

        /// <summary>
        /// 填充INI对象
        /// </summary>
        /// <param name="fileNameINI"></param>
        /// <param name="dtNodes"></param>
        internal void FillINI(String fileNameINI, DtININodeDataTable dtNodes)
        {
            // The path goes into the field first because FillRecursiveDir reads the field, not a
            // parameter, when it tags directory nodes.
            FileNameINI = fileNameINI;

            String FileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileNameINI);
            // The tree is rebuilt from scratch: all old nodes are discarded and a single INI root
            // node is added.
            this.Nodes.Clear();

            TreeNode iniNode = new TreeNode();
            iniNode.Text = FileNameWithoutExtension;
            this.Nodes.Add(iniNode);

            iniNode.Tag = PartTreeNodeInfo.InstanceININodeInfo(fileNameINI);

            // Each INI row becomes an SPB node under the root in row order; a row whose DcNodeHide
            // text parses as true is skipped unless the ShowHideSPB setting is on, and text that
            // does not parse counts as not hidden.
            foreach (DtININodeRow row in dtNodes)
            {

                // 加载在INI中记录的SPB                
                if (!Settings.Default.ShowHideSPB && GetBool(row.DcNodeHide))
                    continue;

                TreeNode itemNode = new TreeNode();
                itemNode.Text = row.DcNodeText;
                // The INI section number is kept in the tag so hiding, deleting and reordering can
                // address this library's INI entry later.
                itemNode.Tag = PartTreeNodeInfo.InstanceSPBNodeInfo(fileNameINI, row.DcNodeFullPath, row.dcSectionNum);

                iniNode.Nodes.Add(itemNode);

                // 是否包含Directory、Part应有设置决定
                FillSPB(fileNameINI, row.DcNodeFullPath, itemNode);
            }

            // Only the INI root is expanded; SPB and directory nodes start collapsed.
            iniNode.Expand();
            partPasteIndex = -1;
        }

        /// <summary>
        /// 装载零件参数库 SPB
        /// </summary>
        /// <param name="FileNameINI"></param>
        /// <param name="fileNameSPB"></param>
        /// <param name="nodeSPB"></param>
        private void FillSPB(String FileNameINI, String fileNameSPB, TreeNode nodeSPB)
        {
            try
            {
                // GetDirectory returns the top-level directories with their child directories and
                // parts attached, which FillRecursiveDir then walks.
                List<PartDirectoryInfo> dirList = SPBHelper.GetDirectory(fileNameSPB);
                foreach (PartDirectoryInfo dir in dirList)
                {
                    ZWPartDirectoryRow dirRow = dir.directoryRow;
                    // Entries without a directory row are skipped.
                    if (dirRow == null) continue;
                    // Unless ShowPartAndPartTree is on, any nonzero IsHide leaves a top-level
                    // directory and everything under it out of the tree.
                    if (!commonValues.ShowPartAndPartTree)
                    {
                        if (dirRow.IsHide != 0)
                            continue;
                    }

                    FillRecursiveDir(FileNameINI, dir, fileNameSPB, nodeSPB);
                }
            }
            catch (Exception e)
            {
                // A failure while reading the library is shown in a message box; nodes added
                // before the failure stay in the tree.
                MessageBox.Show(e.ToString());
            }
        }


        /// <summary>
        /// Null, empty or unparseable text gives false, so only "true" in any letter case, with
        /// surrounding spaces allowed, counts as true.
        /// </summary>
        private bool GetBool(String s)
        {
            bool ret;
            Boolean.TryParse(s, out ret);

            return ret;
        }

        /// <summary>
        /// 填充目录及零件，
        /// 采用递归的方式报所有的子目录数据都加载进来
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="nodeParent"></param>
        private void FillRecursiveDir(String FileNameINI, PartDirectoryInfo dir, String fileNameSPB, TreeNode nodeParent)
        {
            // 目录节点
            TreeNode nodeCurrent = new TreeNode();
            nodeCurrent.Text = dir.directoryRow.Name;
            // The tag takes the fileNameINI field, which FillINI sets before loading begins.
            nodeCurrent.Tag = PartTreeNodeInfo.InstanceDirectoryNodeInfo(fileNameINI, dir, fileNameSPB);

            nodeParent.Nodes.Add(nodeCurrent);


            // 填充子目录
            if (dir.listChildDir != null)
            {
                // Child directories load depth-first before this directory's parts, so
                // subdirectories appear above parts; with ShowPartAndPartTree on every child
                // loads, otherwise only children whose IsHide is not 1.
                foreach (PartDirectoryInfo d in dir.listChildDir)
                {
                    if (commonValues.ShowPartAndPartTree)
                    {
                        FillRecursiveDir(fileNameINI, d, fileNameSPB, nodeCurrent);
                        continue;
                    }

                    if (d.directoryRow.IsHide != 1)
                    {
                        FillRecursiveDir(fileNameINI, d, fileNameSPB, nodeCurrent);
                    }
                }
            }

            // 填充零件
            if (dir.listChildPart != null)
            {
                // Parts become leaf nodes in the order the directory info lists them.
                foreach (ZWPartsRow partRow in dir.listChildPart)
                {
                    AddPartNode(fileNameINI, fileNameSPB, nodeCurrent, partRow);
                }
            }
        }

        /// <summary>
        /// 填充节点
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="nodeDir"></param>
        /// <param name="partRow"></param>
        private static void AddPartNode(String fileNameINI, String fileNameSPB, TreeNode nodeDir, ZWPartsRow partRow)
        {
            // 零件节点
            TreeNode nodePart = new TreeNode();
            nodePart.Text = partRow.Name;
            // Index 2 is the partTreePart entry of imageList1.
            nodePart.ImageIndex = 2;
            nodePart.Tag = PartTreeNodeInfo.InstancePartNodeInfo(fileNameINI, fileNameSPB, partRow);

            nodeDir.Nodes.Add(nodePart);
        }

        /// <summary>
        /// 填充节点
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="nodeDir"></param>
        /// <param name="partRow"></param>
        /// <returns></returns>
        private static TreeNode AddPartNode2(String fileNameINI, String fileNameSPB, TreeNode nodeDir, ZWPartsRow partRow)
        {
            // 零件节点
            TreeNode nodePart = new TreeNode();
            nodePart.Text = partRow.Name;
            nodePart.ImageIndex = 2;
            nodePart.Tag = PartTreeNodeInfo.InstancePartNodeInfo(fileNameINI, fileNameSPB, partRow);

            nodeDir.Nodes.Add(nodePart);

            // Same steps as AddPartNode, but the node is returned so paste code can expand its
            // parent and select it.
            return nodePart;
        }


        /// <summary>
        /// 添加目录
        /// </summary>
        private void toolStripMenuItemAddDirectory_Click(object sender, EventArgs e)
        {
            MenuItemAddDirectory();
        }

        /// <summary>
        /// Ends every label edit. With isNeedAfterLabelEdit false the edit is a rename: a blank
        /// label is refused and the editor reopened, otherwise the edit is accepted and nothing
        /// else happens here. With the flag true the node was just added, so after the same check
        /// the record is created according to the node's type.
        /// </summary>
        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            if (isNeedAfterLabelEdit)
            {
                isNeedAfterLabelEdit = false;
            }
            else
            {
                // The base call raises AfterLabelEdit, whose handler stores the new name in the
                // SPB.
                base.OnAfterLabelEdit(e);
                // A null label means the text was left unchanged, so nothing more is done.
                if (e.Label != null)
                {
                    if (e.Label.Length > 0)
                    {
                        e.Node.EndEdit(false);
                        return;
                    }

                    // Cancelling puts back the old text before the editor is reopened on the same
                    // node.
                    e.CancelEdit = true;
                    MessageBox.Show("Invalid tree node label.\nThe label cannot be blank",
                        "Node Label Edit");
                    e.Node.BeginEdit();
                    // Reopening the edit leaves the skip flag clear, so the next event is handled
                    // as a rename again.
                    isNeedAfterLabelEdit = false;
                }
                return;
            }

            // For a new node the base call also raises AfterLabelEdit, before the record below
            // exists.
            base.OnAfterLabelEdit(e);
            // A null label still goes on to creation, which then uses the node's existing text
            // through GetNewLabel.
            if (e.Label != null)
            {
                if (e.Label.Length > 0)
                {
                    e.Node.EndEdit(false);
                }
                else
                {
                    e.CancelEdit = true;
                    MessageBox.Show("Invalid tree node label.\nThe label cannot be blank",
                        "Node Label Edit");
                    e.Node.BeginEdit();
                    // Set again so the reopened edit of the new node still ends in the creation
                    // step below.
                    isNeedAfterLabelEdit = true;
                    return;
                }
            }


            // The node type in the tag created for the new node picks what is stored; an INI root
            // creates nothing here.
            PartTreeNodeInfo nodeInfo = e.Node.Tag as PartTreeNodeInfo;
            switch (nodeInfo.nodeType)
            {
                case PartTreeNodeType.SPBRoot:
                    CreateSPB(e);
                    break;
                case PartTreeNodeType.Directory:
                    CreateDirectory(e);
                    break;
                case PartTreeNodeType.Part:
                    CreatePart(e);
                    break;
            }
        }

        /// <summary>
        /// 创建零件 
        /// </summary>
        /// <param name="node"></param>
        private void CreatePart(NodeLabelEditEventArgs e)
        {
            #region Check Parameters

            // Stores a part created by label edit under its parent directory and swaps the node's
            // tag for one pointing at the stored row.
            TreeNode curNode = e.Node;
            if (curNode == null) return;

            // The parent must be a directory with a stored row, because that row's ID becomes the
            // new part's directory ID.
            PartTreeNodeInfo dirNodeInfo = curNode.Parent.Tag as PartTreeNodeInfo;
            if (dirNodeInfo == null) return;

            if (dirNodeInfo.nodeType != PartTreeNodeType.Directory) return;
            #endregion

            #region Save New Part
            String partName = GetNewLabel(e);
            // SPBHelper.AddPart stores the part in the parent's SPB and returns its row.
            ZWPartsRow partRow = CreatePart(dirNodeInfo, partName);

            // The tag created with the node has no SPB path or row; replacing it lets later copy,
            // move and rename work on the stored part.
            e.Node.Tag = PartTreeNodeInfo.InstancePartNodeInfo(dirNodeInfo.fileNameINI, dirNodeInfo.fileNameSPB, partRow);
            PartTreeNodeInfo.InstancePartPropertiesInfo(dirNodeInfo.fileNameSPB, partRow.PartID);

            #endregion Save

            // Selecting the node raises AfterSelect for the newly stored part.
            SelectedNode = curNode;
            return;
        }

        private ZWPartsRow CreatePart(PartTreeNodeInfo dirNodeInfo, String partName)
        {
            // The part goes into the directory whose row ID is held in the parent tag's directory
            // info.
            return SPBHelper.AddPart(dirNodeInfo.fileNameSPB, dirNodeInfo.directoryInfo.directoryRow.ID, partName);
        }

        private void CreateSPB(NodeLabelEditEventArgs e)
        {
            // This tag was created in MenuItemAddSPB with section number 0 and the file chosen in
            // the save dialog.
            PartTreeNodeInfo spbNodeInfo = e.Node.Tag as PartTreeNodeInfo;
            String fileNameSPB = spbNodeInfo.fileNameSPB;

            String spbText = GetNewLabel(e);
            // INIHelper.CreateSPB registers the library under the given text and returns its
            // section number, which replaces the 0 so hiding, deleting and reordering address the
            // right INI entry.
            spbNodeInfo.iniSectionNum = INIHelper.CreateSPB(spbText, fileNameSPB);
        }

        /// <summary>
        /// 节点请文本是编辑后的文本，为空使用原有节点文本
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private static String GetNewLabel(NodeLabelEditEventArgs e)
        {
            // Example: a new part accepted without typing gives a null Label, so the node's
            // default text becomes the part name.
            String NodeText = e.Node.Text;
            if (!String.IsNullOrEmpty(e.Label))
            {
                NodeText = e.Label;
            }
            return NodeText;
        }

        /// <summary>
        /// Stores a directory node that was added without label editing, using its current Text as
        /// the name; paste-all, CreateChildPartDirNode and GetChildDir rely on it.
        /// </summary>
        private void CreateDirectory(TreeNode node)
        {
            try
            {
                PartTreeNodeInfo nodeInfo = node.Parent.Tag as PartTreeNodeInfo;

                // Only an SPB root or a directory can hold a directory; under any other parent the
                // node keeps the tag it was created with.
                if (nodeInfo.nodeType == PartTreeNodeType.SPBRoot || nodeInfo.nodeType == PartTreeNodeType.Directory)
                {
                    String dirName = node.Text;
                    // The parent tag's directory info is passed as the containing directory.
                    PartDirectoryInfo dirInfo = SPBHelper.AddDirectory(nodeInfo.fileNameSPB, dirName, nodeInfo.directoryInfo);
                    // The new tag carries the stored directory, so parts and directories pasted
                    // beneath it can use its row ID.
                    node.Tag = PartTreeNodeInfo.InstanceDirectoryNodeInfo(nodeInfo.fileNameINI, dirInfo, nodeInfo.fileNameSPB);
                }

            }
            catch (Exception err)
            {
                // Errors are shown and the node keeps its earlier tag.
                MessageBox.Show(err.ToString());
            }
        }

        /// <summary>
        /// Label-edit counterpart of the overload above: the name comes from GetNewLabel, so an
        /// edit left unchanged stores the default text.
        /// </summary>
        private void CreateDirectory(NodeLabelEditEventArgs e)
        {
            try
            {
                PartTreeNodeInfo nodeInfo = e.Node.Parent.Tag as PartTreeNodeInfo;

                if (nodeInfo.nodeType == PartTreeNodeType.SPBRoot || nodeInfo.nodeType == PartTreeNodeType.Directory)
                {
                    String dirName = GetNewLabel(e);
                    PartDirectoryInfo dirInfo = SPBHelper.AddDirectory(nodeInfo.fileNameSPB, dirName, nodeInfo.directoryInfo);
                    e.Node.Tag = PartTreeNodeInfo.InstanceDirectoryNodeInfo(nodeInfo.fileNameINI, dirInfo, nodeInfo.fileNameSPB);
                }

            }
            catch (Exception err)
            {
                MessageBox.Show(err.ToString());
            }
        }



        /// <summary>
        /// 删除目录
        /// </summary>
        private void toolStripMenuItemDeleteDirectory_Click(object sender, EventArgs e)
        {
            MenuItemDeleteDirectory();
        }

        private void toolStripMenuItemAddSPB_Click(object sender, EventArgs e)
        {
            MenuItemAddSPB();
        }

        #region Private Method

        /// <summary>
        /// Asks for a path for a new SPB file and returns null when the dialog is cancelled or the
        /// chosen file already exists, which makes MenuItemAddSPB stop.
        /// </summary>
        private string GetNewSPBFileName()
        {
            string fileNameSPB = null;

            SaveFileDialog sfd = new SaveFileDialog();

            // 公共参数库存放位置
            ZWPATHSERVICELib.ZWPath IZWPath = new ZWPATHSERVICELib.ZWPath();
            // The dialog starts in the spblib folder under the all-users documents path given by
            // the ZWPath COM service.
            string initDir = IZWPath.AllUserDocumentsFixedStyleDir + "spblib";
            if (String.IsNullOrEmpty(initDir))
            {
                initDir = Application.ExecutablePath;
            }

            sfd.InitialDirectory = initDir;

            sfd.Filter = "SPB file (*.spb)|*.spb";
            sfd.FilterIndex = 1;
            // RestoreDirectory puts the process's current directory back after the dialog closes.
            sfd.RestoreDirectory = true;

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                fileNameSPB = sfd.FileName;

                // An existing file is refused with a message rather than reused.
                if (File.Exists(fileNameSPB))
                {
                    MessageBox.Show(CtrlResources.Message3);
                    fileNameSPB = null;
                }
            }

            return fileNameSPB;
        }

        #endregion Private Method


        private void toolStripMenuItemDeleteSPB_Click(object sender, EventArgs e)
        {
            MenuItemDeleteSPB();
        }

        /// <summary>
        /// 菜单显示时发生
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // The menu is rebuilt on every opening from the items created in InitializeComponent,
            // chosen by the selected node's type; with no selection it stays empty.
            contextMenuStrip1.Items.Clear();
            TreeNode currentNode = this.SelectedNode;
            if (currentNode == null) return;

            PartTreeNodeInfo nodeInfo = currentNode.Tag as PartTreeNodeInfo;

            switch (nodeInfo.nodeType)
            {
                case PartTreeNodeType.INIRoot:
                    contextMenuStrip1.Items.Add(toolStripMenuItemAddSPB);
                    contextMenuStrip1.Items.Add(toolStripMenuItemShowAllSPB);
                    break;

                case PartTreeNodeType.SPBRoot:
                    contextMenuStrip1.Items.Add(toolStripMenuItemAddDirectory);
                    contextMenuStrip1.Items.Add(toolStripMenuItemDeleteSPB);
                    contextMenuStrip1.Items.Add(toolStripMenuItemHideSPB);
                    contextMenuStrip1.Items.Add(toolStripMenuItemAllPartPaste);
                    contextMenuStrip1.Items.Add(toolStripMenuItem_MoveUpSPB);
                    contextMenuStrip1.Items.Add(toolStripMenuItem_MoveDownSPB);
                    contextMenuStrip1.Items.Add(toolStripMenuShowAllDirectory);
                    // Paste-all is usable only after a directory copy.
                    toolStripMenuItemAllPartPaste.Enabled = isCopyAll;
                    break;
                case PartTreeNodeType.Directory:
                    contextMenuStrip1.Items.Add(toolStripMenuItemAddDirectory);
                    contextMenuStrip1.Items.Add(toolStripMenuItemDeleteDirectory);

                    // 影藏目录
                    contextMenuStrip1.Items.Add(toolStripMenuItemHideDirectory);

                    // 显示目录
                    contextMenuStrip1.Items.Add(toolStripMenuItemShowDirectory);

                    contextMenuStrip1.Items.Add(toolStripMenuItemAddPart);
                    contextMenuStrip1.Items.Add(toolStripMenuItemAllPartCopy);
                    contextMenuStrip1.Items.Add(toolStripMenuItemPaste);
                    contextMenuStrip1.Items.Add(toolStripMenuItemRenamePart);
                    // Paste is usable only after a copy or cut that a cut paste has not already
                    // used up.
                    toolStripMenuItemPaste.Enabled = isCopy;
                    break;
                case PartTreeNodeType.Part:
                    contextMenuStrip1.Items.Add(toolStripMenuItemCopy);
                    contextMenuStrip1.Items.Add(toolStripMenuItemCut);
                    contextMenuStrip1.Items.Add(toolStripMenuItemImport);
                    contextMenuStrip1.Items.Add(toolStripMenuItemDeletePart);
                    contextMenuStrip1.Items.Add(toolStripMenuItemRenamePart);

                    /*	上移 */
                    contextMenuStrip1.Items.Add(toolStripMenuItem_MoveUp);

                    /*	下移 */
                    contextMenuStrip1.Items.Add(toolStripMenuItem_MoveDown);

                    // Move marks this part; the two "to there" items then place it just before or
                    // after another sibling.
                    contextMenuStrip1.Items.Add(toolStripMenuItemMove);
                    contextMenuStrip1.Items.Add(toolStripMenuItemMoveUpToThere);
                    contextMenuStrip1.Items.Add(toolStripMenuItemMoveDownToThere);
                    break;
            }

            // These two items are switched for every node type, though only part menus contain
            // them.
            if (moveTreeNodeFrom == null)
            {
                toolStripMenuItemMoveUpToThere.Enabled = false;
                toolStripMenuItemMoveDownToThere.Enabled = false;
            }
            else
            {
                toolStripMenuItemMoveUpToThere.Enabled = true;
                toolStripMenuItemMoveDownToThere.Enabled = true;
            }
        }

        /// <summary>
        /// 复制节点
        /// </summary>
        private void toolStripMenuItemCopy_Click(object sender, EventArgs e)
        {
            MenuItemCopy();
        }

        private TreeNode GetCurrentNode()
        {
            return this.SelectedNode;
        }

        private void toolStripMenuItemPaste_Click(object sender, EventArgs e)
        {
            MenuItemPaste();

        }

        /**	向目录中粘贴零件 */
        private ZWPartsRow PastPart2Directory(String partName, String sourceSPB, int sourcePartId, String destSPB, int directoryId)
        {
            // Pastes a copy of the source part into the given directory of the destination SPB and
            // returns the new row; callers treat null as nothing pasted.
            return SPBHelper.PastePart2Directory(partName, sourceSPB, sourcePartId, destSPB, directoryId);
        }

        private ZWPartsRow PastPart2Directory2(String partName, String sourceSPB, int sourcePartId, String destSPB, int directoryId, out List<int> refPartIdArray)
        {
            // Like PastPart2Directory, but also hands back the IDs of parts the pasted part refers
            // to, which callers queue so those are copied in turn.
            return SPBHelper.PastePart2Directory2(partName, sourceSPB, sourcePartId, destSPB, directoryId, out refPartIdArray);
        }

        /// <summary>
        /// 导入
        /// </summary>
        private void toolStripMenuItemImport_Click(object sender, EventArgs e)
        {
            // The importer gets the part's SPB path and row; an import failure is only reported by
            // message, and the refresh below still runs.
            PartTreeNodeInfo nodeInfo = SelectedNode.Tag as PartTreeNodeInfo;
            if (nodeInfo == null) return;

            try
            {
                Welmedor.PartBuilder.Import.DwgImporter importer = new Import.DwgImporter(nodeInfo.fileNameSPB, nodeInfo.partRow);
                importer.AddPart();
            }
            catch (Exception c_err)
            {
                MessageBox.Show(c_err.Message);
            }

            // 刷新变量列表
            OnAfterSelect(new TreeViewEventArgs(this.SelectedNode));
        }

        private void toolStripMenuItemDeletePart_Click(object sender, EventArgs e)
        {
            MenuItemDeletePart();
        }

        private void toolStripMenuItemAddPart_Click(object sender, EventArgs e)
        {
            MenuItemAddPart();
        }

        /// <summary>
        /// Adds a child with the given text, expands the parent so the child is visible and opens
        /// its label editor; the flag is set after BeginEdit so the end of this edit goes to record
        /// creation in OnAfterLabelEdit.
        /// </summary>
        private TreeNode AddNewNodeEdit(TreeNode nodeCurrent, String nodeText)
        {
            // 使用 tempNode 创建临时节点
            TreeNode tempNode = new TreeNode();
            tempNode.Text = nodeText;

            // 节点显示为可编辑的。
            nodeCurrent.Nodes.Add(tempNode);
            nodeCurrent.Expand();
            this.LabelEdit = true;

            // (Begin editing the node)
            tempNode.BeginEdit();

            isNeedAfterLabelEdit = true;

            return tempNode;
        }

        /// <summary>
        /// Adds a child without editing and without touching isNeedAfterLabelEdit; callers store it
        /// with CreateDirectory(TreeNode).
        /// </summary>
        private TreeNode AddNewNode(TreeNode nodeCurrent, String nodeText)
        {
            // 使用 tempNode 创建临时节点
            TreeNode tempNode = new TreeNode();
            tempNode.Text = nodeText;

            nodeCurrent.Nodes.Add(tempNode);

            return tempNode;
        }

        /// <summary>
        /// Collapsed nodes show image 0 (partTreeClosed) and expanded nodes image 1
        /// (partTreeOpened), whether selected or not.
        /// </summary>
        private void CompPartTree_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            e.Node.ImageIndex = 0;
            e.Node.SelectedImageIndex = 0;
        }

        private void CompPartTree_AfterExpand(object sender, TreeViewEventArgs e)
        {
            e.Node.ImageIndex = 1;
            e.Node.SelectedImageIndex = 1;
        }


        internal void MenuItemAddSPB()
        {
            // 首先确定当前所选择的是 SPB Root
            TreeNode treeNode = this.SelectedNode;
            // A message is shown and nothing is added when no node is selected.
            if (treeNode == null)
            {
                MessageBox.Show(CtrlResources.Message4);
                return;
            }

            /* 得到INI完整路径 */
            String fileNameINI = (treeNode.Tag as PartTreeNodeInfo).fileNameINI;
            // The new SPB node takes the selected node's INI path; this item is offered only in
            // the INI root's menu.
            String fileNameSPB = GetNewSPBFileName();
            if (String.IsNullOrEmpty(fileNameSPB))
            {
                return;
            }
            String text = System.IO.Path.GetFileNameWithoutExtension(fileNameSPB);

            TreeNode nodeSPBRoot = new TreeNode();
            nodeSPBRoot.Text = text;
            // The tag starts with section number 0, which CreateSPB in OnAfterLabelEdit replaces
            // once the name is confirmed.
            nodeSPBRoot.Tag = PartTreeNodeInfo.InstanceSPBNodeInfo(fileNameINI, fileNameSPB, 0);
            treeNode.Nodes.Add(nodeSPBRoot);

            this.LabelEdit = true;
            nodeSPBRoot.BeginEdit();

            // When the edit ends, OnAfterLabelEdit creates the SPB through CreateSPB.
            isNeedAfterLabelEdit = true;
        }

        internal void MenuItemDeleteSPB()
        {
            // Confirmation comes before the selection is checked; answering No cancels.
            if (MessageBox.Show(CtrlResources.Message5, CtrlResources.Message6, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No)
                return;

            TreeNode spbNode = this.SelectedNode;
            if (spbNode == null) return;

            PartTreeNodeInfo nodeInfo = spbNode.Tag as PartTreeNodeInfo;
            // Only SPB roots are deleted: INIHelper removes the section by number and the node is
            // dropped from the tree without a reload.
            if (nodeInfo.nodeType != PartTreeNodeType.SPBRoot) return;

            // 删除INI文件里的存储
            INIHelper.RemoveSPB(nodeInfo.iniSectionNum);

            // 删除界面的显示
            spbNode.Parent.Nodes.Remove(spbNode);
        }

        internal void MenuItemAddDirectory()
        {
            // 首先确定当前所选择的是 SPB Root
            TreeNode treeNode = this.SelectedNode;
            if (treeNode == null)
            {
                return;
            }


            PartTreeNodeInfo nodeInfo = treeNode.Tag as PartTreeNodeInfo;
            // Directories go under an SPB root or another directory; the new node opens for
            // editing and is stored only when that edit ends, through CreateDirectory(e).
            if (nodeInfo.nodeType == PartTreeNodeType.SPBRoot
                    || nodeInfo.nodeType == PartTreeNodeType.Directory)
            {
                String text = CtrlResources.String4;
                TreeNode dirTreeNode = AddNewNodeEdit(treeNode, text);
                // The new tag has no directory info or SPB path; CreateDirectory reads the
                // parent's tag for both.
                dirTreeNode.Tag = PartTreeNodeInfo.InstanceDirectoryNodeInfo(nodeInfo.fileNameINI, null, null);
            }
        }

        /// <summary>
        /// Non-editing variant that adds the directory under the selection and returns it, or null
        /// when nothing is selected or the selection cannot hold directories; callers store it with
        /// CreateDirectory(TreeNode).
        /// </summary>
        internal TreeNode MenuItemAddDirectory(String nodeText)
        {
            // 首先确定当前所选择的是 SPB Root
            TreeNode treeNode = this.SelectedNode;
            if (treeNode == null)
            {
                return null;
            }


            PartTreeNodeInfo nodeInfo = treeNode.Tag as PartTreeNodeInfo;
            if (nodeInfo.nodeType == PartTreeNodeType.SPBRoot
                    || nodeInfo.nodeType == PartTreeNodeType.Directory)
            {
                TreeNode dirTreeNode = AddNewNode(treeNode, nodeText);
                dirTreeNode.Tag = PartTreeNodeInfo.InstanceDirectoryNodeInfo(nodeInfo.fileNameINI, null, null); ;
                return dirTreeNode;
            }
            return null;
        }

        /// <summary>
        /// Same as MenuItemAddDirectory(String) but under the given node instead of the selection,
        /// so pasting can build directories anywhere in the destination library.
        /// </summary>
        internal TreeNode MenuItemAddDirectoryToNode(TreeNode node, String nodeText)
        {

            if (node == null)
            {
                return null;
            }


            PartTreeNodeInfo nodeInfo = node.Tag as PartTreeNodeInfo;
            if (nodeInfo.nodeType == PartTreeNodeType.SPBRoot
                    || nodeInfo.nodeType == PartTreeNodeType.Directory)
            {
                TreeNode dirTreeNode = AddNewNode(node, nodeText);
                dirTreeNode.Tag = PartTreeNodeInfo.InstanceDirectoryNodeInfo(nodeInfo.fileNameINI, null, null); ;
                return dirTreeNode;
            }
            return null;
        }

        private void toolStripMenuShowAllDirectory_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode node = this.SelectedNode;
                PartTreeNodeInfo nodeInfo = node.Tag as PartTreeNodeInfo;
                Dictionary<Int32, bool> expandedDic;
                // Expansion is saved by directory row ID because the subtree is rebuilt below and
                // the old node objects are discarded.
                RecordExpand(node, out expandedDic);

                ZWPartDirectoryDataTable dt = SPBHelper.GetPartDirectory(nodeInfo.fileNameSPB);


                // Only an SPB root clears hide flags, and only rows with IsHide 1 are rewritten.
                if (dt != null && nodeInfo.nodeType == PartTreeNodeType.SPBRoot)
                {
                    foreach (ZWPartDirectoryRow row in dt)
                    {
                        if (row.IsHide == 1)
                        {
                            row.IsHide = 0;
                            SPBHelper.UpdateDirectoryRow(nodeInfo.fileNameSPB, row);
                        }
                    }
                }
                // The library's subtree is reloaded through FillSPB, using the FileNameINI
                // property.
                node.Nodes.Clear();
                FillSPB(FileNameINI,  nodeInfo.fileNameSPB, node);
                // Directories that were expanded before the reload are expanded again by ID.
                RecoverExpand(node, expandedDic);
            }
            catch (Exception c)
            {
                MessageBox.Show(c.ToString());
            }
        }

        /// <summary>
        /// Walks the subtree depth-first with an explicit stack and records for each directory node
        /// whether it is expanded; parts are skipped and SPB or INI nodes are only passed through.
        /// Tags are cast directly, so each visited node must carry a PartTreeNodeInfo. Example:
        /// directories 4 (expanded) and 9 (collapsed) give {4: true, 9: false}.
        /// </summary>
        private void RecordExpand(TreeNode currentNode, out Dictionary<Int32, bool> dic)
        {
            dic = new Dictionary<Int32, bool>();
            Stack<TreeNode> stack = new Stack<TreeNode>();
            stack.Push(currentNode);

            while (stack.Count > 0)
            {
                TreeNode itemNode = stack.Pop();
                PartTreeNodeInfo nodeInfo = (PartTreeNodeInfo)itemNode.Tag;
                if (nodeInfo.nodeType == PartTreeNodeType.Part) continue;
                if (nodeInfo.nodeType == PartTreeNodeType.Directory)
                {
                    // Dictionary.Add throws if two directory nodes in the subtree share an ID.
                    dic.Add(nodeInfo.directoryInfo.directoryRow.ID, itemNode.IsExpanded);
                }

                foreach (TreeNode childNode in itemNode.Nodes)
                {
                    stack.Push(childNode);
                }
            }
        }

        /// <summary>
        /// Mirrors RecordExpand: a directory is expanded only if it was recorded as expanded, so
        /// directories with new IDs stay collapsed and nothing is collapsed here.
        /// </summary>
        private void RecoverExpand(TreeNode currentNode, Dictionary<Int32, bool> dic)
        {
            Stack<TreeNode> stack = new Stack<TreeNode>();
            stack.Push(currentNode);

            while (stack.Count > 0)
            {
                TreeNode itemNode = stack.Pop();
                PartTreeNodeInfo nodeInfo = (PartTreeNodeInfo)itemNode.Tag;
                if (nodeInfo.nodeType == PartTreeNodeType.Part) continue;
                if (nodeInfo.nodeType == PartTreeNodeType.Directory)
                {
                    int dirId = nodeInfo.directoryInfo.directoryRow.ID;

                    if (dic.ContainsKey(dirId) && dic[dirId] == true)
                        itemNode.Expand();
                }

                foreach (TreeNode childNode in itemNode.Nodes)
                {
                    stack.Push(childNode);
                }
            }
        }


        private void toolStripMenuItemHideDirectory_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode node = this.SelectedNode;
                PartTreeNodeInfo nodeInfo = node.Tag as PartTreeNodeInfo;

                // The stored row is looked up by name and position in the SPB rather than by ID.
                ZWPartDirectoryDataTable dt = SPBHelper.GetPartDirectory(nodeInfo.fileNameSPB, nodeInfo.directoryInfo.directoryRow.Name, nodeInfo.directoryInfo.directoryRow.Position);

                // Only when exactly one row matches is it marked hidden (IsHide 1) and the node
                // removed from the tree; zero or several matches change nothing.
                if (dt != null && dt.Rows.Count == 1 && nodeInfo.nodeType == PartTreeNodeType.Directory)
                {
                    dt[0].IsHide = 1;
                    SPBHelper.UpdateDirectoryRow(nodeInfo.fileNameSPB, dt[0]);

                    node.Parent.Nodes.Remove(node);
                }
            }
            catch (Exception c)
            {
                MessageBox.Show(c.ToString());
            }
        }

        private void toolStripMenuItemShowDirectory_Click(object sender, EventArgs e)
        {
            try
            {
                PartTreeNodeInfo nodeInfo = this.SelectedNode.Tag as PartTreeNodeInfo;

                //两参数方法隐藏有问题 ，根据名称来有可能有重复  
                ZWPartDirectoryDataTable dt = SPBHelper.GetPartDirectory(nodeInfo.fileNameSPB, nodeInfo.directoryInfo.directoryRow.Name, nodeInfo.directoryInfo.directoryRow.Position);

                // Sets IsHide to 0 on the single row matching name and position; the tree is not
                // reloaded, and zero or several matches change nothing.
                if (dt != null && dt.Rows.Count == 1)
                {
                    foreach (ZWPartDirectoryRow row in dt)
                    {
                        if (nodeInfo.nodeType == PartTreeNodeType.Directory)
                        {
                            row.IsHide = 0;
                            SPBHelper.UpdateDirectoryRow(nodeInfo.fileNameSPB, row);
                        }
                    }
                }
            }
            catch (Exception c)
            {
                MessageBox.Show(c.ToString());
            }
        }

        private void toolStripMenuItemShowAllSPB_Click(object sender, EventArgs e)
        {
            try
            {
                // Every SPB is marked visible through INIHelper, then the INI file in fileNameINI
                // is reread and the whole tree rebuilt by FillINI.
                INIHelper.ShowAllSPB();
                DtININodeDataTable dtNodes = INIHelper.OpenINI(fileNameINI);
                FillINI(fileNameINI, dtNodes);
            }
            catch (Exception ached)
            {
                MessageBox.Show(ached.ToString());
            }
        }
	
        private void toolStripMenuItemHideSPB_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode node = this.SelectedNode;
                PartTreeNodeInfo nodeInfo = node.Tag as PartTreeNodeInfo;

                // Only an SPB root is hidden: its INI section is hidden by number and its node
                // removed, while the library file itself is left as it is.
                if (nodeInfo.nodeType == PartTreeNodeType.SPBRoot)
                {
                    INIHelper.HideSPB(nodeInfo.iniSectionNum);
                    node.Parent.Nodes.Remove(node);
                }
            }
            catch (Exception c)
            {
                MessageBox.Show(c.ToString());
            }
        }

        internal void MenuItemAddPart()
        {
            #region Check Parameters
            TreeNode node = GetCurrentNode();
            if (node == null) return;

            PartTreeNodeInfo nodeInfo = node.Tag as PartTreeNodeInfo;
            if (nodeInfo == null) return;

            // Parts are added only under directory nodes.
            if (nodeInfo.nodeType != PartTreeNodeType.Directory) return;

            #endregion

            String partName = CtrlResources.String5;

            TreeNode partNode = AddNewNodeEdit(node, partName);
            partNode.ImageIndex = 2;
            // The tag has no SPB path or row yet; OnAfterLabelEdit sends the finished edit to
            // CreatePart, which stores the part and replaces this tag.
            partNode.Tag = PartTreeNodeInfo.InstancePartNodeInfo(nodeInfo.fileNameINI, null, null);
            return;
        }

        internal void MenuItemDeletePart()
        {
            try
            {
                TreeNode currentNode = this.SelectedNode;
                PartTreeNodeInfo currentNodeInfo = currentNode.Tag as PartTreeNodeInfo;
                // Non-part selections return before any prompt.
                if (currentNodeInfo.nodeType != PartTreeNodeType.Part) return;

                if (MessageBox.Show(CtrlResources.Message8, CtrlResources.Message6, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No)
                    return;

                // The part is deleted from the SPB before its node is removed, so if the deletion
                // throws the node stays.
                SPBHelper.DeletePart(currentNodeInfo.fileNameSPB, currentNodeInfo.partRow);

                TreeNode nParent = currentNode.Parent;
                currentNode.Parent.Nodes.Remove(currentNode);
                // Selection moves to the last remaining sibling, or is cleared when the directory
                // is now empty and LastNode is null.
                SelectedNode = nParent.LastNode;
            }
            catch (Exception c)
            {
                MessageBox.Show(c.ToString());
            }
        }

        internal void MenuItemPaste()
        {
            /** 从剪贴板获取剪贴数据 */
            MyClipData data = ClipboardHelper.GetData();
            // The clipboard holds a reference to the copied tree node, not the part data; an empty
            // clipboard ends the paste.
            if (data == null) return;

            /** 获取当前选择的节点。作为目的节点 */
            TreeNode cNode = GetCurrentNode();
            // Pasting onto the copied node itself is ignored.
            if (cNode == null || cNode == data.partTreeNode) return;

            PartTreeNodeInfo sourceParentInfo = data.partTreeNode.Tag as PartTreeNodeInfo;
            PartTreeNodeInfo destinationParentInfo = cNode.Tag as PartTreeNodeInfo;
            if (sourceParentInfo == null || destinationParentInfo == null) return;

            if (sourceParentInfo.nodeType != PartTreeNodeType.Part && destinationParentInfo.nodeType != PartTreeNodeType.Directory) return;

            Boolean isSameSPB = false;
            // Libraries are compared by exact path string, so two spellings of one file count as
            // different libraries and take the cross-library branch.
            if (sourceParentInfo.fileNameSPB == destinationParentInfo.fileNameSPB)
            {
                isSameSPB = true;
            }

            /** 如果是剪切操作，最后需要删除源节点 */
            #region 剪切操作，可能包括全部节点
            if (this.itemCut)
            {
                // A pending cut disables the Paste menu item from here on, whatever the outcome
                // below.
                isCopy = false;
            }
            #endregion 剪切

            #region 复制、剪切目录中所有零件操作

            // A pending directory copy takes priority over the single-part copy and cut flags.
            if (this.directorynode != null)
            {
                MenuItemAllPartPaste();
                return;
            }

            #endregion 复制、剪切目录中所有零件操作

            // 1)目标库为当前库时
            if (isSameSPB)
            {
                // 复制
                if (this.itemCopy)
                {
                    // Same-library copy: a new part is pasted into the destination directory and
                    // shown under the selected node.
                    String partName = sourceParentInfo.partRow.Name;
                    ZWPartsRow partRow = PastPart2Directory(partName, sourceParentInfo.fileNameSPB, sourceParentInfo.partRow.PartID, destinationParentInfo.fileNameSPB, destinationParentInfo.directoryInfo.directoryRow.ID);

                    if (partRow == null)
                    {
                        return;
                    }

                    // The returned row's Name is set to the source name before the node is built,
                    // because AddPartNode2 takes the node text from the row.
                    partRow.Name = partName;
                    TreeNode tN = AddPartNode2(destinationParentInfo.fileNameINI, destinationParentInfo.fileNameSPB, cNode, partRow);

                    // 复制节点时自动展开节点
                    cNode.Expand();
                    // 复制节点时新创建节点选中
                    this.SelectedNode = tN;
                }
                // 剪切
                else if (this.itemCut)
                {
                    try
                    {
                        // Same-library cut moves instead of copying: the part is reread by ID and
                        // only its directory ID is changed, so it keeps its ID and data.
                        int DirectoryID = destinationParentInfo.directoryInfo.directoryRow.ID; ;
                        ZWPartsDataTable dtCutPart = SPBHelper.GetParts(destinationParentInfo.fileNameSPB,  sourceParentInfo.partRow.PartID);
                        // Only a single matching row is moved and shown in the destination.
                        if (dtCutPart != null && dtCutPart.Rows.Count == 1)
                        {
                             foreach (ZWPartsRow row in dtCutPart)
                             {
                                   SPBHelper.UpdatePartDirectory(destinationParentInfo.fileNameSPB, row.PartID, DirectoryID);
                                   TreeNode   tN = AddPartNode2(destinationParentInfo.fileNameINI, destinationParentInfo.fileNameSPB, cNode, row);
                                   cNode.Expand();
                                   this.SelectedNode = tN;
                             }
                        }
                    }
                    catch(Exception c_err)
                    {
                        MessageBox.Show(c_err.ToString());
                    }
                    // The original node leaves the tree and itemCut is cleared, so another paste
                    // does nothing until the next copy or cut.
                    data.partTreeNode.Remove();
                    this.itemCut = false;
                }
            }
            // 2)目标库不同时
            else
            {
                // 复制父节点及引用到的全部下层零件
                if (this.itemCopy)
                {
                    // Referenced parts are copied first, into a child-part directory beside the
                    // destination, so the pasted part's references can be found in the destination
                    // library.
                    copyChildPart(cNode, sourceParentInfo, destinationParentInfo);
                    
                    String partName = sourceParentInfo.partRow.Name;
                    ZWPartsRow partRow = PastPart2Directory(partName, sourceParentInfo.fileNameSPB, sourceParentInfo.partRow.PartID, destinationParentInfo.fileNameSPB, destinationParentInfo.directoryInfo.directoryRow.ID);

                    if (partRow == null)
                    {
                        return;
                    }

                    partRow.Name = partName;
                    TreeNode tN = AddPartNode2(destinationParentInfo.fileNameINI, destinationParentInfo.fileNameSPB, cNode, partRow);

                    // 复制节点时自动展开节点
                    cNode.Expand();
                    // 复制节点时新创建节点选中
                    this.SelectedNode = tN;
                }
                // 复制父节点及引用到的全部下层零件，然后删除旧节点.
                else if (this.itemCut)
                {

                    // PartHasBeenReference searches the destination library's entity base-part
                    // table for the source part ID.
                    bool isHasBeened = PartHasBeenReference(destinationParentInfo.fileNameSPB,  sourceParentInfo.partRow.PartID);
                    if (isHasBeened)
                    {
                        // On Yes the part and its referenced parts are copied but the source is
                        // kept and itemCut stays set; on No nothing is pasted. Either way the
                        // method returns here.
                        if (MessageBox.Show(CtrlResources.Message7, CtrlResources.Message6, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                        {
                            copyChildPart(cNode, sourceParentInfo, destinationParentInfo);
                            String partName = sourceParentInfo.partRow.Name;
                            ZWPartsRow pastedPartRow = PastPart2Directory(partName, sourceParentInfo.fileNameSPB, sourceParentInfo.partRow.PartID, destinationParentInfo.fileNameSPB, destinationParentInfo.directoryInfo.directoryRow.ID);

                            if (pastedPartRow != null)
                            {
                                pastedPartRow.Name = partName;
                                TreeNode tN = AddPartNode2(destinationParentInfo.fileNameINI, destinationParentInfo.fileNameSPB, cNode, pastedPartRow);
                                cNode.Expand();
                                this.SelectedNode = tN;
                            }
                        }

                        return;
                    }

                    // Otherwise the part is pasted on its own, and the source is deleted from its
                    // library only after the paste returned a row.
                    ZWPartsRow partRow = PastPart2Directory(sourceParentInfo.partRow.Name, sourceParentInfo.fileNameSPB, sourceParentInfo.partRow.PartID, destinationParentInfo.fileNameSPB, destinationParentInfo.directoryInfo.directoryRow.ID);

                    if (partRow != null)
                    {
                        partRow.Name = sourceParentInfo.partRow.Name;
                        TreeNode tN = AddPartNode2(destinationParentInfo.fileNameINI, destinationParentInfo.fileNameSPB, cNode, partRow);
                        cNode.Expand();
                        this.SelectedNode = tN;
                    }

                    if (partRow == null) return;

                    PartTreeNodeInfo cutPartNodeInfo = data.partTreeNode.Tag as PartTreeNodeInfo;
                    if (cutPartNodeInfo.nodeType == PartTreeNodeType.Part)
                    {
                        try
                        {
                            // The source row is deleted before its node is removed, so a failed
                            // deletion reports the error and leaves the node visible.
                            SPBHelper.DeletePart(cutPartNodeInfo.fileNameSPB, cutPartNodeInfo.partRow);
                            data.partTreeNode.Parent.Nodes.Remove(data.partTreeNode);
                        }
                        catch (Exception err)
                        {
                            MessageBox.Show(err.ToString());
                        }
                    }


                    data.partTreeNode.Remove();
                    this.itemCut = false;
                }
            }

        }
        /// <summary>
        /// Breadth-first copy of every part reachable through references from the given part into
        /// the destination library. IDs from GetRefPartIdList are queued; each dequeued part is
        /// skipped if missing from the source or if a part of the same name exists in the
        /// destination, otherwise pasted with PastPart2Directory2 and its own references queued.
        /// Example: A refers to B and C, B refers to D: the queue [B,C] becomes [C,D] after B is
        /// pasted.
        /// </summary>
        private void copyChildPart(TreeNode curNode, PartTreeNodeInfo partNodeInfo, PartTreeNodeInfo dirNodeInfo)
        {
    
            String partName = partNodeInfo.partRow.Name;
          
            try
            {
                Queue<int> refPartIdQueue = new Queue<int>();

                SPBHelper.GetRefPartIdList(partNodeInfo.fileNameSPB, partNodeInfo.partRow.PartID).ForEach(o =>
                {
                    refPartIdQueue.Enqueue(o);
                });

                // A part without references returns before any directory is created.
                if (refPartIdQueue.Count == 0) return;

                #region 获取或建立 模型子零件目录
                // All copies go into one child-part directory found or created beside the
                // destination; dirNodeInfo is replaced by that directory's tag so the pastes below
                // use its row ID.
                curNode = GetChildDir(curNode);
                dirNodeInfo = curNode.Tag as PartTreeNodeInfo;

                #endregion

                while (refPartIdQueue.Count > 0)
                {
                    // 取出 零件ID
                    int refPartId = refPartIdQueue.Dequeue();

                    // 提取零件
                    ZWPartsRow refPartRow = SPBHelper.GetPartsRow(partNodeInfo.fileNameSPB, refPartId);
                    if (refPartRow == null) continue;

                    // 获取零件名
                    string refPartName = refPartRow.Name;

                    // 检查是否在库中已经存在
                    ZWPartsRow existingPartRow = SPBHelper.GetPartsRow(dirNodeInfo.fileNameSPB, refPartName);
                    // A destination part with the same name is left as it is, and its references
                    // are not queued.
                    if (existingPartRow != null) continue;

                    // 在 curNode 下创建子节点菜单
                    List<int> refIdList = new List<int>();
                    ZWPartsRow newPartRow = PastPart2Directory2(refPartName, partNodeInfo.fileNameSPB, refPartId, dirNodeInfo.fileNameSPB, dirNodeInfo.directoryInfo.directoryRow.ID, out refIdList);

                    if (newPartRow == null) continue;
                    isNeedAfterLabelEdit = false;
                    AddPartNode2(dirNodeInfo.fileNameINI, dirNodeInfo.fileNameSPB, curNode, newPartRow);

                    // 将 refId 加入 Queue，进行迭代处理
                    refIdList.ForEach(o =>
                    {
                        refPartIdQueue.Enqueue(o);
                    });
                   
                }

                // 处理完成全部递归拷贝的子零件后，隐藏 curNode 目录节点 
                HideDir(curNode);
            }
            catch (Exception err)
            {
                // Any failure shows a message; parts already copied remain in the destination.
                MessageBox.Show(err.ToString());
            }
        }

        /// <summary>
        /// 检查零件是否已经存在于SPB中
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="partId"></param>
        /// <returns></returns>
        internal Boolean PartHasBeenReference(String fileNameSPB,  int partId)
        {
            // Scans every row of the SPB's entity base-part table and returns true when the value
            // at column index 2, formatted as text and parsed as an integer, equals partId. An
            // error, including a value that does not parse, is shown and gives false.
            try
            {
                ZWEntBasePartDataTable dtEntBasePart = SPBHelper.GetEntityBasePart(fileNameSPB);

                if (dtEntBasePart != null && dtEntBasePart.Rows.Count > 0)
                {

                    foreach (ZWEntBasePartRow row in dtEntBasePart)
                    {
                        if (Int32.Parse(String.Format("{0}", row[2])) == partId)
                        {
                            return true;
                        }
                    }
                }

            }
            catch (Exception err)
            {
                MessageBox.Show(err.ToString());
            }


            return false;
        }


        /// <summary>
        /// Puts a reference to the selected node on ClipboardHelper; paste reads that node's tag at
        /// paste time, so a rename or move of the source between copy and paste changes what gets
        /// pasted.
        /// </summary>
        internal void ClipData()
        {
            TreeNode cNode = GetCurrentNode();
            ClipboardHelper.SetData(new MyClipData() { partTreeNode = cNode });
        }

        /// <summary>
        /// Marks a single-part copy; clearing directorynode keeps paste off the directory path.
        /// </summary>
        internal void MenuItemCopy()
        {
            this.isCopy = true;
            this.isCopyAll = false;
            this.directorynode = null;
            this.itemCopy = true;
            this.itemCut = false;
            ClipData();
        }

        /// <summary>
        /// Same flags as copy but with itemCut set; nothing changes in storage or in the tree until
        /// paste.
        /// </summary>
        internal void toolStripMenuItemCut_Click(object sender, EventArgs e)
        {
            this.isCopy = true;
            this.isCopyAll = false;
            this.directorynode = null;
            this.itemCopy = false;
            this.itemCut = true;
            ClipData();
        }

        internal void MenuItemDeleteDirectory()
        {
            // Confirmation comes first; after a Yes, only directory nodes are deleted.
            if (MessageBox.Show(CtrlResources.Message9, CtrlResources.Message6, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No)
                return;

            TreeNode node = this.SelectedNode;
            if (node == null) return;

            PartTreeNodeInfo nodeInfo = node.Tag as PartTreeNodeInfo;
            if (nodeInfo.nodeType == PartTreeNodeType.Directory)
            {
                try
                {
                    // The directory is deleted from the SPB first, and its node is removed only if
                    // that succeeds.
                    SPBHelper.DeleteDirectory(nodeInfo.fileNameSPB, nodeInfo.directoryInfo);
                    node.Parent.Nodes.Remove(node);
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.ToString());
                }

            }
        }

        private void CompPartTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Part nodes get image 2 in both states when selected; AddPartNode sets only
            // ImageIndex, so otherwise a selected part would show the tree's default selected
            // image.
            TreeNode curNode = this.SelectedNode;
            if (curNode != null)
            {
                PartTreeNodeInfo nodeInfo = curNode.Tag as PartTreeNodeInfo;
                if (nodeInfo != null)
                {
                    if (nodeInfo.nodeType == PartTreeNodeType.Part)
                    {
                        curNode.SelectedImageIndex = 2;
                        curNode.ImageIndex = 2;
                    }
                }
            }
        }

        /// <summary>
        /// 重命名节点
        /// </summary>
        private void toolStripMenuItemRenamePart_Click(object sender, EventArgs e)
        {
            // Opens the label editor on a selected part or directory that has a parent;
            // isNeedAfterLabelEdit is not set, so OnAfterLabelEdit treats the result as a rename
            // and CompPartTree_AfterLabelEdit stores it.
            TreeNode currentNode = this.SelectedNode;
            if (currentNode != null)
            {
                PartTreeNodeInfo nodeInfo = currentNode.Tag as PartTreeNodeInfo;
                if (nodeInfo != null)
                {
                    if (nodeInfo.nodeType == PartTreeNodeType.Part)
                    {
                        if (currentNode != null && currentNode.Parent != null)
                        {
                            this.LabelEdit = true;

                            this.SelectedNode = currentNode;
                            this.LabelEdit = true;


                            // BeginEdit is skipped when the node is already being edited.
                            if (!currentNode.IsEditing)
                            {
                                currentNode.BeginEdit();
                            }
                        }
                    }
                    if (nodeInfo.nodeType == PartTreeNodeType.Directory)
                    {
                        if (currentNode != null && currentNode.Parent != null)
                        {
                            this.LabelEdit = true;

                            this.SelectedNode = currentNode;
                            this.LabelEdit = true;


                            if (!currentNode.IsEditing)
                            {
                                currentNode.BeginEdit();
                            }
                        }
                    }
                }

            }
        }

        private void CompPartTree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Raised from base.OnAfterLabelEdit after every edit; a null label means no change. A
            // tag with a part row gets the name saved by part ID, and a tag with directory info
            // gets the row's Name changed and UpdateDirectory called with that name and the row's
            // position.
            if (e.Label != null)
            {

                PartTreeNodeInfo nodeInfo = e.Node.Tag as PartTreeNodeInfo;
                if (nodeInfo != null)
                {
                    try
                    {
                        if (nodeInfo.partRow != null)
                        {
                            nodeInfo.partRow.Name = e.Label;
                            SPBHelper.UpdatePartsName(nodeInfo.fileNameSPB, nodeInfo.partRow.PartID, nodeInfo.partRow.Name);
                        }

                        if (nodeInfo.directoryInfo != null)
                        {
                            nodeInfo.directoryInfo.directoryRow.Name = e.Label;
                            SPBHelper.UpdateDirectory(nodeInfo.fileNameSPB, nodeInfo.directoryInfo.directoryRow.Name, nodeInfo.directoryInfo.directoryRow.Position);
                        }
                    }
                    catch (Exception c)
                    {
                        MessageBox.Show(c.ToString());
                    }
                }
            }
        }


        // 鼠标右键点击节点时，自动选中被点击的节点
        private void CompPartTree_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click selects the node under the pointer before the context menu opens,
            // because the Opening handler and every menu action read SelectedNode; clicking empty
            // space keeps the old selection.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                TreeNode t = this.GetNodeAt(e.X, e.Y);
                if (t != null)
                {
                    this.SelectedNode = t;
                }

            }
        }


        /// <summary>
        /// Swaps the selected part with the sibling above, first in storage and then in the tree.
        /// Each row is reread by ID and given the other's Position, e.g. positions 3 and 2 become 2
        /// and 3. A clone of the current node is then inserted at the previous node's index and the
        /// original removed: [A,B,C] with C selected becomes [A,C',B,C] and then [A,C',B].
        /// </summary>
        private void toolStripMenuItem_MoveUp_Click(object sender, System.EventArgs e)
        {
            if (this.SelectedNode == null)
            {
                MessageBox.Show(CtrlResources.Message2);
                this.Focus();
                return;
            }
            TreeNode curr = this.SelectedNode;
            PartTreeNodeInfo nodeInfoCurr = curr.Tag as PartTreeNodeInfo;
            TreeNode prev = curr.PrevNode;

            if (curr.PrevNode == null)
            {
                return;
            }
            PartTreeNodeInfo nodeInfoPrev = prev.Tag as PartTreeNodeInfo;
            // The sibling above must be a stored part; a directory or a part without a row above
            // stops the move.
            if (nodeInfoPrev == null || nodeInfoPrev.partRow == null)
            {
                return;
            }

            // Both positions are read before either update, since each is written into the other.
            int currPosition = nodeInfoCurr.partRow.Position;
            int prevPosition = nodeInfoPrev.partRow.Position;

            // step 1 : 修改数据，先修改数据
            try
            {
                //根据修改的前的Position获取当前修改零件和上移零件
                ZWPartsDataTable dtZWPartsNow = SPBHelper.GetParts(nodeInfoCurr.fileNameSPB, nodeInfoCurr.partRow.PartID);
                if (dtZWPartsNow != null && dtZWPartsNow.Rows.Count == 1)
                {
                    foreach (ZWPartsRow nRow in dtZWPartsNow)
                    {
                        //修改Current Node Position
                        SPBHelper.UpdatePartPosition(nodeInfoCurr.fileNameSPB, nRow.DirectoryID, nRow.PartID, prevPosition);
                        nodeInfoCurr.partRow.Position = prevPosition;
                    }
                }

                ZWPartsDataTable dtZWPartsPrev = SPBHelper.GetParts(nodeInfoPrev.fileNameSPB, nodeInfoPrev.partRow.PartID);
                if (dtZWPartsPrev != null && dtZWPartsPrev.Rows.Count == 1)
                {
                    foreach (ZWPartsRow sRow in dtZWPartsPrev)
                    {
                        //修改Prev Node Position
                        SPBHelper.UpdatePartPosition(nodeInfoPrev.fileNameSPB, sRow.DirectoryID, sRow.PartID, currPosition);
                        nodeInfoPrev.partRow.Position = currPosition;
                    }
                }

            }
            catch (Exception c_err)
            {
                // A storage error is shown, and the tree is still rearranged below.
                MessageBox.Show(c_err.ToString());
            }


            // step 2: 修改显示
            string textbak = curr.Name;
            // The swap exchanges the nodes' Name keys; each node keeps its own Text.
            curr.Name = prev.Name;
            prev.Name = textbak;

            TreeNode tn = (TreeNode)curr.Clone();
            if (curr.Parent == null)
            {
                this.Nodes.Insert(prev.Index, tn);
            }
            else
            {
                curr.Parent.Nodes.Insert(prev.Index, tn);
            }
            curr.Remove();

            // The clone becomes the selection because the original node has left the tree.
            this.SelectedNode = tn;
        }

        /// <summary>
        /// Mirror of the move-up handler: positions are swapped with the next sibling, then a clone
        /// of the next node is inserted at the current node's index and the next node removed, so
        /// [A,B,C] with A selected becomes [B',A,B,C] and then [B',A,C]; the selection stays on the
        /// current node.
        /// </summary>
        private void toolStripMenuItem_MoveDown_Click(object sender, System.EventArgs e)
        {
            if (this.SelectedNode == null)
            {
                MessageBox.Show(CtrlResources.Message2);
                this.Focus();
                return;
            }
            TreeNode curr = this.SelectedNode;
            PartTreeNodeInfo nodeInfoCurr = curr.Tag as PartTreeNodeInfo;
            TreeNode next = curr.NextNode;
            if (curr.NextNode == null)
            {
                return;
            }

            PartTreeNodeInfo nodeInfoNext = next.Tag as PartTreeNodeInfo;
            if (nodeInfoNext == null || nodeInfoNext.partRow == null)
            {
                return;
            }

            int currPosition = nodeInfoCurr.partRow.Position;
            int nextPosition = nodeInfoNext.partRow.Position;

            // step 1 : 修改数据，先修改数据
            try
            {
                //根据修改的前的Position获取当前修改零件和下移零件
                ZWPartsDataTable dtZWPartsNow = SPBHelper.GetParts(nodeInfoCurr.fileNameSPB, nodeInfoCurr.partRow.PartID);
                if (dtZWPartsNow != null && dtZWPartsNow.Rows.Count == 1)
                {
                    foreach (ZWPartsRow nRow in dtZWPartsNow)
                    {
                        //修改Current Node Position
                        SPBHelper.UpdatePartPosition(nodeInfoCurr.fileNameSPB, nRow.DirectoryID, nRow.PartID, nextPosition);
                        nodeInfoCurr.partRow.Position = nextPosition;
                    }
                }

                ZWPartsDataTable dtZWPartsPrev = SPBHelper.GetParts(nodeInfoNext.fileNameSPB, nodeInfoNext.partRow.PartID);
                if (dtZWPartsPrev != null && dtZWPartsPrev.Rows.Count == 1)
                {
                    foreach (ZWPartsRow sRow in dtZWPartsPrev)
                    {
                        //修改Next Node Position
                        SPBHelper.UpdatePartPosition(nodeInfoNext.fileNameSPB, sRow.DirectoryID, sRow.PartID, currPosition);
                        nodeInfoNext.partRow.Position = currPosition;
                    }
                }

            }
            catch (Exception c_err)
            {
                MessageBox.Show(c_err.ToString());
            }
            // step 2: 修改显示
            string textbak = curr.Name;
            curr.Name = next.Name;
            next.Name = textbak;

            TreeNode tn = (TreeNode)next.Clone();
            if (curr.Parent == null)
            {
                this.Nodes.Insert(curr.Index, tn);
            }
            else
            {
                curr.Parent.Nodes.Insert(curr.Index, tn);
            }
            next.Remove();


        }

        private void CompPartTree_DragDrop(object sender, DragEventArgs e)
        {
        }

        private void CompPartTree_DragOver(object sender, DragEventArgs e)
        {
        }

        private void CompPartTree_ItemDrag(object sender, ItemDragEventArgs e)
        {
        }


        /// <summary>
        /// 检查是否是子节点
        /// </summary>
        /// <param name="src"></param>
        /// <param name="des"></param>
        /// <returns></returns>
        private bool checkNode(TreeNode src, TreeNode des)
        {
            // Returns false when des is src or any node below it, and true otherwise; paste-all
            // uses it to refuse pasting a directory into itself or one of its subdirectories.
            // Example: for D with child E, checkNode(D, E) recurses into E, finds E equal to des
            // and returns false.
            if (src == des)
                return false;
            foreach (TreeNode nd in src.Nodes)
            {
                if (!checkNode(nd, des))
                    return false;
            }
            return true;

        }


        /// <summary>
        /// Moves an SPB root above its previous sibling: INIHelper swaps the two INI sections, then
        /// the section numbers in the two tags are swapped so each node still addresses its own
        /// library, and the tree is reordered with the same clone-insert-remove steps as the part
        /// moves.
        /// </summary>
        private void toolStripMenuItem_MoveUpSPB_Click(object sender, EventArgs e)
        {
            if (this.SelectedNode == null)
            {
                MessageBox.Show(CtrlResources.Message2);
                this.Focus();
                return;
            }
            TreeNode curr = this.SelectedNode;
            PartTreeNodeInfo nodeInfoCurr = curr.Tag as PartTreeNodeInfo;
            TreeNode prev = curr.PrevNode;
            if (curr.PrevNode == null)
            {
                return;
            }

            // The siblings of an SPB root are the other SPB roots under the same INI node, so the
            // previous node's tag also holds a section number.
            PartTreeNodeInfo nodeInfoPrev = prev.Tag as PartTreeNodeInfo;

            // Other node types change nothing.
            if(nodeInfoCurr.nodeType == PartTreeNodeType.SPBRoot)
            {
                INIHelper.SwapSPB(nodeInfoCurr.iniSectionNum, nodeInfoPrev.iniSectionNum);
                CommonHelper.Swap<int>(ref nodeInfoCurr.iniSectionNum, ref nodeInfoPrev.iniSectionNum);

                string textbak = curr.Name;
                curr.Name = prev.Name;
                prev.Name = textbak;

                TreeNode tn = (TreeNode)curr.Clone();
                if (curr.Parent == null)
                {
                    this.Nodes.Insert(prev.Index, tn);
                }
                else
                {
                    curr.Parent.Nodes.Insert(prev.Index, tn);
                }
                curr.Remove();

                this.SelectedNode = tn;

            }

        }

        /// <summary>
        /// Mirror of the SPB move-up handler for the next sibling: a clone of the next node is
        /// inserted at the current node's index, the next node removed, and the selection kept on
        /// the current node.
        /// </summary>
        private void toolStripMenuItem_MoveDownSPB_Click(object sender, EventArgs e)
        {
            if (this.SelectedNode == null)
            {
                MessageBox.Show(CtrlResources.Message2);
                this.Focus();
                return;
            }
            TreeNode curr = this.SelectedNode;
            PartTreeNodeInfo nodeInfoCurr = curr.Tag as PartTreeNodeInfo;
            TreeNode next = curr.NextNode;
            if (curr.NextNode == null)
            {
                return;
            }

            PartTreeNodeInfo nodeInfoNext= next.Tag as PartTreeNodeInfo;

            if (nodeInfoCurr.nodeType == PartTreeNodeType.SPBRoot)
            {
                INIHelper.SwapSPB(nodeInfoCurr.iniSectionNum, nodeInfoNext.iniSectionNum);
                CommonHelper.Swap<int>(ref nodeInfoCurr.iniSectionNum, ref nodeInfoNext.iniSectionNum);

                string textbak = curr.Name;
                curr.Name = next.Name;
                next.Name = textbak;


                TreeNode tn = (TreeNode)next.Clone();
                if (curr.Parent == null)
                {
                    this.Nodes.Insert(curr.Index, tn);
                }
                else
                {
                    curr.Parent.Nodes.Insert(curr.Index, tn);
                }
                next.Remove();

                this.SelectedNode = curr;


            }


        }
     
        /// <summary>
        /// 菜单：粘贴 全部
        /// </summary>
        internal void MenuItemAllPartPaste()
        {
            #region Sour 和 Dest  检查

            // Requires the directory recorded by the directory copy as source; the destination may
            // be an SPB root or a directory.
            PartTreeNodeInfo soureNodeInfo = directorynode.Tag as PartTreeNodeInfo;
            if (soureNodeInfo == null) return;

            PartTreeNodeInfo destNodeInfo = SelectedNode.Tag as PartTreeNodeInfo;
            if (destNodeInfo == null) return;

            if (soureNodeInfo.nodeType != PartTreeNodeType.Directory) return;
             
            if (destNodeInfo.nodeType != PartTreeNodeType.SPBRoot
                 && destNodeInfo.nodeType != PartTreeNodeType.Directory)
             return;

            #endregion
            #region 检查是不是自己的子节点
            // Refuses a destination that is the source directory or lies inside it.
            if (!checkNode(directorynode,GetCurrentNode()))
            {
                MessageBox.Show("The destination folder is a subfolder of the source folder");
                return;
            }
            #endregion
            isNeedAfterLabelEdit = false;

            // The directory maps come from the source library, since CopyAllChildPart looks up
            // source directory IDs to rebuild paths in the destination; this must run before
            // MenuItemPasteAllTreeNode.
            InitDirectoryDictinoary(soureNodeInfo.fileNameSPB);

            // Path equality decides whether referenced parts are copied along with each part.
            MenuItemPasteAllTreeNode(directorynode, SelectedNode,
                soureNodeInfo.fileNameSPB == destNodeInfo.fileNameSPB
                );
        }

        private void toolStripMenuItemAllPartPaste_Click(object sender, EventArgs e)
        {
            MenuItemAllPartPaste();
        }


        /// <summary>
        /// 菜单：复制 零件目录
        /// </summary>
        private void toolStripMenuItemAllPartCopy_Click(object sender, EventArgs e)
        {
            // Records the selected directory as the source of a whole-directory copy and enables
            // both paste items; itemCopy and itemCut keep their earlier values.
            this.isCopy = true;
            this.isCopyAll = true;
            ClipData();

            /** 获取当前选择的节点。作为源目录节点 */
            directorynode = GetCurrentNode();
        }


        /// <summary>
        /// 粘贴时递归拷贝目录树
        /// </summary>
        /// <param name="sourceNode"></param>
        /// <param name="destNode"></param>
        internal void MenuItemPasteAllTreeNode(TreeNode sourceNode, TreeNode destNode, Boolean isSameSPB)
        {

            /** Check Source Node is not null */
            PartTreeNodeInfo sourceNodeInfo = sourceNode.Tag as PartTreeNodeInfo;
            // Recursively copies the subtree as loaded in the tree: a directory source gets a
            // stored directory of the same text under destNode and each child is pasted into it,
            // while a part source is pasted into destNode's directory. Directories left out of the
            // tree when loading are not copied. Example: D holding part P and directory E with
            // part Q yields a copy of D holding P, and a copy of E holding Q.
            if (sourceNodeInfo == null) return;

            /**  Check Dest Node is not null */
            PartTreeNodeInfo destNodeInfo = destNode.Tag as PartTreeNodeInfo;
            if (destNodeInfo == null) return;

            // ROOT节点必须能进来
            if (sourceNodeInfo.nodeType == PartTreeNodeType.Directory)
            {
                #region 复制 零件目录

                /** 在目标库中创建 Directory 节点 */
                TreeNode destDirNode = MenuItemAddDirectoryToNode(destNode, sourceNode.Text);

                /** 将 dirTreeNode 数据库持久化 , 重名目录会自动创建新名称 */
                CreateDirectory(destDirNode);

                /** 递归对直接目录下的 ChildNode 进行 CreateTreeNode */
                foreach (TreeNode childSourceNode in sourceNode.Nodes)
                {
                    // 创建子节点
                    MenuItemPasteAllTreeNode(childSourceNode, destDirNode, isSameSPB);
                }

                #endregion
            }

            #region 1) 复制符合条件的零件

            if (sourceNodeInfo.nodeType == PartTreeNodeType.Part)
            {
                /* 否则执行零件粘贴操作*/

                String partName = sourceNodeInfo.partRow.Name;

                // 双库操作
                if (!isSameSPB)
                {
                    // Across libraries, the parts this part refers to are copied first into
                    // mirrored directory paths in the destination.
                    CopyAllChildPart(sourceNode, destNode);
                }
                // destNode here is a stored directory, whose row ID receives the part.
                ZWPartsRow partRow = PastPart2Directory(partName, sourceNodeInfo.fileNameSPB, sourceNodeInfo.partRow.PartID, destNodeInfo.fileNameSPB, destNodeInfo.directoryInfo.directoryRow.ID);

                if (partRow != null)
                {
                    partRow.Name = partName;

                    /** 针对当前目录层添加子节点文本 */
                    AddPartNode2(destNodeInfo.fileNameINI, destNodeInfo.fileNameSPB, destNode, partRow);
                }

            }

            #endregion 1) 复制符合条件的零件
        }


        /// <summary>
        /// 当复制零件时，将零件关联的子零件也自动拷贝过来
        /// </summary>
        /// <param name="sourceNode">源节点</param>
        /// <param name="destNode">目标节点</param>
        private void CopyAllChildPart(TreeNode sourceNode, TreeNode destNode)
        {
            // Copies every part reachable through references from the source part into the
            // destination library, breadth-first, placing each under the same directory path it
            // has in the source, rebuilt from the destination's SPB root. Parts missing from the
            // source or already present by name in the destination are skipped. dicIdtoName and
            // dicIdtoFather must already hold the source library's directories.
            PartTreeNodeInfo partInfo = sourceNode.Tag as PartTreeNodeInfo;
            if (partInfo == null) return;

            PartTreeNodeInfo dirInfo = destNode.Tag as PartTreeNodeInfo;

            if (dirInfo == null) return;

            // 1. 首先抓取符合条件的需要拷贝的被依赖零件

            // 2. 对依赖的零件进行迭代

            // step 1 : 查寻依赖零件。作为需要复制的零件
            // 提取全部的引用到的零件的ID
            Queue<int> idQueue = new Queue<int>();
            SPBHelper.GetRefPartIdList(partInfo.fileNameSPB, partInfo.partRow.PartID).ForEach(o =>
            {
                idQueue.Enqueue(o);
            });

            // 获取源起始节点
            GetSPBRootNode(sourceNode);
            // Mirrored paths start at the SPB root above destNode.
            TreeNode destRootNode = GetSPBRootNode(destNode);

            while (idQueue.Count > 0)
            {
                int id = idQueue.Dequeue();
                string refPartName = "";


                ZWPartsRow sourceNodeRoot = SPBHelper.GetPartsRow(partInfo.fileNameSPB, id);
                if (sourceNodeRoot == null) continue;
                refPartName = sourceNodeRoot.Name;

                ZWPartsRow existingPartRow = SPBHelper.GetPartsRow(dirInfo.fileNameSPB, refPartName);
                if (existingPartRow != null) continue;

                // step 2: 构造中间目录，首先根据 对象ID 按照相对位置构建 目标节点
                // 直到 SPB 根节点结束
                List<string> lstParent = GetDirList(sourceNodeRoot.Field<int>("DirectoryID"));
                TreeNode childDirNode = CreateChildPartDirNode(lstParent, destRootNode);

                PartTreeNodeInfo childDirNodeInfo = childDirNode.Tag as PartTreeNodeInfo;
                if (childDirNodeInfo == null) continue;

                /* step 3: 得到子零件目录 ， 将依赖的子零件复制到指定目录中 */
                {

                    List<int> childRootIdQueue = new List<int>();
                    ZWPartsRow item = PastPart2Directory2(refPartName, partInfo.fileNameSPB, id, dirInfo.fileNameSPB, childDirNodeInfo.directoryInfo.directoryRow.ID, out childRootIdQueue);

                    if (item != null)
                    {
                        AddPartNode2(dirInfo.fileNameINI, dirInfo.fileNameSPB, childDirNode, item);

                        // The pasted part's own references join the queue, so the copy follows
                        // references transitively; the name check at the top of the loop ends the
                        // walk at parts already present.
                        childRootIdQueue.ForEach(o =>
                        {
                            idQueue.Enqueue(o);
                        });

                    }

                }
            }
        }


        /// <summary>
        /// Private, 在指定SPB中创建目录树
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="destSPBNode"></param>
        /// <returns></returns>
        private TreeNode CreateChildPartDirNode(List<string> parent, TreeNode destSPBNode)
        {

            // Walks down from the given node one path segment at a time, taking the first child
            // whose Text matches and otherwise adding and storing a new directory, and returns the
            // deepest node reached; an empty path returns destSPBNode itself.
            TreeNode itemNode = destSPBNode;

            foreach (String s in parent)
            {
                Boolean HasExists = false;
                foreach (TreeNode i in itemNode.Nodes)
                {
                    if (i.Text == s)
                    {
                        HasExists = true;
                        itemNode = i;
                        break;
                    }
                }

                if (!HasExists)
                {
                    TreeNode childNode = MenuItemAddDirectoryToNode(itemNode, s);
                    CreateDirectory(childNode);
                    itemNode = childNode;
                }

            }

            return itemNode;
        }


        /// <summary>
        /// 由给定的 fatherId，构建目录节点树，以路径表示
        /// </summary>
        /// <param name="fatherId"></param>
        /// <returns></returns>
        private List<string> GetDirList(int fatherId)
        {
            // Climbs from a directory ID through dicIdtoFather, collecting names, until the ID is
            // not in the map or the parent ID is 0, then reverses the list into root-first order;
            // an unknown ID gives an empty list. Example: 7 "Bolts" with father 3, and 3 "Std"
            // with father 0, give ["Std","Bolts"].
            List<string> list = new List<string>();

            while (dicIdtoName.ContainsKey(fatherId))
            {
                list.Add(dicIdtoName[fatherId]);
                fatherId = dicIdtoFather[fatherId];
                if (fatherId == 0) break;
            }

            list.Reverse();
            return list;
        }

        private TreeNode FindNodeById(TreeNode node, int id)
        {
            // Depth-first search for the first part node with the given PartID; a node without a
            // PartTreeNodeInfo tag returns null without searching its children.
            PartTreeNodeInfo nodeinfo = node.Tag as PartTreeNodeInfo;

            if (nodeinfo == null) return null;

            if (nodeinfo.nodeType == PartTreeNodeType.Part)
            {
                if (nodeinfo.partRow.PartID == id)
                    return node;
            }

            foreach (TreeNode item in node.Nodes)
            {
                TreeNode childNode = FindNodeById(item, id);

                if (childNode != null)
                    return childNode;
            }
            return null;
        }

        /// <summary>
        /// 获取指定节点的 SPBRootNode
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private TreeNode GetSPBRootNode(TreeNode node)
        {
            // Climbs from the node's parent upward and stops at the first SPB root; a node that is
            // itself an SPB root therefore yields its INI parent, a node with no parent is
            // returned as it is, and when no SPB root is found the topmost ancestor is returned.
            TreeNode itemNode = node;

            while (itemNode.Parent != null)
            {
                itemNode = itemNode.Parent;

                PartTreeNodeInfo itemNodeInfo = itemNode.Tag as PartTreeNodeInfo;
                if (itemNodeInfo == null) continue;

                if (itemNodeInfo.nodeType == PartTreeNodeType.SPBRoot)
                    break;
            }

            return itemNode;
        }

        private void toolStripMenuItemMoveDownToThere_Click(object sender, EventArgs e)
        {
            // Places the marked node just after the selected sibling. Example: [A,B,C,D] with D
            // marked and B selected: B is above D, so the target is C and MoveNodePosition inserts
            // D before C, giving [A,B,D,C]. When the selection is below the mark, the selection
            // itself is the target and MoveNodePosition shifts past it.
            if (moveTreeNodeFrom == null) return;

            try
            {
                if (this.SelectedNode.Index < moveTreeNodeFrom.Index)
                {
                    MoveNode(this.SelectedNode.NextNode);
                }
                else
                {
                    MoveNode(this.SelectedNode);
                }
            }
            catch (Exception c_err)
            {
                MessageBox.Show(c_err.ToString());
            }
        }

        private void toolStripMenuItemMoveUpToThere_Click(object sender, EventArgs e)
        {
            // Places the marked node just before the selected sibling. Example: [A,B,C,D] with A
            // marked and C selected: C is below A, so the target is B, which MoveNodePosition
            // shifts to C, giving [B,A,C,D]. When the selection is above the mark, the node is
            // inserted directly before the selection.
            if (moveTreeNodeFrom == null) return;

            try
            {
                if (this.SelectedNode.Index > moveTreeNodeFrom.Index)
                {
                    MoveNode(this.SelectedNode.PrevNode);
                }
                else
                {
                    MoveNode(this.SelectedNode);
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.ToString());
            }

        }

        private void toolStripMenuItemMove_Click(object sender, EventArgs e)
        {
            // Only marks the node; nothing moves until one of the "to there" items is chosen.
            moveTreeNodeFrom = SelectedNode;
        }

        /// <summary>
        /// Looks among the children of node's parent for one whose text is the child-part directory
        /// name and returns it; otherwise adds one with MenuItemAddDirectory(String), which places
        /// it under the selected node, and stores it with CreateDirectory.
        /// </summary>
        TreeNode GetChildDir(TreeNode node)
        {
            foreach (TreeNode item in node.Parent.Nodes)
            {
                if (item.Text == CtrlResources.StringChildPart)
                {
                    return item;
                }
            }
            TreeNode nodeNew;
            isNeedAfterLabelEdit = false;
            nodeNew = this.MenuItemAddDirectory(CtrlResources.StringChildPart);
            CreateDirectory(nodeNew);
            return nodeNew;
        }
        /// <summary>
        /// Marks the directory hidden through the same name-and-position lookup as the hide menu
        /// item and removes its node, so copied child parts stay out of view until "show all
        /// directories" reloads the library.
        /// </summary>
        private void HideDir(TreeNode node)
        {
            try
            {
                TreeNode nodeCurrent = node;
                PartTreeNodeInfo nodeInfo = nodeCurrent.Tag as PartTreeNodeInfo;
              

                //两参数方法隐藏有问题 ，根据名称来有可能有重复  
                ZWPartDirectoryDataTable dt = SPBHelper.GetPartDirectory(nodeInfo.fileNameSPB, nodeInfo.directoryInfo.directoryRow.Name, nodeInfo.directoryInfo.directoryRow.Position);

                if (dt != null && dt.Rows.Count == 1 && nodeInfo.nodeType == PartTreeNodeType.Directory)
                {
                    dt[0].IsHide = 1;
                    SPBHelper.UpdateDirectoryRow(nodeInfo.fileNameSPB, dt[0]);

                    nodeCurrent.Parent.Nodes.Remove(nodeCurrent);
                }
            }
            catch (Exception c_err)
            {
                MessageBox.Show(c_err.ToString());
            }


        }
 
        private void MoveNode(TreeNode to)
        {
            // A target equal to the marked node does nothing and keeps the mark; otherwise the
            // node is moved and selected, and the mark is cleared.
            if (this.moveTreeNodeFrom == to) return;

            MoveNodePosition(moveTreeNodeFrom, to);
            this.SelectedNode = moveTreeNodeFrom;
            this.moveTreeNodeFrom = null;
                 
        }

        /// <summary>
        /// 移动节点到指定的另一个节点前面
        /// </summary>
        /// <param name="from">被移动的节点</param>
        /// <param name="to">目的节点</param>
        /// <returns></returns>
        private void MoveNodePosition(TreeNode from, TreeNode to)
        {
            // When from is above to, the target shifts to to's next sibling so from lands just
            // after to: [A,B,C,D] moving A to C gives [B,C,A,D], while moving D to B gives
            // [A,D,B,C]. Afterwards every sibling is numbered 1 to n by tree index, the old-to-new
            // part positions are mapped, applied to the directory's stored part rows by old
            // position and saved with UpdatePart.
            if (from.Index < to.Index)
            {
                to = to.NextNode;
            }
            TreeNode parent = from.Parent;
            from.Remove();
            // A null target means from moves past the last sibling, so it is appended.
            if (to == null)
                parent.Nodes.Add(from);
            else
                parent.Nodes.Insert(to.Index, from);
            // Example: parts at positions 1, 2, 3 reordered from [A,B,C] to [C,A,B] give the map
            // {3:1, 1:2, 2:3}.
            Dictionary<int, int> dic = new Dictionary<int, int>();
            for (int i = 0; i < parent.Nodes.Count; i++)
            {
                // The index counts directory siblings too, so a part listed after one directory
                // gets position 2.
                PartTreeNodeInfo nodeinfo = parent.Nodes[i].Tag as PartTreeNodeInfo;
                if (nodeinfo.nodeType == PartTreeNodeType.Part)
                {
                    dic[nodeinfo.partRow.Position] = i + 1;
                    nodeinfo.partRow.Position = i + 1;
                }
                else if (nodeinfo.nodeType == PartTreeNodeType.Directory)
                {
                    nodeinfo.directoryInfo.directoryRow.Position = i + 1;
                }

            }

            PartTreeNodeInfo nodeInfo = from.Tag as PartTreeNodeInfo;
            ZWPartsDataTable dt = SPBHelper.GetPartsPositionByDirectoryID(nodeInfo.fileNameSPB, nodeInfo.partRow.DirectoryID);
            foreach (ZWPartsRow row in dt)
            {
                int position = row.Position;
                if (dic.ContainsKey(position))
                    row.Position = dic[position];
            }
            SPBHelper.UpdatePart(nodeInfo.fileNameSPB, dt);
        }


        private void toolStripMenuItemTest_Click(object sender, EventArgs e)
        {
            PartTreeNodeInfo nodeInfo = this.SelectedNode.Tag as PartTreeNodeInfo;
            ZWPartsDataTable dt = SPBHelper.GetPartsPositionByDirectoryID(nodeInfo.fileNameSPB, nodeInfo.partRow.DirectoryID);
            int i = this.SelectedNode.Index;
        }

        /// <summary>
        /// 初始化目录Dictinoary
        /// </summary>
        /// <param name="fileNameSPB"></param>
        private void InitDirectoryDictinoary(String fileNameSPB)
        {
            // Rebuilds both maps from every directory row of the library, reading the ID, FatherID
            // and Name columns; a duplicate ID makes Add throw.
            dicIdtoName.Clear();
            dicIdtoFather.Clear();
            ZWPartDirectoryDataTable dt = SPBHelper.GetPartDirectory(fileNameSPB);
            foreach (ZWPartDirectoryRow row in dt)
            {
                int id = row.Field<int>("ID");
                int fatherId = row.Field<int>("FatherID");
                String textName = row.Field<string>("Name");

                dicIdtoName.Add(id, textName);
                dicIdtoFather.Add(id, fatherId);
            }


        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds every menu item created in InitializeComponent; the Opening handler clears it and
        /// re-adds only the items that fit the selected node.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddDirectory;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeleteDirectory;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddSPB;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeleteSPB;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPaste;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeletePart;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddPart;
        /// <summary>
        /// Images 0, 1 and 2 are the closed-directory, opened-directory and part pictures used by
        /// the expand, collapse and part-node code.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRenamePart;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHideDirectory;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShowDirectory;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_MoveUp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_MoveDown;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCut;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAllPartCopy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAllPartPaste;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMove;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMoveUpToThere;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMoveDownToThere;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_MoveUpSPB;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_MoveDownSPB;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHideSPB;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShowAllSPB;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuShowAllDirectory;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemImport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTest;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the menu items and attaches their Click handlers, loads imageList1 from
        /// resources as both ImageList and StateImageList, turns LabelEdit on from the start and
        /// attaches the tree's event handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompPartTree));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemAddDirectory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDeleteDirectory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHideDirectory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemShowDirectory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAddSPB = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDeleteSPB = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDeletePart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAddPart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRenamePart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MoveUp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAllPartCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAllPartPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMoveUpToThere = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMoveDownToThere = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MoveUpSPB = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MoveDownSPB = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHideSPB = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemShowAllSPB = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuShowAllDirectory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemImport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTest = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAddDirectory,
            this.toolStripMenuItemDeleteDirectory,
            this.toolStripMenuItemHideDirectory,
            this.toolStripMenuItemShowDirectory,
            this.toolStripMenuItemAddSPB,
            this.toolStripMenuItemDeleteSPB,
            this.toolStripMenuItemCopy,
            this.toolStripMenuItemCut,
            this.toolStripMenuItemPaste,
            this.toolStripMenuItemDeletePart,
            this.toolStripMenuItemAddPart,
            this.toolStripMenuItemRenamePart,
            this.toolStripMenuItem_MoveUp,
            this.toolStripMenuItem_MoveDown,
            this.toolStripMenuItemAllPartCopy,
            this.toolStripMenuItemAllPartPaste,
            this.toolStripMenuItemMove,
            this.toolStripMenuItemMoveUpToThere,
            this.toolStripMenuItemMoveDownToThere,
            this.toolStripMenuItem_MoveUpSPB,
            this.toolStripMenuItem_MoveDownSPB,
            this.toolStripMenuItemHideSPB,
            this.toolStripMenuItemShowAllSPB,
            this.toolStripMenuShowAllDirectory,
            this.toolStripMenuItemImport,
            this.toolStripMenuItemTest});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // toolStripMenuItemAddDirectory
            // 
            resources.ApplyResources(this.toolStripMenuItemAddDirectory, "toolStripMenuItemAddDirectory");
            this.toolStripMenuItemAddDirectory.Name = "toolStripMenuItemAddDirectory";
            this.toolStripMenuItemAddDirectory.Click += new System.EventHandler(this.toolStripMenuItemAddDirectory_Click);
            // 
            // toolStripMenuItemDeleteDirectory
            // 
            resources.ApplyResources(this.toolStripMenuItemDeleteDirectory, "toolStripMenuItemDeleteDirectory");
            this.toolStripMenuItemDeleteDirectory.Name = "toolStripMenuItemDeleteDirectory";
            this.toolStripMenuItemDeleteDirectory.Click += new System.EventHandler(this.toolStripMenuItemDeleteDirectory_Click);
            // 
            // toolStripMenuItemHideDirectory
            // 
            resources.ApplyResources(this.toolStripMenuItemHideDirectory, "toolStripMenuItemHideDirectory");
            this.toolStripMenuItemHideDirectory.Name = "toolStripMenuItemHideDirectory";
            this.toolStripMenuItemHideDirectory.Click += new System.EventHandler(this.toolStripMenuItemHideDirectory_Click);
            // 
            // toolStripMenuItemShowDirectory
            // 
            resources.ApplyResources(this.toolStripMenuItemShowDirectory, "toolStripMenuItemShowDirectory");
            this.toolStripMenuItemShowDirectory.Name = "toolStripMenuItemShowDirectory";
            this.toolStripMenuItemShowDirectory.Click += new System.EventHandler(this.toolStripMenuItemShowDirectory_Click);
            // 
            // toolStripMenuItemAddSPB
            // 
            resources.ApplyResources(this.toolStripMenuItemAddSPB, "toolStripMenuItemAddSPB");
            this.toolStripMenuItemAddSPB.Name = "toolStripMenuItemAddSPB";
            this.toolStripMenuItemAddSPB.Click += new System.EventHandler(this.toolStripMenuItemAddSPB_Click);
            // 
            // toolStripMenuItemDeleteSPB
            // 
            resources.ApplyResources(this.toolStripMenuItemDeleteSPB, "toolStripMenuItemDeleteSPB");
            this.toolStripMenuItemDeleteSPB.Name = "toolStripMenuItemDeleteSPB";
            this.toolStripMenuItemDeleteSPB.Click += new System.EventHandler(this.toolStripMenuItemDeleteSPB_Click);
            // 
            // toolStripMenuItemCopy
            // 
            resources.ApplyResources(this.toolStripMenuItemCopy, "toolStripMenuItemCopy");
            this.toolStripMenuItemCopy.Name = "toolStripMenuItemCopy";
            this.toolStripMenuItemCopy.Click += new System.EventHandler(this.toolStripMenuItemCopy_Click);
            // 
            // toolStripMenuItemCut
            // 
            resources.ApplyResources(this.toolStripMenuItemCut, "toolStripMenuItemCut");
            this.toolStripMenuItemCut.Name = "toolStripMenuItemCut";
            this.toolStripMenuItemCut.Click += new System.EventHandler(this.toolStripMenuItemCut_Click);
            // 
            // toolStripMenuItemPaste
            // 
            resources.ApplyResources(this.toolStripMenuItemPaste, "toolStripMenuItemPaste");
            this.toolStripMenuItemPaste.Name = "toolStripMenuItemPaste";
            this.toolStripMenuItemPaste.Click += new System.EventHandler(this.toolStripMenuItemPaste_Click);
            // 
            // toolStripMenuItemDeletePart
            // 
            resources.ApplyResources(this.toolStripMenuItemDeletePart, "toolStripMenuItemDeletePart");
            this.toolStripMenuItemDeletePart.Name = "toolStripMenuItemDeletePart";
            this.toolStripMenuItemDeletePart.Click += new System.EventHandler(this.toolStripMenuItemDeletePart_Click);
            // 
            // toolStripMenuItemAddPart
            // 
            resources.ApplyResources(this.toolStripMenuItemAddPart, "toolStripMenuItemAddPart");
            this.toolStripMenuItemAddPart.Name = "toolStripMenuItemAddPart";
            this.toolStripMenuItemAddPart.Click += new System.EventHandler(this.toolStripMenuItemAddPart_Click);
            // 
            // toolStripMenuItemRenamePart
            // 
            resources.ApplyResources(this.toolStripMenuItemRenamePart, "toolStripMenuItemRenamePart");
            this.toolStripMenuItemRenamePart.Name = "toolStripMenuItemRenamePart";
            this.toolStripMenuItemRenamePart.Click += new System.EventHandler(this.toolStripMenuItemRenamePart_Click);
            // 
            // toolStripMenuItem_MoveUp
            // 
            resources.ApplyResources(this.toolStripMenuItem_MoveUp, "toolStripMenuItem_MoveUp");
            this.toolStripMenuItem_MoveUp.Name = "toolStripMenuItem_MoveUp";
            this.toolStripMenuItem_MoveUp.Click += new System.EventHandler(this.toolStripMenuItem_MoveUp_Click);
            // 
            // toolStripMenuItem_MoveDown
            // 
            resources.ApplyResources(this.toolStripMenuItem_MoveDown, "toolStripMenuItem_MoveDown");
            this.toolStripMenuItem_MoveDown.Name = "toolStripMenuItem_MoveDown";
            this.toolStripMenuItem_MoveDown.Click += new System.EventHandler(this.toolStripMenuItem_MoveDown_Click);
            // 
            // toolStripMenuItemAllPartCopy
            // 
            resources.ApplyResources(this.toolStripMenuItemAllPartCopy, "toolStripMenuItemAllPartCopy");
            this.toolStripMenuItemAllPartCopy.Name = "toolStripMenuItemAllPartCopy";
            this.toolStripMenuItemAllPartCopy.Click += new System.EventHandler(this.toolStripMenuItemAllPartCopy_Click);
            // 
            // toolStripMenuItemAllPartPaste
            // 
            resources.ApplyResources(this.toolStripMenuItemAllPartPaste, "toolStripMenuItemAllPartPaste");
            this.toolStripMenuItemAllPartPaste.Name = "toolStripMenuItemAllPartPaste";
            this.toolStripMenuItemAllPartPaste.Click += new System.EventHandler(this.toolStripMenuItemAllPartPaste_Click);
            // 
            // toolStripMenuItemMove
            // 
            resources.ApplyResources(this.toolStripMenuItemMove, "toolStripMenuItemMove");
            this.toolStripMenuItemMove.Name = "toolStripMenuItemMove";
            this.toolStripMenuItemMove.Click += new System.EventHandler(this.toolStripMenuItemMove_Click);
            // 
            // toolStripMenuItemMoveUpToThere
            // 
            resources.ApplyResources(this.toolStripMenuItemMoveUpToThere, "toolStripMenuItemMoveUpToThere");
            this.toolStripMenuItemMoveUpToThere.Name = "toolStripMenuItemMoveUpToThere";
            this.toolStripMenuItemMoveUpToThere.Click += new System.EventHandler(this.toolStripMenuItemMoveUpToThere_Click);
            // 
            // toolStripMenuItemMoveDownToThere
            // 
            resources.ApplyResources(this.toolStripMenuItemMoveDownToThere, "toolStripMenuItemMoveDownToThere");
            this.toolStripMenuItemMoveDownToThere.Name = "toolStripMenuItemMoveDownToThere";
            this.toolStripMenuItemMoveDownToThere.Click += new System.EventHandler(this.toolStripMenuItemMoveDownToThere_Click);
            // 
            // toolStripMenuItem_MoveUpSPB
            // 
            resources.ApplyResources(this.toolStripMenuItem_MoveUpSPB, "toolStripMenuItem_MoveUpSPB");
            this.toolStripMenuItem_MoveUpSPB.Name = "toolStripMenuItem_MoveUpSPB";
            this.toolStripMenuItem_MoveUpSPB.Click += new System.EventHandler(this.toolStripMenuItem_MoveUpSPB_Click);
            // 
            // toolStripMenuItem_MoveDownSPB
            // 
            resources.ApplyResources(this.toolStripMenuItem_MoveDownSPB, "toolStripMenuItem_MoveDownSPB");
            this.toolStripMenuItem_MoveDownSPB.Name = "toolStripMenuItem_MoveDownSPB";
            this.toolStripMenuItem_MoveDownSPB.Click += new System.EventHandler(this.toolStripMenuItem_MoveDownSPB_Click);
            // 
            // toolStripMenuItemHideSPB
            // 
            resources.ApplyResources(this.toolStripMenuItemHideSPB, "toolStripMenuItemHideSPB");
            this.toolStripMenuItemHideSPB.Name = "toolStripMenuItemHideSPB";
            this.toolStripMenuItemHideSPB.Click += new System.EventHandler(this.toolStripMenuItemHideSPB_Click);
            // 
            // toolStripMenuItemShowAllSPB
            // 
            resources.ApplyResources(this.toolStripMenuItemShowAllSPB, "toolStripMenuItemShowAllSPB");
            this.toolStripMenuItemShowAllSPB.Name = "toolStripMenuItemShowAllSPB";
            this.toolStripMenuItemShowAllSPB.Click += new System.EventHandler(this.toolStripMenuItemShowAllSPB_Click);
            // 
            // toolStripMenuShowAllDirectory
            // 
            resources.ApplyResources(this.toolStripMenuShowAllDirectory, "toolStripMenuShowAllDirectory");
            this.toolStripMenuShowAllDirectory.Name = "toolStripMenuShowAllDirectory";
            this.toolStripMenuShowAllDirectory.Click += new System.EventHandler(this.toolStripMenuShowAllDirectory_Click);
            // 
            // toolStripMenuItemImport
            // 
            resources.ApplyResources(this.toolStripMenuItemImport, "toolStripMenuItemImport");
            this.toolStripMenuItemImport.Name = "toolStripMenuItemImport";
            this.toolStripMenuItemImport.Click += new System.EventHandler(this.toolStripMenuItemImport_Click);
            // 
            // toolStripMenuItemTest
            // 
            resources.ApplyResources(this.toolStripMenuItemTest, "toolStripMenuItemTest");
            this.toolStripMenuItemTest.Name = "toolStripMenuItemTest";
            this.toolStripMenuItemTest.Click += new System.EventHandler(this.toolStripMenuItemTest_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "partTreeClosed.bmp");
            this.imageList1.Images.SetKeyName(1, "partTreeOpened.bmp");
            this.imageList1.Images.SetKeyName(2, "partTreePart.bmp");
            // 
            // CompPartTree
            // 
            resources.ApplyResources(this, "$this");
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.ImageList = this.imageList1;
            this.LabelEdit = true;
            this.LineColor = System.Drawing.Color.Black;
            this.ShowNodeToolTips = true;
            this.StateImageList = this.imageList1;
            this.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.CompPartTree_AfterLabelEdit);
            this.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.CompPartTree_AfterCollapse);
            this.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.CompPartTree_AfterExpand);
            this.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.CompPartTree_ItemDrag);
            this.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.CompPartTree_AfterSelect);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.CompPartTree_DragDrop);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.CompPartTree_DragOver);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CompPartTree_MouseDown);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
