/*
 * Shows and edits the structure parameter rows of one part stored in an SPB file. The rows appear
 * in a grid bound through a BindingSource, and the second tab shows the same table as a parameter
 * tree. ShowPart must run first, because it stores the partNodeInfo that every load and save
 * reads. Most edits (add, paste, move, drag, sort, delete, cell edit) change the shared
 * dtStructPara table, write it back through SPBHelper.UpdateStructureParas and then reload it with
 * RefreshStructure, so the grid shows what was saved. Deletion first checks whether entities,
 * points, other expressions or properties still use the parameter. Sorting reorders visible rows
 * by how their expressions depend on one another.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Welmedor.PartBuilder.Calculator;
using Extensions;
using Welmedor.PartBuilder.Ctrl.FilterExp;
using Welmedor.PartBuilder.Ctrl.Properties;
using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;
namespace Welmedor.PartBuilder.Ctrl
{
    public partial class UCStructPara : UserControl
    {
        #region 成员变量

        /// <summary>
        /// Set by ShowPart and read by every load, save and check for its fileNameSPB and partRow,
        /// so it must be assigned before any handler runs.
        /// </summary>
        private PartTreeNodeInfo partNodeInfo;
        /// <summary>
        /// Row captured by a row-mode copy; pasteRow duplicates its field values, and cleanCopyData
        /// resets it to null before each new copy.
        /// </summary>
        private ZWPartStructureParasRow copyStructureParasRow = null;
        /// <summary>
        /// Suffix counter for pasted names; it is only ever pre-incremented, so pasting the same
        /// row twice yields different suffixes 1, 2, and so on, for the life of the control.
        /// </summary>
        private int pasteIndex = 0;
        /// <summary>
        /// Table currently bound to the grid; each RefreshStructure replaces it with a fresh load
        /// from the file, and all edit handlers modify this instance before saving it.
        /// </summary>
        private ZWPartStructureParasDataTable dtStructPara = null;
        /// <summary>
        /// Resource text used as the name prefix for new rows, followed by the row's StructureID.
        /// </summary>
        private string paraNewName = CtrlResources.String141;
        /// <summary>
        /// Resource text shown when two rows share a Name.
        /// </summary>
        private string sameInputParas = CtrlResources.String116;
        /// <summary>
        /// Resource text placed between the source name and the counter in names of pasted rows.
        /// </summary>
        private string structurePrefix = CtrlResources.String117;
        /// <summary>
        /// Name of the current row captured when a cell edit begins, so CellEndEdit can put it back
        /// when the edit is rejected.
        /// </summary>
        private string curParaName = string.Empty;
        /// <summary>
        /// Running counters recomputed from the loaded table on every refresh; CurrentChanged hands
        /// out their values and post-increments them when it fills a row that has no StructureID.
        /// </summary>
        private int nextStructureID = -1;
        private int nextPosition = -1;
        /// <summary>
        /// Chosen by baseCopy: true when no full row was selected at copy time, so paste writes
        /// text into a cell instead of duplicating a row.
        /// </summary>
        private bool isCopyCell = false;
        private CalculatorHelper _calculatorHelper = new CalculatorHelper();
        /// <summary>
        /// Index of the last clicked grid column, reset to -1 on refresh; the context menu adds the
        /// expression items only for index 3, which is the Expression column in the grid's column
        /// order.
        /// </summary>
        private int currentColumnIndex = -1;
        /// <summary>
        /// Cell text captured by a cell-mode copy; pasteCell does nothing while it is null or
        /// empty.
        /// </summary>
        private string pasteText = string.Empty;
        /// <summary>
        /// Rectangle of SystemInformation.DragSize centred on the mouse-down point; the mouse must
        /// leave it before a row drag starts, and Rectangle.Empty means the press was not on a row.
        /// </summary>
        private Rectangle dragBox;
        /// <summary>
        /// Grid row indices where a drag started and where it was dropped; insertPosition reads
        /// both.
        /// </summary>
        private int rowIndexFrom;
        private int rowIndexTo;

        #endregion

        #region 构造函数

        public UCStructPara()
        {
            InitializeComponent();
        }

        #endregion

        #region 公共函数

        /// <summary>
        /// Stores the node, loads its rows, and then makes every column NotSortable, so header
        /// clicks cannot reorder the grid; insertPosition and the move commands treat the grid's
        /// row order as the table's order.
        /// </summary>
        internal void ShowPart(PartTreeNodeInfo nodeInfo)
        {
            partNodeInfo = nodeInfo;
            RefreshStructure();
            foreach (DataGridViewColumn c in dataSetModel_ZWPartStructureParasDataTableDataGridView.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Reloads the table from the file, gives the two combo columns their Yes/No lists,
        /// rebinds, and recomputes the next StructureID and Position from the loaded rows. If the
        /// tree tab was showing, setting SelectedIndex to 0 raises SelectedIndexChanged, which
        /// reloads once more; the index is then already 0, so the chain stops there. On failure the
        /// exception text is shown and the previous binding stays in place.
        /// </summary>
        internal void RefreshStructure()
        {
            try
            {
                dtStructPara = SPBHelper.GetPartStructPara(partNodeInfo.fileNameSPB, partNodeInfo.partRow);
                dataGridViewTextBoxColumnVisible.ListItems = LookUpData.ListYesNo;
                dataGridViewTextBoxColumnIsExpression.ListItems = LookUpData.ListYesNo;
                CommonHelper.SetDataSource(dataSetModel_ZWPartStructureParasDataTableDataGridView, dataSetModel_ZWPartStructureParasDataTableBindingSource, dtStructPara);
                nextStructureID = CommonHelper.ComputeNext(dtStructPara, "StructureID");
                nextPosition = CommonHelper.ComputeNext(dtStructPara, "[Position]");
                tabControl1.SelectedIndex = 0;
                currentColumnIndex = -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        #endregion

        #region 私有函数

        /// <summary>
        /// Builds the tree from the in-memory table, so rows not yet saved also appear there.
        /// </summary>
        private void ShowParaTree()
        {
            ucParaTree1.ShowParaTree(partNodeInfo.fileNameSPB, partNodeInfo.partRow, dtStructPara);
        }

        #endregion

        #region 窗体事件

        /// <summary>
        /// The navigator's add button creates a row the same way as the context menu's Add item.
        /// </summary>
        private void bindingNavigatorAddNewItem_Click(object sender, EventArgs e)
        {
            AddStructPara();
        }

        /// <summary>
        /// The navigator's delete button shares the checked deletion of the context menu.
        /// </summary>
        private void bindingNavigatorDeleteItem_Click(object sender, EventArgs e)
        {
            DeleteParas();
        }

        private void dataSetModel_ZWPartStructureParasDataTableBindingNavigatorSaveItem_Click(object sender, EventArgs e)
        {
            UpdateBindingNavigatorItem();
        }

        /// <summary>
        /// Commits the grid's pending cell edit and then the BindingSource's current-row edit, so
        /// the table holds the typed values before it is written; the save and reload follow. The
        /// reload rebinds the grid, which is why pasteCell and the Delete-key path record the
        /// cell's column and row first and select it again afterwards.
        /// </summary>
        private void UpdateBindingNavigatorItem()
        {
            try
            {
                dataSetModel_ZWPartStructureParasDataTableDataGridView.EndEdit();
                dataSetModel_ZWPartStructureParasDataTableBindingSource.EndEdit();
                SPBHelper.UpdateStructureParas(partNodeInfo.fileNameSPB, dtStructPara);
                RefreshStructure();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Walks the grid rows in order. HashSet.Add returns false on the first repeated Name,
        /// using ordinal, case-sensitive comparison; the message is then shown and true returned. A
        /// grid with no rows or no repeats returns false.
        /// </summary>
        private bool CheckSameInputParas()
        {
            HashSet<string> hash = new HashSet<string>();
            foreach (var row in dataSetModel_ZWPartStructureParasDataTableDataGridView.Rows)
            {
                ZWPartStructureParasRow curRow = ((row as DataGridViewRow).DataBoundItem as DataRowView).Row as ZWPartStructureParasRow;
                if (!hash.Add(curRow.Name))
                {
                    MessageBox.Show(sameInputParas);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// After SPBHelper imports input parameters into the file, ShowPart reloads the rows and
        /// turns column sorting off again.
        /// </summary>
        private void buttonImportInput_Click(object sender, EventArgs e)
        {
            try
            {
                SPBHelper.ImportInputParas(partNodeInfo.fileNameSPB, partNodeInfo.partRow);
                ShowPart(partNodeInfo);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Only rows whose StructureID is still null are filled in, so existing rows are never
        /// renumbered. Example: with nextStructureID 5 and nextPosition 8, the row gets StructureID
        /// 5, Position 8 and the name prefix followed by 5, and the counters become 6 and 9;
        /// CalculateSortID is instead computed afresh from the table.
        /// </summary>
        private void dataSetModel_ZWPartStructureParasDataTableBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            if (dataSetModel_ZWPartStructureParasDataTableBindingSource.Current == null) return;

            ZWPartStructureParasRow curRow = (dataSetModel_ZWPartStructureParasDataTableBindingSource.Current as DataRowView).Row as ZWPartStructureParasRow;
            if (curRow != null)
            {
                if (curRow.IsNull("StructureID"))
                {
                    curRow.PartID = partNodeInfo.partRow.PartID;
                    curRow.StructureID = nextStructureID++;
                    curRow.Position = nextPosition++;
                    curRow.CalculateSortID = CommonHelper.ComputeNext(dtStructPara, "CalculateSortID");
                    curRow.Name = String.Format("{0}{1}", paraNewName, curRow.StructureID);
                }
            }
        }

        /// <summary>
        /// Rebuilds the item list every time the menu opens. The three expression items are
        /// appended only when the last clicked column is Expression (index 3). Cancel is set back
        /// to false at the end so the rebuilt menu is shown.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            contextMenuStrip1.Items.Clear();
            contextMenuStrip1.Items.Add(toolStripMenuItem_Add);
            contextMenuStrip1.Items.Add(toolStripMenuItem_Copy);
            contextMenuStrip1.Items.Add(toolStripMenuItem_Paste);
            contextMenuStrip1.Items.Add(toolStripSeparator1);
            contextMenuStrip1.Items.Add(toolStripMenuItem_MoveUp);
            contextMenuStrip1.Items.Add(toolStripMenuItem_MoveDown);
            contextMenuStrip1.Items.Add(ToolStripMenuItemSort);
            contextMenuStrip1.Items.Add(toolStripSeparator2);
            contextMenuStrip1.Items.Add(toolStripMenuItem_Delete);
            if (currentColumnIndex == 3)
            {
                contextMenuStrip1.Items.Add(toolStripSeparator3);
                contextMenuStrip1.Items.Add(toolStripMenuItem_ExpressFilter);
                contextMenuStrip1.Items.Add(toolStripMenuItem_ExpressCheck);
            }
            e.Cancel = false;
        }

        #endregion

        #region tabControl1事件

        /// <summary>
        /// Tab 0 reloads the rows from the file; tab 1 builds the tree from the current table.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    RefreshStructure();
                    break;
                case 1:
                    ShowParaTree();
                    break;
            }
        }

        #endregion

        #region dataGridView1事件

        /// <summary>
        /// The recorded column decides which items the context menu shows.
        /// </summary>
        private void dataSetModel_ZWPartStructureParasDataTableDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            currentColumnIndex = e.ColumnIndex;
        }

        /// <summary>
        /// The Name is captured whichever column is being edited, because CellEndEdit may restore
        /// it after an edit to any column.
        /// </summary>
        private void dataSetModel_ZWPartStructureParasDataTableDataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            ZWPartStructureParasRow curRow = (dataSetModel_ZWPartStructureParasDataTableBindingSource.Current as DataRowView).Row as ZWPartStructureParasRow;
            curParaName = curRow.Name;
        }

        /// <summary>
        /// When the edited cell's new value is null or DBNull, or the row's Name is blank, the Name
        /// is restored and nothing is saved; this happens for any column. A duplicate Name is also
        /// rolled back. Only an edit that passes both checks is committed and saved.
        /// </summary>
        private void dataSetModel_ZWPartStructureParasDataTableDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            ZWPartStructureParasRow curRow = (dataSetModel_ZWPartStructureParasDataTableBindingSource.Current as DataRowView).Row as ZWPartStructureParasRow;
            var value = dataSetModel_ZWPartStructureParasDataTableDataGridView.CurrentCell.Value;
            if (value == null || value == DBNull.Value || string.IsNullOrEmpty(curRow.Name) || string.IsNullOrWhiteSpace(curRow.Name) || curRow.Name.Length <= 0)
            {
                curRow.Name = curParaName;
                return;
            }

            if (CheckSameInputParas())
            {
                curRow.Name = curParaName;
                return;
            }

            UpdateBindingNavigatorItem();
        }

        #endregion

        #region 菜单事件

        /// <summary>
        /// Shares AddStructPara with the navigator's add button.
        /// </summary>
        private void toolStripMenuItem_Add_Click(object sender, EventArgs e)
        {
            
            AddStructPara();
            
        }

        /// <summary>
        /// Builds a complete row: PartID comes from the current part, StructureID, Position and
        /// CalculateSortID come from CommonHelper.ComputeNext over the current table, and the
        /// defaults are Visible 1, IsExpression 0 and NodeID 1. The row is appended, the table
        /// saved and reloaded. Because StructureID is already set, CurrentChanged leaves this row
        /// alone.
        /// </summary>
        private void AddStructPara()
        {
            try
            {
                if (dtStructPara != null)
                {
                    ZWPartStructureParasRow dr = dtStructPara.NewZWPartStructureParasRow();
                    if (dr != null)
                    {
                        dr.PartID = this.partNodeInfo.partRow.PartID;
                        dr.StructureID = CommonHelper.ComputeNext(dtStructPara, "StructureID");
                        dr.Name = String.Format("{0}{1}", paraNewName, dr.StructureID);
                        dr.Expression = string.Empty;
                        dr.Position = CommonHelper.ComputeNext(dtStructPara, "[Position]");
                        dr.Visible = 1;
                        dr.IsExpression = 0;
                        dr.Description = string.Empty;
                        dr.TagStr = string.Empty;
                        dr.NodeID = 1;
                        dr.CalculateSortID = CommonHelper.ComputeNext(dtStructPara, "CalculateSortID");
                        dtStructPara.AddZWPartStructureParasRow(dr);
                        SPBHelper.UpdateStructureParas(this.partNodeInfo.fileNameSPB, dtStructPara);
                        RefreshStructure();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Both buffers are cleared first, so after the copy at most one of them holds data and
        /// paste knows which kind to use.
        /// </summary>
        private void toolStripMenuItem_Copy_Click(object sender, EventArgs e)
        {
            cleanCopyData();
            baseCopy();
        }

        /// <summary>
        /// With no full row selected, the current cell's value is kept as text; a value that is not
        /// a string becomes null through the as cast, and pasteCell then does nothing. With rows
        /// selected, a reference to the BindingSource's current row is kept, so only that one row
        /// is copied even when several rows are selected.
        /// </summary>
        private void baseCopy()
        {
            if (dataSetModel_ZWPartStructureParasDataTableDataGridView.SelectedRows.Count == 0)
            {
                isCopyCell = true;
                pasteText = dataSetModel_ZWPartStructureParasDataTableDataGridView.CurrentCell.Value as string;
                return;
            }
            isCopyCell = false;
            if (this.dataSetModel_ZWPartStructureParasDataTableBindingSource.Current == null) return;
            DataRowView drv = (this.dataSetModel_ZWPartStructureParasDataTableBindingSource.Current as DataRowView);
            if (drv == null) return;
            copyStructureParasRow = drv.Row as ZWPartStructureParasRow;          
        }

        private void toolStripMenuItem_Paste_Click(object sender, EventArgs e)
        {
            basePaste();
        }

        /// <summary>
        /// isCopyCell, set by the last copy, decides between cell and row paste.
        /// </summary>
        private void basePaste()
        {
            if (isCopyCell)
            {
                pasteCell();
                return;
            }
            pasteRow();
        }

        /// <summary>
        /// Writes only into cells whose value type is string. The change is saved at once, and the
        /// same column and row are selected again because the save reloads and rebinds the grid.
        /// </summary>
        private void pasteCell()
        {
            if (string.IsNullOrEmpty(pasteText))
            {
                return;
            }
            DataGridViewCell cell = dataSetModel_ZWPartStructureParasDataTableDataGridView.CurrentCell;
            int col = cell.ColumnIndex;
            int row = cell.RowIndex;
            if (cell.ValueType != typeof(string)) return;
            cell.Value = pasteText;
            UpdateBindingNavigatorItem();
            dataSetModel_ZWPartStructureParasDataTableDataGridView.CurrentCell = dataSetModel_ZWPartStructureParasDataTableDataGridView[col, row];
        }

        /// <summary>
        /// The new row takes Expression, Visible, IsExpression, Description, TagStr and NodeID from
        /// the copied row. It gets the current part's PartID and fresh StructureID, Position and
        /// CalculateSortID, so it lands at the end. Example: copying a row named Len with the
        /// counter at 0 gives Len, then structurePrefix, then 1.
        /// </summary>
        private void pasteRow()
        {
            try
            {
                if (copyStructureParasRow == null || dtStructPara == null) return;
                ZWPartStructureParasRow dr = dtStructPara.NewZWPartStructureParasRow();
                if (copyStructureParasRow != null)
                {
                    dr.PartID = this.partNodeInfo.partRow.PartID;
                    dr.StructureID = CommonHelper.ComputeNext(dtStructPara, "StructureID");
                    dr.Name = String.Format("{0}{1}{2}", copyStructureParasRow.Name, structurePrefix, ++pasteIndex);
                    dr.Expression = copyStructureParasRow.Expression;
                    dr.Position = CommonHelper.ComputeNext(dtStructPara, "[Position]");
                    dr.Visible = copyStructureParasRow.Visible;
                    dr.IsExpression = copyStructureParasRow.IsExpression;
                    dr.Description = copyStructureParasRow.Description;
                    dr.TagStr = copyStructureParasRow.TagStr;
                    dr.NodeID = copyStructureParasRow.NodeID;
                    dr.CalculateSortID = CommonHelper.ComputeNext(dtStructPara, "CalculateSortID");
                    dtStructPara.AddZWPartStructureParasRow(dr);
                    SPBHelper.UpdateStructureParas(this.partNodeInfo.fileNameSPB, dtStructPara);
                    RefreshStructure();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Swaps the Position values of the current row and the row before it in BindingSource
        /// order. Example: current Position 7 and previous 4 become 4 and 7. On the first row
        /// MovePrevious leaves Current unchanged, so both variables hold the same row and the swap
        /// changes nothing. The result is saved and the grid reloaded.
        /// </summary>
        private void toolStripMenuItem_MoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dataSetModel_ZWPartStructureParasDataTableBindingSource.Current == null) return;
                DataRowView drv = (this.dataSetModel_ZWPartStructureParasDataTableBindingSource.Current as DataRowView);
                if (drv == null) return;
                ZWPartStructureParasRow drCur = drv.Row as ZWPartStructureParasRow;
                if (drCur == null) return;
                int pos = drCur.Position;
                this.dataSetModel_ZWPartStructureParasDataTableBindingSource.MovePrevious();
                if (this.dataSetModel_ZWPartStructureParasDataTableBindingSource.Current == null) return;
                DataRowView drvP = (this.dataSetModel_ZWPartStructureParasDataTableBindingSource.Current as DataRowView);
                if (drvP == null) return;
                ZWPartStructureParasRow drPre = drvP.Row as ZWPartStructureParasRow;
                if (drPre == null) return;
                int prevPos = drPre.Position;
                drCur.Position = prevPos;
                drPre.Position = pos;
                foreach (var row in dataSetModel_ZWPartStructureParasDataTableDataGridView.Rows)
                {
                    ZWPartStructureParasRow curRow = ((row as DataGridViewRow).DataBoundItem as DataRowView).Row as ZWPartStructureParasRow;
                    if (curRow.PartID == drCur.PartID && curRow.StructureID == drCur.StructureID)
                    {
                        curRow = drCur;
                    }
                    if (curRow.PartID == drPre.PartID && curRow.StructureID == drPre.StructureID)
                    {
                        curRow = drPre;
                    }
                }
                UpdateBindingNavigatorItem();
                RefreshStructure();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Mirror of move-up: drPre holds the following row here. On the last row MoveNext stays
        /// put, so the swap has no effect.
        /// </summary>
        private void toolStripMenuItem_MoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dataSetModel_ZWPartStructureParasDataTableBindingSource.Current == null) return;
                DataRowView drv = (this.dataSetModel_ZWPartStructureParasDataTableBindingSource.Current as DataRowView);
                if (drv == null) return;
                ZWPartStructureParasRow drCur = drv.Row as ZWPartStructureParasRow;
                if (drCur == null) return;
                int pos = drCur.Position;
                this.dataSetModel_ZWPartStructureParasDataTableBindingSource.MoveNext();
                if (this.dataSetModel_ZWPartStructureParasDataTableBindingSource.Current == null) return;
                DataRowView drvP = (this.dataSetModel_ZWPartStructureParasDataTableBindingSource.Current as DataRowView);
                if (drvP == null) return;
                ZWPartStructureParasRow drPre = drvP.Row as ZWPartStructureParasRow;
                if (drPre == null) return;
                int prevPos = drPre.Position;
                drCur.Position = prevPos;
                drPre.Position = pos;
                foreach (var row in dataSetModel_ZWPartStructureParasDataTableDataGridView.Rows)
                {
                    ZWPartStructureParasRow curRow = ((row as DataGridViewRow).DataBoundItem as DataRowView).Row as ZWPartStructureParasRow;
                    if (curRow.PartID == drCur.PartID && curRow.StructureID == drCur.StructureID)
                    {
                        curRow = drCur;
                    }
                    if (curRow.PartID == drPre.PartID && curRow.StructureID == drPre.StructureID)
                    {
                        curRow = drPre;
                    }
                }
                UpdateBindingNavigatorItem();
                RefreshStructure();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Returns the Name of the first matching entity row, or an empty string when the part has
        /// no entity with that ID.
        /// </summary>
        private string GetEntityName(string fileNameSPB, int partId, int entityId)
        {
            var dt = SPBHelper.GetPartEntity(fileNameSPB, partId, entityId);
            if (dt.Count != 0)
            {
                return dt[0].Name;
            }

            return string.Empty;
        }

        /// <summary>
        /// Each of the following check methods loads one entity table of the part from the file and
        /// selects the rows whose listed columns equal the parameter's StructureID, meaning
        /// entities that refer to the parameter by ID. Example: StructureID 12 gives the filter
        /// Radius = 12.
        /// </summary>
        private DataRow[] checkCircle(ZWPartStructureParasRow inputParaRow)
        {
            ZWEnt_CircleDataTable dtEntPara = SPBHelper.GetEntCircle(partNodeInfo.fileNameSPB, inputParaRow.PartID);
            string strExpression = string.Format("Radius = {0}", inputParaRow.StructureID);
            DataRow[] dr = dtEntPara.Select(strExpression);
            return dr;
        }

        /// <summary>
        /// Same pattern; a match in any of the three angle or radius columns counts as a use.
        /// </summary>
        private DataRow[] checkArc(ZWPartStructureParasRow inputParaRow)
        {
            ZWEnt_ArcDataTable dtEntPara = SPBHelper.GetEntArc(partNodeInfo.fileNameSPB, inputParaRow.PartID);
            string strExpression = string.Format("Radius = {0} OR StartAngle = {0} OR EndAngle = {0}", inputParaRow.StructureID);
            DataRow[] dr = dtEntPara.Select(strExpression);
            return dr;
        }

        /// <summary>
        /// Four columns are tested; any one equal to the StructureID counts.
        /// </summary>
        private DataRow[] checkEllipse(ZWPartStructureParasRow inputParaRow)
        {
            ZWEnt_EllipseDataTable dtEntPara = SPBHelper.GetEntEllipse(partNodeInfo.fileNameSPB, inputParaRow.PartID);
            string strExpression = string.Format("MajorRadius = {0} OR MinorRadius = {0} OR StartAngle = {0} OR EndAngle = {0}", inputParaRow.StructureID);
            DataRow[] dr = dtEntPara.Select(strExpression);
            return dr;
        }

        /// <summary>
        /// Text and MText entities are checked on the same two columns but read from separate
        /// tables.
        /// </summary>
        private DataRow[] checkText(ZWPartStructureParasRow inputParaRow)
        {
            ZWEnt_TextDataTable dtEntPara = SPBHelper.GetEntText(partNodeInfo.fileNameSPB, inputParaRow.PartID);
            string strExpression = string.Format("Height = {0} OR Rotation = {0}", inputParaRow.StructureID);
            DataRow[] dr = dtEntPara.Select(strExpression);
            return dr;
        }

        private DataRow[] checkMText(ZWPartStructureParasRow inputParaRow)
        {
            ZWEnt_MTextDataTable dtEntPara = SPBHelper.GetEntMText(partNodeInfo.fileNameSPB, inputParaRow.PartID);
            string strExpression = string.Format("Height = {0} OR Rotation = {0}", inputParaRow.StructureID);
            DataRow[] dr = dtEntPara.Select(strExpression);
            return dr;
        }

        /// <summary>
        /// Block references can use a parameter for rotation or scale.
        /// </summary>
        private DataRow[] checkBlockRef(ZWPartStructureParasRow inputParaRow)
        {
            ZWEnt_BlkRefDataTable dtEntPara = SPBHelper.GetEntBlockRef(partNodeInfo.fileNameSPB, inputParaRow.PartID);
            string strExpression = string.Format("Rotation = {0} OR ScaleFactor = {0}", inputParaRow.StructureID);
            DataRow[] dr = dtEntPara.Select(strExpression);
            return dr;
        }

        /// <summary>
        /// Diametric and radial dimensions are checked separately on their Radius column.
        /// </summary>
        private DataRow[] checkDimDiametric(ZWPartStructureParasRow inputParaRow)
        {
            ZWEnt_DimDiametricDataTable dtEntPara = SPBHelper.GetEntDimDiametric(partNodeInfo.fileNameSPB, inputParaRow.PartID);
            string strExpression = string.Format("Radius = {0}", inputParaRow.StructureID);
            DataRow[] dr = dtEntPara.Select(strExpression);
            return dr;
        }

        private DataRow[] checkDimRadial(ZWPartStructureParasRow inputParaRow)
        {
            ZWEnt_DimRadialDataTable dtEntPara = SPBHelper.GetEntDimRadial(partNodeInfo.fileNameSPB, inputParaRow.PartID);
            string strExpression = string.Format("Radius = {0}", inputParaRow.StructureID);
            DataRow[] dr = dtEntPara.Select(strExpression);
            return dr;
        }

        /// <summary>
        /// Array and rotate transforms are checked the same way as entities, by StructureID.
        /// </summary>
        private DataRow[] checkArrayPolar(ZWPartStructureParasRow inputParaRow)
        {
            ZWEntTrans_PolarArrayDataTable dtEntPara = SPBHelper.GetEntArrayPolar(partNodeInfo.fileNameSPB, inputParaRow.PartID);
            string strExpression = string.Format("ItemNumber = {0} OR SweepAngle = {0}", inputParaRow.StructureID);
            DataRow[] dr = dtEntPara.Select(strExpression);
            return dr;
        }

        private DataRow[] checkArrayRect(ZWPartStructureParasRow inputParaRow)
        {
            ZWEntTrans_RectArrayDataTable dtEntPara = SPBHelper.GetEntArrayRect(partNodeInfo.fileNameSPB, inputParaRow.PartID);
            string strExpression = string.Format("RowNumber = {0} OR ColumnNumber = {0} OR RowSpace = {0} OR ColumnSpace = {0} OR ArrayAngle = {0}", inputParaRow.StructureID);
            DataRow[] dr = dtEntPara.Select(strExpression);
            return dr;
        }

        private DataRow[] checkTransRotate(ZWPartStructureParasRow inputParaRow)
        {
            ZWEntTrans_RotateDataTable dtEntPara = SPBHelper.GetEntTransRotate(partNodeInfo.fileNameSPB, inputParaRow.PartID);
            string strExpression = string.Format("Rotation = {0}", inputParaRow.StructureID);
            DataRow[] dr = dtEntPara.Select(strExpression);
            return dr;
        }

        /// <summary>
        /// Points refer to parameters by name inside their coordinate expressions, so this uses a
        /// LIKE filter on "S." plus the Name with wildcards on both sides. It is a substring match:
        /// a parameter named L also matches text containing S.L2.
        /// </summary>
        private DataRow[] checkPoint(ZWPartStructureParasRow parasRow)
        {
            ZWPartPointsDataTable dtPoint = SPBHelper.GetPartPoints(partNodeInfo.fileNameSPB, parasRow.PartID);
            string strExpression = string.Format("PXParaExp LIKE '*S.{0}*' OR  PYParaExp LIKE '*S.{0}*' OR  PZParaExp LIKE '*S.{0}*'", parasRow.Name);
            DataRow[] dr = dtPoint.Select(strExpression);
            return dr;
        }

        /// <summary>
        /// The local table hides the field and is loaded from the file, so the search sees the
        /// saved expressions, not unsaved edits in the bound table.
        /// </summary>
        private DataRow[] checkStructureParas(ZWPartStructureParasRow parasRow)
        {
            ZWPartStructureParasDataTable dtStructPara = SPBHelper.GetPartStructPara(partNodeInfo.fileNameSPB, parasRow.PartID);
            string strExpression = string.Format("Expression LIKE '*S.{0}*'", parasRow.Name);
            DataRow[] dr = dtStructPara.Select(strExpression);
            return dr;
        }

        /// <summary>
        /// Property values are searched for the same S.-prefixed name text.
        /// </summary>
        private DataRow[] checkProperties(ZWPartStructureParasRow parasRow)
        {
            ZWPartPrptysDataTable dtPrpty = SPBHelper.GetPartPrptys(partNodeInfo.fileNameSPB, parasRow.PartID);
            string strExpression = string.Format("Value LIKE '*S.{0}*'", parasRow.Name);
            DataRow[] dr = dtPrpty.Select(strExpression);
            return dr;
        }

        /// <summary>
        /// Works only with full-row selection, and shows the confirmation first when the
        /// DeletePrompt setting is on. Each selected row is checked in turn: a referenced row is
        /// never deleted; OK moves on to the next row and Cancel stops the loop. Rows already
        /// marked deleted stay so, and the table is saved and reloaded either way.
        /// </summary>
        private void DeleteParas()
        {
            if (dataSetModel_ZWPartStructureParasDataTableDataGridView.SelectedRows.Count == 0)
            {
                MessageBox.Show(CtrlResources.StringSelectRow);
                return;
            }
            if (Settings.Default.DeletePrompt && MessageBox.Show(CtrlResources.MessageDeletePrompt, CtrlResources.Message6, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) != DialogResult.Yes)
            {
                return;
            }
            foreach (var row in dataSetModel_ZWPartStructureParasDataTableDataGridView.SelectedRows)
            {
                ZWPartStructureParasRow curRow = ((row as DataGridViewRow).DataBoundItem as DataRowView).Row as ZWPartStructureParasRow;
                if (!CheckDeleteParas(curRow))
                {
                    break;
                }
            }
            SPBHelper.UpdateStructureParas(partNodeInfo.fileNameSPB, dtStructPara);
            RefreshStructure();
        }

        /// <summary>
        /// OK returns true, meaning continue with the remaining rows; Cancel, including closing the
        /// box, returns false.
        /// </summary>
        private bool GetMessageRes(string message)
        {
            if (MessageBox.Show(message, CtrlResources.Message6, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The checks run in a fixed order, and the first one that matches builds a message naming
        /// the parameter and what uses it, then returns the user's answer without deleting. Only a
        /// parameter that passes every check is marked with DataRow.Delete; it leaves the file on
        /// the next UpdateStructureParas. An exception shows its message and returns false, which
        /// stops DeleteParas.
        /// </summary>
        private bool CheckDeleteParas(ZWPartStructureParasRow inputParaRow)
        {
            try
            {
                DataRow[] dr = null;
                dr = checkCircle(inputParaRow);
                if (dr.Length != 0)
                {
                    string entityName = GetEntityName(partNodeInfo.fileNameSPB, inputParaRow.PartID, (dr[0]as ZWEnt_CircleRow).EntityID);
                    string message = string.Format(CtrlResources.String10+" {0} "+CtrlResources.String168+CtrlResources.String176+" {1} "+CtrlResources.String169, inputParaRow.Name, entityName);
                    return GetMessageRes(message);
                }
                dr = checkArc(inputParaRow);
                if (dr.Length != 0)
                {
                    string entityName = GetEntityName(partNodeInfo.fileNameSPB, inputParaRow.PartID, (dr[0]as ZWEnt_ArcRow).EntityID);
                    string message = string.Format(CtrlResources.String10+" {0} "+CtrlResources.String168+CtrlResources.String175+" {1} "+CtrlResources.String169, inputParaRow.Name, entityName);
                    return GetMessageRes(message);
                }
                dr = checkEllipse(inputParaRow);
                if (dr.Length != 0)
                {
                    string entityName = GetEntityName(partNodeInfo.fileNameSPB, inputParaRow.PartID, (dr[0] as ZWEnt_EllipseRow).EntityID);
                    string message = string.Format(CtrlResources.String10+" {0} "+CtrlResources.String168+CtrlResources.String177+" {1} "+CtrlResources.String169, inputParaRow.Name, entityName);
                    return GetMessageRes(message);
                }
                dr = checkText(inputParaRow);
                if (dr.Length != 0)
                {
                    string entityName = GetEntityName(partNodeInfo.fileNameSPB, inputParaRow.PartID, (dr[0] as ZWEnt_TextRow).EntityID);
                    string message = string.Format(CtrlResources.String10+" {0} "+CtrlResources.String168+CtrlResources.String179+" {1} "+CtrlResources.String169, inputParaRow.Name, entityName);
                    return GetMessageRes(message);
                }
                dr = checkMText(inputParaRow);
                if (dr.Length != 0)
                {
                    string entityName = GetEntityName(partNodeInfo.fileNameSPB, inputParaRow.PartID, (dr[0] as ZWEnt_MTextRow).EntityID);
                    string message = string.Format(CtrlResources.String10+" {0} "+CtrlResources.String168+CtrlResources.String180+" {1} "+CtrlResources.String169, inputParaRow.Name, entityName);
                    return GetMessageRes(message);
                }
                dr = checkBlockRef(inputParaRow);
                if (dr.Length != 0)
                {
                    string entityName = GetEntityName(partNodeInfo.fileNameSPB, inputParaRow.PartID, (dr[0] as ZWEnt_BlkRefRow).EntityID);
                    string message = string.Format(CtrlResources.String10+" {0} "+CtrlResources.String168+" {1} "+CtrlResources.String169, inputParaRow.Name, entityName);
                    return GetMessageRes(message);
                }
                dr = checkDimDiametric(inputParaRow);
                if (dr.Length != 0)
                {
                    string entityName = GetEntityName(partNodeInfo.fileNameSPB, inputParaRow.PartID, (dr[0] as ZWEnt_DimDiametricRow).EntityID);
                    string message = string.Format(CtrlResources.String10+" {0} "+CtrlResources.String168+CtrlResources.String184+" {1} "+CtrlResources.String169, inputParaRow.Name, entityName);
                    return GetMessageRes(message);
                }
                dr = checkDimRadial(inputParaRow);
                if (dr.Length != 0)
                {
                    string entityName = GetEntityName(partNodeInfo.fileNameSPB, inputParaRow.PartID, (dr[0] as ZWEnt_DimRadialRow).EntityID);
                    string message = string.Format(CtrlResources.String10+" {0} "+CtrlResources.String168+CtrlResources.String188+" {1} "+CtrlResources.String169, inputParaRow.Name, entityName);
                    return GetMessageRes(message);
                }
                dr = checkArrayPolar(inputParaRow);
                if (dr.Length != 0)
                {
                    string entityName = GetEntityName(partNodeInfo.fileNameSPB, inputParaRow.PartID, (dr[0] as ZWEntTrans_PolarArrayRow).EntityID);
                    string message = string.Format(CtrlResources.String10+" {0} "+CtrlResources.String168+CtrlResources.String190+" {1} "+CtrlResources.String169, inputParaRow.Name, entityName);
                    return GetMessageRes(message);
                }
                dr = checkArrayRect(inputParaRow);
                if (dr.Length != 0)
                {
                    string entityName = GetEntityName(partNodeInfo.fileNameSPB, inputParaRow.PartID, (dr[0] as ZWEntTrans_RectArrayRow).EntityID);
                    string message = string.Format(CtrlResources.String10+" {0} "+CtrlResources.String168+CtrlResources.String193+" {1} "+CtrlResources.String169, inputParaRow.Name, entityName);
                    return GetMessageRes(message);
                }
                dr = checkTransRotate(inputParaRow);
                if (dr.Length != 0)
                {
                    string entityName = GetEntityName(partNodeInfo.fileNameSPB, inputParaRow.PartID, (dr[0] as ZWEntTrans_RotateRow).EntityID);
                    string message = string.Format(CtrlResources.String10+" {0} "+CtrlResources.String168+CtrlResources.String191+" {1} "+CtrlResources.String169, inputParaRow.Name, entityName);
                    return GetMessageRes(message);
                }
                dr = checkPoint(inputParaRow);
                if (dr.Length != 0)
                {
                    string strMessage = string.Format(CtrlResources.String10+" {0} "+CtrlResources.String168+CtrlResources.String148+" {1} "+CtrlResources.String169, inputParaRow.Name, dr[0]["Name"]);
                    return GetMessageRes(strMessage);
                }
                dr = checkStructureParas(inputParaRow);
                if (dr.Length != 0)
                {
                    string strMessage = string.Format(CtrlResources.String10+" {0} "+CtrlResources.String168+CtrlResources.String10+ " {1} " + CtrlResources.String169, inputParaRow.Name, dr[0]["Name"]);
                    return GetMessageRes(strMessage);
                }
                dr = checkProperties(inputParaRow);
                if (dr.Length != 0)
                {
                    string strMessage = string.Format(CtrlResources.String10+" {0} "+CtrlResources.String168+CtrlResources.String11+CtrlResources.String169, inputParaRow.Name);
                    return GetMessageRes(strMessage);
                }
                inputParaRow.Delete();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same checked deletion as the navigator's delete button.
        /// </summary>
        private void toolStripMenuItem_Delete_Click(object sender, EventArgs e)
        {
            DeleteParas();
        }
        //表达式筛选器
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Needs a current row and a part with a non-empty SPB file name and a PartID of at
            // least 0; otherwise the click does nothing.
            if (dataSetModel_ZWPartStructureParasDataTableBindingSource.Current == null)
            {
                return;
            }
            DataRowView drv = dataSetModel_ZWPartStructureParasDataTableBindingSource.Current as DataRowView;
            if (drv == null)
            {
                return;
            }
            ZWPartStructureParasRow curRow = drv.Row as ZWPartStructureParasRow;
            if (curRow == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(partNodeInfo.fileNameSPB) || partNodeInfo.partRow.PartID < 0)
            {
                return;
            }
            string curValue = string.Empty;//当前表达式  
            if (!curRow.IsNull("Expression"))
            {
                curValue = curRow.Expression;
            }
            //创建并运行表达式编辑器
            frmFilterExp frmFilterExp = new frmFilterExp();
            // The editor gets the file, the part and the fixed parameter-type string. It starts
            // from the current expression, or from empty text when the row has no Name.
            frmFilterExp.spbFile = partNodeInfo.fileNameSPB;
            frmFilterExp.partID = partNodeInfo.partRow.PartID;
            frmFilterExp.paramType = "1111";
            frmFilterExp.filterExp = string.IsNullOrEmpty(curRow.Name) ? "" : curValue;
            // ShowParams must succeed before the dialog opens; only an OK result writes the edited
            // expression back to the row and saves it.
            if (frmFilterExp.ShowParams() && frmFilterExp.ShowDialog() == DialogResult.OK)
            {
                curRow.Expression = frmFilterExp.filterExp;
                UpdateBindingNavigatorItem();
            }
        }
        //表达式检查
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            CheckFilterExpress();
        }
        /// <summary>
        /// Same guards as the expression editor, and it returns false without a message when the
        /// row has no Name or no expression. The calculator is given file, part and formula;
        /// CheckFormulaParam returning 0 means the formula failed, and its error text is shown. Any
        /// other result shows the success message and returns true.
        /// </summary>
        private bool CheckFilterExpress()
        {
            if (dataSetModel_ZWPartStructureParasDataTableBindingSource.Current == null)
            {
                return false;
            }
            DataRowView drv = dataSetModel_ZWPartStructureParasDataTableBindingSource.Current as DataRowView;
            if (drv == null)
            {
                return false;
            }
            ZWPartStructureParasRow curRow = drv.Row as ZWPartStructureParasRow;
            if (curRow == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(partNodeInfo.fileNameSPB) || partNodeInfo.partRow.PartID < 0)
            {
                return false;
            }
            string curValue = string.Empty;//当前表达式
            if (!curRow.IsNull("Expression"))
            {
                curValue = curRow.Expression;
            }
            string curFilter = string.IsNullOrEmpty(curRow.Name) ? "" : curValue;
            if (string.IsNullOrEmpty(curFilter))
            {
                return false;
            }
            string errMessage = string.Empty;
            _calculatorHelper.SPBFile = partNodeInfo.fileNameSPB;
            _calculatorHelper.PartID = partNodeInfo.partRow.PartID;
            _calculatorHelper.Formula = curFilter;
            if (_calculatorHelper.CheckFormulaParam(ref errMessage) == 0)
            {
                MessageBox.Show(errMessage);
                return false;
            }
            MessageBox.Show(CtrlResources.Message21);
            return true;
        }

        #endregion

        #region dataGridView事件

        /// <summary>
        /// Shows the error context. For a ConstraintException it sets error text on the row and
        /// cell and sets ThrowException to false, so the grid does not rethrow it. Other exceptions
        /// leave ThrowException as the grid set it.
        /// </summary>
        private void dataSetModel_ZWPartStructureParasDataTableDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show("Error happened " + e.Context.ToString());

            if (e.Context == DataGridViewDataErrorContexts.Commit)
            {
                MessageBox.Show("Commit error");
            }
            if (e.Context == DataGridViewDataErrorContexts.CurrentCellChange)
            {
                MessageBox.Show("Cell change");
            }
            if (e.Context == DataGridViewDataErrorContexts.Parsing)
            {
                MessageBox.Show("parsing error");
            }
            if (e.Context == DataGridViewDataErrorContexts.LeaveControl)
            {
                MessageBox.Show("leave control error");
            }

            if (e.Exception != null && e.Exception is ConstraintException)
            {
                DataGridView view = (DataGridView)sender;
                view.Rows[e.RowIndex].ErrorText = "an error";
                view.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = "an error";

                e.ThrowException = false;
            }
        }

        #endregion

        #region 窗口事件

        /// <summary>
        /// Public entry for saving pending grid edits from outside; failures inside the save are
        /// already shown by UpdateBindingNavigatorItem.
        /// </summary>
        public void SaveStructPara()
        {
            try
            {
                UpdateBindingNavigatorItem();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clears both copy buffers so that a later paste of either kind does nothing until
        /// something is copied again.
        /// </summary>
        private void cleanCopyData()
        {
            copyStructureParasRow = null;
            pasteText = string.Empty;
        }

        /// <summary>
        /// Ctrl+C works like the Copy item. Ctrl+V runs both paste routines, but after a copy at
        /// most one buffer is filled, so at most one of them acts. Backspace or Delete empties a
        /// string-typed cell, saves at once and selects the same cell again after the reload.
        /// </summary>
        private void dataSetModel_ZWPartStructureParasDataTableDataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C)
            {
                cleanCopyData();
                baseCopy();
            }
            if (e.Control && e.KeyCode == Keys.V)
            {
                pasteCell();
                pasteRow();
            }
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                var cell = dataSetModel_ZWPartStructureParasDataTableDataGridView.CurrentCell;
                if (cell.ValueType != typeof(string)) return;
                int col = cell.ColumnIndex;
                int row = cell.RowIndex;
                cell.Value = string.Empty;
                UpdateBindingNavigatorItem();
                dataSetModel_ZWPartStructureParasDataTableDataGridView.CurrentCell = dataSetModel_ZWPartStructureParasDataTableDataGridView[col, row];
            }
        }

        /// <summary>
        /// Every drag over the grid is accepted as a move; whether anything changes is decided in
        /// DragDrop.
        /// </summary>
        private void dataSetModel_ZWPartStructureParasDataTableDataGridView_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// A press on a column header or on empty space gives row index -1 and leaves dragBox
        /// empty, so no drag can start from it.
        /// </summary>
        private void dataSetModel_ZWPartStructureParasDataTableDataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            rowIndexFrom = dataSetModel_ZWPartStructureParasDataTableDataGridView.HitTest(e.X, e.Y).RowIndex;
            if (rowIndexFrom != -1)
            {
                Size dragSize = SystemInformation.DragSize;
                dragBox = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);          
            }
            else
            {
                dragBox = Rectangle.Empty;
            }
        }

        /// <summary>
        /// A drag starts only while the left button is held and the pointer has left dragBox; the
        /// dragged object is the grid row that was pressed.
        /// </summary>
        private void dataSetModel_ZWPartStructureParasDataTableDataGridView_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            if (dragBox == Rectangle.Empty || dragBox.Contains(e.X, e.Y))
                return;
            dataSetModel_ZWPartStructureParasDataTableDataGridView.DoDragDrop(dataSetModel_ZWPartStructureParasDataTableDataGridView.Rows[rowIndexFrom], DragDropEffects.Move);
        }

        /// <summary>
        /// DragEventArgs gives screen coordinates, so they are converted to grid client coordinates
        /// before hit-testing; a drop outside any row gives -1 and changes nothing.
        /// </summary>
        private void dataSetModel_ZWPartStructureParasDataTableDataGridView_DragDrop(object sender, DragEventArgs e)
        {
            Point clientPoint = dataSetModel_ZWPartStructureParasDataTableDataGridView.PointToClient(new Point(e.X, e.Y));
            rowIndexTo = dataSetModel_ZWPartStructureParasDataTableDataGridView.HitTest(clientPoint.X, clientPoint.Y).RowIndex;       
            if (e.Effect == DragDropEffects.Move && rowIndexTo != -1)
            {
                insertPosition();
            }
        }

        /// <summary>
        /// Collects the Position of every table row in table order and rearranges that list with
        /// CommonHelper.SwapList using the two grid row indices, so grid row i is taken to be table
        /// row i. The values are then written back row by row, saved, and the target row is
        /// selected after the reload.
        /// </summary>
        private void insertPosition()
        {
            List<int> positions = dtStructPara.AsEnumerable().Select(r => r.Field<int>("Position")).ToList();//把表中位置号 转成集合
            CommonHelper.SwapList(positions, rowIndexFrom, rowIndexTo);
            for (int i = 0; i < positions.Count; i++)
            {
                dtStructPara[i].Position = positions[i];
            }
            UpdateBindingNavigatorItem();
            dataSetModel_ZWPartStructureParasDataTableDataGridView.Rows[rowIndexTo].Selected = true;
            dataSetModel_ZWPartStructureParasDataTableDataGridView.CurrentCell = dataSetModel_ZWPartStructureParasDataTableDataGridView.Rows[rowIndexTo].Cells[0];
        }

        /// <summary>
        /// Orders visible rows (Visible other than 0) by dependency. Each row is a graph node keyed
        /// by its CalculateSortID, with an edge from a row to every row whose Expression contains
        /// the whole word S. plus its Name. Rows with Visible 0 keep their IDs and positions.
        /// </summary>
        private void ToolStripMenuItemSort_Click(object sender, EventArgs e)
        {
            var calculateSortIds = new List<int>();
            var graph = new SortedDictionary<int, List<int>>();
            foreach (var curRow in dtStructPara)
            {
                if (curRow.Visible == 0)
                {
                    continue;
                }
                graph[curRow.CalculateSortID] = new List<int>();
                calculateSortIds.Add(curRow.CalculateSortID);
            }
            //求计算排序号的拓扑图
            foreach (var curRow in dtStructPara)
            {
                if (curRow.Visible == 0)
                {
                    continue;
                }
                var curName = "S." + curRow.Name;

                foreach (var structRow in dtStructPara)
                {
                    if (!structRow.IsNull("Expression") && CommonHelper.MatchWholeWord(structRow.Expression, curName))
                    {
                        graph[curRow.CalculateSortID].Add(structRow.CalculateSortID);
                    }
                }
            }
            // The order returned by CommonHelper.TopologicalSort decides the new numbering.
            List<int> result = CommonHelper.TopologicalSort(graph);
            if (result.Count == 0)//count等于0，表示有环
            {
                MessageBox.Show(CtrlResources.StringCircularReference);
                return;
            }
            // The existing IDs are reused, only reassigned. Example: visible IDs 3, 5 and 9 with a
            // sort result of [9, 3, 5]: row 9 takes 3, row 3 takes 5 and row 5 takes 9. Position
            // is set to the same value, so the displayed order follows calculation order.
            calculateSortIds.Sort();
            //更新新的calculateSortId和position
            foreach (var curRow in dtStructPara)
            {
                if (curRow.Visible == 0)
                {
                    continue;
                }
                curRow.CalculateSortID = calculateSortIds[result.IndexOf(curRow.CalculateSortID)];
                curRow.Position = curRow.CalculateSortID;
            }
            SPBHelper.UpdateStructureParas(partNodeInfo.fileNameSPB, dtStructPara);
            RefreshStructure();
        }
        #endregion
    }
}
