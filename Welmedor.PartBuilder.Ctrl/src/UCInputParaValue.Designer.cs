namespace Welmedor.PartBuilder.Ctrl {
    partial class UCInputParaValue
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCInputParaValue));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dataGridViewParaValue = new CompGrid(this.components);
            this.contextMenuStripParaValue = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemAddRow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDeleteRow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemImport = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewRestrictValue = new CompGrid(this.components);
            this.contextMenuStripRestrictValue = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemImport2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExport2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemClear2 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParaValue)).BeginInit();
            this.contextMenuStripParaValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRestrictValue)).BeginInit();
            this.contextMenuStripRestrictValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.dataGridViewParaValue);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.dataGridViewRestrictValue);
            // 
            // dataGridViewParaValue
            // 
            resources.ApplyResources(this.dataGridViewParaValue, "dataGridViewParaValue");
            this.dataGridViewParaValue.AllowUserToAddRows = false;
            this.dataGridViewParaValue.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewParaValue.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewParaValue.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewParaValue.ContextMenuStrip = this.contextMenuStripParaValue;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewParaValue.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewParaValue.MultiSelect = false;
            this.dataGridViewParaValue.Name = "dataGridViewParaValue";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewParaValue.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewParaValue.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dataGridViewParaValue.RowTemplate.Height = 23;
            this.dataGridViewParaValue.ShowCellErrors = false;
            this.dataGridViewParaValue.ShowEditingIcon = false;
            this.dataGridViewParaValue.ShowRowErrors = false;
            this.dataGridViewParaValue.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewParaValue_CellEndEdit);
            this.dataGridViewParaValue.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewParaValue_CellValueChanged);
            this.dataGridViewParaValue.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewParaValue_DataError);
            this.dataGridViewParaValue.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridViewParaValue_DataBindingComplete);
            this.dataGridViewParaValue.SelectionChanged += new System.EventHandler(this.dataGridViewParaValue_SelectionChanged);
            this.dataGridViewParaValue.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewParaValue_MouseClick);
            // 
            // contextMenuStripParaValue
            // 
            resources.ApplyResources(this.contextMenuStripParaValue, "contextMenuStripParaValue");
            this.contextMenuStripParaValue.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAddRow,
            this.toolStripMenuItemDeleteRow,
            this.toolStripMenuItemImport,
            this.ToolStripMenuItemExport,
            this.ToolStripMenuItemClear});
            this.contextMenuStripParaValue.Name = "contextMenuStrip1";
            // 
            // toolStripMenuItemAddRow
            // 
            resources.ApplyResources(this.toolStripMenuItemAddRow, "toolStripMenuItemAddRow");
            this.toolStripMenuItemAddRow.Name = "toolStripMenuItemAddRow";
            this.toolStripMenuItemAddRow.Click += new System.EventHandler(this.toolStripMenuItemAddRow_Click);
            // 
            // toolStripMenuItemDeleteRow
            // 
            resources.ApplyResources(this.toolStripMenuItemDeleteRow, "toolStripMenuItemDeleteRow");
            this.toolStripMenuItemDeleteRow.Name = "toolStripMenuItemDeleteRow";
            this.toolStripMenuItemDeleteRow.Click += new System.EventHandler(this.toolStripMenuItemDeleteRow_Click);
            // 
            // toolStripMenuItemImport
            // 
            resources.ApplyResources(this.toolStripMenuItemImport, "toolStripMenuItemImport");
            this.toolStripMenuItemImport.Name = "toolStripMenuItemImport";
            this.toolStripMenuItemImport.Click += new System.EventHandler(this.toolStripMenuItemImport_Click);
            // 
            // ToolStripMenuItemExport
            // 
            resources.ApplyResources(this.ToolStripMenuItemExport, "ToolStripMenuItemExport");
            this.ToolStripMenuItemExport.Name = "ToolStripMenuItemExport";
            this.ToolStripMenuItemExport.Click += new System.EventHandler(this.ToolStripMenuItemExport_Click);
            // 
            // ToolStripMenuItemClear
            // 
            resources.ApplyResources(this.ToolStripMenuItemClear, "ToolStripMenuItemClear");
            this.ToolStripMenuItemClear.Name = "ToolStripMenuItemClear";
            this.ToolStripMenuItemClear.Click += new System.EventHandler(this.ToolStripMenuItemClear_Click);
            // 
            // dataGridViewRestrictValue
            // 
            resources.ApplyResources(this.dataGridViewRestrictValue, "dataGridViewRestrictValue");
            this.dataGridViewRestrictValue.AllowUserToAddRows = false;
            this.dataGridViewRestrictValue.AllowUserToDeleteRows = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRestrictValue.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewRestrictValue.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRestrictValue.ContextMenuStrip = this.contextMenuStripRestrictValue;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewRestrictValue.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewRestrictValue.Name = "dataGridViewRestrictValue";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRestrictValue.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewRestrictValue.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dataGridViewRestrictValue.RowTemplate.Height = 23;
            this.dataGridViewRestrictValue.ShowCellErrors = false;
            this.dataGridViewRestrictValue.ShowEditingIcon = false;
            this.dataGridViewRestrictValue.ShowRowErrors = false;
            this.dataGridViewRestrictValue.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewRestrictValue_CellFormatting);
            this.dataGridViewRestrictValue.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewRestrictValue_CellValueChanged);
            this.dataGridViewRestrictValue.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewRestrictValue_DataError);
            // 
            // contextMenuStripRestrictValue
            // 
            resources.ApplyResources(this.contextMenuStripRestrictValue, "contextMenuStripRestrictValue");
            this.contextMenuStripRestrictValue.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAdd,
            this.toolStripMenuItemDelete,
            this.toolStripMenuItemImport2,
            this.toolStripMenuItemExport2,
            this.toolStripMenuItemClear2});
            this.contextMenuStripRestrictValue.Name = "contextMenuStripRestrictValue";
            // 
            // toolStripMenuItemAdd
            // 
            resources.ApplyResources(this.toolStripMenuItemAdd, "toolStripMenuItemAdd");
            this.toolStripMenuItemAdd.Name = "toolStripMenuItemAdd";
            this.toolStripMenuItemAdd.Click += new System.EventHandler(this.toolStripMenuItemAdd_Click);
            // 
            // toolStripMenuItemDelete
            // 
            resources.ApplyResources(this.toolStripMenuItemDelete, "toolStripMenuItemDelete");
            this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
            this.toolStripMenuItemDelete.Click += new System.EventHandler(this.toolStripMenuItemDelete_Click);
            // 
            // toolStripMenuItemImport2
            // 
            resources.ApplyResources(this.toolStripMenuItemImport2, "toolStripMenuItemImport2");
            this.toolStripMenuItemImport2.Name = "toolStripMenuItemImport2";
            this.toolStripMenuItemImport2.Click += new System.EventHandler(this.toolStripMenuItemImport2_Click);
            // 
            // toolStripMenuItemExport2
            // 
            resources.ApplyResources(this.toolStripMenuItemExport2, "toolStripMenuItemExport2");
            this.toolStripMenuItemExport2.Name = "toolStripMenuItemExport2";
            this.toolStripMenuItemExport2.Click += new System.EventHandler(this.toolStripMenuItemExport2_Click);
            // 
            // toolStripMenuItemClear2
            // 
            resources.ApplyResources(this.toolStripMenuItemClear2, "toolStripMenuItemClear2");
            this.toolStripMenuItemClear2.Name = "toolStripMenuItemClear2";
            this.toolStripMenuItemClear2.Click += new System.EventHandler(this.toolStripMenuItemClear2_Click);
            // 
            // UCInputParaValue
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "UCInputParaValue";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParaValue)).EndInit();
            this.contextMenuStripParaValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRestrictValue)).EndInit();
            this.contextMenuStripRestrictValue.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public CompGrid dataGridViewParaValue;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private CompGrid dataGridViewRestrictValue;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripParaValue;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddRow;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeleteRow;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemImport;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripRestrictValue;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAdd;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDelete;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemExport;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemClear;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemImport2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExport2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClear2;
    }
}
