/*
 * A tree control that lists one part's entities, grouped under their entity types, and lets the
 * user add, delete and save entities from a context menu. ShowEntityByType builds the tree and
 * stores the part info and entity table in fields that every later menu action reads, so it must
 * run before any of them. Each action raises its public event with the affected row and then
 * writes dtEntity back through SPBHelper.UpdateEntities.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Welmedor.PartBuilder.Ctrl.Properties;
using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Ctrl
{
    public class CompEntityTreeByType : CompEntityTreeByOrder
    {
        /// <summary>
        /// Next entity ID and display position, recomputed from dtEntity before each new row is
        /// made.
        /// </summary>
        private int nextID = 0;
        private int nextPosition = 0;
        /// <summary>
        /// Set by ShowEntityByType; new entity nodes take their file name from it.
        /// </summary>
        private PartTreeNodeInfo partNodeInfo = null;
        /// <summary>
        /// Entity to reselect when the tree is rebuilt; only its EntityID is used.
        /// </summary>
        private EntityTreeNodeInfo entityNodeInfo = null;

        private IContainer components;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem ToolStripMenuItemAddEntity;
        private ToolStripMenuItem ToolStripMenuItemDeleteEntity;
        private ToolStripMenuItem ToolStripMenuItemSaveEntity;
        private ImageList imageList1;

        public CompEntityTreeByType()
        {
            this.InitializeComponent();
            this.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.DrawNode += this.CompTypeEntityTree_DrawNode;
        }

        /// <summary>
        /// Same as the parameterless constructor, after adding itself to the given container.
        /// </summary>
        public CompEntityTreeByType(IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
            this.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.DrawNode += this.CompTypeEntityTree_DrawNode;
        }

        /// <summary>
        /// With OwnerDrawText only the label is painted here: a selected node gets white text on
        /// dark blue, other nodes fall back to default drawing, and the focused node also gets a
        /// dotted outline.
        /// </summary>
        private void CompTypeEntityTree_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                e.Graphics.FillRectangle(Brushes.DarkBlue, e.Node.Bounds);
                Font nodeFont = e.Node.NodeFont;
                if (nodeFont == null)
                {
                    nodeFont = ((TreeView)sender).Font;
                }
                e.Graphics.DrawString(e.Node.Text, nodeFont, Brushes.White, Rectangle.Inflate(e.Bounds, 2, 0));
            }
            else
            {
                e.DrawDefault = true;
            }
            if ((e.State & TreeNodeStates.Focused) != 0)
            {
                using (Pen modifiedPen = new Pen(Color.Black))
                {
                    modifiedPen.DashStyle = DashStyle.Dot;
                    // Draw the node's border.
                    Rectangle rectangle = e.Node.Bounds;
                    // Shrinking by one pixel keeps the outline's right and bottom edges inside the
                    // node bounds, since DrawRectangle draws one pixel past the width and height.
                    rectangle.Size = new Size(rectangle.Width - 1, rectangle.Height - 1);
                    e.Graphics.DrawRectangle(modifiedPen, rectangle);
                }
            }
        }

        /// <summary>
        /// Raised before the new row is added to dtEntity, so handlers can still set its fields.
        /// </summary>
        public event EventHandler<EntityEventArg> AddEntity;

        /// <summary>
        /// Raised after the reference checks pass and before the row is deleted.
        /// </summary>
        public event EventHandler<EntityEventArg> DeleteEntity;

        /// <summary>
        /// Raised before the row is saved; the node text is then refreshed from the row's Name.
        /// </summary>
        public event EventHandler<EntityEventArg> SaveEntity;

        public EntityTreeNodeInfo EntityNodeInfo
        {
            set { this.entityNodeInfo = value; }
            get { return this.entityNodeInfo; }
        }

        /// <summary>
        /// Entity table of the part on show; hidden from the designer and filled by
        /// ShowEntityByType.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ZWPartEntitiesDataTable dtEntity { get; set; }

        /// <summary>
        /// Rebuilds the whole tree: a root for the part, one node per entity type, then each entity
        /// under its type node. An error is shown in a message box and leaves the tree partly
        /// built.
        /// </summary>
        internal void ShowEntityByType(PartTreeNodeInfo partNodeInfo, ZWPartEntitiesDataTable dtEntity)
        {
            try
            {
                this.partNodeInfo = partNodeInfo;
                this.dtEntity = dtEntity;
                this.Nodes.Clear();
                TreeNode partRoot = this.Nodes.Add(partNodeInfo.partRow.Name);
                partRoot.Tag = new EntityTreeNodeInfo(EntityTreeNodeType.Root);
                // Index 28 is the root icon in imageList1.
                partRoot.ImageIndex = 28;
                partRoot.SelectedImageIndex = 28;

                ZWEntityTypesDataTable dtEntityType = SPBHelper.GetEntityType(partNodeInfo.fileNameSPB);
                SortedDictionary<int, TreeNode> allEntityByType = new SortedDictionary<int, TreeNode>();
                foreach (ZWEntityTypesRow row in dtEntityType)
                {
                    // Types 9 and 10 get no group node, so entities of those types are left out of
                    // the tree below as well.
                    if (row.EntityType == 9 || row.EntityType == 10) continue;
                    TreeNode item = new TreeNode(row.DisplayName);
                    item.Tag = new EntityTreeNodeInfo(row, partNodeInfo);

                    this.SetTreeNodeImageIndex(item, row.EntityType);
                    // If two type rows share one EntityType, both nodes appear but entities go
                    // under the last one.
                    allEntityByType[row.EntityType] = item;
                    partRoot.Nodes.Add(item);
                }

                TreeNode node2Select = null;
                // Keeps the earlier chosen entity selected across rebuilds by matching its
                // EntityID.
                int entityID2Select = -1;
                if (this.entityNodeInfo != null && this.entityNodeInfo.entityRow != null)
                {
                    entityID2Select = this.entityNodeInfo.entityRow.EntityID;
                }

                foreach (ZWPartEntitiesRow row in dtEntity)
                {
                    TreeNode item = new TreeNode(row.Name);
                    item.Tag = new EntityTreeNodeInfo(row, partNodeInfo.fileNameSPB);
                    TreeNode entityTypeNode;
                    if (allEntityByType.TryGetValue(row.EntityType, out entityTypeNode))
                    {
                        this.SetTreeNodeImageIndex(item, row.EntityType);
                        entityTypeNode.Nodes.Add(item);

                        if (row.EntityID == entityID2Select)
                        {
                            node2Select = item;
                        }
                    }
                }
                partRoot.Expand();
                if (node2Select != null)
                {
                    this.SelectedNode = node2Select;
                    node2Select.EnsureVisible();
                }

                // Next ID and position come from the table just loaded.
                this.SetNextID();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Image indexes are the entity type minus one, following imageList1's order, so type 3
        /// uses image 2. Null nodes and types outside 0..27 leave the node unchanged.
        /// </summary>
        internal void SetTreeNodeImageIndex(TreeNode treeNode, int entityType)
        {
            if (treeNode == null || entityType < 0 || entityType > 27)
            {
                return;
            }
            if (entityType >= 1 && entityType <= 27)
            {
                treeNode.ImageIndex = entityType - 1;
            }
            treeNode.SelectedImageIndex = entityType - 1;
        }

        /// <summary>
        /// Lets SaveEntity handlers edit the selected entity row, refreshes the node text from its
        /// Name, then writes dtEntity back and accepts the changes. Root and type nodes are
        /// ignored; with no handler the row is still written but the text is left as it is.
        /// </summary>
        public void SaveEntityTreeNode()
        {
            try
            {
                TreeNode curNode = this.SelectedNode;
                if (curNode == null)
                {
                    return;
                }
                EntityTreeNodeInfo eTreeNodeInfo = curNode.Tag as EntityTreeNodeInfo;
                if (eTreeNodeInfo.nodeType != EntityTreeNodeType.Entity)
                {
                    return;
                }
                if (this.SaveEntity != null)
                {
                    var arg = new EntityEventArg();
                    arg.entityRow = eTreeNodeInfo.entityRow;
                    arg.fileNameSPB = eTreeNodeInfo.fileNameSPB;
                    this.SaveEntity(this, arg);
                    this.SelectedNode.Text = eTreeNodeInfo.entityRow.Name;
                }
                SPBHelper.UpdateEntities(eTreeNodeInfo.fileNameSPB, dtEntity);
                // AcceptChanges comes after the update so that the update still sees which rows
                // were modified.
                dtEntity.AcceptChanges();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }

        /// <summary>
        /// Both values come from the rows now in dtEntity, including rows added since loading.
        /// </summary>
        private void SetNextID()
        {
            this.nextID = CommonHelper.ComputeNext(this.dtEntity, "EntityID");
            this.nextPosition = CommonHelper.ComputeNext(this.dtEntity, "[Position]");
        }

        /// <summary>
        /// The menu is cancelled unless the selected node is a type node, which offers Add, or an
        /// entity node, which offers Delete and Save; items are cleared and re-added on each
        /// opening.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            TreeNode curNode = this.SelectedNode;
            if (curNode == null)
            {
                return;
            }
            EntityTreeNodeInfo eTreeNodeInfo = curNode.Tag as EntityTreeNodeInfo;

            this.contextMenuStrip1.Items.Clear();
            switch (eTreeNodeInfo.nodeType)
            {
                case EntityTreeNodeType.Root:
                    break;
                case EntityTreeNodeType.EntityType:
                    this.contextMenuStrip1.Items.Add(this.ToolStripMenuItemAddEntity);
                    e.Cancel = false;
                    break;
                case EntityTreeNodeType.Entity:
                    this.contextMenuStrip1.Items.Add(this.ToolStripMenuItemDeleteEntity);
                    this.contextMenuStrip1.Items.Add(this.ToolStripMenuItemSaveEntity);
                    e.Cancel = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Creates a row for the selected type node, names it after the type's display name plus a
        /// sequence number, lets AddEntity handlers adjust it, then adds it to dtEntity, saves, and
        /// selects its new tree node.
        /// </summary>
        private void ToolStripMenuItemAddEntity_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode eTypeNode = this.SelectedNode;
                if (eTypeNode == null)
                {
                    return;
                }
                EntityTreeNodeInfo eTypeInfo = eTypeNode.Tag as EntityTreeNodeInfo;

                // The number is one more than the stored entities of this type, read from the file
                // rather than from dtEntity: with two already saved, the name ends in 3.
                long seqNo = 1;
                var partEntities = SPBHelper.GetPartEntity(eTypeInfo.fileNameSPB, eTypeInfo.partRow.PartID);
                if (partEntities != null)
                {

                    foreach (var entityRow in partEntities)
                    {
                        if (entityRow.EntityType == eTypeInfo.entityType.EntityType)
                        {
                            ++seqNo;
                        }
                    }
                }

                // The new row stays detached until AddZWPartEntitiesRow, so handlers see it before
                // it is in the table.
                ZWPartEntitiesRow row = this.dtEntity.NewZWPartEntitiesRow();
                row.PartID = eTypeInfo.partRow.PartID;
                // Recomputed before each add so that IDs used by rows added in this session are
                // counted.
                this.SetNextID();
                row.EntityID = this.nextID;
                row.Name = string.Format("{0}{1}", eTypeInfo.entityType.DisplayName, seqNo);
                row.EntityType = eTypeInfo.entityType.EntityType;
                row.Position = this.nextPosition++;
                row.FilterExp = "1";
                row.IsAssist = 0;
                row.IsMatchProp = 0;
                row.LayerID = eTypeInfo.entityType.EntityLayer;
                row.Description = eTypeInfo.entityType.Description;
                row.NodeID = 0;
                row.EntityFlag = 1;
                if (this.AddEntity != null)
                {
                    var arg = new EntityEventArg();
                    arg.entityRow = row;
                    arg.fileNameSPB = eTypeInfo.fileNameSPB;
                    this.AddEntity(this, arg);
                }
                this.dtEntity.AddZWPartEntitiesRow(row);
                SPBHelper.UpdateEntities(eTypeInfo.fileNameSPB, dtEntity);

                TreeNode newEntityNode = new TreeNode(row.Name);
                newEntityNode.Tag = new EntityTreeNodeInfo(row, this.partNodeInfo.fileNameSPB);
                this.SetTreeNodeImageIndex(newEntityNode, row.EntityType);
                eTypeNode.Nodes.Add(newEntityNode);
                this.SelectedNode = newEntityNode;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            
        }

        /// <summary>
        /// Rows of the part's view-entity table that reference this entity; any such row blocks
        /// deletion.
        /// </summary>
        private DataRow[] checkViewEntities(string fileNameSPB, ZWPartEntitiesRow entityRow)
        {
            var dtViewEntity = SPBHelper.GetPartViewEntityByID(fileNameSPB, entityRow.PartID);
            string filter = string.Format("EntityID = {0}", entityRow.EntityID);
            return dtViewEntity.Select(filter);
        }

        /// <summary>
        /// Rows whose RefEntityIDs equals this entity's ID; any such row blocks deletion.
        /// </summary>
        private DataRow[] checkEntityIdList(string fileNameSPB, ZWPartEntitiesRow entityRow)
        {
            var dtEntityIdList = SPBHelper.GetEntityIdListByID(fileNameSPB, entityRow.PartID);
            string filter = string.Format("RefEntityIDs = {0}", entityRow.EntityID);
            return dtEntityIdList.Select(filter);
        }

        /// <summary>
        /// Deletes the selected entity only if no part view and no other entity refers to it and,
        /// when the DeletePrompt setting is on, the user confirms. A failing check shows its
        /// message and stops before anything changes.
        /// </summary>
        private void ToolStripMenuItemDeleteEntity_Click(object sender, EventArgs e)
        {
            TreeNode eNode = this.SelectedNode;
            if (eNode == null)
            {
                return;
            }
            EntityTreeNodeInfo eInfo = eNode.Tag as EntityTreeNodeInfo;
            if (eInfo.nodeType != EntityTreeNodeType.Entity)
            {
                return;
            }
            try
            {
                DataRow[] row = this.checkViewEntities(eInfo.fileNameSPB, eInfo.entityRow);
                if (row.Length != 0)
                {
                    // Only the first referencing view is named in the message.
                    var partView = SPBHelper.GetPartViewsByPartViewID(eInfo.fileNameSPB, eInfo.entityRow.PartID, Convert.ToInt32(row[0]["PartViewID"]));
                    MessageBox.Show(string.Format(CtrlResources.String170+CtrlResources.String173+" {0} "+ CtrlResources.String169, partView[0].PartViewName));
                    return;
                }

                DataRow[] entityId = this.checkEntityIdList(eInfo.fileNameSPB, eInfo.entityRow);
                if (entityId.Length != 0)
                {
                    var partEntities = SPBHelper.GetPartEntity(eInfo.fileNameSPB, eInfo.entityRow.PartID, Convert.ToInt32(entityId[0]["EntityID"]));
                    MessageBox.Show(string.Format(CtrlResources.String170+CtrlResources.String168+" {0} "+ CtrlResources.String169, partEntities[0].Name));
                    return;
                }

                if (Properties.Settings.Default.DeletePrompt)
                {
                    DialogResult result = MessageBox.Show(CtrlResources.MessageDeletePrompt, CtrlResources.Message6, MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                    if (result != DialogResult.Yes)
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            // Handlers run while the row is still intact.
            if (this.DeleteEntity != null)
            {
                var arg = new EntityEventArg();
                arg.entityRow = eInfo.entityRow;
                arg.fileNameSPB = eInfo.fileNameSPB;
                this.DeleteEntity(this, arg);
            }
            eInfo.entityRow.Delete();
            // The update must come before AcceptChanges, because AcceptChanges removes a deleted
            // row from the table and the update would then no longer see the deletion.
            SPBHelper.UpdateEntities(eInfo.fileNameSPB, this.dtEntity);
            this.dtEntity.AcceptChanges();
            // eNode.Parent is the type node, since only entity nodes get this far.
            eNode.Parent.Nodes.Remove(eNode);
        }

        private void ToolStripMenuItemSaveEntity_Click(object sender, EventArgs e)
        {
            this.SaveEntityTreeNode();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Carries the row itself, not a copy, so changes a handler makes land in dtEntity.
        /// </summary>
        public class EntityEventArg : EventArgs
        {
            public ZWPartEntitiesRow entityRow;

            public string fileNameSPB;
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompEntityTreeByType));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemAddEntity = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDeleteEntity = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSaveEntity = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemAddEntity,
            this.ToolStripMenuItemDeleteEntity,
            this.ToolStripMenuItemSaveEntity});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // ToolStripMenuItemAddEntity
            // 
            this.ToolStripMenuItemAddEntity.Name = "ToolStripMenuItemAddEntity";
            resources.ApplyResources(this.ToolStripMenuItemAddEntity, "ToolStripMenuItemAddEntity");
            this.ToolStripMenuItemAddEntity.Click += new System.EventHandler(this.ToolStripMenuItemAddEntity_Click);
            // 
            // ToolStripMenuItemDeleteEntity
            // 
            this.ToolStripMenuItemDeleteEntity.Name = "ToolStripMenuItemDeleteEntity";
            resources.ApplyResources(this.ToolStripMenuItemDeleteEntity, "ToolStripMenuItemDeleteEntity");
            this.ToolStripMenuItemDeleteEntity.Click += new System.EventHandler(this.ToolStripMenuItemDeleteEntity_Click);
            // 
            // ToolStripMenuItemSaveEntity
            // 
            this.ToolStripMenuItemSaveEntity.Name = "ToolStripMenuItemSaveEntity";
            resources.ApplyResources(this.ToolStripMenuItemSaveEntity, "ToolStripMenuItemSaveEntity");
            this.ToolStripMenuItemSaveEntity.Click += new System.EventHandler(this.ToolStripMenuItemSaveEntity_Click);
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
            // CompEntityTreeByType
            // 
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.HideSelection = false;
            this.ImageList = this.imageList1;
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
