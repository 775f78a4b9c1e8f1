namespace Welmedor.PartBuilder.Ctrl.Entity
{
    partial class UCEntityDimOrdinate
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEntityDimOrdinate));
            this.cboUseXYAxis = new System.Windows.Forms.ComboBox();
            this.lbllabel5 = new System.Windows.Forms.Label();
            this.lbllabel4 = new System.Windows.Forms.Label();
            this.lbllabel3 = new System.Windows.Forms.Label();
            this.lbllabel2 = new System.Windows.Forms.Label();
            this.lbllabel1 = new System.Windows.Forms.Label();
            this.txtTextString = new System.Windows.Forms.TextBox();
            this.cboOrigin = new CompPointsTreeviewCombox(this.components);
            this.cboDefiningPoint = new CompPointsTreeviewCombox(this.components);
            this.chkIsExpression = new System.Windows.Forms.CheckBox();
            this.cboTextString = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnDimStyleAndQueryTool = new System.Windows.Forms.Button();
            this.cboTextPosition = new CompPointsTreeviewCombox(this.components);
            this.cboLeaderEndPoint = new CompPointsTreeviewCombox(this.components);
            this.SuspendLayout();
            // 
            // cboUseXYAxis
            // 
            resources.ApplyResources(this.cboUseXYAxis, "cboUseXYAxis");
            this.cboUseXYAxis.FormattingEnabled = true;
            this.cboUseXYAxis.Name = "cboUseXYAxis";
            // 
            // lbllabel5
            // 
            resources.ApplyResources(this.lbllabel5, "lbllabel5");
            this.lbllabel5.Name = "lbllabel5";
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
            // txtTextString
            // 
            resources.ApplyResources(this.txtTextString, "txtTextString");
            this.txtTextString.Name = "txtTextString";
            this.txtTextString.DoubleClick += new System.EventHandler(this.txtTextString_DoubleClick);
            // 
            // cboOrigin
            // 
            resources.ApplyResources(this.cboOrigin, "cboOrigin");
            this.cboOrigin.FormattingEnabled = true;
            this.cboOrigin.Name = "cboOrigin";
            this.cboOrigin.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboOrigin.PointFilter")));
            this.cboOrigin.PointName = "";
            this.cboOrigin.RootName = null;
            // 
            // cboDefiningPoint
            // 
            resources.ApplyResources(this.cboDefiningPoint, "cboDefiningPoint");
            this.cboDefiningPoint.FormattingEnabled = true;
            this.cboDefiningPoint.Name = "cboDefiningPoint";
            this.cboDefiningPoint.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboDefiningPoint.PointFilter")));
            this.cboDefiningPoint.PointName = "";
            this.cboDefiningPoint.RootName = null;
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
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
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
            // cboLeaderEndPoint
            // 
            resources.ApplyResources(this.cboLeaderEndPoint, "cboLeaderEndPoint");
            this.cboLeaderEndPoint.FormattingEnabled = true;
            this.cboLeaderEndPoint.Name = "cboLeaderEndPoint";
            this.cboLeaderEndPoint.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboLeaderEndPoint.PointFilter")));
            this.cboLeaderEndPoint.PointName = "";
            this.cboLeaderEndPoint.RootName = null;
            // 
            // UCEntityDimOrdinate
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtTextString);
            this.Controls.Add(this.cboOrigin);
            this.Controls.Add(this.cboDefiningPoint);
            this.Controls.Add(this.chkIsExpression);
            this.Controls.Add(this.cboTextString);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnDimStyleAndQueryTool);
            this.Controls.Add(this.cboTextPosition);
            this.Controls.Add(this.cboLeaderEndPoint);
            this.Controls.Add(this.cboUseXYAxis);
            this.Controls.Add(this.lbllabel5);
            this.Controls.Add(this.lbllabel4);
            this.Controls.Add(this.lbllabel3);
            this.Controls.Add(this.lbllabel2);
            this.Controls.Add(this.lbllabel1);
            this.Name = "UCEntityDimOrdinate";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cboUseXYAxis;
        private System.Windows.Forms.Label lbllabel5;
        private System.Windows.Forms.Label lbllabel4;
        private System.Windows.Forms.Label lbllabel3;
        private System.Windows.Forms.Label lbllabel2;
        private System.Windows.Forms.Label lbllabel1;
        private System.Windows.Forms.TextBox txtTextString;
        private CompPointsTreeviewCombox cboOrigin;
        private CompPointsTreeviewCombox cboDefiningPoint;
        private System.Windows.Forms.CheckBox chkIsExpression;
        private System.Windows.Forms.ComboBox cboTextString;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnDimStyleAndQueryTool;
        private CompPointsTreeviewCombox cboTextPosition;
        private CompPointsTreeviewCombox cboLeaderEndPoint;
    }
}
