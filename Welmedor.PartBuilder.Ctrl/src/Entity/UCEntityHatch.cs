/*
 * Edits and saves the hatch settings of one entity in a part's SPB file. An embedded UCSelectHatch
 * supplies the pattern, scale, angle and referenced boundary entities. ShowEntity has to run
 * first: it stores the tree node info, fills the selector and loads the entity's hatch row into
 * DtHatch. OnAddEntity writes a zeroed hatch row for a new entity, and OnDeleteEntity removes the
 * hatch and boundary-list rows. OnSaveEntity and SaveEntity copy the selector's values into the
 * single DtHatch row and rewrite the entity's boundary-reference list; they share the same steps
 * but take the file and entity from different sources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welmedor.PartBuilder.Data.Controller;
using Welmedor.PartBuilder.Ctrl;
using Welmedor.PartBuilder.Ctrl.Properties;
using Wintellect.PowerCollections;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Ctrl.Entity
{
    /// <summary>
    /// 填充实体控制类
    /// </summary>
    public class UCEntityHatch : UCEntityBase
    {
        //*******************************************************************
        private EntityTreeNodeInfo entityTreeNodeInfo = null;

        private string innerBoundary = CtrlResources.String102;

        /// <summary>
        /// Copies of the file name and part id are taken in ShowEntity and exposed as SPBFile and
        /// PartID, but the save methods read the file from entityTreeNodeInfo or from the event
        /// argument instead.
        /// </summary>
        private string spbFile = string.Empty;
        private int partId = -1;
        /// <summary>
        /// Holds the hatch row of the shown entity. The save methods update the hatch only when
        /// this table has exactly one row, so an empty table means no hatch values are written.
        /// </summary>
        private ZWEnt_HatchDataTable dtHatch = new ZWEnt_HatchDataTable();


        /// <summary>
        /// 构造函数
        /// </summary>
        public UCEntityHatch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// SPB结构文件
        /// </summary>
        public string SPBFile
        {
            get { return spbFile; }
            set { spbFile = value; }
        }
        /// <summary>
        /// 构件Id
        /// </summary>
        public int PartID
        {
            get { return partId; }
            set { partId = value; }
        }
        public ZWEnt_HatchDataTable DtHatch
        {
            get { return dtHatch; }
            set { dtHatch = value; }
        }

        #region 公有方法
        /// <summary>
        /// 显示实体
        /// </summary>
        /// <param name="entityNodeInfo"></param>
        public override void ShowEntity(EntityTreeNodeInfo entityNodeInfo)
        {
            base.ShowEntity(entityNodeInfo);
            entityTreeNodeInfo = entityNodeInfo;

            spbFile = entityNodeInfo.fileNameSPB;
            partId = entityNodeInfo.entityRow.PartID;

            //预定义填充图案
            ucSelectHatch.ShowEntity(entityNodeInfo);

            //获取填充信息
            ZWEnt_HatchDataTable dtT = SPBHelper.GetPartHatchPara(
                entityNodeInfo.fileNameSPB,
                entityNodeInfo.entityRow.PartID,
                entityNodeInfo.entityRow.EntityID);
            // The loaded table is adopted only when it holds exactly one row. Otherwise DtHatch
            // is replaced with an empty table.
            if (dtT != null && dtT.Rows.Count == 1)
            {
                DtHatch = dtT;
            }
            else
            {
                DtHatch = new ZWEnt_HatchDataTable();
            }
        }

        /// <summary>
        /// Writes a default hatch row for a newly added entity. DtHatch is cleared first so that it
        /// holds only this entity's row, and every pattern field and the inner-boundary count start
        /// at zero. The same table is then passed to UpdateHatch. Any exception is shown in a
        /// message box, not rethrown.
        /// </summary>
        public override void OnAddEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnAddEntity(sender, e);

                DtHatch.Clear();

                ZWEnt_HatchRow row = DtHatch.NewZWEnt_HatchRow();
                row.PartID = e.entityRow.PartID;
                row.EntityID = e.entityRow.EntityID;
                row.PatternName = 0;
                row.PatternIsDoubled = 0;
                row.PatternScale = 0;
                row.PatternAngle = 0;
                row.InnerBoundaryCount = 0;

                DtHatch.AddZWEnt_HatchRow(row);

                //更新
                SPBHelper.UpdateHatch(e.fileNameSPB, dtHatch);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }
        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="e"></param>
        public override void OnDeleteEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnDeleteEntity(sender, e);

                // Removes the hatch row and then the boundary-reference list for the entity.
                // Clearing DtHatch afterwards makes a later save skip the hatch update, because
                // the table no longer has one row.
                SPBHelper.DeleteHatch(e.fileNameSPB, e.entityRow);
                SPBHelper.DeleteEntityIdList(e.fileNameSPB, e.entityRow);

                DtHatch.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Saves against the entity carried by e. Nothing is written if the selector's reference
        /// check fails.
        /// </summary>
        public override void OnSaveEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnSaveEntity(sender, e);

                if (!ucSelectHatch.CheckRefEntityIdList())
                {
                    return;
                }

                MultiDictionary<int, int> refEntityIdList = ucSelectHatch.RefEntityIdList;

                //保存先不用考虑主键能唯一.
                OrderedSet<int> setTemp = new OrderedSet<int>();
                // InnerBoundaryCount is the number of distinct referenced ids among pairs whose
                // key is not 0. For pairs (0,5), (1,7), (1,7), (2,9) the set holds 7 and 9, so the
                // count is 2; the key-0 pair is left out.
                foreach (KeyValuePair<int, int> keyValue in refEntityIdList.KeyValuePairs)
                {
                    if (keyValue.Key != 0)
                    {
                        setTemp.Add(keyValue.Value);
                    }
                }

                // A table without exactly one row, as after OnDeleteEntity or when ShowEntity
                // found none, skips the hatch update but still rewrites the reference list below.
                if (DtHatch.Rows.Count == 1)
                {
                    foreach (ZWEnt_HatchRow rowHatch in DtHatch)
                    {
                        rowHatch.PatternName = ucSelectHatch.PatternName;
                        rowHatch.PatternIsDoubled = ucSelectHatch.IsDoubled;
                        rowHatch.PatternScale = ucSelectHatch.PatternScale;
                        rowHatch.PatternAngle = ucSelectHatch.PatternAngle;
                        rowHatch.InnerBoundaryCount = setTemp.Count;

                        SPBHelper.UpdateEntityHatch(e.fileNameSPB, rowHatch);
                    }

                    // The row is kept, so a second save without a new ShowEntity writes the
                    // current values again.
                    DtHatch.AcceptChanges();
                }

                // Existing boundary-list rows are deleted before the loop, so the rows written
                // below replace the saved list instead of adding to it.
                SPBHelper.DeleteEntityIdList(e.fileNameSPB, e.entityRow);

                foreach (KeyValuePair<int, int> keyValue in refEntityIdList.KeyValuePairs)
                {
                    // Each pair whose value is not -1 becomes its own row, key-0 pairs included,
                    // and is written with a separate UpdateEntityIdList call. With the four pairs
                    // above, four rows are written even though the count stored was 2.
                    if (keyValue.Value != -1)
                    {
                        ZWEntityIdListDataTable DtFill = new ZWEntityIdListDataTable();
                        ZWEntityIdListRow rowFill = DtFill.NewZWEntityIdListRow();

                        rowFill.PartID = e.entityRow.PartID;
                        rowFill.EntityID = e.entityRow.EntityID;
                        rowFill.EntityListID = keyValue.Key;
                        rowFill.RefEntityIDs = keyValue.Value;

                        DtFill.AddZWEntityIdListRow(rowFill);

                        SPBHelper.UpdateEntityIdList(e.fileNameSPB, DtFill);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 保存实体
        /// </summary>
        public override void SaveEntity()
        {
            // Repeats the OnSaveEntity steps but takes the file and entity from the node stored by
            // ShowEntity, so it returns without writing if ShowEntity has not stored one.
            try
            {
                if (entityTreeNodeInfo == null || entityTreeNodeInfo.entityRow == null)
                {
                    return;
                }

                if (!ucSelectHatch.CheckRefEntityIdList())
                {
                    return;
                }

                MultiDictionary<int, int> refEntityIdList = ucSelectHatch.RefEntityIdList;

                //保存先不用考虑主键能唯一.
                OrderedSet<int> setTemp = new OrderedSet<int>();
                foreach (KeyValuePair<int, int> keyValue in refEntityIdList.KeyValuePairs)
                {
                    if (keyValue.Key != 0)
                    {
                        setTemp.Add(keyValue.Value);
                    }
                }

                if (DtHatch.Rows.Count == 1)
                {
                    foreach (ZWEnt_HatchRow rowHatch in DtHatch)
                    {
                        rowHatch.PatternName = ucSelectHatch.PatternName;
                        rowHatch.PatternIsDoubled = ucSelectHatch.IsDoubled;
                        rowHatch.PatternScale = ucSelectHatch.PatternScale;
                        rowHatch.PatternAngle = ucSelectHatch.PatternAngle;
                        rowHatch.InnerBoundaryCount = setTemp.Count;

                        SPBHelper.UpdateEntityHatch(entityTreeNodeInfo.fileNameSPB, rowHatch);
                    }

                    DtHatch.AcceptChanges();
                }

                SPBHelper.DeleteEntityIdList(entityTreeNodeInfo.fileNameSPB, entityTreeNodeInfo.entityRow);

                foreach (KeyValuePair<int, int> keyValue in refEntityIdList.KeyValuePairs)
                {
                    if (keyValue.Value != -1)
                    {
                        ZWEntityIdListDataTable DtFill = new ZWEntityIdListDataTable();
                        ZWEntityIdListRow rowFill = DtFill.NewZWEntityIdListRow();

                        rowFill.PartID = entityTreeNodeInfo.entityRow.PartID;
                        rowFill.EntityID = entityTreeNodeInfo.entityRow.EntityID;
                        rowFill.EntityListID = keyValue.Key;
                        rowFill.RefEntityIDs = keyValue.Value;

                        DtFill.AddZWEntityIdListRow(rowFill);

                        SPBHelper.UpdateEntityIdList(entityTreeNodeInfo.fileNameSPB, DtFill);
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
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEntityHatch));
            this.ucSelectHatch = new Welmedor.PartBuilder.Ctrl.UCSelectHatch();
            this.SuspendLayout();
            // 
            // ucSelectHatch
            // 
            resources.ApplyResources(this.ucSelectHatch, "ucSelectHatch");
            this.ucSelectHatch.IsDoubled = 0;
            this.ucSelectHatch.Name = "ucSelectHatch";
            // 
            // UCEntityHatch
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucSelectHatch);
            this.Name = "UCEntityHatch";
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Stays null because InitializeComponent here creates no container, so Dispose only calls
        /// the base.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UCSelectHatch ucSelectHatch;
    }
}
