/*
 * Small fixed dialog for renaming. On Load it copies TextReName into the text box, and OK copies
 * the edited text back. Because btnOK has DialogResult OK, ShowDialog returns OK after a click.
 * Closing the window any other way returns Cancel and leaves TextReName as it was.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Welmedor.PartBuilder.Ctrl.Forms
{
    public class frmRename : Form
    {
        public frmRename()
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
        private TextBox txtRename;
        private Button btnOK;
        private string textReName = string.Empty;

        public string TextReName
        {
            get { return textReName; }
            set { textReName = value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            TextReName = this.txtRename.Text;
            this.Close();
        }

        /// <summary>
        /// Runs on Load, so TextReName must be set before the form is shown for it to appear in the
        /// box.
        /// </summary>
        private void frmRename_Load(object sender, EventArgs e)
        {
            this.txtRename.Text = this.TextReName;
        }
        private void InitializeComponent()
        {
            this.txtRename = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtRename
            // 
            this.txtRename.Location = new System.Drawing.Point(12, 12);
            this.txtRename.Name = "txtRename";
            this.txtRename.Size = new System.Drawing.Size(191, 21);
            this.txtRename.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(231, 10);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmRename
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(329, 46);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtRename);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRename";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "重命名";
            this.Load += new System.EventHandler(this.frmRename_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
