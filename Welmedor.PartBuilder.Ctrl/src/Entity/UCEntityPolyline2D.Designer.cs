namespace Welmedor.PartBuilder.Ctrl.Entity
{
    partial class UCEntityPolyline2D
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEntityPolyline2D));
            this.grpButton = new System.Windows.Forms.GroupBox();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnLeft = new System.Windows.Forms.Button();
            this.btnRight = new System.Windows.Forms.Button();
            this.lstSelectedPoints = new System.Windows.Forms.ListBox();
            this.lstCanSelectPoints = new System.Windows.Forms.ListBox();
            this.lblSelectedPoints = new System.Windows.Forms.Label();
            this.chkClosed = new System.Windows.Forms.CheckBox();
            this.lblCanSelectPoints = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblFixedWidth = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.cboFixedWidth = new System.Windows.Forms.ComboBox();
            this.grpButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpButton
            // 
            resources.ApplyResources(this.grpButton, "grpButton");
            this.grpButton.Controls.Add(this.btnDown);
            this.grpButton.Controls.Add(this.btnUp);
            this.grpButton.Controls.Add(this.btnLeft);
            this.grpButton.Controls.Add(this.btnRight);
            this.grpButton.Name = "grpButton";
            this.grpButton.TabStop = false;
            // 
            // btnDown
            // 
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Name = "btnDown";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Name = "btnUp";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnLeft
            // 
            resources.ApplyResources(this.btnLeft, "btnLeft");
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.UseVisualStyleBackColor = true;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btnRight
            // 
            resources.ApplyResources(this.btnRight, "btnRight");
            this.btnRight.Name = "btnRight";
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // lstSelectedPoints
            // 
            resources.ApplyResources(this.lstSelectedPoints, "lstSelectedPoints");
            this.lstSelectedPoints.FormattingEnabled = true;
            this.lstSelectedPoints.Name = "lstSelectedPoints";
            // 
            // lstCanSelectPoints
            // 
            resources.ApplyResources(this.lstCanSelectPoints, "lstCanSelectPoints");
            this.lstCanSelectPoints.FormattingEnabled = true;
            this.lstCanSelectPoints.Name = "lstCanSelectPoints";
            // 
            // lblSelectedPoints
            // 
            resources.ApplyResources(this.lblSelectedPoints, "lblSelectedPoints");
            this.lblSelectedPoints.Name = "lblSelectedPoints";
            // 
            // chkClosed
            // 
            resources.ApplyResources(this.chkClosed, "chkClosed");
            this.chkClosed.Name = "chkClosed";
            this.chkClosed.UseVisualStyleBackColor = true;
            // 
            // lblCanSelectPoints
            // 
            resources.ApplyResources(this.lblCanSelectPoints, "lblCanSelectPoints");
            this.lblCanSelectPoints.Name = "lblCanSelectPoints";
            // 
            // lblType
            // 
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.Name = "lblType";
            // 
            // lblFixedWidth
            // 
            resources.ApplyResources(this.lblFixedWidth, "lblFixedWidth");
            this.lblFixedWidth.Name = "lblFixedWidth";
            // 
            // cboType
            // 
            resources.ApplyResources(this.cboType, "cboType");
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Name = "cboType";
            // 
            // cboFixedWidth
            // 
            resources.ApplyResources(this.cboFixedWidth, "cboFixedWidth");
            this.cboFixedWidth.FormattingEnabled = true;
            this.cboFixedWidth.Name = "cboFixedWidth";
            // 
            // UCEntityPolyline2D
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpButton);
            this.Controls.Add(this.lstSelectedPoints);
            this.Controls.Add(this.lstCanSelectPoints);
            this.Controls.Add(this.lblSelectedPoints);
            this.Controls.Add(this.chkClosed);
            this.Controls.Add(this.lblCanSelectPoints);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.lblFixedWidth);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.cboFixedWidth);
            this.Name = "UCEntityPolyline2D";
            this.grpButton.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpButton;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnLeft;
        private System.Windows.Forms.Button btnRight;
        private System.Windows.Forms.ListBox lstSelectedPoints;
        private System.Windows.Forms.ListBox lstCanSelectPoints;
        private System.Windows.Forms.Label lblSelectedPoints;
        private System.Windows.Forms.CheckBox chkClosed;
        private System.Windows.Forms.Label lblCanSelectPoints;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblFixedWidth;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.ComboBox cboFixedWidth;
    }
}
