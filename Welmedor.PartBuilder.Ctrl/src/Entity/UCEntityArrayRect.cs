/*
 * Edits one rectangular-array entity. ShowEntity reads the entity's rect-array row from the SPB
 * file into five structure-parameter combo boxes and three output-option check boxes, and passes
 * the node to ucSelectEntity, which shows the referenced entities. OnAddEntity writes a zeroed row
 * for a new entity, and OnDeleteEntity removes that row and the entity's reference list.
 * OnSaveEntity and SaveEntity first rewrite the reference list and then copy the controls back
 * into the row. The save methods act on the node and table left by the last ShowEntity, or by
 * OnAddEntity for the table, so the order of these calls decides which entity is written.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using static Welmedor.PartBuilder.Data.DataSetModel;
using Welmedor.PartBuilder.Data.Controller;
namespace Welmedor.PartBuilder.Ctrl.Entity
{
    public partial class UCEntityArrayRect : UCEntityBase
    {
        /// <summary>
        /// This is the node passed to the last ShowEntity, kept apart from the base class field;
        /// SaveEntity takes its file and row from it, and both save methods take the entity name
        /// for the empty-selection message from it.
        /// </summary>
        private EntityTreeNodeInfo entityTreeNodeInfo;

        #region 属性的设置

        /// <summary>
        /// spb文件的名称
        /// </summary>
        private string spbFile = string.Empty;

        /// <summary>
        /// 部件的ID
        /// </summary>
        private int partId = -1;

        /// <summary>
        /// 矩形排列实体的表
        /// </summary>
        private ZWEntTrans_RectArrayDataTable dtRectArrayData = new ZWEntTrans_RectArrayDataTable();
        #endregion
        /// <summary>
        /// Only the designer setup runs here; the combo boxes stay empty until ShowEntity fills
        /// them for a file and part.
        /// </summary>
        public UCEntityArrayRect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// spb文件
        /// </summary>
        public string SPBFile
        {
            // ShowEntity sets this from the node's SPB file name; the shown save and delete
            // methods take the file from their event argument or from the stored node instead.
            get
            {
                return spbFile;
            }
            set
            {
                spbFile = value;
            }
        }

        /// <summary>
        /// 部件的标识
        /// </summary>
        public int PartID
        {
            // ShowEntity sets this from the entity row's PartID.
            get
            {
                return partId;
            }
            set
            {
                partId = value;
            }
        }

        /// <summary>
        /// 数据集
        /// </summary>
        public ZWEntTrans_RectArrayDataTable DtRectArrayData
        {
            // Both save methods write from this table, but only when it holds exactly one row;
            // ShowEntity replaces it with the table read from the file.
            get { return dtRectArrayData; }
            set { dtRectArrayData = value; }
        }


        /// <summary>
        ///  显示实体
        /// </summary>
        /// <param name="entityNodeInfo">节点信息</param>
        public override void ShowEntity(EntityTreeNodeInfo entityNodeInfo)
        {
            // An exception anywhere below ends the method before ucSelectEntity.ShowEntity runs,
            // so the selector is not updated for this node.
            try
            {
                // The base call stores the node in the protected entityNodeInfo field; this class
                // also keeps its own copy.
                base.ShowEntity(entityNodeInfo);

                entityTreeNodeInfo = entityNodeInfo;

                spbFile = entityNodeInfo.fileNameSPB;

                // The five combo boxes are filled from this file and part before the row is read,
                // so the SelectedIndex assignments below act on filled lists.
                partId = entityNodeInfo.entityRow.PartID;

                //显示阵列的行数
                cboRowNumber.FillStructureParams(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);
                //显示阵列的列数
                cboColumnNumber.FillStructureParams(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);
                //显示阵列的角度
                cboArrayAngle.FillStructureParams(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);
                //显示阵列的行间距
                cboRowSpace.FillStructureParams(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);
                //显示阵列的列间距
                cboColumnSpace.FillStructureParams(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);
                //获取实体的矩形阵列的信息
                dtRectArrayData = SPBHelper.GetEntityTrans_RectArray(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);

                //显示矩形阵列的参数
                if (dtRectArrayData != null && dtRectArrayData.Rows.Count == 1)
                {
                    // This runs only when the table has exactly one row, so the loop runs once;
                    // with zero or several rows the combo boxes and check boxes keep what they
                    // showed before.
                    foreach (ZWEntTrans_RectArrayRow dr in dtRectArrayData)
                    {
                        // Cells are read by position 2 to 8, not by column name, and each goes
                        // through string.Format and int.Parse; a DBNull cell formats to an empty
                        // string, which throws FormatException and is caught below.
                        int EntityID = int.Parse(string.Format("{0}", dr[2]));

                        //显示引用实体
                        ucSelectEntity.EntityListId = EntityID;

                        //获取行数
                        int RowNumber = int.Parse(string.Format("{0}", dr[3]));

                        //获取列数
                        int ColumnNumber = int.Parse(string.Format("{0}", dr[4]));

                        //获取行间距
                        int RowSpace = int.Parse(string.Format("{0}", dr[5]));

                        //获取列间距
                        int ColumnSpace = int.Parse(string.Format("{0}", dr[6]));

                        //阵列角度
                        int ArrayAngle = int.Parse(string.Format("{0}", dr[7]));

                        //输出选项
                        int OutOption = int.Parse(string.Format("{0}", dr[8]));

                        // GetSelectIndex maps each stored number to a list position; the save
                        // methods read it back with GetSelectId.
                        cboRowNumber.SelectedIndex = cboRowNumber.GetSelectIndex(RowNumber);

                        cboColumnNumber.SelectedIndex = cboColumnNumber.GetSelectIndex(ColumnNumber);

                        cboRowSpace.SelectedIndex = cboRowSpace.GetSelectIndex(RowSpace);

                        cboColumnSpace.SelectedIndex = cboColumnSpace.GetSelectIndex(ColumnSpace);

                        cboArrayAngle.SelectedIndex = cboArrayAngle.GetSelectIndex(ArrayAngle);

                        // OutOption is a bit set: 0x01 block, 0x02 group, 0x04 hide. For example,
                        // OutOption 5 gives isBlock 1, isGroup 0 and isHide 4, so chkIsBlock and
                        // chkIsHide are checked and chkIsGroup is not.
                        int isBlock = OutOption & 0x01;

                        int isGroup = OutOption & 0x02;

                        int isHide = OutOption & 0x04;

                        chkIsBlock.Checked = isBlock == 0x01;

                        chkIsGroup.Checked = isGroup == 0x02;

                        chkIsHide.Checked = isHide == 0x04;

                    }

                }

                //显示组合实体的参数
                ucSelectEntity.ShowEntity(entityNodeInfo);
            }
            catch (Exception ex)
            {
                // The user sees the full exception text, stack trace included, and the method then
                // returns normally.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 矩形阵列实体
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">参数对象</param>
        public override void OnAddEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                // The base implementation is empty.
                base.OnAddEntity(sender, e);

                //清空数据
                dtRectArrayData.Clear();

                // The table was cleared just above, so after this row is added it holds exactly
                // one row, the only case in which the save methods copy the controls into it.
                ZWEntTrans_RectArrayRow dr = dtRectArrayData.NewZWEntTrans_RectArrayRow();

                // The new row is keyed by the added node's part and entity; every array value,
                // EntityListID and OutOption start at 0, so all three check boxes read as
                // unchecked when the row is next shown.
                dr.PartID = e.entityRow.PartID;

                dr.EntityID = e.entityRow.EntityID;

                dr.EntityListID = 0;

                dr.RowNumber = 0;

                dr.ColumnNumber = 0;

                dr.RowSpace = 0;

                dr.ColumnSpace = 0;

                dr.ArrayAngle = 0;

                dr.OutOption = 0;

                dtRectArrayData.AddZWEntTrans_RectArrayRow(dr);

                // The zeroed row is written to the SPB file at once, so the record exists there
                // before the first save.
                SPBHelper.UpdateTrans_RectArray(e.fileNameSPB, dtRectArrayData);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }


        /// <summary>
        /// 删除矩形阵列实体
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">参数对象</param>
        public override void OnDeleteEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnDeleteEntity(sender, e);

                // The array record is removed first, then the reference list, using the
                // EntityListId that ShowEntity last put into ucSelectEntity.
                SPBHelper.DeleteTrans_RectArray(e.fileNameSPB, e.entityRow);

                SPBHelper.DeleteEntityIdList(e.fileNameSPB, e.entityRow, ucSelectEntity.EntityListId);

                // Emptying the table makes a later save skip the array update, because the save
                // methods write only when it holds exactly one row.
                dtRectArrayData.Clear();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }


        /// <summary>
        /// 保存矩形排列的实体
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">参数对象</param>
        public override void OnSaveEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnSaveEntity(sender, e);

                // The selector returns the ids as objects, and the loop below parses their text; a
                // value that is not an integer throws and is caught.
                ArrayList refEntityId = ucSelectEntity.GetRefEntityId();

                //如果没有选取实体，则弹出提示消息
                if (refEntityId.Count <= 0)
                {

                    // The name comes from the node last passed to ShowEntity, not from e; the
                    // message is the name followed by the Message13 resource, and nothing is
                    // written to the file.
                    string entityName = entityTreeNodeInfo.entityRow.Name;

                    MessageBox.Show(string.Format("{0}" + Properties.CtrlResources.Message13, entityName));

                    return;
                }

                // The old reference list is removed before the new rows are written; if the loop
                // throws partway, the file keeps only the ids written so far.
                SPBHelper.DeleteEntityIdList(e.fileNameSPB, e.entityRow, ucSelectEntity.EntityListId);

                //保存复合实体的节点
                for (int i = 0; i < refEntityId.Count; i++)
                {
                    // Negative ids are skipped. For example, ids 3, -1 and 7 give two rows, for 3
                    // and 7, each sent to UpdateEntityIdList in its own new table with
                    // EntityListID 0.
                    int refEntityID = int.Parse(refEntityId[i].ToString());

                    if (refEntityID >= 0)
                    {
                        ZWEntityIdListDataTable dt = new ZWEntityIdListDataTable();

                        ZWEntityIdListRow dr = dt.NewZWEntityIdListRow();

                        dr.PartID = e.entityRow.PartID;

                        dr.EntityID = e.entityRow.EntityID;

                        dr.EntityListID = 0;

                        dr.RefEntityIDs = refEntityID;

                        dt.AddZWEntityIdListRow(dr);

                        SPBHelper.UpdateEntityIdList(e.fileNameSPB, dt);
                    }


                }

                if (dtRectArrayData != null && dtRectArrayData.Rows.Count == 1)
                {
                    // The loop runs once, for the single row, and puts each combo box's
                    // GetSelectId value into the matching array field.
                    foreach (ZWEntTrans_RectArrayRow dr in dtRectArrayData)
                    {
                        //阵列的行数
                        dr.RowNumber = cboRowNumber.GetSelectId();

                        //阵列的列数
                        dr.ColumnNumber = cboColumnNumber.GetSelectId();

                        //阵列的行间距
                        dr.RowSpace = cboRowSpace.GetSelectId();

                        //阵列的列间距
                        dr.ColumnSpace = cboColumnSpace.GetSelectId();

                        //排列的角度
                        dr.ArrayAngle = cboArrayAngle.GetSelectId();

                        // The flags are packed the way ShowEntity unpacks them: block adds 1,
                        // group 2, hide 4. With block and group checked and hide not, iOutOption
                        // is 3, which ShowEntity reads back as those two boxes checked.
                        bool block = chkIsBlock.Checked == true ? true : false;

                        int group = chkIsGroup.Checked == true ? 1 : 0;

                        int hide = chkIsHide.Checked == true ? 1 : 0;

                        int iOutOption = 0;

                        if (block == true)
                        {
                            iOutOption++;
                        }

                        if (group == 1)
                        {
                            iOutOption += 2;
                        }

                        if (hide == 1)
                        {
                            iOutOption += 4;
                        }

                        dr.OutOption = iOutOption;

                        // Each call writes this one row's array values and OutOption.
                        SPBHelper.UpdateEntityTrans_RectArray(e.fileNameSPB, dr);
                    }

                    // The row is kept after saving, so a second save without ShowEntity
                    // writes the array values again.
                    dtRectArrayData.AcceptChanges();

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 保存矩形排列的实体
        /// </summary>
        public override void SaveEntity()
        {
            // Same steps as OnSaveEntity, but it takes the file and row from the node last shown,
            // and any exception is shown to the user as the full exception text.
            try
            {
                // Without a prior ShowEntity there is no file or row to save to, so the method
                // returns without a message.
                if (entityTreeNodeInfo == null || entityTreeNodeInfo.entityRow == null)
                {
                    return;
                }

                ArrayList refEntityId = ucSelectEntity.GetRefEntityId();

                //如果没有选取实体，则弹出提示消息
                if (refEntityId.Count <= 0)
                {

                    string entityName = entityTreeNodeInfo.entityRow.Name;

                    MessageBox.Show(string.Format("{0}" + Properties.CtrlResources.Message13, entityName));

                    return;
                }

                // The file and entity come from the stored node, but the list id is whatever
                // ucSelectEntity holds at this moment.
                SPBHelper.DeleteEntityIdList(entityTreeNodeInfo.fileNameSPB, entityTreeNodeInfo.entityRow, ucSelectEntity.EntityListId);

                //保存复合实体的节点
                for (int i = 0; i < refEntityId.Count; i++)
                {
                    // As in OnSaveEntity, ids below 0 are skipped and every other id gets its own
                    // one-row table.
                    int refEntityID = int.Parse(refEntityId[i].ToString());

                    if (refEntityID >= 0)
                    {
                        ZWEntityIdListDataTable dt = new ZWEntityIdListDataTable();

                        ZWEntityIdListRow dr = dt.NewZWEntityIdListRow();

                        dr.PartID = entityTreeNodeInfo.entityRow.PartID;

                        dr.EntityID = entityTreeNodeInfo.entityRow.EntityID;

                        dr.EntityListID = 0;

                        dr.RefEntityIDs = refEntityID;

                        dt.AddZWEntityIdListRow(dr);

                        SPBHelper.UpdateEntityIdList(entityTreeNodeInfo.fileNameSPB, dt);
                    }


                }



                if (dtRectArrayData != null && dtRectArrayData.Rows.Count == 1)
                {
                    // The table here is the one from whichever of ShowEntity and OnAddEntity ran
                    // last.
                    foreach (ZWEntTrans_RectArrayRow dr in dtRectArrayData)
                    {
                        //阵列的行数
                        dr.RowNumber = cboRowNumber.GetSelectId();

                        //阵列的列数
                        dr.ColumnNumber = cboColumnNumber.GetSelectId();

                        //阵列的行间距
                        dr.RowSpace = cboRowSpace.GetSelectId();

                        //阵列的列间距
                        dr.ColumnSpace = cboColumnSpace.GetSelectId();

                        //排列的角度
                        dr.ArrayAngle = cboArrayAngle.GetSelectId();

                        // With all three boxes checked, iOutOption becomes 1 + 2 + 4 = 7.
                        bool block = chkIsBlock.Checked == true ? true : false;

                        int group = chkIsGroup.Checked == true ? 1 : 0;

                        int hide = chkIsHide.Checked == true ? 1 : 0;

                        int iOutOption = 0;

                        if (block == true)
                        {
                            iOutOption++;
                        }

                        if (group == 1)
                        {
                            iOutOption += 2;
                        }
                        if (hide == 1)
                        {
                            iOutOption += 4;
                        }

                        dr.OutOption = iOutOption;

                        // The row goes to the SPB file of the stored node, not to an event
                        // argument's file.
                        SPBHelper.UpdateEntityTrans_RectArray(entityTreeNodeInfo.fileNameSPB, dr);
                    }


                    // As in OnSaveEntity, the row is kept, so the next save writes the array
                    // values again.
                    dtRectArrayData.AcceptChanges();


                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
