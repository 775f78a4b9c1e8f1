/*
 * Borderless dialog for picking one point from a CompPointsTreeviewCombox list. The caller sets
 * RootName, SPBFile, PartId and PointName, calls ShowParams to prefill the text and fill the list,
 * and then shows the form. OK turns the current text into an id through the combo box and closes
 * with OK only when that id is above 0. Cancel closes with Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Welmedor.PartBuilder.Ctrl.Forms
{
    public class frmPointsTreeviewCombox : Form
    {
        public frmPointsTreeviewCombox()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private string rootName = string.Empty;
        private string spbFile = string.Empty;
        private int partId;
        private string pointName = string.Empty;
        /// <summary>
        /// Starts at -1 so that, before OK is pressed, the id is not read as a chosen point.
        /// </summary>
        private int pointId = -1;
        private CompPointsTreeviewCombox cboPoints;

        public string RootName
        {
            get { return rootName; }
            set { rootName = value; }
        }
        public string SPBFile
        {
            get { return spbFile; }
            set { spbFile = value; }
        }
        public int PartId
        {
            get { return partId; }
            set { partId = value; }
        }
        public string PointName
        {
            get { return pointName; }
            set { pointName = value; }
        }
        public int PointId
        {
            get { return pointId; }
            set { pointId = value; }
        }
        /// <summary>
        /// Sets the text before filling the list from the root name, file and part id, and always
        /// returns true.
        /// </summary>
        public bool ShowParams()
        {
            cboPoints.Text = PointName;
            cboPoints.FillPoints(RootName, SPBFile, partId);
            return true;
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            PointName = cboPoints.Text;
            PointId = cboPoints.GetPointId(PointName);
            // For an id of 0 or below the dialog stays open, but PointName and PointId already
            // hold the rejected text and its id.
            if (pointId > 0)
            {
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPointsTreeviewCombox));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cboPoints = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cboPoints
            // 
            resources.ApplyResources(this.cboPoints, "cboPoints");
            this.cboPoints.FormattingEnabled = true;
            this.cboPoints.Name = "cboPoints";
            this.cboPoints.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboPoints.PointFilter")));
            this.cboPoints.PointName = "";
            this.cboPoints.RootName = "";
            // 
            // frmPointsTreeviewCombox
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboPoints);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPointsTreeviewCombox";
            this.ResumeLayout(false);
        }

    }
}
