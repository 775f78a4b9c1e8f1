/*
 * Edits the parameters of a polar array feature stored in a part database file. ShowEntity loads
 * the part's points and structure parameters into the combo boxes, reads the feature's single
 * parameter row into the controls and passes the feature on to the reference selector. OnAddEntity
 * writes a default parameter row, and OnDeleteEntity removes that row and the reference list. Both
 * save paths check that both points are chosen, rewrite the reference list, then write the
 * controls back into the loaded row. ShowEntity must run first, because saving reads the node info
 * and the row it stores.
 */
using Welmedor.PartBuilder.Ctrl.Properties;
using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;

namespace Welmedor.PartBuilder.Ctrl.Entity
{
    /// <summary>
    /// 环氏阵列特征控制界面。
    /// </summary>
    public partial class UCEntityArrayPolar : UCEntityBase
    {
        /// <summary>
        /// Set by ShowEntity from the node info and also exposed through SPBFile; the save code
        /// reads the file name from entityTreeNodeInfo instead.
        /// </summary>
        private string spbFile = string.Empty;
        private int partId;
        /// <summary>
        /// Null until ShowEntity runs; SaveEntity returns early while it is null, and
        /// baseSaveEntity reads the file name, part and entity from it.
        /// </summary>
        private EntityTreeNodeInfo entityTreeNodeInfo;
        private ZWEntTrans_PolarArrayDataTable dtPolarArrayData = new ZWEntTrans_PolarArrayDataTable();

