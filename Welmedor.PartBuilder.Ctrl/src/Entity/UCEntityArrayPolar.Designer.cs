namespace Welmedor.PartBuilder.Ctrl.Entity
{
    partial class UCEntityArrayPolar
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEntityArrayPolar));
            cboSweepAngle = new CompStructureCombox(components);
            cboItemNumber = new CompStructureCombox(components);
            chkIsHide = new System.Windows.Forms.CheckBox();
            chkIsGroup = new System.Windows.Forms.CheckBox();
            chkIsBlock = new System.Windows.Forms.CheckBox();
            chkIsRoateEachItem = new System.Windows.Forms.CheckBox();
            cboBasePoint = new CompPointsTreeviewCombox(components);
            cboCenterPoint = new CompPointsTreeviewCombox(components);
            ucSelectEntity = new UCSelectEntity();
            lsvtCanBeSelected = new CompEntityTreeByOrder(components);
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            lblSecondPoint = new System.Windows.Forms.Label();
            lblFirstPoint = new System.Windows.Forms.Label();
            ucSelectEntity.SuspendLayout();
            SuspendLayout();
            // 
            // cboSweepAngle
            // 
            resources.ApplyResources(cboSweepAngle, "cboSweepAngle");
            cboSweepAngle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboSweepAngle.FormattingEnabled = true;
            cboSweepAngle.Name = "cboSweepAngle";
            // 
            // cboItemNumber
            // 
            resources.ApplyResources(cboItemNumber, "cboItemNumber");
            cboItemNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboItemNumber.FormattingEnabled = true;
            cboItemNumber.Name = "cboItemNumber";
            // 
            // chkIsHide
            // 
            resources.ApplyResources(chkIsHide, "chkIsHide");
            chkIsHide.Name = "chkIsHide";
            chkIsHide.UseVisualStyleBackColor = true;
            // 
            // chkIsGroup
            // 
            resources.ApplyResources(chkIsGroup, "chkIsGroup");
            chkIsGroup.Name = "chkIsGroup";
            chkIsGroup.UseVisualStyleBackColor = true;
            // 
            // chkIsBlock
            // 
            resources.ApplyResources(chkIsBlock, "chkIsBlock");
            chkIsBlock.Name = "chkIsBlock";
            chkIsBlock.UseVisualStyleBackColor = true;
            // 
            // chkIsRoateEachItem
            // 
            resources.ApplyResources(chkIsRoateEachItem, "chkIsRoateEachItem");
            chkIsRoateEachItem.Name = "chkIsRoateEachItem";
            chkIsRoateEachItem.UseVisualStyleBackColor = true;
            // 
            // cboBasePoint
            // 
            resources.ApplyResources(cboBasePoint, "cboBasePoint");
            cboBasePoint.FormattingEnabled = true;
            cboBasePoint.Name = "cboBasePoint";
            cboBasePoint.PointFilter = (System.Collections.ArrayList)resources.GetObject("cboBasePoint.PointFilter");
            cboBasePoint.PointName = "";
            cboBasePoint.RootName = null;
            // 
            // cboCenterPoint
            // 
            resources.ApplyResources(cboCenterPoint, "cboCenterPoint");
            cboCenterPoint.FormattingEnabled = true;
            cboCenterPoint.Name = "cboCenterPoint";
            cboCenterPoint.PointFilter = (System.Collections.ArrayList)resources.GetObject("cboCenterPoint.PointFilter");
            cboCenterPoint.PointName = "";
            cboCenterPoint.RootName = null;
            // 
            // ucSelectEntity
            // 
            resources.ApplyResources(ucSelectEntity, "ucSelectEntity");
            ucSelectEntity.Controls.Add(lsvtCanBeSelected);
            ucSelectEntity.EntityId = -1;
            ucSelectEntity.EntityListId = -1;
            ucSelectEntity.Name = "ucSelectEntity";
            ucSelectEntity.PartID = -1;
            ucSelectEntity.Position = -1;
            ucSelectEntity.RefEntityId = (System.Collections.ArrayList)resources.GetObject("ucSelectEntity.RefEntityId");
            ucSelectEntity.SPBFile = "";
            // 
            // lsvtCanBeSelected
            // 
            resources.ApplyResources(lsvtCanBeSelected, "lsvtCanBeSelected");
            lsvtCanBeSelected.EntityNodeInfo = null;
            lsvtCanBeSelected.EntityType = (System.Collections.ArrayList)resources.GetObject("lsvtCanBeSelected.EntityType");
            lsvtCanBeSelected.MoveTreeNode = null;
            lsvtCanBeSelected.Name = "lsvtCanBeSelected";
            lsvtCanBeSelected.NodeParent = null;
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // lblSecondPoint
            // 
            resources.ApplyResources(lblSecondPoint, "lblSecondPoint");
            lblSecondPoint.Name = "lblSecondPoint";
            // 
            // lblFirstPoint
            // 
            resources.ApplyResources(lblFirstPoint, "lblFirstPoint");
            lblFirstPoint.Name = "lblFirstPoint";
            // 
            // UCEntityArrayPolar
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(cboSweepAngle);
            Controls.Add(cboItemNumber);
            Controls.Add(chkIsHide);
            Controls.Add(chkIsGroup);
            Controls.Add(chkIsBlock);
            Controls.Add(chkIsRoateEachItem);
            Controls.Add(cboBasePoint);
            Controls.Add(cboCenterPoint);
            Controls.Add(ucSelectEntity);
            Controls.Add(label1);
            Controls.Add(label2);
            Controls.Add(lblSecondPoint);
            Controls.Add(lblFirstPoint);
            Name = "UCEntityArrayPolar";
            ucSelectEntity.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblSecondPoint;
        private System.Windows.Forms.Label lblFirstPoint;
        private System.Windows.Forms.CheckBox chkIsHide;
        private System.Windows.Forms.CheckBox chkIsGroup;
        private System.Windows.Forms.CheckBox chkIsBlock;
        private System.Windows.Forms.CheckBox chkIsRoateEachItem;
        private CompPointsTreeviewCombox cboBasePoint;
        private CompEntityTreeByOrder lsvtCanBeSelected;
        private CompPointsTreeviewCombox cboCenterPoint;
        private UCSelectEntity ucSelectEntity;
        private CompStructureCombox cboItemNumber;
        private CompStructureCombox cboSweepAngle;
    }
}
