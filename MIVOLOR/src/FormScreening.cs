/*
 * Edits the filter settings of one template's input fields in a grid and saves them row by row.
 * Load binds the template's InputTable rows to the grid in InRecIndex order. OK writes each row's
 * three settings back, matched by template and field name.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SYVIVIO;

namespace MIVOLOR
{
    /// <summary>
    /// 筛选定义: the filter of each input field, its Operator1, Condition and Operator2.
    /// </summary>
    public partial class FormScreening : Form
    {
        public string Standard { get => standard; set => standard = value; }
        public string SelectTemplate { get => selectTemplate; set => selectTemplate = value; }
        private string standard = "";
        private string selectTemplate;

        public FormScreening()
        {
            InitializeComponent();
        }

        private void FormScreening_Load(object sender, EventArgs e)
        {
            MDBHelper mdb = new MDBHelper(standard);
            dgvField.DataSource = mdb.GetDataTable("select InRecName,Operator1,Condition,Operator2 from InputTable where TabID = (select TableID from TabName where TabName = ?) order by InRecIndex ASC", selectTemplate);
            // The name is locked because each update on OK finds its row by it.
            dgvField.Columns["InRecName"].ReadOnly = true;
            TableHelper.InitDataGridView(dgvField);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited, so its value is in the bound DataTable before the
            // rows are read.
            dgvField.EndEdit();
            MDBHelper mdb = new MDBHelper(standard);
            foreach (DataRow row in ((DataTable)dgvField.DataSource).Rows)
            {
                mdb.ExecuteNonQury("update InputTable set Operator1 = ?,Condition = ?,Operator2 = ? where TabID = (select TableID from TabName where TabName = ?) and InRecName = ?",
                    row["Operator1"].ToString(), row["Condition"].ToString(), row["Operator2"].ToString(), selectTemplate, row["InRecName"].ToString());
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