        /// <summary>
        /// 创建一个环氏阵列特征控制界面实例。
        /// </summary>
        public UCEntityArrayPolar()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 获取和设置零件图数据库文件名。
        /// </summary>
        public string SPBFile
        {
            get { return spbFile; }
            set { spbFile = value; }
        }
        /// <summary>
        /// 获取和设置零件ID。
        /// </summary>
        public int PartID
        {
            get { return partId; }
            set { partId = value; }
        }
        /// <summary>
        /// 获取和设置特征角阵列特征参照列表。
        /// </summary>
        public ZWEntTrans_PolarArrayDataTable DtPolarArrayData
        {
            get { return dtPolarArrayData; }
            set { dtPolarArrayData = value; }
        }
        /// <summary>
        /// 显示特征界面。
        /// </summary>
        /// <param name="entityNodeInfo"></param>
        public override void ShowEntity(EntityTreeNodeInfo entityNodeInfo)
        {
            try
            {
                base.ShowEntity(entityNodeInfo);
                entityTreeNodeInfo = entityNodeInfo;
                spbFile = entityNodeInfo.fileNameSPB;
                partId = entityNodeInfo.entityRow.PartID;
                // One points table is fetched and shared by both point combos, so the database is
                // queried once for the two fills.
                ZWPartPointsTreeDataTable dt = SPBHelper.GetPartPointsTree(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);
                cboCenterPoint.FillPoints(entityNodeInfo.treeNodeInfo.partRow.Name, entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID, dt);
                cboBasePoint.FillPoints(entityNodeInfo.treeNodeInfo.partRow.Name, entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID, dt);
                cboItemNumber.FillStructureParams(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);
                cboSweepAngle.FillStructureParams(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);
                DtPolarArrayData = SPBHelper.GetEntityTrans_PolarArray(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);
                // Controls are filled only when exactly one parameter row exists; with none or
                // several, they keep their previous contents.
                if (DtPolarArrayData != null && DtPolarArrayData.Rows.Count == 1)
                {
                    foreach (ZWEntTrans_PolarArrayRow dr in DtPolarArrayData)
                    {
                        // Columns are read by position and parsed through their string form, so a
                        // null or non-integer value throws and is shown by the catch below.
                        int entityListId = int.Parse(string.Format("{0}", dr[2]));
                        ucSelectEntity.EntityListId = entityListId;
                        int basePointId = int.Parse(string.Format("{0}", dr[3]));
                        int centerPointId = int.Parse(string.Format("{0}", dr[4]));
                        int itemNumber = int.Parse(string.Format("{0}", dr[5]));
                        int sweepAngle = int.Parse(string.Format("{0}", dr[6]));
                        int isRoateEachItem = int.Parse(string.Format("{0}", dr[7]));
                        int outputOption = int.Parse(string.Format("{0}", dr[8]));
                        cboBasePoint.Text = cboBasePoint.GetPointName(basePointId);
                        cboCenterPoint.Text = cboCenterPoint.GetPointName(centerPointId);
                        // The stored value is an id, which GetSelectIndex turns into a list
                        // position; baseSaveEntity maps it back with GetSelectId.
                        cboItemNumber.SelectedIndex = cboItemNumber.GetSelectIndex(itemNumber);
                        cboSweepAngle.SelectedIndex = cboSweepAngle.GetSelectIndex(sweepAngle);
                        chkIsRoateEachItem.Checked = (isRoateEachItem == 1);
                        // OutOption packs three flags: 1 is block, 2 is group and 4 is hide. For
                        // example, 5 gives 5 & 1 = 1, 5 & 2 = 0 and 5 & 4 = 4, so block and hide
                        // are checked and group is not.
                        int blockBit = outputOption & 1;
                        int groupBit = outputOption & 2;
                        int hideBit = outputOption & 4;
                        chkIsBlock.Checked = blockBit == 1 ? true : false;
                        chkIsGroup.Checked = groupBit == 2 ? true : false;
                        chkIsHide.Checked = hideBit == 4 ? true : false;
                    }
                    DtPolarArrayData = DtPolarArrayData;
                }
                // This runs after EntityListId is set above, so the selector is shown with the
                // stored list id when a row was loaded.
                ucSelectEntity.ShowEntity(entityNodeInfo);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// 相应添加特征事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OnAddEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnAddEntity(sender, e);
                // Clearing first leaves the table with only the new row, so the Rows.Count == 1
                // tests elsewhere hold after an add.
                DtPolarArrayData.Clear();
                ZWEntTrans_PolarArrayRow dr = DtPolarArrayData.NewZWEntTrans_PolarArrayRow();
                dr.PartID = e.entityRow.PartID;
                dr.EntityID = e.entityRow.EntityID;
                dr.EntityListID = 0;
                // These are the default values of a new feature; ShowEntity later maps them
                // through GetPointName and GetSelectIndex.
                dr.BasePoint = 1;
                dr.CenterPoint = 1;
                dr.ItemNumber = 0;
                dr.SweepAngle = 0;
                dr.isRoateEachItem = 0;
                dr.OutOption = 0;
                DtPolarArrayData.AddZWEntTrans_PolarArrayRow(dr);
                SPBHelper.UpdateTrans_PolarArray(e.fileNameSPB, DtPolarArrayData);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// 相应删除特征事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OnDeleteEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnDeleteEntity(sender, e);
                // The list id comes from the selector, which was set by the last ShowEntity, so
                // the reference list removed belongs to the feature shown last.
                SPBHelper.DeleteTrans_PolarArray(e.fileNameSPB, e.entityRow);
                SPBHelper.DeleteEntityIdList(e.fileNameSPB, e.entityRow, this.ucSelectEntity.EntityListId);
                DtPolarArrayData.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// 相应保存特征事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OnSaveEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnSaveEntity(sender, e);
                // Unlike SaveEntity, this path does not check for a shown feature; if none has
                // been shown, baseSaveEntity fails and the exception is shown by the catch.
                if (!baseCheck())
                {
                    return;
                }
                baseSaveEntity();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// This is the save path without an event. When no feature is shown it does nothing, and
        /// any exception is shown, as in OnSaveEntity.
        /// </summary>
        public override void SaveEntity()
        {
            try
            {
                if (entityTreeNodeInfo == null || entityTreeNodeInfo.entityRow == null)
                {
                    return;
                }
                if (!baseCheck())
                {
                    return;
                }
                baseSaveEntity();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Only checks that both point combos have text; any other control may be left empty. The
        /// same error message is shown whichever point is missing.
        /// </summary>
        private bool baseCheck()
        {
            if (cboBasePoint.Text == string.Empty)
            {
                System.Windows.Forms.MessageBox.Show(CtrlResources.StringEntityError);
                return false;
            }
            if (cboCenterPoint.Text == string.Empty)
            {
                System.Windows.Forms.MessageBox.Show(CtrlResources.StringEntityError);
                return false;
            }
            return true;
        }
        private void baseSaveEntity()
        {
            ArrayList id = ucSelectEntity.GetRefEntityId();
            // With no references, a message naming the feature is shown and nothing is written, so
            // the old references and parameters stay as they are.
            if (id.Count <= 0)
            {
                string name = entityTreeNodeInfo.entityRow.Name;
                MessageBox.Show(string.Format("{0}" + CtrlResources.Message13, name));
                return;
            }
            // The old reference list is removed before the loop rewrites it. This keeps references
            // cleared in the selector from staying and stops repeated saves from adding
            // duplicates.
            SPBHelper.DeleteEntityIdList(entityTreeNodeInfo.fileNameSPB, entityTreeNodeInfo.entityRow, ucSelectEntity.EntityListId);
            for (int i = 0; i < id.Count; i++)
            {
                int rid = int.Parse(id[i].ToString());
                // Negative ids are skipped, so a list with only negative entries passes the count
                // check but writes no references.
                if (rid < 0) continue;
                // Each reference gets its own one-row table and its own database call.
                // EntityListID is written as 0 on every row.
                ZWEntityIdListDataTable dt = new ZWEntityIdListDataTable();
                ZWEntityIdListRow row = dt.NewZWEntityIdListRow();
                row.PartID = entityTreeNodeInfo.entityRow.PartID;
                row.EntityID = entityTreeNodeInfo.entityRow.EntityID;
                row.EntityListID = 0;
                row.RefEntityIDs = rid;
                dt.AddZWEntityIdListRow(row);
                SPBHelper.UpdateEntityIdList(entityTreeNodeInfo.fileNameSPB, dt);
            }

            // The parameter row is updated only if ShowEntity loaded exactly one row. The row is
            // kept after saving, so a later save updates the array parameters again.
            if (DtPolarArrayData != null && DtPolarArrayData.Rows.Count == 1)
            {
                foreach (ZWEntTrans_PolarArrayRow dr in DtPolarArrayData)
                {
                    dr.BasePoint = cboBasePoint.GetPointId(cboBasePoint.Text);

                    dr.CenterPoint = cboCenterPoint.GetPointId(cboCenterPoint.Text);
                    dr.ItemNumber = cboItemNumber.GetSelectId();
                    dr.SweepAngle = cboSweepAngle.GetSelectId();
                    dr.isRoateEachItem = chkIsRoateEachItem.Checked ? 1 : 0;

                    int blockBit = chkIsBlock.Checked ? 1 : 0;
                    int groupBit = chkIsGroup.Checked ? 2 : 0;
                    int hideBit = chkIsHide.Checked ? 4 : 0;
                    // totalType is the sum of the three bit values, the reverse of the unpacking
                    // in ShowEntity: block and hide checked give 1 + 4 = 5.
                    int totalType = 0;
                    if (blockBit == 1) totalType++;
                    if (groupBit == 2) totalType += 2;
                    if (hideBit == 4) totalType += 4;
                    dr.OutOption = totalType;

                    SPBHelper.UpdateEntityTrans_PolarArray(entityTreeNodeInfo.fileNameSPB, dr);
                }
                // Marks the edited row as unchanged once it has been written.
                DtPolarArrayData.AcceptChanges();
            }
        }
    }
}
