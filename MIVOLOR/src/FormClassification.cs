/*
 * Lets the user pick the classification keys of one template and stores them back in TabName. Load
 * reads the template's output field names and its current ClassKey1 to ClassKey3, and OK writes
 * the three choices over them in one update. Standard and SelectTemplate must be set before the
 * form is shown, since Load reads both.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SYVIVIO;

namespace MIVOLOR
{
    /// <summary>
    /// 分类定义: up to three output fields, ClassKey1 to ClassKey3 of the template, that the table is
    /// grouped by. *无* stands for no key, as in FormSort.
    /// </summary>
    public partial class FormClassification : Form
    {
        public string Standard { get => standard; set => standard = value; }
        public string SelectTemplate { get => selectTemplate; set => selectTemplate = value; }
        private string standard = "";
        private string selectTemplate;

        public FormClassification()
        {
            InitializeComponent();
        }

        private void FormClassification_Load(object sender, EventArgs e)
        {
            MDBHelper mdb = new MDBHelper(standard);
            DataTable dtFields = mdb.GetDataTable("select OutRecName from OutputTable where TabID = (select TableID from TabName where TabName = ?) order by OutRecIndex ASC", selectTemplate);
            DataTable dtKeys = mdb.GetDataTable("select ClassKey1,ClassKey2,ClassKey3 from TabName where TabName = ?", selectTemplate);
            // Combo i is paired with column i of dtKeys, so comboFirst shows ClassKey1 and
            // comboThird shows ClassKey3.
            ComboBox[] combos = { comboFirst, comboSecond, comboThird };
            for (int i = 0; i < combos.Length; i++)
            {
                combos[i].Items.Add("*无*");
                foreach (DataRow row in dtFields.Rows)
                {
                    combos[i].Items.Add(row["OutRecName"].ToString());
                }
                // Rows[0] needs a TabName row for the template; the stored key becomes the
                // selection when it matches one of the items.
                combos[i].Text = dtKeys.Rows[0][i].ToString();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            MDBHelper mdb = new MDBHelper(standard);
            mdb.ExecuteNonQury("update TabName set ClassKey1 = ?,ClassKey2 = ?,ClassKey3 = ? where TabName = ?",
                comboFirst.Text, comboSecond.Text, comboThird.Text, selectTemplate);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
