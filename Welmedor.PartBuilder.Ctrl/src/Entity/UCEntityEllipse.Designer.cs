namespace Welmedor.PartBuilder.Ctrl.Entity
{
    partial class UCEntityEllipse
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        private CompPointsTreeviewCombox cboCenter;
        private CompStructureCombox cboLongRadius;
        private CompPointsTreeviewCombox cboLongRadiusVector;
        private CompStructureCombox cboShortRadius;
        private System.Windows.Forms.Label lblCenter;
        private System.Windows.Forms.Label lblLongRadius;
        private System.Windows.Forms.Label lblLongRadiusVector;
        private System.Windows.Forms.Label lblShortRadius;
        private System.Windows.Forms.GroupBox grpType;
        private System.Windows.Forms.RadioButton rdoEllipseArc;
        private System.Windows.Forms.RadioButton rdoEllipse;
        private System.Windows.Forms.GroupBox grpParams;
        private CompStructureCombox cboEndAngle;
        private CompStructureCombox cboStartAngle;
        private System.Windows.Forms.Label lblEndAngle;
        private System.Windows.Forms.Label lblStartAngle;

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

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEntityEllipse));
            this.grpParams = new System.Windows.Forms.GroupBox();
            this.cboEndAngle = new CompStructureCombox(this.components);
            this.cboStartAngle = new CompStructureCombox(this.components);
            this.lblEndAngle = new System.Windows.Forms.Label();
            this.lblStartAngle = new System.Windows.Forms.Label();
            this.grpType = new System.Windows.Forms.GroupBox();
            this.rdoEllipseArc = new System.Windows.Forms.RadioButton();
            this.rdoEllipse = new System.Windows.Forms.RadioButton();
            this.lblShortRadius = new System.Windows.Forms.Label();
            this.lblLongRadiusVector = new System.Windows.Forms.Label();
            this.lblLongRadius = new System.Windows.Forms.Label();
            this.lblCenter = new System.Windows.Forms.Label();
            this.cboShortRadius = new CompStructureCombox(this.components);
            this.cboLongRadiusVector = new CompPointsTreeviewCombox(this.components);
            this.cboLongRadius = new CompStructureCombox(this.components);
            this.cboCenter = new CompPointsTreeviewCombox(this.components);
            this.grpParams.SuspendLayout();
            this.grpType.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpParams
            // 
            resources.ApplyResources(this.grpParams, "grpParams");
            this.grpParams.Controls.Add(this.cboEndAngle);
            this.grpParams.Controls.Add(this.cboStartAngle);
            this.grpParams.Controls.Add(this.lblEndAngle);
            this.grpParams.Controls.Add(this.lblStartAngle);
            this.grpParams.Name = "grpParams";
            this.grpParams.TabStop = false;
            // 
            // cboEndAngle
            // 
            resources.ApplyResources(this.cboEndAngle, "cboEndAngle");
            this.cboEndAngle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEndAngle.FormattingEnabled = true;
            this.cboEndAngle.Name = "cboEndAngle";
            // 
            // cboStartAngle
            // 
            resources.ApplyResources(this.cboStartAngle, "cboStartAngle");
            this.cboStartAngle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStartAngle.FormattingEnabled = true;
            this.cboStartAngle.Name = "cboStartAngle";
            // 
            // lblEndAngle
            // 
            resources.ApplyResources(this.lblEndAngle, "lblEndAngle");
            this.lblEndAngle.Name = "lblEndAngle";
            // 
            // lblStartAngle
            // 
            resources.ApplyResources(this.lblStartAngle, "lblStartAngle");
            this.lblStartAngle.Name = "lblStartAngle";
            // 
            // grpType
            // 
            resources.ApplyResources(this.grpType, "grpType");
            this.grpType.Controls.Add(this.rdoEllipseArc);
            this.grpType.Controls.Add(this.rdoEllipse);
            this.grpType.Name = "grpType";
            this.grpType.TabStop = false;
            // 
            // rdoEllipseArc
            // 
            resources.ApplyResources(this.rdoEllipseArc, "rdoEllipseArc");
            this.rdoEllipseArc.Name = "rdoEllipseArc";
            this.rdoEllipseArc.TabStop = true;
            this.rdoEllipseArc.UseVisualStyleBackColor = true;
            // 
            // rdoEllipse
            // 
            resources.ApplyResources(this.rdoEllipse, "rdoEllipse");
            this.rdoEllipse.Name = "rdoEllipse";
            this.rdoEllipse.TabStop = true;
            this.rdoEllipse.UseVisualStyleBackColor = true;
            // 
            // lblShortRadius
            // 
            resources.ApplyResources(this.lblShortRadius, "lblShortRadius");
            this.lblShortRadius.Name = "lblShortRadius";
            // 
            // lblLongRadiusVector
            // 
            resources.ApplyResources(this.lblLongRadiusVector, "lblLongRadiusVector");
            this.lblLongRadiusVector.Name = "lblLongRadiusVector";
            // 
            // lblLongRadius
            // 
            resources.ApplyResources(this.lblLongRadius, "lblLongRadius");
            this.lblLongRadius.Name = "lblLongRadius";
            // 
            // lblCenter
            // 
            resources.ApplyResources(this.lblCenter, "lblCenter");
            this.lblCenter.Name = "lblCenter";
            // 
            // cboShortRadius
            // 
            resources.ApplyResources(this.cboShortRadius, "cboShortRadius");
            this.cboShortRadius.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShortRadius.FormattingEnabled = true;
            this.cboShortRadius.Name = "cboShortRadius";
            // 
            // cboLongRadiusVector
            // 
            resources.ApplyResources(this.cboLongRadiusVector, "cboLongRadiusVector");
            this.cboLongRadiusVector.FormattingEnabled = true;
            this.cboLongRadiusVector.Name = "cboLongRadiusVector";
            this.cboLongRadiusVector.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboLongRadiusVector.PointFilter")));
            this.cboLongRadiusVector.PointName = "";
            this.cboLongRadiusVector.RootName = null;
            // 
            // cboLongRadius
            // 
            resources.ApplyResources(this.cboLongRadius, "cboLongRadius");
            this.cboLongRadius.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLongRadius.FormattingEnabled = true;
            this.cboLongRadius.Name = "cboLongRadius";
            // 
            // cboCenter
            // 
            resources.ApplyResources(this.cboCenter, "cboCenter");
            this.cboCenter.FormattingEnabled = true;
            this.cboCenter.Name = "cboCenter";
            this.cboCenter.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboCenter.PointFilter")));
            this.cboCenter.PointName = "";
            this.cboCenter.RootName = null;
            // 
            // UCEntityEllipse
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpParams);
            this.Controls.Add(this.grpType);
            this.Controls.Add(this.lblShortRadius);
            this.Controls.Add(this.lblLongRadiusVector);
            this.Controls.Add(this.lblLongRadius);
            this.Controls.Add(this.lblCenter);
            this.Controls.Add(this.cboShortRadius);
            this.Controls.Add(this.cboLongRadiusVector);
            this.Controls.Add(this.cboLongRadius);
            this.Controls.Add(this.cboCenter);
            this.Name = "UCEntityEllipse";
            this.grpParams.ResumeLayout(false);
            this.grpParams.PerformLayout();
            this.grpType.ResumeLayout(false);
            this.grpType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
