using System;
using System.Data;
using System.Windows.Forms;
using SYVIVIO;

namespace MIVOLOR
{
    /// <summary>
    /// 选择字段: inserts into the template a field that other templates already have in the field table
    /// Lst (InputTable or OutputTable); it is added at the end with the type it has there.
    /// </summary>
    public partial class FormInsert : Form
    {
        public string Lst { get => lst; set => lst = value; }
        public string Standard { get => standard; set => standard = value; }
        public string SelectTemplate { get => selectTemplate; set => selectTemplate = value; }
        private string lst;
        private string standard = "";
        private string selectTemplate;

        public FormInsert()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The name and index columns of the field table: InRecName and InRecIndex, or OutRecName and OutRecIndex.
        /// </summary>
        private string Prefix
        {
            get { return lst == "InputTable" ? "In" : "Out"; }
        }

        private void FormInsert_Load(object sender, EventArgs e)
        {
            MDBHelper mdb = new MDBHelper(standard);
            string sql = "select distinct " + Prefix + "RecName from " + lst + " where " + Prefix + "RecName not in (select " + Prefix + "RecName from " + lst + " where TabID = (select TableID from TabName where TabName = ?))";
            foreach (DataRow row in mdb.GetDataTable(sql, selectTemplate).Rows)
            {
                lstField.Items.Add(row[0].ToString());
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lstField.SelectedItem == null)
            {
                return;
            }
            MDBHelper mdb = new MDBHelper(standard);
            string name = lstField.SelectedItem.ToString();
            DataTable max = mdb.GetDataTable("select Max(" + Prefix + "RecIndex) from " + lst + " where TabID = (select TableID from TabName where TabName = ?)", selectTemplate);
            int index = max.Rows[0][0].ToString() == "" ? 0 : int.Parse(max.Rows[0][0].ToString()) + 1;
            string recType = mdb.GetDataTable("select RecType from " + lst + " where " + Prefix + "RecName = ?", name).Rows[0][0].ToString();
            mdb.ExecuteNonQury("insert into " + lst + "(TabID," + Prefix + "RecName," + Prefix + "RecIndex,RecType) select TableID,?,?,? from TabName where TabName = ?",
                name, index, recType, selectTemplate);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
