namespace Welmedor.PartBuilder.Ctrl.Entity
{
    partial class UCEntityDimLeader
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEntityDimLeader));
            this.chkUnderLine = new System.Windows.Forms.CheckBox();
            this.cboDimStyle = new System.Windows.Forms.ComboBox();
            this.lblDimStyle = new System.Windows.Forms.Label();
            this.lblLeaderDim = new System.Windows.Forms.Label();
            this.ucSelectPoints = new UCSelectPoints();
            this.cboAnnotationObject = new CompEntityCombox(this.components);
            this.SuspendLayout();
            // 
            // chkUnderLine
            // 
            resources.ApplyResources(this.chkUnderLine, "chkUnderLine");
            this.chkUnderLine.Name = "chkUnderLine";
            this.chkUnderLine.UseVisualStyleBackColor = true;
            // 
            // cboDimStyle
            // 
            resources.ApplyResources(this.cboDimStyle, "cboDimStyle");
            this.cboDimStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDimStyle.FormattingEnabled = true;
            this.cboDimStyle.Name = "cboDimStyle";
            // 
            // lblDimStyle
            // 
            resources.ApplyResources(this.lblDimStyle, "lblDimStyle");
            this.lblDimStyle.Name = "lblDimStyle";
            // 
            // lblLeaderDim
            // 
            resources.ApplyResources(this.lblLeaderDim, "lblLeaderDim");
            this.lblLeaderDim.Name = "lblLeaderDim";
            // 
            // ucSelectPoints
            // 
            resources.ApplyResources(this.ucSelectPoints, "ucSelectPoints");
            this.ucSelectPoints.EntityListId = -1;
            this.ucSelectPoints.Name = "ucSelectPoints";
            this.ucSelectPoints.PartId = -1;
            this.ucSelectPoints.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("ucSelectPoints.PointFilter")));
            this.ucSelectPoints.RootName = "";
            this.ucSelectPoints.SPBFile = "";
            // 
            // cboAnnotationObject
            // 
            resources.ApplyResources(this.cboAnnotationObject, "cboAnnotationObject");
            this.cboAnnotationObject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAnnotationObject.EntityType = ((System.Collections.ArrayList)(resources.GetObject("cboAnnotationObject.EntityType")));
            this.cboAnnotationObject.FormattingEnabled = true;
            this.cboAnnotationObject.Name = "cboAnnotationObject";
            // 
            // UCEntityDimLeader
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboAnnotationObject);
            this.Controls.Add(this.chkUnderLine);
            this.Controls.Add(this.cboDimStyle);
            this.Controls.Add(this.lblDimStyle);
            this.Controls.Add(this.lblLeaderDim);
            this.Controls.Add(this.ucSelectPoints);
            this.Name = "UCEntityDimLeader";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UCSelectPoints ucSelectPoints;
        private System.Windows.Forms.Label lblLeaderDim;
        private System.Windows.Forms.Label lblDimStyle;
        private System.Windows.Forms.ComboBox cboDimStyle;
        private System.Windows.Forms.CheckBox chkUnderLine;
        private CompEntityCombox cboAnnotationObject;
    }
}
