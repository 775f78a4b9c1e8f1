/*
 * Edits up to three sort keys for one template row, through an MDBHelper built from Standard. Load
 * reads both Standard and SelectTemplate, so both must be set before the form is shown.
 * FormSort_Load fills the key combos with the template's output fields, leaving out its ClassKey
 * fields and adding "*无*". It then restores each key's field, direction and blank-line count from
 * the TabName row. The selection handlers keep the keys chained: a later key is disabled while an
 * earlier one is "*无*", and a duplicate of an earlier key reverts to "*无*". btnOK_Click writes all
 * nine values back and closes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SYVIVIO;

namespace MIVOLOR
{
    public partial class FormSort : Form
    {
        public string Standard { get => standard; set => standard = value; }
        public string SelectTemplate { get => selectTemplate; set => selectTemplate = value; }
        private string standard = "";
        private string selectTemplate;
        public FormSort()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, so a'b becomes
        /// a''b; null becomes an empty string.
        /// </summary>
        private static string Escape(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {

            MDBHelper mdb = new MDBHelper(standard);
            string key1 = comboFirst.Text;
            string key2 = comboSecond.Text;
            string key3 = comboThird.Text;
            // Int32.Parse throws on text that is not a whole number, so the update runs only when
            // all three count boxes hold integers.
            int key1space = Int32.Parse(txtFirst.Text);
            int key2space = Int32.Parse(txtSecond.Text);
            int key3space = Int32.Parse(txtThird.Text);
            bool isOrder1Increasing;
            // Load always checks one radio of each pair, so an unchecked Increasing radio here
            // means decreasing.
            if (rdoFirstIncreasing.Checked)
                isOrder1Increasing = true;
            else
                isOrder1Increasing = false;
            bool isOrder2Increasing;
            if (rdoSecondIncreasing.Checked)
                isOrder2Increasing = true;
            else
                isOrder2Increasing = false;
            bool isOrder3Increasing;
            if (rdoThirdIncreasing.Checked)
                isOrder3Increasing = true;
            else
                isOrder3Increasing = false;
            // Boolean.ToString gives True or False, which go in unquoted, while the counts are
            // quoted. All nine columns are written even for keys left at "*无*", and the row is
            // matched by template name.
            string sql = "update TabName set Key1 = '" + Escape(key1) + "',Order1 = " + isOrder1Increasing.ToString() + ",Space1 = '" + key1space +
                "',Key2 = '" + Escape(key2) + "',Order2 = " + isOrder2Increasing.ToString() + ",Space2 = '" + key2space +
                "',Key3 = '" + Escape(key3) + "',Order3 = " + isOrder3Increasing.ToString() + ",Space3 = '" + key3space + "'" +
                " where TabName = '" + Escape(selectTemplate) + "'";
            mdb.ExecuteNonQury(sql);
            // Runs only if the update returns without throwing.
            Close();
        }
        private void FormSort_Load(object sender, EventArgs e)
        {
            MDBHelper mdb = new MDBHelper(standard) ;
            // Fields come back in OutRecIndex order, so lstOut and the combos list them in that
            // order.
            string sql = "select OutRecName from OutputTable where TabID = (select TableID from TabName where TabName = '" + Escape(selectTemplate) + "') order by OutRecIndex ASC";
            DataTable dtFields = mdb.GetDataTable(sql);
            string sqlTemplate = "select * from TabName where TabName = '" + Escape(selectTemplate) + "'";
            DataTable dtTemplate = mdb.GetDataTable(sqlTemplate);
            // Added before any field so "*无*" is item 0, which the selection handlers use as their
            // reset value.
            comboFirst.Items.Add("*无*");
            comboSecond.Items.Add("*无*");
            comboThird.Items.Add("*无*");
            for (int i = 0; i < dtFields.Rows.Count; i++)
            {
                lstOut.Items.Add(dtFields.Rows[i]["OutRecName"].ToString());
                // Fields already used as ClassKey1 to ClassKey3 stay out of the sort choices but
                // still show in lstOut. dtTemplate.Rows[0] needs a TabName row for SelectTemplate, or
                // this throws.
                if (dtFields.Rows[i]["OutRecName"].ToString() != dtTemplate.Rows[0]["ClassKey1"].ToString()
                    && dtFields.Rows[i]["OutRecName"].ToString() != dtTemplate.Rows[0]["ClassKey2"].ToString()
                    && dtFields.Rows[i]["OutRecName"].ToString() != dtTemplate.Rows[0]["ClassKey3"].ToString())
                {
                    comboFirst.Items.Add(dtFields.Rows[i]["OutRecName"].ToString());
                    comboSecond.Items.Add(dtFields.Rows[i]["OutRecName"].ToString());
                    comboThird.Items.Add(dtFields.Rows[i]["OutRecName"].ToString());
                }

            }
            // Setting Text on a DropDownList combo selects the item with that text.
            comboFirst.Text = dtTemplate.Rows[0]["Key1"].ToString();
            comboSecond.Text = dtTemplate.Rows[0]["Key2"].ToString();
            comboThird.Text = dtTemplate.Rows[0]["Key3"].ToString();
            // Counts are restored as text; the arrow buttons and OK parse them later.
            txtFirst.Text = dtTemplate.Rows[0]["Space1"].ToString();
            txtSecond.Text = dtTemplate.Rows[0]["Space2"].ToString();
            txtThird.Text = dtTemplate.Rows[0]["Space3"].ToString();
            if (Convert.ToBoolean(dtTemplate.Rows[0]["Order1"]))
            {
                rdoFirstIncreasing.Checked = true;
            }
            else
            {
                rdoFirstDecline.Checked = true;
            }
            if (Convert.ToBoolean(dtTemplate.Rows[0]["Order2"]))
            {
                rdoSecondIncreasing.Checked = true;
            }
            else
            {
                rdoSecondDecline.Checked = true;
            }
            if (Convert.ToBoolean(dtTemplate.Rows[0]["Order3"]))
            {
                rdoThirdIncreasing.Checked = true;
            }
            else
            {
                rdoThirdDecline.Checked = true;
            }
            // Mirrors the chain in the selection handlers: with no first key neither later group
            // is usable, and with no second key the third is not.
            if (dtTemplate.Rows[0]["Key1"].ToString() == "*无*")
            {
                groupBox3.Enabled = false;
                groupBox4.Enabled = false;
            }
            if (dtTemplate.Rows[0]["Key2"].ToString() == "*无*")
            {
                groupBox4.Enabled = false;
            }
            
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Parses the current text and writes back one more, so 2 becomes 3.
        /// </summary>
        private void btnFirstAdd_Click(object sender, EventArgs e)
        {
            int lines = 0;
            lines = Int32.Parse(txtFirst.Text);
            txtFirst.Text = (lines + 1).ToString();
        }

        /// <summary>
        /// Stops at zero: 3 becomes 2, while 0 is rewritten as "0" and the method returns.
        /// </summary>
        private void btnFirstDelete_Click(object sender, EventArgs e)
        {
            int lines = 0;
            lines = Int32.Parse(txtFirst.Text);
            if (lines == 0)
            {
                txtFirst.Text = "0";
                return;
            }
            txtFirst.Text = (lines - 1).ToString();
        }

        /// <summary>
        /// Same step as the first group's up arrow, applied to txtSecond.
        /// </summary>
        private void btnSecondAdd_Click(object sender, EventArgs e)
        {
            int lines = 0;
            lines = Int32.Parse(txtSecond.Text);
            txtSecond.Text = (lines + 1).ToString();
        }

        /// <summary>
        /// Same floor-at-zero step as the first group's down arrow, applied to txtSecond.
        /// </summary>
        private void btnSecondDelect_Click(object sender, EventArgs e)
        {
            int lines = 0;
            lines = Int32.Parse(txtSecond.Text);
            if (lines == 0)
            {
                txtSecond.Text = "0";
                return;
            }
            txtSecond.Text = (lines - 1).ToString();
        }

        /// <summary>
        /// Same step as the first group's up arrow, applied to txtThird.
        /// </summary>
        private void btnThirdAdd_Click(object sender, EventArgs e)
        {
            int lines = 0;
            lines = Int32.Parse(txtThird.Text);
            txtThird.Text = (lines + 1).ToString();
        }

        /// <summary>
        /// Same floor-at-zero step as the first group's down arrow, applied to txtThird.
        /// </summary>
        private void btnThirdDelete_Click(object sender, EventArgs e)
        {
            int lines = 0;
            lines = Int32.Parse(txtThird.Text);
            if (lines == 0)
            {
                txtThird.Text = "0";
                return;
            }
            txtThird.Text = (lines - 1).ToString();
            
        }

        /// <summary>
        /// SelectionChangeCommitted fires on user choices, not on the Text assignments in Load, so
        /// this chain applies as the user edits. Choosing "*无*" resets both later keys to item 0
        /// and disables their groups. Choosing a field re-enables only the second group; the third
        /// follows from the second key's handler.
        /// </summary>
        private void comboFirst_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (comboFirst.Text == "*无*")
            {
                comboSecond.Enabled = false;
                comboSecond.Text = comboSecond.Items[0].ToString();
                groupBox3.Enabled = false;
                comboThird.Enabled = false;
                comboThird.Text = comboThird.Items[0].ToString();
                groupBox4.Enabled = false;
            }
            else
            {
                comboSecond.Enabled = true;
                groupBox3.Enabled = true;
            }
        }

        /// <summary>
        /// The duplicate check runs after the enabling step, so matching the first key sets the
        /// text back to "*无*" but leaves the third group as it was just set.
        /// </summary>
        private void comboSecond_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (comboSecond.Text == "*无*")
            {
                comboThird.Enabled = false;
                comboThird.Text = comboThird.Items[0].ToString();
                groupBox4.Enabled = false;
            }
            else
            {
                comboThird.Enabled = true;
                groupBox4.Enabled = true;
            }
            if (comboSecond.Text == comboFirst.Text)
            {
                comboSecond.Text = "*无*";
            }
        }

        /// <summary>
        /// A third key equal to either earlier key reverts to "*无*". When the third key is already
        /// "*无*" and an earlier key is too, it is set to the same text again.
        /// </summary>
        private void comboThird_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (comboThird.Text == comboSecond.Text || comboThird.Text == comboFirst.Text)
            {
                comboThird.Text = "*无*";
            }
        }
    }
}
