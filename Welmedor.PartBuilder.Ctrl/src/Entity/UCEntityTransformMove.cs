/*
 * A WinForms panel that edits the move record of one entity: from and to points, an erase-old
 * flag, a three-bit option mask and a selector of referenced entities. ShowEntity loads the part's
 * points and the stored record into the controls. OnAddEntity stores a default record, and
 * OnDeleteEntity removes the record and its entity list. OnSaveEntity and SaveEntity both run
 * baseCheck and then baseSaveEntity, which rewrites the entity list and copies the control values
 * into the kept row. Saves act on the entity kept by the last ShowEntity, and options are written
 * only while DtMoveData holds exactly one row.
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
    public class UCEntityTransformMove : UCEntityBase
    {
        /// <summary>
        /// Kept from the last ShowEntity and null before it. Both save paths write to its file and
        /// entity row.
        /// </summary>
        private EntityTreeNodeInfo entityTreeNodeInfo;

        /// <summary>
        /// Holds the single move record. ShowEntity replaces it, OnAddEntity rebuilds it and
        /// OnDeleteEntity empties it.
        /// </summary>
        private ZWEntTrans_MoveDataTable dtMoveData = new ZWEntTrans_MoveDataTable();
        private string spbFile = string.Empty;
        private int partId = -1;


        public UCEntityTransformMove()
        {
            InitializeComponent();
        }

        #region Get and Set

        public ZWEntTrans_MoveDataTable DtMoveData
        {
            get { return dtMoveData; }
            set { dtMoveData = value; }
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

        #endregion

        public override void ShowEntity(EntityTreeNodeInfo entityNodeInfo)
        {
            try
            {
                base.ShowEntity(entityNodeInfo);
                entityTreeNodeInfo = entityNodeInfo;
                spbFile = entityNodeInfo.fileNameSPB;
                partId = entityNodeInfo.entityRow.PartID;

                // One point table is shared by both pickers so that they offer the same points of
                // the part.
                ZWPartPointsTreeDataTable pointTable = SPBHelper.GetPartPointsTree(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);
                cboFromPoint.FillPoints(entityNodeInfo.treeNodeInfo.partRow.Name, entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID, pointTable);
                cboToPoint.FillPoints(entityNodeInfo.treeNodeInfo.partRow.Name, entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID, pointTable);

                // A null result, or one with zero or several rows, leaves the controls as they
                // were.
                DtMoveData = SPBHelper.GetEntityTrans_Move(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);
                if (DtMoveData != null && DtMoveData.Rows.Count == 1)
                {
                    foreach (ZWEntTrans_MoveRow row in DtMoveData)
                    {
                        // Positional columns: 2 is the list id, 3 and 4 are the points, 5 is the
                        // erase flag and 6 is the option mask. A value that is not an integer
                        // throws into the catch.
                        int nEntityListID = Int32.Parse(string.Format("{0}", row[2]));
                        ucSelectEntity.EntityListId = nEntityListID;

                        int nFromPoint = Int32.Parse(string.Format("{0}", row[3]));
                        int nToPoint = Int32.Parse(string.Format("{0}", row[4]));
                        int nbEraseOld = Int32.Parse(string.Format("{0}", row[5]));
                        int nOutOption = Int32.Parse(string.Format("{0}", row[6]));

                        // Ids become names here; baseSaveEntity maps them back with GetPointId.
                        cboFromPoint.Text = cboFromPoint.GetPointName(nFromPoint);
                        cboToPoint.Text = cboToPoint.GetPointName(nToPoint);
                        chkbEraseOld.Checked = (nbEraseOld == 1);

                        // Bits 1, 2 and 4 stand for block, group and hide. For example, a mask of
                        // 3 checks block and group and leaves hide clear.
                        int nIsBlock = nOutOption & 1;
                        int nIsGroup = nOutOption & 2;
                        int nIsHide = nOutOption & 4;

                        chkIsBlock.Checked = (nIsBlock == 1);
                        chkIsGroup.Checked = (nIsGroup == 2);
                        chkIsHide.Checked = (nIsHide == 4);
                    }

                    DtMoveData = DtMoveData;

                }

                // Runs whether or not a record was found, after the list id above has been set.
                ucSelectEntity.ShowEntity(entityNodeInfo);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// New entities get list id 0, point id 1 at both ends, erase off and an option mask of 0.
        /// </summary>
        public override void OnAddEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnAddEntity(sender, e);

                // Cleared so that the table holds exactly the one row the save path needs.
                DtMoveData.Clear();
                ZWEntTrans_MoveRow row = DtMoveData.NewZWEntTrans_MoveRow();
                row.PartID = e.entityRow.PartID;
                row.EntityID = e.entityRow.EntityID;
                row.EntityListID = 0;  // empty
                row.FromPoint = 1; // Origin position
                row.ToPoint = 1;   // Origin position
                row.bEraseOld = 0;
                row.OutOption = 0;

                DtMoveData.AddZWEntTrans_MoveRow(row);
                SPBHelper.UpdateTrans_Move(e.fileNameSPB, DtMoveData);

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

                SPBHelper.DeleteTrans_Move(e.fileNameSPB, e.entityRow);
                // Deletes the list under the id the selector holds, which ShowEntity took from the
                // stored record.
                SPBHelper.DeleteEntityIdList(e.fileNameSPB, e.entityRow, ucSelectEntity.EntityListId);
                // Leaves no row, so a later save writes only the entity list.
                DtMoveData.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// The event argument goes only to the base handler. The check and the write both use the
        /// entity and file kept by the last ShowEntity.
        /// </summary>
        public override void OnSaveEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnSaveEntity(sender, e);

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

        /// <summary>
        /// Exceptions are shown in a message box here, as in the event handlers.
        /// </summary>
        public override void SaveEntity()
        {
            try
            {
                // With no entity shown there is no file or row to write for.
                if (entityTreeNodeInfo == null || entityTreeNodeInfo.entityRow == null)
                {
                    return;
                }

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

        #region func

        /// <summary>
        /// Both pickers must have text. The from picker is tested first, so at most one message
        /// appears.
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
        /// Needs entityTreeNodeInfo to be set; both callers reach it only after ShowEntity.
        /// </summary>
        private void baseSaveEntity()
        {
            ArrayList ArrList = ucSelectEntity.GetRefEntityId();

            // An empty selection stops here, before the old list is deleted or any option is
            // written.
            if (ArrList.Count <= 0)
            {
                string strEnttyName = entityTreeNodeInfo.entityRow.Name;
                MessageBox.Show(String.Format("{0}" + CtrlResources.Message13, strEnttyName));
                return;
            }

            // save EntityLIst
            SPBHelper.DeleteEntityIdList(entityTreeNodeInfo.fileNameSPB, entityTreeNodeInfo.entityRow, ucSelectEntity.EntityListId);
            // The old list is deleted first, then each non-negative id is written in its own
            // one-row table; for example, ids 2 and -1 store only 2.
            for (int i = 0; i < ArrList.Count; i++)
            {
                // A non-integer entry throws after earlier ids have already been written, and the
                // options are then not saved.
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
            if (DtMoveData != null && DtMoveData.Rows.Count == 1)
            {
                // The single kept row receives the current control values.
                foreach (ZWEntTrans_MoveRow row in DtMoveData)
                {
                    row.FromPoint = cboFromPoint.GetPointId(cboFromPoint.Text);
                    row.ToPoint = cboToPoint.GetPointId(cboToPoint.Text);
                    row.bEraseOld = (chkbEraseOld.Checked) ? 1 : 0;
                    bool bIsBlock = (chkIsBlock.Checked) ? true : false;
                    int nIsGroup = (chkIsGroup.Checked) ? 1 : 0;
                    int nIsHide = (chkIsHide.Checked) ? 1 : 0;

                    // Same mask as ShowEntity reads. For example, block and hide checked gives 1 +
                    // 4 = 5.
                    int nOut = 0;
                    if (bIsBlock == true)
                        nOut = nOut + 1;

                    if (nIsGroup == 1)
                        nOut = nOut + 2;

                    if (nIsHide == 1)
                        nOut = nOut + 4;

                    row.OutOption = nOut;

                    SPBHelper.UpdateEntityTrans_Move(entityTreeNodeInfo.fileNameSPB, row);
                }

                // Kept after writing, so a later save stores options without another
                // ShowEntity.
                DtMoveData.AcceptChanges();
            }
        }
        #endregion

        #region 系统自带函数
     
        /// <summary>
        /// Disposes the container owning the pickers and the entity tree, then the base control.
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
        private CompPointsTreeviewCombox cboFromPoint;
        /// <summary>
        /// ShowEntity gives it the stored list id, and baseSaveEntity reads the chosen ids from it.
        /// </summary>
        private UCSelectEntity ucSelectEntity;
        private CompEntityTreeByOrder lsvtCanBeSelected;
        /// <summary>
        /// Builds the controls from resources. The entity tree is placed inside the selector, and
        /// the rest go directly on this panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEntityTransformMove));
            this.chkIsHide = new System.Windows.Forms.CheckBox();
            this.chkIsGroup = new System.Windows.Forms.CheckBox();
            this.chkIsBlock = new System.Windows.Forms.CheckBox();
            this.chkbEraseOld = new System.Windows.Forms.CheckBox();
            this.lblSecondPoint = new System.Windows.Forms.Label();
            this.lblFirstPoint = new System.Windows.Forms.Label();
            this.cboToPoint = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
            this.cboFromPoint = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
            this.ucSelectEntity = new Welmedor.PartBuilder.Ctrl.UCSelectEntity();
            this.lsvtCanBeSelected = new Welmedor.PartBuilder.Ctrl.CompEntityTreeByOrder(this.components);
            this.ucSelectEntity.SuspendLayout();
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
            this.ucSelectEntity.Controls.Add(this.lsvtCanBeSelected);
            this.ucSelectEntity.EntityId = -1;
            this.ucSelectEntity.EntityListId = -1;
            this.ucSelectEntity.Name = "ucSelectEntity";
            this.ucSelectEntity.PartID = -1;
            this.ucSelectEntity.Position = -1;
            this.ucSelectEntity.RefEntityId = ((System.Collections.ArrayList)(resources.GetObject("ucSelectEntity.RefEntityId")));
            this.ucSelectEntity.SPBFile = "";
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
            // UCEntityTransformMove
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
            this.Name = "UCEntityTransformMove";
            this.ucSelectEntity.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
