/*
 * Edits a group entity, whose content is a list of referenced entity ids held by the embedded
 * ucSelectEntity. ShowEntity reads the group row to get its entity-list id and hands that id and
 * the node to ucSelectEntity. OnAddEntity writes a default group row, and OnDeleteEntity removes
 * the group row and its id list. Both save paths take the ids selected in ucSelectEntity, refuse
 * an empty selection, delete the stored list for the current list id and then insert one row per
 * non-negative id. OnSaveEntity writes to the file from the event, and SaveEntity to the file of
 * the last shown node.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Welmedor.PartBuilder.Ctrl.Properties;
using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Ctrl.Entity
{
    /// <summary>
    /// 集合控件。包含有关实体的集合操作.
    /// </summary>
    public partial class UCEntityGroup : UCEntityBase
    {
        /// <summary>
        /// Node from the last ShowEntity. SaveEntity needs it, and OnSaveEntity reads the entity
        /// name from it for the empty-selection message.
        /// </summary>
        private EntityTreeNodeInfo entityTreeNodeInfo;

        /// <summary>
        /// This field and partId are copied from the node in ShowEntity and exposed through SPBFile
        /// and PartID. They hold the empty string and -1 until ShowEntity runs.
        /// </summary>
        private string spbFile = string.Empty;

        private int partId = -1;

        /// <summary>
        /// 集合控件构造函数.
        /// </summary>
        public UCEntityGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// SPB文件
        /// </summary>
        public string SPBFile
        {
            get { return spbFile; }
            set { spbFile = value; }
        }

        /// <summary>
        /// 零件ID
        /// </summary>
        public int PartID
        {
            get { return partId; }
            set { partId = value; }
        }

        /// <summary>
        /// 显示参数
        /// </summary>
        /// <param name="entityNodeInfo">实体节点信息</param>
        public override void ShowEntity(EntityTreeNodeInfo entityNodeInfo)
        {
            try
            {
                base.ShowEntity(entityNodeInfo);

                this.entityTreeNodeInfo = entityNodeInfo;
                
                spbFile = entityNodeInfo.fileNameSPB;
                partId = entityNodeInfo.entityRow.PartID;
                // Stays -1 unless exactly one group row is found, so ucSelectEntity gets -1 when
                // the group row is missing or duplicated.
                int iEntityListId = -1;
                
                //读取存在的传递参数数据.
                ZWEnt_GroupDataTable dtGroup = SPBHelper.GetPartGropuPara(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID, entityNodeInfo.entityRow.EntityID);

                if (dtGroup != null)
                {
                    if (dtGroup.Rows.Count == 1)
                    {
                        foreach (ZWEnt_GroupRow row in dtGroup)
                        {
                            // Column 2 is read by position through its string form. A non-integer
                            // value throws, and the catch shows it before ucSelectEntity is
                            // updated.
                            iEntityListId = int.Parse(string.Format("{0}", row[2]));
                            break;
                        }                        
                    }
                }

                // The list id is set before ucSelectEntity.ShowEntity, so that call already sees
                // it. OnDeleteEntity and both save paths later use this id to delete the stored
                // list.
                ucSelectEntity.EntityListId = iEntityListId;
                ucSelectEntity.ShowEntity(entityNodeInfo);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        
        /// <summary>
        /// 添加节点后所做的操作.
        /// </summary>
        public override void OnAddEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnAddEntity(sender, e);
                //默认值
                ZWEnt_GroupDataTable dt = new ZWEnt_GroupDataTable();
                // A fresh table holds just this default row, with entity-list id 0. No member of
                // this control changes.
                ZWEnt_GroupRow rowNew = dt.NewZWEnt_GroupRow();

                rowNew.PartID = e.entityRow.PartID;
                rowNew.EntityID = e.entityRow.EntityID;
                rowNew.EntityListID = 0;

                dt.AddZWEnt_GroupRow(rowNew);

                //更新到SPB
                SPBHelper.UpdateGroup(e.fileNameSPB, dt);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }


        /// <summary>
        /// 删除节点后所做的操作.
        /// </summary>
        public override void OnDeleteEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnDeleteEntity(sender, e);
                // The group row is deleted first, then the id list for
                // ucSelectEntity.EntityListId. That id comes from the last ShowEntity, not from e.
                SPBHelper.DeleteGroup(e.fileNameSPB, e.entityRow);
                SPBHelper.DeleteEntityIdList(e.fileNameSPB, e.entityRow, ucSelectEntity.EntityListId);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 右键保存实体节点
        /// </summary>
        public override void OnSaveEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnSaveEntity(sender, e);

                // Ids come from the embedded selector. An empty list stops the save with a message
                // and leaves the stored list untouched.
                ArrayList arr = ucSelectEntity.GetRefEntityId();

                if (arr.Count <= 0)
                {
                    string sEntityName = entityTreeNodeInfo.entityRow.Name;
                    // The entity name fills the {0} placeholder, which sits in front of the
                    // resource message.
                    MessageBox.Show(string.Format("{0}" + Welmedor.PartBuilder.Ctrl.Properties.CtrlResources.Message13, sEntityName));
                    return;
                }

                // The stored list is removed before any insert, so the saved list replaces the old
                // one instead of adding to it.
                SPBHelper.DeleteEntityIdList(e.fileNameSPB, e.entityRow, ucSelectEntity.EntityListId);

                for (int i = 0; i < arr.Count; i++)
                {
                    // Each entry is parsed from its string form, and negative ids are skipped. For
                    // ids 5, -1 and 7, the list is deleted and two rows are written, for 5 and 7.
                    // A non-numeric entry throws after the delete and any earlier inserts have
                    // run.
                    int iRefEntityId = int.Parse(arr[i].ToString());

                    if (iRefEntityId >= 0)
                    {
                        // Each id gets its own one-row table and its own UpdateEntityIdList call,
                        // and every new row has EntityListID 0.
                        ZWEntityIdListDataTable dtEntId = new ZWEntityIdListDataTable();
                        ZWEntityIdListRow rowId = dtEntId.NewZWEntityIdListRow();

                        rowId.PartID = e.entityRow.PartID;
                        rowId.EntityID = e.entityRow.EntityID;
                        rowId.EntityListID = 0;
                        rowId.RefEntityIDs = iRefEntityId;

                        dtEntId.AddZWEntityIdListRow(rowId);

                        SPBHelper.UpdateEntityIdList(e.fileNameSPB, dtEntId);
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 保存到SPB文件。
        /// </summary>
        public override void SaveEntity()
        {
            try
            {
                // Without a shown node there is no file or entity row to save to, so the call
                // returns without saving.
                if (null == this.entityTreeNodeInfo) return;

                if (null == entityTreeNodeInfo.entityRow) return;

                // This repeats OnSaveEntity but takes the file and row from the shown entity.
                // Errors here are shown in a message, as is the empty-selection message.
                ArrayList arr = ucSelectEntity.GetRefEntityId();

                if (arr.Count <= 0)
                {
                    string sEntityName = entityTreeNodeInfo.entityRow.Name;
                    MessageBox.Show(string.Format("{0}" + Welmedor.PartBuilder.Ctrl.Properties.CtrlResources.Message13, sEntityName));
                    return;
                }

                SPBHelper.DeleteEntityIdList(entityTreeNodeInfo.fileNameSPB, entityTreeNodeInfo.entityRow, ucSelectEntity.EntityListId);

                for (int i = 0; i < arr.Count; i++)
                {
                    // Negative ids are skipped here as well, and a non-numeric entry throws after
                    // the delete above.
                    int iRefEntityId = int.Parse(arr[i].ToString());

                    if (iRefEntityId >= 0)
                    {
                        ZWEntityIdListDataTable dtEntId = new ZWEntityIdListDataTable();
                        ZWEntityIdListRow rowId = dtEntId.NewZWEntityIdListRow();

                        rowId.PartID = entityTreeNodeInfo.entityRow.PartID;
                        rowId.EntityID = entityTreeNodeInfo.entityRow.EntityID;
                        rowId.EntityListID = 0;
                        rowId.RefEntityIDs = iRefEntityId;

                        dtEntId.AddZWEntityIdListRow(rowId);

                        SPBHelper.UpdateEntityIdList(entityTreeNodeInfo.fileNameSPB, dtEntId);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
