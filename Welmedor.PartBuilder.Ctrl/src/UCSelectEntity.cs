/*
 * Windows Forms user control that lets the user choose which entities of a part an entity refers
 * to: a tree on the left holds the part's entities that can be chosen, grouped under entity-tree
 * nodes, and a list box on the right holds the chosen ones, with two buttons moving entries
 * between them. ShowEntity is the entry point; it records the part, entity and position,
 * optionally loads the already referenced IDs, and then goes through FillEntityByOrder to
 * ShowEntityTree, which rebuilds both controls. EntityListId must be set before ShowEntity for the
 * stored references to be loaded. GetRefEntityId reads the final choice back out of the list box.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Windows.Forms;

using Welmedor.PartBuilder.Ctrl;
using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Ctrl
{

    /// <summary>
    ///   Comment: Control to select EntityTree
    /// </summary> 
    public class UCSelectEntity : System.Windows.Forms.UserControl
    {
        public UCSelectEntity()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Computed by SetNextId from the loaded entity tree table after each rebuild.
        /// </summary>
        private int nextId;
        private int nextPosition;
        /// <summary>
        /// Grouping-node table loaded by ShowEntityTree; SetNextId reads it, so it is only valid
        /// after a tree has been shown.
        /// </summary>
        private ZWPartEntitiesTreeDataTable dtEntityTree;

        private string spbFile = string.Empty;   // spb file full name
        /// <summary>
        /// The part and entity being edited; ShowEntityTree leaves this entity out of both the tree
        /// and the list unless its ID is among the references.
        /// </summary>
        private int partId = -1;
        private int entityId = -1;
        /// <summary>
        /// Position passed to SPBHelper.GetPartEntityByPosition in FillEntityByOrder, so it must be
        /// set before that call.
        /// </summary>
        private int position = -1;
        /// <summary>
        /// Stays -1 until a caller sets it; while it is negative, ShowEntity does not load
        /// references and keeps whatever RefEntityId already holds.
        /// </summary>
        private int entityListId = -1;
        /// <summary>
        /// Entity IDs that start in the selected list; entries are compared through their text, so
        /// any element whose ToString is an integer works.
        /// </summary>
        private ArrayList refEntityId = new ArrayList();

        public string SPBFile
        {
            get { return spbFile; }
            set { spbFile = value; }
        }

        public int PartID
        {
            get { return partId; }
            set { partId = value; }
        }

        public int EntityId
        {
            get { return entityId; }
            set { entityId = value; }
        }

        public int Position
        {
            get { return position; }
            set { position = value; }
        }

        public int EntityListId
        {
            get { return entityListId; }
            set { entityListId = value; }
        }

        public ArrayList RefEntityId
        {
            get { return refEntityId; }
            set { refEntityId = value; }
        }
        /// <summary>
        /// Comment : Show EntityNodeInfo
        /// Param   : EntityTreeNodeInfo entityNodeInfo
        /// </summary>
        public void ShowEntity(EntityTreeNodeInfo entityNodeInfo)
        {
            try
            {

                // These assignments must come before FillEntityByOrder, which reads Position, and
                // before ShowEntityTree, which compares PartID and EntityId.
                spbFile = entityNodeInfo.fileNameSPB;
                PartID = entityNodeInfo.entityRow.PartID;
                EntityId = entityNodeInfo.entityRow.EntityID;
                Position = entityNodeInfo.entityRow.Position;

                //Get  RefEntityId List
                if (entityListId >= 0)
                {
                    ArrayList list = new ArrayList();

                    // Loads the rows of the given entity list for this part and entity; column 3
                    // of each row holds a referenced entity ID.
                    ZWEntityIdListDataTable dt = SPBHelper.GetPartEntityIdList(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID
                        , entityNodeInfo.entityRow.EntityID, entityListId);

                    if (dt != null)
                    {
                        foreach (ZWEntityIdListRow tag in dt)
                        {
                            // The cell is formatted to text and parsed, so a null or non-numeric
                            // cell throws and ends up in the message box below.
                            int temp = int.Parse(string.Format("{0}", tag[3]));
                            list.Add(temp);
                        }
                    }

                    // Replaces the previous references even when the table came back null, in
                    // which case the list is empty and nothing starts as selected.
                    RefEntityId = list;
                }
                FillEntityByOrder(entityNodeInfo.treeNodeInfo);

            }
            catch (Exception e)
            {

                // Any failure, from data access or parsing, is shown to the user rather than
                // rethrown, so callers never see an exception from this method.
                MessageBox.Show(e.ToString());
            }
        }

        internal void FillEntityByOrder(PartTreeNodeInfo treeNodeInfo)
        {
            try
            {
                // Fetches only the part's entities at the current Position; the grouping tree is
                // loaded separately in ShowEntityTree.
                ZWPartEntitiesDataTable dtEntity = SPBHelper.GetPartEntityByPosition(treeNodeInfo.fileNameSPB, treeNodeInfo.partRow.PartID, Position);

                if (dtEntity == null)
                {
                    // A null table returns early without clearing the controls, so the previous
                    // tree and list stay on screen.
                    return;
                }

                ShowEntityTree(treeNodeInfo.fileNameSPB, treeNodeInfo.partRow, dtEntity);

            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }
        /// <summary>
        /// Rebuilds both controls from scratch: a root node named after the part, grouping nodes
        /// beneath it, then each entity either in the tree, in the selected list, or nowhere.
        /// </summary>
        public void ShowEntityTree(string fileNameSPB, ZWPartsRow partRow, ZWPartEntitiesDataTable dtEntity)
        {
            try
            {
                lsvtCanBeSelected.Nodes.Clear();
                lstSelected.Items.Clear();
                TreeNode rootNode = lsvtCanBeSelected.Nodes.Add(partRow.Name);
                rootNode.Tag = new EntityTreeNodeInfo(EntityTreeNodeType.Root);
                rootNode.ImageIndex = 28;
                rootNode.SelectedImageIndex = 28;

                // The grouping nodes come from a separate table keyed by NodeID and FatherNodeID.
                dtEntityTree = SPBHelper.GetEntityTree(fileNameSPB, partRow.PartID);

                // Keyed by NodeID so parents can be found when linking; a later row with the same
                // NodeID replaces the earlier one, and the sorted order makes children be attached
                // in ascending NodeID order.
                SortedDictionary<int, TreeNode> dic = new SortedDictionary<int, TreeNode>();
                foreach (ZWPartEntitiesTreeRow tag in dtEntityTree)
                {
                    TreeNode treeNode = new TreeNode(tag.NodeName);
                    treeNode.Tag = new EntityTreeNodeInfo(tag);

                    dic[tag.NodeID] = treeNode;
                }

                foreach (KeyValuePair<int, TreeNode> item in dic)
                {
                    ZWPartEntitiesTreeRow tag = (item.Value.Tag as EntityTreeNodeInfo).entityTree;
                    // A null or zero FatherNodeID marks a top-level group, placed directly under
                    // the root with image 30 and, when selected, image 29.
                    if (tag.IsFatherNodeIDNull() || tag.FatherNodeID == 0)
                    {
                        TreeNode node = item.Value;
                        node.ImageIndex = 30;

                        node.SelectedImageIndex = 29;
                        rootNode.Nodes.Add(node);

                    }
                    else
                    {
                        TreeNode findNode;

                        // A group whose father ID is not in the table is never attached, so it and
                        // anything beneath it stay out of the tree.
                        if (dic.TryGetValue(tag.FatherNodeID, out findNode))
                        {
                            findNode.Nodes.Add(item.Value);
                        }

                    }
                }

                // Each entity is checked first against the references, then against the entity
                // being edited, then placed by its NodeID.
                foreach (ZWPartEntitiesRow tag in dtEntity)
                {
                    bool isIn = false;
                    //if already referenced, put it in the selected list
                    if (this.refEntityId != null)
                    {
                        for (int j = 0; j < refEntityId.Count; j++)
                        {
                            // Example: with RefEntityId holding 5 and 9, an entity with EntityID 9
                            // sets isIn and goes to the selected list instead of the tree.
                            if (int.Parse(refEntityId[j].ToString()) == tag.EntityID)
                            {
                                isIn = true;
                                break;
                            }
                        }
                    }

                    TreeNode treeNode = new TreeNode(tag.Name);
                    treeNode.Tag = new EntityTreeNodeInfo(tag, fileNameSPB);

                    if (!isIn)
                    {
                        bool isRoot = false;
                        // The entity being edited is not offered, which keeps it from being chosen
                        // as its own reference; it still appears in the list if its ID is among
                        // the references.
                        if (PartID == tag.PartID && EntityId == tag.EntityID)
                        {
                            isRoot = true;
                        }

                        if (!isRoot)
                        {
                            // A null or zero NodeID means the entity belongs to no group and hangs
                            // directly under the root.
                            if (tag.IsNodeIDNull() || tag.NodeID == 0)
                            {

                                SetTreeNodeImageIndex(treeNode, tag.EntityType);
                                rootNode.Nodes.Add(treeNode);
                            }
                            else
                            {
                                TreeNode findNode;

                                if (dic.TryGetValue(tag.NodeID, out findNode))
                                {
                                    SetTreeNodeImageIndex(treeNode, tag.EntityType);
                                    findNode.Nodes.Add(treeNode);
                                }
                                else
                                {
                                    // An entity whose group ID is unknown falls back to the root
                                    // instead of being dropped.
                                    SetTreeNodeImageIndex(treeNode, tag.EntityType);
                                    rootNode.Nodes.Add(treeNode);
                                }

                            }
                        }

                    }
                    else
                    {
                        EntityTreeNodeInfo itemTag = (EntityTreeNodeInfo)treeNode.Tag;
                        // The list shows each ListBoxItem's textValue and carries the
                        // EntityTreeNodeInfo as objectValue, which GetRefEntityId later reads.
                        this.lstSelected.DisplayMember = "textValue";
                        this.lstSelected.ValueMember = "objectValue";
                        this.lstSelected.Items.Add(new ListBoxItem { textValue = treeNode.Text, objectValue = itemTag });

                    }

                }


                rootNode.Expand();

                // Runs last because it reads dtEntityTree, which was replaced earlier in this
                // method.
                SetNextId();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void SetNextId()
        {
            nextId = CommonHelper.ComputeNext(dtEntityTree, "NodeID");
            nextPosition = CommonHelper.ComputeNext(dtEntityTree, "[Position]");
        }




        /// <summary>
        /// Returns the EntityID of every entry in the selected list, in list order, as boxed
        /// integers; entries with a null info object are skipped, and an empty list yields an empty
        /// ArrayList.
        /// </summary>
        public ArrayList GetRefEntityId()
        {
            ArrayList al = new ArrayList();

            for (int i = 0; i < lstSelected.Items.Count; i++)
            {
                EntityTreeNodeInfo tag
                  = (EntityTreeNodeInfo)((ListBoxItem)lstSelected.Items[i]).objectValue;
                if (tag != null)
                {
                    al.Add(tag.entityRow.EntityID);
                }
            }
            return al;
        }




        /// <summary>
        /// Maps entity types 1 to 27 to image indexes 0 to 26, one less than the type; for example
        /// type 11 gives index 10, the key "partEntity11_Insert.ico". Type 0 passes the range check
        /// but matches no case, so the node keeps its current image, as do null nodes and types
        /// outside 0 to 27.
        /// </summary>
        internal void SetTreeNodeImageIndex(TreeNode treeNode, int entityType)
        {
            if (treeNode == null
             || entityType < 0
             || entityType > 27)
            {
                return;
            }
            else
            {
                switch (entityType)
                {
                    case 1:
                        treeNode.ImageIndex = 0;
                        treeNode.SelectedImageIndex = 0;
                        break;
                    case 2:
                        treeNode.ImageIndex = 1;
                        treeNode.SelectedImageIndex = 1;
                        break;
                    case 3:
                        treeNode.ImageIndex = 2;
                        treeNode.SelectedImageIndex = 2;
                        break;
                    case 4:
                        treeNode.ImageIndex = 3;
                        treeNode.SelectedImageIndex = 3;
                        break;
                    case 5:
                        treeNode.ImageIndex = 4;
                        treeNode.SelectedImageIndex = 4;
                        break;
                    case 6:
                        treeNode.ImageIndex = 5;
                        treeNode.SelectedImageIndex = 5;
                        break;
                    case 7:
                        treeNode.ImageIndex = 6;
                        treeNode.SelectedImageIndex = 6;
                        break;
                    case 8:
                        treeNode.ImageIndex = 7;
                        treeNode.SelectedImageIndex = 7;
                        break;
                    case 9:
                        treeNode.ImageIndex = 8;
                        treeNode.SelectedImageIndex = 8;
                        break;
                    case 10:
                        treeNode.ImageIndex = 9;
                        treeNode.SelectedImageIndex = 9;
                        break;
                    case 11:
                        treeNode.ImageIndex = 10;
                        treeNode.SelectedImageIndex = 10;
                        break;
                    case 12:
                        treeNode.ImageIndex = 11;
                        treeNode.SelectedImageIndex = 11;
                        break;
                    case 13:
                        treeNode.ImageIndex = 12;
                        treeNode.SelectedImageIndex = 12;
                        break;
                    case 14:
                        treeNode.ImageIndex = 13;
                        treeNode.SelectedImageIndex = 13;
                        break;
                    case 15:
                        treeNode.ImageIndex = 14;
                        treeNode.SelectedImageIndex = 14;
                        break;
                    case 16:
                        treeNode.ImageIndex = 15;
                        treeNode.SelectedImageIndex = 15;
                        break;
                    case 17:
                        treeNode.ImageIndex = 16;
                        treeNode.SelectedImageIndex = 16;
                        break;
                    case 18:
                        treeNode.ImageIndex = 17;
                        treeNode.SelectedImageIndex = 17;
                        break;
                    case 19:
                        treeNode.ImageIndex = 18;
                        treeNode.SelectedImageIndex = 18;
                        break;
                    case 20:
                        treeNode.ImageIndex = 19;
                        treeNode.SelectedImageIndex = 19;
                        break;
                    case 21:
                        treeNode.ImageIndex = 20;
                        treeNode.SelectedImageIndex = 20;
                        break;
                    case 22:
                        treeNode.ImageIndex = 21;
                        treeNode.SelectedImageIndex = 21;
                        break;
                    case 23:
                        treeNode.ImageIndex = 22;
                        treeNode.SelectedImageIndex = 22;
                        break;
                    case 24:
                        treeNode.ImageIndex = 23;
                        treeNode.SelectedImageIndex = 23;
                        break;
                    case 25:
                        treeNode.ImageIndex = 24;
                        treeNode.SelectedImageIndex = 24;
                        break;
                    case 26:
                        treeNode.ImageIndex = 25;
                        treeNode.SelectedImageIndex = 25;
                        break;
                    case 27:
                        treeNode.ImageIndex = 26;
                        treeNode.SelectedImageIndex = 26;
                        break;
                }
            }

        }
        /// <summary>
        /// Moves the selected tree node to the selected list, but only when it is an entity; clicks
        /// on the root or on grouping nodes do nothing.
        /// </summary>
        private void btnRight_Click(object sender, System.EventArgs e)
        {
            if (lsvtCanBeSelected.SelectedNode != null)
            {

                TreeNode nodeTemp = lsvtCanBeSelected.SelectedNode;
                EntityTreeNodeInfo tag = (EntityTreeNodeInfo)nodeTemp.Tag;

                if (tag.nodeType == EntityTreeNodeType.Entity)
                {

                    this.lstSelected.DisplayMember = "textValue";
                    this.lstSelected.ValueMember = "objectValue";

                    this.lstSelected.Items.Add(new ListBoxItem { textValue = nodeTemp.Text, objectValue = tag });

                    // Removing the node keeps an entity from being in both controls at once.
                    lsvtCanBeSelected.Nodes.Remove(lsvtCanBeSelected.SelectedNode);
                }
            }

        }

        /// <summary>
        /// Moves the selected list entry back into the tree, under the selected tree node or, when
        /// nothing is selected, under the first top-level node, which ShowEntityTree makes the
        /// root.
        /// </summary>
        private void btnLeft_Click(object sender, System.EventArgs e)
        {
            if (this.lstSelected.Items.Count > 0)
            {
                ListBoxItem listBoxItem = (ListBoxItem)this.lstSelected.SelectedItem;

                if (listBoxItem != null)
                {
                    TreeNode currentNode = lsvtCanBeSelected.SelectedNode;

                    if (currentNode == null)
                    {
                        // select no record show the First
                        currentNode = lsvtCanBeSelected.Nodes[0];
                    }

                    if (currentNode != null)
                    {
                        TreeNode treeNode = new TreeNode();
                        treeNode.Text = listBoxItem.textValue;
                        treeNode.Tag = (EntityTreeNodeInfo)listBoxItem.objectValue;

                        this.lstSelected.Items.Remove(this.lstSelected.SelectedItem);

                        // Entities cannot hold children here, so when an entity is selected the
                        // returned entry goes to that entity's parent instead.
                        if (((EntityTreeNodeInfo)currentNode.Tag).nodeType == EntityTreeNodeType.Entity)
                        {
                            currentNode = currentNode.Parent;
                        }
                        EntityTreeNodeInfo tag = (EntityTreeNodeInfo)listBoxItem.objectValue;
                        if (tag != null && tag.entityRow != null)
                        {
                            // The icon is set from the stored entity type; the node is appended at
                            // the end of the target's children, not at its former place.
                            SetTreeNodeImageIndex(treeNode, tag.entityRow.EntityType);
                        }
                        currentNode.Nodes.Add(treeNode);
                    }
                }
            }
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpButton;
        private System.Windows.Forms.Button btnLeft;
        private System.Windows.Forms.Button btnRight;
        private CompEntityTreeByOrder lsvtCanBeSelected;
        private System.Windows.Forms.ListBox lstSelected;
        private System.Windows.Forms.ImageList imageList1;

        /// <summary>
        /// Releases the designer components, such as the image list, along with the control.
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
        /// Builds the buttons, list, tree and image list; image indexes 0 to 26 match
        /// SetTreeNodeImageIndex, 28 is the root, and 29 and 30 are used by top-level grouping
        /// nodes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCSelectEntity));
            this.grpButton = new System.Windows.Forms.GroupBox();
            this.btnLeft = new System.Windows.Forms.Button();
            this.btnRight = new System.Windows.Forms.Button();
            this.lstSelected = new System.Windows.Forms.ListBox();
            this.lsvtCanBeSelected = new CompEntityTreeByOrder(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.grpButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpButton
            // 
            this.grpButton.Controls.Add(this.btnLeft);
            this.grpButton.Controls.Add(this.btnRight);
            resources.ApplyResources(this.grpButton, "grpButton");
            this.grpButton.Name = "grpButton";
            this.grpButton.TabStop = false;
            // 
            // btnLeft
            // 
            resources.ApplyResources(this.btnLeft, "btnLeft");
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.UseVisualStyleBackColor = true;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btnRight
            // 
            resources.ApplyResources(this.btnRight, "btnRight");
            this.btnRight.Name = "btnRight";
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // lstSelected
            // 
            this.lstSelected.FormattingEnabled = true;
            resources.ApplyResources(this.lstSelected, "lstSelected");
            this.lstSelected.Name = "lstSelected";
            // 
            // lsvtCanBeSelected
            // 
            this.lsvtCanBeSelected.EntityNodeInfo = null;
            this.lsvtCanBeSelected.EntityType = ((System.Collections.ArrayList)(resources.GetObject("lsvtCanBeSelected.EntityType")));
            resources.ApplyResources(this.lsvtCanBeSelected, "lsvtCanBeSelected");
            this.lsvtCanBeSelected.ImageList = this.imageList1;
            this.lsvtCanBeSelected.Name = "lsvtCanBeSelected";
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
            // UCSelectEntity
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpButton);
            this.Controls.Add(this.lsvtCanBeSelected);
            this.Controls.Add(this.lstSelected);
            this.Name = "UCSelectEntity";
            this.grpButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
