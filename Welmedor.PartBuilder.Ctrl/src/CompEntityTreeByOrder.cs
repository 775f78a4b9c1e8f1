/*
 * Shows one part's entities as a one-level tree under a root node for the part, and lets the user
 * reorder them from a context menu. The Fill methods clear the tree and load the part's entity
 * rows through SPBHelper. When the type filter is non-empty, they keep only rows whose EntityType
 * is in it, and they pick out the child whose EntityID matches EntityNodeInfo. The reorder
 * handlers write new Position values through SPBHelper.UpdatePartEntitiesPosition and then rebuild
 * with FillEntityByOrder, so the part info and parent node that method records must already be
 * set. MoveTreeNode carries the entity marked by one menu command over to the later "move to here"
 * commands.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;
using Welmedor.PartBuilder.Ctrl.Properties;
namespace Welmedor.PartBuilder.Ctrl
{
	/// <summary>
	/// A TreeView whose children are the entity rows of one part, each tagged with an
	/// EntityTreeNodeInfo, under a root tagged with the part's info; its context menu offers step,
	/// mark and move-to-here reordering.
	/// </summary>
	public class CompEntityTreeByOrder : System.Windows.Forms.TreeView
	{
		#region  自定义数据

        /// <summary>
        /// 部件树控件组件节点存储类
        /// </summary>
        PartTreeNodeInfo nodeInfo;
        /// <summary>
        /// 部件树控件组件节点存储类属性
        /// </summary>
        public PartTreeNodeInfo PartNodeInfo
        {
            // Write-only. FillEntityByOrder sets it, and the reorder handlers pass the stored
            // value back to FillEntityByOrder to rebuild the tree.
            set 
            {
                this.nodeInfo = value;
            }
        }
		/// <summary>
		/// Boxed int entity types. An empty list means every row is shown. Each item is unboxed
		/// with foreach (int ...), so a non-int item throws InvalidCastException, which the Fill
		/// methods catch and show in a message box.
		/// </summary>
		private ArrayList entityFilter = new ArrayList();		

        /// <summary>
        /// 已记录的被移动组件树节点
        /// </summary>
        private TreeNode moveTreeNode;
        /// <summary>
        /// 已记录的被移动组件树节点 访问器
        /// </summary>
        public TreeNode MoveTreeNode
        {
            // Holds a node of the tree as it was built. Every rebuild creates new nodes, so the
            // move-to-here handlers re-point it with FindRebuiltNode afterwards.
            get { return moveTreeNode; }
            set { moveTreeNode = value; }
        }
        /// <summary>
        /// 已记录的要移动到的父节点
        /// </summary>
        private TreeNode nodeParent;
        /// <summary>
        /// 已记录的要移动到的父节点  访问器
        /// </summary>
        public TreeNode NodeParent
        {
            // FillEntityByOrder and FillEntityByLevel set this to the root they build; the
            // move-to-here handlers walk its children by Index.
            get { return nodeParent; }
            set { nodeParent = value; }
        }
        /// <summary>
        /// 组件类型过滤列表
        /// </summary>
        public ArrayList EntityType
        {
            // Replacing the list takes effect only on the next Fill call; nodes already shown are
            // not filtered again.
            get { return entityFilter; }
            set { entityFilter = value; }
        }
        /// <summary>
        /// 组件树控件组件节点存储类
        /// </summary>
        EntityTreeNodeInfo entityNodeInfo;
        /// <summary>
        /// 组件树控件组件节点存储类属性
        /// </summary>
        public EntityTreeNodeInfo EntityNodeInfo
        {
            // The entity to highlight when the tree is filled; only its entityRow.EntityID is
            // read.
            get { return entityNodeInfo; }
            set { entityNodeInfo = value; }
        }
		    #endregion

        /// <summary>
        /// Owns imageList1 and contextMenuStrip1, which are created with it in InitializeComponent,
        /// so Dispose frees them through it.
        /// </summary>
        private IContainer components;
        private ImageList imageList1;
        private ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// These five items are kept as fields because the Opening handler clears the strip and
        /// adds them back each time it opens.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItemMoveUp;
        private ToolStripMenuItem toolStripMenuItemMoveDown;
        private ToolStripMenuItem toolStripMenuItemMove;
        private ToolStripMenuItem toolStripMenuItemMoveUpToThere;
        private ToolStripMenuItem toolStripMenuItemMoveDownToThere;
        /// <summary>
        /// This constructor leaves the default drawing in place; only the container constructor
        /// switches to owner-drawn text.
        /// </summary>
        public CompEntityTreeByOrder()
        {
            InitializeComponent();
        }
        public CompEntityTreeByOrder(IContainer container)
        {
            // Registering with the container means the control is disposed along with it.
            container.Add(this);
            InitializeComponent();

            // OwnerDrawText makes the control raise DrawNode for the text part of each node, while
            // lines and images are still drawn by the system.
            this.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.DrawNode += new DrawTreeNodeEventHandler(CompEntityTreeview_DrawNode);
        }

        /// <summary>
        /// Draws selected nodes as white text on dark blue, leaves others to default drawing, and
        /// in both cases adds a dotted focus frame when the node has focus.
        /// </summary>
        private void CompEntityTreeview_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            //The DrawDefault property determines whether or not e.Node is drawn in the 
            //standard way.  We will just draw a rectangle containing the text we wish
            //to appear.
            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                // The fill covers the node's own Bounds, so the highlight spans only the label
                // area and not the full row width.
                e.Graphics.FillRectangle(Brushes.DarkBlue, e.Node.Bounds);

                Font nodeFont = e.Node.NodeFont;
                if (nodeFont == null) nodeFont = ((System.Windows.Forms.TreeView)sender).Font;
                // Falls back to the control's font when the node has none of its own. The text
                // rectangle is widened by 2 pixels on each side, so a 60-pixel-wide e.Bounds
                // becomes 64.
                e.Graphics.DrawString(e.Node.Text, nodeFont, Brushes.White, Rectangle.Inflate(e.Bounds, 2, 0));
                
            }
            else
            {
                // With DrawDefault set, the system draws the node text normally after this handler
                // returns. The focus frame below is still drawn here.
                e.DrawDefault = true;
            }

            //If the node has focus, draw the focus rectangle large, making it 
            //cover the same area as the text.
            if ((e.State & TreeNodeStates.Focused) != 0)
            {
                // The pen is disposed at the end of the block because GDI+ pens hold native
                // resources.
                using (Pen focusPen = new Pen(Color.Black))
                {
                    focusPen.DashStyle = DashStyle.Dot;
                    Rectangle focusBounds = e.Node.Bounds;
                    // DrawRectangle draws one pixel past the given width and height. Shrinking by
                    // one keeps the frame inside the node bounds; for example, a 50×16 bound is
                    // drawn as 49×15.
                    focusBounds.Size = new Size(focusBounds.Width - 1,
                    focusBounds.Height - 1);
                    e.Graphics.DrawRectangle(focusPen, focusBounds);
                }
            }
        }
        /// <summary>
        /// 填充显示组件树控件数据
        /// </summary>
        /// <param name="nodeInfo">部件树控件组件节点存储类</param>
		internal void FillEntity(PartTreeNodeInfo nodeInfo)
		{
			// Unlike the other Fill methods, this one does not record the part info or NodeParent,
			// and it sets no entity icons. It does select the matched node. Any exception shows in
			// a message box after the tree has already been cleared, so the tree may be empty or
			// half built.
			try
			{
				//加载数据集
				ZWPartEntitiesDataTable zwPartEntityDataTable =
					SPBHelper.GetPartEntity(nodeInfo.fileNameSPB, nodeInfo.partRow);

				// Clearing first drops every old node, so earlier references such as MoveTreeNode
				// point to nodes no longer in the tree.
				this.Nodes.Clear();
				//构建根节点
				TreeNode treeNodeRoot = new TreeNode();
				treeNodeRoot.Text = nodeInfo.partRow.Name;
				treeNodeRoot.ImageIndex = 28;
				treeNodeRoot.SelectedImageIndex = 28;
				// The root's tag is the part's info rather than an entity's; the context menu only
				// opens for nodes whose info has the Entity node type.
				treeNodeRoot.Tag = 
					EntityTreeNodeInfo.InstancePartInfo(nodeInfo.fileNameSPB,nodeInfo.partRow);
				
				this.Nodes.Add(treeNodeRoot);

				//构建子节点
				TreeNode findTreeNode = null;
				// -1 stands for no preselection. Only when EntityNodeInfo is set does its entity's
				// ID become the one to find.
				int iSelectedEntityNodInfo = -1;
				if(entityNodeInfo != null)
				{
					iSelectedEntityNodInfo = entityNodeInfo.entityRow.EntityID;
				}

				// Rows are added in the order the data table returns them; no sorting is done
				// here.
				foreach (ZWPartEntitiesRow zwPartEntityRow in zwPartEntityDataTable.Rows)
				{
					//增加类型过滤，只显示特定类型的组件
					if(this.entityFilter.Count > 0)
					{
						bool bWillAdd = false;
						// Linear scan over the filter. For example, with a filter of {1, 3}, a row
						// of type 3 is kept and a row of type 2 is skipped.
						foreach(int iEntityType in this.entityFilter)
						{
							if(iEntityType == zwPartEntityRow.EntityType)
							{
								bWillAdd = true;
								break;
							}
						}
						if(!bWillAdd)
						{
							continue;
						}
					}
					TreeNode childNode = new TreeNode();
					childNode.Text = zwPartEntityRow.Name;
					childNode.Tag = 
						EntityTreeNodeInfo.InstanceEntityInfo(nodeInfo.fileNameSPB, zwPartEntityRow);
					
					treeNodeRoot.Nodes.Add(childNode);
					
					// If several rows share the ID, the last one added wins.
					if(zwPartEntityRow.EntityID == iSelectedEntityNodInfo)
					{
						findTreeNode = childNode;	
					}
				}
				//强制刷新
				treeNodeRoot.Expand();

				//设置选中节点
				if(findTreeNode != null)
				{
					// Selecting the node before EnsureVisible makes it the highlighted node; the
					// root was already expanded, so the node can be scrolled into view.
					this.SelectedNode = findTreeNode;
					findTreeNode.EnsureVisible();
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.ToString());
			}
		}
        /// <summary>
        /// 按顺序显示组件树控件组件节点
        /// </summary>
        /// <param name="nodeInfo">部件树控件组件节点存储类 部件</param>
        internal void FillEntityByOrder(PartTreeNodeInfo nodeInfo)
        {
            // Records the part info and root so the reorder handlers can rebuild this exact view
            // afterwards. This method does not set SelectedNode; callers that need a selection set
            // it themselves.
            try
            {
                // Must come before loading. The move handlers call this method with the stored
                // value, so a later rebuild reuses the same part.
                this.PartNodeInfo = nodeInfo;
                //加载数据集
                ZWPartEntitiesDataTable zwPartEntityDataTable = SPBHelper.GetPartEntity(nodeInfo.fileNameSPB, nodeInfo.partRow);

                this.Nodes.Clear();
                //构建根节点
                TreeNode treeNodeRoot = new TreeNode();
                treeNodeRoot.Text = nodeInfo.partRow.Name;
                treeNodeRoot.ImageIndex = 28;
                treeNodeRoot.SelectedImageIndex = 28;
                treeNodeRoot.Tag = EntityTreeNodeInfo.InstancePartInfo(nodeInfo.fileNameSPB, nodeInfo.partRow);

                this.Nodes.Add(treeNodeRoot);
                // The move-to-here handlers and FindRebuiltNode treat this root's children as the
                // list of entities being reordered.
                this.NodeParent = treeNodeRoot;//记录父节点
                //构建子节点
                TreeNode findTreeNode = null;
                int iSelectedEntityNodInfo = -1;
                // Also checks entityRow, so an EntityNodeInfo without a row means no preselection
                // instead of an exception.
                if (entityNodeInfo != null && entityNodeInfo.entityRow != null)
                {
                    iSelectedEntityNodInfo = entityNodeInfo.entityRow.EntityID;
                }
                foreach (ZWPartEntitiesRow zwPartEntityRow in zwPartEntityDataTable.Rows)
                {
                    //增加类型过滤，只显示特定类型的组件
                    if (this.entityFilter.Count > 0)
                    {
                        bool bWillAdd = false;
                        // Kept rows get the same node setup as the unfiltered branch below,
                        // including an icon chosen from the entity type.
                        foreach (int iEntityType in this.entityFilter)
                        {
                            if (iEntityType == zwPartEntityRow.EntityType)
                            {
                                bWillAdd = true;
                                break;
                            }
                        }
                        if (bWillAdd)
                        {
                            TreeNode childNode = new TreeNode();
                            childNode.Text = zwPartEntityRow.Name;
                            childNode.Tag = EntityTreeNodeInfo.InstanceEntityInfo(nodeInfo.fileNameSPB, zwPartEntityRow);
                            SetTreeNodeImageIndex(childNode, zwPartEntityRow.EntityType);
                            treeNodeRoot.Nodes.Add(childNode);

                            if (zwPartEntityRow.EntityID == iSelectedEntityNodInfo)
                            {
                                findTreeNode = childNode;
                            }
                        }
                    }
                    else
                    {
                        TreeNode childNode = new TreeNode();
                        childNode.Text = zwPartEntityRow.Name;
                        childNode.Tag = EntityTreeNodeInfo.InstanceEntityInfo(nodeInfo.fileNameSPB, zwPartEntityRow);
                        SetTreeNodeImageIndex(childNode, zwPartEntityRow.EntityType);
                        treeNodeRoot.Nodes.Add(childNode);

                        if (zwPartEntityRow.EntityID == iSelectedEntityNodInfo)
                        {
                            findTreeNode = childNode;
                        }
                    }
                    
                }
                //强制刷新
                treeNodeRoot.Expand();

                //设置选中节点
                if (findTreeNode != null)
                {
                    // The matched node is only scrolled into view, not selected; the reorder
                    // handlers select the root after calling this method.
                    findTreeNode.EnsureVisible();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.ToString());
            }
        }
        /// <summary>
        /// 按层次显示组件树控件组件节点
        /// </summary>
        /// <param name="nodeInfo">部件树控件组件节点存储类 部件</param>
        internal void FillEntityByLevel(PartTreeNodeInfo nodeInfo)
        {
            // Builds the same one-level list as FillEntityByOrder; it also stores the part info
            // and root, but through the field directly.
            try
            {
                this.nodeInfo = nodeInfo;
                //加载数据集
                ZWPartEntitiesDataTable zwPartEntityDataTable =
                    SPBHelper.GetPartEntity(nodeInfo.fileNameSPB, nodeInfo.partRow);

                this.Nodes.Clear();
                //构建根节点
                TreeNode treeNodeRoot = new TreeNode();
                treeNodeRoot.Text = nodeInfo.partRow.Name;
                treeNodeRoot.ImageIndex = 28;
                // Unlike the other Fill methods, only the root's ImageIndex is set here, not its
                // SelectedImageIndex.
                treeNodeRoot.Tag =
                    EntityTreeNodeInfo.InstancePartInfo(nodeInfo.fileNameSPB, nodeInfo.partRow);

                this.Nodes.Add(treeNodeRoot);
                this.NodeParent = treeNodeRoot;//记录父节点
              
                //构建子节点
                TreeNode findTreeNode = null;
                int iSelectedEntityNodInfo = -1;
                if (entityNodeInfo != null)
                {
                    iSelectedEntityNodInfo = entityNodeInfo.entityRow.EntityID;
                }

                foreach (ZWPartEntitiesRow zwPartEntityRow in zwPartEntityDataTable.Rows)
                {
                    if (this.entityFilter.Count > 0)
                    {
                        bool bWillAdd = false;
                        foreach (int iEntityType in this.entityFilter)
                        {
                            if (iEntityType == zwPartEntityRow.EntityType)
                            {
                                bWillAdd = true;
                                break;
                            }
                        }
                        if (bWillAdd)
                        {
                            TreeNode childNode = new TreeNode();
                            childNode.Text = zwPartEntityRow.Name;
                            childNode.Tag =
                                EntityTreeNodeInfo.InstanceEntityInfo(nodeInfo.fileNameSPB, zwPartEntityRow);
                            SetTreeNodeImageIndex(childNode, zwPartEntityRow.EntityType);
                            treeNodeRoot.Nodes.Add(childNode);

                            if (zwPartEntityRow.EntityID == iSelectedEntityNodInfo)
                            {
                                findTreeNode = childNode;
                            }
                        }
                    }
                    else
                    {
                        TreeNode childNode = new TreeNode();
                        childNode.Text = zwPartEntityRow.Name;
                        childNode.Tag =
                            EntityTreeNodeInfo.InstanceEntityInfo(nodeInfo.fileNameSPB, zwPartEntityRow);
                        SetTreeNodeImageIndex(childNode, zwPartEntityRow.EntityType);
                        treeNodeRoot.Nodes.Add(childNode);

                        if (zwPartEntityRow.EntityID == iSelectedEntityNodInfo)
                        {
                            findTreeNode = childNode;
                        }
                    }
                }
                //强制刷新
                treeNodeRoot.Expand();

                //设置选中节点
                if (findTreeNode != null)
                {
                    this.SelectedNode = findTreeNode;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.ToString());
            }
        }
        /// <summary>
        /// 设置图标
        /// </summary>
        /// <param name="treeNode">树节点</param>
        /// <param name="entityType">组件类型</param>
        internal void SetTreeNodeImageIndex(TreeNode treeNode, int entityType)
        {
            // Null nodes and types outside 0..27 return at once, leaving the node's images
            // unchanged.
            if (treeNode == null || entityType < 0 || entityType > 27)
            {
                return;
            }
            // Each type n from 1 to 27 maps to image n-1 for both states. For example, type 1 uses
            // image 0, registered under the key "partEntity1_Line.ico", and type 27 uses image 26.
            switch (entityType)
            {
                case 1:
                    {
                        treeNode.ImageIndex = 0;
                        treeNode.SelectedImageIndex = 0;
                        break;
                    }
                case 2:
                    {
                        treeNode.ImageIndex = 1;
                        treeNode.SelectedImageIndex = 1;
                        break;
                    }
                case 3:
                    {
                        treeNode.ImageIndex = 2;
                        treeNode.SelectedImageIndex = 2;
                        break;
                    }
                case 4:
                    {
                        treeNode.ImageIndex = 3;
                        treeNode.SelectedImageIndex = 3;
                        break;
                    }
                case 5:
                    {
                        treeNode.ImageIndex = 4;
                        treeNode.SelectedImageIndex = 4;
                        break;
                    }
                case 6:
                    {
                        treeNode.ImageIndex = 5;
                        treeNode.SelectedImageIndex = 5;
                        break;
                    }
                case 7:
                    {
                        treeNode.ImageIndex = 6;
                        treeNode.SelectedImageIndex = 6;
                        break;
                    }
                case 8:
                    {
                        treeNode.ImageIndex = 7;
                        treeNode.SelectedImageIndex = 7;
                        break;
                    }
                case 9:
                    {
                        treeNode.ImageIndex = 8;
                        treeNode.SelectedImageIndex = 8;
                        break;
                    }
                case 10:
                    {
                        treeNode.ImageIndex = 9;
                        treeNode.SelectedImageIndex = 9;
                        break;
                    }
                case 11:
                    {
                        treeNode.ImageIndex = 10;
                        treeNode.SelectedImageIndex = 10;
                        break;
                    }
                case 12:
                    {
                        treeNode.ImageIndex = 11;
                        treeNode.SelectedImageIndex = 11;
                        break;
                    }
                case 13:
                    {
                        treeNode.ImageIndex = 12;
                        treeNode.SelectedImageIndex = 12;
                        break;
                    }
                case 14:
                    {
                        treeNode.ImageIndex = 13;
                        treeNode.SelectedImageIndex = 13;
                        break;
                    }
                case 15:
                    {
                        treeNode.ImageIndex = 14;
                        treeNode.SelectedImageIndex = 14;
                        break;
                    }
                case 16:
                    {
                        treeNode.ImageIndex = 15;
                        treeNode.SelectedImageIndex = 15;
                        break;
                    }
                case 17:
                    {
                        treeNode.ImageIndex = 16;
                        treeNode.SelectedImageIndex = 16;
                        break;
                    }
                case 18:
                    {
                        treeNode.ImageIndex = 17;
                        treeNode.SelectedImageIndex = 17;
                        break;
                    }
                case 19:
                    {
                        treeNode.ImageIndex = 18;
                        treeNode.SelectedImageIndex = 18;
                        break;
                    }
                case 20:
                    {
                        treeNode.ImageIndex = 19;
                        treeNode.SelectedImageIndex = 19;
                        break;
                    }
                case 21:
                    {
                        treeNode.ImageIndex = 20;
                        treeNode.SelectedImageIndex = 20;
                        break;
                    }
                case 22:
                    {
                        treeNode.ImageIndex = 21;
                        treeNode.SelectedImageIndex = 21;
                        break;
                    }
                case 23:
                    {
                        treeNode.ImageIndex = 22;
                        treeNode.SelectedImageIndex = 22;
                        break;
                    }
                case 24:
                    {
                        treeNode.ImageIndex = 23;
                        treeNode.SelectedImageIndex = 23;
                        break;
                    }
                case 25:
                    {
                        treeNode.ImageIndex = 24;
                        treeNode.SelectedImageIndex = 24;
                        break;
                    }
                case 26:
                    {
                        treeNode.ImageIndex = 25;
                        treeNode.SelectedImageIndex = 25;
                        break;
                    }
                case 27:
                    {
                        treeNode.ImageIndex = 26;
                        treeNode.SelectedImageIndex = 26;
                        break;
                    }
                // Type 0 passes the range check but lands here, so its node keeps whatever images
                // it already had.
                default:
                    break;
            }
        }

        /// <summary>
        /// Shows the reorder menu only for entity nodes. The menu starts cancelled and is
        /// re-allowed only at the end of the Entity case.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            //默认不显示系统菜单
            e.Cancel = true;

            TreeNode node = this.SelectedNode;
            if (node == null)
            {
                return;
            }
            EntityTreeNodeInfo nodeInfoFromTree = node.Tag as EntityTreeNodeInfo;
            this.contextMenuStrip1.Items.Clear();
            // Reads the selected node's tag; the root's part info does not take the Entity branch,
            // so right-clicking with the root selected shows no menu.
            switch (nodeInfoFromTree.nodeType)
            {
                case EntityTreeNodeType.Entity:
                    {
                        this.contextMenuStrip1.Items.Add(this.toolStripMenuItemMoveUp);
                        this.contextMenuStrip1.Items.Add(this.toolStripMenuItemMoveDown);
                        this.contextMenuStrip1.Items.Add(this.toolStripMenuItemMove);
                        this.contextMenuStrip1.Items.Add(this.toolStripMenuItemMoveUpToThere);
                        this.contextMenuStrip1.Items.Add(this.toolStripMenuItemMoveDownToThere);
                        break;
                    }
                default:
                    {
                        return;
                    }
            }
            // Reached only through the Entity branch; every other path returns with Cancel still
            // true.
            e.Cancel = false;
        }
        /// <summary>
        /// 上移
        /// </summary>
        private void toolStripMenuItemMoveUp_Click(object sender, EventArgs e)
        {
            // Shows a resource message and returns focus to the tree when nothing is selected.
            if (this.SelectedNode == null)
            {
                MessageBox.Show(CtrlResources.Message2);
                this.Focus();
                return;
            }
            TreeNode node = this.SelectedNode;
            EntityTreeNodeInfo nodeInfoFromTree = node.Tag as EntityTreeNodeInfo;
            // The first child has no previous sibling, so moving it up does nothing.
            if (node.PrevNode == null)
            {
                return;
            }

            try
            {
                //取得进行交换位置的实体数据索引
                EntityTreeNodeInfo nodeInfoFromTreePrev = node.PrevNode.Tag as EntityTreeNodeInfo;

                //取当前数据行的位置
                int entityPosition = nodeInfoFromTree.entityRow.Position;

                //取交换数据行的位置
                int prevPosition = nodeInfoFromTreePrev.entityRow.Position;

                //更改数据库中EntityID的Position
                ZWPartEntitiesDataTable prevEntityDataTable = SPBHelper.GetPartEntity(nodeInfoFromTree.fileNameSPB, nodeInfoFromTree.entityRow.PartID, nodeInfoFromTree.entityRow.EntityID);
                // Swaps Position values with the previous sibling. The selected entity takes the
                // sibling's Position and the sibling takes the selected one's; for example,
                // positions 5 and 4 become 4 and 5. Each write happens only when the lookup
                // returns exactly one row.
                if (prevEntityDataTable != null && prevEntityDataTable.Rows.Count == 1)
                {
                    foreach (ZWPartEntitiesRow prevEntityRow in prevEntityDataTable)
                    {
                        SPBHelper.UpdatePartEntitiesPosition(nodeInfoFromTree.fileNameSPB,
                            prevEntityRow.EntityID, prevEntityRow.PartID, prevPosition);
                    }
                }

                //更改数据库中EntityID交换数据行的Position
                ZWPartEntitiesDataTable entityDataTable = SPBHelper.GetPartEntity(nodeInfoFromTreePrev.fileNameSPB, nodeInfoFromTreePrev.entityRow.PartID, nodeInfoFromTreePrev.entityRow.EntityID);
                if (entityDataTable != null && entityDataTable.Rows.Count == 1)
                {
                    foreach (ZWPartEntitiesRow entityRow in entityDataTable)
                    {
                        SPBHelper.UpdatePartEntitiesPosition(nodeInfoFromTreePrev.fileNameSPB,
                            entityRow.EntityID, entityRow.PartID, entityPosition);
                    }
                }
                //更改当前节点对应数据行的Position
                nodeInfoFromTree.entityRow.Position = prevPosition;
                // Rebuilds from the stored part info, replacing every node; the old node and its
                // neighbours are no longer in the tree.
                FillEntityByOrder(nodeInfo);
                // FillEntityByOrder leaves no selection, so the root is selected to give the tree
                // a defined selected node.
                this.SelectedNode = NodeParent;//父节点处于选中状态
            }
            catch (System.Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.ToString());
            }
        }
        /// <summary>
        /// 下移
        /// </summary>
        private void toolStripMenuItemMoveDown_Click(object sender, EventArgs e)
        {
            // Mirror of move-up: needs a selection, and swaps Position with the next sibling
            // instead of the previous one.
            if (this.SelectedNode == null)
            {
                MessageBox.Show(CtrlResources.Message2);
                this.Focus();
                return;
            }
            TreeNode node = this.SelectedNode;
            EntityTreeNodeInfo nodeInfoFromTree = node.Tag as EntityTreeNodeInfo;
            // The last child has no next sibling, so moving it down does nothing.
            if (node.NextNode == null)
            {
                return;
            }

            try
            {
                //取得进行交换位置的实体数据索引
                EntityTreeNodeInfo nodeInfoFromTreeNext = node.NextNode.Tag as EntityTreeNodeInfo;

                //取当前数据行的位置
                int entityPosition = nodeInfoFromTree.entityRow.Position;

                //取交换数据行的位置
                int nextPosition = nodeInfoFromTreeNext.entityRow.Position;

                //更改数据库中EntityID的Position
                ZWPartEntitiesDataTable nextEntityDataTable = SPBHelper.GetPartEntity(nodeInfoFromTree.fileNameSPB, nodeInfoFromTree.entityRow.PartID, nodeInfoFromTree.entityRow.EntityID);
                // For example, if the selected entity has Position 2 and the next has 3, they
                // become 3 and 2. Each side is updated only when its lookup finds exactly one row.
                if (nextEntityDataTable != null && nextEntityDataTable.Rows.Count == 1)
                {
                    foreach (ZWPartEntitiesRow nextEntityRow in nextEntityDataTable)
                    {
                        SPBHelper.UpdatePartEntitiesPosition(nodeInfoFromTree.fileNameSPB,
                            nextEntityRow.EntityID, nextEntityRow.PartID, nextPosition);
                    }
                }

                //更改数据库中EntityID交换数据行的Position
                ZWPartEntitiesDataTable entityDataTable = SPBHelper.GetPartEntity(nodeInfoFromTreeNext.fileNameSPB, nodeInfoFromTreeNext.entityRow.PartID, nodeInfoFromTreeNext.entityRow.EntityID);
                if (entityDataTable != null && entityDataTable.Rows.Count == 1)
                {
                    foreach (ZWPartEntitiesRow entityRow in entityDataTable)
                    {
                        SPBHelper.UpdatePartEntitiesPosition(nodeInfoFromTreeNext.fileNameSPB,
                            entityRow.EntityID, entityRow.PartID, entityPosition);
                    }
                }

                //更改当前节点对应数据行的Position
                nodeInfoFromTree.entityRow.Position = nextPosition;
                // Rebuilds the list and then selects the root, as move-up does.
                FillEntityByOrder(nodeInfo);
                this.SelectedNode = NodeParent;//父节点处于选中状态
            }
            catch (System.Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.ToString());
            }
        }
        /// <summary>
        /// 记录节点
        /// </summary>
        private void toolStripMenuItemMove_Click(object sender, EventArgs e)
        {
            // Only remembers the selected node; nothing is written until one of the move-to-here
            // commands runs.
            this.MoveTreeNode = this.SelectedNode;
        }
        /// <summary>
        /// Finds, among NodeParent's current children, the node whose entity has the same EntityID
        /// as oldNode's. It returns null if oldNode carries no entity row, NodeParent is unset, or
        /// no child matches.
        /// </summary>
        private TreeNode FindRebuiltNode(TreeNode oldNode)
        {
            EntityTreeNodeInfo oldInfo = oldNode.Tag as EntityTreeNodeInfo;
            if (oldInfo == null || oldInfo.entityRow == null || this.NodeParent == null)
            {
                return null;
            }
            // Only direct children of the recorded root are searched, which covers every entity
            // node this control builds.
            foreach (TreeNode node in this.NodeParent.Nodes)
            {
                EntityTreeNodeInfo info = node.Tag as EntityTreeNodeInfo;
                if (info != null && info.entityRow != null && info.entityRow.EntityID == oldInfo.entityRow.EntityID)
                {
                    return node;
                }
            }
            return null;
        }
        /// <summary>
        /// 上移移动组件至此处
        /// </summary>
        private void toolStripMenuItemMoveUpToThere_Click(object sender, EventArgs e)
        {
            // Does nothing unless an entity has been marked with the Move command first.
            if (this.MoveTreeNode == null)
            {
                return;
            }
            TreeNode treeNodeMove = this.MoveTreeNode;
            EntityTreeNodeInfo entityNodeInfoMove = treeNodeMove.Tag as EntityTreeNodeInfo;

            TreeNode treeNodeSelected = this.SelectedNode;
            EntityTreeNodeInfo entityNodeInfoSelected = treeNodeSelected.Tag as EntityTreeNodeInfo;

            // prevPosition is read but not used below; only the selected entity's Position and
            // both sibling indexes drive the move.
            int prevPosition = entityNodeInfoMove.entityRow.Position;
            int entityPosition = entityNodeInfoSelected.entityRow.Position;
            int moveNodeIndex = treeNodeMove.Index;
            int selectedNodeIndex = treeNodeSelected.Index;
            // Requires the marked node to be at or below the selected one. When both are the same
            // node, the loop below runs zero times.
            if (moveNodeIndex < selectedNodeIndex)
            {
                return; //移动的节点在选择的节点的上面，上移操作无效
            }
            try
            {
                //更改数据库中EntityID的Position
                ZWPartEntitiesDataTable prevEntityDataTable = SPBHelper.GetPartEntity(entityNodeInfoMove.fileNameSPB,
                    entityNodeInfoMove.entityRow.PartID, entityNodeInfoMove.entityRow.EntityID);
                // The marked entity takes the selected entity's Position. Worked example:
                // positions 1..5 at indexes 0..4, marked index 3 (Position 4), selected index 1
                // (Position 2). The marked entity gets Position 2, and the loop below gives
                // indexes 1 and 2 Positions 3 and 4, so the marked entity now sits where the
                // selected one was.
                if (prevEntityDataTable != null && prevEntityDataTable.Rows.Count == 1)
                {
                    foreach (ZWPartEntitiesRow prevEntityRow in prevEntityDataTable)
                    {
                        SPBHelper.UpdatePartEntitiesPosition(entityNodeInfoMove.fileNameSPB,
                            prevEntityRow.EntityID, prevEntityRow.PartID, entityPosition);
                    }
                }
                //更改数据库中EntityID交换数据行的Position
                for (int i = selectedNodeIndex; i < moveNodeIndex; i++) //(选择的节点 到  移动的节点 -1 的位置)
                {
                    // Scans all children to find the one at index i. The indexes still describe
                    // the tree as built before this handler, because nothing is rebuilt until the
                    // loop ends.
                    foreach (TreeNode node in this.NodeParent.Nodes)
                    {
                        if (node.Index == i)
                        {
                            EntityTreeNodeInfo entityNodeInfo = node.Tag as EntityTreeNodeInfo;
                            ZWPartEntitiesDataTable entityDataTable = SPBHelper.GetPartEntity(entityNodeInfo.fileNameSPB,
                                entityNodeInfo.entityRow.PartID, entityNodeInfo.entityRow.EntityID);
                            if (entityDataTable != null && entityDataTable.Rows.Count == 1)
                            {
                                foreach (ZWPartEntitiesRow entityRow in entityDataTable)
                                {
                                    // Adds one to the Position re-read from the database for that
                                    // entity, not to the value cached in the node's tag.
                                    SPBHelper.UpdatePartEntitiesPosition(entityNodeInfo.fileNameSPB,
                                        entityRow.EntityID, entityRow.PartID, entityRow.Position + 1);
                                }
                            }
                        }
                    }
                }
                //最后更改当前节点(被交换移动节点;选中的节点)对应数据行的Position
                entityNodeInfoSelected.entityRow.Position += 1;

                // Rebuilds from the stored part info; NodeParent becomes the new root, which
                // FindRebuiltNode then searches.
                FillEntityByOrder(nodeInfo);

                this.SelectedNode = NodeParent;//父节点处于选中状态
                // The marked node is restored after the rebuild, so several "move to here" actions
                // can follow one "mark". It looks up the rebuilt node that holds the marked
                // entity.
                this.MoveTreeNode = FindRebuiltNode(treeNodeMove);
            }
            catch (System.Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.ToString());
            }
        }
        /// <summary>
        /// 下移移动组件至此处
        /// </summary>
        private void toolStripMenuItemMoveDownToThere_Click(object sender, EventArgs e)
        {
            // Needs a marked entity, like the move-up variant.
            if (this.MoveTreeNode == null)
            {
                return;
            }
            TreeNode treeNodeMove = this.MoveTreeNode;
            EntityTreeNodeInfo entityNodeInfoMove = treeNodeMove.Tag as EntityTreeNodeInfo;

            TreeNode treeNodeSelected = this.SelectedNode;
            EntityTreeNodeInfo entityNodeInfoSelected = treeNodeSelected.Tag as EntityTreeNodeInfo;

            int prevPosition = entityNodeInfoMove.entityRow.Position;
            int entityPosition = entityNodeInfoSelected.entityRow.Position;
            int moveNodeIndex = treeNodeMove.Index;
            int selectedNodeIndex = treeNodeSelected.Index;
            // Requires the marked node to be at or above the selected one.
            if (selectedNodeIndex < moveNodeIndex)
            {
                return; //移动的节点在选择的节点的下面，下移操作无效
            }
            try
            {
                //更改数据库中EntityID的Position
                ZWPartEntitiesDataTable prevEntityDataTable = SPBHelper.GetPartEntity(entityNodeInfoMove.fileNameSPB,
                    entityNodeInfoMove.entityRow.PartID, entityNodeInfoMove.entityRow.EntityID);
                // The marked entity takes the selected entity's Position. Worked example:
                // positions 1..5 at indexes 0..4, marked index 1 (Position 2), selected index 3
                // (Position 4). The marked entity gets 4, and the loop below lowers index 3 to 3
                // and index 2 to 2.
                if (prevEntityDataTable != null && prevEntityDataTable.Rows.Count == 1)
                {
                    foreach (ZWPartEntitiesRow prevEntityRow in prevEntityDataTable)
                    {
                        SPBHelper.UpdatePartEntitiesPosition(entityNodeInfoMove.fileNameSPB,
                            prevEntityRow.EntityID, prevEntityRow.PartID, entityPosition);
                    }
                }
                //更改数据库中EntityID交换数据行的Position
                for (int i = selectedNodeIndex; i > moveNodeIndex; i--) //(选择 到  移动的 的位置)
                {
                    // Walks from the selected index down to just below the marked index, shifting
                    // each entity in that range one place toward the top.
                    foreach (TreeNode node in this.NodeParent.Nodes)
                    {
                        if (node.Index == i)
                        {
                            EntityTreeNodeInfo entityNodeInfo = node.Tag as EntityTreeNodeInfo;
                            ZWPartEntitiesDataTable entityDataTable = SPBHelper.GetPartEntity(entityNodeInfo.fileNameSPB,
                                entityNodeInfo.entityRow.PartID, entityNodeInfo.entityRow.EntityID);
                            if (entityDataTable != null && entityDataTable.Rows.Count == 1)
                            {
                                foreach (ZWPartEntitiesRow entityRow in entityDataTable)
                                {
                                    // Subtracts one from the Position freshly read for that
                                    // entity.
                                    SPBHelper.UpdatePartEntitiesPosition(entityNodeInfo.fileNameSPB,
                                        entityRow.EntityID, entityRow.PartID, entityRow.Position - 1);
                                }
                            }
                        }
                    }
                }
                //最后更改当前节点(被交换移动节点;选中的节点)对应数据行的Position
                entityNodeInfoSelected.entityRow.Position -= 1;

                // After the rebuild, the root is selected and the mark is re-pointed at the
                // rebuilt node for the same entity. This lets several moves follow one mark.
                FillEntityByOrder(nodeInfo);

                this.SelectedNode = NodeParent;//父节点处于选中状态
                this.MoveTreeNode = FindRebuiltNode(treeNodeMove);
            }
            catch (System.Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.ToString());
            }
        }
        /// <summary>
        /// Disposes the component container, which frees the image list and context menu created
        /// with it, and then disposes the TreeView itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// Designer setup: loads the 31 icons, where 0 to 26 are per-type icons and 28 is the root
        /// icon. It fills the context menu with the five reorder items, wires their Click handlers
        /// and the Opening handler, and attaches the menu and image list to the tree.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompEntityTreeByOrder));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemMoveUp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMoveUpToThere = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMoveDownToThere = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "partEntity1_Line.ico");
            this.imageList1.Images.SetKeyName(1, "partEntity2_Circle.ico");
            this.imageList1.Images.SetKeyName(2, "partEntity3_Arc.ico");
            this.imageList1.Images.SetKeyName(3, "partEntity4_Ellipse.ico");
            this.imageList1.Images.SetKeyName(4, "partEntity5_2dPolyline.ico");
            this.imageList1.Images.SetKeyName(5, "partEntity6_3dPolyline.ico");
            this.imageList1.Images.SetKeyName(6, "partEntity7_Text.ico");
            this.imageList1.Images.SetKeyName(7, "partEntity8_Mtext.ico");
            this.imageList1.Images.SetKeyName(8, "partEntity9_Attribute.ico");
            this.imageList1.Images.SetKeyName(9, "partEntity10_BlockDefine.ico");
            this.imageList1.Images.SetKeyName(10, "partEntity11_Insert.ico");
            this.imageList1.Images.SetKeyName(11, "partEntity12_Group.ico");
            this.imageList1.Images.SetKeyName(12, "partEntity13_Hatch.ico");
            this.imageList1.Images.SetKeyName(13, "partEntity14_DimLeader.ico");
            this.imageList1.Images.SetKeyName(14, "partEntity15_DimRotated.ico");
            this.imageList1.Images.SetKeyName(15, "partEntity16_DimAligned.ico");
            this.imageList1.Images.SetKeyName(16, "partEntity17_DimDiametric.ico");
            this.imageList1.Images.SetKeyName(17, "partEntity18_DimRadial.ico");
            this.imageList1.Images.SetKeyName(18, "partEntity19_Dim3PointAngular.ico");
            this.imageList1.Images.SetKeyName(19, "partEntity20_Dim2LineAngular.ico");
            this.imageList1.Images.SetKeyName(20, "partEntity21_DimOrdinate.ico");
            this.imageList1.Images.SetKeyName(21, "partEntity22_Move.ico");
            this.imageList1.Images.SetKeyName(22, "partEntity23_RectArray.ico");
            this.imageList1.Images.SetKeyName(23, "partEntity24_PolarArray.ico");
            this.imageList1.Images.SetKeyName(24, "partEntity25_Rotate.ico");
            this.imageList1.Images.SetKeyName(25, "partEntity26_Mirror.ico");
            this.imageList1.Images.SetKeyName(26, "partEntity27_BasePart.ico");
            this.imageList1.Images.SetKeyName(27, "partEntityDefault.ico");
            this.imageList1.Images.SetKeyName(28, "partEntityRoot.ico");
            this.imageList1.Images.SetKeyName(29, "partEntityOpened.bmp");
            this.imageList1.Images.SetKeyName(30, "partEntityClosed.bmp");
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemMoveUp,
            this.toolStripMenuItemMoveDown,
            this.toolStripMenuItemMove,
            this.toolStripMenuItemMoveUpToThere,
            this.toolStripMenuItemMoveDownToThere});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // toolStripMenuItemMoveUp
            // 
            this.toolStripMenuItemMoveUp.Name = "toolStripMenuItemMoveUp";
            resources.ApplyResources(this.toolStripMenuItemMoveUp, "toolStripMenuItemMoveUp");
            this.toolStripMenuItemMoveUp.Click += new System.EventHandler(this.toolStripMenuItemMoveUp_Click);
            // 
            // toolStripMenuItemMoveDown
            // 
            this.toolStripMenuItemMoveDown.Name = "toolStripMenuItemMoveDown";
            resources.ApplyResources(this.toolStripMenuItemMoveDown, "toolStripMenuItemMoveDown");
            this.toolStripMenuItemMoveDown.Click += new System.EventHandler(this.toolStripMenuItemMoveDown_Click);
            // 
            // toolStripMenuItemMove
            // 
            this.toolStripMenuItemMove.Name = "toolStripMenuItemMove";
            resources.ApplyResources(this.toolStripMenuItemMove, "toolStripMenuItemMove");
            this.toolStripMenuItemMove.Click += new System.EventHandler(this.toolStripMenuItemMove_Click);
            // 
            // toolStripMenuItemMoveUpToThere
            // 
            this.toolStripMenuItemMoveUpToThere.Name = "toolStripMenuItemMoveUpToThere";
            resources.ApplyResources(this.toolStripMenuItemMoveUpToThere, "toolStripMenuItemMoveUpToThere");
            this.toolStripMenuItemMoveUpToThere.Click += new System.EventHandler(this.toolStripMenuItemMoveUpToThere_Click);
            // 
            // toolStripMenuItemMoveDownToThere
            // 
            this.toolStripMenuItemMoveDownToThere.Name = "toolStripMenuItemMoveDownToThere";
            resources.ApplyResources(this.toolStripMenuItemMoveDownToThere, "toolStripMenuItemMoveDownToThere");
            this.toolStripMenuItemMoveDownToThere.Click += new System.EventHandler(this.toolStripMenuItemMoveDownToThere_Click);
            // 
            // CompEntityTreeByOrder
            // 
            this.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this, "$this");
            this.ImageList = this.imageList1;
            this.LineColor = System.Drawing.Color.Black;
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
	}
}
