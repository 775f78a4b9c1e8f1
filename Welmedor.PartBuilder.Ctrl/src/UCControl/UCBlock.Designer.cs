namespace Welmedor.PartBuilder.Ctrl.UCControl
{
    partial class UCBlock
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCBlock));
            this.lbChooseSPB = new System.Windows.Forms.Label();
            this.txtFileNameSPB = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rtxDirections = new System.Windows.Forms.RichTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lstAllBlock = new System.Windows.Forms.ListBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lstvPropFliterExp = new Welmedor.PartBuilder.Ctrl.CompListViewExInsert();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemAddProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDeleteProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.chkProperty = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.axWelmedorPicView1 = new AxBelveTia.AxWelmedorPicView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemAddBlock = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUpdateBlock = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAddPic = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemDeleteBlock = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDeletePic = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemRenameBlock = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSaveDirections = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axWelmedorPicView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbChooseSPB
            // 
            this.lbChooseSPB.AutoSize = true;
            this.lbChooseSPB.Location = new System.Drawing.Point(6, 12);
            this.lbChooseSPB.Name = "lbChooseSPB";
            this.lbChooseSPB.Size = new System.Drawing.Size(77, 12);
            this.lbChooseSPB.TabIndex = 0;
            this.lbChooseSPB.Text = "选中零件库：";
            // 
            // txtFileNameSPB
            // 
            this.txtFileNameSPB.Enabled = false;
            this.txtFileNameSPB.Location = new System.Drawing.Point(92, 9);
            this.txtFileNameSPB.Name = "txtFileNameSPB";
            this.txtFileNameSPB.Size = new System.Drawing.Size(493, 21);
            this.txtFileNameSPB.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Location = new System.Drawing.Point(3, 36);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(231, 408);
            this.panel1.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rtxDirections);
            this.groupBox2.Location = new System.Drawing.Point(3, 210);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(225, 195);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "全局块说明";
            // 
            // rtxDirections
            // 
            this.rtxDirections.Location = new System.Drawing.Point(3, 20);
            this.rtxDirections.Name = "rtxDirections";
            this.rtxDirections.Size = new System.Drawing.Size(216, 175);
            this.rtxDirections.TabIndex = 1;
            this.rtxDirections.Text = "";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lstAllBlock);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(225, 210);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "全局块管理";
            // 
            // lstAllBlock
            // 
            this.lstAllBlock.FormattingEnabled = true;
            this.lstAllBlock.ItemHeight = 12;
            this.lstAllBlock.Location = new System.Drawing.Point(3, 17);
            this.lstAllBlock.Name = "lstAllBlock";
            this.lstAllBlock.Size = new System.Drawing.Size(216, 184);
            this.lstAllBlock.TabIndex = 0;
            this.lstAllBlock.SelectedIndexChanged += new System.EventHandler(this.lstAllBlock_SelectedIndexChanged);
            this.lstAllBlock.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstAllBlock_MouseDown);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox4);
            this.panel2.Controls.Add(this.groupBox3);
            this.panel2.Location = new System.Drawing.Point(240, 36);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(343, 408);
            this.panel2.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lstvPropFliterExp);
            this.groupBox4.Controls.Add(this.chkProperty);
            this.groupBox4.Location = new System.Drawing.Point(3, 210);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(337, 198);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "全局块属性";
            // 
            // lstvPropFliterExp
            // 
            this.lstvPropFliterExp.ContextMenuStrip = this.contextMenuStrip2;
            this.lstvPropFliterExp.Enabled = false;
            this.lstvPropFliterExp.Location = new System.Drawing.Point(6, 42);
            this.lstvPropFliterExp.Name = "lstvPropFliterExp";
            this.lstvPropFliterExp.PartId = 0;
            this.lstvPropFliterExp.Size = new System.Drawing.Size(325, 153);
            this.lstvPropFliterExp.SPBFile = "";
            this.lstvPropFliterExp.TabIndex = 1;
            this.lstvPropFliterExp.UseCompatibleStateImageBehavior = false;
            this.lstvPropFliterExp.View = System.Windows.Forms.View.SmallIcon;
            this.lstvPropFliterExp.SelectedIndexChanged += new System.EventHandler(this.lstvPropFliterExp_SelectedIndexChanged);
            this.lstvPropFliterExp.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstvPropFliterExp_MouseClick);
            this.lstvPropFliterExp.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstvPropFliterExp_MouseDoubleClick);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAddProperty,
            this.toolStripMenuItemDeleteProperty});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(125, 48);
            // 
            // toolStripMenuItemAddProperty
            // 
            this.toolStripMenuItemAddProperty.Name = "toolStripMenuItemAddProperty";
            this.toolStripMenuItemAddProperty.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemAddProperty.Text = "添加属性";
            this.toolStripMenuItemAddProperty.Click += new System.EventHandler(this.toolStripMenuItemAddProperty_Click);
            // 
            // toolStripMenuItemDeleteProperty
            // 
            this.toolStripMenuItemDeleteProperty.Name = "toolStripMenuItemDeleteProperty";
            this.toolStripMenuItemDeleteProperty.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemDeleteProperty.Text = "删除属性";
            this.toolStripMenuItemDeleteProperty.Click += new System.EventHandler(this.toolStripMenuItemDeleteProperty_Click);
            // 
            // chkProperty
            // 
            this.chkProperty.AutoSize = true;
            this.chkProperty.Location = new System.Drawing.Point(6, 20);
            this.chkProperty.Name = "chkProperty";
            this.chkProperty.Size = new System.Drawing.Size(72, 16);
            this.chkProperty.TabIndex = 0;
            this.chkProperty.Text = "块有属性";
            this.chkProperty.UseVisualStyleBackColor = true;
            this.chkProperty.CheckedChanged += new System.EventHandler(this.chkProperty_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.axWelmedorPicView1);
            this.groupBox3.Location = new System.Drawing.Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(337, 210);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "全局块图片";
            // 
            // axWelmedorPicView1
            // 
            this.axWelmedorPicView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.axWelmedorPicView1.Enabled = true;
            this.axWelmedorPicView1.Location = new System.Drawing.Point(6, 20);
            this.axWelmedorPicView1.Name = "axWelmedorPicView1";
            this.axWelmedorPicView1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWelmedorPicView1.OcxState")));
            this.axWelmedorPicView1.Size = new System.Drawing.Size(325, 176);
            this.axWelmedorPicView1.TabIndex = 3;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAddBlock,
            this.toolStripMenuItemUpdateBlock,
            this.toolStripMenuItemAddPic,
            this.toolStripSeparator1,
            this.toolStripMenuItemDeleteBlock,
            this.toolStripMenuItemDeletePic,
            this.toolStripSeparator2,
            this.toolStripMenuItemRenameBlock,
            this.toolStripMenuItemSaveDirections});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(137, 170);
            // 
            // toolStripMenuItemAddBlock
            // 
            this.toolStripMenuItemAddBlock.Name = "toolStripMenuItemAddBlock";
            this.toolStripMenuItemAddBlock.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItemAddBlock.Text = "添加块";
            this.toolStripMenuItemAddBlock.Click += new System.EventHandler(this.toolStripMenuItemAddBlock_Click);
            // 
            // toolStripMenuItemUpdateBlock
            // 
            this.toolStripMenuItemUpdateBlock.Name = "toolStripMenuItemUpdateBlock";
            this.toolStripMenuItemUpdateBlock.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItemUpdateBlock.Text = "更换块文件";
            this.toolStripMenuItemUpdateBlock.Click += new System.EventHandler(this.toolStripMenuItemUpdateBlock_Click);
            // 
            // toolStripMenuItemAddPic
            // 
            this.toolStripMenuItemAddPic.Name = "toolStripMenuItemAddPic";
            this.toolStripMenuItemAddPic.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItemAddPic.Text = "添加图片";
            this.toolStripMenuItemAddPic.Click += new System.EventHandler(this.toolStripMenuItemAddPic_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(133, 6);
            // 
            // toolStripMenuItemDeleteBlock
            // 
            this.toolStripMenuItemDeleteBlock.Name = "toolStripMenuItemDeleteBlock";
            this.toolStripMenuItemDeleteBlock.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItemDeleteBlock.Text = "删除块";
            this.toolStripMenuItemDeleteBlock.Click += new System.EventHandler(this.toolStripMenuItemDeleteBlock_Click);
            // 
            // toolStripMenuItemDeletePic
            // 
            this.toolStripMenuItemDeletePic.Name = "toolStripMenuItemDeletePic";
            this.toolStripMenuItemDeletePic.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItemDeletePic.Text = "删除图片";
            this.toolStripMenuItemDeletePic.Click += new System.EventHandler(this.toolStripMenuItemDeletePic_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(133, 6);
            // 
            // toolStripMenuItemRenameBlock
            // 
            this.toolStripMenuItemRenameBlock.Name = "toolStripMenuItemRenameBlock";
            this.toolStripMenuItemRenameBlock.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItemRenameBlock.Text = "重命名";
            this.toolStripMenuItemRenameBlock.Click += new System.EventHandler(this.toolStripMenuItemRenameBlock_Click);
            // 
            // toolStripMenuItemSaveDirections
            // 
            this.toolStripMenuItemSaveDirections.Name = "toolStripMenuItemSaveDirections";
            this.toolStripMenuItemSaveDirections.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItemSaveDirections.Text = "保存说明";
            this.toolStripMenuItemSaveDirections.Click += new System.EventHandler(this.toolStripMenuItemSaveDirections_Click);
            // 
            // UCBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbChooseSPB);
            this.Controls.Add(this.txtFileNameSPB);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "UCBlock";
            this.Size = new System.Drawing.Size(588, 470);
            this.Load += new System.EventHandler(this.UCBlock_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axWelmedorPicView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbChooseSPB;
        private System.Windows.Forms.TextBox txtFileNameSPB;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RichTextBox rtxDirections;
        private System.Windows.Forms.ListBox lstAllBlock;
        private AxBelveTia.AxWelmedorPicView axWelmedorPicView1;
        private System.Windows.Forms.CheckBox chkProperty;
        private CompListViewExInsert lstvPropFliterExp;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddBlock;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUpdateBlock;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddPic;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeleteBlock;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeletePic;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRenameBlock;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSaveDirections;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddProperty;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeleteProperty;
    }
}
