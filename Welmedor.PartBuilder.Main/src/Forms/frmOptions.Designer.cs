using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welmedor.PartBuilder.Main.Properties;
using Welmedor.PartBuilder.Ctrl;

namespace Welmedor.PartBuilder.Main.Forms
{
    public partial class frmOptions
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each control's layout and text are read from resources keyed by its Name, so renaming a
        /// control needs matching resource keys.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmOptions));
            this.chkHidePartAndPartTree = new CheckBox();
            this.groupBox1 = new GroupBox();
            this.chkHideSPB = new CheckBox();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.groupBox2 = new GroupBox();
            this.rdoDirectSaveCommand = new RadioButton();
            this.rdoPromptSaveCommand = new RadioButton();
            this.groupBox3 = new GroupBox();
            this.checkDelete = new CheckBox();
            this.groupBox4 = new GroupBox();
            this.btnAllBlockCancel = new Button();
            this.btnAllBlock = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkHidePartAndPartTree
            // 
            resources.ApplyResources(this.chkHidePartAndPartTree, "chkHidePartAndPartTree");
            this.chkHidePartAndPartTree.Name = "chkHidePartAndPartTree";
            this.chkHidePartAndPartTree.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.chkHideSPB);
            this.groupBox1.Controls.Add(this.chkHidePartAndPartTree);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // chkHideSPB
            // 
            resources.ApplyResources(this.chkHideSPB, "chkHideSPB");
            this.chkHideSPB.Name = "chkHideSPB";
            this.chkHideSPB.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.rdoDirectSaveCommand);
            this.groupBox2.Controls.Add(this.rdoPromptSaveCommand);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // rdoDirectSaveCommand
            // 
            resources.ApplyResources(this.rdoDirectSaveCommand, "rdoDirectSaveCommand");
            this.rdoDirectSaveCommand.Name = "rdoDirectSaveCommand";
            this.rdoDirectSaveCommand.UseVisualStyleBackColor = true;
            // 
            // rdoPromptSaveCommand
            // 
            resources.ApplyResources(this.rdoPromptSaveCommand, "rdoPromptSaveCommand");
            this.rdoPromptSaveCommand.Checked = true;
            this.rdoPromptSaveCommand.Name = "rdoPromptSaveCommand";
            this.rdoPromptSaveCommand.TabStop = true;
            this.rdoPromptSaveCommand.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.checkDelete);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // checkDelete
            // 
            resources.ApplyResources(this.checkDelete, "checkDelete");
            this.checkDelete.Name = "checkDelete";
            this.checkDelete.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.btnAllBlockCancel);
            this.groupBox4.Controls.Add(this.btnAllBlock);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // btnAllBlockCancel
            // 
            resources.ApplyResources(this.btnAllBlockCancel, "btnAllBlockCancel");
            this.btnAllBlockCancel.Name = "btnAllBlockCancel";
            this.btnAllBlockCancel.UseVisualStyleBackColor = true;
            this.btnAllBlockCancel.Click += new EventHandler(this.btnAllBlockCancel_Click);
            // 
            // btnAllBlock
            // 
            resources.ApplyResources(this.btnAllBlock, "btnAllBlock");
            this.btnAllBlock.Name = "btnAllBlock";
            this.btnAllBlock.UseVisualStyleBackColor = true;
            this.btnAllBlock.Click += new EventHandler(this.btnAllBlock_Click);
            // 
            // frmOptions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private IContainer components;
        private CheckBox chkHidePartAndPartTree;
        private GroupBox groupBox1;
        private Button btnCancel;
        private Button btnOK;
        private GroupBox groupBox2;
        private RadioButton rdoDirectSaveCommand;
        /// <summary>
        /// Starts checked, so the dialog asks before saving unless SetPromptSaveCommand changes it.
        /// </summary>
        private RadioButton rdoPromptSaveCommand;
        private GroupBox groupBox3;
        internal CheckBox chkHideSPB;
        internal CheckBox checkDelete;
        private GroupBox groupBox4;
        private Button btnAllBlock;
        private Button btnAllBlockCancel;
    }
}
