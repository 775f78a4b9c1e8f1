/*
 * Shows the property rows of one part in a grid and writes them back to the part's SPB file.
 * ShowPart loads the rows through SPBHelper and binds them. Ending a cell edit, the Save button,
 * the expression dialog and SaveProperty all lead to one save routine that calls
 * SPBHelper.UpdatePartPrptys. A context menu on the Value column edits or checks the current value
 * as an expression. ShowPart must run before any of these, since they read the part info it
 * stores.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Welmedor.PartBuilder.Ctrl.Properties;
using Welmedor.PartBuilder.Ctrl.FilterExp;
using Welmedor.PartBuilder.Data.Controller;

namespace Welmedor.PartBuilder.Ctrl
{
	public class UCPartProperty : UserControl
	{
		private PartTreeNodeInfo partNodeInfo;
		/// <summary>
		/// The table bound to the grid; the same object is handed to UpdatePartPrptys, so grid
		/// edits reach the file through it.
		/// </summary>
		private Welmedor.PartBuilder.Data.DataSetModel.ZWPartPrptysDataTable dtPrptys;
		/// <summary>
		/// Column of the last clicked cell; it is -1 until the first click, so the context menu
		/// stays closed until then.
		/// </summary>
		private int currentColumnIndex = -1;
		private CalculatorHelper _calculatorHelper = new CalculatorHelper();
		private IContainer components;
		private BindingSource dataSetModel_ZWPartPrptysDataTableBindingSource;
		private BindingNavigator dataSetModel_ZWPartPrptysDataTableBindingNavigator;
		private ToolStripButton bindingNavigatorAddNewItem;
		private ToolStripLabel bindingNavigatorCountItem;
		private ToolStripButton bindingNavigatorDeleteItem;
		private ToolStripButton bindingNavigatorMoveFirstItem;
		private ToolStripButton bindingNavigatorMovePreviousItem;
		private ToolStripSeparator bindingNavigatorSeparator;
		private ToolStripTextBox bindingNavigatorPositionItem;
		private ToolStripSeparator bindingNavigatorSeparator1;
		private ToolStripButton bindingNavigatorMoveNextItem;
		private ToolStripButton bindingNavigatorMoveLastItem;
		private ToolStripSeparator bindingNavigatorSeparator2;
		private ToolStripButton dataSetModel_ZWPartPrptysDataTableBindingNavigatorSaveItem;
		private CompGrid dataSetModel_ZWPartPrptysDataTableDataGridView;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem toolStripMenuItem1;
		private ToolStripMenuItem toolStripMenuItem2;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private Extensions.DataGridViewCmbColumn dataGridViewTextBoxColumn4;

		public UCPartProperty()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Replaces the grid contents with the given part's properties. The Yes/No list feeds the
		/// IsExpression combo column, and every column is set to NotSortable so header clicks do
		/// not reorder rows. Failures are shown in a message box.
		/// </summary>
		internal void ShowPart(PartTreeNodeInfo nodeInfo)
		{
			try
			{
				this.partNodeInfo = nodeInfo;
				this.dtPrptys = SPBHelper.GetPartPrptys(nodeInfo.fileNameSPB, nodeInfo.partRow);
				CommonHelper.SetDataSource(this.dataSetModel_ZWPartPrptysDataTableDataGridView, this.dataSetModel_ZWPartPrptysDataTableBindingSource, this.dtPrptys);
				this.dataGridViewTextBoxColumn4.ListItems = LookUpData.ListYesNo;
				foreach (System.Windows.Forms.DataGridViewColumn dataGridViewColumn in this.dataSetModel_ZWPartPrptysDataTableDataGridView.Columns)
					dataGridViewColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		private void dataSetModel_ZWPartPrptysDataTableBindingNavigatorSaveItem_Click(
		  object sender,
		  EventArgs e)
		{
			this.UpdateBindingNavigatorItem();
		}

		private void dataSetModel_ZWPartPrptysDataTableDataGridView_CellEndEdit(
		  object sender,
		  DataGridViewCellEventArgs e)
		{
			this.UpdateBindingNavigatorItem();
		}

		/// <summary>
		/// Ends the grid edit and then the BindingSource edit, so a value still in the editing cell
		/// reaches its row before the whole table is written to the file. Exceptions are shown, not
		/// thrown.
		/// </summary>
		private void UpdateBindingNavigatorItem()
		{
			try
			{
				this.dataSetModel_ZWPartPrptysDataTableDataGridView.EndEdit();
				this.dataSetModel_ZWPartPrptysDataTableBindingSource.EndEdit();
				SPBHelper.UpdatePartPrptys(this.partNodeInfo.fileNameSPB, this.dtPrptys);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Index 3 is the Value column in the grid's column order: PropertyName, PartID,
		/// PropertyID, Value, IsExpression. For any other column, including -1, the open is
		/// cancelled. The items are re-added on each opening.
		/// </summary>
		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			e.Cancel = true;
			this.contextMenuStrip1.Items.Clear();
			if (this.currentColumnIndex != 3)
				return;
			this.contextMenuStrip1.Items.Add(this.toolStripMenuItem1);
			this.contextMenuStrip1.Items.Add(this.toolStripMenuItem2);
			e.Cancel = false;
		}

		/// <summary>
		/// Seeds the dialog with the current Value, or empty when it is null. Without a current
		/// row, an SPB file name or a non-negative part ID, nothing happens. Only when ShowParams
		/// succeeds and the dialog returns OK is the new expression stored and saved at once.
		/// </summary>
		private void toolStripMenuItem1_Click(object sender, EventArgs e)
		{
			if (this.dataSetModel_ZWPartPrptysDataTableBindingSource.Current == null)
				return;
			DataRowView current = this.dataSetModel_ZWPartPrptysDataTableBindingSource.Current as DataRowView;
			if (current == null)
				return;
			Welmedor.PartBuilder.Data.DataSetModel.ZWPartPrptysRow row = current.Row as Welmedor.PartBuilder.Data.DataSetModel.ZWPartPrptysRow;
			if (row == null || string.IsNullOrEmpty(this.partNodeInfo.fileNameSPB) || this.partNodeInfo.partRow.PartID < 0)
				return;
			string expression = string.Empty;
			if (!row.IsNull("Value"))
				expression = row.Value;
			frmFilterExp frmFilterExp = new frmFilterExp();
			frmFilterExp.spbFile = this.partNodeInfo.fileNameSPB;
			frmFilterExp.partID = this.partNodeInfo.partRow.PartID;
			frmFilterExp.paramType = "1111";
			frmFilterExp.filterExp = expression;
			if (!frmFilterExp.ShowParams() || frmFilterExp.ShowDialog() != DialogResult.OK)
				return;
			row.Value = frmFilterExp.filterExp;
			this.UpdateBindingNavigatorItem();
		}

		private void toolStripMenuItem2_Click(object sender, EventArgs e)
		{
			this.CheckFilterExpress();
		}

		/// <summary>
		/// Returns false silently when there is no usable row or the value is empty. When
		/// CheckFormulaParam returns 0, its text in aResult is shown and false is returned. Any
		/// other result shows the success message and returns true.
		/// </summary>
		private bool CheckFilterExpress()
		{
			if (this.dataSetModel_ZWPartPrptysDataTableBindingSource.Current == null)
				return false;
			DataRowView current = this.dataSetModel_ZWPartPrptysDataTableBindingSource.Current as DataRowView;
			if (current == null)
				return false;
			Welmedor.PartBuilder.Data.DataSetModel.ZWPartPrptysRow row = current.Row as Welmedor.PartBuilder.Data.DataSetModel.ZWPartPrptysRow;
			if (row == null || string.IsNullOrEmpty(this.partNodeInfo.fileNameSPB) || this.partNodeInfo.partRow.PartID < 0)
				return false;
			string expression = string.Empty;
			if (!row.IsNull("Value"))
				expression = row.Value;
			if (string.IsNullOrEmpty(expression))
				return false;
			string aResult = string.Empty;
			this._calculatorHelper.SPBFile = this.partNodeInfo.fileNameSPB;
			this._calculatorHelper.PartID = this.partNodeInfo.partRow.PartID;
			this._calculatorHelper.Formula = expression;
			if (this._calculatorHelper.CheckFormulaParam(ref aResult) == 0)
			{
				MessageBox.Show(aResult);
				return false;
			}
			MessageBox.Show(CtrlResources.Message21);
			return true;
		}

		private void dataSetModel_ZWPartPrptysDataTableDataGridView_CellClick(
		  object sender,
		  DataGridViewCellEventArgs e)
		{
			this.currentColumnIndex = e.ColumnIndex;
		}

		/// <summary>
		/// Shows the error context, then a second box for the four contexts below. Only a
		/// ConstraintException marks the row and cell and is kept from being rethrown.
		/// </summary>
		private void dataSetModel_ZWPartPrptysDataTableDataGridView_DataError(
		  object sender,
		  DataGridViewDataErrorEventArgs e)
		{
			MessageBox.Show("Error happened " + e.Context.ToString());
			if (e.Context == DataGridViewDataErrorContexts.Commit)
				MessageBox.Show("Commit error");
			if (e.Context == DataGridViewDataErrorContexts.CurrentCellChange)
				MessageBox.Show("Cell change");
			if (e.Context == DataGridViewDataErrorContexts.Parsing)
				MessageBox.Show("parsing error");
			if (e.Context == DataGridViewDataErrorContexts.LeaveControl)
				MessageBox.Show("leave control error");
			if (!(e.Exception is ConstraintException))
				return;
			DataGridView dataGridView = (DataGridView)sender;
			dataGridView.Rows[e.RowIndex].ErrorText = "an error";
			dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = "an error";
			e.ThrowException = false;
		}

		/// <summary>
		/// Public entry to the same save routine for the host form.
		/// </summary>
		public void SaveProperty()
		{
			try
			{
				this.UpdateBindingNavigatorItem();
			}
			catch (Exception)
			{
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
				this.components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Binds the grid to the BindingSource with five fixed columns and no user add or delete of
		/// rows. It attaches the context menu and wires the grid, menu and Save button handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(UCPartProperty));
			DataGridViewCellStyle gridViewCellStyle = new DataGridViewCellStyle();
			this.dataSetModel_ZWPartPrptysDataTableBindingSource = new BindingSource(this.components);
			this.dataSetModel_ZWPartPrptysDataTableBindingNavigator = new BindingNavigator(this.components);
			this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
			this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
			this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.dataSetModel_ZWPartPrptysDataTableBindingNavigatorSaveItem = new System.Windows.Forms.ToolStripButton();
			this.contextMenuStrip1 = new ContextMenuStrip(this.components);
			this.toolStripMenuItem1 = new ToolStripMenuItem();
			this.toolStripMenuItem2 = new ToolStripMenuItem();
			this.dataSetModel_ZWPartPrptysDataTableDataGridView = new CompGrid(this.components);
			this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn4 = new Extensions.DataGridViewCmbColumn();
			((System.ComponentModel.ISupportInitialize)this.dataSetModel_ZWPartPrptysDataTableBindingSource).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dataSetModel_ZWPartPrptysDataTableBindingNavigator).BeginInit();
			this.dataSetModel_ZWPartPrptysDataTableBindingNavigator.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.dataSetModel_ZWPartPrptysDataTableDataGridView).BeginInit();
			this.SuspendLayout();
			this.dataSetModel_ZWPartPrptysDataTableBindingSource.DataSource = typeof(Welmedor.PartBuilder.Data.DataSetModel.ZWPartPrptysDataTable);
			this.dataSetModel_ZWPartPrptysDataTableBindingNavigator.AddNewItem = this.bindingNavigatorAddNewItem;
			this.dataSetModel_ZWPartPrptysDataTableBindingNavigator.BindingSource = this.dataSetModel_ZWPartPrptysDataTableBindingSource;
			this.dataSetModel_ZWPartPrptysDataTableBindingNavigator.CountItem = this.bindingNavigatorCountItem;
			this.dataSetModel_ZWPartPrptysDataTableBindingNavigator.DeleteItem = this.bindingNavigatorDeleteItem;
			this.dataSetModel_ZWPartPrptysDataTableBindingNavigator.Items.AddRange(new ToolStripItem[12]
			{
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
		this.dataSetModel_ZWPartPrptysDataTableBindingNavigatorSaveItem
			});
			componentResourceManager.ApplyResources(this.dataSetModel_ZWPartPrptysDataTableBindingNavigator, "dataSetModel_ZWPartPrptysDataTableBindingNavigator");
			this.dataSetModel_ZWPartPrptysDataTableBindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
			this.dataSetModel_ZWPartPrptysDataTableBindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem;
			this.dataSetModel_ZWPartPrptysDataTableBindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem;
			this.dataSetModel_ZWPartPrptysDataTableBindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
			this.dataSetModel_ZWPartPrptysDataTableBindingNavigator.Name = "dataSetModel_ZWPartPrptysDataTableBindingNavigator";
			this.dataSetModel_ZWPartPrptysDataTableBindingNavigator.PositionItem = this.bindingNavigatorPositionItem;
			this.bindingNavigatorAddNewItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			componentResourceManager.ApplyResources(this.bindingNavigatorAddNewItem, "bindingNavigatorAddNewItem");
			this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
			this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
			componentResourceManager.ApplyResources(this.bindingNavigatorCountItem, "bindingNavigatorCountItem");
			this.bindingNavigatorDeleteItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			componentResourceManager.ApplyResources(this.bindingNavigatorDeleteItem, "bindingNavigatorDeleteItem");
			this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
			this.bindingNavigatorMoveFirstItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			componentResourceManager.ApplyResources(this.bindingNavigatorMoveFirstItem, "bindingNavigatorMoveFirstItem");
			this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
			this.bindingNavigatorMovePreviousItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			componentResourceManager.ApplyResources(this.bindingNavigatorMovePreviousItem, "bindingNavigatorMovePreviousItem");
			this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
			this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
			componentResourceManager.ApplyResources(this.bindingNavigatorSeparator, "bindingNavigatorSeparator");
			componentResourceManager.ApplyResources(this.bindingNavigatorPositionItem, "bindingNavigatorPositionItem");
			this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
			this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
			componentResourceManager.ApplyResources(this.bindingNavigatorSeparator1, "bindingNavigatorSeparator1");
			this.bindingNavigatorMoveNextItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			componentResourceManager.ApplyResources(this.bindingNavigatorMoveNextItem, "bindingNavigatorMoveNextItem");
			this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
			this.bindingNavigatorMoveLastItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			componentResourceManager.ApplyResources(this.bindingNavigatorMoveLastItem, "bindingNavigatorMoveLastItem");
			this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
			this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
			componentResourceManager.ApplyResources(this.bindingNavigatorSeparator2, "bindingNavigatorSeparator2");
			this.dataSetModel_ZWPartPrptysDataTableBindingNavigatorSaveItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			componentResourceManager.ApplyResources(this.dataSetModel_ZWPartPrptysDataTableBindingNavigatorSaveItem, "dataSetModel_ZWPartPrptysDataTableBindingNavigatorSaveItem");
			this.dataSetModel_ZWPartPrptysDataTableBindingNavigatorSaveItem.Name = "dataSetModel_ZWPartPrptysDataTableBindingNavigatorSaveItem";
			this.dataSetModel_ZWPartPrptysDataTableBindingNavigatorSaveItem.Click += new EventHandler(this.dataSetModel_ZWPartPrptysDataTableBindingNavigatorSaveItem_Click);
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[2]
			{
		this.toolStripMenuItem1,
		this.toolStripMenuItem2
			});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			componentResourceManager.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
			this.contextMenuStrip1.Opening += new CancelEventHandler(this.contextMenuStrip1_Opening);
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			componentResourceManager.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			this.toolStripMenuItem1.Click += new EventHandler(this.toolStripMenuItem1_Click);
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			componentResourceManager.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
			this.toolStripMenuItem2.Click += new EventHandler(this.toolStripMenuItem2_Click);
			this.dataSetModel_ZWPartPrptysDataTableDataGridView.AllowUserToAddRows = false;
			this.dataSetModel_ZWPartPrptysDataTableDataGridView.AllowUserToDeleteRows = false;
			this.dataSetModel_ZWPartPrptysDataTableDataGridView.AutoGenerateColumns = false;
			this.dataSetModel_ZWPartPrptysDataTableDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataSetModel_ZWPartPrptysDataTableDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[5]
			{
		this.dataGridViewTextBoxColumn5,
		this.dataGridViewTextBoxColumn1,
		this.dataGridViewTextBoxColumn2,
		this.dataGridViewTextBoxColumn3,
		this.dataGridViewTextBoxColumn4
			});
			this.dataSetModel_ZWPartPrptysDataTableDataGridView.ContextMenuStrip = this.contextMenuStrip1;
			this.dataSetModel_ZWPartPrptysDataTableDataGridView.DataSource = this.dataSetModel_ZWPartPrptysDataTableBindingSource;
			componentResourceManager.ApplyResources(this.dataSetModel_ZWPartPrptysDataTableDataGridView, "dataSetModel_ZWPartPrptysDataTableDataGridView");
			this.dataSetModel_ZWPartPrptysDataTableDataGridView.Name = "dataSetModel_ZWPartPrptysDataTableDataGridView";
			gridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			gridViewCellStyle.BackColor = SystemColors.Control;
			gridViewCellStyle.Font = new Font("宋体", 9f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			gridViewCellStyle.ForeColor = SystemColors.WindowText;
			gridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
			gridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
			gridViewCellStyle.WrapMode = DataGridViewTriState.True;
			this.dataSetModel_ZWPartPrptysDataTableDataGridView.RowHeadersDefaultCellStyle = gridViewCellStyle;
			this.dataSetModel_ZWPartPrptysDataTableDataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			this.dataSetModel_ZWPartPrptysDataTableDataGridView.RowTemplate.Height = 23;
			this.dataSetModel_ZWPartPrptysDataTableDataGridView.ShowCellErrors = false;
			this.dataSetModel_ZWPartPrptysDataTableDataGridView.ShowEditingIcon = false;
			this.dataSetModel_ZWPartPrptysDataTableDataGridView.ShowRowErrors = false;
			this.dataSetModel_ZWPartPrptysDataTableDataGridView.CellClick += new DataGridViewCellEventHandler(this.dataSetModel_ZWPartPrptysDataTableDataGridView_CellClick);
			this.dataSetModel_ZWPartPrptysDataTableDataGridView.CellEndEdit += new DataGridViewCellEventHandler(this.dataSetModel_ZWPartPrptysDataTableDataGridView_CellEndEdit);
			this.dataSetModel_ZWPartPrptysDataTableDataGridView.DataError += new DataGridViewDataErrorEventHandler(this.dataSetModel_ZWPartPrptysDataTableDataGridView_DataError);
			this.dataGridViewTextBoxColumn5.DataPropertyName = "PropertyName";
			componentResourceManager.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
			this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
			this.dataGridViewTextBoxColumn1.DataPropertyName = "PartID";
			componentResourceManager.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn2.DataPropertyName = "PropertyID";
			componentResourceManager.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn3.DataPropertyName = "Value";
			componentResourceManager.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn4.CustomFormat = null;
			this.dataGridViewTextBoxColumn4.DataPropertyName = "IsExpression";
			componentResourceManager.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
			this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
			this.dataGridViewTextBoxColumn4.Resizable = DataGridViewTriState.True;
			componentResourceManager.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.dataSetModel_ZWPartPrptysDataTableDataGridView);
			this.Controls.Add(this.dataSetModel_ZWPartPrptysDataTableBindingNavigator);
			this.Name = "UCPartProperty";
			((System.ComponentModel.ISupportInitialize)this.dataSetModel_ZWPartPrptysDataTableBindingSource).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dataSetModel_ZWPartPrptysDataTableBindingNavigator).EndInit();
			this.dataSetModel_ZWPartPrptysDataTableBindingNavigator.ResumeLayout(false);
			this.dataSetModel_ZWPartPrptysDataTableBindingNavigator.PerformLayout();
			this.contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.dataSetModel_ZWPartPrptysDataTableDataGridView).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
