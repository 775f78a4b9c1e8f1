namespace Welmedor.PartBuilder.Ctrl.UCControl
{
    partial class UCCommonProperty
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtFileNameSPB = new System.Windows.Forms.TextBox();
            this.lbChooseSPB = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpPartProperty = new System.Windows.Forms.TabPage();
            this.compListViewExInsertPartProperty = new CompListViewExInsert();
            this.tpEntityType = new System.Windows.Forms.TabPage();
            this.compListViewExInsertEntityType = new CompListViewExInsert();
            this.tpPartLayers = new System.Windows.Forms.TabPage();
            this.compListViewExInsertPartLayers = new CompListViewExInsert();
            this.tpTextType = new System.Windows.Forms.TabPage();
            this.compListViewExInsertTextType = new CompListViewExInsert();
            this.tpHatchType = new System.Windows.Forms.TabPage();
            this.compListViewExInsertHatchType = new CompListViewExInsert();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tpPartProperty.SuspendLayout();
            this.tpEntityType.SuspendLayout();
            this.tpPartLayers.SuspendLayout();
            this.tpTextType.SuspendLayout();
            this.tpHatchType.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(5, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(577, 29);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // txtFileNameSPB
            // 
            this.txtFileNameSPB.Enabled = false;
            this.txtFileNameSPB.Location = new System.Drawing.Point(89, 41);
            this.txtFileNameSPB.Name = "txtFileNameSPB";
            this.txtFileNameSPB.Size = new System.Drawing.Size(493, 21);
            this.txtFileNameSPB.TabIndex = 3;
            // 
            // lbChooseSPB
            // 
            this.lbChooseSPB.AutoSize = true;
            this.lbChooseSPB.Location = new System.Drawing.Point(3, 44);
            this.lbChooseSPB.Name = "lbChooseSPB";
            this.lbChooseSPB.Size = new System.Drawing.Size(77, 12);
            this.lbChooseSPB.TabIndex = 2;
            this.lbChooseSPB.Text = "选中零件库：";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpPartProperty);
            this.tabControl1.Controls.Add(this.tpEntityType);
            this.tabControl1.Controls.Add(this.tpPartLayers);
            this.tabControl1.Controls.Add(this.tpTextType);
            this.tabControl1.Controls.Add(this.tpHatchType);
            this.tabControl1.Location = new System.Drawing.Point(5, 68);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(577, 399);
            this.tabControl1.TabIndex = 4;
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            // 
            // tpPartProperty
            // 
            this.tpPartProperty.Controls.Add(this.compListViewExInsertPartProperty);
            this.tpPartProperty.Location = new System.Drawing.Point(4, 22);
            this.tpPartProperty.Name = "tpPartProperty";
            this.tpPartProperty.Padding = new System.Windows.Forms.Padding(3);
            this.tpPartProperty.Size = new System.Drawing.Size(569, 373);
            this.tpPartProperty.TabIndex = 0;
            this.tpPartProperty.Text = "零件属性";
            this.tpPartProperty.UseVisualStyleBackColor = true;
            // 
            // compListViewExInsertPartProperty
            // 
            this.compListViewExInsertPartProperty.Location = new System.Drawing.Point(6, 6);
            this.compListViewExInsertPartProperty.Name = "compListViewExInsertPartProperty";
            this.compListViewExInsertPartProperty.PartId = 0;
            this.compListViewExInsertPartProperty.Size = new System.Drawing.Size(557, 361);
            this.compListViewExInsertPartProperty.SPBFile = "";
            this.compListViewExInsertPartProperty.TabIndex = 0;
            this.compListViewExInsertPartProperty.UseCompatibleStateImageBehavior = false;
            // 
            // tpEntityType
            // 
            this.tpEntityType.Controls.Add(this.compListViewExInsertEntityType);
            this.tpEntityType.Location = new System.Drawing.Point(4, 22);
            this.tpEntityType.Name = "tpEntityType";
            this.tpEntityType.Padding = new System.Windows.Forms.Padding(3);
            this.tpEntityType.Size = new System.Drawing.Size(569, 373);
            this.tpEntityType.TabIndex = 1;
            this.tpEntityType.Text = "实体类型";
            this.tpEntityType.UseVisualStyleBackColor = true;
            // 
            // compListViewExInsertEntityType
            // 
            this.compListViewExInsertEntityType.Location = new System.Drawing.Point(6, 6);
            this.compListViewExInsertEntityType.Name = "compListViewExInsertEntityType";
            this.compListViewExInsertEntityType.PartId = 0;
            this.compListViewExInsertEntityType.Size = new System.Drawing.Size(557, 361);
            this.compListViewExInsertEntityType.SPBFile = "";
            this.compListViewExInsertEntityType.TabIndex = 0;
            this.compListViewExInsertEntityType.UseCompatibleStateImageBehavior = false;
            // 
            // tpPartLayers
            // 
            this.tpPartLayers.Controls.Add(this.compListViewExInsertPartLayers);
            this.tpPartLayers.Location = new System.Drawing.Point(4, 22);
            this.tpPartLayers.Name = "tpPartLayers";
            this.tpPartLayers.Padding = new System.Windows.Forms.Padding(3);
            this.tpPartLayers.Size = new System.Drawing.Size(569, 373);
            this.tpPartLayers.TabIndex = 2;
            this.tpPartLayers.Text = "零件图层";
            this.tpPartLayers.UseVisualStyleBackColor = true;
            // 
            // compListViewExInsertPartLayers
            // 
            this.compListViewExInsertPartLayers.Location = new System.Drawing.Point(6, 6);
            this.compListViewExInsertPartLayers.Name = "compListViewExInsertPartLayers";
            this.compListViewExInsertPartLayers.PartId = 0;
            this.compListViewExInsertPartLayers.Size = new System.Drawing.Size(557, 361);
            this.compListViewExInsertPartLayers.SPBFile = "";
            this.compListViewExInsertPartLayers.TabIndex = 0;
            this.compListViewExInsertPartLayers.UseCompatibleStateImageBehavior = false;
            // 
            // tpTextType
            // 
            this.tpTextType.Controls.Add(this.compListViewExInsertTextType);
            this.tpTextType.Location = new System.Drawing.Point(4, 22);
            this.tpTextType.Name = "tpTextType";
            this.tpTextType.Padding = new System.Windows.Forms.Padding(3);
            this.tpTextType.Size = new System.Drawing.Size(569, 373);
            this.tpTextType.TabIndex = 3;
            this.tpTextType.Text = "文字样式";
            this.tpTextType.UseVisualStyleBackColor = true;
            // 
            // compListViewExInsertTextType
            // 
            this.compListViewExInsertTextType.Location = new System.Drawing.Point(6, 6);
            this.compListViewExInsertTextType.Name = "compListViewExInsertTextType";
            this.compListViewExInsertTextType.PartId = 0;
            this.compListViewExInsertTextType.Size = new System.Drawing.Size(557, 361);
            this.compListViewExInsertTextType.SPBFile = "";
            this.compListViewExInsertTextType.TabIndex = 0;
            this.compListViewExInsertTextType.UseCompatibleStateImageBehavior = false;
            // 
            // tpHatchType
            // 
            this.tpHatchType.Controls.Add(this.compListViewExInsertHatchType);
            this.tpHatchType.Location = new System.Drawing.Point(4, 22);
            this.tpHatchType.Name = "tpHatchType";
            this.tpHatchType.Padding = new System.Windows.Forms.Padding(3);
            this.tpHatchType.Size = new System.Drawing.Size(569, 373);
            this.tpHatchType.TabIndex = 4;
            this.tpHatchType.Text = "剖面线样式";
            this.tpHatchType.UseVisualStyleBackColor = true;
            // 
            // compListViewExInsertHatchType
            // 
            this.compListViewExInsertHatchType.Location = new System.Drawing.Point(6, 6);
            this.compListViewExInsertHatchType.Name = "compListViewExInsertHatchType";
            this.compListViewExInsertHatchType.PartId = 0;
            this.compListViewExInsertHatchType.Size = new System.Drawing.Size(557, 361);
            this.compListViewExInsertHatchType.SPBFile = "";
            this.compListViewExInsertHatchType.TabIndex = 0;
            this.compListViewExInsertHatchType.UseCompatibleStateImageBehavior = false;
            // 
            // UCCommonProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.txtFileNameSPB);
            this.Controls.Add(this.lbChooseSPB);
            this.Controls.Add(this.pictureBox1);
            this.Name = "UCCommonProperty";
            this.Size = new System.Drawing.Size(588, 470);
            this.Load += new System.EventHandler(this.UCCommonProperty_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tpPartProperty.ResumeLayout(false);
            this.tpEntityType.ResumeLayout(false);
            this.tpPartLayers.ResumeLayout(false);
            this.tpTextType.ResumeLayout(false);
            this.tpHatchType.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox txtFileNameSPB;
        private System.Windows.Forms.Label lbChooseSPB;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpPartProperty;
        private CompListViewExInsert compListViewExInsertPartProperty;
        private System.Windows.Forms.TabPage tpEntityType;
        private CompListViewExInsert compListViewExInsertEntityType;
        private System.Windows.Forms.TabPage tpPartLayers;
        private CompListViewExInsert compListViewExInsertPartLayers;
        private System.Windows.Forms.TabPage tpTextType;
        private System.Windows.Forms.TabPage tpHatchType;
        private CompListViewExInsert compListViewExInsertTextType;
        private CompListViewExInsert compListViewExInsertHatchType;
    }
}
