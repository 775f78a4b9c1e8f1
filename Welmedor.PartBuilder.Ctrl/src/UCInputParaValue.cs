/*
 * Shows one part's stored input-parameter values as an editable grid, with one row per stored
 * RowID and one column per parameter, and, when enabled, a second grid listing the restrict values
 * of the first listed parameter for the selected row. ShowParaValue loads the values through
 * SPBHelper, pivots them into a DataTable keyed by ParaID column names plus a hidden RowID column,
 * binds it, and then calls ShowParaRestrictValue, which resolves the chain of parent restrict
 * values and fills the lower grid. Cell edits, clicks and menu commands write single rows or whole
 * tables back to the file named by fileNameSPB through SPBHelper, and most then reload by calling
 * ShowParaValue again. The fields set there (node, parameter tables, ID dictionary, next IDs) are
 * therefore shared state that every handler depends on. Import reads spreadsheet data through
 * frmImportOriginalParams, and export writes quoted CSV.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static Welmedor.PartBuilder.Data.DataSetModel;
using Extensions;
using Welmedor.PartBuilder.Data;
using Welmedor.PartBuilder.Data.Controller;
using Welmedor.PartBuilder.Ctrl.Forms;
using Welmedor.PartBuilder.Ctrl.Properties;

namespace Welmedor.PartBuilder.Ctrl {
    /// <summary>
    /// 描述：零件库输入参数的组件
    /// </summary>
    public partial class UCInputParaValue : UserControl
    {
        /// <summary>
        /// While false, turning IsShowRestrictValue on moves the splitter to half the container
        /// height.
        /// </summary>
        private bool isSetSpliterPanel2Height;

        // 展示参数值
        private PartTreeNodeInfo m_nodeInfo;

        /// <summary>
        /// Parameter rows in display order as passed to the internal ShowParaValue, or null when
        /// the public overload is used. Index 0 is the parameter whose restrict values are edited,
        /// and indices Count-2 down to 1 are walked to find parent values.
        /// </summary>
        private List<ZWPartInputParasRow> m_listPara;
        /// <summary>
        /// Maps ParaID to its parameter row. It is rebuilt on every ShowParaValue and used wherever
        /// a value must be read or written according to its ParaType.
        /// </summary>
        private Dictionary<int, ZWPartInputParasRow> m_dictID2Para;

        /// <summary>
        /// The parameter table passed to the last ShowParaValue, kept so menu handlers can add rows
        /// against it and reload with the same arguments.
        /// </summary>
        private ZWPartInputParasDataTable m_dtInputPara;
        /// <summary>
        /// Stored values of the current part, one row per (PartID, ParaID, RowID). Grid edits
        /// change these rows in place before they are saved.
        /// </summary>
        private ZWParaValueDataTable m_dtParaValue;
        /// <summary>
        /// One past the largest RowID found on the last load, so a new value row does not reuse a
        /// loaded RowID. For example, RowIDs 0, 3 and 5 give 6, and an empty table gives 1.
        /// </summary>
        private int m_nextRowID = -1;

        // 展示限制值
        private bool isShowRestrictValue = false;
        /// <summary>
        /// RowID of the selected grid row, read from the hidden column rather than from the grid
        /// index. New and imported restrict rows are tagged with it.
        /// </summary>
        private int m_rowID = -1; // 索引值必须是经常需要去判重的
        /// <summary>
        /// Parameter whose restrict values are shown; once set, it is always m_listPara[0].
        /// </summary>
        private ZWPartInputParasRow m_inputParaRow;
        /// <summary>
        /// Restrict value ID resolved from the parent parameters' cells in the selected row, or 0
        /// when no parent value matched.
        /// </summary>
        private int m_parentRestrictValueID = -1;
        /// <summary>
        /// Restrict rows currently bound to the lower grid. This is null until FillRestrictValue
        /// has run, and the add and import handlers need it.
        /// </summary>
        private ZWParaValueRestrictDataTable m_dtRestrict;
        /// <summary>
        /// ID for the next added restrict row. It is recomputed by FillRestrictValue and advanced
        /// by one per added row.
        /// </summary>
        private int nextRestrictValueID = -1;

        /// <summary>
        /// Position for the next added restrict row, advanced together with nextRestrictValueID.
        /// </summary>
        private int nextPosition = -1;
        /// <summary>
        /// Only assigning true changes the grid's menu; see IsShowValueContextMenu.
        /// </summary>
        private bool isShowValueContextMenu = false;

        public UCInputParaValue() {
            InitializeComponent();

            // The field starts false, so the lower panel is always collapsed after construction
            // until IsShowRestrictValue is set.
            if (!isShowRestrictValue) {
                this.splitContainer1.Panel2Collapsed = true;
            }
        }

        /// <summary>
        /// 返回或设置 是否显示 限制值dataGridView
        /// </summary>
        public bool IsShowRestrictValue
        {
            get { return isShowRestrictValue; }
            set {
                isShowRestrictValue = value;

                if (isShowRestrictValue) {
                    this.splitContainer1.Panel2Collapsed = false;
                    if (!isSetSpliterPanel2Height) {
                        // Example: a container 400 pixels high gets a 200-pixel top panel.
                        this.splitContainer1.SplitterDistance = this.splitContainer1.Height / 2;
                    }
                }
                else {
                    // Collapsing keeps the lower grid and its data; ShowParaRestrictValue just
                    // stops refilling it while the flag is false.
                    this.splitContainer1.Panel2Collapsed = true;
                }
            }
        }
        /// <summary>
        /// 返回或设置 是否显示默认关联菜单
        /// </summary>
        public bool IsShowValueContextMenu
        {
            get { return isShowValueContextMenu; }
            set {
                isShowValueContextMenu = value;
                // Setting false does not detach the menu, and the designer already attaches it, so
                // only true has a visible effect.
                if (value) {
                    this.dataGridViewParaValue.ContextMenuStrip = contextMenuStripParaValue;
                }
            }
        }


        /// <summary>
        /// 展示零件的输入参数
        /// </summary>
        /// <param name="nodeInfo">要显示参数的零件</param>
        /// <param name="dtInputPara">由参数名和参数类型组成的Datatable</param>
        public void ShowParaValue(PartTreeNodeInfo nodeInfo, ZWPartInputParasDataTable dtInputPara) {
            // Passing no parameter list leaves m_listPara null, so ShowParaRestrictValue returns
            // early and this overload never fills the restrict grid.
            ShowParaValue(nodeInfo, dtInputPara, null);
        }
        /// <summary>
        /// Picks RealValue or StrValue according to the parameter's ParaType; any other type gives
        /// an empty string. The dictionary indexer throws for an unknown ParaID, so the caller
        /// checks ContainsKey first.
        /// </summary>
        private object GetParaValue(ZWParaValueRow paravalue, Dictionary<int, ZWPartInputParasRow> dictID2Para) {
            object value = string.Empty;
            switch (dictID2Para[paravalue.ParaID].ParaType) {
                case (int)EditCtrlType.Double:
                    value = paravalue.RealValue;
                    break;
                case (int)EditCtrlType.String:
                    value = paravalue.StrValue;
                    break;
                default:
                    break;
            }
            return value;
        }

        /// <summary>
        /// Loads the part's values from the file, pivots them into a DataTable with one row per
        /// distinct RowID, binds it, and refreshes the restrict grid. Every failure lands in the
        /// catch and is only shown in a message box, including a ParaID that appears twice in the
        /// parameter source.
        /// </summary>
        internal void ShowParaValue(PartTreeNodeInfo nodeInfo, ZWPartInputParasDataTable dtInputPara, List<ZWPartInputParasRow> listPara) {
            try {
                this.m_nodeInfo = nodeInfo;
                this.m_listPara = listPara;
                this.m_dtInputPara = dtInputPara;
                // 零件的输入参数值
                this.m_dtParaValue = SPBHelper.GetParaValueByPart(nodeInfo.fileNameSPB, nodeInfo.partRow);

                // 1. 第一步 , 获取隐藏列 RowID
                var inputTable = new DataTable();

                // 2. 根据可输参数进行构建表结构
                this.m_dictID2Para = new Dictionary<int, ZWPartInputParasRow>();

                // When a list is given, it sets the column order and content; otherwise every row
                // of dtInputPara becomes a column.
                var dataSource = listPara != null ? listPara : dtInputPara as IEnumerable<ZWPartInputParasRow>;
                foreach (var inputParaRow in dataSource) {
                    DataColumn colPara = new DataColumn();
                    // Lookups from a grid column back to its parameter parse this name with
                    // int.TryParse, so it must stay the bare ParaID.
                    colPara.ColumnName = inputParaRow.ParaID.ToString(); // 区分相同的名称
                    colPara.Caption = inputParaRow.ParaName; // ParaType
                    // Double parameters get a double column so the grid parses numbers; every
                    // other type is stored as text.
                    colPara.DataType = (inputParaRow.ParaType == (int)EditCtrlType.Double) ? Type.GetType("System.Double") : Type.GetType("System.String");
                    inputTable.Columns.Add(colPara);

                    // 从可输参数ID 到 ParaRow的字典
                    this.m_dictID2Para.Add(inputParaRow.ParaID, inputParaRow);
                }

                // 3. 添加 隐藏列 RowID 到 inputTable
                var col = new DataColumn();
                // Every handler that maps a grid row to stored values reads this column by the
                // name RowID, and DataBindingComplete hides it.
                col.ColumnName = "RowID";
                col.DataType = Type.GetType("System.Int32");
                inputTable.Columns.Add(col);


                // 得到所有输入参数值的RowID
                var rowIDSet = m_dtParaValue.Select(paravalue => { return new { paravalue.RowID }; }).Distinct();
                // 构建一个字典，用于通过行ID找到对应的行
                var dictRowID2ParaValueRow = new Dictionary<int, DataRow>();

                // Starting at 0 means negative RowIDs never raise the counter.
                this.m_nextRowID = 0;
                // ------- 填充界面内容 -------
                // 4. 遍历参数值表，加入数据表中
                foreach (var rowID in rowIDSet) {
                    // 4.1 遍历每一个行ID来加一行
                    var k = inputTable.NewRow();
                    // Every parameter cell of the new row stays DBNull until a stored value fills
                    // it below.
                    k.SetField("RowID", rowID.RowID);
                    inputTable.Rows.Add(k);
                    // Anonymous types compare by value, so Distinct leaves one entry per RowID and
                    // this Add never meets a duplicate key.
                    dictRowID2ParaValueRow.Add(rowID.RowID, k);

                    if (rowID.RowID > m_nextRowID) {
                        m_nextRowID = rowID.RowID;
                    }
                }

                // After the loop this holds the largest RowID (or 0), so the increment gives the
                // next free one.
                m_nextRowID++;

                // Values for parameters outside the current column set are skipped. The RowID
                // lookup always succeeds, because every RowID got a row above.
                foreach (var paraValue in m_dtParaValue) {
                    if (this.m_dictID2Para.ContainsKey(paraValue.ParaID)) {
                        // 4.2 根据参数值信息找到要修改的行，修改其值
                        DataRow row = dictRowID2ParaValueRow[paraValue.RowID];
                        row.SetField(
                            paraValue.ParaID.ToString(),
                            GetParaValue(paraValue, m_dictID2Para)
                        );
                    }
                }

                // 5. 重新装载grid

                this.dataGridViewParaValue.Columns.Clear();
                // Columns are regenerated from inputTable on binding, so a previous combo column
                // or a removed parameter disappears.
                this.dataGridViewParaValue.AutoGenerateColumns = true;

                CommonHelper.SetDataSource(this.dataGridViewParaValue, inputTable);

                // 如果是可以展示限制值信息
                if(isShowRestrictValue) {
                    // 参数来源变为comboBox，显示限制值
                    var oldCol = this.dataGridViewParaValue.Columns[0];
                    // Swaps the first column for a combo column with the same name and
                    // DataPropertyName, so binding and the ParaID lookups still work and
                    // FillDropDownRestrictValue can later set its items.
                    this.dataGridViewParaValue.Columns.Remove(oldCol);
                    var cmbCol = new DataGridViewCmbColumn();
                    cmbCol.Name = oldCol.Name;
                    cmbCol.DataPropertyName = oldCol.DataPropertyName;
                    cmbCol.HeaderText = oldCol.HeaderText;
                    cmbCol.SortMode = oldCol.SortMode;
                    this.dataGridViewParaValue.Columns.Insert(0, cmbCol);
                }

                // More than one column means at least one parameter column besides RowID. The
                // first cell of the first row becomes current so that a restrict context exists.
                if(this.dataGridViewParaValue.Columns.Count > 1 && this.dataGridViewParaValue.Rows.Count > 0) {
                    this.dataGridViewParaValue.CurrentCell = this.dataGridViewParaValue.Rows[0].Cells[0];
                }

                // Called directly as well, so the lower grid follows the reloaded data even when
                // the current cell did not change.
                ShowParaRestrictValue();
            }
            catch ( Exception ex ) {
                MessageBox.Show(ex.ToString());
            }
        }


        /// <summary>
        /// Runs after every binding. Mono makes the columns again when the grid first shows on its
        /// tab, so the header texts (the parameter names) and the hidden RowID are set here.
        /// </summary>
        private void dataGridViewParaValue_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e) {
            // Assumes the bound source is the DataTable built in ShowParaValue. Grid column names
            // match its column names, including after the combo swap, so the caption lookup finds
            // each one.
            var inputTable = (DataTable)this.dataGridViewParaValue.DataSource;
            this.dataGridViewParaValue.Columns["RowID"].Visible = false;

            foreach (DataGridViewColumn cell in this.dataGridViewParaValue.Columns) {
                cell.HeaderText = inputTable.Columns[cell.Name].Caption;
                // Sorting is off, so the grid row order stays the order in which rows were added
                // to the table.
                cell.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        private void dataGridViewParaValue_SelectionChanged(object sender, EventArgs e) {
            this.ShowParaRestrictValue();
        }

        /// <summary>
        /// Works out which restrict values to show for the current row and fills the lower grid. It
        /// returns early when there is no parameter list, when the first parameter has no father
        /// (FatherParaID null or 0), when there is no bound current row, or when the lower grid is
        /// hidden.
        /// </summary>
        private void ShowParaRestrictValue() {
            if (this.dataGridViewParaValue.Columns.Count == 0) {
                return;
            }
            if(this.m_listPara == null) {
                return;
            }
            if(this.m_listPara.Count <= 0) {
                return;
            }
            // The restrict grid always edits the first listed parameter.
            this.m_inputParaRow = this.m_listPara[0];

            if (m_inputParaRow.IsFatherParaIDNull() || m_inputParaRow.FatherParaID == 0) {
                // 不是nullable的时候，不能进行这样的比较判断
                return;
            }
            if (dataGridViewParaValue.CurrentRow == null) {
                return;
            }
            var rowView = dataGridViewParaValue.CurrentRow.DataBoundItem as DataRowView;
            if (rowView == null) {
                return;
            }
            // Stored before the visibility check, so m_rowID follows the selection even while the
            // lower grid is hidden.
            this.m_rowID = (int)rowView.Row["RowID"]; // 忽略 dataGridViewParaValue.CurrentRow.Index 行索引

            if (!isShowRestrictValue) {
                return;
            }
            // The parent ID depends on this row's cells for the parent parameters, so it is
            // recomputed on every selection change.
            this.m_parentRestrictValueID = GetParentRestrictValueID(rowView, m_rowID);
            FillRestrictValue(m_inputParaRow, m_rowID, m_parentRestrictValueID);
        }


        /// <summary>
        /// Reads the restrict rows for this part, row, father parameter, parent restrict value and
        /// parameter, then rebinds them. The next IDs are recomputed from what was loaded, so later
        /// adds continue after the existing rows.
        /// </summary>
        private void FillRestrictValue(ZWPartInputParasRow paraRow, int rowID, int parentRestrictValueID) {
            try {
                m_dtRestrict = SPBHelper.GetParaRestrictValue(m_nodeInfo.fileNameSPB, m_nodeInfo.partRow.PartID, rowID, paraRow.FatherParaID, parentRestrictValueID, paraRow.ParaID);
                // Both counters come from the freshly loaded table, so every refill resets them.
                nextRestrictValueID = CommonHelper.ComputeNext(m_dtRestrict, "RestrictValueID");
                nextPosition = CommonHelper.ComputeNext(m_dtRestrict, "[Position]");

                dataGridViewRestrictValue.AutoGenerateColumns = true;
                // Clearing first drops the unbound ColumnValue column from the previous fill, so
                // it is not added twice.
                dataGridViewRestrictValue.Columns.Clear();
                CommonHelper.SetDataSource(dataGridViewRestrictValue, m_dtRestrict);
                foreach (DataGridViewColumn col in dataGridViewRestrictValue.Columns) {
                    // Bound columns are hidden. The user sees and edits only the unbound
                    // ColumnValue column added next, whose text comes from CellFormatting.
                    col.Visible = false;
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                var colView = new DataGridViewTextBoxColumn();
                colView.Name = "ColumnValue";
                colView.HeaderText = CtrlResources.String113;
                dataGridViewRestrictValue.Columns.Add(colView);

                FillDropDownRestrictValue();
            }
            catch (Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Puts one entry per restrict row, in table order and with the same value and display,
        /// into the combo column of the value grid. Equal values stay as separate entries.
        /// </summary>
        private void FillDropDownRestrictValue() {
            // 1. 准备LookUp列表 , 描述可选项
            var uniqList = new List<LookUpObj>();
            foreach (var restrictRow in m_dtRestrict) {
                var item = new LookUpObj();
                item.ObjValue = GetRestrictValue(restrictRow, m_dictID2Para);
                item.ObjDisp = item.ObjValue;
                uniqList.Add(item);
            }
            // 2. 给grid的参数列更新 LookUpObj
            var cmbCol = dataGridViewParaValue.Columns[0] as DataGridViewCmbColumn;
            // Column 0 is a combo column only when ShowParaValue ran with IsShowRestrictValue on;
            // otherwise the items are dropped.
            if (cmbCol != null) {
                cmbCol.ListItems = uniqList;
            }
        }

        /// <summary>
        /// Walks the parent parameters from index Count-2 down to 1. At each step it looks up the
        /// restrict row of that parameter whose value equals the row's cell text under the ID found
        /// so far, and carries the matched RestrictValueID into the next step. Example: with four
        /// parameters, index 2 is matched under ID 0, say to ID 5, then index 1 is matched under 5,
        /// and the last match is returned. Two or fewer parameters give 0.
        /// </summary>
        private int GetParentRestrictValueID(DataRowView rowview, int rowID) {
            var faRestrictValueID = 0; // 此次行的父输入参数限制值ID
            // 0 和 1 不存在父值
            for (var i = m_listPara.Count - 2; i >= 1; i--) {
                // 遍历所有的父参数的限制值
                ZWPartInputParasRow faParaRow = m_listPara[i];
                if (faParaRow == null) {
                    continue;
                }
                if (string.IsNullOrEmpty(faParaRow.ParaName)) {
                    continue;
                }
                // An empty table has no cells to read; this check gives the same answer on every
                // iteration.
                if (rowview.Row.Table.Rows.Count <= 0) {
                    continue;
                }
                // unique 表中不存在 faParaRow.ParaName 对应一列，无法取值 rowview.Row[faParaRow.ParaName]
                var isExistColumn = false;
                // Columns are named by ParaID, so the code checks for that name before indexing
                // the row.
                for (var index = 0; index < rowview.Row.Table.Columns.Count; index++) {
                    if (rowview.Row.Table.Columns[index].ColumnName == faParaRow.ParaID.ToString()) {
                        isExistColumn = true;
                    }
                }
                if (!isExistColumn) {
                    continue;
                }
                // A DataRow returns DBNull.Value, not null, for an empty cell, so an empty cell
                // passes this check and is compared as an empty string.
                if (rowview.Row[faParaRow.ParaID.ToString()] == null) {
                    continue;
                }

                try {
                    string restrictValue = rowview.Row[faParaRow.ParaID.ToString()].ToString();
                    var paraRestrictValueRow = SPBHelper.GetParaRestrictValue(
                        m_nodeInfo.fileNameSPB,
                        m_nodeInfo.partRow.PartID,
                        rowID,
                        faParaRow.FatherParaID,
                        faRestrictValueID,
                        faParaRow.ParaID
                    ).FirstOrDefault(iterateRow => {
                        // Text and numbers are both compared as strings. For example, a cell
                        // holding 12.5 matches a row whose ParaRealValue is 12.5, because both
                        // sides come from ToString.
                        return (!iterateRow.IsParaStrValueNull() && iterateRow.ParaStrValue == restrictValue)
                        || (!iterateRow.IsParaRealValueNull() && iterateRow.ParaRealValue.ToString() == restrictValue);
                    });
                    // Without a match the previous ID is kept, so the next parent is searched
                    // under the same ID.
                    if (paraRestrictValueRow != null) {
                        faRestrictValueID = paraRestrictValueRow.RestrictValueID;
                    }
                }
                catch ( Exception ex ) {
                    // A failure for one parent is reported, and the loop goes on with the ID found
                    // so far.
                    MessageBox.Show(ex.ToString());
                }
            }
            return faRestrictValueID;
        }

        /// <summary>
        /// 展示数据渲染
        /// </summary>
        private void dataGridViewRestrictValue_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            // Only the unbound ColumnValue column gets its text here, supplied by the row behind
            // it according to its parameter type.
            if ("ColumnValue" == dataGridViewRestrictValue.Columns[e.ColumnIndex].Name) {
                var cmbRow = (dataGridViewRestrictValue.Rows[e.RowIndex].DataBoundItem as DataRowView).Row as ZWParaValueRestrictRow;
                e.Value = GetRestrictValue(cmbRow, m_dictID2Para);
            }
        }

        /// <summary>
        /// Unlike GetParaValue, an unknown ParaID returns an empty string instead of throwing.
        /// </summary>
        private object GetRestrictValue(ZWParaValueRestrictRow restrictRow, Dictionary<int, ZWPartInputParasRow> dictID2Para) {
            object value = string.Empty;

            ZWPartInputParasRow inputParaRow;
            if (!dictID2Para.TryGetValue(restrictRow.ParaID, out inputParaRow)) {
                return value;
            }

            switch (inputParaRow.ParaType) {
                case (int)EditCtrlType.Double:
                    value = restrictRow.ParaRealValue;
                    break;
                case (int)EditCtrlType.String:
                    value = restrictRow.ParaStrValue;
                    break;
                default:
                    break;
            }

            return value;
        }

        /// <summary>
        /// Builds a restrict row in the current context (part, row, parameter, father parameter,
        /// parent value) and adds it to m_dtRestrict only. It reaches the file with the next
        /// UpdateRestrictValue call on the table, which a later cell edit or import triggers.
        /// FillRestrictValue must have run first.
        /// </summary>
        private void toolStripMenuItemAdd_Click(object sender, EventArgs e) {
            // 1. newRow
            var newRestrictRow = this.m_dtRestrict.NewZWParaValueRestrictRow();
            newRestrictRow.PartID = m_nodeInfo.partRow.PartID;
            newRestrictRow.RowID = this.m_rowID;
            newRestrictRow.ParaID = this.m_inputParaRow.ParaID;
            newRestrictRow.FaRestrictValueID = this.m_parentRestrictValueID;
            newRestrictRow.FatherParaID = this.m_inputParaRow.FatherParaID;
            // Post-increment: with the counters at 7 and 3, this row gets ID 7 and position 3, and
            // the next add gets 8 and 4.
            newRestrictRow.RestrictValueID = nextRestrictValueID++;
            newRestrictRow.Position = this.nextPosition++;

            SetRestrictDefaultValue(newRestrictRow);

            this.m_dtRestrict.AddZWParaValueRestrictRow(newRestrictRow);
        }

        /// <summary>
        /// A new row starts with the parameter's own RealValue or StrValue, chosen by ParaType.
        /// </summary>
        private void SetRestrictDefaultValue(ZWParaValueRestrictRow restrictRow) {
            var inputParaRow = m_dictID2Para[restrictRow.ParaID];
            switch (inputParaRow.ParaType) {
                case (int)EditCtrlType.Double:
                    restrictRow.ParaRealValue = inputParaRow.RealValue;
                    break;
                case (int)EditCtrlType.String:
                    restrictRow.ParaStrValue = inputParaRow.StrValue;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Deletes from the file first, then refills from the file, so the grid and the next-ID
        /// counters match what is stored.
        /// </summary>
        private void toolStripMenuItemDelete_Click(object sender, EventArgs e) {
            // 从界面删除 ， 修改Datatable ， 最后 更新Datatable到数据库
            // 1. 删除Datatable的行
            try {
                var currRow = this.dataGridViewRestrictValue.CurrentRow;
                if(currRow == null) {
                    return;
                }
                // 如何获得具体行的数据
                var restrictRow = (currRow.DataBoundItem as DataRowView).Row as ZWParaValueRestrictRow;

                SPBHelper.DeleteRestrictValue(m_nodeInfo.fileNameSPB, restrictRow);
                FillRestrictValue(m_inputParaRow, m_rowID, m_parentRestrictValueID);
            }
            catch ( Exception ex ) {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Writes the edited value into its row, then saves the whole restrict table, so rows added
        /// from the menu are stored too.
        /// </summary>
        private void dataGridViewRestrictValue_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            // 参数点击枚举错误，参数值点击枚举 弹出错误框，如何确保处理数据转换。
            // 所以需要确保 e.ColumnIndex 来保证转换啊
            // 1. 根据界面对数据的修改 修改Datatable
            try {
                // 当前单元值
                var currRow = this.dataGridViewRestrictValue.CurrentRow;
                if(currRow == null) {
                    return;
                }
                if(e.ColumnIndex == -1) {
                    // combobox changed will crash here
                    return;
                }
                var restrictRow = (currRow.DataBoundItem as DataRowView).Row as ZWParaValueRestrictRow;

                SetRestrictValue(restrictRow, e);

                // 更新结果到数据库
                SPBHelper.UpdateRestrictValue(m_nodeInfo.fileNameSPB, m_dtRestrict);
            }
            catch ( Exception ex ) {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Reads the edited cell and stores it according to the parameter type. Text that does not
        /// parse as a double becomes 0; for example, "abc" gives 0. A null cell value throws in
        /// ToString, and the caller's catch reports it.
        /// </summary>
        private void SetRestrictValue(ZWParaValueRestrictRow restrictRow, DataGridViewCellEventArgs e) {
            var gridCell = this.dataGridViewRestrictValue.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // 参考零件库的输入参数类型，进行参数值的修改
            var inputParaRow = m_dictID2Para[restrictRow.ParaID];

            switch (inputParaRow.ParaType) {
                case (int)EditCtrlType.Double:
                    double dblValue;
                    double.TryParse(gridCell.Value.ToString(), out dblValue);
                    restrictRow.ParaRealValue = dblValue;
                    break;
                case (int)EditCtrlType.String:
                    restrictRow.ParaStrValue = gridCell.Value.ToString();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Appends a value row with the next RowID, saves the whole value table, and reloads. The
        /// reload recomputes m_nextRowID from the stored rows.
        /// </summary>
        private void toolStripMenuItemAddRow_Click(object sender, EventArgs e) {
            // 1. Datatable添加一列 , 进行数据校验，唯一性限定
            // 2. 界面上显示 , 显示是否成功添加
            try {
                SPBHelper.AddPartInputParaValueRow(m_nextRowID++, m_dtInputPara, m_dtParaValue);

                // 添加到数据库
                SPBHelper.UpdateParaValue(m_nodeInfo.fileNameSPB, m_dtParaValue);

                this.ShowParaValue(m_nodeInfo, m_dtInputPara, m_listPara);
            }
            catch ( Exception ex ) {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Deletes the stored values for the selected row's hidden RowID, not its grid index, and
        /// then reloads.
        /// </summary>
        private void toolStripMenuItemDeleteRow_Click(object sender, EventArgs e) {
            // 1. Datatable删除一行 , 准备一个唯一性的参数索引
            // 2. 界面上删除该行 , 显示是否成功添加
            try {
                var currRow = this.dataGridViewParaValue.CurrentRow;
                if(currRow == null) {
                    return;
                }

                var rowID = GetRowID();
                SPBHelper.DeletePartParaValueRow(m_nodeInfo.fileNameSPB, m_nodeInfo.partRow, rowID);
                this.ShowParaValue(m_nodeInfo, m_dtInputPara, m_listPara);
            }
            catch ( Exception ex ) {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Returns the hidden RowID of the current row, or -1 when there is no current row or it is
        /// not bound to a DataRowView.
        /// </summary>
        private int GetRowID() {
            int rowID = -1;
            if (dataGridViewParaValue.CurrentRow != null) {
                var rowView = dataGridViewParaValue.CurrentRow.DataBoundItem as DataRowView;
                if (rowView != null) {
                    rowID = (int)rowView.Row["RowID"];
                }
            }
            return rowID;
        }


        /// <summary>
        /// Maps the edited cell to its stored value row by PartID, the ParaID parsed from the
        /// column name, and the hidden RowID, then updates and saves only that row. A cell with no
        /// stored value row is not saved, and a column whose name is not a number parses to ParaID
        /// 0.
        /// </summary>
        private void dataGridViewParaValue_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            // 参数点击枚举错误，参数值点击枚举 弹出错误框，如何确保处理数据转换。
            // 所以需要确保 e.ColumnIndex 来保证转换啊
            // 1. 根据界面对数据的修改 修改Datatable
            try {
                // 当前单元值
                var currRow = this.dataGridViewParaValue.CurrentRow;
                if(currRow == null) {
                    return;
                }
                if(e.ColumnIndex == -1 || e.RowIndex == -1) {
                    // combobox changed will crash here
                    return;
                }
                var rowView = currRow.DataBoundItem as DataRowView;
                if (rowView == null) {
                    return;
                }
                var rowID = (int)rowView.Row["RowID"];

                int paraID;
                int.TryParse(this.dataGridViewParaValue.Columns[e.ColumnIndex].Name, out paraID);
                // 零件对參数在结构中的对应值

                var paraValueRow = this.m_dtParaValue.FindByPartIDParaIDRowID(this.m_nodeInfo.partRow.PartID, paraID, rowID);
                // The typed table's FindBy method returns null when the key is absent.
                if (paraValueRow != null) {
                    // 根据修改后的单元值情况 修改Datatable
                    SetParaValue(paraValueRow, e);

                    // 更新结果到数据库的参数值中
                    SPBHelper.UpdateInputParaValue(this.m_nodeInfo.fileNameSPB, paraValueRow);
                }
            }
            catch ( Exception ex ) {
                MessageBox.Show(ex.ToString());
            }
        }

        private void SetParaValue(ZWParaValueRow paraValueRow, DataGridViewCellEventArgs e) {
            var gridCell = this.dataGridViewParaValue.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // 参考零件库的输入参数类型，进行参数值的修改
            var inputParaRow = m_dictID2Para[paraValueRow.ParaID];
            switch (inputParaRow.ParaType) {
                case (int)EditCtrlType.Double:
                    double dblValue;
                    double.TryParse(gridCell.Value.ToString(), out dblValue);
                    paraValueRow.RealValue = dblValue;
                    break;
                case (int)EditCtrlType.String:
                    paraValueRow.StrValue = gridCell.Value.ToString();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Saves every stored value of the clicked row again, column by column, using the same key
        /// lookup as the edit handlers.
        /// </summary>
        private void dataGridViewParaValue_MouseClick(object sender, MouseEventArgs e) {
            try {
                var currRow = this.dataGridViewParaValue.CurrentRow;
                if (currRow == null) {
                    return;
                }
                var rowView = currRow.DataBoundItem as DataRowView;
                if (rowView == null) {
                    return;
                }
                var rowID = (int)rowView.Row["RowID"];
                int paraID = -1;

                for (int i = 0, iColumn = this.dataGridViewParaValue.ColumnCount; i < iColumn; i++) {
                    // TryParse writes 0 on failure, so the RowID column looks up ParaID 0.
                    int.TryParse(this.dataGridViewParaValue.Columns[i].Name, out paraID);
                    var paraValueRow = this.m_dtParaValue.FindByPartIDParaIDRowID(this.m_nodeInfo.partRow.PartID, paraID, rowID);
                    if (paraValueRow != null) {
                        SPBHelper.UpdateInputParaValue(this.m_nodeInfo.fileNameSPB, paraValueRow);
                    }
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 设置参数值编辑startCalc
        /// </summary>
        /// <param name="isReadly">是否只读</param>
        public void SetReadly(bool isReadly) {
            // Makes the whole value grid read-only; the restrict grid is not affected.
            this.dataGridViewParaValue.ReadOnly = isReadly;
        }

        /// <summary>
        /// Same lookup and save as dataGridViewParaValue_CellValueChanged. An edit that changes a
        /// value passes through both handlers, and each one saves the row.
        /// </summary>
        private void dataGridViewParaValue_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            // 1. 根据界面对数据的修改 修改Datatable
            try {
                // 当前单元值
                var currRow = this.dataGridViewParaValue.CurrentRow;
                if(currRow == null) {
                    return;
                }
                if(e.ColumnIndex == -1 || e.RowIndex == -1) {
                    // combobox changed will crash here
                    return;
                }
                var rowView = currRow.DataBoundItem as DataRowView;
                if (rowView == null) {
                    return;
                }
                var rowID = (int)rowView.Row["RowID"];

                int paraID;
                int.TryParse(this.dataGridViewParaValue.Columns[e.ColumnIndex].Name, out paraID);
                // 零件对參数在结构中的对应值

                var paraValueRow = this.m_dtParaValue.FindByPartIDParaIDRowID(this.m_nodeInfo.partRow.PartID, paraID, rowID);
                if (paraValueRow != null) {
                    // 根据修改后的单元值情况 修改Datatable
                    SetParaValue(paraValueRow, e);

                    // 更新结果到数据库的参数值中
                    SPBHelper.UpdateInputParaValue(this.m_nodeInfo.fileNameSPB, paraValueRow);
                }
            }
            catch ( Exception ex ) {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Lets the user pick a spreadsheet and previews it in frmImportOriginalParams. It then
        /// adds rows until the table has at least as many rows as the import. When cells are
        /// selected in the import grid, it copies values by position into the grid's visible
        /// columns and saves them.
        /// </summary>
        private void toolStripMenuItemImport_Click(object sender, EventArgs e) {
            try {
                var diag = new OpenFileDialog();
                diag.Title = "Excel files";
                diag.FileName = "";
                diag.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                diag.Filter = "Excel files|*.xlsx;*.xls;*.csv|All files|*.*";
                diag.ValidateNames = true;
                diag.CheckFileExists = true;
                diag.CheckPathExists = true;

                if(diag.ShowDialog() == DialogResult.Cancel) {
                    return;
                }

                var importForm = new frmImportOriginalParams();
                importForm.FileName = diag.FileName;
                // SetExcelParams runs first, and the dialog is shown only when it returns true.
                if (importForm.SetExcelParams() && importForm.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    var dgv = importForm.ImportDataGridView;
                    // 检查需要添加的行数，补足行数 (the import grid's empty new row is not counted)
                    int rowOffset = dgv.Rows.Cast<DataGridViewRow>().Count(row => !row.IsNewRow) - this.dataGridViewParaValue.RowCount;
                    if (rowOffset > 0) {
                        for (int i = 0; i < rowOffset; i++) {
                            SPBHelper.AddPartInputParaValueRow(m_nextRowID++, m_dtInputPara, m_dtParaValue);
                        }
                        // 添加到数据库
                        SPBHelper.UpdateParaValue(m_nodeInfo.fileNameSPB, m_dtParaValue);
                    }

                    // 重新读取
                    this.ShowParaValue(m_nodeInfo, m_dtInputPara, m_listPara);

                    // for excel formater data
                    if (dgv == null) {
                        return;
                    }
                    // 填充数据，包括列标，第0行也可能会填充
                    if (dgv.GetCellCount(DataGridViewElementStates.Selected) > 0) {
                        // modify param value
                        int columnCount = 0;
                        // get valid column count
                        for (int i = 0; i < dataGridViewParaValue.Columns.Count; i++) {
                            // RowID is the last, hidden column, so counting visible columns gives
                            // the number of parameter columns, and index j below runs over them in
                            // order.
                            if (dataGridViewParaValue.Columns[i].Visible) {
                                columnCount++;
                            }
                        }
                        // set param value
                        for (int i = 0; i < dataGridViewParaValue.Rows.Count; i++) {
                            DataRowView rowView = dataGridViewParaValue.Rows[i].DataBoundItem as DataRowView;
                            for (int j = 0; j < columnCount; j++) {
                                if (dataGridViewParaValue.Columns[j].Visible && rowView != null) {
                                    var rowID = (int)rowView.Row["RowID"];
                                    int paraID = -1;
                                    int.TryParse(this.dataGridViewParaValue.Columns[j].Name, out paraID);
                                    var paraValueRow = this.m_dtParaValue.FindByPartIDParaIDRowID(this.m_nodeInfo.partRow.PartID, paraID, rowID);
                                    if (paraValueRow != null) {
                                        // Grid cell (i, j) takes the import cell at row i, column
                                        // j; a missing or null import cell leaves the stored value
                                        // unchanged.
                                        var siteValue = GetMatrixValue(dgv, i, j);
                                        if (siteValue != null) {
                                            switch (m_dictID2Para[paraValueRow.ParaID].ParaType) {
                                                case (int)EditCtrlType.Double:
                                                    double dblValue;
                                                    // Text that cannot be parsed becomes 0 for numeric
                                                    // parameters.
                                                    double.TryParse(siteValue.ToString(), out dblValue);
                                                    paraValueRow.RealValue = dblValue;
                                                    break;
                                                case (int)EditCtrlType.String:
                                                    paraValueRow.StrValue = siteValue.ToString();
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // update param value
                        SPBHelper.UpdateParaValue(m_nodeInfo.fileNameSPB, m_dtParaValue);
                    }
                }
                // 重新读取显示
                this.ShowParaValue(m_nodeInfo, m_dtInputPara, m_listPara);
            }
            catch ( Exception ex ) {
                MessageBox.Show(ex.ToString());
            }
        }

        // impport excel
        private object GetMatrixValue(DataGridView importDataGridView, int rowIndex, int columnIndex) {
            // Returns the import cell at (rowIndex, columnIndex), or null when the grid is null,
            // the position lies outside it, or the cell is empty. The counters always equal the
            // loop indices, so the scan amounts to a direct lookup.
            if (importDataGridView == null) {
                return null;
            }

            int rowResIndex = -1;
            // Count - 1 leaves the last import row out of the search.
            for (var i = 0; i < importDataGridView.Rows.Count - 1; i++) {
                // 每一行需要自增1 , 得到处理后的行索引
                rowResIndex++;
                int colIndexTemp = -1;
                foreach (var item in importDataGridView.Rows[i].Cells) {
                    colIndexTemp++;
                    var cell = (DataGridViewCell)item;
                    if (cell.Value != null && rowIndex == rowResIndex && columnIndex == colIndexTemp) {
                        return cell.Value;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 没有控件
        /// </summary>
        /// <param name="gridView"></param>
        public void ExportTOExcelWithoutWidget(DataGridView gridView) {
            // Writes every column of the grid, hidden ones included, as a quoted header line of
            // column header texts followed by one quoted CSV line per row. An empty grid only
            // shows a message.
            if (gridView.Rows.Count == 0) {
                System.Windows.Forms.MessageBox.Show(CtrlResources.Message15, CtrlResources.Message16, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            System.Windows.Forms.SaveFileDialog sfg = new System.Windows.Forms.SaveFileDialog();
            sfg.Filter = "CSV files (*.csv)|*.csv";
            sfg.FilterIndex = 0;
            sfg.RestoreDirectory = true;
            // CreatePrompt asks before creating a file that does not exist yet.
            sfg.CreatePrompt = true;
            sfg.Title = CtrlResources.String114;
            if (sfg.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
                return;
            }

            System.IO.StreamWriter sw = null;
            try {
                // Code page 0 selects the default code page rather than UTF-8.
                sw = new System.IO.StreamWriter(sfg.OpenFile(), Encoding.GetEncoding(0));
                StringBuilder sb = new StringBuilder();
                IEnumerable<DataGridViewColumn> columns = gridView.Columns.Cast<DataGridViewColumn>();
                // 写标题
                sb.AppendLine(string.Join(",", columns.Select(column => "\"" + column.HeaderText + "\"").ToArray()));
                // 写内容
                foreach (DataGridViewRow row in gridView.Rows) {
                    IEnumerable<DataGridViewCell> cells = row.Cells.Cast<DataGridViewCell>();
                    // Each value is wrapped in quotes as is; a null value becomes an empty pair of
                    // quotes.
                    sb.AppendLine(string.Join(",", cells.Select(cell => "\"" + cell.Value + "\"").ToArray()));
                }
                sw.Write(sb);
                // Closing here flushes the file before the success message. The finally block
                // closes again on the error path, and a second Close does nothing.
                sw.Close();
                System.Windows.Forms.MessageBox.Show(CtrlResources.Message17 + sfg.FileName.ToString(),
                    CtrlResources.Message18, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch ( Exception ex ) {
                // Only the exception message is shown here, not the full exception text that other
                // handlers display.
                System.Windows.Forms.MessageBox.Show(ex.Message, CtrlResources.Message19, System.Windows.Forms.MessageBoxButtons.OK);
            }
            finally {
                if(sw != null) {
                    sw.Close();
                }
            }
        }

        /// <summary>
        /// Shows the context of every data error, then one more box for each known context. Only a
        /// ConstraintException is marked on the row and cell and suppressed; ShowRowErrors and
        /// ShowCellErrors are off, so those error texts are not drawn.
        /// </summary>
        private void dataGridViewParaValue_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            MessageBox.Show("Error happened " + e.Context.ToString());

            if (e.Context == DataGridViewDataErrorContexts.Commit) {
                // 数据提交错误
                MessageBox.Show("Commit error");
            }
            if (e.Context == DataGridViewDataErrorContexts.CurrentCellChange) {
                MessageBox.Show("Cell change");
            }
            if (e.Context == DataGridViewDataErrorContexts.Parsing) {
                // 数据解析错误
                MessageBox.Show("parsing error");
            }
            if (e.Context == DataGridViewDataErrorContexts.LeaveControl) {
                // 离开当前单元
                MessageBox.Show("leave control error");
            }

            if (e.Exception is ConstraintException) {
                DataGridView view = (DataGridView)sender;
                view.Rows[e.RowIndex].ErrorText = "an error";
                view.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = "an error";
                e.ThrowException = false;
            }
        }

        /// <summary>
        /// Same handling as the value grid's DataError, applied to the restrict grid.
        /// </summary>
        private void dataGridViewRestrictValue_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            MessageBox.Show("Error happened " + e.Context.ToString());

            if (e.Context == DataGridViewDataErrorContexts.Commit) {
                // 数据提交错误
                MessageBox.Show("Commit error");
            }
            if (e.Context == DataGridViewDataErrorContexts.CurrentCellChange) {
                MessageBox.Show("Cell change");
            }
            if (e.Context == DataGridViewDataErrorContexts.Parsing) {
                // 数据解析错误
                MessageBox.Show("parsing error");
            }
            if (e.Context == DataGridViewDataErrorContexts.LeaveControl) {
                // 离开当前单元
                MessageBox.Show("leave control error");
            }

            if (e.Exception is ConstraintException) {
                DataGridView view = (DataGridView)sender;
                view.Rows[e.RowIndex].ErrorText = "an error";
                view.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = "an error";
                e.ThrowException = false;
            }
        }


        /// <summary>
        /// Exports the value grid as shown, including the hidden RowID column.
        /// </summary>
        private void ToolStripMenuItemExport_Click(object sender, EventArgs e) {
            ExportTOExcelWithoutWidget(this.dataGridViewParaValue);
        }

        /// <summary>
        /// Deletes all stored values of the part and reloads, which leaves an empty grid.
        /// </summary>
        private void ToolStripMenuItemClear_Click(object sender, EventArgs e) {
            SPBHelper.DeletePartParaValue(m_nodeInfo.fileNameSPB, m_nodeInfo.partRow.PartID);
            this.ShowParaValue(m_nodeInfo, m_dtInputPara, m_listPara);
        }

        /// <summary>
        /// Adds one restrict row for each import row whose first cell is not null, each in the
        /// current restrict context with its own new ID and position. It then saves the whole
        /// restrict table and reloads.
        /// </summary>
        private void toolStripMenuItemImport2_Click(object sender, EventArgs e) {
            var diag = new OpenFileDialog();
            diag.Title = "Excel files";
            diag.FileName = "";
            diag.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            diag.Filter = "Excel files|*.xlsx;*.xls;*.csv|All files|*.*";
            diag.ValidateNames = true;
            diag.CheckFileExists = true;
            diag.CheckPathExists = true;

            if (diag.ShowDialog() == DialogResult.Cancel) {
                return;
            }
            var importForm = new frmImportOriginalParams();
            importForm.FileName = diag.FileName;
            if (importForm.SetExcelParams() && importForm.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                var dgv = importForm.ImportDataGridView;
                if (dgv == null) {
                    return;
                }
                // Rows with a null first cell, such as a new-row placeholder, are skipped.
                foreach (DataGridViewRow drow in dgv.Rows) {
                    var cellValue = drow.Cells[0].Value;
                    if (cellValue != null) {
                        var restrictRow = this.m_dtRestrict.NewZWParaValueRestrictRow();
                        restrictRow.PartID = m_nodeInfo.partRow.PartID;
                        restrictRow.RowID = this.m_rowID;
                        restrictRow.ParaID = this.m_inputParaRow.ParaID;
                        restrictRow.FaRestrictValueID = this.m_parentRestrictValueID;
                        restrictRow.FatherParaID = this.m_inputParaRow.FatherParaID;
                        restrictRow.RestrictValueID = nextRestrictValueID++;
                        restrictRow.Position = this.nextPosition++;

                        SetRestrictValue(restrictRow, cellValue);

                        this.m_dtRestrict.AddZWParaValueRestrictRow(restrictRow);
                    }
                }
                // 更新结果到数据库的限制值中
                SPBHelper.UpdateRestrictValue(m_nodeInfo.fileNameSPB, m_dtRestrict);
            }
            // This reload runs whether or not the import dialog was confirmed. It refetches the
            // values and, through ShowParaRestrictValue, the restrict table.
            this.ShowParaValue(m_nodeInfo, m_dtInputPara, m_listPara);
        }

        /// <summary>
        /// Same type rules as the cell-event overload, but working from a raw value; text that
        /// fails to parse as a double is stored as 0.
        /// </summary>
        private void SetRestrictValue(ZWParaValueRestrictRow restrictRow, object cellValue) {
            // 参考零件库的输入参数类型，进行参数值的修改
            var inputParaRow = m_dictID2Para[restrictRow.ParaID];

            switch (inputParaRow.ParaType) {
                case (int)EditCtrlType.Double:
                    double dblValue;
                    double.TryParse(cellValue.ToString(), out dblValue);
                    restrictRow.ParaRealValue = dblValue;
                    break;
                case (int)EditCtrlType.String:
                    restrictRow.ParaStrValue = cellValue.ToString();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Exports the restrict values in table order, as they are shown in ColumnValue.
        /// </summary>
        private void toolStripMenuItemExport2_Click(object sender, EventArgs e) {
            var listExports = new List<object>();
            foreach (var restrictRow in m_dtRestrict) {
                listExports.Add(GetRestrictValue(restrictRow, m_dictID2Para));
            }
            ExportRestrictValueToExcel(listExports);
        }

        /// <summary>
        /// Writes a one-column CSV: a quoted header from the same resource string used for
        /// ColumnValue, then one quoted line per value. An empty list only shows a message.
        /// </summary>
        public void ExportRestrictValueToExcel(List<object> list) {
            if (list.Count == 0) {
                System.Windows.Forms.MessageBox.Show(CtrlResources.Message15, CtrlResources.Message16, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            System.Windows.Forms.SaveFileDialog sfg = new System.Windows.Forms.SaveFileDialog();
            sfg.Filter = "CSV files (*.csv)|*.csv";
            sfg.FilterIndex = 0;
            sfg.RestoreDirectory = true;
            sfg.CreatePrompt = true;
            sfg.Title = CtrlResources.String114;
            if (sfg.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
                return;
            }

            System.IO.StreamWriter sw = null;
            try {
                sw = new System.IO.StreamWriter(sfg.OpenFile(), Encoding.GetEncoding(0));
                StringBuilder sb = new StringBuilder();
                // 写标题
                sb.AppendLine("\"" + CtrlResources.String113 + "\""); // for restice export not have export column
                // 写内容
                foreach (var row in list) {
                    // string.Format calls ToString on each value, so a double is printed in the
                    // current culture.
                    sb.AppendLine(string.Format("\"{0}\"", row));
                }
                sw.Write(sb);
                sw.Close();
                System.Windows.Forms.MessageBox.Show(CtrlResources.Message17 + sfg.FileName.ToString(),
                    CtrlResources.Message18, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch ( Exception ex ) {
                System.Windows.Forms.MessageBox.Show(ex.Message, CtrlResources.Message19, System.Windows.Forms.MessageBoxButtons.OK);
            }
            finally {
                if (sw != null) {
                    sw.Close();
                }
            }
        }

        /// <summary>
        /// Deletes each restrict row shown in the lower grid from the file, then refills the grid
        /// from the file.
        /// </summary>
        private void toolStripMenuItemClear2_Click(object sender, EventArgs e) {
            try {
                foreach (DataGridViewRow row in this.dataGridViewRestrictValue.Rows) {
                    // 如何获得具体行的数据
                    var restrictRow = (row.DataBoundItem as DataRowView).Row as ZWParaValueRestrictRow;
                    if (restrictRow != null) {
                        SPBHelper.DeleteRestrictValue(m_nodeInfo.fileNameSPB, restrictRow);
                    }
                }
                FillRestrictValue(m_inputParaRow, m_rowID, m_parentRestrictValueID);
            }
            catch ( Exception ex ) {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
