/*
 * Edits a leader dimension entity. ShowEntity loads its leader row, anchor points, annotated
 * entity and style from the SPB file into the controls, and the save paths write the control state
 * back. The leader table is state shared by all of them: ShowEntity replaces it, OnAddEntity seeds
 * it with a zeroed row, OnDeleteEntity clears it, and baseSaveEntity updates its single row.
 * SaveEntity does nothing until ShowEntity has run, and the delete and save paths use the points
 * picker's list id set by the last ShowEntity. Each public entry point shows any exception in a
 * message box instead of passing it on.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using static Welmedor.PartBuilder.Data.DataSetModel;
using Welmedor.PartBuilder.Data.Controller;
using Welmedor.PartBuilder.Ctrl.Properties;

namespace Welmedor.PartBuilder.Ctrl.Entity
{
    /// <summary>
    /// 引出线标注
    /// </summary>
    public partial class UCEntityDimLeader : UCEntityBase
    {
        /// <summary>
        /// The constructor adds the four style captions to cboDimStyle in this order, so a stored
        /// LeaderType of 0 to 3 is simply the combo index of its caption.
        /// </summary>
        private string dimStyle1 = CtrlResources.String98;
        private string dimStyle2 = CtrlResources.String99;
        private string dimStyle3 = CtrlResources.String100;
        private string dimStyle4 = CtrlResources.String101;
        /// <summary>
        /// Set by ShowEntity; SaveEntity returns early while it is null, and baseSaveEntity takes
        /// the entity name for its warning from it.
        /// </summary>
        private EntityTreeNodeInfo entityTreeNodeInfo;
        /// <summary>
        /// Holds the leader parameters for the current entity; ShowEntity loads it, OnAddEntity
        /// seeds it, OnDeleteEntity clears it, and baseSaveEntity updates it only when it holds
        /// exactly one row.
        /// </summary>
        private ZWEnt_LeaderDataTable dtLeaderParas = new ZWEnt_LeaderDataTable();

        #region Properties
        public ZWEnt_LeaderDataTable DtLeaderParas { 
            get { return dtLeaderParas; }
            set { this.dtLeaderParas = value; }
        }
        #endregion

        #region @构造函数@
        public UCEntityDimLeader()
            :base()
        {
            InitializeComponent();
            this.cboDimStyle.Items.Add(dimStyle1);
            this.cboDimStyle.Items.Add(dimStyle2);
            this.cboDimStyle.Items.Add(dimStyle3);
            this.cboDimStyle.Items.Add(dimStyle4);
            // Starts on the first style, which matches the LeaderType 0 that OnAddEntity writes
            // for a new entity.
            this.cboDimStyle.SelectedIndex = 0;
        }
        #endregion

        #region Override Parents
        /// <summary>
        /// Show Entity 接口方法
        /// </summary>
        public override void ShowEntity(EntityTreeNodeInfo entityNodeInfo)
        {
            try
            {
                base.ShowEntity(entityNodeInfo);
                entityTreeNodeInfo = entityNodeInfo;

                // Each value stays 0 unless the leader row supplies it, so an entity without a
                // leader row shows style 0, no hook line and anchor list 0.
                int dimListId = 0;
                int annotationObjId = 0;
                int dimStyle = 0;
                int hasHookLine = 0;
                DtLeaderParas = SPBHelper.GetPartLeaderPara(entityNodeInfo.fileNameSPB,
                                                entityNodeInfo.entityRow.PartID,
                                                entityNodeInfo.entityRow.EntityID);
                // Only an entity with exactly one leader row is read; zero or several rows leave
                // all four values at 0.
                if (DtLeaderParas != null && DtLeaderParas.Rows.Count == 1)
                {
                    foreach (ZWEnt_LeaderRow row in DtLeaderParas)
                    {
                        //如果引出线标注存在定位点列表ID
                        string strDimListId = string.Format("{0}", row.PointListID);
                        // Formatting to text first lets an empty value keep the default instead of
                        // reaching Int32.Parse.
                        if (!string.IsNullOrEmpty(strDimListId))
                        {
                            dimListId = Int32.Parse(strDimListId);
                        }

                        //读取引出线标注对象
                        ZWEntityIdListDataTable dataTableEntityIdList = SPBHelper.GetPartEntityIdList(
                                                entityNodeInfo.fileNameSPB,
                                                entityNodeInfo.entityRow.PartID,
                                                entityNodeInfo.entityRow.EntityID);
                        // The annotated entity id comes from the fourth column of the entity id
                        // list, and only when that list has exactly one row.
                        if (dataTableEntityIdList.Rows.Count == 1)
                        {
                            string strAnnotationObjId = string.Format("{0}", dataTableEntityIdList.Rows[0][3]);
                            if (!string.IsNullOrEmpty(strAnnotationObjId))
                            {
                                annotationObjId = Int32.Parse(strAnnotationObjId);
                            }
                        }


                        //引出线样式
                        string strDimStyle = string.Format("{0}", row.LeaderType);
                        if (!string.IsNullOrEmpty(strDimStyle))
                        {
                            dimStyle = Int32.Parse(strDimStyle);
                        }

                        //是否出头
                        string strhasHookLine = string.Format("{0}", row.hasHookLine);
                        if (!string.IsNullOrEmpty(strhasHookLine))
                        {
                            hasHookLine = Int32.Parse(strhasHookLine);
                        }
                    }
                    DtLeaderParas = DtLeaderParas;
                }

                //如果引出线标注有定位点
                if (dimListId >= 0)
                {
                    //获取标注点列表
                    ArrayList arrayPtIdSelected = new ArrayList();
                    // Every stored point id goes into the picker's PointFilter; a null table gives
                    // an empty filter.
                    ZWPartPointIdListDataTable dataTablePointIdList = SPBHelper.GetPointIdListById(
                                            entityNodeInfo.fileNameSPB,
                                            entityNodeInfo.entityRow.PartID,
                                            entityNodeInfo.entityRow.EntityID);
                    if (dataTablePointIdList != null)
                    {
                        foreach (ZWPartPointIdListRow pointIdListRow in dataTablePointIdList)
                        {
                            int pointId = Int32.Parse(string.Format("{0}", pointIdListRow.PointID));
                            arrayPtIdSelected.Add(pointId);
                        }
                    }
                    this.ucSelectPoints.EntityListId = dimListId;
                    this.ucSelectPoints.PointFilter = arrayPtIdSelected;
                }
                // Called whether or not dimListId was non-negative, so with a negative id the
                // picker keeps the list id and filter it had before.
                this.ucSelectPoints.ShowEntity(entityNodeInfo);


                //引出线标注对象
                this.cboAnnotationObject.EntityType.Add(EntityType.zw_fw_polyline);
                this.cboAnnotationObject.EntityType.Add(EntityType.zw_fw_mline);
                this.cboAnnotationObject.EntityType.Add(EntityType.zw_fw_solid);
                // The three entity types are added before FillEntity, so they are already in the
                // type list when the combo fills from the tree.
                this.cboAnnotationObject.FillEntity(entityNodeInfo.treeNodeInfo);
                // GetSelectIndex turns the stored entity id into the combo row to select;
                // annotationObjId stays 0 when none was read.
                this.cboAnnotationObject.SelectedIndex = this.cboAnnotationObject.GetSelectIndex(annotationObjId);

                // A LeaderType outside 0 to 3 makes this assignment throw
                // ArgumentOutOfRangeException, which the catch shows; the hook line box then keeps
                // its earlier state.
                this.cboDimStyle.SelectedIndex = dimStyle;

                // Any nonzero hasHookLine checks the box; baseSaveEntity writes it back as 1 or 0.
                if (hasHookLine == 0)
                {
                    this.chkUnderLine.Checked = false;
                }
                else
                {
                    this.chkUnderLine.Checked = true;
                }
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, is shown, and the controls stay
                // partly filled.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 新增一个实体时 接口方法
        /// </summary>
        public override void OnAddEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnAddEntity(sender, e);
                // Clearing first leaves exactly the one row that baseSaveEntity later expects.
                DtLeaderParas.Clear();
                // Every field starts at 0, which ShowEntity shows as the first style with the hook
                // line unchecked.
                ZWEnt_LeaderRow row = DtLeaderParas.NewZWEnt_LeaderRow();
                row.PartID = e.entityRow.PartID;
                row.EntityID = e.entityRow.EntityID;
                row.AnnotationEntity = 0;
                row.LeaderType = 0;
                row.PointListID = 0;
                row.hasHookLine = 0;
                DtLeaderParas.AddZWEnt_LeaderRow(row);
                // The seeded row is written to the SPB file at once, so the new entity has a
                // leader record before its first save.
                SPBHelper.UpdateLeader(e.fileNameSPB, DtLeaderParas);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        public override void OnDeleteEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnDeleteEntity(sender, e);
                // Removes the leader row, the annotated-entity list and the anchor points from the
                // SPB file; the entity list is found through the picker's EntityListId from the
                // last ShowEntity.
                SPBHelper.DeleteLeader(e.fileNameSPB, e.entityRow);
                SPBHelper.DeleteEntityIdList(e.fileNameSPB, e.entityRow, ucSelectPoints.EntityListId);
                SPBHelper.DeletePartPointsList(e.fileNameSPB, e.entityRow);
                // Clearing the table leaves no old row behind for a later save.
                DtLeaderParas.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 保存一个实体时 接口方法
        /// </summary>
        public override void OnSaveEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnSaveEntity(sender, e);
                // Saves against the file and entity row carried by the event, not the ones last
                // shown.
                baseSaveEntity(e.fileNameSPB, e.entityRow);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 保存一个实体
        /// </summary>
        public override void SaveEntity()
        {
            try
            {
                // This returns quietly when ShowEntity has not yet been called, and any error
                // while saving is shown.
                if (this.entityTreeNodeInfo == null || entityTreeNodeInfo.entityRow == null)
                    return;

                // Uses the file and row from the last ShowEntity call.
                baseSaveEntity(entityTreeNodeInfo.fileNameSPB,
                    entityTreeNodeInfo.entityRow);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }


        #endregion



        #region @子类的方法@

        /// <summary>
        /// Writes the control state back in three steps: the leader row, then the annotated-entity
        /// list, then the anchor points, deleting each list before writing it again.
        /// </summary>
        private void baseSaveEntity(string fileNameSPB, ZWPartEntitiesRow entityRow)
        {
            ArrayList pointIdList = this.ucSelectPoints.GetRefPointId();
            // With no anchor point chosen nothing at all is written; the warning puts the name of
            // the entity last shown before Message13.
            if(pointIdList.Count <= 0)
            {
                string entityName = entityTreeNodeInfo.entityRow.Name;
                MessageBox.Show(string.Format("{0}" + CtrlResources.Message13, entityName));
                return;
            }
            // Only a single loaded leader row is updated; AnnotationEntity is stored as 0 because
            // the annotated entity goes to the entity id list instead, and hasHookLine becomes 1
            // when checked, 0 when not.
            if (DtLeaderParas != null && DtLeaderParas.Rows.Count == 1)
            {
                foreach (ZWEnt_LeaderRow row in DtLeaderParas)
                {
                    row.AnnotationEntity = 0;
                    row.LeaderType = this.cboDimStyle.SelectedIndex;
                    row.hasHookLine = Convert.ToInt32(this.chkUnderLine.Checked);
                    SPBHelper.UpdateLeader(entityNodeInfo.fileNameSPB, row);
                }
                // Kept after the update, so saving again without ShowEntity writes the new edits.
                DtLeaderParas.AcceptChanges();
            }

            //保存引出线标注对象
            SPBHelper.DeleteEntityIdList(fileNameSPB, entityRow, this.ucSelectPoints.EntityListId);
            // A negative selected id leaves the annotated-entity list deleted with no row written
            // back.
            int annotationEntityId = this.cboAnnotationObject.GetSelectId();
            if (annotationEntityId >= 0)
            {
                ZWEntityIdListDataTable entityIdList = new ZWEntityIdListDataTable();
                // One row with list id 0 links this entity to the selected annotated entity.
                ZWEntityIdListRow listRow = entityIdList.NewZWEntityIdListRow();
                listRow.PartID = entityRow.PartID;
                listRow.EntityID = entityRow.EntityID;
                listRow.EntityListID = 0;
                listRow.RefEntityIDs = annotationEntityId;
                entityIdList.AddZWEntityIdListRow(listRow);
                SPBHelper.UpdateEntityIdList(fileNameSPB, entityIdList);
            }

            //刷新定义点集
            SPBHelper.DeletePartPointsList(fileNameSPB, entityRow);
            // Positions follow the picker's order from 1 and come from the loop index, so skipped
            // negative ids leave gaps: ids 5, -1, 8 store 5 at position 1 and 8 at position 3.
            for (int i = 0; i < pointIdList.Count; i++)
            {
                int pointId = Int32.Parse(pointIdList[i].ToString());
                if (pointId >= 0)
                {
                    // Each point goes into its own one-row table and its own UpdatePartPointsList
                    // call.
                    ZWPartPointIdListDataTable pointList = new ZWPartPointIdListDataTable();
                    ZWPartPointIdListRow pointRow = pointList.NewZWPartPointIdListRow();
                    pointRow.PartID = entityRow.PartID;
                    pointRow.EntityID = entityRow.EntityID;
                    pointRow.PointListID = 0;
                    pointRow.PointID = pointId;
                    pointRow.Position = i + 1;
                    pointList.AddZWPartPointIdListRow(pointRow);
                    SPBHelper.UpdatePartPointsList(fileNameSPB, pointList);
                }
            }
        }

        #endregion
    }
}
