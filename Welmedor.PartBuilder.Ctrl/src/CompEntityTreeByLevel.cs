/*
 * Shows one part's entities in a tree grouped into directories, and lets the user add, delete,
 * rename and move those directories. ShowEntityTree builds the view from the part's directory
 * rows, loaded through SPBHelper, and from the entity table passed in. It must run before any
 * menu, drag or rename handler, because those use the tables, file name and part row it stores.
 * Each change is written to the in-memory row and then the whole table is saved through SPBHelper.
 * Every node carries an EntityTreeNodeInfo in Tag that marks it as root, directory or entity.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Ctrl
{
    public partial class CompEntityTreeByLevel:CompEntityTreeByOrder
    {
        /// <summary>
        /// Id and Position for the next directory made by the Add menu; SetNextID sets them on each
        /// rebuild, and each use post-increments them.
        /// </summary>
        private int nextID;
        private int nextPosition;
        /// <summary>
        /// Directory rows of the current part; directory nodes hold these same rows, so an edit
        /// through a node and the following save act on one table.
        /// </summary>
        private ZWPartEntitiesTreeDataTable dtEntityTree;
        private ZWPartsRow m_partRow;
        private ZWPartEntitiesDataTable dtEntity;
        /// <summary>
        /// Set to this control in the constructor; the handlers reach the tree through it.
        /// </summary>
        private TreeView treeView1;
        /// <summary>
        /// Entity to select after the next ShowEntityTree; see EntityNodeInfo.
        /// </summary>
        private EntityTreeNodeInfo entityNodeInfo;
        private string fileNameSPB = string.Empty;

        public CompEntityTreeByLevel()
        {
            InitializeComponent();

            treeView1 = this;
            AllowDrop = true;

            // Owner-drawn text lets DrawNode replace the selection look while other nodes fall
            // back to default drawing.
            DrawMode = TreeViewDrawMode.OwnerDrawText;
            DrawNode += CompLevelEntityTree_DrawNode;
        }

        /// <summary>
        /// 为树视图设置选中节点和焦点节点的样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompLevelEntityTree_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // 设置选中节点的样式
            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                // A selected node gets a dark blue fill with white text, whether or not the tree
                // has focus.
                e.Graphics.FillRectangle(System.Drawing.Brushes.DarkBlue, e.Node.Bounds);
                System.Drawing.Font nodeFont = e.Node.NodeFont;
                if (nodeFont == null) nodeFont = ((TreeView)sender).Font;
                e.Graphics.DrawString(e.Node.Text, nodeFont, System.Drawing.Brushes.White, System.Drawing.Rectangle.Inflate(e.Bounds, 2, 0));
            }
            else
            {
                e.DrawDefault = true;
            }

            // 设置聚焦节点的样式
            if ((e.State & TreeNodeStates.Focused) != 0)
            {
                // A dotted black frame one pixel smaller than the node bounds marks the focused
                // node, keeping the right and bottom edges inside the node area.
                using (System.Drawing.Pen focusPen = new System.Drawing.Pen(System.Drawing.Color.Black))
                {
                    focusPen.DashStyle = DashStyle.Dot;
                    System.Drawing.Rectangle focusBounds = e.Node.Bounds;
                    focusBounds.Size = new System.Drawing.Size(focusBounds.Width - 1, focusBounds.Height - 1);
                    e.Graphics.DrawRectangle(focusPen, focusBounds);
                }
            }
        }
        #region " Properties "

        /// <summary>
        /// ShowEntityTree uses only entityRow.EntityID from this, and matches it only against
        /// entities placed directly under the root.
        /// </summary>
        public EntityTreeNodeInfo EntityNodeInfo
        {
            get { return entityNodeInfo; }
            set { entityNodeInfo = value; }
        } 
        #endregion

        #region" 事件"

        /// <summary>
        /// Each drag stage runs the base class handling first and then the matching handler in the
        /// drag region.
        /// </summary>
        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            treeView1_ItemDrag(this, e);
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            base.OnDragOver(drgevent);
            treeView1_DragOver(this, drgevent);
        }

        

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);
            treeView1_DragDrop(this, drgevent);
        }


        /// <summary>
        /// 根据实体类型为树节点对象设置图标
        /// </summary>
        /// <param name="treeNode"></param>
        /// <param name="entityType"></param>
        internal void SetTreeNodeImageIndex(TreeNode treeNode, int entityType)
        {
            if (treeNode == null)
                return;
            // The image index is type − 1: type 1 uses partEntity1_Line.ico at index 0, and type
            // 27 uses partEntity27_BasePart.ico at index 26. Type 0 passes this check and yields
            // -1. Types outside 0..27 leave the icons unchanged.
            if (entityType < 0 || entityType > 27)
                return;

            int imageIndex = entityType - 1;
            treeNode.ImageIndex = imageIndex;
            treeNode.SelectedImageIndex = imageIndex;
        }
        
        /// <summary>
        /// 显示零件实体树
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="partRow"></param>
        /// <param name="dtEntity"></param>
        public void ShowEntityTree(string fileNameSPB, ZWPartsRow partRow, ZWPartEntitiesDataTable dtEntity)
        {
            m_partRow = partRow;
            this.fileNameSPB = fileNameSPB;
            this.dtEntity = dtEntity;

            // 创建根节点
            treeView1.Nodes.Clear();
            // The root is labelled with the part name and uses index 28, the partEntityRoot.ico
            // key.
            TreeNode rootNode = treeView1.Nodes.Add(partRow.Name);
            rootNode.Tag = new EntityTreeNodeInfo(EntityTreeNodeType.Root);

            // 设置根节点图标
            rootNode.ImageIndex = 28;
            rootNode.SelectedImageIndex = 28;

            // 建节点目录树
            dtEntityTree = SPBHelper.GetEntityTree(fileNameSPB, partRow.PartID);
            // All directory nodes are made first, keyed by NodeID, so the second pass can attach a
            // child whatever order its parent came in. A duplicate NodeID keeps the last row. The
            // sorted keys add siblings in ascending NodeID order.
            System.Collections.Generic.SortedDictionary<int, TreeNode> dirNodeList
                = new System.Collections.Generic.SortedDictionary<int, TreeNode>();

            foreach (ZWPartEntitiesTreeRow row in dtEntityTree)
            {
                var tn = new TreeNode(row.NodeName);
                tn.Tag = new EntityTreeNodeInfo(row);

                dirNodeList[row.NodeID] = tn;
            }

            foreach (var item in dirNodeList)
            {
                ZWPartEntitiesTreeRow row = ((EntityTreeNodeInfo)item.Value.Tag).entityTree;
                // Directories with no father or father 0 go under the root, with closed icon 30
                // and opened icon 29 when selected.
                if (row.IsFatherNodeIDNull() || row.FatherNodeID == 0)
                {
                    var nn = item.Value;
                    nn.ImageIndex = 30;
                    nn.SelectedImageIndex = 29;
                    rootNode.Nodes.Add(nn);
                }
                else
                {
                    TreeNode ft = null;
                    // A directory whose father id matches no loaded row is attached nowhere, so it
                    // is not shown.
                    if (dirNodeList.TryGetValue(row.FatherNodeID, out ft))
                    {
                        ft.Nodes.Add(item.Value);
                    }
                }
            }

            // 获得要定位的树节点
            TreeNode targetNode = null;
            int entityId = -1;
            if (entityNodeInfo != null && entityNodeInfo.entityRow != null)
            {
                entityId = entityNodeInfo.entityRow.EntityID;
            }

            // 添加实体节点
            foreach (ZWPartEntitiesRow row in dtEntity)
            {
                var tn = new TreeNode(row.Name);
                tn.Tag = new EntityTreeNodeInfo(row, fileNameSPB);

                // Entities with NodeID null or 0 sit directly under the root, and only these can
                // become the node to select.
                if (row.IsNodeIDNull() || row.NodeID == 0)
                {
                    SetTreeNodeImageIndex(tn, row.EntityType);
                    rootNode.Nodes.Add(tn);

                    //获取要定位的树节点
                    if (row.EntityID == entityId)
                    {
                        targetNode = tn;
                    }

                    continue;
                }

                TreeNode nodeParent = null;
                // An entity that points at an unknown directory is shown under the root rather
                // than dropped.
                if (dirNodeList.TryGetValue(row.NodeID, out nodeParent))
                {
                    SetTreeNodeImageIndex(tn, row.EntityType);
                    nodeParent.Nodes.Add(tn);
                }
                else
                {
                    SetTreeNodeImageIndex(tn, row.EntityType);
                    rootNode.Nodes.Add(tn);
                }
            }

            rootNode.Expand();

            // The root is expanded first so the target can be scrolled into view with
            // EnsureVisible.
            if (targetNode != null)
            {
                this.SelectedNode = targetNode;
                targetNode.EnsureVisible();
            }

            //设置id及顺序
            SetNextID();
        }

        /// <summary>
        /// 设置下一个id及顺序
        /// </summary>
        private void SetNextID()
        {
            //计算下一个
            nextID = CommonHelper.ComputeNext(dtEntityTree, "NodeID");
            // Both counters come from the freshly loaded dtEntityTree, so directories added later
            // continue from these values.
            nextPosition = CommonHelper.ComputeNext(dtEntityTree, "[Position]");
        }

        /// <summary>
        /// 更新实体节点的父节点id,规定只能 目录/根节点 为实体的父节点
        /// </summary>
        /// <param name="sourceInfo"></param>
        /// <param name="targetInfo"></param>
        private void UpdateData(EntityTreeNodeInfo sourceInfo, EntityTreeNodeInfo targetInfo)
        {
            //暂时规定只能 目录/根节点 为实体的父节点
            int targetId = 0;
            // Only a directory target gives an id; root and entity targets leave 0, which
            // ShowEntityTree reads as directly under the root.
            switch (targetInfo.nodeType)
            {
                case EntityTreeNodeType.Dir:
                    targetId = targetInfo.entityTree.NodeID;
                    break;
                case EntityTreeNodeType.Entity:
                    break;
                case EntityTreeNodeType.Root:
                    break;
                default:
                    break;
            }

            // A dragged directory is re-parented through FatherNodeID and an entity through
            // NodeID, then the whole matching table is saved; other node types change nothing.
            switch (sourceInfo.nodeType)
            {
                case EntityTreeNodeType.Dir:

                    sourceInfo.entityTree.FatherNodeID = targetId;
                    SPBHelper.UpdateEntityTree(fileNameSPB, dtEntityTree);
                    break;
                case EntityTreeNodeType.Entity:
                    sourceInfo.entityRow.NodeID = targetId;
                    SPBHelper.UpdateEntities(fileNameSPB, dtEntity);
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// 插入新创建的节点
        /// </summary>
        /// <param name="newNode"></param>
        private void InsertDirNode(TreeNode newNode)
        {
            //设置新节点插入位置
            int insertIndex = 0;
            // The new directory goes under the selected node, after its leading run of directory
            // children and before the first non-directory. For example, children [DirA, DirB,
            // Line1] give insertIndex 2. The loop stops at the first non-directory, so directories
            // after an entity are not counted.
            TreeNode parentNode = treeView1.SelectedNode;

            foreach (TreeNode node in parentNode.Nodes)
            {
                EntityTreeNodeInfo info = node.Tag as EntityTreeNodeInfo;
                if (info.nodeType != EntityTreeNodeType.Dir)
                    break;

                insertIndex = node.Index + 1;
            }

            parentNode.Nodes.Insert(insertIndex, newNode);
        }

        #region "拖拽"
        private void treeView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Move the dragged node unless it is the root node.
            TreeNode dragNode = e.Item as TreeNode;
            EntityTreeNodeInfo info = dragNode.Tag as EntityTreeNodeInfo;
            // The root cannot be dragged; any other node starts a move drag carrying its TreeNode.
            if (info.nodeType == EntityTreeNodeType.Root)
                return;

            treeView1.DoDragDrop(dragNode, DragDropEffects.Move);
        }

        private void treeView1_DragOver(object sender, DragEventArgs e)
        {
            // Retrieve the target node under the mouse pointer.
            TreeNode targetNode = CommonHelper.GetTargetNode(treeView1, e.X, e.Y);

            // Set drag-and-drop effects to NONE 
            e.Effect = DragDropEffects.None;

            // Move is allowed only over a directory node, with a TreeNode payload, and only when
            // CommonHelper.IsDropChild does not report the pair. In every other case the effect
            // stays None.
            if (targetNode == null)
                return;

            // check if it is a drag of tree node.
            if (!(e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false)))
                return;

            EntityTreeNodeInfo info = targetNode.Tag as EntityTreeNodeInfo;
            if (info.nodeType != EntityTreeNodeType.Dir)
                return;

            TreeNode sourceNode = CommonHelper.GetDragSourceNode(e);
            if (CommonHelper.IsDropChild(sourceNode, targetNode)) return;

            // Set drag-and-drop effects to Move 
            e.Effect = DragDropEffects.Move;
        }

        private void treeView1_DragDrop(object sender, DragEventArgs e)
        {
            TreeNode sourceNode = CommonHelper.GetDragSourceNode(e);
            TreeNode targetNode = CommonHelper.GetTargetNode(treeView1, e.X, e.Y);

            // The data is updated before the node moves, and the dragged node then becomes the
            // target's last child. Its Parent exists because the root cannot be dragged.
            EntityTreeNodeInfo sourceInfo = sourceNode.Tag as EntityTreeNodeInfo;
            EntityTreeNodeInfo targetInfo = targetNode.Tag as EntityTreeNodeInfo;

            //更新数据
            UpdateData(sourceInfo, targetInfo);

            // Remove the dragged node from its current location.
            sourceNode.Parent.Nodes.Remove(sourceNode);

            //添加到新位置
            targetNode.Nodes.Add(sourceNode);
        }
        #endregion

        #region "右键菜单"
        /// <summary>
        /// 根据实体节点类型，动态生成右键菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The menu stays cancelled unless the selected node's type enables it. The three
            // designer items are re-added on each opening: a directory shows Add, Delete and
            // Rename, the root only Add, and an entity no menu.
            e.Cancel = true;

            TreeNode selectNode = treeView1.SelectedNode;
            if (selectNode == null) return;

            EntityTreeNodeInfo info = selectNode.Tag as EntityTreeNodeInfo;
            contextMenuStrip1.Items.Clear();
            switch (info.nodeType)
            {
                case EntityTreeNodeType.Dir:
                    contextMenuStrip1.Items.Add(ToolStripMenuItemAddDir);
                    contextMenuStrip1.Items.Add(ToolStripMenuItemDeleteDir);
                    contextMenuStrip1.Items.Add(ToolStripMenuItemRenameDir);
                    e.Cancel = false;
                    break;
                //规定实体节点右键不弹出菜单
                case EntityTreeNodeType.Entity:
                    break;
                //规定在根节点下创建目录
                case EntityTreeNodeType.Root:
                    contextMenuStrip1.Items.Add(ToolStripMenuItemAddDir);
                    e.Cancel = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 增加目录树节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemAddDir_Click(object sender, EventArgs e)
        {
            try
            {
                //数据层创建目录节点
                ZWPartEntitiesTreeRow row = dtEntityTree.NewZWPartEntitiesTreeRow();
                // Post-increment uses the current counters and advances them, so two adds in a row
                // get consecutive ids without a reload. The name is String1 followed by the id.
                row.NodeID = nextID++;
                row.NodeName = string.Format(Properties.CtrlResources.String1 + "{0}", row.NodeID);
                row.Position = nextPosition++;
                row.PartID = m_partRow.PartID;

                EntityTreeNodeInfo selectInfo = treeView1.SelectedNode.Tag as EntityTreeNodeInfo;
                // The father follows the selected node: a directory's own NodeID, or 0 for the
                // root. The Entity case sets nothing, and the menu never opens on an entity.
                switch (selectInfo.nodeType)
                {
                    case EntityTreeNodeType.Dir:
                        row.FatherNodeID = selectInfo.entityTree.NodeID;
                        break;
                    case EntityTreeNodeType.Entity:
                        break;
                    case EntityTreeNodeType.Root:
                        row.FatherNodeID = 0;
                        break;
                    default:
                        break;
                }

                // The row is added and saved before any tree node exists. If the save throws, the
                // message box shows the exception and the view is unchanged, though the row stays
                // in dtEntityTree.
                dtEntityTree.AddZWPartEntitiesTreeRow(row);
                SPBHelper.UpdateEntityTree(fileNameSPB, dtEntityTree);

                //树节点创建
                TreeNode newNode = new TreeNode(row.NodeName);
                newNode.Tag = new EntityTreeNodeInfo(row);

                // 设置新子节点的图标
                newNode.ImageIndex = 30;
                newNode.SelectedImageIndex = 29;

                //插入到树节点
                InsertDirNode(newNode);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 删除目录树节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemDeleteDir_Click(object sender, EventArgs e)
        {
            try
            {
                EntityTreeNodeInfo selectInfo = treeView1.SelectedNode.Tag as EntityTreeNodeInfo;
                if (selectInfo.nodeType != EntityTreeNodeType.Dir)
                    return;

                // After the delete through SPBHelper the whole tree is rebuilt. This reloads the
                // directory rows and recomputes the next id and position, while dtEntity is reused
                // as it was passed earlier.
                SPBHelper.DeleteEntityTreeNode(fileNameSPB, selectInfo.entityTree);
                //显示树形结构
                ShowEntityTree(fileNameSPB, m_partRow, dtEntity);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 重命名目录树节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemRenameDir_Click(object sender, EventArgs e)
        {
            TreeNode node = treeView1.SelectedNode;
            // LabelEdit is switched on here and left on; AfterLabelEdit saves the new name.
            treeView1.LabelEdit = true;

            if (!node.IsEditing)
            {
                node.BeginEdit();
            }
        }

        private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                // Label is null when the edit was cancelled or the text not changed, so nothing is
                // saved.
                if (e.Label == null)
                    return;

                EntityTreeNodeInfo info = e.Node.Tag as EntityTreeNodeInfo;
                // Writes into the node's directory row and saves the whole directory table.
                info.entityTree.NodeName = e.Label;
                SPBHelper.UpdateEntityTree(fileNameSPB, dtEntityTree);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        } 
        #endregion

        /// <summary>
        /// 单击树节点事件，根据节点类型设置图标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompLevelEntityTree_Click(object sender, EventArgs e)
        {
            TreeNode nodeSelected = treeView1.SelectedNode; //获取选中树节点
            if (nodeSelected == null)
                return;

            EntityTreeNodeInfo info = treeView1.SelectedNode.Tag as EntityTreeNodeInfo; //获取选中节点信息
            // Entity nodes get their type icon again; the root gets 28, and directories get 30
            // normally and 29 when selected.
            if (info.entityRow != null)
            {
                SetTreeNodeImageIndex(nodeSelected, info.entityRow.EntityType);

                return;
            }

            if (info.nodeType == EntityTreeNodeType.Root)
            {
                nodeSelected.ImageIndex = 28;
                nodeSelected.SelectedImageIndex = 28;
            }
            else if (info.nodeType == EntityTreeNodeType.Dir)
            {
                nodeSelected.ImageIndex = 30;
                nodeSelected.SelectedImageIndex = 29;
            }
        }

        /// <summary>
        /// 按鼠标，设置焦点节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompLevelEntityTree_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender is TreeView)
            {
                // Selects the node under the pointer for any mouse button, so the menu's Opening
                // handler and actions work on the clicked node. A press on empty space gives no
                // node, so the menu stays closed.
                treeView1.SelectedNode = treeView1.GetNodeAt(e.X, e.Y);
            }
        }
        #endregion
    }
}
