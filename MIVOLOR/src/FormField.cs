/*
 * Lets the user keep two ordered lists of field names for one template: input fields in InputTable
 * and output fields in OutputTable, each stored with a text or number type. Every action builds a
 * SQL string that finds the template's TableID in TabName by name, runs it through a new MDBHelper
 * built from Standard, and then refills the affected list box from the table sorted by its index
 * column, so list order follows InRecIndex or OutRecIndex. Clicking a list item copies its name
 * into the text box and its stored type into the radio buttons, which sets the target for modify,
 * delete and move. Standard and SelectTemplate must be set before the form loads, and they are
 * passed unchanged to the definition dialogs and FormInsert. Field names and type text go through
 * SqlText before they are placed between quotes.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SYVIVIO;

namespace MIVOLOR
{
    public partial class FormField : Form
    {
        #region 成员变量

         /// <summary>
         /// Passed as the constructor argument to every MDBHelper and copied into every child
         /// dialog; this form never reads it in any other way.
         /// </summary>
         private string standard="";

        /// <summary>
        /// Template name. Every query finds the template's rows by matching this value against
        /// TabName.TabName to get its TableID.
        /// </summary>
        private string selectTemplate;

        /// <summary>
        /// Client size at the last resize, the baseline that FormField_SizeChanged measures width
        /// changes from. It stays Size.Empty, with width 0, until the constructor sets it.
        /// </summary>
        private Size formSize;

        #endregion
        #region 属性
        /// <summary>
        /// Must be set before the form is shown, because FormField_Load builds its first MDBHelper
        /// from it.
        /// </summary>
        public string Standard { get => standard; set => standard = value; }
        /// <summary>
        /// Must also be set before the form is shown; Load puts it in the group box caption and in
        /// both list queries.
        /// </summary>
        public string SelectTemplate { get => selectTemplate; set => selectTemplate = value; }
        #endregion

        public FormField()
        {
            InitializeComponent();
            // Taken after InitializeComponent, so the first user resize is compared with the
            // designed 682-pixel client width. Any SizeChanged raised while the designer code sets
            // ClientSize still sees width 0 and is ignored.
            formSize = this.ClientSize;
        }


        #region "按钮单击事件"
        /// <summary>
        /// 筛选定义 单击事件
        /// </summary>
        private void btnScreening_Click(object sender, EventArgs e)
        {
            // The dialog gets the same template and Standard as this form and is shown modally, so
            // this handler waits until it closes.
            FormScreening screening = new FormScreening();
            screening.SelectTemplate = selectTemplate;
            screening.Standard = this.standard;
            screening.ShowDialog();
        }
        /// <summary>
        /// 分类定义 单击事件
        /// </summary>
        private void btnClassification_Click(object sender, EventArgs e)
        {
            // Same hand-off as the screening dialog, for classification.
            FormClassification classification = new FormClassification();
            classification.SelectTemplate = selectTemplate;
            classification.Standard = this.standard;
            classification.ShowDialog();
        }
        /// <summary>
        /// 统计定义 单击事件
        /// </summary>
        private void btnStatistical_Click(object sender, EventArgs e)
        {
            // Same hand-off, for statistics.
            FormStatistical statistical = new FormStatistical();
            statistical.SelectTemplate = selectTemplate;
            statistical.Standard = this.standard;
            statistical.ShowDialog();
        }
        /// <summary>
        /// 排序定义 单击事件
        /// </summary>
        private void btnSort_Click(object sender, EventArgs e)
        {
            // Same hand-off, for sorting.
            FormSort sort = new FormSort();
            sort.SelectTemplate = selectTemplate;
            sort.Standard = this.standard;
            sort.ShowDialog();
        }



        /// <summary>
        /// 返回 单击事件
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Closes only this form. btnExit_Click also ends the application.
            this.Close();
        }

        /// <summary>
        /// 退出 单击事件
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
            // Application.Exit closes the application's remaining forms as well, so the whole
            // program stops, not just this window.
            Application.Exit();   
        }
        #endregion

        #region 窗体载入事件
        private void FormField_Load(object sender, EventArgs e)
        {
            // A new helper is created in each handler from Standard; no helper is kept in a field.
            MDBHelper mDBHelper = new MDBHelper(this.standard);
            this.groupBox1.Text = "当前表[" + this.selectTemplate + "]";
            // Sorting by InRecIndex makes list position match the stored order. The move buttons
            // depend on this when they pick the neighbour by list position.
            string sqlData = "select InRecName from InputTable where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') order by InRecIndex ASC";
            DataTable dtData = mDBHelper.GetDataTable(sqlData);
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                // Only the names are shown. Each field's type is fetched again by name when its
                // item is clicked.
                this.lstData.Items.Add(dtData.Rows[i]["InRecName"].ToString()); 
            }
            // Same loading for the output list, sorted by OutRecIndex.
            string sqlOut = "select OutRecName from OutputTable where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') order by OutRecIndex ASC";
            DataTable dataOut = mDBHelper.GetDataTable(sqlOut);
            for (int i = 0; i < dataOut.Rows.Count; i++)
            {
                this.lstOut.Items.Add(dataOut.Rows[i]["OutRecName"].ToString());
            }


            // Both type selectors start on text until an item is clicked.
            this.rdoDataText.Checked = true;
            this.rdoOutText.Checked = true;
            // Add stays disabled until its text box holds non-empty text. txtData_TextChanged and
            // txtOut_TextChanged switch it back on.
            this.btnDataAdd.Enabled = false;
            this.btnOutAdd.Enabled = false;

        }
        #endregion

        #region "选择查看"
        /// <summary>
        /// 查看当前选择的字段的类型
        /// </summary>
        private void lstData_MouseDown(object sender, MouseEventArgs e)
        {
            MDBHelper mDBHelper = new MDBHelper(this.standard);
            // SelectedItem is null when the list is empty or nothing is selected, and then the
            // click does nothing.
            if (this.lstData.SelectedItem != null)
            {
                // Setting Text raises txtData_TextChanged, which enables Add for the name now
                // shown.
                this.txtData.Text = this.lstData.SelectedItem.ToString();
                // Reads the stored type of this field by template and name. Only the first row is
                // used, and btnDataAdd_Click's duplicate check keeps names unique within a
                // template.
                string sql = "select RecType from InputTable where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') and InRecName = '" + SqlText(this.lstData.SelectedItem.ToString()) + "'";
                // Add and modify store the caption of the checked radio button, so a text field
                // holds the same "文本" that rdoDataText shows. Any other stored value checks the
                // number button.
                if ( mDBHelper.GetDataTable(sql).Rows[0][0].ToString()=="文本")
                {
                    this.rdoDataText.Checked = true;
                }
                else
                {
                    this.rdoDataNumber.Checked = true;
                }
            }
        }
        /// <summary>
        /// 查看当前选择的字段的类型
        /// </summary>
        private void lstOut_MouseDown(object sender, MouseEventArgs e)
        {
            // Output-list counterpart of lstData_MouseDown, reading RecType from OutputTable by
            // OutRecName.
            MDBHelper mDBHelper = new MDBHelper(this.standard);
            if (this.lstOut.SelectedItem != null)
            {
                this.txtOut.Text = this.lstOut.SelectedItem.ToString();
                string sql = "select RecType from OutputTable where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') and OutRecName = '" + SqlText(this.lstOut.SelectedItem.ToString()) + "'";
                // Same caption comparison as for the input list. Anything other than the text
                // caption selects rdoOutNumber.
                if (mDBHelper.GetDataTable(sql).Rows[0][0].ToString() == "文本")
                {
                    this.rdoOutText.Checked = true;
                }
                else
                {
                    this.rdoOutNumber.Checked = true;
                }
            }
        }
        #endregion

        #region 增删除改按钮事件
        #region 增加
        /// <summary>
        /// 数据源字段->Add
        /// </summary>
        private void btnDataAdd_Click(object sender, EventArgs e)
        {
            MDBHelper mDBHelper = new MDBHelper(this.standard);
            // Empty or whitespace-only input is ignored without a message.
            if (this.txtData.Text.Trim() != "")
            {
                // Reads every input field name of this template for the duplicate check.
                string sql = "select InRecName from InputTable where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "')";
                OleDbDataReader Reader = mDBHelper.GetReader(sql);
                if (Reader.HasRows)
                {
                    while (Reader.Read())
                    {
                        // Compares each stored name with the text box contents and stops at the
                        // first match, showing a warning and inserting nothing.
                        if (Reader.GetString(0) == this.txtData.Text)
                        {
                            MessageBox.Show("名称重复", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                    Reader.Close();
                }
                // 0 is the index used when the template has no input fields yet.
                int InRecIndex = 0;
                string sqlIndex = "select Max(InRecIndex) from InputTable where TabID =(select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "')";
                DataTable maxIndex = mDBHelper.GetDataTable(sqlIndex);
                // Example: stored indexes 0, 1 and 2 give Max 2, so the new field gets 3 and sorts
                // last. With no rows Max yields DBNull, whose ToString is empty, so the index
                // stays 0.
                if (maxIndex.Rows[0][0].ToString() != "")
                {
                    InRecIndex = int.Parse(maxIndex.Rows[0][0].ToString()) + 1;
                }
                string recType = "";
                // The stored type is the caption of whichever type button is checked.
                if (this.rdoDataText.Checked)
                {
                    recType = this.rdoDataText.Text;
                }
                else
                {
                    recType = this.rdoDataNumber.Text;
                }
                string sqlTabID = "select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "'";
                // TableID is fetched separately because the insert needs the number itself, not a
                // subquery. It is parsed from the first row's first column.
                int tabID = int.Parse(mDBHelper.GetDataTable(sqlTabID).Rows[0][0].ToString());
                // Every value, including the numeric TabID and index, is written as a quoted
                // literal. Operator1, Condition and Operator2 start as '0'.
                string sqlInsert = "insert into InputTable(TabID,InRecName,InRecIndex,RecType,Operator1,Condition,Operator2) values ('" + tabID + "','" + SqlText(this.txtData.Text.Trim()) + "','" + InRecIndex + "','" + SqlText(recType) + "','0','0','0')";
                 mDBHelper.ExecuteNonQury(sqlInsert);
                // Appended without reloading. Because its index is the largest, this is the same
                // place a reload sorted by InRecIndex would put it.
                this.lstData.Items.Add(this.txtData.Text.Trim());
                // Clearing the box raises txtData_TextChanged, which disables Add again until new
                // text is typed.
                this.txtData.Clear();
            }
        }
        /// <summary>
        /// 输出字段->Add
        /// </summary>
        private void btnOutAdd_Click(object sender, EventArgs e)
        {
            MDBHelper mDBHelper = new MDBHelper(this.standard);
            // Same flow as btnDataAdd_Click, against OutputTable and the output controls.
            if (this.txtOut.Text.Trim() != "")
            {
                string sql = "select OutRecName from OutputTable where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "')";
                OleDbDataReader Reader = mDBHelper.GetReader(sql);
                if (Reader.HasRows)
                {
                    while (Reader.Read())
                    {
                        // The first stored output name equal to the text box contents stops the
                        // add with a warning.
                        if (Reader.GetString(0) == this.txtOut.Text)
                        {
                            MessageBox.Show("名称重复", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                    Reader.Close();
                }
                int outRecIndex = 0;
                string sqlIndex = "select Max(OutRecIndex) from OutputTable where TabID =(select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "')";
                DataTable maxIndex = mDBHelper.GetDataTable(sqlIndex);
                // Example: OutRecIndex values 0 and 1 give a new index of 2. An empty template
                // gives DBNull, its ToString is empty, and the index stays 0.
                if (maxIndex.Rows[0][0].ToString() != "")
                {
                    outRecIndex = int.Parse(maxIndex.Rows[0][0].ToString()) + 1;
                }
                string recType = "";
                if (this.rdoOutText.Checked)
                {
                    recType = this.rdoOutText.Text;
                }
                else
                {
                    recType = this.rdoOutNumber.Text;
                }
                string sqlTabID = "select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "'";
                int tabID = int.Parse(mDBHelper.GetDataTable(sqlTabID).Rows[0][0].ToString());
                // New output rows get the fixed ConditionDef and Expression values written here,
                // along with name, index and type.
                string sqlInsert = "insert into OutputTable(TabID,OutRecName,OutRecIndex,RecType,ConditionDef,Expression) values ('" + tabID + "','" + SqlText(this.txtOut.Text.Trim()) + "','" + outRecIndex + "','" + SqlText(recType) + "','无关系','%N')";
                mDBHelper.ExecuteNonQury(sqlInsert);
                // Added at the end of the list, where its new largest OutRecIndex would sort.
                this.lstOut.Items.Add(this.txtOut.Text.Trim());
                this.txtOut.Clear();
            }
        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除
        /// </summary>
        private void btnDataDelete_Click(object sender, EventArgs e)
        {
            MDBHelper mDBHelper = new MDBHelper(this.standard);
            // Deletion goes by the text box contents, not by the list selection. The box holds
            // either the name copied on a list click or typed text.
            if (this.txtData.Text == "")
            {
                MessageBox.Show("未选中删除字段！请选择", "错误！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Nothing is changed unless the user answers Yes.
                if (MessageBox.Show("删除后无法还原，是否删除", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (this.txtData.Text.Trim() != "")
                    {
                        // The TabID subquery limits the delete to this template, so fields with
                        // the same name in other templates stay.
                        string sql = "delete from InputTable where InRecName = '" + SqlText(this.txtData.Text.Trim()) + "' and TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "')";
                        mDBHelper.ExecuteNonQury(sql);
                        // The list is emptied here and refilled below from the database, so the
                        // removed name disappears and the order still follows InRecIndex.
                        this.lstData.Items.Clear();
                        this.txtData.Clear();
                    }
                    // Indexes of the remaining fields are not renumbered. Example: deleting the
                    // field with index 1 from 0, 1, 2 leaves 0 and 2, and the next add gets 3.
                    string sqlData = "select InRecName from InputTable where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') order by InRecIndex ASC";
                    DataTable dtData = mDBHelper.GetDataTable(sqlData);
                    for (int i = 0; i < dtData.Rows.Count; i++)
                    {
                        this.lstData.Items.Add(dtData.Rows[i]["InRecName"].ToString());
                    }
                }
            }

        }
        /// <summary>
        /// Output counterpart of btnDataDelete_Click, deleting by OutRecName from OutputTable and
        /// refilling lstOut by OutRecIndex.
        /// </summary>
        private void btnOutDelete_Click(object sender, EventArgs e)
        {
            MDBHelper mDBHelper = new MDBHelper(this.standard);
            if (this.txtOut.Text == "")
            {
                MessageBox.Show("未选中删除字段！请选择", "错误！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                if (MessageBox.Show("删除后无法还原，是否删除", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (this.txtOut.Text.Trim() != "")
                    {
                        // Limited to this template's rows by the TabID subquery.
                        string sql = "delete from OutputTable where OutRecName = '" + SqlText(this.txtOut.Text.Trim()) + "' and TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "')";
                        mDBHelper.ExecuteNonQury(sql);
                        this.lstOut.Items.Clear();
                        this.txtOut.Clear();
                    }
                    string sqlOut = "select OutRecName from OutputTable where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') order by OutRecIndex ASC";
                    DataTable dataOut = mDBHelper.GetDataTable(sqlOut);
                    for (int i = 0; i < dataOut.Rows.Count; i++)
                    {
                        this.lstOut.Items.Add(dataOut.Rows[i]["OutRecName"].ToString());
                    }
                }
            }

        }
        #endregion

        #region 修改
        /// <summary>
        /// 修改
        /// </summary>
        private void btnDataModify_Click(object sender, EventArgs e)
        {
            MDBHelper mDBHelper = new MDBHelper(this.standard);
            // Both are needed: the new name comes from the text box, and the row to change is
            // found by the old name in the selected item.
            if (this.txtData.Text == "" || this.lstData.SelectedItem == null)
            {
                MessageBox.Show("未选中修改字段！请选择", "错误！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // The update runs only on a Yes answer.
                if (MessageBox.Show("确认修改？", "修改", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (this.txtData.Text.Trim() != "")
                    {
                        string recType;
                        if (this.rdoDataText.Checked)
                        {
                            recType = this.rdoDataText.Text;
                        }
                        else
                        {
                            recType = this.rdoDataNumber.Text;
                        }
                        // Example: selected item "Age", text box "Years", number checked. The row
                        // named Age in this template becomes Years with type 数字. InRecIndex is
                        // untouched, so the field keeps its place.
                        string sql = "update InputTable set InRecName = '" + SqlText(this.txtData.Text.Trim()) + "',RecType = '" + SqlText(recType) + "' where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') and InRecName = '" + SqlText(this.lstData.SelectedItem.ToString()) + "'";
                         mDBHelper.ExecuteNonQury(sql);
                        // The list is cleared and then refilled below, so the renamed entry
                        // appears in sorted order.
                        this.lstData.Items.Clear();
                        this.txtData.Clear();
                    }
                    string sqlData = "select InRecName from InputTable where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') order by InRecIndex ASC";
                    DataTable dtData = mDBHelper.GetDataTable(sqlData);
                    for (int i = 0; i < dtData.Rows.Count; i++)
                    {
                        this.lstData.Items.Add(dtData.Rows[i]["InRecName"].ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Output counterpart of btnDataModify_Click, updating OutRecName and RecType in
        /// OutputTable.
        /// </summary>
        private void btnOutModify_Click(object sender, EventArgs e)
        {
            MDBHelper mDBHelper = new MDBHelper(this.standard);
            if (this.txtOut.Text == "" || this.lstOut.SelectedItem == null)
            {
                MessageBox.Show("未选中修改字段！请选择", "错误！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                if (MessageBox.Show("确认修改？", "修改", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (this.txtOut.Text.Trim() != "")
                    {
                        string recType;
                        if (this.rdoOutText.Checked)
                        {
                            recType = this.rdoOutText.Text;
                        }
                        else
                        {
                            recType = this.rdoOutNumber.Text;
                        }
                        // The row is found by the old name from lstOut.SelectedItem and gets the
                        // trimmed text box name and the checked type caption. OutRecIndex is kept.
                        string sql = "update OutputTable set OutRecName = '" + SqlText(this.txtOut.Text.Trim()) + "',RecType = '" + SqlText(recType) + "' where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') and OutRecName = '" + SqlText(this.lstOut.SelectedItem.ToString()) + "'";
                        mDBHelper.ExecuteNonQury(sql);
                        this.lstOut.Items.Clear();
                        this.txtOut.Clear();
                    }
                    string sqlOut = "select OutRecName from OutputTable where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') order by OutRecIndex ASC";
                    DataTable dataOut = mDBHelper.GetDataTable(sqlOut);
                    for (int i = 0; i < dataOut.Rows.Count; i++)
                    {
                        this.lstOut.Items.Add(dataOut.Rows[i]["OutRecName"].ToString());
                    }
                }
            }
        }
        #endregion

        #region 选择
        /// <summary>
        /// DataSelect
        /// </summary>
        private void btnDataSelect_Click(object sender, EventArgs e)
        {
            // FormInsert is told which table to work on through the Lst string, and gets the same
            // template and Standard. It is shown modally.
            FormInsert insert = new FormInsert();
            insert.Lst = "InputTable";
            insert.Standard = this.standard;
            insert.SelectTemplate = this.selectTemplate;
            insert.ShowDialog();
        }
        /// <summary>
        /// OutSelect
        /// </summary>
        private void btnOutSelect_Click(object sender, EventArgs e)
        {
            // Same as btnDataSelect_Click but with Lst set to the output table.
            FormInsert insert = new FormInsert();
            insert.Lst = "OutputTable";
            insert.Standard = this.standard;
            insert.SelectTemplate = this.selectTemplate;
            insert.ShowDialog();
        }
        #endregion

        #region 上移下移
        /// <summary>
        /// DataUp
        /// </summary>
        private void btnDataMoveUp_Click(object sender, EventArgs e)
        {
            MDBHelper mDBHelper = new MDBHelper(this.standard);
            if (this.lstData.SelectedItem != null)
            {
                // Name and position are captured before the list is rebuilt, because the rebuild
                // clears the selection.
                string sel = this.lstData.SelectedItem.ToString();
                int selectedIndex = this.lstData.SelectedIndex;
                int neighbourIndex = selectedIndex - 1;
                // Position 0 has no field above it, so the code falls through to the top-of-list
                // message.
                if (neighbourIndex >= 0)
                {
                    string name = this.lstData.Items[neighbourIndex].ToString();
                    string sqlSel = "select InRecIndex from InputTable where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') and InRecName = '" + SqlText(sel) + "'";
                    string sqlName = "select InRecIndex from InputTable where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') and InRecName = '" + SqlText(name) + "'";
                    // Both stored indexes are read by name, since list position only mirrors their
                    // order.
                    DataTable dataSel = mDBHelper.GetDataTable(sqlSel);
                    DataTable dataName = mDBHelper.GetDataTable(sqlName);
                    int indexSel = int.Parse(dataSel.Rows[0][0].ToString());
                    int indexName = int.Parse(dataName.Rows[0][0].ToString());
                    // Example: the selected field at position 2 has InRecIndex 5 and its neighbour
                    // at position 1 has 3. After the swap the selected field is stored with 3 and
                    // the neighbour with 5.
                    int swap = indexSel;
                    indexSel = indexName;
                    indexName = swap;
                    string sqlSetSel = "update InputTable set InRecIndex = '" + indexSel + "' where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') and InRecName = '" + SqlText(sel) + "'";
                    string sqlSetName = "update InputTable set InRecIndex = '" + indexName + "' where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') and InRecName = '" + SqlText(name) + "'";
                     // Two separate updates, each limited by template and name, write the swapped
                     // indexes back.
                     mDBHelper.ExecuteNonQury(sqlSetSel);
                     mDBHelper.ExecuteNonQury(sqlSetName);
                    this.lstData.Items.Clear();
                    this.txtData.Clear();
                    // Reloading by InRecIndex puts the moved field one place higher.
                    string sqlData = "select InRecName from InputTable where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') order by InRecIndex ASC";
                    DataTable dtData = mDBHelper.GetDataTable(sqlData);
                    for (int i = 0; i < dtData.Rows.Count; i++)
                    {
                        this.lstData.Items.Add(dtData.Rows[i]["InRecName"].ToString());
                    }
                    // After the reload the moved field sits at position neighbourIndex. Reselecting it lets
                    // repeated clicks keep moving the same field. txtData was cleared above, so
                    // the text box no longer shows the name.
                    this.lstData.SelectedItem = this.lstData.Items[neighbourIndex];
                    return;
                }
                // Shown only when the selection is already first. With no selection the click does
                // nothing.
                MessageBox.Show("已到顶端，不能上移", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// DatyDown
        /// </summary>
        private void btnDataMoveDown_Click(object sender, EventArgs e)
        {
            MDBHelper mDBHelper = new MDBHelper(this.standard);
            if (this.lstData.SelectedItem != null)
            {
                string sel = this.lstData.SelectedItem.ToString();
                int selectedIndex = this.lstData.SelectedIndex;
                // The field below the selection is the swap partner.
                int neighbourIndex = selectedIndex + 1;
                // neighbourIndex equal to Items.Count means the selection is already the last field, so there
                // is no neighbour to swap with.
                if (neighbourIndex < this.lstData.Items.Count)
                {
                    string name = this.lstData.Items[neighbourIndex].ToString();
                    string sqlSel = "select InRecIndex from InputTable where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') and InRecName = '" + SqlText(sel) + "'";
                    string sqlName = "select InRecIndex from InputTable where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') and InRecName = '" + SqlText(name) + "'";
                    DataTable dataSel = mDBHelper.GetDataTable(sqlSel);
                    DataTable dataName = mDBHelper.GetDataTable(sqlName);
                    // Same swap as moving up but with the following field. Example: indexes 3 and
                    // 5 at positions 1 and 2 become 5 and 3, so the selected field moves to
                    // position 2.
                    int indexSel = int.Parse(dataSel.Rows[0][0].ToString());
                    int indexName = int.Parse(dataName.Rows[0][0].ToString());
                    int swap = indexSel;
                    indexSel = indexName;
                    indexName = swap;
                    string sqlSetSel = "update InputTable set InRecIndex = '" + indexSel + "' where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') and InRecName = '" + SqlText(sel) + "'";
                    string sqlSetName = "update InputTable set InRecIndex = '" + indexName + "' where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') and InRecName = '" + SqlText(name) + "'";
                     mDBHelper.ExecuteNonQury(sqlSetSel);
                     mDBHelper.ExecuteNonQury(sqlSetName);
                    this.lstData.Items.Clear();
                    this.txtData.Clear();
                    // The reload sorted by InRecIndex shows the field one place lower.
                    string sqlData = "select InRecName from InputTable where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') order by InRecIndex ASC";
                    DataTable dtData = mDBHelper.GetDataTable(sqlData);
                    for (int i = 0; i < dtData.Rows.Count; i++)
                    {
                        this.lstData.Items.Add(dtData.Rows[i]["InRecName"].ToString());
                    }
                    // The moved field is now at position neighbourIndex; reselect it so the next click moves
                    // it again.
                    this.lstData.SelectedItem = this.lstData.Items[neighbourIndex];
                    return;
                }
                // Reached only when the selected field is already last.
                MessageBox.Show("已到底端，不能下移", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// OutUp
        /// </summary>
        private void btnOutMoveUp_Click(object sender, EventArgs e)
        {
            // Output counterpart of btnDataMoveUp_Click, swapping OutRecIndex values with the
            // field above.
            MDBHelper mDBHelper = new MDBHelper(this.standard);
            if (this.lstOut.SelectedItem != null)
            {
                string sel = this.lstOut.SelectedItem.ToString();
                int selectedIndex = this.lstOut.SelectedIndex;
                int neighbourIndex = selectedIndex - 1;
                if (neighbourIndex >= 0)
                {
                    string name = this.lstOut.Items[neighbourIndex].ToString();
                    string sqlSel = "select OutRecIndex from OutputTable where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') and OutRecName = '" + SqlText(sel) + "'";
                    string sqlName = "select OutRecIndex from OutputTable where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') and OutRecName = '" + SqlText(name) + "'";
                    DataTable dataSel = mDBHelper.GetDataTable(sqlSel);
                    DataTable dataName = mDBHelper.GetDataTable(sqlName);
                    // Stored OutRecIndex values of the selected field and its upper neighbour,
                    // exchanged below and written back by name.
                    int indexSel = int.Parse(dataSel.Rows[0][0].ToString());
                    int indexName = int.Parse(dataName.Rows[0][0].ToString());
                    int swap = indexSel;
                    indexSel = indexName;
                    indexName = swap;
                    string sqlSetSel = "update OutputTable set OutRecIndex = '" + indexSel + "' where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') and OutRecName = '" + SqlText(sel) + "'";
                    string sqlSetName = "update OutputTable set OutRecIndex = '" + indexName + "' where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') and OutRecName = '" + SqlText(name) + "'";
                     mDBHelper.ExecuteNonQury(sqlSetSel);
                     mDBHelper.ExecuteNonQury(sqlSetName);
                    this.lstOut.Items.Clear();
                    this.txtOut.Clear();
                    string sqlOut = "select OutRecName from OutputTable where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') order by OutRecIndex ASC";
                    DataTable dataOut = mDBHelper.GetDataTable(sqlOut);
                    for (int i = 0; i < dataOut.Rows.Count; i++)
                    {
                        this.lstOut.Items.Add(dataOut.Rows[i]["OutRecName"].ToString());
                    }
                    // The moved field is now at position neighbourIndex; reselect it so the next click moves
                    // it again.
                    this.lstOut.SelectedItem = this.lstOut.Items[neighbourIndex];
                    return;
                }
                // Reached only when the selected output field is already first.
                MessageBox.Show("已到顶端，不能上移", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// OutDown
        /// </summary>
        private void btnOutMoveDown_Click(object sender, EventArgs e)
        {
            // Output counterpart of btnDataMoveDown_Click, swapping OutRecIndex values with the
            // field below.
            MDBHelper mDBHelper = new MDBHelper(this.standard);
            if (this.lstOut.SelectedItem != null)
            {
                string sel = this.lstOut.SelectedItem.ToString();
                int selectedIndex = this.lstOut.SelectedIndex;
                int neighbourIndex = selectedIndex + 1;
                // neighbourIndex equal to Items.Count means the selection is already the last
                // output field.
                if (neighbourIndex < this.lstOut.Items.Count)
                {
                    string name = this.lstOut.Items[neighbourIndex].ToString();
                    string sqlSel = "select OutRecIndex from OutputTable where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') and OutRecName = '" + SqlText(sel) + "'";
                    string sqlName = "select OutRecIndex from OutputTable where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') and OutRecName = '" + SqlText(name) + "'";
                    DataTable dataSel = mDBHelper.GetDataTable(sqlSel);
                    DataTable dataName = mDBHelper.GetDataTable(sqlName);
                    // The two stored indexes are exchanged so that the reload sorted by
                    // OutRecIndex puts the selected field one place lower.
                    int indexSel = int.Parse(dataSel.Rows[0][0].ToString());
                    int indexName = int.Parse(dataName.Rows[0][0].ToString());
                    int swap = indexSel;
                    indexSel = indexName;
                    indexName = swap;
                    string sqlSetSel = "update OutputTable set OutRecIndex = '" + indexSel + "' where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') and OutRecName = '" + SqlText(sel) + "'";
                    string sqlSetName = "update OutputTable set OutRecIndex = '" + indexName + "' where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') and OutRecName = '" + SqlText(name) + "'";
                     mDBHelper.ExecuteNonQury(sqlSetSel);
                     mDBHelper.ExecuteNonQury(sqlSetName);
                    this.lstOut.Items.Clear();
                    this.txtOut.Clear();
                    string sqlOut = "select OutRecName from OutputTable where TabID = (select TableID from TabName where TabName = '" + SqlText(this.selectTemplate) + "') order by OutRecIndex ASC";
                    DataTable dataOut = mDBHelper.GetDataTable(sqlOut);
                    for (int i = 0; i < dataOut.Rows.Count; i++)
                    {
                        this.lstOut.Items.Add(dataOut.Rows[i]["OutRecName"].ToString());
                    }
                    // The moved field is now at position neighbourIndex; reselect it so the next click moves
                    // it again.
                    this.lstOut.SelectedItem = this.lstOut.Items[neighbourIndex];
                    return;
                }
                // Reached only when the selected output field is already last.
                MessageBox.Show("已到底端，不能下移", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion
        #endregion

        #region 文本框发生改变
        /// <summary>
        /// txtData
        /// </summary>
        private void txtData_TextChanged(object sender, EventArgs e)
        {
            // Only the empty string disables Add. Spaces alone enable it, and btnDataAdd_Click
            // then ignores them after trimming.
            if (this.txtData.Text == "")
            {
                this.btnDataAdd.Enabled = false;
                return;
            }
            this.btnDataAdd.Enabled = true;
        }
        /// <summary>
        /// txtOut
        /// </summary>
        private void txtOut_TextChanged(object sender, EventArgs e)
        {
            // Same rule for the output Add button: any non-empty text, even spaces, enables it.
            if (this.txtOut.Text == "")
            {
                this.btnOutAdd.Enabled = false;
                return;
            }
            this.btnOutAdd.Enabled = true;
        }
        #endregion

        #region 自适应
        private void FormField_SizeChanged(object sender, EventArgs e)
        {
            // Width 0 means the constructor has not yet stored the baseline, which is the case
            // while InitializeComponent sets ClientSize.
            if (this.formSize.Width == 0)
            {
                return;
            }
            // The width gained since the last event is split between the two side-by-side group
            // boxes. Example: widening from 682 to 782 gives widthGain = 100, so each box gains 50. A
            // 101-pixel change also gives each box 50, because of integer division.
            int widthGain = this.ClientSize.Width - this.formSize.Width;
            // widthGain is negative when the form narrows, so both boxes shrink by the same half.
            // A 1-pixel change gives 0, because integer division truncates.
            this.groupBox2.Size = new Size(this.groupBox2.Size.Width + widthGain / 2, this.groupBox2.Size.Height);//group横向大小
            this.groupBox3.Size = new Size(this.groupBox3.Size.Width + widthGain / 2, this.groupBox3.Size.Height);//group横向大小

            // The baseline moves to the current size, so the next event measures only its own
            // change and any odd pixel lost to division is not carried over.
            this.formSize = this.ClientSize;
        }
        #endregion

        #region SQL文本
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal; for
            // example, it's becomes it''s. A null value returns null, which adds nothing when
            // concatenated.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

    }
}
