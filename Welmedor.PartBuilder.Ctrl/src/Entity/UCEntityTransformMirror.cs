/*
 * A WinForms panel that edits the mirror record of one entity: a from point and a to point, an
 * erase-old flag, three output options packed into a bit mask, and a list of referenced entities
 * chosen in a selector. ShowEntity loads the part's points and the stored record into the
 * controls. OnAddEntity writes a default record, and OnDeleteEntity removes the record and its
 * entity list. The save paths first rewrite the entity list from the selector and then copy the
 * control values into the kept row. DtMirrorData and entityTreeNodeInfo are shared state between
 * these calls. Options are written only when the table holds exactly one row, which ShowEntity or
 * OnAddEntity provides.
 */
#region

using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Welmedor.PartBuilder.Data;
using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;
using Welmedor.PartBuilder.Ctrl.Properties;

#endregion

namespace Welmedor.PartBuilder.Ctrl.Entity
{
    /// <summary>
    /// Each override calls the base handler first and catches every exception into a message box,
    /// so no failure leaves a handler.
    /// </summary>
    public class UCEntityTransformMirror : UCEntityBase
    {
        /// <summary>
        /// Set by ShowEntity and null until then. SaveEntity returns at once while it is null, and
        /// baseSaveEntity reads the file name and entity row from it.
        /// </summary>
        private EntityTreeNodeInfo entityTreeNodeInfo;

        /// <summary>
        /// This value and partId are copied from the shown entity and stay unset until the first
        /// ShowEntity.
        /// </summary>
        private string spbFile = string.Empty;
        private int partId = -1;
        /// <summary>
        /// Holds the entity's single mirror record. ShowEntity replaces it, OnAddEntity rebuilds it
        /// and OnDeleteEntity empties it.
        /// </summary>
        private ZWEntTrans_MirrorDataTable dtMirrorData = new ZWEntTrans_MirrorDataTable();

        public UCEntityTransformMirror()
        {
            InitializeComponent();
        }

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

        public ZWEntTrans_MirrorDataTable DtMirrorData
        {
            get { return dtMirrorData; }
            set { dtMirrorData = value; }
        }

