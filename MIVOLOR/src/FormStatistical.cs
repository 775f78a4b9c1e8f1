/*
 * Edits the condition and expression of one template's output fields in a grid and saves them row
 * by row. Load binds the template's OutputTable rows in OutRecIndex order. OK writes each row
 * back, matched by template and OutRecName.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SYVIVIO;

namespace MIVOLOR
{
    /// <summary>
    /// 统计定义: the ConditionDef and Expression of each output field.
    /// </summary>
    public partial class FormStatistical : Form
    {
        public string Standard { get => standard; set => standard = value; }
        public string SelectTemplate { get => selectTemplate; set => selectTemplate = value; }
        private string standard = "";
        private string selectTemplate;

        public FormStatistical()
        {
            InitializeComponent();
        }

        private void FormStatistical_Load(object sender, EventArgs e)
        {
            MDBHelper mdb = new MDBHelper(standard);
            dgvField.DataSource = mdb.GetDataTable("select OutRecName,ConditionDef,Expression from OutputTable where TabID = (select TableID from TabName where TabName = ?) order by OutRecIndex ASC", selectTemplate);
            // The field name stays read-only because the update on OK finds the row by it.
            dgvField.Columns["OutRecName"].ReadOnly = true;
            TableHelper.InitDataGridView(dgvField);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // EndEdit pushes a pending cell edit into the DataTable; without it the last typed
            // value would not be saved.
            dgvField.EndEdit();
            MDBHelper mdb = new MDBHelper(standard);
            // Every row is written, changed or not, with one update per field.
            foreach (DataRow row in ((DataTable)dgvField.DataSource).Rows)
            {
                mdb.ExecuteNonQury("update OutputTable set ConditionDef = ?,Expression = ? where TabID = (select TableID from TabName where TabName = ?) and OutRecName = ?",
                    row["ConditionDef"].ToString(), row["Expression"].ToString(), selectTemplate, row["OutRecName"].ToString());
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
