using System.ComponentModel;
using System.Windows.Forms;

namespace Welmedor.PartBuilder.Ctrl
{
    partial class UCSelectPoints
    {
        private IContainer components = null;
        private System.Windows.Forms.GroupBox grpButton;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnLeft;
        private System.Windows.Forms.Button btnRight;
        private System.Windows.Forms.ListBox lstSelectedPoints;
        private System.Windows.Forms.Label lblCanSelectPoints;
        private System.Windows.Forms.Label lblSelectedPoints;
        private System.Windows.Forms.TreeView trvCanSelectPoints;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCSelectPoints));
            this.grpButton = new System.Windows.Forms.GroupBox();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnLeft = new System.Windows.Forms.Button();
            this.btnRight = new System.Windows.Forms.Button();
            this.lstSelectedPoints = new System.Windows.Forms.ListBox();
            this.lblCanSelectPoints = new System.Windows.Forms.Label();
            this.lblSelectedPoints = new System.Windows.Forms.Label();
            this.trvCanSelectPoints = new System.Windows.Forms.TreeView();
            this.grpButton.SuspendLayout();
            this.SuspendLayout();

            this.grpButton.Controls.Add(this.btnDown);
            this.grpButton.Controls.Add(this.btnUp);
            this.grpButton.Controls.Add(this.btnLeft);
            this.grpButton.Controls.Add(this.btnRight);
            resources.ApplyResources(this.grpButton, "grpButton");
            this.grpButton.Name = "grpButton";
            this.grpButton.TabStop = false;

            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Name = "btnDown";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);

            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Name = "btnUp";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);

            resources.ApplyResources(this.btnLeft, "btnLeft");
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.UseVisualStyleBackColor = true;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);

            resources.ApplyResources(this.btnRight, "btnRight");
            this.btnRight.Name = "btnRight";
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);

            this.lstSelectedPoints.FormattingEnabled = true;
            resources.ApplyResources(this.lstSelectedPoints, "lstSelectedPoints");
            this.lstSelectedPoints.Name = "lstSelectedPoints";

            resources.ApplyResources(this.lblCanSelectPoints, "lblCanSelectPoints");
            this.lblCanSelectPoints.Name = "lblCanSelectPoints";

            resources.ApplyResources(this.lblSelectedPoints, "lblSelectedPoints");
            this.lblSelectedPoints.Name = "lblSelectedPoints";

            resources.ApplyResources(this.trvCanSelectPoints, "trvCanSelectPoints");
            this.trvCanSelectPoints.Name = "trvCanSelectPoints";

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.trvCanSelectPoints);
            this.Controls.Add(this.lblSelectedPoints);
            this.Controls.Add(this.lblCanSelectPoints);
            this.Controls.Add(this.grpButton);
            this.Controls.Add(this.lstSelectedPoints);
            this.Name = "UCSelectPoints";
            this.grpButton.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
