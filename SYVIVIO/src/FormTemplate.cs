using System;
using System.Data;
using System.Windows.Forms;
using MIVOLOR;

namespace SYVIVIO
{
    /// <summary>
    /// 表格模板: lists the templates of table TabName and opens the field definition of the one chosen.
    /// </summary>
    public partial class FormTemplate : Form
    {
        private string standard = "";

        /// <summary>
        /// The template named by the second argument is selected when the list is loaded.
        /// </summary>
        private string initialTemplate = "";

        public FormTemplate(string standard, string initialTemplate)
        {
            InitializeComponent();
            this.standard = standard;
            this.initialTemplate = initialTemplate;
        }

        /// <summary>
        /// The name of the template in the current row, or null when the list is empty.
        /// </summary>
        private string SelectTemplate
        {
            get { return dgvTemplate.CurrentRow == null ? null : dgvTemplate.CurrentRow.Cells[0].Value.ToString(); }
        }

        private void LoadTemplates()
        {
            MDBHelper mdb = new MDBHelper(standard);
            dgvTemplate.DataSource = mdb.GetDataTable("select TabName from TabName order by TableID");
            dgvTemplate.Columns[0].HeaderText = "模板名称";
            TableHelper.InitDataGridView(dgvTemplate);
            foreach (DataGridViewRow row in dgvTemplate.Rows)
            {
                if (row.Cells[0].Value.ToString() == initialTemplate)
                {
                    dgvTemplate.CurrentCell = row.Cells[0];
                }
            }
        }

        private void FormTemplate_Load(object sender, EventArgs e)
        {
            LoadTemplates();
        }

        private void btnField_Click(object sender, EventArgs e)
        {
            if (SelectTemplate == null)
            {
                return;
            }
            FormField field = new FormField();
            field.Standard = standard;
            field.SelectTemplate = SelectTemplate;
            field.ShowDialog();
        }

        /// <summary>
        /// 确定: hands the chosen template on through temp.mdb, as its row of TabName.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (SelectTemplate == null)
            {
                return;
            }
            DataTable dt = new MDBHelper(standard).GetDataTable("select * from TabName where TabName = ?", SelectTemplate);
            new TempHelper(standard).TableToMdb(dt, "TabName");
            Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
