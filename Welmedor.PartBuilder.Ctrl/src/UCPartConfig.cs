/*
 * Shows and edits one part stored in an SPB file: a picture preview, a property editor, a script
 * view, an output-option editor, a numbered list of child parts and a three-row grid for reference
 * point, rotation and scale. ShowPart must be called first. It stores the node info, file path and
 * part id that every later handler reads, then fills the property, script, output-option,
 * child-part and other-property views from SPBHelper queries. The point and structure-parameter
 * maps built while loading are shared with the save path, which turns the names chosen in the grid
 * back into ids. Edits are written back when the grid or the output option loses focus, or when
 * SaveAll runs, and the picture buttons move the part's picture bytes through a zip holding
 * WMFtemp.wmf.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO.Compression;
using System.Windows.Forms;
using ZWPATHSERVICELib;
using Welmedor.PartBuilder.Data;
using Welmedor.PartBuilder.Ctrl.Properties;
using Welmedor.PartBuilder.Data.Controller;

namespace Welmedor.PartBuilder.Ctrl
{
    public partial class UCPartConfig : UserControl
    {
        /// <summary>
        /// Caption texts come from resources. Field initializers run before the constructor body,
        /// so these are already set when the Initialize*Property methods build the column headers.
        /// </summary>
        string propColumnOrder = CtrlResources.String129;
        string propChildPartEntityName = CtrlResources.String130;
        string propChildPartName = CtrlResources.String131;
        string propParentPartName = CtrlResources.String132;


        string propColumnName = CtrlResources.String133;
        string propColumnContent = CtrlResources.String134;

        /// <summary>
        /// Captions for the three fixed rows of the other-property grid. propRowNoneParam is the
        /// content shown when no part row is found or the matching map is empty.
        /// </summary>
        string propRowBasePoint = CtrlResources.String135;
        string propRowRotation = CtrlResources.String136;
        string propRowScale = CtrlResources.String137;
        string propRowNoneParam = CtrlResources.String92;

        /// <summary>
        /// Set by ShowPart. The picture, output-option and save handlers dereference it without a
        /// null check, so before ShowPart their exception ends in each handler's catch and is shown
        /// in a message box.
        /// </summary>
        PartTreeNodeInfo nodeInfo = null;

        //base file
        string spbFile = string.Empty;
        /// <summary>
        /// ShowPart overwrites partId with the node's part id and resets entityId to -1.
        /// SetPartOtherProp and SaveAll only skip writing when PartId is 0, so the -1 default does
        /// not stop them.
        /// </summary>
        int partId = -1;
        int entityId = -1;

        /// <summary>
        /// ShowPartOtherProperties rebuilds both maps from the part's point and structure-parameter
        /// rows, using column 1 as the id and column 2 as the name. SetPartOtherProp maps a
        /// displayed name back to an id through them, so if two ids share one name, the first entry
        /// the dictionary enumerates wins.
        /// </summary>
        Dictionary<int, string> dictPointId2Name = new Dictionary<int, string>();
        Dictionary<int, string> dictStructureId2Name = new Dictionary<int, string>();
        Dictionary<int, int> dictBasePartInputPara = new Dictionary<int, int>();


        /// <summary>
        /// Name lists that feed the combo-box cells of the grid, in the order the rows were read.
        /// They hold names only, so a choice made in a combo is turned back into an id through the
        /// maps above.
        /// </summary>
        System.Collections.Specialized.StringCollection gradesPoints = new System.Collections.Specialized.StringCollection();
        System.Collections.Specialized.StringCollection gradesStructure = new System.Collections.Specialized.StringCollection();
        /// <summary>
        /// InitializeComponent must come first: the three Initialize methods read list widths and
        /// add columns to controls that it creates.
        /// </summary>
        public UCPartConfig()
        {
            InitializeComponent();
            InitializeChildPartProperty();
            InitializeParentPartProperty();
            InitializePartProperty();
        }

        /// <summary>
        /// Builds three columns whose widths are fractions of the list's width at construction
        /// time. Integer division applies, so a 400-pixel list gives widths of 100, 133 and 133.
        /// </summary>
        public void InitializeChildPartProperty()
        {
            ColumnHeader columnHeaderOrder = new ColumnHeader();
            ColumnHeader columnHeaderEntityName = new ColumnHeader();
            ColumnHeader columnHeaderName = new ColumnHeader();
            columnHeaderOrder.Text = propColumnOrder;
            columnHeaderOrder.Width = lstvChildPart.Width / 4;
            columnHeaderEntityName.Text = propChildPartEntityName;
            columnHeaderEntityName.Width = lstvChildPart.Width / 3;
            columnHeaderName.Text = propChildPartName;
            columnHeaderName.Width = lstvChildPart.Width / 3;

            lstvChildPart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lstvChildPart.Columns.AddRange(new ColumnHeader[] { columnHeaderOrder, columnHeaderEntityName, columnHeaderName });
            lstvChildPart.Dock = System.Windows.Forms.DockStyle.Fill;
            lstvChildPart.FullRowSelect = true;
            lstvChildPart.GridLines = true;
            lstvChildPart.HideComboAfterSelChange = true;
            lstvChildPart.Name = "listViewMain";
            lstvChildPart.TabIndex = 0;
            lstvChildPart.UseCompatibleStateImageBehavior = false;
            lstvChildPart.View = System.Windows.Forms.View.Details;
            lstvChildPart.AddSubItem = true;
        }

        /// <summary>
        /// Two columns, each a third of the width. ShowPart does not add any rows to this list.
        /// </summary>
        public void InitializeParentPartProperty()
        {
            ColumnHeader columnHeaderOrder = new ColumnHeader();
            ColumnHeader columnHeaderName = new ColumnHeader();
            columnHeaderOrder.Text = propColumnOrder;
            columnHeaderOrder.Width = lstvParentPart.Width / 3;
            columnHeaderName.Text = propParentPartName;
            columnHeaderName.Width = lstvParentPart.Width / 3;

            lstvParentPart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lstvParentPart.Columns.AddRange(new ColumnHeader[] { columnHeaderOrder, columnHeaderName });
            lstvParentPart.Dock = System.Windows.Forms.DockStyle.Fill;
            lstvParentPart.FullRowSelect = true;
            lstvParentPart.GridLines = true;
            lstvParentPart.HideComboAfterSelChange = true;
            lstvParentPart.Name = "listViewMain";
            lstvParentPart.TabIndex = 0;
            lstvParentPart.UseCompatibleStateImageBehavior = false;
            lstvParentPart.View = System.Windows.Forms.View.Details;
            lstvParentPart.AddSubItem = true;
        }

        /// <summary>
        /// Uses the same column layout as the child list for the order/name/content grid. Column
        /// index 2 (content) is where ShowPartOtherProperties places combo cells and where
        /// SetPartOtherProp reads the chosen text. The method also attaches tooltips to the three
        /// picture buttons.
        /// </summary>
        public void InitializePartProperty()
        {
            ColumnHeader columnHeaderOrder = new ColumnHeader();
            ColumnHeader columnHeaderName = new ColumnHeader();
            ColumnHeader columnHeaderContent = new ColumnHeader();
            columnHeaderOrder.Text = propColumnOrder;
            columnHeaderOrder.Width = lstvPartOtherProp.Width / 4;
            columnHeaderName.Text = propColumnName;
            columnHeaderName.Width = lstvPartOtherProp.Width / 3;
            columnHeaderContent.Text = propColumnContent;
            columnHeaderContent.Width = lstvPartOtherProp.Width / 3;

            lstvPartOtherProp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lstvPartOtherProp.Columns.AddRange(new ColumnHeader[] { columnHeaderOrder, columnHeaderName, columnHeaderContent });
            lstvPartOtherProp.Dock = System.Windows.Forms.DockStyle.Fill;
            lstvPartOtherProp.FullRowSelect = true;
            lstvPartOtherProp.GridLines = true;
            lstvPartOtherProp.HideComboAfterSelChange = true;
            lstvPartOtherProp.Name = "listViewMain";
            lstvPartOtherProp.TabIndex = 0;
            lstvPartOtherProp.UseCompatibleStateImageBehavior = false;
            lstvPartOtherProp.View = System.Windows.Forms.View.Details;
            lstvPartOtherProp.AddSubItem = true;


            // Each button gets its own ToolTip instance, with its text taken from resources.
            ToolTip tipSelPic = new ToolTip();
            tipSelPic.SetToolTip(btnSelPicture, CtrlResources.String126);
            ToolTip tipDelPic = new ToolTip();
            tipDelPic.SetToolTip(btnDelPicture, CtrlResources.String127);
            ToolTip tipExpPic = new ToolTip();
            tipExpPic.SetToolTip(btnExport, CtrlResources.String128);

        }

        /// <summary>
        /// 选定的SPB文件
        /// </summary>
        public string SPBFile
        {
            get { return spbFile; }
            set { spbFile = value; }
        }

        /// <summary>
        /// 选定的零件Id
        /// </summary>
        public int PartId
        {
            get { return partId; }
            set { partId = value; }
        }

        /// <summary>
        /// 选定的Entity Id
        /// </summary>
        public int EntityId
        {
            get { return entityId; }
            set { entityId = value; }
        }


        /// <summary>
        /// 点
        /// </summary>
        public Dictionary<int, string> DictPointId2Name
        {
            // The setter replaces the instance. ShowPartOtherProperties then clears and refills
            // whatever object is current, so a dictionary handed in from outside is overwritten on
            // the next ShowPart.
            get { return dictPointId2Name; }
            set { dictPointId2Name = value; }
        }

        /// <summary>
        /// 结构参数
        /// </summary>
        public Dictionary<int, string> DictStructureId2Name
        {
            get { return dictStructureId2Name; }
            set { dictStructureId2Name = value; }
        }

        /// <summary>
        /// 获取当前零件的前置条件下输入参数个数
        /// </summary>
        public Dictionary<int, int> DictBasePartInputPara
        {
            get { return dictBasePartInputPara; }
            set { dictBasePartInputPara = value; }
        }

        /// <summary>
        /// 点位置信息
        /// </summary>
        public System.Collections.Specialized.StringCollection GradesPoints
        {
            // As with the maps, a collection assigned here is cleared and refilled by the next
            // load, and is the one offered in the grid's combo cells.
            get { return gradesPoints; }
            set { gradesPoints = value; }
        }

        /// <summary>
        /// 结构参数信息
        /// </summary>
        public System.Collections.Specialized.StringCollection GradesStructure
        {
            get { return gradesStructure; }
            set { gradesStructure = value; }
        }

        #region 载入

        /// <summary>
        /// 显示零件信息
        /// </summary>
        public void ShowPart(PartTreeNodeInfo nodeInfo)
        {
            // The node, file and id are stored before anything else because the Show* helpers
            // below read SPBFile and PartId rather than the parameter.
            this.nodeInfo = nodeInfo;
            SPBFile = nodeInfo.fileNameSPB;
            PartId = nodeInfo.partRow.PartID;
            EntityId = -1;

            //init property
            ucPartProperty1.ShowPart(nodeInfo);
            //init script
            ucPartScript1.ShowPart(nodeInfo);


            // The value is copied in directly from the cached part row. ucOutOption1_Leave and
            // SaveAll copy it back to that row and to the file.
            ucOutOption1.OutOption = nodeInfo.partRow.OutOption;



            //show picture
            ShowPartPictures();
            //show child parts
            ShowPartChildParts();
            //show other property
            ShowPartOtherProperties();
        }

        /// <summary>
        /// 显示零件缩略图
        /// </summary>
        private void ShowPartPictures()
        {
            // The picture is stored as bytes in column 8 of the part row. Those bytes are written
            // to WMFtemp.zip in the user temp directory and extracted there; if extraction throws,
            // the bytes are treated as a bare WMF and the zip is renamed to WMFtemp.wmf. The
            // viewer shows WMFtemp.wmf if it exists and is cleared otherwise.
            try
            {

                string pathTemp = new ZWPathClass().CurUserTempDir;
                if (string.IsNullOrEmpty(pathTemp))
                {
                    System.IO.Directory.CreateDirectory(pathTemp);
                }
                string fileWmf = pathTemp + "WMFtemp.wmf";
                string fileZip = pathTemp + "WMFtemp.zip";

                // Leftover files are removed first. The two-argument ExtractToDirectory and
                // File.Move both throw if WMFtemp.wmf already exists, and a stale WMF would
                // otherwise be shown for a part with no picture.
                if (System.IO.File.Exists(fileWmf))
                {
                    System.IO.File.Delete(fileWmf);
                }
                if (System.IO.File.Exists(fileZip))
                {
                    System.IO.File.Delete(fileZip);
                }

                DataSetModel.ZWPartsDataTable zwparts = SPBHelper.GetParts(spbFile, PartId);
                // The picture is loaded only when exactly one row matches. With zero or several
                // rows no WMF is produced, so the viewer is cleared.
                if (zwparts != null && zwparts.Rows.Count == 1)
                {
                    foreach (DataSetModel.ZWPartsRow row in zwparts)
                    {
                        // A DBNull cell means no picture is stored; casting DBNull to byte[] would
                        // throw.
                        if (!row.IsNull(8))
                        {
                            byte[] byteStream = (byte[])row[8];
                            if (byteStream != null)
                            {
                                System.IO.File.WriteAllBytes(fileZip, byteStream);

                                try
                                {
                                    // Extraction yields WMFtemp.wmf when the archive uses the
                                    // entry name that btnSelPicture writes. An archive with other
                                    // entry names leaves fileWmf absent, and the viewer is
                                    // cleared.
                                    System.IO.Compression.ZipFile.ExtractToDirectory(fileZip, pathTemp);
                                }
                                catch
                                {
                                    // Bytes that are not a zip make extraction throw. The same
                                    // bytes are then used as the WMF itself by renaming the
                                    // written file.
                                    System.IO.File.Move(fileZip, fileWmf);
                                }
                            }
                        }
                    }
                }

                if (System.IO.File.Exists(fileWmf))
                {
                    axWelmedorPicView1.ShowPicFile(fileWmf);
                }
                else
                {
                    axWelmedorPicView1.ClearPicFile();
                }
            }
            catch (Exception ex)
            {
                // Any failure is reported as the full exception text, and the viewer keeps
                // whatever it showed before.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// The designer subscribes this method in InitializeComponent, so removing it breaks that
        /// file.
        /// </summary>
        private void dataSetModel_ZWPartsRowBindingSource_CurrentItemChanged(object sender, EventArgs e)
        {
        }

        private void ucOutOption1_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// 显示子零件
        /// </summary>
        private void ShowPartChildParts()
        {
            // Lists one row for each entity of this part whose type is in the filtered type map.
            // Each such entity's base-part record gives a referenced part id from column 2. That
            // part's name from column 1 is shown beside the entity name, with a running number
            // starting at 1.
            try
            {
                lstvChildPart.Items.Clear();

                //从spb文件中读取entity 类型
                DataSetModel.ZWEntityTypesDataTable entityTypes = SPBHelper.GetEntityType(SPBFile);
                // Only entity type 27 is kept, so the TryGetValue below lets through entities of
                // that type only. If the SPB file has no such type row, the list stays empty.
                System.Collections.Generic.SortedDictionary<int, string> entityTypeAndDisplayName = new SortedDictionary<int, string>();

                foreach (DataSetModel.ZWEntityTypesRow row in entityTypes)
                {
                    if (row.EntityType == 27)//basepart
                    {
                        entityTypeAndDisplayName[row.EntityType] = row.DisplayName;
                    }
                }

                DataSetModel.ZWPartEntitiesDataTable partEntities = SPBHelper.GetPartEntity(SPBFile, PartId);
                // A null table leaves the list empty, because it was already cleared above.
                if (partEntities == null)
                    return;

                // pos is incremented only when a row is actually added, so the numbers stay
                // consecutive even when an entity is skipped.
                int pos = 0;
                foreach (DataSetModel.ZWPartEntitiesRow peRow in partEntities)
                {
                    string basePartDispName = string.Empty;
                    if (entityTypeAndDisplayName.TryGetValue(peRow.EntityType, out basePartDispName))
                    {
                        string basePartName = peRow.Name;
                        int propId = peRow.EntityID;

                        //基础零件
                        DataSetModel.ZWEntBasePartDataTable ebps = SPBHelper.GetEntityBasePart(SPBFile, PartId, propId);
                        // Entities with zero or several base-part records are skipped and get no
                        // row.
                        if (ebps != null && ebps.Rows.Count == 1)
                        {
                            foreach (DataSetModel.ZWEntBasePartRow ebpRow in ebps)
                            {
                                // DBNull formats as an empty string, which makes int.Parse throw.
                                // That ends the whole listing in the catch, but rows added so far
                                // stay in the list.
                                int basePartId = int.Parse(string.Format("{0}", ebpRow[2]));
                                DataSetModel.ZWPartsDataTable parts = SPBHelper.GetParts(SPBFile, basePartId);
                                if (parts != null && parts.Rows.Count == 1)
                                {
                                    foreach (DataSetModel.ZWPartsRow partsRow in parts)
                                    {
                                        if (partsRow != null)
                                        {
                                            string partName = string.Format("{0}", partsRow[1]);

                                            pos++;
                                            ListViewItem lvItem = new ListViewItem();
                                            // The first subitem is the item's own text, so it
                                            // holds the order number, and the two Adds fill
                                            // columns 1 and 2. For example, the second matched
                                            // entity named A that references part B gives the row
                                            // "2 | A | B".
                                            lvItem.SubItems[0].Text = string.Format("{0}", pos);
                                            lvItem.SubItems.Add(basePartName);
                                            lvItem.SubItems.Add(partName);
                                            lstvChildPart.Items.Add(lvItem);
                                        }
                                    }
                                }
                            }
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
        /// 显示其他属性
        /// </summary>
        private void ShowPartOtherProperties()
        {
            // Rebuilds the point and structure maps and name lists. It then builds three fixed
            // rows whose content shows the name for the id stored in columns 5, 6 and 7 of the
            // part row, and attaches a combo cell to each row's content column for editing.
            try
            {
                DictPointId2Name.Clear();
                GradesPoints.Clear();
                DataSetModel.ZWPartPointsDataTable partPoints = SPBHelper.GetPartPoints(SPBFile, PartId);
                if (partPoints != null)
                {
                    foreach (DataRow row in partPoints)
                    {
                        // A duplicate id makes Add throw. Because the grid is cleared only further
                        // down, such a failure leaves the previous part's rows on screen with
                        // half-filled maps.
                        DictPointId2Name.Add(int.Parse(string.Format("{0}", row[1])), string.Format("{0}", row[2]));
                        GradesPoints.Add(string.Format("{0}", row[2]));
                    }
                }

                DictStructureId2Name.Clear();
                GradesStructure.Clear();
                DataSetModel.ZWPartStructureParasDataTable partStructures = SPBHelper.GetPartStructPara(SPBFile, PartId);
                if (partStructures != null)
                {
                    foreach (DataRow row in partStructures)
                    {
                        DictStructureId2Name.Add(int.Parse(string.Format("{0}", row[1])), string.Format("{0}", row[2]));
                        GradesStructure.Add(string.Format("{0}", row[2]));
                    }
                }

                // pos starts at -1 and is incremented before each use, giving row indexes 0, 1 and
                // 2, which match the order in which the three rows are added.
                int pos = -1;

                lstvPartOtherProp.Items.Clear();
                //参考点名称
                ListViewItem propBasePoint = new ListViewItem();
                propBasePoint.SubItems[0].Text = "1";
                propBasePoint.SubItems.Add(propRowBasePoint);
                string basepoint = propRowNoneParam;
                //旋转
                ListViewItem propRotation = new ListViewItem();
                propRotation.SubItems[0].Text = "2";
                propRotation.SubItems.Add(propRowRotation);
                string rotation = propRowNoneParam;
                //缩放
                ListViewItem propScale = new ListViewItem();
                propScale.SubItems[0].Text = "3";
                propScale.SubItems.Add(propRowScale);
                string scale = propRowNoneParam;
                DataSetModel.ZWPartsDataTable zwParts = SPBHelper.GetParts(SPBFile, PartId);
                if (zwParts != null && zwParts.Rows.Count == 1)
                {
                    foreach (DataSetModel.ZWPartsRow row in zwParts)
                    {
                        string strBasePoint = string.Format("{0}", row[5]);
                        string strRotation = string.Format("{0}", row[6]);
                        string strScale = string.Format("{0}", row[7]);

                        // An empty or DBNull cell counts as id 0, while non-numeric text makes
                        // int.Parse throw into the catch.
                        int intBasePoint = string.IsNullOrEmpty(strBasePoint) ? 0 : int.Parse(string.Format("{0}", row[5]));
                        int intRotation = string.IsNullOrEmpty(strRotation) ? 0 : int.Parse(string.Format("{0}", row[6]));
                        int intScale = string.IsNullOrEmpty(strScale) ? 0 : int.Parse(string.Format("{0}", row[7]));

                        bool isBasePointFind = false;
                        // Looks up the stored base-point id among this part's points.
                        foreach (KeyValuePair<int, string> kvp in DictPointId2Name)
                        {
                            if (kvp.Key == intBasePoint)
                            {
                                basepoint = kvp.Value;
                                isBasePointFind = true;
                                break;
                            }
                        }
                        // When the stored id is not one of this part's points (for example 0 for
                        // an unset value), the first point the dictionary enumerates is shown
                        // instead. With points {3:"P1", 5:"P2"} and a stored 0, the grid shows
                        // "P1", and the none text appears only if the part has no points.
                        if (!isBasePointFind)
                        {
                            foreach (KeyValuePair<int, string> kvp in DictPointId2Name)
                            {
                                basepoint = kvp.Value;
                                break;
                            }

                        }

                        // Rotation and scale both resolve against the structure-parameter map,
                        // with the same first-entry fallback, so both rows can name the same
                        // parameter.
                        bool isRotationFind = false;
                        foreach (KeyValuePair<int, string> kvp in DictStructureId2Name)
                        {
                            if (kvp.Key == intRotation)
                            {
                                rotation = kvp.Value;
                                isRotationFind = true;
                                break;
                            }
                        }
                        if (!isRotationFind)
                        {
                            foreach (KeyValuePair<int, string> kvp in DictStructureId2Name)
                            {
                                rotation = kvp.Value;
                                break;
                            }

                        }
                        bool isScaleFind = false;
                        foreach (KeyValuePair<int, string> kvp in DictStructureId2Name)
                        {
                            if (kvp.Key == intScale)
                            {
                                scale = kvp.Value;
                                isScaleFind = true;
                                break;
                            }
                        }
                        if (!isScaleFind)
                        {
                            foreach (KeyValuePair<int, string> kvp in DictStructureId2Name)
                            {
                                scale = kvp.Value;
                                break;
                            }

                        }

                    }
                }

                // The content subitem is added after the lookups, so it lands at subitem index 2,
                // which is the index SetPartOtherProp reads.
                propBasePoint.SubItems.Add(basepoint);
                lstvPartOtherProp.Items.Add(propBasePoint);
                propRotation.SubItems.Add(rotation);
                lstvPartOtherProp.Items.Add(propRotation);
                propScale.SubItems.Add(scale);
                lstvPartOtherProp.Items.Add(propScale);


                pos++;
                // Row 0 offers point names, and rows 1 and 2 offer structure-parameter names, all
                // in column 2.
                lstvPartOtherProp.AddComboBoxCell(pos, 2, GradesPoints);
                pos++;
                lstvPartOtherProp.AddComboBoxCell(pos, 2, GradesStructure);
                pos++;
                lstvPartOtherProp.AddComboBoxCell(pos, 2, GradesStructure);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        #endregion

        #region 设置

        #region property
        /// <summary>
        /// 设置其他属性
        /// </summary>
        private void SetPartOtherProp()
        {
            // Reads the content text of the three grid rows and maps each name back to an id
            // through the maps. It stores the ids in the part row and writes them with
            // UpdatePartsOtherProperty. A name with no match, including the none text, becomes id
            // 0; with points {3:"P1", 5:"P2"}, a grid showing "P2" stores BasePoint 5.
            try
            {
                // Only PartId 0 skips the write, so the -1 set before any ShowPart still reaches
                // GetParts.
                if (PartId != 0)
                {
                    DataSetModel.ZWPartsDataTable zwParts = SPBHelper.GetParts(SPBFile, PartId);
                    if (zwParts != null && zwParts.Rows.Count == 1)
                    {
                        foreach (DataSetModel.ZWPartsRow row in zwParts)
                        {
                            //参考点名称
                            string strBasePointName = lstvPartOtherProp.Items[0].SubItems[2].Text;
                            int intBasePointId = 0;
                            foreach (KeyValuePair<int, string> kvp in DictPointId2Name)
                            {
                                if (kvp.Value == strBasePointName)
                                {
                                    intBasePointId = kvp.Key;
                                    break;
                                }
                            }
                            row.BasePoint = intBasePointId;

                            //旋转
                            string strRotationName = lstvPartOtherProp.Items[1].SubItems[2].Text;
                            int intRotationId = 0;
                            foreach (KeyValuePair<int, string> kvp in DictStructureId2Name)
                            {
                                if (kvp.Value == strRotationName)
                                {
                                    intRotationId = kvp.Key;
                                    break;
                                }
                            }
                            row.Rotation = intRotationId;

                            //缩放
                            string strScaleName = lstvPartOtherProp.Items[2].SubItems[2].Text;
                            int intScaleId = 0;
                            foreach (KeyValuePair<int, string> kvp in DictStructureId2Name)
                            {
                                if (kvp.Value == strScaleName)
                                {
                                    intScaleId = kvp.Key;
                                    break;
                                }
                            }
                            row.Scale = intScaleId;

                            //set
                            SPBHelper.UpdatePartsOtherProperty(SPBFile, row.PartID, row.BasePoint, row.Rotation, row.Scale);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// 选择零件图片
        /// </summary>
        private void btnSelPicture_Click(object sender, EventArgs e)
        {
            // Copies the chosen WMF into the temp folder as WMFtemp.wmf and zips it under the
            // entry name WMFtemp.wmf, which ShowPartPictures expects. The zip bytes are stored in
            // PartPic, and the part record is replaced by deleting it and inserting the modified
            // row.
            try
            {
                string pathTemp = new ZWPathClass().CurUserTempDir;
                if (string.IsNullOrEmpty(pathTemp))
                {
                    System.IO.Directory.CreateDirectory(pathTemp);
                }

                string strPictureFile = string.Empty;
                string fileWmf = pathTemp + "\\WMFtemp.wmf";
                string fileZip = pathTemp + "\\WMFtemp.zip";

                // Old temp files must go first, because File.Copy without overwrite and
                // ZipFile.Open in Create mode both throw if their target already exists.
                if (System.IO.File.Exists(fileWmf))
                {
                    System.IO.File.Delete(fileWmf);
                }
                if (System.IO.File.Exists(fileZip))
                {
                    System.IO.File.Delete(fileZip);
                }

                System.Windows.Forms.OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Multiselect = true;
                openFileDialog.Title = CtrlResources.String138;
                openFileDialog.Filter = "wmf files(*.wmf)|*.wmf";
                // Cancelling leaves strPictureFile empty. File.Exists then returns false, and the
                // method returns with only the temp files deleted. With several files selected,
                // FileName gives the first one.
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    strPictureFile = openFileDialog.FileName;
                }

                if (!System.IO.File.Exists(strPictureFile))
                {
                    return;
                }

                DataSetModel.ZWPartsDataTable zwparts = SPBHelper.GetParts(SPBFile, PartId);
                if (zwparts != null && zwparts.Rows.Count == 1)
                {
                    foreach (DataSetModel.ZWPartsRow row in zwparts)
                    {
                        System.IO.File.Copy(strPictureFile, fileWmf);

                        // Disposing the archive at the end of the using block finishes writing the
                        // zip, so the bytes are read only after the block closes.
                        using (System.IO.Compression.ZipArchive archive = System.IO.Compression.ZipFile.Open(fileZip, System.IO.Compression.ZipArchiveMode.Create))
                        {
                            System.IO.Compression.ZipFileExtensions.CreateEntryFromFile(archive, fileWmf, "WMFtemp.wmf");
                        }
                        byte[] result = System.IO.File.ReadAllBytes(fileZip);
                        row.PartPic = result;


                        // The modified row keeps every other column as fetched, so delete followed
                        // by insert replaces the whole record with only the picture changed.
                        // nodeInfo.fileNameSPB and SPBFile hold the same path after ShowPart.
                        SPBHelper.DeletePart(nodeInfo.fileNameSPB, row.PartID);
                        SPBHelper.InsertPart(nodeInfo.fileNameSPB, row);
                    }
                }

                // The user's own file is shown rather than the temp copy. Because of the early
                // return above, the else branch runs only if that file disappears in the meantime.
                if (System.IO.File.Exists(strPictureFile))
                {
                    axWelmedorPicView1.ShowPicFile(strPictureFile);
                }
                else
                {
                    axWelmedorPicView1.ClearPicFile();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 删除零件图片
        /// </summary>
        private void btnDelPicture_Click(object sender, EventArgs e)
        {
            // Clears the stored picture bytes and writes them back. If the lookup does not return
            // exactly one row, nothing is written and the viewer keeps its picture.
            try
            {
                DataSetModel.ZWPartsDataTable zwparts = SPBHelper.GetParts(SPBFile, PartId);
                if (zwparts != null && zwparts.Rows.Count == 1)
                {
                    foreach (DataSetModel.ZWPartsRow row in zwparts)
                    {
                        row.PartPic = null;
                        SPBHelper.UpdatePartsPartPic(nodeInfo.fileNameSPB, row.PartID, row.PartPic);
                        axWelmedorPicView1.ClearPicFile();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 导出零件图片
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Writes the stored picture bytes as WMFtemp.zip into the folder the user chooses,
            // extracts it there, and then removes the zip, leaving WMFtemp.wmf in that folder. Any
            // existing WMFtemp.wmf or WMFtemp.zip in the chosen folder is deleted first.
            try
            {
                string pathTemp = new ZWPathClass().CurUserTempDir;
                if (string.IsNullOrEmpty(pathTemp))
                {
                    System.IO.Directory.CreateDirectory(pathTemp);
                }
                string strPictureFolder = string.Empty;
                System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    strPictureFolder = folderBrowserDialog.SelectedPath;

                    DataSetModel.ZWPartsDataTable zwparts = SPBHelper.GetParts(SPBFile, PartId);
                    if (zwparts != null && zwparts.Rows.Count == 1)
                    {
                        foreach (DataSetModel.ZWPartsRow row in zwparts)
                        {
                            string fileWmf = strPictureFolder + "\\WMFtemp.wmf";
                            string fileZip = strPictureFolder + "\\WMFtemp.zip";

                            if (System.IO.File.Exists(fileWmf))
                            {
                                System.IO.File.Delete(fileWmf);
                            }
                            if (System.IO.File.Exists(fileZip))
                            {
                                System.IO.File.Delete(fileZip);
                            }

                            if (!row.IsNull(8))
                            {
                                byte[] byteStream = (byte[])row[8];
                                if (byteStream != null)
                                {
                                    System.IO.File.WriteAllBytes(fileZip, byteStream);

                                    try
                                    {
                                        // Extraction errors are ignored. Bytes stored as a bare
                                        // WMF, which ShowPartPictures accepts, therefore export
                                        // nothing and show no message.
                                        System.IO.Compression.ZipFile.ExtractToDirectory(fileZip, strPictureFolder);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }

                            // The zip is removed whether or not extraction succeeded.
                            if (System.IO.File.Exists(fileZip))
                            {
                                System.IO.File.Delete(fileZip);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Saves on every focus loss. The list's editor control is hidden first, and then the three
        /// chosen names are written back through SetPartOtherProp.
        /// </summary>
        private void lstvPartOtherProp_Leave(object sender, EventArgs e)
        {

            lstvPartOtherProp.OnForceHideControl();
            SetPartOtherProp();
        }

        /// <summary>
        /// After EndEdit, the value is also copied into the cached nodeInfo.partRow. ShowPart reads
        /// OutOption from that row, so showing the same node again keeps the edit. The file is
        /// updated using the row's directory id and part id.
        /// </summary>
        private void ucOutOption1_Leave(object sender, EventArgs e)
        {
            try
            {
                dataSetModel_ZWPartsRowBindingSource.EndEdit();
                nodeInfo.partRow.OutOption = ucOutOption1.OutOption;
                SPBHelper.UpdatePartOutOption(nodeInfo.fileNameSPB, nodeInfo.partRow.DirectoryID, nodeInfo.partRow.PartID, ucOutOption1.OutOption );
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// The grid values and the output option are written only when PartId and the output option
        /// are both non-zero. When the output option is 0, grid edits reach the file only through
        /// the Leave handler.
        /// </summary>
        public void SaveAll()
        {
            try
            {
                if (PartId != 0 && ucOutOption1.OutOption != 0)
                {
                    lstvPartOtherProp.OnForceHideControl();
                    SetPartOtherProp();

                    dataSetModel_ZWPartsRowBindingSource.EndEdit();
                    nodeInfo.partRow.OutOption = ucOutOption1.OutOption;
                    SPBHelper.UpdatePartOutOption(nodeInfo.fileNameSPB, nodeInfo.partRow.DirectoryID, nodeInfo.partRow.PartID, ucOutOption1.OutOption);
                }


                //property
                ucPartProperty1.SaveProperty();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

    }
}
