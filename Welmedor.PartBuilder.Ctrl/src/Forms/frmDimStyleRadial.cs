/*
 * Modal dialog that picks two radial dimension styles. One choice is made among four image buttons
 * in the group grp (OutIndex 0 to 3), and the other between two image buttons in the group grp1
 * (InIndex 0 to 1). The chosen button in each group is painted red and the rest black. The caller
 * sets the two indexes, calls SetControlParameter to paint them, shows the dialog, and on OK reads
 * the indexes back. Button clicks change the colours and the matching index together, and OK or
 * Cancel set DialogResult before closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Welmedor.PartBuilder.Ctrl.Forms
{
    public class frmDimStyleRadial : Form
    {

        public frmDimStyleRadial()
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
        private System.Windows.Forms.ImageList imgimageListDimRadial5;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ImageList imgimageListDimRadial1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ImageList imgimageListDimRadial4;
        private System.Windows.Forms.ImageList imgimageListDimRadial2;
        private System.Windows.Forms.CheckBox chk;
        private System.Windows.Forms.ImageList imgimageListDimRadial3;
        private System.Windows.Forms.Button btnDimRadial4;
        private System.Windows.Forms.Button btnDimRadial5;
        private System.Windows.Forms.ImageList imgimageListDimRadial6;
        private System.Windows.Forms.Button btnDimRadial2;
        private System.Windows.Forms.Button btnDimRadial1;
        private System.Windows.Forms.GroupBox grp1;
        private System.Windows.Forms.Button btnDimRadial6;
        private System.Windows.Forms.GroupBox grp;
        private System.Windows.Forms.Button btnDimRadial3;
        /// <summary>
        /// outIndex tracks the chosen button among btnDimRadial1 to btnDimRadial4, and inIndex the
        /// chosen button between btnDimRadial5 and btnDimRadial6; both start at 0.
        /// </summary>
        private int inIndex;
        private int outIndex;

        public int InIndex
        {
            get { return inIndex; }
            set { inIndex = value; }
        }
        public int OutIndex
        {
            get { return outIndex; }
            set { outIndex = value; }
        }
        /// <summary>
        /// Paints the buttons to match the current indexes and always returns true. An index
        /// outside its range (for example OutIndex 4) matches no case, so that group's colours stay
        /// as they were. Until this method runs or a button is clicked, no button is red, even
        /// though both indexes start at 0.
        /// </summary>
        internal bool SetControlParameter()
        {
            switch (outIndex)
            {
                case 0:
                    { 
                        btnDimRadial1.BackColor = Color.Red;
                        btnDimRadial2.BackColor = Color.Black;
                        btnDimRadial3.BackColor = Color.Black;
                        btnDimRadial4.BackColor = Color.Black;
                        break;
                    }
                case 1:
                    {
                        btnDimRadial1.BackColor = Color.Black;
                        btnDimRadial2.BackColor = Color.Red;
                        btnDimRadial3.BackColor = Color.Black;
                        btnDimRadial4.BackColor = Color.Black;
                        break;
                    }
                case 2:
                    {
                        btnDimRadial1.BackColor = Color.Black;
                        btnDimRadial2.BackColor = Color.Black;
                        btnDimRadial3.BackColor = Color.Red;
                        btnDimRadial4.BackColor = Color.Black;
                        break;
                    }
                case 3:
                    {
                        btnDimRadial1.BackColor = Color.Black;
                        btnDimRadial2.BackColor = Color.Black;
                        btnDimRadial3.BackColor = Color.Black;
                        btnDimRadial4.BackColor = Color.Red;
                        break;
                    }
            }
            // Reads the InIndex property, which returns the same inIndex field, so the result is
            // the same as reading the field directly as the first switch does.
            switch (InIndex)
            {
                case 0:
                    {
                        btnDimRadial5.BackColor = Color.Red;
                        btnDimRadial6.BackColor = Color.Black;
                        break;
                    }
                case 1:
                    {
                        btnDimRadial5.BackColor = Color.Black;
                        btnDimRadial6.BackColor = Color.Red;;
                        break;
                    }
            }
            return true;
        }

        /// <summary>
        /// Each click handler below repeats one case of SetControlParameter, so a change to the
        /// colours or to the index values must be made in both places.
        /// </summary>
        private void btnDimRadial1_Click(object sender, EventArgs e)
        {
            btnDimRadial1.BackColor = Color.Red;
            btnDimRadial2.BackColor = Color.Black;
            btnDimRadial3.BackColor = Color.Black;
            btnDimRadial4.BackColor = Color.Black;
            OutIndex = 0;
        }

        private void btnDimRadial2_Click(object sender, EventArgs e)
        {
            btnDimRadial1.BackColor = Color.Black;
            btnDimRadial2.BackColor = Color.Red;
            btnDimRadial3.BackColor = Color.Black;
            btnDimRadial4.BackColor = Color.Black;
            OutIndex = 1;
        }

        private void btnDimRadial3_Click(object sender, EventArgs e)
        {
            btnDimRadial1.BackColor = Color.Black;
            btnDimRadial2.BackColor = Color.Black;
            btnDimRadial3.BackColor = Color.Red;
            btnDimRadial4.BackColor = Color.Black;
            OutIndex = 2;
        }

        private void btnDimRadial4_Click(object sender, EventArgs e)
        {
            btnDimRadial1.BackColor = Color.Black;
            btnDimRadial2.BackColor = Color.Black;
            btnDimRadial3.BackColor = Color.Black;
            btnDimRadial4.BackColor = Color.Red;
            OutIndex = 3;
        }

        /// <summary>
        /// Only buttons 5 and 6 are repainted here; the colours of buttons 1 to 4 and OutIndex are
        /// left unchanged.
        /// </summary>
        private void btnDimRadial5_Click(object sender, EventArgs e)
        {
            btnDimRadial5.BackColor = Color.Red;
            btnDimRadial6.BackColor = Color.Black;
            InIndex = 0;
        }

        private void btnDimRadial6_Click(object sender, EventArgs e)
        {
            btnDimRadial5.BackColor = Color.Black;
            btnDimRadial6.BackColor = Color.Red;
            InIndex = 1;
        }

        /// <summary>
        /// No check is made before closing; the caller takes the indexes exactly as the clicks left
        /// them.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Layout, text and images come from the form's resources. Each style button takes its
        /// picture from its own one-image list. grp holds buttons 1 to 4 and grp1 holds buttons 5
        /// and 6. No handler is attached to chk here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDimStyleRadial));
            this.imgimageListDimRadial5 = new System.Windows.Forms.ImageList(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.imgimageListDimRadial1 = new System.Windows.Forms.ImageList(this.components);
            this.btnOK = new System.Windows.Forms.Button();
            this.imgimageListDimRadial4 = new System.Windows.Forms.ImageList(this.components);
            this.imgimageListDimRadial2 = new System.Windows.Forms.ImageList(this.components);
            this.chk = new System.Windows.Forms.CheckBox();
            this.imgimageListDimRadial3 = new System.Windows.Forms.ImageList(this.components);
            this.btnDimRadial4 = new System.Windows.Forms.Button();
            this.btnDimRadial5 = new System.Windows.Forms.Button();
            this.imgimageListDimRadial6 = new System.Windows.Forms.ImageList(this.components);
            this.btnDimRadial2 = new System.Windows.Forms.Button();
            this.btnDimRadial1 = new System.Windows.Forms.Button();
            this.grp1 = new System.Windows.Forms.GroupBox();
            this.btnDimRadial6 = new System.Windows.Forms.Button();
            this.grp = new System.Windows.Forms.GroupBox();
            this.btnDimRadial3 = new System.Windows.Forms.Button();
            this.grp1.SuspendLayout();
            this.grp.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgimageListDimRadial5
            // 
            this.imgimageListDimRadial5.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgimageListDimRadial5.ImageStream")));
            this.imgimageListDimRadial5.TransparentColor = System.Drawing.Color.Transparent;
            this.imgimageListDimRadial5.Images.SetKeyName(0, "dimRadial5.bmp");
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // imgimageListDimRadial1
            // 
            this.imgimageListDimRadial1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgimageListDimRadial1.ImageStream")));
            this.imgimageListDimRadial1.TransparentColor = System.Drawing.Color.Transparent;
            this.imgimageListDimRadial1.Images.SetKeyName(0, "dimRadial1.bmp");
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // imgimageListDimRadial4
            // 
            this.imgimageListDimRadial4.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgimageListDimRadial4.ImageStream")));
            this.imgimageListDimRadial4.TransparentColor = System.Drawing.Color.Transparent;
            this.imgimageListDimRadial4.Images.SetKeyName(0, "dimRadial4.bmp");

            // 
            // imgimageListDimRadial2
            // 
            this.imgimageListDimRadial2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgimageListDimRadial2.ImageStream")));
            this.imgimageListDimRadial2.TransparentColor = System.Drawing.Color.Transparent;
            this.imgimageListDimRadial2.Images.SetKeyName(0, "dimRadial2.bmp");
            // 
            // chk
            // 
            resources.ApplyResources(this.chk, "chk");
            this.chk.Name = "chk";
            this.chk.UseVisualStyleBackColor = true;
            // 
            // imgimageListDimRadial3
            // 
            this.imgimageListDimRadial3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgimageListDimRadial3.ImageStream")));
            this.imgimageListDimRadial3.TransparentColor = System.Drawing.Color.Transparent;
            this.imgimageListDimRadial3.Images.SetKeyName(0, "dimRadial3.bmp");

            // 
            // btnDimRadial4
            // 
            resources.ApplyResources(this.btnDimRadial4, "btnDimRadial4");
            this.btnDimRadial4.ImageList = this.imgimageListDimRadial4;
            this.btnDimRadial4.Name = "btnDimRadial4";
            this.btnDimRadial4.UseVisualStyleBackColor = true;
            this.btnDimRadial4.Click += new System.EventHandler(this.btnDimRadial4_Click);
            // 
            // btnDimRadial5
            // 
            resources.ApplyResources(this.btnDimRadial5, "btnDimRadial5");
            this.btnDimRadial5.ImageList = this.imgimageListDimRadial5;
            this.btnDimRadial5.Name = "btnDimRadial5";
            this.btnDimRadial5.UseVisualStyleBackColor = true;
            this.btnDimRadial5.Click += new System.EventHandler(this.btnDimRadial5_Click);
            // 
            // imgimageListDimRadial6
            // 
            this.imgimageListDimRadial6.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgimageListDimRadial6.ImageStream")));
            this.imgimageListDimRadial6.TransparentColor = System.Drawing.Color.Transparent;
            this.imgimageListDimRadial6.Images.SetKeyName(0, "dimRadial6.bmp");
            // 
            // btnDimRadial2
            // 
            resources.ApplyResources(this.btnDimRadial2, "btnDimRadial2");
            this.btnDimRadial2.ImageList = this.imgimageListDimRadial2;
            this.btnDimRadial2.Name = "btnDimRadial2";
            this.btnDimRadial2.UseVisualStyleBackColor = true;
            this.btnDimRadial2.Click += new System.EventHandler(this.btnDimRadial2_Click);
            // 
            // btnDimRadial1
            // 
            resources.ApplyResources(this.btnDimRadial1, "btnDimRadial1");
            this.btnDimRadial1.BackColor = System.Drawing.SystemColors.Control;
            this.btnDimRadial1.ImageList = this.imgimageListDimRadial1;
            this.btnDimRadial1.Name = "btnDimRadial1";
            this.btnDimRadial1.UseVisualStyleBackColor = false;
            this.btnDimRadial1.Click += new System.EventHandler(this.btnDimRadial1_Click);
            // 
            // grp1
            // 
            resources.ApplyResources(this.grp1, "grp1");
            this.grp1.Controls.Add(this.btnDimRadial6);
            this.grp1.Controls.Add(this.btnDimRadial5);
            this.grp1.Name = "grp1";
            this.grp1.TabStop = false;
            // 
            // btnDimRadial6
            // 
            resources.ApplyResources(this.btnDimRadial6, "btnDimRadial6");
            this.btnDimRadial6.ImageList = this.imgimageListDimRadial6;
            this.btnDimRadial6.Name = "btnDimRadial6";
            this.btnDimRadial6.UseVisualStyleBackColor = true;
            this.btnDimRadial6.Click += new System.EventHandler(this.btnDimRadial6_Click);
            // 
            // grp
            // 
            resources.ApplyResources(this.grp, "grp");
            this.grp.Controls.Add(this.btnDimRadial4);
            this.grp.Controls.Add(this.btnDimRadial3);
            this.grp.Controls.Add(this.btnDimRadial2);
            this.grp.Controls.Add(this.btnDimRadial1);
            this.grp.Name = "grp";
            this.grp.TabStop = false;
            // 
            // btnDimRadial3
            // 
            resources.ApplyResources(this.btnDimRadial3, "btnDimRadial3");
            this.btnDimRadial3.ImageList = this.imgimageListDimRadial3;
            this.btnDimRadial3.Name = "btnDimRadial3";
            this.btnDimRadial3.UseVisualStyleBackColor = true;
            this.btnDimRadial3.Click += new System.EventHandler(this.btnDimRadial3_Click);
            // 
            // frmDimStyleRadial
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chk);
            this.Controls.Add(this.grp1);
            this.Controls.Add(this.grp);
            this.Name = "frmDimStyleRadial";
            this.grp1.ResumeLayout(false);
            this.grp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