        public override void ShowEntity(EntityTreeNodeInfo entityNodeInfo)
        {
            try
            {
                base.ShowEntity(entityNodeInfo);
                entityTreeNodeInfo = entityNodeInfo;
                spbFile = entityNodeInfo.fileNameSPB;
                partId = entityNodeInfo.entityRow.PartID;

                // The point table is fetched once and passed to both pickers, so both list the
                // same points of this part.
                ZWPartPointsTreeDataTable pointTable = SPBHelper.GetPartPointsTree(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);
                cboFromPoint.FillPoints(entityNodeInfo.treeNodeInfo.partRow.Name, entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID, pointTable);
                cboToPoint.FillPoints(entityNodeInfo.treeNodeInfo.partRow.Name, entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID, pointTable);

                // Replaces the kept table with the stored record. A null result, or one with zero
                // or several rows, leaves the controls at their previous values.
                DtMirrorData = SPBHelper.GetEntityTrans_Mirror(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);
                if (DtMirrorData != null && DtMirrorData.Rows.Count == 1)
                {
                    foreach (ZWEntTrans_MirrorRow row in DtMirrorData)
                    {
                        // Columns are read by position (2 list id, 3 from point, 4 to point, 5
                        // erase flag, 6 option mask) and parsed from their text form. A value that
                        // is not an integer throws, which ends in the catch below.
                        int nEntityListID = Int32.Parse(string.Format("{0}", row[2]));
                        // This is set before ucSelectEntity.ShowEntity runs at the end, so the
                        // selector holds the stored list id when it loads.
                        ucSelectEntity.EntityListId = nEntityListID;
                        int nFromPoint = Int32.Parse(string.Format("{0}", row[3]));
                        int nToPoint = Int32.Parse(string.Format("{0}", row[4]));
                        int nbEraseOld = Int32.Parse(string.Format("{0}", row[5]));
                        int nOutOption = Int32.Parse(string.Format("{0}", row[6]));

                        // Stored point ids are turned back into names to select them. The save
                        // paths reverse this with GetPointId.
                        cboFromPoint.Text = cboFromPoint.GetPointName(nFromPoint);
                        cboToPoint.Text = cboToPoint.GetPointName(nToPoint);
                        chkbEraseOld.Checked = (nbEraseOld == 1);

                        // OutOption is a bit mask: 1 is block, 2 is group and 4 is hide. Each
                        // masked value is compared with its own bit. For example, 5 gives 1, 0 and
                        // 4, so block and hide are checked and group is not.
                        int nIsBlock = nOutOption & 1;
                        int nIsGroup = nOutOption & 2;
                        int nIsHide = nOutOption & 4;

                        chkIsBlock.Checked = (nIsBlock == 1);
                        chkIsGroup.Checked = (nIsGroup == 2);
                        chkIsHide.Checked = (nIsHide == 4);

                    }  // for each

                    DtMirrorData = DtMirrorData;
                }

                // This runs even when no record was loaded, so the selector is refreshed for every
                // shown entity.
                ucSelectEntity.ShowEntity(entityNodeInfo);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }

        /// <summary>
        /// Stores a default record for a newly added entity: list id 0, both points id 1, erase off
        /// and no output options.
        /// </summary>
        public override void OnAddEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnAddEntity(sender, e);

                // The table is cleared first so it holds exactly one row, which is the shape the
                // save paths need.
                DtMirrorData.Clear();
                ZWEntTrans_MirrorRow row = DtMirrorData.NewZWEntTrans_MirrorRow();
                row.PartID = e.entityRow.PartID;
                row.EntityID = e.entityRow.EntityID;
                row.EntityListID = 0;  // empty
                row.FromPoint = 1; // Origin position
                row.ToPoint = 1;   // Origin position
                row.bEraseOld = 0;
                row.OutOption = 0;

                DtMirrorData.AddZWEntTrans_MirrorRow(row);
                // Writes the whole one-row table to the file named by the event argument.
                SPBHelper.UpdateTrans_Mirror(e.fileNameSPB, DtMirrorData);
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

                // The list id comes from the selector, which ShowEntity set from the stored
                // record.
                SPBHelper.DeleteTrans_Mirror(e.fileNameSPB, e.entityRow);
                SPBHelper.DeleteEntityIdList(e.fileNameSPB, e.entityRow, ucSelectEntity.EntityListId);
                // Emptied so that a later save, which needs exactly one row, writes no options.
                DtMirrorData.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Follows the same steps as baseSaveEntity, but takes the file and entity row from the
        /// event argument. entityTreeNodeInfo is read only for the name in the empty-selection
        /// message.
        /// </summary>
        public override void OnSaveEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnSaveEntity(sender, e);

                ArrayList ArrList = ucSelectEntity.GetRefEntityId();

                // With no referenced entities it stops before deleting anything, so the stored
                // list and options stay as they were.
                if (ArrList.Count <= 0)
                {
                    string strEnttyName = entityTreeNodeInfo.entityRow.Name;
                    MessageBox.Show(String.Format("{0}" + CtrlResources.Message13, strEnttyName));
                    return;
                }

                // save EntityLIst
                SPBHelper.DeleteEntityIdList(e.fileNameSPB, e.entityRow, ucSelectEntity.EntityListId);
                // The list held under the selector's id is deleted before any row is written. Each
                // non-negative id is then written as its own one-row table; for example, ids 3, -1
                // and 7 write rows for 3 and 7 only.
                for (int i = 0; i < ArrList.Count; i++)
                {
                    // Each entry is parsed from its text. If a non-integer entry throws, the ids
                    // written before it stay written and the options are not saved.
                    int nRefEntityId = Int32.Parse(ArrList[i].ToString());
                    if (nRefEntityId >= 0)
                    {
                        ZWEntityIdListDataTable dt = new ZWEntityIdListDataTable();
                        ZWEntityIdListRow row = dt.NewZWEntityIdListRow();
                        row.PartID = e.entityRow.PartID;
                        row.EntityID = e.entityRow.EntityID;
                        row.EntityListID = 0; // empty
                        row.RefEntityIDs = nRefEntityId;

                        dt.AddZWEntityIdListRow(row);
                        SPBHelper.UpdateEntityIdList(e.fileNameSPB, dt);
                    }
                }

                // Save
                if (DtMirrorData != null && DtMirrorData.Rows.Count == 1)
                {
                    foreach (ZWEntTrans_MirrorRow row in DtMirrorData)
                    {
                        // Picker names are mapped back to point ids.
                        row.FromPoint = cboFromPoint.GetPointId(cboFromPoint.Text);
                        row.ToPoint = cboToPoint.GetPointId(cboToPoint.Text);
                        row.bEraseOld = (chkbEraseOld.Checked) ? 1 : 0;
                        bool bIsBlock = (chkIsBlock.Checked) ? true : false;
                        int nIsGroup = (chkIsGroup.Checked) ? 1 : 0;
                        int nIsHide = (chkIsHide.Checked) ? 1 : 0;

                        // Packs the three boxes into the mask that ShowEntity unpacks: block adds
                        // 1, group adds 2 and hide adds 4. For example, group and hide checked
                        // gives 2 + 4 = 6.
                        int nOut = 0;
                        if (bIsBlock == true)
                            nOut = nOut + 1;

                        if (nIsGroup == 1)
                            nOut = nOut + 2;

                        if (nIsHide == 1)
                            nOut = nOut + 4;

                        row.OutOption = nOut;

                        SPBHelper.UpdateEntityTrans_Mirror(e.fileNameSPB, row);
                    }

                    // The table keeps its row after writing, so a second save without a new
                    // ShowEntity writes the options again.
                    DtMirrorData.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Saves without an event argument, using the entity and file kept by the last ShowEntity;
        /// does nothing if none was shown. Exceptions are shown in a message box.
        /// </summary>
        public override void SaveEntity()
        {
            try
            {
                if (entityTreeNodeInfo == null || entityTreeNodeInfo.entityRow == null)
                {
                    return;
                }

                // The point check runs before anything is written, so an empty picker leaves the
                // stored data unchanged.
                if (baseCheck() == false)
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

        #region Private Func

        /// <summary>
        /// Requires text in both pickers. The from picker is checked first, so at most one message
        /// is shown per call.
        /// </summary>
        private bool baseCheck()
        {
            if (cboFromPoint.Text == string.Empty)
            {
                MessageBox.Show(CtrlResources.StringEntityError);
                return false;
            }
            if (cboToPoint.Text == string.Empty)
            {
                MessageBox.Show(CtrlResources.StringEntityError);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes for the entity and file kept by the last ShowEntity, so entityTreeNodeInfo must
        /// be set before it is called, as SaveEntity ensures.
        /// </summary>
        private void baseSaveEntity()
        {
            ArrayList ArrList = ucSelectEntity.GetRefEntityId();

            if (ArrList.Count <= 0)
            {
                string strEnttyName = entityTreeNodeInfo.entityRow.Name;
                MessageBox.Show(String.Format("{0}" + CtrlResources.Message13, strEnttyName));
                return;
            }

            // save EntityLIst
            SPBHelper.DeleteEntityIdList(entityTreeNodeInfo.fileNameSPB, entityTreeNodeInfo.entityRow, ucSelectEntity.EntityListId);
            // Delete-then-write of the entity list, as in OnSaveEntity; negative ids are skipped.
            for (int i = 0; i < ArrList.Count; i++)
            {
                int nRefEntityId = Int32.Parse(ArrList[i].ToString());
                if (nRefEntityId >= 0)
                {
                    ZWEntityIdListDataTable dt = new ZWEntityIdListDataTable();
                    ZWEntityIdListRow row = dt.NewZWEntityIdListRow();
                    row.PartID = entityTreeNodeInfo.entityRow.PartID;
                    row.EntityID = entityTreeNodeInfo.entityRow.EntityID;
                    row.EntityListID = 0; // empty
                    row.RefEntityIDs = nRefEntityId;

                    dt.AddZWEntityIdListRow(row);
                    SPBHelper.UpdateEntityIdList(entityTreeNodeInfo.fileNameSPB, dt);
                }
            }

            // Save
            if (DtMirrorData != null && DtMirrorData.Rows.Count == 1)
            {
                // With an empty table only the entity list is saved. With one row the options are
                // written as well.
                foreach (ZWEntTrans_MirrorRow row in DtMirrorData)
                {
                    row.FromPoint = cboFromPoint.GetPointId(cboFromPoint.Text);
                    row.ToPoint = cboToPoint.GetPointId(cboToPoint.Text);
                    row.bEraseOld = (chkbEraseOld.Checked) ? 1 : 0;
                    bool bIsBlock = (chkIsBlock.Checked) ? true : false;
                    int nIsGroup = (chkIsGroup.Checked) ? 1 : 0;
                    int nIsHide = (chkIsHide.Checked) ? 1 : 0;

                    int nOut = 0;
                    if (bIsBlock == true)
                        nOut = nOut + 1;

                    if (nIsGroup == 1)
                        nOut = nOut + 2;

                    if (nIsHide == 1)
                        nOut = nOut + 4;

                    // For example, block alone gives 1 and all three boxes give 7.
                    row.OutOption = nOut;

                    SPBHelper.UpdateEntityTrans_Mirror(entityTreeNodeInfo.fileNameSPB, row);
                }

                // Commits the edits in memory so the row reads as unchanged; the row itself stays
                // in the table for the next save.
                DtMirrorData.AcceptChanges();
            }
        }

        #endregion

        #region 系统自带函数
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the container that the point pickers and the entity tree were created with,
            // then the base control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Passed to the pickers and the entity tree when they are created, and released in
        /// Dispose.
        /// </summary>
        private IContainer components;
        private CheckBox chkIsHide;
        private CheckBox chkIsGroup;
        private CheckBox chkIsBlock;
        private CheckBox chkbEraseOld;
        private Label lblSecondPoint;
        private Label lblFirstPoint;
        private CompPointsTreeviewCombox cboToPoint;
        private CompEntityTreeByOrder lsvtCanBeSelected;
        private CompPointsTreeviewCombox cboFromPoint;
        /// <summary>
        /// ShowEntity hands it the stored list id, and both save paths read the chosen ids from
        /// GetRefEntityId.
        /// </summary>
        private UCSelectEntity ucSelectEntity;
        /// <summary>
        /// Creates the controls and applies their layout and text from this class's resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEntityTransformMirror));
            this.chkIsHide = new System.Windows.Forms.CheckBox();
            this.chkIsGroup = new System.Windows.Forms.CheckBox();
            this.chkIsBlock = new System.Windows.Forms.CheckBox();
            this.chkbEraseOld = new System.Windows.Forms.CheckBox();
            this.lblSecondPoint = new System.Windows.Forms.Label();
            this.lblFirstPoint = new System.Windows.Forms.Label();
            this.cboToPoint = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
            this.lsvtCanBeSelected = new Welmedor.PartBuilder.Ctrl.CompEntityTreeByOrder(this.components);
            this.cboFromPoint = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
            this.ucSelectEntity = new Welmedor.PartBuilder.Ctrl.UCSelectEntity();
            this.SuspendLayout();
            // 
            // chkIsHide
            // 
            resources.ApplyResources(this.chkIsHide, "chkIsHide");
            this.chkIsHide.Name = "chkIsHide";
            this.chkIsHide.UseVisualStyleBackColor = true;
            // 
            // chkIsGroup
            // 
            resources.ApplyResources(this.chkIsGroup, "chkIsGroup");
            this.chkIsGroup.Name = "chkIsGroup";
            this.chkIsGroup.UseVisualStyleBackColor = true;
            // 
            // chkIsBlock
            // 
            resources.ApplyResources(this.chkIsBlock, "chkIsBlock");
            this.chkIsBlock.Name = "chkIsBlock";
            this.chkIsBlock.UseVisualStyleBackColor = true;
            // 
            // chkbEraseOld
            // 
            resources.ApplyResources(this.chkbEraseOld, "chkbEraseOld");
            this.chkbEraseOld.Name = "chkbEraseOld";
            this.chkbEraseOld.UseVisualStyleBackColor = true;
            // 
            // lblSecondPoint
            // 
            resources.ApplyResources(this.lblSecondPoint, "lblSecondPoint");
            this.lblSecondPoint.Name = "lblSecondPoint";
            // 
            // lblFirstPoint
            // 
            resources.ApplyResources(this.lblFirstPoint, "lblFirstPoint");
            this.lblFirstPoint.Name = "lblFirstPoint";
            // 
            // cboToPoint
            // 
            resources.ApplyResources(this.cboToPoint, "cboToPoint");
            this.cboToPoint.FormattingEnabled = true;
            this.cboToPoint.Name = "cboToPoint";
            this.cboToPoint.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboToPoint.PointFilter")));
            this.cboToPoint.PointName = "";
            this.cboToPoint.RootName = null;
            // 
            // lsvtCanBeSelected
            // 
            resources.ApplyResources(this.lsvtCanBeSelected, "lsvtCanBeSelected");
            this.lsvtCanBeSelected.EntityNodeInfo = null;
            this.lsvtCanBeSelected.EntityType = ((System.Collections.ArrayList)(resources.GetObject("lsvtCanBeSelected.EntityType")));
            this.lsvtCanBeSelected.MoveTreeNode = null;
            this.lsvtCanBeSelected.Name = "lsvtCanBeSelected";
            this.lsvtCanBeSelected.NodeParent = null;
            // 
            // cboFromPoint
            // 
            resources.ApplyResources(this.cboFromPoint, "cboFromPoint");
            this.cboFromPoint.FormattingEnabled = true;
            this.cboFromPoint.Name = "cboFromPoint";
            this.cboFromPoint.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboFromPoint.PointFilter")));
            this.cboFromPoint.PointName = "";
            this.cboFromPoint.RootName = null;
            // 
            // ucSelectEntity
            // 
            resources.ApplyResources(this.ucSelectEntity, "ucSelectEntity");
            this.ucSelectEntity.EntityId = -1;
            this.ucSelectEntity.EntityListId = -1;
            this.ucSelectEntity.Name = "ucSelectEntity";
            this.ucSelectEntity.PartID = -1;
            this.ucSelectEntity.Position = -1;
            this.ucSelectEntity.RefEntityId = ((System.Collections.ArrayList)(resources.GetObject("ucSelectEntity.RefEntityId")));
            this.ucSelectEntity.SPBFile = "";
            // 
            // UCEntityTransformMirror
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkIsHide);
            this.Controls.Add(this.chkIsGroup);
            this.Controls.Add(this.chkIsBlock);
            this.Controls.Add(this.chkbEraseOld);
            this.Controls.Add(this.lblSecondPoint);
            this.Controls.Add(this.lblFirstPoint);
            this.Controls.Add(this.cboToPoint);
            this.Controls.Add(this.cboFromPoint);
            this.Controls.Add(this.ucSelectEntity);
            this.Name = "UCEntityTransformMirror";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
