namespace Welmedor.PartBuilder.Ctrl
{
    partial class UCEntityBaseInfo
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEntityBaseInfo));
            this.lblLayer = new System.Windows.Forms.Label();
            this.cboEntityLayer = new System.Windows.Forms.ComboBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtEntityName = new System.Windows.Forms.TextBox();
            this.lblType = new System.Windows.Forms.Label();
            this.txtEntityType = new System.Windows.Forms.TextBox();
            this.chkIsAssist = new System.Windows.Forms.CheckBox();
            this.chkIsMatchProp = new System.Windows.Forms.CheckBox();
            this.lblCondition = new System.Windows.Forms.Label();
            this.txtFilterExp = new System.Windows.Forms.TextBox();
            this.btnFilterExp = new System.Windows.Forms.Button();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtEntityDescription = new System.Windows.Forms.TextBox();
            this.lblEntityLabel = new System.Windows.Forms.Label();
            this.cboEntityFlag = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblLayer
            // 
            resources.ApplyResources(this.lblLayer, "lblLayer");
            this.lblLayer.Name = "lblLayer";
            // 
            // cboEntityLayer
            // 
            resources.ApplyResources(this.cboEntityLayer, "cboEntityLayer");
            this.cboEntityLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEntityLayer.FormattingEnabled = true;
            this.cboEntityLayer.Name = "cboEntityLayer";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // txtEntityName
            // 
            resources.ApplyResources(this.txtEntityName, "txtEntityName");
            this.txtEntityName.Name = "txtEntityName";
            // 
            // lblType
            // 
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.Name = "lblType";
            // 
            // txtEntityType
            // 
            resources.ApplyResources(this.txtEntityType, "txtEntityType");
            this.txtEntityType.Name = "txtEntityType";
            this.txtEntityType.ReadOnly = true;
            // 
            // chkIsAssist
            // 
            resources.ApplyResources(this.chkIsAssist, "chkIsAssist");
            this.chkIsAssist.Name = "chkIsAssist";
            this.chkIsAssist.UseVisualStyleBackColor = true;
            // 
            // chkIsMatchProp
            // 
            resources.ApplyResources(this.chkIsMatchProp, "chkIsMatchProp");
            this.chkIsMatchProp.Name = "chkIsMatchProp";
            this.chkIsMatchProp.UseVisualStyleBackColor = true;
            // 
            // lblCondition
            // 
            resources.ApplyResources(this.lblCondition, "lblCondition");
            this.lblCondition.Name = "lblCondition";
            // 
            // txtFilterExp
            // 
            resources.ApplyResources(this.txtFilterExp, "txtFilterExp");
            this.txtFilterExp.Name = "txtFilterExp";
            // 
            // btnFilterExp
            // 
            resources.ApplyResources(this.btnFilterExp, "btnFilterExp");
            this.btnFilterExp.Name = "btnFilterExp";
            this.btnFilterExp.UseVisualStyleBackColor = true;
            this.btnFilterExp.Click += new System.EventHandler(this.btnFilterExp_Click);
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // txtEntityDescription
            // 
            resources.ApplyResources(this.txtEntityDescription, "txtEntityDescription");
            this.txtEntityDescription.Name = "txtEntityDescription";
            // 
            // lblEntityLabel
            // 
            resources.ApplyResources(this.lblEntityLabel, "lblEntityLabel");
            this.lblEntityLabel.Name = "lblEntityLabel";
            // 
            // cboEntityFlag
            // 
            resources.ApplyResources(this.cboEntityFlag, "cboEntityFlag");
            this.cboEntityFlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEntityFlag.FormattingEnabled = true;
            this.cboEntityFlag.Name = "cboEntityFlag";
            // 
            // UCEntityBaseInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboEntityFlag);
            this.Controls.Add(this.lblEntityLabel);
            this.Controls.Add(this.txtEntityDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.btnFilterExp);
            this.Controls.Add(this.txtFilterExp);
            this.Controls.Add(this.lblCondition);
            this.Controls.Add(this.chkIsMatchProp);
            this.Controls.Add(this.chkIsAssist);
            this.Controls.Add(this.txtEntityType);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.txtEntityName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.cboEntityLayer);
            this.Controls.Add(this.lblLayer);
            this.Name = "UCEntityBaseInfo";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblLayer;
        private System.Windows.Forms.ComboBox cboEntityLayer;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtEntityName;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.TextBox txtEntityType;
        private System.Windows.Forms.CheckBox chkIsAssist;
        private System.Windows.Forms.CheckBox chkIsMatchProp;
        private System.Windows.Forms.Label lblCondition;
        private System.Windows.Forms.TextBox txtFilterExp;
        private System.Windows.Forms.Button btnFilterExp;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtEntityDescription;
        private System.Windows.Forms.Label lblEntityLabel;
        private System.Windows.Forms.ComboBox cboEntityFlag;
    }
}
