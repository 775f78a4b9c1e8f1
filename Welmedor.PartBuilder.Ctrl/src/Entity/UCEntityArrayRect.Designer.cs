namespace Welmedor.PartBuilder.Ctrl.Entity
{
    partial class UCEntityArrayRect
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEntityArrayRect));
            this.chkIsHide = new System.Windows.Forms.CheckBox();
            this.chkIsGroup = new System.Windows.Forms.CheckBox();
            this.chkIsBlock = new System.Windows.Forms.CheckBox();
            this.cboColumnSpace = new CompStructureCombox(this.components);
            this.cboRowSpace = new CompStructureCombox(this.components);
            this.cboArrayAngle = new CompStructureCombox(this.components);
            this.cboColumnNumber = new CompStructureCombox(this.components);
            this.cboRowNumber = new CompStructureCombox(this.components);
            this.ucSelectEntity = new UCSelectEntity();
            this.compEntityTreeview1 = new CompEntityTreeByOrder(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblSecondPoint = new System.Windows.Forms.Label();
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
            // cboColumnSpace
            // 
            resources.ApplyResources(this.cboColumnSpace, "cboColumnSpace");
            this.cboColumnSpace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColumnSpace.FormattingEnabled = true;
            this.cboColumnSpace.Name = "cboColumnSpace";
            // 
            // cboRowSpace
            // 
            resources.ApplyResources(this.cboRowSpace, "cboRowSpace");
            this.cboRowSpace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRowSpace.FormattingEnabled = true;
            this.cboRowSpace.Name = "cboRowSpace";
            // 
            // cboArrayAngle
            // 
            resources.ApplyResources(this.cboArrayAngle, "cboArrayAngle");
            this.cboArrayAngle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboArrayAngle.FormattingEnabled = true;
            this.cboArrayAngle.Name = "cboArrayAngle";
            // 
            // cboColumnNumber
            // 
            resources.ApplyResources(this.cboColumnNumber, "cboColumnNumber");
            this.cboColumnNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColumnNumber.FormattingEnabled = true;
            this.cboColumnNumber.Name = "cboColumnNumber";
            // 
            // cboRowNumber
            // 
            resources.ApplyResources(this.cboRowNumber, "cboRowNumber");
            this.cboRowNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRowNumber.FormattingEnabled = true;
            this.cboRowNumber.Name = "cboRowNumber";
            // 
            // ucSelectEntity
            // 
            resources.ApplyResources(this.ucSelectEntity, "ucSelectEntity");
            this.ucSelectEntity.Controls.Add(this.compEntityTreeview1);
            this.ucSelectEntity.EntityId = -1;
            this.ucSelectEntity.EntityListId = -1;
            this.ucSelectEntity.Name = "ucSelectEntity";
            this.ucSelectEntity.PartID = -1;
            this.ucSelectEntity.Position = -1;
            this.ucSelectEntity.RefEntityId = ((System.Collections.ArrayList)(resources.GetObject("ucSelectEntity.RefEntityId")));
            this.ucSelectEntity.SPBFile = "";
            // 
            // compEntityTreeview1
            // 
            resources.ApplyResources(this.compEntityTreeview1, "compEntityTreeview1");
            this.compEntityTreeview1.EntityNodeInfo = null;
            this.compEntityTreeview1.EntityType = ((System.Collections.ArrayList)(resources.GetObject("compEntityTreeview1.EntityType")));
            this.compEntityTreeview1.MoveTreeNode = null;
            this.compEntityTreeview1.Name = "compEntityTreeview1";
            this.compEntityTreeview1.NodeParent = null;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblSecondPoint
            // 
            resources.ApplyResources(this.lblSecondPoint, "lblSecondPoint");
            this.lblSecondPoint.Name = "lblSecondPoint";
            // 
            // UCEntityArrayRect
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucSelectEntity);
            this.Controls.Add(this.chkIsHide);
            this.Controls.Add(this.chkIsGroup);
            this.Controls.Add(this.chkIsBlock);
            this.Controls.Add(this.cboColumnSpace);
            this.Controls.Add(this.cboRowSpace);
            this.Controls.Add(this.cboArrayAngle);
            this.Controls.Add(this.cboColumnNumber);
            this.Controls.Add(this.cboRowNumber);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblSecondPoint);
            this.Name = "UCEntityArrayRect";
            this.ucSelectEntity.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSecondPoint;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private CompStructureCombox cboColumnNumber;
        private CompEntityTreeByOrder compEntityTreeview1;
        private CompStructureCombox cboRowNumber;
        private UCSelectEntity ucSelectEntity;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private CompStructureCombox cboArrayAngle;
        private CompStructureCombox cboRowSpace;
        private CompStructureCombox cboColumnSpace;
        private System.Windows.Forms.CheckBox chkIsHide;
        private System.Windows.Forms.CheckBox chkIsGroup;
        private System.Windows.Forms.CheckBox chkIsBlock;
    }
}
