/*
 * Edits how a graphic entity places another part inside its parent part, and stores that setup in
 * the part database through SPBHelper. ShowEntity reads the entity's saved records into ID-to-name
 * dictionaries and two list views: one for property mappings and one for view selection. Choosing
 * a part in the tree combo calls ShowRefPart, which rebuilds both lists for that part with nothing
 * chosen yet. OnSaveEntity and SaveEntity check the lists, delete and rewrite the entity's
 * input-parameter and view records, and update its base-part row, turning the displayed names back
 * into IDs with the same dictionaries. Because of that shared state, ShowEntity must run before a
 * save. OnAddEntity creates a default base-part row and OnDeleteEntity removes the entity's three
 * kinds of records.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Welmedor.PartBuilder.Data.Controller;
using Welmedor.PartBuilder.Import;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Ctrl.Entity
{
    /// <summary>
    /// 图形实体-子构件
    /// </summary>
    public partial class UCEntityChildPart : UCEntityBase
    {
        /// <summary>
        /// 右键菜单中修改的组件/图形Node信息实体
        /// </summary>
        private EntityTreeNodeInfo entityTreeNodeInfo;
        /// <summary>
        /// Resource strings for the property list's column headers and row labels, the view list's
        /// headers and the two validation messages; the first header is an empty string, which
        /// leaves the row-label column untitled.
        /// </summary>
        private string propColumnNoneParam = string.Empty;
        private string propColumnChildParam = Properties.CtrlResources.String86;
        private string propColumnParentParam = Properties.CtrlResources.String87;
        private string propRowBasePoint = Properties.CtrlResources.String88;
        private string propRowRotation = Properties.CtrlResources.String89;
        private string propRowScale = Properties.CtrlResources.String90;
        private string propRowOrigin = Properties.CtrlResources.String91;
        /// <summary>
        /// Placeholder put in column 2 of a property row when no parent parameter is mapped; the
        /// save methods compare against it to tell mapped rows from unmapped ones.
        /// </summary>
        private string propRowNoneParam = Properties.CtrlResources.String92;
        private string viewsColumnOrderNumber = Properties.CtrlResources.String93;
        private string viewsColumnName = Properties.CtrlResources.String94;
        private string viewsColumnBasePoint = Properties.CtrlResources.String95;
        /// <summary>
        /// Message texts shown when a save is refused: no input parameter is mapped, or no child
        /// part is chosen.
        /// </summary>
        private string allIsEmpty = Properties.CtrlResources.String96;
        private string childPartIsEmpty = Properties.CtrlResources.String97;

        /// <summary>
        /// INIFileName
        /// </summary>
        private string iniFileName = string.Empty;
        /// <summary>
        /// SPBFile
        /// </summary>
        private string spbFile = string.Empty;
        /// <summary>
        /// 父构件名称
        /// </summary>
        public string PartName
        {
            get { return partName; }
            set { partName = value; }
        }
        private string partName = string.Empty;
        /// <summary>
        /// 父构件ID
        /// </summary>
        public int PartId
        {
            get { return partId; }
            set { partId = value; }
        }
        /// <summary>
        /// ID of the part that owns the entity; its control points and structure parameters supply
        /// the choices in both lists.
        /// </summary>
        private int partId;
        /// <summary>
        /// 引用构件ID
        /// </summary>
        public int RefPartId
        {
            get { return refPartId; }
            set { refPartId = value; }
        }
        /// <summary>
        /// ID of the part placed as the child; ShowEntity first sets it to PartId, then replaces it
        /// with the stored reference, and ShowRefPart sets it to the part picked in the tree.
        /// </summary>
        private int refPartId;
        /// <summary>
        /// EntityID
        /// </summary>
        public int EntityId
        {
            get { return entityId; }
            set { entityId = value; }
        }
        private int entityId;


        /// <summary>
        /// 控制点ID-名称键值对
        /// </summary>
        public Dictionary<int, string> DictPointId2Name
        {
            get { return dictPointId2Name; }
            set { dictPointId2Name = value; }
        }
        /// <summary>
        /// Filled from the owning part's control points; ShowEntity looks names up by ID, and the
        /// save methods find IDs by name, taking the first entry whose name matches.
        /// </summary>
        private Dictionary<int, string> dictPointId2Name = new Dictionary<int, string>();
        /// <summary>
        /// 结构参数ID-名称键值对
        /// </summary>
        public Dictionary<int, string> DictStructureId2Name
        {
            get { return dictStructureId2Name; }
            set { dictStructureId2Name = value; }
        }
        /// <summary>
        /// Filled from the owning part's structure parameters; the rotation, scale and
        /// input-parameter cells all resolve through it in both directions.
        /// </summary>
        private Dictionary<int, string> dictStructureId2Name = new Dictionary<int, string>();
        /// <summary>
        /// 入口参数ID-结构参数ID键值对
        /// </summary>
        public Dictionary<int, int> DictBasePartInputPara
        {
            get { return dictBasePartInputPara; }
            set { dictBasePartInputPara = value; }
        }
        /// <summary>
        /// Maps each input parameter of the child part to the structure parameter of the owner that
        /// feeds it; ShowEntity uses it only to pick the text shown in column 2 of each
        /// input-parameter row.
        /// </summary>
        private Dictionary<int, int> dictBasePartInputPara = new Dictionary<int, int>();
        /// <summary>
        /// 选择视图ID-定位点ID键值对
        /// </summary>
        public Dictionary<int, int> DictSelView
        {
            get { return dictSelView; }
            set { dictSelView = value; }
        }
        /// <summary>
        /// Maps each selected view of the child to a control-point ID; ShowEntity uses it to tick
        /// view items and show their base point names.
        /// </summary>
        private Dictionary<int, int> dictSelView = new Dictionary<int, int>();

        /// <summary>
        /// 控制点列表
        /// </summary>
        public System.Collections.Specialized.StringCollection GradesPoints
        {
            get { return gradesPoints; }
            set { gradesPoints = value; }
        }
        /// <summary>
        /// Point names in the same order as DictPointId2Name; the list handed to the base-point
        /// combo cell.
        /// </summary>
        private System.Collections.Specialized.StringCollection gradesPoints = new System.Collections.Specialized.StringCollection();
        /// <summary>
        /// 结构参数列表
        /// </summary>
        public System.Collections.Specialized.StringCollection GradesStructure
        {
            get { return gradesStructure; }
            set { gradesStructure = value; }
        }
        /// <summary>
        /// Structure parameter names; shared as the option list by the rotation, scale and every
        /// input-parameter combo cell.
        /// </summary>
        private System.Collections.Specialized.StringCollection gradesStructure = new System.Collections.Specialized.StringCollection();

        /// <summary>
        /// 构造
        /// </summary>
        public UCEntityChildPart()
        {
            // InitializeComponent must run first, because both setup methods below use list views
            // that it creates.
            InitializeComponent();
            InitializeChildPartProperty();
            InitializeChildPartView();
        }

        /// <summary>
        /// 初始化ListView子构件属性选择
        /// </summary>
        public void InitializeChildPartProperty()
        {
            // Sets up the property list with three columns: row label, the child's parameter name,
            // and the owner's parameter chosen in a combo cell in column 2.
            ColumnHeader cheaderNone = new ColumnHeader();
            ColumnHeader cheaderChild = new ColumnHeader();
            ColumnHeader cheaderParent = new ColumnHeader();

            cheaderNone.Text = propColumnNoneParam;
            // Widths come from the designer width by integer division; for example, a 400-pixel
            // list gives 100, 133 and 133.
            cheaderNone.Width = lstvChildPartProp.Width / 4;
            cheaderChild.Text = propColumnChildParam;
            cheaderChild.Width = lstvChildPartProp.Width / 3;
            cheaderParent.Text = propColumnParentParam;
            cheaderParent.Width = lstvChildPartProp.Width / 3;

            lstvChildPartProp.BorderStyle = BorderStyle.FixedSingle;
            // Column order fixes the sub-item indexes used everywhere else, and column 2 is the
            // one read and written as the parent mapping.
            lstvChildPartProp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            cheaderNone,cheaderChild, cheaderParent});
            lstvChildPartProp.Dock = System.Windows.Forms.DockStyle.Fill;
            lstvChildPartProp.FullRowSelect = true;
            lstvChildPartProp.GridLines = true;
            lstvChildPartProp.HideComboAfterSelChange = true;
            lstvChildPartProp.Name = "listViewMain";
            lstvChildPartProp.TabIndex = 0;
            lstvChildPartProp.UseCompatibleStateImageBehavior = false;
            lstvChildPartProp.View = System.Windows.Forms.View.Details;
            lstvChildPartProp.AddSubItem = true;
        }

        /// <summary>
        /// 初始化ListView子构件视图选择
        /// </summary>
        public void InitializeChildPartView()
        {
            // Sets up the view list with columns for view ID, view name and base point name;
            // CheckBoxes was set by the designer, and a tick marks a view as selected.
            ColumnHeader cheaderNumber = new ColumnHeader();
            ColumnHeader cheaderName = new ColumnHeader();
            ColumnHeader cheaderChild = new ColumnHeader();

            cheaderNumber.Text = viewsColumnOrderNumber;
            // Widths are taken from the property list's width, not this list's, so both lists get
            // the same column sizes.
            cheaderNumber.Width = lstvChildPartProp.Width / 4;
            cheaderName.Text = viewsColumnName;
            cheaderName.Width = lstvChildPartProp.Width / 3;
            cheaderChild.Text = viewsColumnBasePoint;
            cheaderChild.Width = lstvChildPartProp.Width / 3;

            lstvChildPartViews.BorderStyle = BorderStyle.FixedSingle;
            lstvChildPartViews.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            cheaderNumber,cheaderName, cheaderChild});
            lstvChildPartViews.Dock = System.Windows.Forms.DockStyle.Fill;
            lstvChildPartViews.FullRowSelect = true;
            lstvChildPartViews.GridLines = true;
            lstvChildPartViews.HideComboAfterSelChange = true;
            lstvChildPartViews.Name = "listViewMain";
            lstvChildPartViews.TabIndex = 0;
            lstvChildPartViews.UseCompatibleStateImageBehavior = false;
            lstvChildPartViews.View = System.Windows.Forms.View.Details;
            lstvChildPartViews.AddSubItem = true;
            // Registers column 2, the base point name, as an editable cell; the save methods read
            // that text back and match it against the point names.
            lstvChildPartViews.AddEditableCell(-1, 2);
        }

        /// <summary>
        /// 文件名 特殊数据库INI
        /// </summary>
        public string INIFileName
        {
            get { return iniFileName; }
            set { iniFileName = value; }
        }
        /// <summary>
        /// 文件名 构件数据库SPB
        /// </summary>
        public string SPBFile
        {
            get { return spbFile; }
            set { spbFile = value; }
        }

        /// <summary>
        /// ShowEntity
        /// </summary>
        /// <param name="entityNodeInfo"></param>
        public override void ShowEntity(EntityTreeNodeInfo entityNodeInfo)
        {
            try
            {
                // Stores the node for SaveEntity, then copies file names and IDs out of it; the
                // part name comes from the tree node's part row, and the IDs come from the entity
                // row.
                base.ShowEntity(entityNodeInfo);
                entityTreeNodeInfo = entityNodeInfo;
                INIFileName = entityNodeInfo.fileNameINI;
                SPBFile = entityNodeInfo.fileNameSPB;
                PartName = entityNodeInfo.treeNodeInfo.partRow.Name;
                PartId = entityNodeInfo.entityRow.PartID;
                // Defaults to the owner's own ID; if no base-part row is found below, input
                // parameters and views are later read for the owner itself.
                RefPartId = entityNodeInfo.entityRow.PartID;
                EntityId = entityNodeInfo.entityRow.EntityID;

                // Fills the part tree, then removes the owner's own node so a part cannot be
                // chosen as its own child, and removes empty nodes.
                cboPartTree.FillINI(INIFileName, SPBFile, false);
                cboPartTree.RemoveNode(PartId); //删除自己
                cboPartTree.RemoveEmptyNode();// 删除空的子节点
                // Subscribes the handler that reloads the lists whenever a tree node is selected.
                cboPartTree.TreeView.AfterSelect += TreeView_AfterSelect;

                // Rebuilds the point dictionary and name list together, so the names stay in step
                // with the IDs.
                DictPointId2Name.Clear();
                GradesPoints.Clear();
                ZWPartPointsDataTable thisPartPointsTable = SPBHelper.GetPartPoints(SPBFile, PartId);
                if (thisPartPointsTable != null)
                {
                    foreach (DataRow row in thisPartPointsTable)
                    {
                        // Column 1 is read as the point ID and column 2 as its name;
                        // Dictionary.Add throws on a repeated ID, which ends up in the catch
                        // below.
                        DictPointId2Name.Add(int.Parse(string.Format("{0}", row[1])), string.Format("{0}", row[2]));
                        GradesPoints.Add(string.Format("{0}", row[2]));
                    }
                }
                DictStructureId2Name.Clear();
                GradesStructure.Clear();
                // Structure parameters are read for the owner, PartId, in the same ID and name
                // column layout as the points.
                ZWPartStructureParasDataTable thisParasTable = SPBHelper.GetPartStructPara(SPBFile, PartId);
                if (thisParasTable != null)
                {
                    foreach (DataRow row in thisParasTable)
                    {
                        DictStructureId2Name.Add(int.Parse(string.Format("{0}", row[1])), string.Format("{0}", row[2]));
                        GradesStructure.Add(string.Format("{0}", row[2]));
                    }
                }


                // Tracks the list row index for each AddComboBoxCell call; it is raised before
                // every use, so the first row gets 0.
                int index = -1;
                this.lstvChildPartProp.Items.Clear();
                //定位点
                ListViewItem LVIThisPoints = new ListViewItem();
                // Each fixed row gets a label in column 0 and an empty column 1; column 2 is added
                // after the stored mapping has been resolved.
                LVIThisPoints.SubItems[0].Text = propRowBasePoint;
                LVIThisPoints.SubItems.Add("");
                // Stays as the placeholder unless a stored ID is found among the owner's points.
                string strChildPoint = propRowNoneParam;
                //旋转角度
                ListViewItem LVIThisAngle = new ListViewItem();
                LVIThisAngle.SubItems[0].Text = propRowRotation;
                LVIThisAngle.SubItems.Add("");
                string strChildAngle = propRowNoneParam;
                //缩放比例
                ListViewItem LVIThisScale = new ListViewItem();
                LVIThisScale.SubItems[0].Text = propRowScale;
                LVIThisScale.SubItems.Add("");
                string strChildScale = propRowNoneParam;

                // Settings are loaded only when exactly one base-part row exists; otherwise the
                // three rows keep the placeholder and the radio buttons and check boxes keep
                // whatever state they already had.
                ZWEntBasePartDataTable entityBasePartTable = SPBHelper.GetEntityBasePart(SPBFile, PartId, EntityId);
                if (entityBasePartTable != null && entityBasePartTable.Rows.Count == 1)
                {
                    foreach (ZWEntBasePartRow row in entityBasePartTable)
                    {
                        // Column 2 of the base-part row holds the referenced part's ID, and the
                        // combo text comes from cboPartTree.GetPointName for that ID.
                        RefPartId = int.Parse(string.Format("{0}", row[2]));
                        this.cboPartTree.Text = cboPartTree.GetPointName(RefPartId);

                        // Columns 3, 4 and 5 hold the point ID and the two structure parameter
                        // IDs; a stored -1 matches no dictionary key, so the placeholder stays.
                        int basePoint = int.Parse(string.Format("{0}", row[3]));
                        int angle = int.Parse(string.Format("{0}", row[4]));
                        int scale = int.Parse(string.Format("{0}", row[5]));
                        // Linear search for the matching key; the first match wins and ends the
                        // loop.
                        foreach (KeyValuePair<int, string> kp in DictPointId2Name)
                        {
                            if (kp.Key == basePoint)
                            {
                                strChildPoint = kp.Value;
                                break;
                            }
                        }
                        foreach (KeyValuePair<int, string> kp in DictStructureId2Name)
                        {
                            if (kp.Key == angle)
                            {
                                strChildAngle = kp.Value;
                                break;
                            }
                        }
                        foreach (KeyValuePair<int, string> kp in DictStructureId2Name)
                        {
                            if (kp.Key == scale)
                            {
                                strChildScale = kp.Value;
                                break;
                            }
                        }
                        // Any positive value in column 6 selects the first option; 0 or a negative
                        // value selects the other.
                        if (int.Parse(string.Format("{0}", row[6])) > 0)
                        {
                            rdoIsRegular.Checked = true;
                            rdoIsNotRegular.Checked = false;
                        }
                        else
                        {
                            rdoIsRegular.Checked = false;
                            rdoIsNotRegular.Checked = true;
                        }
                        // Column 7 is the output option bit mask; 0 means the settings are
                        // inherited from the parent.
                        int outoption = int.Parse(string.Format("{0}", row[7]));
                        // For an inherited setup, the check boxes are disabled and fixed at the
                        // same defaults that rdoInheritedParent_CheckedChanged applies.
                        if (outoption == 0)
                        {
                            rdoInheritedParent.Checked = true;
                            rdoNotInheritedParent.Checked = false;
                            chkIsBlock.Enabled = false;
                            chkIsBlock.Checked = false;
                            chkIsGroup.Enabled = false;
                            chkIsGroup.Checked = false;
                            chkIsHide.Enabled = false;
                            chkIsHide.Checked = false;
                            chkIsOutEnt.Enabled = false;
                            chkIsOutEnt.Checked = true;
                            chkIsOutDim.Enabled = false;
                            chkIsOutDim.Checked = true;
                            chkIsOutMark.Enabled = false;
                            chkIsOutMark.Checked = false;
                        }
                        else
                        {
                            // Setting these radio buttons can fire their CheckedChanged handlers,
                            // which reset the check boxes; the decoding lines that follow run
                            // afterwards, so the stored bits are what is finally shown.
                            rdoInheritedParent.Checked = false;
                            rdoNotInheritedParent.Checked = true;
                            // Each flag is one bit: 1, 2, 4, 16, 32 and 64, with 8 unused; for
                            // example, 49 = 1 + 16 + 32 checks block, entity output and dimension
                            // output.
                            int block = outoption & 1;
                            int group = outoption & 2;
                            int hide = outoption & 4;
                            int outent = outoption & 16;
                            int outdim = outoption & 32;
                            int outmark = outoption & 64;
                            // Each masked value equals its own bit only when set, so these
                            // comparisons turn the mask into check box states.
                            chkIsBlock.Checked = block == 1;
                            chkIsGroup.Checked = group == 2;
                            chkIsHide.Checked = hide == 4;
                            chkIsOutEnt.Checked = outent == 16;
                            chkIsOutDim.Checked = outdim == 32;
                            chkIsOutMark.Checked = outmark == 64;
                        }
                    }
                }
                // The third sub-item becomes column 2, the mapped parent parameter name or the
                // placeholder.
                LVIThisPoints.SubItems.Add(strChildPoint);
                lstvChildPartProp.Items.Add(LVIThisPoints);
                LVIThisAngle.SubItems.Add(strChildAngle);
                lstvChildPartProp.Items.Add(LVIThisAngle);
                LVIThisScale.SubItems.Add(strChildScale);
                lstvChildPartProp.Items.Add(LVIThisScale);

                // Rows 0, 1 and 2 become combo cells in column 2: points for the base point row,
                // and structure parameters for rotation and scale.
                index++;
                lstvChildPartProp.AddComboBoxCell(index, 2, GradesPoints);//控制点
                index++;
                lstvChildPartProp.AddComboBoxCell(index, 2, GradesStructure);//角度
                index++;
                lstvChildPartProp.AddComboBoxCell(index, 2, GradesStructure);//缩放比例

                //<ZWEntBasePartInputPara>
                DictBasePartInputPara.Clear();
                // Stored input-parameter mappings for this entity; any number of rows is accepted.
                ZWEntBasePartInputParaDataTable childPartInputParaTable = SPBHelper.GetEntityBasePartInputPara(SPBFile, PartId, EntityId);
                if (childPartInputParaTable != null && childPartInputParaTable.Rows.Count >= 1)
                {
                    foreach (ZWEntBasePartInputParaRow row in childPartInputParaTable)
                    {
                        // Column 2 is the child's input parameter ID and column 3 the owner's
                        // structure parameter ID; a repeated parameter ID makes Add throw.
                        int paraID = int.Parse(string.Format("{0}", row[2]));
                        int valueID = int.Parse(string.Format("{0}", row[3]));
                        DictBasePartInputPara.Add(paraID, valueID);
                    }
                }


                // Input parameters are read for RefPartId, so they belong to the stored child
                // part, or to the owner if no base-part row was loaded.
                ZWPartInputParasDataTable thisRefInputParaTable = SPBHelper.GetPartInputPara(SPBFile, RefPartId);
                if (thisRefInputParaTable.Rows.Count > 0)
                {
                    long indexRow = -1;
                    foreach (DataRow row in thisRefInputParaTable)
                    {
                        // Parameters with an empty name are skipped, so row positions and combo
                        // cell indexes count only named parameters.
                        if (!string.IsNullOrEmpty(string.Format("{0}", row[2])))
                        {
                            int paraId = int.Parse(string.Format("{0}", row[1]));
                            string paraName = string.Format("{0}", row[2]);
                            indexRow++;
                            // The Tag keeps the parameter ID as a string; the save methods parse
                            // it back to pair the row with the right parameter.
                            ListViewItem LVIInputParaBasePoint = new ListViewItem
                            {
                                Tag = string.Format("{0}", paraId)
                            };
                            // Only the first input-parameter row gets a label, which groups the
                            // rest under it visually.
                            if (indexRow == 0) LVIInputParaBasePoint.SubItems[0].Text = propRowOrigin;
                            else LVIInputParaBasePoint.SubItems[0].Text = "";
                            LVIInputParaBasePoint.SubItems.Add(paraName);
                            string strChildParaSubItem = propRowNoneParam;
                            int tempStructureId = -1;
                            // Two lookups: child parameter to stored structure ID, then structure
                            // ID to name; a missing link at either step leaves the placeholder.
                            foreach (KeyValuePair<int, int> kp in DictBasePartInputPara)
                            {
                                if (kp.Key == paraId)
                                {
                                    tempStructureId = kp.Value;
                                    break;
                                }
                            }
                            foreach (KeyValuePair<int, string> kp in DictStructureId2Name)
                            {
                                if (kp.Key == tempStructureId)
                                {
                                    strChildParaSubItem = kp.Value;
                                    break;
                                }
                            }
                            LVIInputParaBasePoint.SubItems.Add(strChildParaSubItem);
                            
                            lstvChildPartProp.Items.Add(LVIInputParaBasePoint);

                            index++;
                            // Continues the index after the three fixed rows, so input parameters
                            // get combo cells at rows 3, 4 and so on.
                            lstvChildPartProp.AddComboBoxCell(index, 2, GradesStructure);//结构参数
                        }
                    }
                }


                //<ZWEntBasePartSelView>
                DictSelView.Clear();
                // Stored view selections for this entity; the loop runs whenever the table is not
                // null.
                ZWEntBasePartSelViewDataTable tempSelViewTable = SPBHelper.GetEntityBasePartSelView(SPBFile, PartId, EntityId);
                if (tempSelViewTable != null && tempSelViewTable.Rows.Count >= 0)
                {
                    foreach (ZWEntBasePartSelViewRow row in tempSelViewTable)
                    {
                        // Column 2 is the selected view ID and column 4 the control-point ID used
                        // as its base point.
                        int selViewId = int.Parse(string.Format("{0}", row[2]));
                        int basePointId = int.Parse(string.Format("{0}", row[4]));
                        DictSelView.Add(selViewId, basePointId);
                    }
                }
                // The view list is told the owner's name, file and ID before it is filled.
                this.lstvChildPartViews.Items.Clear();
                lstvChildPartViews.RootName = PartName;
                lstvChildPartViews.SPBFile = SPBFile;
                lstvChildPartViews.PartId = PartId;
                // The views listed are those of the referenced part; empty-named views are
                // skipped.
                ZWPartViewsDataTable tempViewTable = SPBHelper.GetPartViews(SPBFile, RefPartId);
                if (tempViewTable != null && tempViewTable.Rows.Count > 0)
                {
                    foreach (ZWPartViewsRow row in tempViewTable)
                    {
                        string tempName = string.Format("{0}", row[2]);
                        if (!string.IsNullOrEmpty(tempName))
                        {
                            int tempId = int.Parse(string.Format("{0}", row[1]));
                            ListViewItem tempLVI = new ListViewItem
                            {
                                Tag = tempId
                            };
                            // Column 0 shows the view ID, and the same ID is kept as an int in Tag
                            // for saving.
                            tempLVI.SubItems[0].Text = string.Format("{0}", row[1]);
                            tempLVI.SubItems.Add(tempName);

                            // A view is ticked only if its ID appears among the stored selections;
                            // its base point ID is taken from there too.
                            bool blnIsSel = false;
                            int tempBasePointId = -1;
                            foreach (KeyValuePair<int, int> kp in DictSelView)
                            {
                                if (kp.Key == tempId)
                                {
                                    blnIsSel = true;
                                    tempBasePointId = kp.Value;
                                    break;
                                }
                            }
                            tempLVI.Checked = blnIsSel ? true : false;
                            string tempBasePointName = string.Empty;
                            // The base point name stays empty when the view is not selected or its
                            // stored point ID is not among the owner's points.
                            foreach (KeyValuePair<int, string> kp in DictPointId2Name)
                            {
                                if (kp.Key == tempBasePointId)
                                {
                                    tempBasePointName = kp.Value;
                                    break;
                                }
                            }
                            tempLVI.SubItems.Add(tempBasePointName);
                            this.lstvChildPartViews.Items.Add(tempLVI);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading, such as a non-numeric cell or a repeated dictionary
                // key, is shown as a message box; lists already filled stay as they are.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 添加实体后创建子构件记录
        /// </summary>
        public override void OnAddEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                // Once the base add is done, writes one base-part row for the new entity so that
                // later loads and saves find exactly one row.
                base.OnAddEntity(sender, e);
                //当添加操作完成后，创建记录
                ZWEntBasePartDataTable entBasePart = new ZWEntBasePartDataTable();
                ZWEntBasePartRow newRow = entBasePart.NewZWEntBasePartRow();
                newRow.PartID = e.entityRow.PartID;
                newRow.EntityID = e.entityRow.EntityID;
                // -1 marks the reference, base point, rotation and scale as unset; ShowEntity's
                // lookups find no match for -1 and show the placeholder.
                newRow.RefPartID = -1;
                newRow.BasePoint = -1;
                newRow.Rotation = -1;
                newRow.Scale = -1;
                newRow.IsRegular = 0;
                // OutOption 0 means settings are inherited, and that is how ShowEntity shows a new
                // entity.
                newRow.OutOption = 0;
                entBasePart.AddZWEntBasePartRow(newRow);
                // The single-row table is passed to SPBHelper to be written to the part database
                // file.
                SPBHelper.UpdateBasePart(e.fileNameSPB, entBasePart);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 删除实体后删除子构件记录
        /// </summary>
        public override void OnDeleteEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                // Once the base delete is done, removes the entity's base-part row,
                // input-parameter mappings and view selections.
                base.OnDeleteEntity(sender, e);
                //当删除操作完成后，删除记录
                SPBHelper.DeleteEntBasePart(e.fileNameSPB, e.entityRow);
                SPBHelper.DeleteEntBasePartInputPara(e.fileNameSPB, e.entityRow);
                SPBHelper.DeleteEntBasePartSelView(e.fileNameSPB, e.entityRow);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 当前Node被修改后
        /// </summary>
        public override void OnSaveEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                // Save flow: validate the lists, clear the old mappings, update the base-part row,
                // then write back the ticked views.
                base.OnSaveEntity(sender, e);
                // A save is refused while no child part is chosen in the combo.
                if (string.IsNullOrEmpty(cboPartTree.Text))
                {
                    MessageBox.Show(childPartIsEmpty);
                    return;
                }
                // At least one input-parameter row must map to something other than the
                // placeholder; if the child part has no named input parameters, the save is always
                // refused.
                bool blnIsNotSetPara = true;
                // Starts at 3 because rows 0 to 2 are the fixed base point, rotation and scale
                // rows.
                for (int i = 3; i < lstvChildPartProp.Items.Count; i++)
                {
                    ListViewItem.ListViewSubItem subitem = lstvChildPartProp.Items[i].SubItems[2];
                    if (subitem != null 
                        && !string.IsNullOrEmpty(subitem.Text) 
                        && subitem.Text != propRowNoneParam)
                    {
                        blnIsNotSetPara = false;
                        break;
                    }
                }
                if (blnIsNotSetPara)
                {
                    MessageBox.Show(allIsEmpty);
                    return;
                }
                else
                {
                    //子ID子入口参数，子构件视图
                    SPBHelper.DeleteEntBasePartInputPara(e.fileNameSPB, e.entityRow);
                    // Existing input-parameter and view records are removed here, so the inserts
                    // below write the full set again rather than adding to the old one.
                    SPBHelper.DeleteEntBasePartSelView(e.fileNameSPB, e.entityRow);
                }
                // The base-part row is fetched again from the database; the update below runs only
                // when exactly one row exists.
                ZWEntBasePartDataTable EntBasePart = SPBHelper.GetEntityBasePart(e.fileNameSPB, e.entityRow);
                if (EntBasePart == null) return;

                if (EntBasePart.Rows.Count == 1)
                {
                    foreach (ZWEntBasePartRow row in EntBasePart)
                    {
                        // RefPartId is whatever ShowEntity or ShowRefPart last set, so the save
                        // depends on one of them having run.
                        row.RefPartID = RefPartId;
                        // Name to ID by reverse search; the placeholder or an unknown name leaves
                        // 0, and a repeated name resolves to the first entry.
                        string strChildPoint = lstvChildPartProp.Items[0].SubItems[2].Text;
                        int childPoint = 0;
                        foreach (KeyValuePair<int, string> kp in DictPointId2Name)
                        {
                            if (kp.Value == strChildPoint)
                            {
                                childPoint = kp.Key;
                                break;
                            }
                        }
                        row.BasePoint = childPoint;
                        string strChildAngle = lstvChildPartProp.Items[1].SubItems[2].Text;
                        int childAngle = 0;
                        foreach (KeyValuePair<int, string> kp in DictStructureId2Name)
                        {
                            if (kp.Value == strChildAngle)
                            {
                                childAngle = kp.Key;
                                break;
                            }
                        }
                        row.Rotation = childAngle;
                        string strChildScale = lstvChildPartProp.Items[2].SubItems[2].Text;
                        int childScale = 0;
                        foreach (KeyValuePair<int, string> kp in DictStructureId2Name)
                        {
                            if (kp.Value == strChildScale)
                            {
                                childScale = kp.Key;
                                break;
                            }
                        }
                        row.Scale = childScale;

                        //<ZWEntBasePartInputPara>
                        for (int i = 3; i < lstvChildPartProp.Items.Count; i++)
                        {
                            // Resolves the chosen structure parameter name; the placeholder
                            // matches nothing, leaving -1.
                            string strChildSetting = lstvChildPartProp.Items[i].SubItems[2].Text;
                            int settingID = -1;
                            foreach (KeyValuePair<int, string> kp in DictStructureId2Name)
                            {
                                if (kp.Value == strChildSetting)
                                {
                                    settingID = kp.Key;
                                    break;
                                }
                            }
                            int paraID = -1;
                            // The parameter ID is read from the Tag only when a structure ID above
                            // 0 was found, so a mapping to ID 0 is not written.
                            if (settingID > 0)
                            {
                                ListViewItem lvi = lstvChildPartProp.Items[i];
                                if (lvi != null)
                                {
                                    paraID = int.Parse(lvi.Tag.ToString());
                                }
                            }
                            // Only rows with both IDs resolved produce a record; unmapped rows are
                            // skipped.
                            if (paraID >= 0 && settingID >= 0)
                            {
                                ZWEntBasePartInputParaDataTable entBasePartInputPara = new ZWEntBasePartInputParaDataTable();
                                ZWEntBasePartInputParaRow inputParaRow = entBasePartInputPara.NewZWEntBasePartInputParaRow();
                                inputParaRow.PartID = e.entityRow.PartID;
                                inputParaRow.EntityID = e.entityRow.EntityID;
                                inputParaRow.ParaID = paraID;
                                inputParaRow.ParaValue = settingID;
                                inputParaRow.TagStr = string.Empty;
                                entBasePartInputPara.AddZWEntBasePartInputParaRow(inputParaRow);
                                // Each mapping is inserted as its own single-row table, one
                                // SPBHelper call per row.
                                SPBHelper.UpdateBasePartInputPara(e.fileNameSPB, entBasePartInputPara);
                            }
                        }
                        // Stored as 1 or 0, which ShowEntity reads back with its positive-value
                        // test.
                        row.IsRegular = rdoIsRegular.Checked ? 1 : 0;
                        bool blnIsInherited = rdoInheritedParent.Checked ? true : false;
                        // Inherited settings are stored as 0 and the check boxes are ignored.
                        int oupoption = 0;
                        if (blnIsInherited)
                        {
                            oupoption = 0;
                        }
                        else
                        {
                            // Each checked box adds its bit; for example, block and dimension
                            // output give 1 + 32 = 33, which ShowEntity decodes back to the same
                            // two boxes.
                            bool block = chkIsBlock.Checked ? true : false;
                            int group = chkIsGroup.Checked ? 1 : 0;
                            int hide = chkIsHide.Checked ? 1 : 0;
                            int outent = chkIsOutEnt.Checked ? 1 : 0;
                            int outdim = chkIsOutDim.Checked ? 1 : 0;
                            int outmark = chkIsOutMark.Checked ? 1 : 0;
                            if (block)
                            {
                                oupoption += 1;
                            }
                            if (group == 1)
                            {
                                oupoption += (1 * 2);
                            }
                            if (hide == 1)
                            {
                                oupoption += (1 * 4);
                            }
                            if (outent == 1)
                            {
                                oupoption += (1 * 16);
                            }
                            if (outdim == 1)
                            {
                                oupoption += (1 * 32);
                            }
                            if (outmark == 1)
                            {
                                oupoption += (1 * 64);
                            }
                        }
                        
                        // The mask is assigned only after all the bits have been added, so the row
                        // is written once with every change.
                        row.OutOption = oupoption;
                        SPBHelper.UpdateEntityBasePart(e.fileNameSPB, row);
                    }
                }
                //<ZWEntBasePartSelView>
                for (int i = 0; i < this.lstvChildPartViews.Items.Count; i++)
                {
                    // Only ticked views produce records; the old ones were deleted above.
                    ListViewItem lvi = lstvChildPartViews.Items[i];
                    if (lvi != null && lvi.Checked == true)
                    {
                        ZWEntBasePartSelViewDataTable dt = new ZWEntBasePartSelViewDataTable();
                        ZWEntBasePartSelViewRow newRow = dt.NewZWEntBasePartSelViewRow();
                        newRow.PartID = e.entityRow.PartID;
                        newRow.EntityID = e.entityRow.EntityID;
                        // Tag holds the view ID as an int; it is turned into text and parsed back.
                        newRow.SelViewID = int.Parse(lvi.Tag.ToString());
                        newRow.TagStr = string.Empty;
                        ListViewItem.ListViewSubItem subitem = lstvChildPartViews.Items[i].SubItems[2];
                        // The base point stays -1 when the cell is empty or its name matches no
                        // point.
                        int basePointID = -1;
                        string strPoint = subitem.Text;
                        if (!string.IsNullOrEmpty(strPoint))
                        {
                            foreach (KeyValuePair<int, string> kp in DictPointId2Name)
                            {
                                if (kp.Value == strPoint)
                                {
                                    basePointID = kp.Key;
                                    break;
                                }
                            }
                        }
                        newRow.BasePoint = basePointID;
                        dt.AddZWEntBasePartSelViewRow(newRow);
                        // One insert per selected view, each with its own single-row table.
                        SPBHelper.UpdateBasePartSelView(e.fileNameSPB, dt);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// SaveEntity
        /// </summary>
        public override void SaveEntity()
        {
            // Same steps as OnSaveEntity, but for the entity last shown in ShowEntity. Exceptions
            // are caught and shown in a message box.
            try
            {
                // Nothing to save until ShowEntity has stored a node with an entity row.
                if (entityTreeNodeInfo == null || entityTreeNodeInfo.entityRow == null)
                {
                    return;
                }
                // Same checks as OnSaveEntity: a child part must be chosen and at least one input
                // parameter must be mapped.
                if (string.IsNullOrEmpty(cboPartTree.Text))
                {
                    MessageBox.Show(childPartIsEmpty);
                    return;
                }
                // Input-parameter rows start at index 3, after the three fixed rows.
                bool blnIsNotSetPara = true;
                for (int i = 3; i < lstvChildPartProp.Items.Count; i++)
                {
                    ListViewItem.ListViewSubItem subitem = lstvChildPartProp.Items[i].SubItems[2];
                    if (subitem != null
                        && !string.IsNullOrEmpty(subitem.Text)
                         && subitem.Text != propRowNoneParam)
                    {
                        blnIsNotSetPara = false;
                        break;
                    }
                }
                if (blnIsNotSetPara)
                {
                    MessageBox.Show(allIsEmpty);
                    return;
                }
                else
                {
                    //子ID子入口参数，子构件视图
                    SPBHelper.DeleteEntBasePartInputPara(entityTreeNodeInfo.fileNameSPB, entityTreeNodeInfo.entityRow);
                    // The old mappings and view selections of the shown entity are removed before
                    // they are written again.
                    SPBHelper.DeleteEntBasePartSelView(entityTreeNodeInfo.fileNameSPB, entityTreeNodeInfo.entityRow);
                }
                // File and entity come from the stored node rather than from event arguments.
                ZWEntBasePartDataTable EntBasePart = SPBHelper.GetEntityBasePart(entityTreeNodeInfo.fileNameSPB, entityTreeNodeInfo.entityRow);
                if (EntBasePart == null) return;

                if (EntBasePart.Rows.Count == 1)
                {
                    foreach (ZWEntBasePartRow row in EntBasePart)
                    {
                        // Same name-to-ID translation as OnSaveEntity, with 0 when nothing
                        // matches.
                        row.RefPartID = RefPartId;
                        string strChildPoint = lstvChildPartProp.Items[0].SubItems[2].Text;
                        int childPoint = 0;
                        foreach (KeyValuePair<int, string> kp in DictPointId2Name)
                        {
                            if (kp.Value == strChildPoint)
                            {
                                childPoint = kp.Key;
                                break;
                            }
                        }
                        row.BasePoint = childPoint;
                        string strChildAngle = lstvChildPartProp.Items[1].SubItems[2].Text;
                        int childAngle = 0;
                        foreach (KeyValuePair<int, string> kp in DictStructureId2Name)
                        {
                            if (kp.Value == strChildAngle)
                            {
                                childAngle = kp.Key;
                                break;
                            }
                        }
                        row.Rotation = childAngle;
                        string strChildScale = lstvChildPartProp.Items[2].SubItems[2].Text;
                        int childScale = 0;
                        foreach (KeyValuePair<int, string> kp in DictStructureId2Name)
                        {
                            if (kp.Value == strChildScale)
                            {
                                childScale = kp.Key;
                                break;
                            }
                        }
                        row.Scale = childScale;

                        //<ZWEntBasePartInputPara>
                        for (int i = 3; i < lstvChildPartProp.Items.Count; i++)
                        {
                            // The placeholder matches no structure name, leaving -1 so the row is
                            // skipped.
                            string strChildSetting = lstvChildPartProp.Items[i].SubItems[2].Text;
                            int settingID = -1;
                            foreach (KeyValuePair<int, string> kp in DictStructureId2Name)
                            {
                                if (kp.Value == strChildSetting)
                                {
                                    settingID = kp.Key;
                                    break;
                                }
                            }
                            int paraID = -1;
                            if (settingID > 0)
                            {
                                ListViewItem lvi = lstvChildPartProp.Items[i];
                                if (lvi != null)
                                {
                                    paraID = int.Parse(lvi.Tag.ToString());
                                }
                            }
                            // Each fully resolved row is inserted as a record for the shown
                            // entity.
                            if (paraID >= 0 && settingID >= 0)
                            {
                                ZWEntBasePartInputParaDataTable entBasePartInputPara = new ZWEntBasePartInputParaDataTable();
                                ZWEntBasePartInputParaRow inputParaRow = entBasePartInputPara.NewZWEntBasePartInputParaRow();
                                inputParaRow.PartID = entityTreeNodeInfo.entityRow.PartID;
                                inputParaRow.EntityID = entityTreeNodeInfo.entityRow.EntityID;
                                inputParaRow.ParaID = paraID;
                                inputParaRow.ParaValue = settingID;
                                inputParaRow.TagStr = string.Empty;
                                entBasePartInputPara.AddZWEntBasePartInputParaRow(inputParaRow);
                                SPBHelper.UpdateBasePartInputPara(entityTreeNodeInfo.fileNameSPB, entBasePartInputPara);
                            }
                        }
                        row.IsRegular = rdoIsRegular.Checked ? 1 : 0;
                        bool blnIsInherited = rdoInheritedParent.Checked ? true : false;
                        // Same bit encoding as OnSaveEntity: 0 when inherited, else the sum of
                        // bits 1, 2, 4, 16, 32 and 64.
                        int oupoption = 0;
                        if (blnIsInherited)
                        {
                            oupoption = 0;
                        }
                        else
                        {
                            bool block = chkIsBlock.Checked ? true : false;
                            int group = chkIsGroup.Checked ? 1 : 0;
                            int hide = chkIsHide.Checked ? 1 : 0;
                            int outent = chkIsOutEnt.Checked ? 1 : 0;
                            int outdim = chkIsOutDim.Checked ? 1 : 0;
                            int outmark = chkIsOutMark.Checked ? 1 : 0;
                            if (block)
                            {
                                oupoption += 1;
                            }
                            if (group == 1)
                            {
                                oupoption += (1 * 2);
                            }
                            if (hide == 1)
                            {
                                oupoption += (1 * 4);
                            }
                            if (outent == 1)
                            {
                                oupoption += (1 * 16);
                            }
                            if (outdim == 1)
                            {
                                oupoption += (1 * 32);
                            }
                            if (outmark == 1)
                            {
                                oupoption += (1 * 64);
                            }
                        }
                        
                        row.OutOption = oupoption;
                        // Writes the updated row with the new reference, mappings, regular flag
                        // and output mask.
                        SPBHelper.UpdateEntityBasePart(entityTreeNodeInfo.fileNameSPB, row);
                    }
                }
                //<ZWEntBasePartSelView>
                for (int i = 0; i < this.lstvChildPartViews.Items.Count; i++)
                {
                    // Each ticked view is written with the point ID matching its column 2 text, or
                    // -1.
                    ListViewItem lvi = lstvChildPartViews.Items[i];
                    if (lvi != null && lvi.Checked == true)
                    {
                        ZWEntBasePartSelViewDataTable dt = new ZWEntBasePartSelViewDataTable();
                        ZWEntBasePartSelViewRow newRow = dt.NewZWEntBasePartSelViewRow();
                        newRow.PartID = entityTreeNodeInfo.entityRow.PartID;
                        newRow.EntityID = entityTreeNodeInfo.entityRow.EntityID;
                        newRow.SelViewID = int.Parse(lvi.Tag.ToString());
                        newRow.TagStr = string.Empty;
                        ListViewItem.ListViewSubItem subitem = lstvChildPartViews.Items[i].SubItems[2];
                        int basePointID = -1;
                        string strPoint = subitem.Text;
                        if (!string.IsNullOrEmpty(strPoint))
                        {
                            foreach (KeyValuePair<int, string> kp in DictPointId2Name)
                            {
                                if (kp.Value == strPoint)
                                {
                                    basePointID = kp.Key;
                                    break;
                                }
                            }
                        }
                        newRow.BasePoint = basePointID;
                        dt.AddZWEntBasePartSelViewRow(newRow);
                        SPBHelper.UpdateBasePartSelView(entityTreeNodeInfo.fileNameSPB, dt);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from parsing or database calls are shown, and the save stops at that
                // point.
                MessageBox.Show(ex.ToString());
            }
        }


        /// <summary>
        /// Reacts only to part nodes with a positive part ID; other node types are ignored.
        /// </summary>
        void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            PartTreeNodeInfo nodeInfo = cboPartTree.NodeInfo;
            if (nodeInfo != null && nodeInfo.nodeType == PartTreeNodeType.Part)
            {
                int referencePartId = nodeInfo.partRow.PartID;
                if (referencePartId > 0)
                {
                    // Puts the chosen part's name in the combo, so the save check for an empty
                    // combo passes.
                    cboPartTree.Text = nodeInfo.partRow.Name;
                    ShowRefPart(referencePartId);
                }
            }
        }

        /// <summary>
        /// 选中引用构件后，填充属性列表和视图列表
        /// </summary>
        private void ShowRefPart(int referencePartId)
        {
            // Rebuilds both lists for a newly chosen child part, with every mapping reset to the
            // placeholder and no view ticked.
            try
            {
                // The new reference is kept so the next save writes it into the base-part row.
                RefPartId = referencePartId;
                DictPointId2Name.Clear();
                GradesPoints.Clear();
                // Choices are still taken from the owner, PartId, because the mappings link the
                // child's inputs to the owner's points and parameters.
                ZWPartPointsDataTable thisPartPointsTable = SPBHelper.GetPartPoints(SPBFile, PartId);
                if (thisPartPointsTable != null)
                {
                    foreach (DataRow row in thisPartPointsTable)
                    {
                        DictPointId2Name.Add(int.Parse(string.Format("{0}", row[1])), string.Format("{0}", row[2]));
                        GradesPoints.Add(string.Format("{0}", row[2]));
                    }
                }
                DictStructureId2Name.Clear();
                GradesStructure.Clear();
                ZWPartStructureParasDataTable thisParasTable = SPBHelper.GetPartStructPara(SPBFile, PartId);
                if (thisParasTable != null)
                {
                    foreach (DataRow row in thisParasTable)
                    {
                        DictStructureId2Name.Add(int.Parse(string.Format("{0}", row[1])), string.Format("{0}", row[2]));
                        GradesStructure.Add(string.Format("{0}", row[2]));
                    }
                }


                // Same row layout as ShowEntity, so the save methods can still rely on rows 0 to 2
                // being fixed and input parameters starting at 3.
                int index = -1;
                this.lstvChildPartProp.Items.Clear();
                //定位点
                ListViewItem LVIThisPoints = new ListViewItem();
                LVIThisPoints.SubItems[0].Text = propRowBasePoint;
                LVIThisPoints.SubItems.Add("");
                string strChildPoint = propRowNoneParam;
                //旋转角度
                ListViewItem LVIThisAngle = new ListViewItem();
                LVIThisAngle.SubItems[0].Text = propRowRotation;
                LVIThisAngle.SubItems.Add("");
                string strChildAngle = propRowNoneParam;
                //缩放比例
                ListViewItem LVIThisScale = new ListViewItem();
                LVIThisScale.SubItems[0].Text = propRowScale;
                LVIThisScale.SubItems.Add("");
                string strChildScale = propRowNoneParam;

                // All three fixed rows get the placeholder, since a new reference has no stored
                // mapping.
                LVIThisPoints.SubItems.Add(strChildPoint);
                lstvChildPartProp.Items.Add(LVIThisPoints);
                LVIThisAngle.SubItems.Add(strChildAngle);
                lstvChildPartProp.Items.Add(LVIThisAngle);
                LVIThisScale.SubItems.Add(strChildScale);
                lstvChildPartProp.Items.Add(LVIThisScale);

                index++;
                lstvChildPartProp.AddComboBoxCell(index, 2, GradesPoints);//控制点
                index++;
                lstvChildPartProp.AddComboBoxCell(index, 2, GradesStructure);//角度
                index++;
                lstvChildPartProp.AddComboBoxCell(index, 2, GradesStructure);//缩放比例
                

                // Cleared because stored mappings belonged to the previous reference.
                DictBasePartInputPara.Clear();
                // Input parameters of the newly chosen part; one placeholder row and combo cell is
                // added per named parameter.
                ZWPartInputParasDataTable thisRefInputParaTable = SPBHelper.GetPartInputPara(SPBFile, referencePartId);
                if (thisRefInputParaTable.Rows.Count > 0)
                {
                    long indexRow = -1;
                    foreach (DataRow row in thisRefInputParaTable)
                    {
                        if (!string.IsNullOrEmpty(string.Format("{0}", row[2])))
                        {
                            int paraId = int.Parse(string.Format("{0}", row[1]));
                            string paraName = string.Format("{0}", row[2]);
                            indexRow++;
                            ListViewItem LVIInputParaBasePoint = new ListViewItem
                            {
                                Tag = string.Format("{0}", paraId)
                            };
                            if (indexRow == 0) LVIInputParaBasePoint.SubItems[0].Text = propRowOrigin;
                            else LVIInputParaBasePoint.SubItems[0].Text = "";
                            LVIInputParaBasePoint.SubItems.Add(paraName);
                            // Column 2 starts as the placeholder, so a save is refused until at
                            // least one parameter is mapped.
                            LVIInputParaBasePoint.SubItems.Add(propRowNoneParam);
                            
                            lstvChildPartProp.Items.Add(LVIInputParaBasePoint);

                            index++;
                            lstvChildPartProp.AddComboBoxCell(index, 2, GradesStructure);//结构参数
                        }
                    }
                }
                // Sets the check box defaults directly; the radio changes that follow fire
                // handlers only if their state actually changes.
                CheckRdoNotInheritedParent();
                rdoInheritedParent.Checked =false;
                rdoNotInheritedParent.Checked = true;

                // Lists the new part's views, unticked and with an empty base point.
                this.lstvChildPartViews.Items.Clear();
                lstvChildPartViews.RootName = PartName;
                lstvChildPartViews.SPBFile = SPBFile;
                lstvChildPartViews.PartId = PartId;
                // Views are read for the chosen part; only views with a name are listed.
                ZWPartViewsDataTable tempViewTable = SPBHelper.GetPartViews(SPBFile, referencePartId);
                if (tempViewTable != null && tempViewTable.Rows.Count > 0)
                {
                    foreach (ZWPartViewsRow row in tempViewTable)
                    {
                        string tempName = string.Format("{0}", row[2]);
                        if (!string.IsNullOrEmpty(tempName))
                        {
                            int tempId = int.Parse(string.Format("{0}", row[1]));
                            ListViewItem tempLVI = new ListViewItem();
                            tempLVI.Tag = tempId;
                            tempLVI.SubItems[0].Text = string.Format("{0}", row[1]);
                            tempLVI.SubItems.Add(tempName);
                            // No view starts ticked, so no view record is written unless the user
                            // ticks one.
                            tempLVI.Checked = false;
                            string tempBasePointName = string.Empty;
                            
                            tempLVI.SubItems.Add(tempBasePointName);
                            this.lstvChildPartViews.Items.Add(tempLVI);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Does not test Checked, so the same disable-and-reset runs whenever this button's state
        /// changes in either direction.
        /// </summary>
        private void rdoInheritedParent_CheckedChanged(object sender, EventArgs e)
        {
            chkIsBlock.Enabled = false;
            chkIsBlock.Checked = false;
            chkIsGroup.Enabled = false;
            chkIsGroup.Checked = false;
            chkIsHide.Enabled = false;
            chkIsHide.Checked = false;
            chkIsOutEnt.Enabled = false;
            chkIsOutEnt.Checked = true;
            chkIsOutDim.Enabled = false;
            chkIsOutDim.Checked = true;
            chkIsOutMark.Enabled = false;
            chkIsOutMark.Checked = false;
        }

        /// <summary>
        /// Enables the check boxes with their defaults when the own-settings option changes.
        /// </summary>
        private void rdoNotInheritedParent_CheckedChanged(object sender, EventArgs e)
        {
            CheckRdoNotInheritedParent();
        }

        /// <summary>
        /// Defaults for own settings: block, group and hide off; entity, dimension and mark output
        /// on, which encodes to 16 + 32 + 64 = 112.
        /// </summary>
        private void CheckRdoNotInheritedParent()
        {
            chkIsBlock.Enabled = true;
            chkIsBlock.Checked = false;
            chkIsGroup.Enabled = true;
            chkIsGroup.Checked = false;
            chkIsHide.Enabled = true;
            chkIsHide.Checked = false;
            chkIsOutEnt.Enabled = true;
            chkIsOutEnt.Checked = true;
            chkIsOutDim.Enabled = true;
            chkIsOutDim.Checked = true;
            chkIsOutMark.Enabled = true;
            chkIsOutMark.Checked = true;
        }
    }
}
