namespace Welmedor.PartBuilder.Ctrl
{
    partial class UCStructPara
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCStructPara));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_Add = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_MoveUp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSort = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_ExpressFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ExpressCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataSetModel_ZWPartStructureParasDataTableBindingNavigator = new System.Windows.Forms.BindingNavigator(this.components);
            this.dataSetModel_ZWPartStructureParasDataTableBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.dataSetModel_ZWPartStructureParasDataTableBindingNavigatorSaveItem = new System.Windows.Forms.ToolStripButton();
            this.buttonImportInput = new System.Windows.Forms.ToolStripButton();
            this.dataSetModel_ZWPartStructureParasDataTableDataGridView = new CompGrid(this.components);
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumnVisible = new Extensions.DataGridViewCmbColumn();
            this.dataGridViewTextBoxColumnIsExpression = new Extensions.DataGridViewCmbColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.ucParaTree1 = new UCParaTree();
            this.dataGridViewCmbColumn1 = new Extensions.DataGridViewCmbColumn();
            this.dataGridViewCmbColumn2 = new Extensions.DataGridViewCmbColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetModel_ZWPartStructureParasDataTableBindingNavigator)).BeginInit();
            this.dataSetModel_ZWPartStructureParasDataTableBindingNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetModel_ZWPartStructureParasDataTableBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetModel_ZWPartStructureParasDataTableDataGridView)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.ContextMenuStrip = this.contextMenuStrip1;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // contextMenuStrip1
            // 
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Add,
            this.toolStripMenuItem_Copy,
            this.toolStripMenuItem_Paste,
            this.toolStripSeparator1,
            this.toolStripMenuItem_MoveUp,
            this.toolStripMenuItem_MoveDown,
            this.ToolStripMenuItemSort,
            this.toolStripSeparator2,
            this.toolStripMenuItem_Delete,
            this.toolStripSeparator3,
            this.toolStripMenuItem_ExpressFilter,
            this.toolStripMenuItem_ExpressCheck});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // toolStripMenuItem_Add
            // 
            resources.ApplyResources(this.toolStripMenuItem_Add, "toolStripMenuItem_Add");
            this.toolStripMenuItem_Add.Name = "toolStripMenuItem_Add";
            this.toolStripMenuItem_Add.Click += new System.EventHandler(this.toolStripMenuItem_Add_Click);
            // 
            // toolStripMenuItem_Copy
            // 
            resources.ApplyResources(this.toolStripMenuItem_Copy, "toolStripMenuItem_Copy");
            this.toolStripMenuItem_Copy.Name = "toolStripMenuItem_Copy";
            this.toolStripMenuItem_Copy.Click += new System.EventHandler(this.toolStripMenuItem_Copy_Click);
            // 
            // toolStripMenuItem_Paste
            // 
            resources.ApplyResources(this.toolStripMenuItem_Paste, "toolStripMenuItem_Paste");
            this.toolStripMenuItem_Paste.Name = "toolStripMenuItem_Paste";
            this.toolStripMenuItem_Paste.Click += new System.EventHandler(this.toolStripMenuItem_Paste_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripMenuItem_MoveUp
            // 
            resources.ApplyResources(this.toolStripMenuItem_MoveUp, "toolStripMenuItem_MoveUp");
            this.toolStripMenuItem_MoveUp.Name = "toolStripMenuItem_MoveUp";
            this.toolStripMenuItem_MoveUp.Click += new System.EventHandler(this.toolStripMenuItem_MoveUp_Click);
            // 
            // toolStripMenuItem_MoveDown
            // 
            resources.ApplyResources(this.toolStripMenuItem_MoveDown, "toolStripMenuItem_MoveDown");
            this.toolStripMenuItem_MoveDown.Name = "toolStripMenuItem_MoveDown";
            this.toolStripMenuItem_MoveDown.Click += new System.EventHandler(this.toolStripMenuItem_MoveDown_Click);
            // 
            // ToolStripMenuItemSort
            // 
            resources.ApplyResources(this.ToolStripMenuItemSort, "ToolStripMenuItemSort");
            this.ToolStripMenuItemSort.Name = "ToolStripMenuItemSort";
            this.ToolStripMenuItemSort.Click += new System.EventHandler(this.ToolStripMenuItemSort_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // toolStripMenuItem_Delete
            // 
            resources.ApplyResources(this.toolStripMenuItem_Delete, "toolStripMenuItem_Delete");
            this.toolStripMenuItem_Delete.Name = "toolStripMenuItem_Delete";
            this.toolStripMenuItem_Delete.Click += new System.EventHandler(this.toolStripMenuItem_Delete_Click);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // toolStripMenuItem_ExpressFilter
            // 
            resources.ApplyResources(this.toolStripMenuItem_ExpressFilter, "toolStripMenuItem_ExpressFilter");
            this.toolStripMenuItem_ExpressFilter.Name = "toolStripMenuItem_ExpressFilter";
            this.toolStripMenuItem_ExpressFilter.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem_ExpressCheck
            // 
            resources.ApplyResources(this.toolStripMenuItem_ExpressCheck, "toolStripMenuItem_ExpressCheck");
            this.toolStripMenuItem_ExpressCheck.Name = "toolStripMenuItem_ExpressCheck";
            this.toolStripMenuItem_ExpressCheck.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Controls.Add(this.dataSetModel_ZWPartStructureParasDataTableBindingNavigator);
            this.tabPage1.Controls.Add(this.dataSetModel_ZWPartStructureParasDataTableDataGridView);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dataSetModel_ZWPartStructureParasDataTableBindingNavigator
            // 
            resources.ApplyResources(this.dataSetModel_ZWPartStructureParasDataTableBindingNavigator, "dataSetModel_ZWPartStructureParasDataTableBindingNavigator");
            this.dataSetModel_ZWPartStructureParasDataTableBindingNavigator.AddNewItem = null;
            this.dataSetModel_ZWPartStructureParasDataTableBindingNavigator.BindingSource = this.dataSetModel_ZWPartStructureParasDataTableBindingSource;
            this.dataSetModel_ZWPartStructureParasDataTableBindingNavigator.CountItem = this.bindingNavigatorCountItem;
            this.dataSetModel_ZWPartStructureParasDataTableBindingNavigator.DeleteItem = null;
            this.dataSetModel_ZWPartStructureParasDataTableBindingNavigator.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.dataSetModel_ZWPartStructureParasDataTableBindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2,
            this.bindingNavigatorAddNewItem,
            this.bindingNavigatorDeleteItem,
            this.dataSetModel_ZWPartStructureParasDataTableBindingNavigatorSaveItem,
            this.buttonImportInput});
            this.dataSetModel_ZWPartStructureParasDataTableBindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.dataSetModel_ZWPartStructureParasDataTableBindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.dataSetModel_ZWPartStructureParasDataTableBindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.dataSetModel_ZWPartStructureParasDataTableBindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.dataSetModel_ZWPartStructureParasDataTableBindingNavigator.Name = "dataSetModel_ZWPartStructureParasDataTableBindingNavigator";
            this.dataSetModel_ZWPartStructureParasDataTableBindingNavigator.PositionItem = this.bindingNavigatorPositionItem;
            // 
            // dataSetModel_ZWPartStructureParasDataTableBindingSource
            // 
            this.dataSetModel_ZWPartStructureParasDataTableBindingSource.DataSource = typeof(Welmedor.PartBuilder.Data.DataSetModel.ZWPartStructureParasDataTable);
            this.dataSetModel_ZWPartStructureParasDataTableBindingSource.CurrentChanged += new System.EventHandler(this.dataSetModel_ZWPartStructureParasDataTableBindingSource_CurrentChanged);
            // 
            // bindingNavigatorCountItem
            // 
            resources.ApplyResources(this.bindingNavigatorCountItem, "bindingNavigatorCountItem");
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            resources.ApplyResources(this.bindingNavigatorMoveFirstItem, "bindingNavigatorMoveFirstItem");
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            resources.ApplyResources(this.bindingNavigatorMovePreviousItem, "bindingNavigatorMovePreviousItem");
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            // 
            // bindingNavigatorSeparator
            // 
            resources.ApplyResources(this.bindingNavigatorSeparator, "bindingNavigatorSeparator");
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            // 
            // bindingNavigatorPositionItem
            // 
            resources.ApplyResources(this.bindingNavigatorPositionItem, "bindingNavigatorPositionItem");
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            // 
            // bindingNavigatorSeparator1
            // 
            resources.ApplyResources(this.bindingNavigatorSeparator1, "bindingNavigatorSeparator1");
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            // 
            // bindingNavigatorMoveNextItem
            // 
            resources.ApplyResources(this.bindingNavigatorMoveNextItem, "bindingNavigatorMoveNextItem");
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            // 
            // bindingNavigatorMoveLastItem
            // 
            resources.ApplyResources(this.bindingNavigatorMoveLastItem, "bindingNavigatorMoveLastItem");
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            // 
            // bindingNavigatorSeparator2
            // 
            resources.ApplyResources(this.bindingNavigatorSeparator2, "bindingNavigatorSeparator2");
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            // 
            // bindingNavigatorAddNewItem
            // 
            resources.ApplyResources(this.bindingNavigatorAddNewItem, "bindingNavigatorAddNewItem");
            this.bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            this.bindingNavigatorAddNewItem.Click += new System.EventHandler(this.bindingNavigatorAddNewItem_Click);
            // 
            // bindingNavigatorDeleteItem
            // 
            resources.ApplyResources(this.bindingNavigatorDeleteItem, "bindingNavigatorDeleteItem");
            this.bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.Click += new System.EventHandler(this.bindingNavigatorDeleteItem_Click);
            // 
            // dataSetModel_ZWPartStructureParasDataTableBindingNavigatorSaveItem
            // 
            resources.ApplyResources(this.dataSetModel_ZWPartStructureParasDataTableBindingNavigatorSaveItem, "dataSetModel_ZWPartStructureParasDataTableBindingNavigatorSaveItem");
            this.dataSetModel_ZWPartStructureParasDataTableBindingNavigatorSaveItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dataSetModel_ZWPartStructureParasDataTableBindingNavigatorSaveItem.Name = "dataSetModel_ZWPartStructureParasDataTableBindingNavigatorSaveItem";
            this.dataSetModel_ZWPartStructureParasDataTableBindingNavigatorSaveItem.Click += new System.EventHandler(this.dataSetModel_ZWPartStructureParasDataTableBindingNavigatorSaveItem_Click);
            // 
            // buttonImportInput
            // 
            resources.ApplyResources(this.buttonImportInput, "buttonImportInput");
            this.buttonImportInput.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonImportInput.Name = "buttonImportInput";
            this.buttonImportInput.Click += new System.EventHandler(this.buttonImportInput_Click);
            // 
            // dataSetModel_ZWPartStructureParasDataTableDataGridView
            // 
            resources.ApplyResources(this.dataSetModel_ZWPartStructureParasDataTableDataGridView, "dataSetModel_ZWPartStructureParasDataTableDataGridView");
            this.dataSetModel_ZWPartStructureParasDataTableDataGridView.AllowDrop = true;
            this.dataSetModel_ZWPartStructureParasDataTableDataGridView.AllowUserToAddRows = false;
            this.dataSetModel_ZWPartStructureParasDataTableDataGridView.AutoGenerateColumns = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataSetModel_ZWPartStructureParasDataTableDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataSetModel_ZWPartStructureParasDataTableDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataSetModel_ZWPartStructureParasDataTableDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumnVisible,
            this.dataGridViewTextBoxColumnIsExpression,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11});
            this.dataSetModel_ZWPartStructureParasDataTableDataGridView.DataSource = this.dataSetModel_ZWPartStructureParasDataTableBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataSetModel_ZWPartStructureParasDataTableDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataSetModel_ZWPartStructureParasDataTableDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataSetModel_ZWPartStructureParasDataTableDataGridView.Name = "dataSetModel_ZWPartStructureParasDataTableDataGridView";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataSetModel_ZWPartStructureParasDataTableDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataSetModel_ZWPartStructureParasDataTableDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dataSetModel_ZWPartStructureParasDataTableDataGridView.RowTemplate.Height = 23;
            this.dataSetModel_ZWPartStructureParasDataTableDataGridView.ShowCellErrors = false;
            this.dataSetModel_ZWPartStructureParasDataTableDataGridView.ShowEditingIcon = false;
            this.dataSetModel_ZWPartStructureParasDataTableDataGridView.ShowRowErrors = false;
            this.dataSetModel_ZWPartStructureParasDataTableDataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataSetModel_ZWPartStructureParasDataTableDataGridView_CellBeginEdit);
            this.dataSetModel_ZWPartStructureParasDataTableDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataSetModel_ZWPartStructureParasDataTableDataGridView_CellClick);
            this.dataSetModel_ZWPartStructureParasDataTableDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataSetModel_ZWPartStructureParasDataTableDataGridView_CellEndEdit);
            this.dataSetModel_ZWPartStructureParasDataTableDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataSetModel_ZWPartStructureParasDataTableDataGridView_DataError);
            this.dataSetModel_ZWPartStructureParasDataTableDataGridView.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataSetModel_ZWPartStructureParasDataTableDataGridView_DragDrop);
            this.dataSetModel_ZWPartStructureParasDataTableDataGridView.DragOver += new System.Windows.Forms.DragEventHandler(this.dataSetModel_ZWPartStructureParasDataTableDataGridView_DragOver);
            this.dataSetModel_ZWPartStructureParasDataTableDataGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataSetModel_ZWPartStructureParasDataTableDataGridView_MouseDown);
            this.dataSetModel_ZWPartStructureParasDataTableDataGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataSetModel_ZWPartStructureParasDataTableDataGridView_MouseMove);
            this.dataSetModel_ZWPartStructureParasDataTableDataGridView.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dataSetModel_ZWPartStructureParasDataTableDataGridView_PreviewKeyDown);
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Name";
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "PartID";
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "StructureID";
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Expression";
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "Position";
            resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "Description";
            resources.ApplyResources(this.dataGridViewTextBoxColumn8, "dataGridViewTextBoxColumn8");
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "TagStr";
            resources.ApplyResources(this.dataGridViewTextBoxColumn9, "dataGridViewTextBoxColumn9");
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            // 
            // dataGridViewTextBoxColumnVisible
            // 
            this.dataGridViewTextBoxColumnVisible.CustomFormat = null;
            this.dataGridViewTextBoxColumnVisible.DataPropertyName = "Visible";
            resources.ApplyResources(this.dataGridViewTextBoxColumnVisible, "dataGridViewTextBoxColumnVisible");
            this.dataGridViewTextBoxColumnVisible.Name = "dataGridViewTextBoxColumnVisible";
            this.dataGridViewTextBoxColumnVisible.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewTextBoxColumnIsExpression
            // 
            this.dataGridViewTextBoxColumnIsExpression.CustomFormat = null;
            this.dataGridViewTextBoxColumnIsExpression.DataPropertyName = "IsExpression";
            resources.ApplyResources(this.dataGridViewTextBoxColumnIsExpression, "dataGridViewTextBoxColumnIsExpression");
            this.dataGridViewTextBoxColumnIsExpression.Name = "dataGridViewTextBoxColumnIsExpression";
            this.dataGridViewTextBoxColumnIsExpression.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "NodeID";
            resources.ApplyResources(this.dataGridViewTextBoxColumn10, "dataGridViewTextBoxColumn10");
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "CalculateSortID";
            resources.ApplyResources(this.dataGridViewTextBoxColumn11, "dataGridViewTextBoxColumn11");
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Controls.Add(this.ucParaTree1);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // ucParaTree1
            // 
            resources.ApplyResources(this.ucParaTree1, "ucParaTree1");
            this.ucParaTree1.Name = "ucParaTree1";
            // 
            // dataGridViewCmbColumn1
            // 
            this.dataGridViewCmbColumn1.CustomFormat = null;
            this.dataGridViewCmbColumn1.DataPropertyName = "Visible";
            resources.ApplyResources(this.dataGridViewCmbColumn1, "dataGridViewCmbColumn1");
            this.dataGridViewCmbColumn1.Name = "dataGridViewCmbColumn1";
            this.dataGridViewCmbColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewCmbColumn2
            // 
            this.dataGridViewCmbColumn2.CustomFormat = null;
            this.dataGridViewCmbColumn2.DataPropertyName = "IsExpression";
            resources.ApplyResources(this.dataGridViewCmbColumn2, "dataGridViewCmbColumn2");
            this.dataGridViewCmbColumn2.Name = "dataGridViewCmbColumn2";
            this.dataGridViewCmbColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "Description";
            resources.ApplyResources(this.dataGridViewTextBoxColumn6, "dataGridViewTextBoxColumn6");
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "TagStr";
            resources.ApplyResources(this.dataGridViewTextBoxColumn7, "dataGridViewTextBoxColumn7");
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            // 
            // UCStructPara
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "UCStructPara";
            this.tabControl1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetModel_ZWPartStructureParasDataTableBindingNavigator)).EndInit();
            this.dataSetModel_ZWPartStructureParasDataTableBindingNavigator.ResumeLayout(false);
            this.dataSetModel_ZWPartStructureParasDataTableBindingNavigator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetModel_ZWPartStructureParasDataTableBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetModel_ZWPartStructureParasDataTableDataGridView)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.BindingNavigator dataSetModel_ZWPartStructureParasDataTableBindingNavigator;
        private System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem;
        private System.Windows.Forms.BindingSource dataSetModel_ZWPartStructureParasDataTableBindingSource;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private System.Windows.Forms.ToolStripButton dataSetModel_ZWPartStructureParasDataTableBindingNavigatorSaveItem;
        private CompGrid dataSetModel_ZWPartStructureParasDataTableDataGridView;
        private Extensions.DataGridViewCmbColumn dataGridViewCmbColumn1;
        private Extensions.DataGridViewCmbColumn dataGridViewCmbColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private UCParaTree ucParaTree1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ExpressFilter;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ExpressCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private Extensions.DataGridViewCmbColumn dataGridViewTextBoxColumnVisible;
        private Extensions.DataGridViewCmbColumn dataGridViewTextBoxColumnIsExpression;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Add;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Copy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Paste;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_MoveUp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_MoveDown;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Delete;
        private System.Windows.Forms.ToolStripButton buttonImportInput;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSort;
    }
}
