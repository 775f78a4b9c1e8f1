namespace Welmedor.PartBuilder.Ctrl.Entity {
    partial class UCEntityDim2LineAngular {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lbllabel2;		
        private System.Windows.Forms.Label lbllabel1;

        private CompPointsTreeviewCombox cboExtLine2EndPoint;
		private CompPointsTreeviewCombox cboExtLine2StartPoint;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtTextString;
		private CompPointsTreeviewCombox cboTextPosition;
		private CompPointsTreeviewCombox cboArcPoint;
		private CompPointsTreeviewCombox cboExtLine1EndPoint;
		private CompPointsTreeviewCombox cboExtLine1StartPoint;
		private System.Windows.Forms.CheckBox chkIsExpression;
		private System.Windows.Forms.ComboBox cboTextString;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnDimStyleAndQueryTool;

		private System.Windows.Forms.Label lbllabel3;		
        private System.Windows.Forms.Label lbllabel4;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEntityDim2LineAngular));
			this.txtTextString = new System.Windows.Forms.TextBox();
			this.cboTextPosition = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
			this.cboArcPoint = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
			this.cboExtLine1EndPoint = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
			this.cboExtLine1StartPoint = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
			this.chkIsExpression = new System.Windows.Forms.CheckBox();
			this.cboTextString = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btnDimStyleAndQueryTool = new System.Windows.Forms.Button();
			this.cboExtLine2EndPoint = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
			this.cboExtLine2StartPoint = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lbllabel4 = new System.Windows.Forms.Label();
			this.lbllabel3 = new System.Windows.Forms.Label();
			this.lbllabel2 = new System.Windows.Forms.Label();
			this.lbllabel1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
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
			// cboExtLine1EndPoint
			// 
			resources.ApplyResources(this.cboExtLine1EndPoint, "cboExtLine1EndPoint");
			this.cboExtLine1EndPoint.FormattingEnabled = true;
			this.cboExtLine1EndPoint.Name = "cboExtLine1EndPoint";
			this.cboExtLine1EndPoint.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboExtLine1EndPoint.PointFilter")));
			this.cboExtLine1EndPoint.PointName = "";
			this.cboExtLine1EndPoint.RootName = null;
			// 
			// cboExtLine1StartPoint
			// 
			resources.ApplyResources(this.cboExtLine1StartPoint, "cboExtLine1StartPoint");
			this.cboExtLine1StartPoint.FormattingEnabled = true;
			this.cboExtLine1StartPoint.Name = "cboExtLine1StartPoint";
			this.cboExtLine1StartPoint.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboExtLine1StartPoint.PointFilter")));
			this.cboExtLine1StartPoint.PointName = "";
			this.cboExtLine1StartPoint.RootName = null;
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
			// cboExtLine2EndPoint
			// 
			resources.ApplyResources(this.cboExtLine2EndPoint, "cboExtLine2EndPoint");
			this.cboExtLine2EndPoint.FormattingEnabled = true;
			this.cboExtLine2EndPoint.Name = "cboExtLine2EndPoint";
			this.cboExtLine2EndPoint.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboExtLine2EndPoint.PointFilter")));
			this.cboExtLine2EndPoint.PointName = "";
			this.cboExtLine2EndPoint.RootName = null;
			// 
			// cboExtLine2StartPoint
			// 
			resources.ApplyResources(this.cboExtLine2StartPoint, "cboExtLine2StartPoint");
			this.cboExtLine2StartPoint.FormattingEnabled = true;
			this.cboExtLine2StartPoint.Name = "cboExtLine2StartPoint";
			this.cboExtLine2StartPoint.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboExtLine2StartPoint.PointFilter")));
			this.cboExtLine2StartPoint.PointName = "";
			this.cboExtLine2StartPoint.RootName = null;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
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
			// UCEntityDim2LineAngular
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.txtTextString);
			this.Controls.Add(this.cboTextPosition);
			this.Controls.Add(this.cboArcPoint);
			this.Controls.Add(this.cboExtLine1EndPoint);
			this.Controls.Add(this.cboExtLine1StartPoint);
			this.Controls.Add(this.chkIsExpression);
			this.Controls.Add(this.cboTextString);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.btnDimStyleAndQueryTool);
			this.Controls.Add(this.cboExtLine2EndPoint);
			this.Controls.Add(this.cboExtLine2StartPoint);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lbllabel4);
			this.Controls.Add(this.lbllabel3);
			this.Controls.Add(this.lbllabel2);
			this.Controls.Add(this.lbllabel1);
			this.Name = "UCEntityDim2LineAngular";
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion
    }
}
