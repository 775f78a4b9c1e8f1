/*
 * Provides a WinForms panel for editing a hatch entity of a part: its pattern, angle, scale and
 * doubled flag, and which other entities of the part form its outer boundary and its numbered
 * inner boundaries. ShowEntity loads the hatch row and its boundary list from the SPB file through
 * SPBHelper. FillEntityByOrder then builds a tree of the remaining entities and fills the outer
 * list and the inner-boundary combo box. The button handlers move entities between the tree and
 * the two list boxes and keep refEntityIdList in step with what is shown. CheckRefEntityIdList
 * validates the input and strips the -1 placeholders that empty inner boundaries carry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;
using Wintellect.PowerCollections;

namespace Welmedor.PartBuilder.Ctrl
{
    public class UCSelectHatch : UserControl
    {
        /// <summary>
        /// Exclusive upper bound when btnAddInnerBorder_Click searches for a free inner boundary
        /// id, so new ids run from 1 to 65535.
        /// </summary>
        private const int INNER_BOUNDARY_MAX_COUNTS = 65536;
        /// <summary>
        /// Highest entity type that SetTreeNodeImageIndex gives an icon; types above it, or below
        /// 0, keep the node's current image.
        /// </summary>
        private const int MAX_ENTITY_TYPE = 27;

        /// <summary>
        /// 1 when the doubled check box is ticked, else 0; kept in step by
        /// chkIsDoubled_CheckedChanged and exposed through IsDoubled.
        /// </summary>
        private int isDoubled = 0;
        /// <summary>
        /// Display prefix for inner boundaries. The combo box item text and the empty-boundary
        /// message both join it directly with the boundary id, and CheckRefEntityIdList finds a
        /// combo item by rebuilding that same text.
        /// </summary>
        private string innerBoundary = Properties.CtrlResources.String102;

        /// <summary>
        /// Message texts shown by CheckRefEntityIdList; innerBoundaryError is appended after the
        /// prefix and id of the empty boundary.
        /// </summary>
        private string outerBoundaryError = Properties.CtrlResources.String143;
        private string innerBoundaryError = Properties.CtrlResources.String144;
        private string patternAngleError = Properties.CtrlResources.String145;
        private string patternScaleError = Properties.CtrlResources.String146;

        public UCSelectHatch()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Set by ShowEntity; cboInnerBorder_SelectedIndexChanged reads it together with partId to
        /// query the part's entities.
        /// </summary>
        private string spbFile = string.Empty;
        private string SPBFile
        {
            get { return this.spbFile; }
            set { this.spbFile = value; }
        }

        /// <summary>
        /// Part and entity id of the hatch being edited, both -1 until ShowEntity;
        /// FillEntityByOrder compares against them to leave the hatch itself out of the tree.
        /// </summary>
        private int partId = -1;
        private int PartID
        {
            get { return this.partId; }
            set { this.partId = value; }
        }

        private int entityId = -1;
        private int EntityId
        {
            get { return this.entityId; }
            set { this.entityId = value; }
        }

        /// <summary>
        /// Position of the hatch row, -1 until ShowEntity; FillEntityByOrder passes it to
        /// SPBHelper.GetPartEntityByPosition as the position for its query.
        /// </summary>
        private int position = -1;
        private int Position
        {
            get { return this.position; }
            set { this.position = value; }
        }

        /// <summary>
        /// Boundary multi-map: key 0 holds outer boundary entity ids, each key from 1 up holds the
        /// entity ids of one inner boundary, and the value -1 marks an inner boundary that may
        /// still be empty. The false argument stops the same value being stored twice under one
        /// key, so each (key, entity) pair appears at most once.
        /// </summary>
        private MultiDictionary<int, int> refEntityIdList = new MultiDictionary<int, int>(false);
        /// <summary>
        /// ShowEntity replaces this map whenever the file returns a list; FillEntityByOrder and all
        /// the boundary handlers read and change whatever map is current.
        /// </summary>
        public MultiDictionary<int, int> RefEntityIdList
        {
            get { return this.refEntityIdList; }
            set { this.refEntityIdList = value; }
        }

        /// <summary>
        /// Id of the selected pattern as returned by the pattern combo box.
        /// </summary>
        public int PatternName
        {
            get { return this.cboPatternName.GetSelectId(); }
        }

        /// <summary>
        /// Parsed with double.Parse under the current culture on each read, so empty or non-numeric
        /// text throws FormatException.
        /// </summary>
        public double PatternAngle
        {
            get { return double.Parse(this.cboPatternAngle.Text); }
        }

        /// <summary>
        /// Follows the same parsing rule as PatternAngle.
        /// </summary>
        public double PatternScale
        {
            get { return double.Parse(this.cboPatternScale.Text); }
        }

        /// <summary>
        /// 1 means the hatch is doubled; setting it does not update the check box, whose handler
        /// overwrites it on the next change.
        /// </summary>
        public int IsDoubled
        {
            get { return isDoubled; }
            set { isDoubled = value; }
        }

        #endregion

        #region Method

        /// <summary>
        /// Loads the hatch for editing. It stores the file, part, entity and position from the
        /// node, resets the pattern controls to defaults, overwrites them with the stored hatch
        /// row, replaces the boundary map from the file and rebuilds the lists. Any exception is
        /// shown in a message box with its full text, and the controls keep whatever was filled up
        /// to that point.
        /// </summary>
        public void ShowEntity(EntityTreeNodeInfo entityNodeInfo)
        {
            try
            {
                spbFile = entityNodeInfo.fileNameSPB;

                partId = entityNodeInfo.entityRow.PartID;
                entityId = entityNodeInfo.entityRow.EntityID;
                position = entityNodeInfo.entityRow.Position;
                // Fill PatternName
                cboPatternName.FillPatternNameParams(entityNodeInfo.fileNameSPB);
                // Defaults set before the stored row is read: the first angle preset, and scale
                // preset index 3 with its text forced to 1, so the default scale reads as 1.
                if (this.cboPatternAngle.Items.Count > 0)
                {
                    this.cboPatternAngle.SelectedIndex = 0;
                }
                if (this.cboPatternScale.Items.Count > 3)
                {
                    this.cboPatternScale.SelectedIndex = 3;
                    this.cboPatternScale.Text = "1";
                }

                // Fill the NodeParams

                ZWEnt_HatchDataTable zwEnt_HatchDataTable = SPBHelper.GetPartHatchPara(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID, entityNodeInfo.entityRow.EntityID);

                // Only a single matching hatch row is applied; with none or several rows the
                // defaults above stay.
                if (zwEnt_HatchDataTable != null && zwEnt_HatchDataTable.Rows.Count == 1)
                {
                    foreach (ZWEnt_HatchRow zwEnt_HatchRow in zwEnt_HatchDataTable)
                    {
                        // Columns are read by position: 2 pattern id, 3 doubled flag, 4 scale, 5
                        // angle, 6 boundary type. Each is formatted to text and then parsed, so a
                        // null or non-numeric cell throws into the catch below.
                        int patternNameId = int.Parse(String.Format("{0}", zwEnt_HatchRow[2]));
                        cboPatternName.SelectedIndex = cboPatternName.GetSelectIndex(patternNameId);
                        // Setting Checked raises chkIsDoubled_CheckedChanged when the value
                        // changes, which updates isDoubled.
                        chkIsDoubled.Checked = (int.Parse(String.Format("{0}", zwEnt_HatchRow[3])) == 1);
                        double patternScale = double.Parse(String.Format("{0}", zwEnt_HatchRow[4]));
                        // A stored scale of 0 or less is shown as 1.
                        if (patternScale <= 0)
                        {
                            patternScale = 1;
                        }
                        cboPatternScale.Text = String.Format("{0}", patternScale);
                        double patternAngle = double.Parse(String.Format("{0}", zwEnt_HatchRow[5]));
                        cboPatternAngle.Text = String.Format("{0}", patternAngle);
                        int boundaryType = int.Parse(String.Format("{0}", zwEnt_HatchRow[6]));
                    }
                }

                ZWEntityIdListDataTable zwEntityIdListDataTable = SPBHelper.GetPartEntityIdList(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID, entityNodeInfo.entityRow.EntityID);

                // When the query returns null the previous map is kept; otherwise a fresh map
                // replaces it, so boundaries from an earlier entity do not carry over.
                if (zwEntityIdListDataTable != null)
                {
                    MultiDictionary<int, int> mRefEntityIdList = new MultiDictionary<int, int>(false);

                    foreach (ZWEntityIdListRow zwEntityIdListRow in zwEntityIdListDataTable)
                    {
                        // Column 2 is the boundary id and column 3 the entity id; e.g. rows
                        // (0,12),(1,15),(1,16) give outer {12} and inner boundary 1 {15,16}.
                        int id = int.Parse(String.Format("{0}", zwEntityIdListRow[2]));
                        int refEntityId = int.Parse(String.Format("{0}", zwEntityIdListRow[3]));
                        mRefEntityIdList.Add(id, refEntityId);
                    }

                    this.refEntityIdList = mRefEntityIdList;
                }

                // Reads the Position field set above, so this call must come after those
                // assignments.
                this.FillEntityByOrder(entityNodeInfo.treeNodeInfo);

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the three boundary views from the file and refEntityIdList. Entities in no
        /// boundary go into the tree under a root node for the part, outer boundary entities go
        /// into lstOuterBorder, and each inner boundary id becomes a combo box item. Inner boundary
        /// members are listed later by the combo box handler. Returns without clearing anything
        /// when the query gives null.
        /// </summary>
        internal void FillEntityByOrder(PartTreeNodeInfo treeNodeInfo)
        {
            ZWPartEntitiesDataTable zwPartEntitiesDataTable = SPBHelper.GetPartEntityByPosition(treeNodeInfo.fileNameSPB, treeNodeInfo.partRow.PartID, Position);
            if (zwPartEntitiesDataTable == null)
            {
                return;
            }
            this.lstOuterBorder.Items.Clear();
            this.lsvtEntityBorder.Nodes.Clear();
            this.lstInnerBorder.Items.Clear();
            this.cboInnerBorder.Items.Clear();

            TreeNode rootNode = new TreeNode();
            rootNode.Text = treeNodeInfo.partRow.Name;
            rootNode.Tag = UCSelectHatch.InstancePartInfo(treeNodeInfo.fileNameSPB, treeNodeInfo.partRow);
            rootNode.ImageIndex = 28;
            rootNode.SelectedImageIndex = 28;
            this.lsvtEntityBorder.Nodes.Add(rootNode);
            foreach (ZWPartEntitiesRow zwPartEntitiesRow in zwPartEntitiesDataTable.Rows)
            {
                if (partId == zwPartEntitiesRow.PartID && entityId == zwPartEntitiesRow.EntityID)
                {
                    // The current edit is one of the entity boundary name.
                    continue;
                }
                bool IsOuterBorder = false;
                bool IsInnerBorder = false;

                // The first pair whose value is this entity decides the side; an entity stored
                // under both key 0 and an inner key takes the side of whichever pair the
                // enumeration meets first.
                foreach (KeyValuePair<int, int> refEntityIdListKeyValuePair in this.refEntityIdList.KeyValuePairs)
                {
                    // If refEntityIdListKeyValuePair.Key = 0, then it's the OuterBoundary
                    // If refEntityIdListKeyValuePair.Key <> 0, then it's the InnerBoundary

                    int Key = refEntityIdListKeyValuePair.Key;
                    int innerEntityId = refEntityIdListKeyValuePair.Value;

                    if (Key == 0 /* OuterBoundary */)
                    {
                        if (innerEntityId == zwPartEntitiesRow.EntityID)
                        {
                            IsOuterBorder = true;
                            break;
                        }
                    }
                    else
                    {
                        if (innerEntityId == zwPartEntitiesRow.EntityID)
                        {
                            IsInnerBorder = true;
                            break;
                        }
                    }
                }

                TreeNode childNode = new TreeNode();
                childNode.Text = zwPartEntitiesRow.Name;
                childNode.Tag = UCSelectHatch.InstanceEntityInfo(treeNodeInfo.fileNameSPB, zwPartEntitiesRow);

                // Inner boundary members are left out here; they appear in lstInnerBorder only
                // when their boundary is selected in cboInnerBorder.
                if (IsInnerBorder == false && IsOuterBorder == false)
                {
                    SetTreeNodeImageIndex(childNode, zwPartEntitiesRow.EntityType);
                    rootNode.Nodes.Add(childNode);
                }
                else if (IsOuterBorder == true)
                {
                    // The Tag was built by InstanceEntityInfo, so the cast back to
                    // EntityTreeNodeInfo holds.
                    EntityTreeNodeInfo entityTreeNodeInfo = (EntityTreeNodeInfo)childNode.Tag;

                    this.lstOuterBorder.DisplayMember = "textValue";
                    this.lstOuterBorder.ValueMember = "objectValue";
                    this.lstOuterBorder.Items.Add(new ListBoxItem { textValue = childNode.Text, objectValue = entityTreeNodeInfo });
                }

            }
            rootNode.Expand();

            // OrderedSet keeps the keys sorted and distinct, so keys {2,0,1,2} yield combo items
            // for 1 then 2; key 0 is skipped because it is the outer boundary.
            OrderedSet<int> refIds = new OrderedSet<int>();
            foreach (KeyValuePair<int, int> refEntityIdListKeyValuePair in this.refEntityIdList.KeyValuePairs)
            {
                // If refEntityIdListKeyValuePair.Key = 0, then it's the OuterBoundary
                // If refEntityIdListKeyValuePair.Key <> 0, then it's the InnerBoundary
                int _key = refEntityIdListKeyValuePair.Key;
                refIds.Add(_key);
            }
            for (int i = 0; i < refIds.Count; i++)
            {
                int _id = refIds[i];
                if (_id != 0)
                {
                    SmartComboxItem smartComboxItem = new SmartComboxItem(String.Format("{0}{1}", innerBoundary, _id), String.Format("{0}", _id), -1);
                    this.cboInnerBorder.Items.Add(smartComboxItem);
                }
            }
            cboInnerBorder.DisplayMember = "Name";
            cboInnerBorder.ValueMember = "Id";
            // Items.Clear above left no selection, so choosing index 0 raises
            // SelectedIndexChanged, which fills lstInnerBorder for the first inner boundary.
            cboInnerBorder.SelectedIndex = this.cboInnerBorder.Items.Count > 0 ? 0 : -1;

        }

        /// <summary>
        /// Maps entity type n to image index n-1, e.g. type 1 to 0 and type 27 to 26; type 0 gives
        /// -1. Null nodes and types outside 0 to 27 leave the node unchanged.
        /// </summary>
        internal void SetTreeNodeImageIndex(TreeNode treeNode, int entityType)
        {
            if (treeNode == null || entityType < 0 || entityType > MAX_ENTITY_TYPE)
            {
                return;
            }
            if (entityType >= 0 && entityType <= MAX_ENTITY_TYPE)
            {
                treeNode.ImageIndex = entityType - 1;
                treeNode.SelectedImageIndex = entityType - 1;
            }
        }
        #endregion

        /// <summary>
        /// Tag for the tree's root node. It carries the part row and no entityRow, which is how the
        /// move buttons tell the root from an entity and refuse to move it.
        /// </summary>
        internal static object InstancePartInfo(string fileNameSPB, ZWPartsRow zwPartsRow)
        {
            return new EntityTreeNodeInfo()
            {
                nodeType = EntityTreeNodeType.EntityPart,
                partRow = zwPartsRow,
                fileNameSPB = fileNameSPB,
            };
        }
        /// <summary>
        /// Tag for an entity node or list item; the boundary handlers read entityRow from it for
        /// the entity id and type.
        /// </summary>
        internal static object InstanceEntityInfo(string fileNameSPB, ZWPartEntitiesRow zwPartEntitiesRow)
        {
            return new EntityTreeNodeInfo()
            {
                nodeType = EntityTreeNodeType.Entity,
                entityRow = zwPartEntitiesRow,
                fileNameSPB = fileNameSPB,
            };
        }

        /// <summary>
        /// Moves the selected tree entity into the outer boundary list and records it under key 0.
        /// The root node is skipped because its entityRow is unset.
        /// </summary>
        private void btnLeft1_Click(object sender, EventArgs e)
        {
            // 添加OuterBoundary
            if (lsvtEntityBorder.SelectedNode != null)
            {
                TreeNode treeNode = lsvtEntityBorder.SelectedNode;
                EntityTreeNodeInfo entityTreeNodeInfo = (EntityTreeNodeInfo)treeNode.Tag;
                if (entityTreeNodeInfo.entityRow != null)
                {
                    this.lstOuterBorder.DisplayMember = "textValue";
                    this.lstOuterBorder.ValueMember = "objectValue";
                    this.lstOuterBorder.Items.Add(new ListBoxItem { textValue = treeNode.Text, objectValue = entityTreeNodeInfo });
                    // TreeNodeCollection.Remove detaches the node from its actual parent, so this
                    // removes a child from under the root.
                    lsvtEntityBorder.Nodes.Remove(lsvtEntityBorder.SelectedNode);
                    int boundaryId = 0;
                    int entityId = entityTreeNodeInfo.entityRow.EntityID;
                    this.refEntityIdList.Add(boundaryId, entityId);
                }
            }
        }

        /// <summary>
        /// Moves the selected outer list item back under the tree root with its icon and deletes
        /// its (0, entity) pair from the map.
        /// </summary>
        private void btnRight1_Click(object sender, EventArgs e)
        {
            // 移除OuterBoundary
            TreeNode rootNode = null;

            ListBoxItem listBoxItem;
            if (this.lstOuterBorder.Items.Count > 0)
            {
                listBoxItem = (ListBoxItem)this.lstOuterBorder.SelectedItem;
                if (listBoxItem != null)
                {
                    TreeNode treeNode = new TreeNode();
                    treeNode.Text = listBoxItem.textValue;
                    EntityTreeNodeInfo entityTreeNodeInfo = (EntityTreeNodeInfo)listBoxItem.objectValue;
                    treeNode.Tag = entityTreeNodeInfo;
                    lstOuterBorder.Items.Remove(lstOuterBorder.SelectedItem);
                    // Nodes[0] is the root added by FillEntityByOrder, so the tree must have been
                    // filled before this runs.
                    rootNode = lsvtEntityBorder.Nodes[0];

                    SetTreeNodeImageIndex(treeNode, entityTreeNodeInfo.entityRow.EntityType);

                    rootNode.Nodes.Add(treeNode);

                    int boundaryId = 0;
                    int entityId = entityTreeNodeInfo.entityRow.EntityID;
                    foreach (KeyValuePair<int, int> refEntityIdListKeyValuePair in this.refEntityIdList.KeyValuePairs)
                    {
                        int keyRefEntityId = refEntityIdListKeyValuePair.Key; // OuterBoundaryId(0) or InnerBoundaryId(n)
                        int valueEntityId = refEntityIdListKeyValuePair.Value;
                        if (keyRefEntityId == boundaryId && entityId == valueEntityId)
                        {
                            // Stops right after Remove so the loop does not keep enumerating a map
                            // it has just changed.
                            this.refEntityIdList.Remove(keyRefEntityId, valueEntityId);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves the selected tree entity into the inner boundary chosen in cboInnerBorder and adds
        /// (boundary id, entity id) to the map. The -1 placeholder for that boundary, if any, stays
        /// until CheckRefEntityIdList strips it.
        /// </summary>
        private void btnRight2_Click(object sender, EventArgs e)
        {
            // 添加InnerBoundary
            if (lsvtEntityBorder.SelectedNode != null
                && !string.IsNullOrEmpty(this.cboInnerBorder.Text))
            {
                TreeNode treeNode = lsvtEntityBorder.SelectedNode;
                EntityTreeNodeInfo entityTreeNodeInfo = (EntityTreeNodeInfo)treeNode.Tag;
                if (entityTreeNodeInfo.entityRow != null)
                {
                    this.lstInnerBorder.DisplayMember = "textValue";
                    this.lstInnerBorder.ValueMember = "objectValue";
                    this.lstInnerBorder.Items.Add(new ListBoxItem { textValue = treeNode.Text, objectValue = entityTreeNodeInfo });

                    lsvtEntityBorder.Nodes.Remove(lsvtEntityBorder.SelectedNode);
                    var smartComboxItem = (SmartComboxItem)this.cboInnerBorder.SelectedItem;
                    if (smartComboxItem != null)
                    {
                        // Id holds the boundary number as text, as built in FillEntityByOrder and
                        // btnAddInnerBorder_Click.
                        int boundaryId = int.Parse(smartComboxItem.Id);
                        int entityId = entityTreeNodeInfo.entityRow.EntityID;
                        this.refEntityIdList.Add(boundaryId, entityId);
                    }
                }
            }
        }

        /// <summary>
        /// Moves the selected inner list item back under the tree root and deletes its pair for the
        /// boundary now selected in cboInnerBorder, which is the boundary lstInnerBorder is
        /// showing.
        /// </summary>
        private void btnLeft2_Click(object sender, EventArgs e)
        {
            // 移除InnerBoundary
            if (this.lstInnerBorder.Items.Count > 0)
            {
                ListBoxItem listBoxItem = (ListBoxItem)this.lstInnerBorder.SelectedItem;
                if (listBoxItem != null)
                {
                    TreeNode treeNode = new TreeNode();
                    treeNode.Text = listBoxItem.textValue;
                    EntityTreeNodeInfo entityTreeNodeInfo = (EntityTreeNodeInfo)listBoxItem.objectValue;
                    treeNode.Tag = entityTreeNodeInfo;
                    this.lstInnerBorder.Items.Remove(this.lstInnerBorder.SelectedItem);
                    TreeNode rootNode = lsvtEntityBorder.Nodes[0];
                    SetTreeNodeImageIndex(treeNode, entityTreeNodeInfo.entityRow.EntityType);
                    rootNode.Nodes.Add(treeNode);

                    var smartComboxItem = (SmartComboxItem)this.cboInnerBorder.SelectedItem;
                    if (smartComboxItem != null)
                    {
                        int boundaryId = int.Parse(smartComboxItem.Id);
                        int entityId = entityTreeNodeInfo.entityRow.EntityID;
                        foreach (KeyValuePair<int, int> refEntityIdListKeyValuePair in this.refEntityIdList.KeyValuePairs)
                        {
                            int keyRefEntityId = refEntityIdListKeyValuePair.Key; // InnerBoundaryId(n)
                            int valueEntityId = refEntityIdListKeyValuePair.Value;
                            if (keyRefEntityId == boundaryId && entityId == valueEntityId)
                            {
                                this.refEntityIdList.Remove(keyRefEntityId, valueEntityId);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a new, empty inner boundary with the smallest unused positive key; e.g. keys
        /// {0,1,3} give 2. A (key, -1) pair is stored so the key exists in the map before any
        /// entity is added. Later searches then see the key as taken, and CheckRefEntityIdList can
        /// spot it if it stays empty.
        /// </summary>
        private void btnAddInnerBorder_Click(object sender, EventArgs e)
        {
            int refEntityIdNum = -1;
            for (int i = 1; i < INNER_BOUNDARY_MAX_COUNTS; i++)
            {
                // 0 : OuterBoundary
                // else InnerBoundary
                bool IsNewId = true;
                foreach (KeyValuePair<int, int> refEntityIdListKeyValuePair in this.refEntityIdList.KeyValuePairs)
                {
                    if (refEntityIdListKeyValuePair.Key == i)
                    {
                        IsNewId = false;
                        break;
                    }
                }
                if (IsNewId)
                {
                    refEntityIdNum = i;
                    break;
                }
            }

            // All ids from 1 to 65535 are in use, so nothing is added.
            if (refEntityIdNum < 0)
            {
                return;
            }
            SmartComboxItem _smartComboxItem = new SmartComboxItem(String.Format("{0}{1}", innerBoundary, refEntityIdNum), String.Format("{0}", refEntityIdNum), -1);
            this.cboInnerBorder.Items.Add(_smartComboxItem);
            this.refEntityIdList.Add(refEntityIdNum, -1);

            if (cboInnerBorder.Items.Count > 0)
            {
                // Selecting the new item raises SelectedIndexChanged, which clears the list; the
                // explicit Clear below also covers the case where the handler returns early
                // because the part query gave null.
                cboInnerBorder.SelectedIndex = cboInnerBorder.Items.Count - 1;
            }

            if (this.lstInnerBorder.Items.Count > 0)
            {
                this.lstInnerBorder.Items.Clear();
            }
        }

        /// <summary>
        /// Deletes the selected inner boundary. Its listed entities go back under the tree root,
        /// its combo item is removed, and every pair under its key, including any -1 placeholder,
        /// is removed from the map.
        /// </summary>
        private void btnDeleteInnerBorder_Click(object sender, EventArgs e)
        {
            // Captured before the item is removed, so its Id is still available for the map
            // removal at the end.
            SmartComboxItem smartComboxItem = (SmartComboxItem)this.cboInnerBorder.SelectedItem;
            if (smartComboxItem != null && !string.IsNullOrEmpty(smartComboxItem.Name))
            {
                foreach (ListBoxItem listBoxItem in this.lstInnerBorder.Items)
                {
                    EntityTreeNodeInfo entityTreeNodeInfo = (EntityTreeNodeInfo)listBoxItem.objectValue;
                    TreeNode treeNode = new TreeNode();
                    treeNode.Text = listBoxItem.textValue;
                    treeNode.Tag = entityTreeNodeInfo;
                    SetTreeNodeImageIndex(treeNode, entityTreeNodeInfo.entityRow.EntityType);
                    TreeNode rootNode = lsvtEntityBorder.Nodes[0];
                    rootNode.Nodes.Add(treeNode);
                }
                cboInnerBorder.Items.Remove(cboInnerBorder.SelectedItem);
                if (this.lstInnerBorder.Items.Count > 0)
                {
                    this.lstInnerBorder.Items.Clear();
                }
                if (this.cboInnerBorder.Items.Count > 0)
                {
                    this.cboInnerBorder.SelectedIndex = 0;
                }

                // Remove with only a key drops all values stored under that key.
                this.refEntityIdList.Remove(int.Parse(smartComboxItem.Id));
            }
        }

        /// <summary>
        /// Lists in lstInnerBorder every entity of the part stored under the selected boundary id,
        /// looking each map value up in the full entity table to get its name. Map values with no
        /// matching entity row add nothing. Errors are shown in a message box.
        /// </summary>
        private void cboInnerBorder_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Reads spbFile and partId as stored by ShowEntity.
                ZWPartEntitiesDataTable zwPartEntitiesDataTable = SPBHelper.GetPartEntity(spbFile, partId);

                if (zwPartEntitiesDataTable == null)
                {
                    return;
                }
                this.lstInnerBorder.Items.Clear();
                var smartComboxItem = (SmartComboxItem)this.cboInnerBorder.SelectedItem;
                if (smartComboxItem != null)
                {
                    int refEntityId = int.Parse(smartComboxItem.Id);

                    foreach (KeyValuePair<int, int> refEntityIdListKeyValuePair in this.refEntityIdList.KeyValuePairs)
                    {
                        int Key = refEntityIdListKeyValuePair.Key;
                        int entityId = refEntityIdListKeyValuePair.Value;

                        if (Key == refEntityId /* InnerBoundary */)
                        {
                            foreach (ZWPartEntitiesRow zwPartEntitiesRow in zwPartEntitiesDataTable.Rows)
                            {
                                if (entityId == zwPartEntitiesRow.EntityID)
                                {
                                    TreeNode childNode = new TreeNode();
                                    childNode.Text = zwPartEntitiesRow.Name;
                                    childNode.Tag = UCSelectHatch.InstanceEntityInfo(spbFile, zwPartEntitiesRow);

                                    EntityTreeNodeInfo entityTreeNodeInfo = (EntityTreeNodeInfo)childNode.Tag;

                                    this.lstInnerBorder.DisplayMember = "textValue";
                                    this.lstInnerBorder.ValueMember = "objectValue";
                                    this.lstInnerBorder.Items.Add(new ListBoxItem { textValue = childNode.Text, objectValue = entityTreeNodeInfo });
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Validates the form and returns false after showing a message on the first problem found.
        /// On success it removes every -1 placeholder from the map, so the call changes
        /// RefEntityIdList as well as checking it.
        /// </summary>
        public bool CheckRefEntityIdList()
        {
            // 1. Check whether exists the item in OuterBoundaryListBox.
            // 2. Check there're no empty InnerBoundaryListBox when this.refEntityIdList.KeyValuePairs has value == -1;
            int OuterBoundaryEntityCounts = this.lstOuterBorder.Items.Count;
            if (this.lstOuterBorder.Items.Count <= 0)
            {
                MessageBox.Show(String.Format("{0}", outerBoundaryError));
                return false;
            }
            // Empty or non-numeric text is rejected here, so PatternAngle and PatternScale can
            // parse the text as a number.
            double patternValue;
            if (string.IsNullOrEmpty(this.cboPatternAngle.Text) || !double.TryParse(this.cboPatternAngle.Text, out patternValue))
            {
                MessageBox.Show(String.Format("{0}", patternAngleError));
                return false;
            }
            if (string.IsNullOrEmpty(this.cboPatternScale.Text) || !double.TryParse(this.cboPatternScale.Text, out patternValue))
            {
                MessageBox.Show(String.Format("{0}", patternScaleError));
                return false;
            }

            // Keys that still carry a placeholder are inner boundaries created by
            // btnAddInnerBorder_Click.
            OrderedSet<int> innerBoundaryIds = new OrderedSet<int>();
            foreach (KeyValuePair<int, int> refEntityIdListKeyValuePair in this.refEntityIdList.KeyValuePairs)
            {
                // If refEntityIdListKeyValuePair.Key = 0, then it's the OuterBoundary
                // If refEntityIdListKeyValuePair.Key <> 0, then it's the InnerBoundary

                if (refEntityIdListKeyValuePair.Value == -1)
                {
                    innerBoundaryIds.Add(refEntityIdListKeyValuePair.Key);
                }
            }
            // refid counts all pairs under the key and counterid counts those with value -1; 1 and
            // 1 means the placeholder is the only entry, so the boundary is empty. E.g.
            // (1,-1),(1,7),(2,-1) passes boundary 1 (2 and 1) and stops at boundary 2 (1 and 1).
            for (int i = 0; i < innerBoundaryIds.Count; i++)
            {
                int refid = 0;
                int counterid = 0;
                foreach (KeyValuePair<int, int> refEntityIdListKeyValuePair in this.refEntityIdList.KeyValuePairs)
                {
                    if (refEntityIdListKeyValuePair.Key == innerBoundaryIds[i])
                    {
                        refid++;
                    }
                    if (refEntityIdListKeyValuePair.Key == innerBoundaryIds[i] && refEntityIdListKeyValuePair.Value == -1)
                    {
                        counterid++;
                    }
                }
                if (refid == 1 && counterid == 1)
                {
                    for (int j = 0; j < this.cboInnerBorder.Items.Count; j++)
                    {
                        // Selects the empty boundary in the combo box by matching each item's
                        // ToString against the same prefix-plus-id text used when the item was
                        // built, then shows the error for it.
                        if (this.cboInnerBorder.Items[j].ToString() == String.Format("{0}{1}", innerBoundary, innerBoundaryIds[i]))
                        {
                            this.cboInnerBorder.SelectedIndex = j;
                            break;
                        }
                    }
                    MessageBox.Show(String.Format("{0}{1}{2}", innerBoundary, innerBoundaryIds[i], innerBoundaryError));
                    return false;
                }
            }
            // Reached only when every placeholder key also has at least one real entity; the
            // placeholders are no longer needed and are removed.
            OrderedSet<int> removeKeys = new OrderedSet<int>();
            foreach (KeyValuePair<int, int> refEntityIdListKeyValuePair in this.refEntityIdList.KeyValuePairs)
            {
                if (refEntityIdListKeyValuePair.Value == -1)
                {
                    removeKeys.Add(refEntityIdListKeyValuePair.Key);
                }
            }
            for (int i = 0; i < removeKeys.Count; i++)
            {
                this.refEntityIdList.Remove(removeKeys[i], -1);
            }
            return true;

        }

        /// <summary>
        /// Mirrors the check box into isDoubled as 1 or 0. ShowEntity sets Checked, which also
        /// reaches here whenever the value changes.
        /// </summary>
        private void chkIsDoubled_CheckedChanged(object sender, EventArgs e)
        {
            if (chkIsDoubled.Checked)
            {
                isDoubled = 1;
            }
            else
            {
                isDoubled = 0;
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Container that owns imageList1 and cboPatternName and is disposed with the control.
        /// </summary>
        private IContainer components = null;
        private Button btnLeft2;
        private Button btnRight2;
        private ListBox lstInnerBorder;
        private Button btnLeft1;
        private Button btnRight1;
        private ListBox lstOuterBorder;
        private Label lblOuterBorder;
        private Label lblEntityBorder;
        private Label lblInnerBorder;
        private Label lblSelInnerBorder;
        private ComboBox cboInnerBorder;
        private Button btnAddInnerBorder;
        private Button btnDeleteInnerBorder;
        private Label lblPatternName;
        private Label lblPatternAngle;
        private ComboBox cboPatternAngle;
        private Label lblPatternScale;
        private ComboBox cboPatternScale;
        private CompPatternNameCombox cboPatternName;
        private CheckBox chkIsDoubled;
        private ImageList imageList1;
        private CompEntityTreeByLevel lsvtEntityBorder;

        /// <summary>
        /// Disposes the component container when called with disposing true, then lets the base
        /// control dispose.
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
        /// Creates the child controls, applies their text, layout and images from the resource
        /// file, fills the angle and scale combo boxes with 24 and 8 preset strings, and wires the
        /// click, check and selection handlers. The image list keys run from entity type 1 at index
        /// 0 to type 27 at index 26, with a root icon at 28. These are the same indexes that
        /// SetTreeNodeImageIndex and FillEntityByOrder assign.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCSelectHatch));
            this.btnLeft2 = new System.Windows.Forms.Button();
            this.btnRight2 = new System.Windows.Forms.Button();
            this.lstInnerBorder = new System.Windows.Forms.ListBox();
            this.btnLeft1 = new System.Windows.Forms.Button();
            this.btnRight1 = new System.Windows.Forms.Button();
            this.lstOuterBorder = new System.Windows.Forms.ListBox();
            this.lblOuterBorder = new System.Windows.Forms.Label();
            this.lblEntityBorder = new System.Windows.Forms.Label();
            this.lblInnerBorder = new System.Windows.Forms.Label();
            this.lblSelInnerBorder = new System.Windows.Forms.Label();
            this.cboInnerBorder = new System.Windows.Forms.ComboBox();
            this.btnAddInnerBorder = new System.Windows.Forms.Button();
            this.btnDeleteInnerBorder = new System.Windows.Forms.Button();
            this.lblPatternName = new System.Windows.Forms.Label();
            this.lblPatternAngle = new System.Windows.Forms.Label();
            this.cboPatternAngle = new System.Windows.Forms.ComboBox();
            this.lblPatternScale = new System.Windows.Forms.Label();
            this.cboPatternScale = new System.Windows.Forms.ComboBox();
            this.chkIsDoubled = new System.Windows.Forms.CheckBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.cboPatternName = new CompPatternNameCombox(this.components);
            this.lsvtEntityBorder = new CompEntityTreeByLevel();
            this.SuspendLayout();
            // 
            // btnLeft2
            // 
            resources.ApplyResources(this.btnLeft2, "btnLeft2");
            this.btnLeft2.Name = "btnLeft2";
            this.btnLeft2.UseVisualStyleBackColor = true;
            this.btnLeft2.Click += new System.EventHandler(this.btnLeft2_Click);
            // 
            // btnRight2
            // 
            resources.ApplyResources(this.btnRight2, "btnRight2");
            this.btnRight2.Name = "btnRight2";
            this.btnRight2.UseVisualStyleBackColor = true;
            this.btnRight2.Click += new System.EventHandler(this.btnRight2_Click);
            // 
            // lstInnerBorder
            // 
            this.lstInnerBorder.FormattingEnabled = true;
            resources.ApplyResources(this.lstInnerBorder, "lstInnerBorder");
            this.lstInnerBorder.Name = "lstInnerBorder";
            // 
            // btnLeft1
            // 
            resources.ApplyResources(this.btnLeft1, "btnLeft1");
            this.btnLeft1.Name = "btnLeft1";
            this.btnLeft1.UseVisualStyleBackColor = true;
            this.btnLeft1.Click += new System.EventHandler(this.btnLeft1_Click);
            // 
            // btnRight1
            // 
            resources.ApplyResources(this.btnRight1, "btnRight1");
            this.btnRight1.Name = "btnRight1";
            this.btnRight1.UseVisualStyleBackColor = true;
            this.btnRight1.Click += new System.EventHandler(this.btnRight1_Click);
            // 
            // lstOuterBorder
            // 
            this.lstOuterBorder.FormattingEnabled = true;
            resources.ApplyResources(this.lstOuterBorder, "lstOuterBorder");
            this.lstOuterBorder.Name = "lstOuterBorder";
            // 
            // lblOuterBorder
            // 
            resources.ApplyResources(this.lblOuterBorder, "lblOuterBorder");
            this.lblOuterBorder.Name = "lblOuterBorder";
            // 
            // lblEntityBorder
            // 
            resources.ApplyResources(this.lblEntityBorder, "lblEntityBorder");
            this.lblEntityBorder.Name = "lblEntityBorder";
            // 
            // lblInnerBorder
            // 
            resources.ApplyResources(this.lblInnerBorder, "lblInnerBorder");
            this.lblInnerBorder.Name = "lblInnerBorder";
            // 
            // lblSelInnerBorder
            // 
            resources.ApplyResources(this.lblSelInnerBorder, "lblSelInnerBorder");
            this.lblSelInnerBorder.Name = "lblSelInnerBorder";
            // 
            // cboInnerBorder
            // 
            this.cboInnerBorder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInnerBorder.FormattingEnabled = true;
            resources.ApplyResources(this.cboInnerBorder, "cboInnerBorder");
            this.cboInnerBorder.Name = "cboInnerBorder";
            this.cboInnerBorder.SelectedIndexChanged += new System.EventHandler(this.cboInnerBorder_SelectedIndexChanged);
            // 
            // btnAddInnerBorder
            // 
            resources.ApplyResources(this.btnAddInnerBorder, "btnAddInnerBorder");
            this.btnAddInnerBorder.Name = "btnAddInnerBorder";
            this.btnAddInnerBorder.UseVisualStyleBackColor = true;
            this.btnAddInnerBorder.Click += new System.EventHandler(this.btnAddInnerBorder_Click);
            // 
            // btnDeleteInnerBorder
            // 
            resources.ApplyResources(this.btnDeleteInnerBorder, "btnDeleteInnerBorder");
            this.btnDeleteInnerBorder.Name = "btnDeleteInnerBorder";
            this.btnDeleteInnerBorder.UseVisualStyleBackColor = true;
            this.btnDeleteInnerBorder.Click += new System.EventHandler(this.btnDeleteInnerBorder_Click);
            // 
            // lblPatternName
            // 
            resources.ApplyResources(this.lblPatternName, "lblPatternName");
            this.lblPatternName.Name = "lblPatternName";
            // 
            // lblPatternAngle
            // 
            resources.ApplyResources(this.lblPatternAngle, "lblPatternAngle");
            this.lblPatternAngle.Name = "lblPatternAngle";
            // 
            // cboPatternAngle
            // 
            this.cboPatternAngle.FormattingEnabled = true;
            this.cboPatternAngle.Items.AddRange(new object[] {
            resources.GetString("cboPatternAngle.Items"),
            resources.GetString("cboPatternAngle.Items1"),
            resources.GetString("cboPatternAngle.Items2"),
            resources.GetString("cboPatternAngle.Items3"),
            resources.GetString("cboPatternAngle.Items4"),
            resources.GetString("cboPatternAngle.Items5"),
            resources.GetString("cboPatternAngle.Items6"),
            resources.GetString("cboPatternAngle.Items7"),
            resources.GetString("cboPatternAngle.Items8"),
            resources.GetString("cboPatternAngle.Items9"),
            resources.GetString("cboPatternAngle.Items10"),
            resources.GetString("cboPatternAngle.Items11"),
            resources.GetString("cboPatternAngle.Items12"),
            resources.GetString("cboPatternAngle.Items13"),
            resources.GetString("cboPatternAngle.Items14"),
            resources.GetString("cboPatternAngle.Items15"),
            resources.GetString("cboPatternAngle.Items16"),
            resources.GetString("cboPatternAngle.Items17"),
            resources.GetString("cboPatternAngle.Items18"),
            resources.GetString("cboPatternAngle.Items19"),
            resources.GetString("cboPatternAngle.Items20"),
            resources.GetString("cboPatternAngle.Items21"),
            resources.GetString("cboPatternAngle.Items22"),
            resources.GetString("cboPatternAngle.Items23")});
            resources.ApplyResources(this.cboPatternAngle, "cboPatternAngle");
            this.cboPatternAngle.Name = "cboPatternAngle";
            // 
            // lblPatternScale
            // 
            resources.ApplyResources(this.lblPatternScale, "lblPatternScale");
            this.lblPatternScale.Name = "lblPatternScale";
            // 
            // cboPatternScale
            // 
            this.cboPatternScale.FormattingEnabled = true;
            this.cboPatternScale.Items.AddRange(new object[] {
            resources.GetString("cboPatternScale.Items"),
            resources.GetString("cboPatternScale.Items1"),
            resources.GetString("cboPatternScale.Items2"),
            resources.GetString("cboPatternScale.Items3"),
            resources.GetString("cboPatternScale.Items4"),
            resources.GetString("cboPatternScale.Items5"),
            resources.GetString("cboPatternScale.Items6"),
            resources.GetString("cboPatternScale.Items7")});
            resources.ApplyResources(this.cboPatternScale, "cboPatternScale");
            this.cboPatternScale.Name = "cboPatternScale";
            // 
            // chkIsDoubled
            // 
            resources.ApplyResources(this.chkIsDoubled, "chkIsDoubled");
            this.chkIsDoubled.Name = "chkIsDoubled";
            this.chkIsDoubled.UseVisualStyleBackColor = true;
            this.chkIsDoubled.CheckedChanged += new System.EventHandler(this.chkIsDoubled_CheckedChanged);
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
            // cboPatternName
            // 
            this.cboPatternName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPatternName.FormattingEnabled = true;
            resources.ApplyResources(this.cboPatternName, "cboPatternName");
            this.cboPatternName.Name = "cboPatternName";
            // 
            // lsvtEntityBorder
            // 
            this.lsvtEntityBorder.AllowDrop = true;
            this.lsvtEntityBorder.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.lsvtEntityBorder.EntityNodeInfo = null;
            this.lsvtEntityBorder.EntityType = ((System.Collections.ArrayList)(resources.GetObject("lsvtEntityBorder.EntityType")));
            resources.ApplyResources(this.lsvtEntityBorder, "lsvtEntityBorder");
            this.lsvtEntityBorder.MoveTreeNode = null;
            this.lsvtEntityBorder.Name = "lsvtEntityBorder";
            this.lsvtEntityBorder.NodeParent = null;
            // 
            // UCSelectHatch
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lsvtEntityBorder);
            this.Controls.Add(this.btnLeft1);
            this.Controls.Add(this.btnRight2);
            this.Controls.Add(this.btnRight1);
            this.Controls.Add(this.btnLeft2);
            this.Controls.Add(this.chkIsDoubled);
            this.Controls.Add(this.cboPatternName);
            this.Controls.Add(this.cboPatternScale);
            this.Controls.Add(this.lblPatternScale);
            this.Controls.Add(this.cboPatternAngle);
            this.Controls.Add(this.lblPatternAngle);
            this.Controls.Add(this.lblPatternName);
            this.Controls.Add(this.btnDeleteInnerBorder);
            this.Controls.Add(this.btnAddInnerBorder);
            this.Controls.Add(this.cboInnerBorder);
            this.Controls.Add(this.lblSelInnerBorder);
            this.Controls.Add(this.lblInnerBorder);
            this.Controls.Add(this.lblEntityBorder);
            this.Controls.Add(this.lblOuterBorder);
            this.Controls.Add(this.lstOuterBorder);
            this.Controls.Add(this.lstInnerBorder);
            this.Name = "UCSelectHatch";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
