namespace Welmedor.PartBuilder.Ctrl.Entity
{
    partial class UCEntityArc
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEntityArc));
            this.tabArc = new System.Windows.Forms.TabControl();
            this.tabPageThreePoints = new System.Windows.Forms.TabPage();
            this.cboArcPoint = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboEndPoint1 = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
            this.cboStartPoint1 = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
            this.lblEndPoint1 = new System.Windows.Forms.Label();
            this.lblStartPoint1 = new System.Windows.Forms.Label();
            this.lblArcPoint = new System.Windows.Forms.Label();
            this.tabPageEndCenterPoint = new System.Windows.Forms.TabPage();
            this.cboCenterPoint = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
            this.grpStartEndPoint = new System.Windows.Forms.GroupBox();
            this.cboEndPoint2 = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
            this.cboStartPoint2 = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
            this.lblEndPoint2 = new System.Windows.Forms.Label();
            this.lblStartPoint2 = new System.Windows.Forms.Label();
            this.lblCenterPoint = new System.Windows.Forms.Label();
            this.tabPageAngle = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cboRadius = new Welmedor.PartBuilder.Ctrl.CompStructureCombox(this.components);
            this.cboEndAngle = new Welmedor.PartBuilder.Ctrl.CompStructureCombox(this.components);
            this.cboStartAngle = new Welmedor.PartBuilder.Ctrl.CompStructureCombox(this.components);
            this.lblRadius = new System.Windows.Forms.Label();
            this.lblEndAngle = new System.Windows.Forms.Label();
            this.lblStartAngle = new System.Windows.Forms.Label();
            this.cboCenterPoint2 = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
            this.lblCenterPoint2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoAngle = new System.Windows.Forms.RadioButton();
            this.rdoEndCenterPoint = new System.Windows.Forms.RadioButton();
            this.rdoThreePooints = new System.Windows.Forms.RadioButton();
            this.tabArc.SuspendLayout();
            this.tabPageThreePoints.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPageEndCenterPoint.SuspendLayout();
            this.grpStartEndPoint.SuspendLayout();
            this.tabPageAngle.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabArc
            // 
            resources.ApplyResources(this.tabArc, "tabArc");
            this.tabArc.Controls.Add(this.tabPageThreePoints);
            this.tabArc.Controls.Add(this.tabPageEndCenterPoint);
            this.tabArc.Controls.Add(this.tabPageAngle);
            this.tabArc.Name = "tabArc";
            this.tabArc.SelectedIndex = 0;
            // 
            // tabPageThreePoints
            // 
            resources.ApplyResources(this.tabPageThreePoints, "tabPageThreePoints");
            this.tabPageThreePoints.Controls.Add(this.cboArcPoint);
            this.tabPageThreePoints.Controls.Add(this.groupBox1);
            this.tabPageThreePoints.Controls.Add(this.lblArcPoint);
            this.tabPageThreePoints.Name = "tabPageThreePoints";
            this.tabPageThreePoints.UseVisualStyleBackColor = true;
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
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.cboEndPoint1);
            this.groupBox1.Controls.Add(this.cboStartPoint1);
            this.groupBox1.Controls.Add(this.lblEndPoint1);
            this.groupBox1.Controls.Add(this.lblStartPoint1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cboEndPoint1
            // 
            resources.ApplyResources(this.cboEndPoint1, "cboEndPoint1");
            this.cboEndPoint1.FormattingEnabled = true;
            this.cboEndPoint1.Name = "cboEndPoint1";
            this.cboEndPoint1.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboEndPoint1.PointFilter")));
            this.cboEndPoint1.PointName = "";
            this.cboEndPoint1.RootName = null;
            // 
            // cboStartPoint1
            // 
            resources.ApplyResources(this.cboStartPoint1, "cboStartPoint1");
            this.cboStartPoint1.FormattingEnabled = true;
            this.cboStartPoint1.Name = "cboStartPoint1";
            this.cboStartPoint1.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboStartPoint1.PointFilter")));
            this.cboStartPoint1.PointName = "";
            this.cboStartPoint1.RootName = null;
            // 
            // lblEndPoint1
            // 
            resources.ApplyResources(this.lblEndPoint1, "lblEndPoint1");
            this.lblEndPoint1.Name = "lblEndPoint1";
            // 
            // lblStartPoint1
            // 
            resources.ApplyResources(this.lblStartPoint1, "lblStartPoint1");
            this.lblStartPoint1.Name = "lblStartPoint1";
            // 
            // lblArcPoint
            // 
            resources.ApplyResources(this.lblArcPoint, "lblArcPoint");
            this.lblArcPoint.Name = "lblArcPoint";
            // 
            // tabPageEndCenterPoint
            // 
            resources.ApplyResources(this.tabPageEndCenterPoint, "tabPageEndCenterPoint");
            this.tabPageEndCenterPoint.Controls.Add(this.cboCenterPoint);
            this.tabPageEndCenterPoint.Controls.Add(this.grpStartEndPoint);
            this.tabPageEndCenterPoint.Controls.Add(this.lblCenterPoint);
            this.tabPageEndCenterPoint.Name = "tabPageEndCenterPoint";
            this.tabPageEndCenterPoint.UseVisualStyleBackColor = true;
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
            // grpStartEndPoint
            // 
            resources.ApplyResources(this.grpStartEndPoint, "grpStartEndPoint");
            this.grpStartEndPoint.Controls.Add(this.cboEndPoint2);
            this.grpStartEndPoint.Controls.Add(this.cboStartPoint2);
            this.grpStartEndPoint.Controls.Add(this.lblEndPoint2);
            this.grpStartEndPoint.Controls.Add(this.lblStartPoint2);
            this.grpStartEndPoint.Name = "grpStartEndPoint";
            this.grpStartEndPoint.TabStop = false;
            // 
            // cboEndPoint2
            // 
            resources.ApplyResources(this.cboEndPoint2, "cboEndPoint2");
            this.cboEndPoint2.FormattingEnabled = true;
            this.cboEndPoint2.Name = "cboEndPoint2";
            this.cboEndPoint2.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboEndPoint2.PointFilter")));
            this.cboEndPoint2.PointName = "";
            this.cboEndPoint2.RootName = null;
            // 
            // cboStartPoint2
            // 
            resources.ApplyResources(this.cboStartPoint2, "cboStartPoint2");
            this.cboStartPoint2.FormattingEnabled = true;
            this.cboStartPoint2.Name = "cboStartPoint2";
            this.cboStartPoint2.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboStartPoint2.PointFilter")));
            this.cboStartPoint2.PointName = "";
            this.cboStartPoint2.RootName = null;
            // 
            // lblEndPoint2
            // 
            resources.ApplyResources(this.lblEndPoint2, "lblEndPoint2");
            this.lblEndPoint2.Name = "lblEndPoint2";
            // 
            // lblStartPoint2
            // 
            resources.ApplyResources(this.lblStartPoint2, "lblStartPoint2");
            this.lblStartPoint2.Name = "lblStartPoint2";
            // 
            // lblCenterPoint
            // 
            resources.ApplyResources(this.lblCenterPoint, "lblCenterPoint");
            this.lblCenterPoint.Name = "lblCenterPoint";
            // 
            // tabPageAngle
            // 
            resources.ApplyResources(this.tabPageAngle, "tabPageAngle");
            this.tabPageAngle.Controls.Add(this.groupBox4);
            this.tabPageAngle.Controls.Add(this.cboCenterPoint2);
            this.tabPageAngle.Controls.Add(this.lblCenterPoint2);
            this.tabPageAngle.Name = "tabPageAngle";
            this.tabPageAngle.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.cboRadius);
            this.groupBox4.Controls.Add(this.cboEndAngle);
            this.groupBox4.Controls.Add(this.cboStartAngle);
            this.groupBox4.Controls.Add(this.lblRadius);
            this.groupBox4.Controls.Add(this.lblEndAngle);
            this.groupBox4.Controls.Add(this.lblStartAngle);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // cboRadius
            // 
            resources.ApplyResources(this.cboRadius, "cboRadius");
            this.cboRadius.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRadius.FormattingEnabled = true;
            this.cboRadius.Name = "cboRadius";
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
            // lblRadius
            // 
            resources.ApplyResources(this.lblRadius, "lblRadius");
            this.lblRadius.Name = "lblRadius";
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
            // cboCenterPoint2
            // 
            resources.ApplyResources(this.cboCenterPoint2, "cboCenterPoint2");
            this.cboCenterPoint2.FormattingEnabled = true;
            this.cboCenterPoint2.Name = "cboCenterPoint2";
            this.cboCenterPoint2.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboCenterPoint2.PointFilter")));
            this.cboCenterPoint2.PointName = "";
            this.cboCenterPoint2.RootName = null;
            // 
            // lblCenterPoint2
            // 
            resources.ApplyResources(this.lblCenterPoint2, "lblCenterPoint2");
            this.lblCenterPoint2.Name = "lblCenterPoint2";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.rdoAngle);
            this.groupBox2.Controls.Add(this.rdoEndCenterPoint);
            this.groupBox2.Controls.Add(this.rdoThreePooints);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // rdoAngle
            // 
            resources.ApplyResources(this.rdoAngle, "rdoAngle");
            this.rdoAngle.Name = "rdoAngle";
            this.rdoAngle.UseVisualStyleBackColor = true;
            this.rdoAngle.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // rdoEndCenterPoint
            // 
            resources.ApplyResources(this.rdoEndCenterPoint, "rdoEndCenterPoint");
            this.rdoEndCenterPoint.Name = "rdoEndCenterPoint";
            this.rdoEndCenterPoint.UseVisualStyleBackColor = true;
            this.rdoEndCenterPoint.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // rdoThreePooints
            // 
            resources.ApplyResources(this.rdoThreePooints, "rdoThreePooints");
            this.rdoThreePooints.Checked = true;
            this.rdoThreePooints.Name = "rdoThreePooints";
            this.rdoThreePooints.TabStop = true;
            this.rdoThreePooints.UseVisualStyleBackColor = true;
            this.rdoThreePooints.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // UCEntityArc
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.tabArc);
            this.Name = "UCEntityArc";
            this.tabArc.ResumeLayout(false);
            this.tabPageThreePoints.ResumeLayout(false);
            this.tabPageThreePoints.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPageEndCenterPoint.ResumeLayout(false);
            this.tabPageEndCenterPoint.PerformLayout();
            this.grpStartEndPoint.ResumeLayout(false);
            this.grpStartEndPoint.PerformLayout();
            this.tabPageAngle.ResumeLayout(false);
            this.tabPageAngle.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabArc;
        private System.Windows.Forms.TabPage tabPageThreePoints;
        private Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox cboArcPoint;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblEndPoint1;
        private System.Windows.Forms.Label lblStartPoint1;
        private System.Windows.Forms.Label lblArcPoint;
        private System.Windows.Forms.TabPage tabPageEndCenterPoint;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rdoAngle;
        private System.Windows.Forms.RadioButton rdoEndCenterPoint;
        private System.Windows.Forms.RadioButton rdoThreePooints;
        private Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox cboEndPoint1;
        private Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox cboStartPoint1;
        private Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox cboCenterPoint;
        private System.Windows.Forms.GroupBox grpStartEndPoint;
        private Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox cboEndPoint2;
        private Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox cboStartPoint2;
        private System.Windows.Forms.Label lblEndPoint2;
        private System.Windows.Forms.Label lblStartPoint2;
        private System.Windows.Forms.Label lblCenterPoint;
        private System.Windows.Forms.TabPage tabPageAngle;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lblRadius;
        private System.Windows.Forms.Label lblEndAngle;
        private System.Windows.Forms.Label lblStartAngle;
        private Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox cboCenterPoint2;
        private System.Windows.Forms.Label lblCenterPoint2;
        private Welmedor.PartBuilder.Ctrl.CompStructureCombox cboRadius;
        private Welmedor.PartBuilder.Ctrl.CompStructureCombox cboEndAngle;
        private Welmedor.PartBuilder.Ctrl.CompStructureCombox cboStartAngle;
    }
}
