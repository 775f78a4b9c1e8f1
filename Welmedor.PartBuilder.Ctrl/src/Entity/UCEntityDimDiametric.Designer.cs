namespace Welmedor.PartBuilder.Ctrl.Entity
{
    partial class UCEntityDimDiametric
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

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEntityDimDiametric));
            this.txtTextString = new System.Windows.Forms.TextBox();
            this.chkIsExpression = new System.Windows.Forms.CheckBox();
            this.cboTextString = new System.Windows.Forms.ComboBox();
            this.lblDimensionText = new System.Windows.Forms.Label();
            this.lbllabel4 = new System.Windows.Forms.Label();
            this.lbllabel2 = new System.Windows.Forms.Label();
            this.lbllabel1 = new System.Windows.Forms.Label();
            this.btnDimStyleAndQueryTool = new System.Windows.Forms.Button();
            this.cboTextPosition = new CompPointsTreeviewCombox(this.components);
            this.cboCenterPoint = new CompPointsTreeviewCombox(this.components);
            this.cboRadius = new CompStructureCombox(this.components);
            this.SuspendLayout();
            // 
            // txtTextString
            // 
            resources.ApplyResources(this.txtTextString, "txtTextString");
            this.txtTextString.Name = "txtTextString";
            this.txtTextString.DoubleClick += new System.EventHandler(this.txtTextString_DoubleClick);
            // 
            // chkIsExpression
            // 
            resources.ApplyResources(this.chkIsExpression, "chkIsExpression");
            this.chkIsExpression.Name = "chkIsExpression";
            this.chkIsExpression.UseVisualStyleBackColor = true;
            // 
            // cboTextString
            // 
            resources.ApplyResources(this.cboTextString, "cboTextString");
            this.cboTextString.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTextString.FormattingEnabled = true;
            this.cboTextString.Name = "cboTextString";
            this.cboTextString.SelectedIndexChanged += new System.EventHandler(this.cboTextString_SelectedIndexChanged);
            // 
            // lblDimensionText
            // 
            resources.ApplyResources(this.lblDimensionText, "lblDimensionText");
            this.lblDimensionText.Name = "lblDimensionText";
            // 
            // lbllabel4
            // 
            resources.ApplyResources(this.lbllabel4, "lbllabel4");
            this.lbllabel4.Name = "lbllabel4";
            // 
            // lbllabel2
            // 
            resources.ApplyResources(this.lbllabel2, "lbllabel2");
            this.lbllabel2.Name = "lbllabel2";
            // 
            // lbllabel1
            // 
            resources.ApplyResources(this.lbllabel1, "lbllabel1");
            this.lbllabel1.Name = "lbllabel1";
            // 
            // btnDimStyleAndQueryTool
            // 
            resources.ApplyResources(this.btnDimStyleAndQueryTool, "btnDimStyleAndQueryTool");
            this.btnDimStyleAndQueryTool.Name = "btnDimStyleAndQueryTool";
            this.btnDimStyleAndQueryTool.UseVisualStyleBackColor = true;
            this.btnDimStyleAndQueryTool.Click += new System.EventHandler(this.btnDimStyleAndQueryTool_Click);
            // 
            // cboTextPosition
            // 
            resources.ApplyResources(this.cboTextPosition, "cboTextPosition");
            this.cboTextPosition.FormattingEnabled = true;
            this.cboTextPosition.Name = "cboTextPosition";
            this.cboTextPosition.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboTextPosition.PointFilter")));
            this.cboTextPosition.PointName = "";
            this.cboTextPosition.RootName = null;
            // 
            // cboCenterPoint
            // 
            resources.ApplyResources(this.cboCenterPoint, "cboCenterPoint");
            this.cboCenterPoint.FormattingEnabled = true;
            this.cboCenterPoint.Name = "cboCenterPoint";
            this.cboCenterPoint.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboCenterPoint.PointFilter")));
            this.cboCenterPoint.PointName = "";
            this.cboCenterPoint.RootName = null;
            // 
            // cboRadius
            // 
            resources.ApplyResources(this.cboRadius, "cboRadius");
            this.cboRadius.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRadius.FormattingEnabled = true;
            this.cboRadius.Name = "cboRadius";
            // 
            // UCEntityDimDiametric
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboRadius);
            this.Controls.Add(this.txtTextString);
            this.Controls.Add(this.cboTextPosition);
            this.Controls.Add(this.cboCenterPoint);
            this.Controls.Add(this.chkIsExpression);
            this.Controls.Add(this.cboTextString);
            this.Controls.Add(this.lblDimensionText);
            this.Controls.Add(this.lbllabel4);
            this.Controls.Add(this.lbllabel2);
            this.Controls.Add(this.lbllabel1);
            this.Controls.Add(this.btnDimStyleAndQueryTool);
            this.Name = "UCEntityDimDiametric";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtTextString;
        private CompPointsTreeviewCombox cboTextPosition;
        private CompPointsTreeviewCombox cboCenterPoint;
        private System.Windows.Forms.CheckBox chkIsExpression;
        private System.Windows.Forms.ComboBox cboTextString;
        private System.Windows.Forms.Label lblDimensionText;
        private System.Windows.Forms.Label lbllabel4;
        private System.Windows.Forms.Label lbllabel2;
        private System.Windows.Forms.Label lbllabel1;
        private System.Windows.Forms.Button btnDimStyleAndQueryTool;
        private CompStructureCombox cboRadius;
    }
}
