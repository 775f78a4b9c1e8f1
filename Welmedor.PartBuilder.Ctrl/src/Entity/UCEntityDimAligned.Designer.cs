namespace Welmedor.PartBuilder.Ctrl.Entity
{
    partial class UCEntityDimAligned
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEntityDimAligned));
            this.txtTextString = new System.Windows.Forms.TextBox();
            this.chkIsExpression = new System.Windows.Forms.CheckBox();
            this.cboTextString = new System.Windows.Forms.ComboBox();
            this.lblDimensionText = new System.Windows.Forms.Label();
            this.lbllabel4 = new System.Windows.Forms.Label();
            this.lbllabel3 = new System.Windows.Forms.Label();
            this.lbllabel2 = new System.Windows.Forms.Label();
            this.lbllabel1 = new System.Windows.Forms.Label();
            this.btnDimStyleAndQueryTool = new System.Windows.Forms.Button();
            this.cboTextPosition = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
            this.cboDimLinePoint = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
            this.cboExtLine2Point = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
            this.cboExtLine1Point = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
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
            // lbllabel3
            // 
            resources.ApplyResources(this.lbllabel3, "lbllabel3");
            this.lbllabel3.Name = "lbllabel3";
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
            // cboDimLinePoint
            // 
            resources.ApplyResources(this.cboDimLinePoint, "cboDimLinePoint");
            this.cboDimLinePoint.FormattingEnabled = true;
            this.cboDimLinePoint.Name = "cboDimLinePoint";
            this.cboDimLinePoint.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboDimLinePoint.PointFilter")));
            this.cboDimLinePoint.PointName = "";
            this.cboDimLinePoint.RootName = null;
            // 
            // cboExtLine2Point
            // 
            resources.ApplyResources(this.cboExtLine2Point, "cboExtLine2Point");
            this.cboExtLine2Point.FormattingEnabled = true;
            this.cboExtLine2Point.Name = "cboExtLine2Point";
            this.cboExtLine2Point.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboExtLine2Point.PointFilter")));
            this.cboExtLine2Point.PointName = "";
            this.cboExtLine2Point.RootName = null;
            // 
            // cboExtLine1Point
            // 
            resources.ApplyResources(this.cboExtLine1Point, "cboExtLine1Point");
            this.cboExtLine1Point.FormattingEnabled = true;
            this.cboExtLine1Point.Name = "cboExtLine1Point";
            this.cboExtLine1Point.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboExtLine1Point.PointFilter")));
            this.cboExtLine1Point.PointName = "";
            this.cboExtLine1Point.RootName = null;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtTextString);
            this.Controls.Add(this.cboTextPosition);
            this.Controls.Add(this.cboDimLinePoint);
            this.Controls.Add(this.cboExtLine2Point);
            this.Controls.Add(this.cboExtLine1Point);
            this.Controls.Add(this.chkIsExpression);
            this.Controls.Add(this.cboTextString);
            this.Controls.Add(this.lblDimensionText);
            this.Controls.Add(this.lbllabel4);
            this.Controls.Add(this.lbllabel3);
            this.Controls.Add(this.lbllabel2);
            this.Controls.Add(this.lbllabel1);
            this.Controls.Add(this.btnDimStyleAndQueryTool);
            this.Name = "UCEntityDimAligned";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtTextString;
        private CompPointsTreeviewCombox cboTextPosition;
        private CompPointsTreeviewCombox cboDimLinePoint;
        private CompPointsTreeviewCombox cboExtLine2Point;
        private CompPointsTreeviewCombox cboExtLine1Point;
        private System.Windows.Forms.CheckBox chkIsExpression;
        private System.Windows.Forms.ComboBox cboTextString;
        private System.Windows.Forms.Label lblDimensionText;
        private System.Windows.Forms.Label lbllabel4;
        private System.Windows.Forms.Label lbllabel3;
        private System.Windows.Forms.Label lbllabel2;
        private System.Windows.Forms.Label lbllabel1;
        private System.Windows.Forms.Button btnDimStyleAndQueryTool;
    }
}
