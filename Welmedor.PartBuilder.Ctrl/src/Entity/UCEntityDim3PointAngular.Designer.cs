namespace Welmedor.PartBuilder.Ctrl.Entity
{
    partial class UCEntityDim3PointAngular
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEntityDim3PointAngular));
            this.cboAngleVertPoint = new CompPointsTreeviewCombox(this.components);
            this.lbllabel1 = new System.Windows.Forms.Label();
            this.txtTextString = new System.Windows.Forms.TextBox();
            this.cboTextPosition = new CompPointsTreeviewCombox(this.components);
            this.cboArcPoint = new CompPointsTreeviewCombox(this.components);
            this.cboExtLine2EndPoint = new CompPointsTreeviewCombox(this.components);
            this.cboExtLine1EndPoint = new CompPointsTreeviewCombox(this.components);
            this.chkIsExpression = new System.Windows.Forms.CheckBox();
            this.cboTextString = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDimStyleAndQueryTool = new System.Windows.Forms.Button();
            this.lbllabel2 = new System.Windows.Forms.Label();
            this.lbllabel3 = new System.Windows.Forms.Label();
            this.lbllabel4 = new System.Windows.Forms.Label();
            this.lbllabel5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cboAngleVertPoint
            // 
            resources.ApplyResources(this.cboAngleVertPoint, "cboAngleVertPoint");
            this.cboAngleVertPoint.FormattingEnabled = true;
            this.cboAngleVertPoint.Name = "cboAngleVertPoint";
            this.cboAngleVertPoint.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboAngleVertPoint.PointFilter")));
            this.cboAngleVertPoint.PointName = "";
            this.cboAngleVertPoint.RootName = null;
            // 
            // lbllabel1
            // 
            resources.ApplyResources(this.lbllabel1, "lbllabel1");
            this.lbllabel1.Name = "lbllabel1";
            // 
            // txtTextString
            // 
            resources.ApplyResources(this.txtTextString, "txtTextString");
            this.txtTextString.Name = "txtTextString";
            this.txtTextString.DoubleClick += new System.EventHandler(this.txtTextString_DoubleClick);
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
            // cboArcPoint
            // 
            resources.ApplyResources(this.cboArcPoint, "cboArcPoint");
            this.cboArcPoint.FormattingEnabled = true;
            this.cboArcPoint.Name = "cboArcPoint";
            this.cboArcPoint.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboArcPoint.PointFilter")));
            this.cboArcPoint.PointName = "";
            this.cboArcPoint.RootName = null;
            // 
            // cboExtLine2EndPoint
            // 
            resources.ApplyResources(this.cboExtLine2EndPoint, "cboExtLine2EndPoint");
            this.cboExtLine2EndPoint.FormattingEnabled = true;
            this.cboExtLine2EndPoint.Name = "cboExtLine2EndPoint";
            this.cboExtLine2EndPoint.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboExtLine2EndPoint.PointFilter")));
            this.cboExtLine2EndPoint.PointName = "";
            this.cboExtLine2EndPoint.RootName = null;
            // 
            // cboExtLine1EndPoint
            // 
            resources.ApplyResources(this.cboExtLine1EndPoint, "cboExtLine1EndPoint");
            this.cboExtLine1EndPoint.FormattingEnabled = true;
            this.cboExtLine1EndPoint.Name = "cboExtLine1EndPoint";
            this.cboExtLine1EndPoint.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboExtLine1EndPoint.PointFilter")));
            this.cboExtLine1EndPoint.PointName = "";
            this.cboExtLine1EndPoint.RootName = null;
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
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnDimStyleAndQueryTool
            // 
            resources.ApplyResources(this.btnDimStyleAndQueryTool, "btnDimStyleAndQueryTool");
            this.btnDimStyleAndQueryTool.Name = "btnDimStyleAndQueryTool";
            this.btnDimStyleAndQueryTool.UseVisualStyleBackColor = true;
            this.btnDimStyleAndQueryTool.Click += new System.EventHandler(this.btnDimStyleAndQueryTool_Click);
            // 
            // lbllabel2
            // 
            resources.ApplyResources(this.lbllabel2, "lbllabel2");
            this.lbllabel2.Name = "lbllabel2";
            // 
            // lbllabel3
            // 
            resources.ApplyResources(this.lbllabel3, "lbllabel3");
            this.lbllabel3.Name = "lbllabel3";
            // 
            // lbllabel4
            // 
            resources.ApplyResources(this.lbllabel4, "lbllabel4");
            this.lbllabel4.Name = "lbllabel4";
            // 
            // lbllabel5
            // 
            resources.ApplyResources(this.lbllabel5, "lbllabel5");
            this.lbllabel5.Name = "lbllabel5";
            // 
            // UCEntityDim3PointAngular
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtTextString);
            this.Controls.Add(this.cboTextPosition);
            this.Controls.Add(this.cboArcPoint);
            this.Controls.Add(this.cboExtLine2EndPoint);
            this.Controls.Add(this.cboExtLine1EndPoint);
            this.Controls.Add(this.chkIsExpression);
            this.Controls.Add(this.cboTextString);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnDimStyleAndQueryTool);
            this.Controls.Add(this.cboAngleVertPoint);
            this.Controls.Add(this.lbllabel5);
            this.Controls.Add(this.lbllabel4);
            this.Controls.Add(this.lbllabel3);
            this.Controls.Add(this.lbllabel2);
            this.Controls.Add(this.lbllabel1);
            this.Name = "UCEntityDim3PointAngular";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CompPointsTreeviewCombox cboAngleVertPoint;
        private System.Windows.Forms.Label lbllabel1;
        private System.Windows.Forms.TextBox txtTextString;
        private CompPointsTreeviewCombox cboTextPosition;
        private CompPointsTreeviewCombox cboArcPoint;
        private CompPointsTreeviewCombox cboExtLine2EndPoint;
        private CompPointsTreeviewCombox cboExtLine1EndPoint;
        private System.Windows.Forms.CheckBox chkIsExpression;
        private System.Windows.Forms.ComboBox cboTextString;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnDimStyleAndQueryTool;
        private System.Windows.Forms.Label lbllabel2;
        private System.Windows.Forms.Label lbllabel3;
        private System.Windows.Forms.Label lbllabel4;
        private System.Windows.Forms.Label lbllabel5;
    }
}
