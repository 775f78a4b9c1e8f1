/*
 * Dialog that loads a CSV file, or the sheet named sheet1 of an Excel workbook, into a read-only
 * grid through the ACE OLE DB provider, and then hands that grid and its selected rows to the
 * caller. The caller sets FileName and calls SetExcelParams to fill the path box. Show loads the
 * typed path, and Import reuses the loaded data if the path is unchanged and otherwise loads it
 * first. loadedPath records which path the grid holds, so a failed load blocks Import instead of
 * returning stale data.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Welmedor.PartBuilder.Ctrl.Forms
{
    public class frmImportOriginalParams : Form
    {
        private DataGridView importDataGridView;
        private DataGridViewSelectedRowCollection selectedRowCollection;
        public frmImportOriginalParams()
        {
            InitializeComponent();
            // Stays null unless Import succeeds, so a caller can use null to tell that the dialog
            // returned no data.
            ImportDataGridView = null;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }               
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxImport;
        private System.Windows.Forms.DataGridView dataGridViewTableData;
        private System.Windows.Forms.Button btnImport;
        private string fileName = string.Empty;
        /// <summary>
        /// Set only after a successful fill of dataGridViewTableData; while it is null, any Import
        /// attempt triggers a load.
        /// </summary>
        private string loadedPath = null;

        private System.Windows.Forms.TextBox txtExcel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.CheckBox checkBox1;
        private int selectedRows = -1;
        private int selectedColumns = -1;

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }
        public DataGridView ImportDataGridView
        {
            get { return importDataGridView; }
            set { importDataGridView = value; }
        }
        public DataGridViewSelectedRowCollection SelectedRowCollection
        {
            get { return selectedRowCollection; }
            set { selectedRowCollection = value; }
        }
        public int SelectRows
        {
            get { return selectedRows; }
            set { selectedRows = value; }
        }
        public int SelectedColumns
        {
            get { return selectedColumns; }
            set { selectedColumns = value; }
        }
        /// <summary>
        /// Returns false and leaves the path box unchanged when FileName is null or empty.
        /// </summary>
        public bool SetExcelParams()
        {
            if (string.IsNullOrEmpty(this.FileName))
            {
                return false;
            }
            this.txtExcel.Text = this.FileName;
            return true;
        }

        /// <summary>
        /// Any failure is shown in a message box and not rethrown; the caller can only see a
        /// failure by the grid or loadedPath staying unchanged.
        /// </summary>
        public void EcxelToDataGridView(string filepath, DataGridView dgv)
        {
            try
            {
                string excelType = null;
                // checkBox1 starts checked, so "Excel 12.0" is the default; the setting only
                // affects the workbook branch, because CSV uses the Text driver.
                if (this.checkBox1.Checked)
                {
                    excelType = "Excel 12.0";
                }
                else
                {
                    excelType = "Excel 8.0";
                }

                String constr = null;
                string strSql = null;
                // The comparison ignores case, so a ".CSV" file also takes the text branch.
                if (string.Equals(Path.GetExtension(filepath), ".csv", StringComparison.OrdinalIgnoreCase))
                {
                    // For text files the data source is the folder, and the file name acts as the
                    // table name. HDR=YES makes the first line the column headers.
                    constr = "Provider = Microsoft.ACE.OLEDB.16.0;" +
                            "Data Source=" +
                            Path.GetDirectoryName(filepath) +
                            ";" +
                            "Extended Properties =\"Text;" +
                            "HDR=YES;" +
                            "FMT=Delimited;\"";
                    // Doubling any "]" keeps the bracketed name valid; for example, the file
                    // a].csv becomes [a]].csv].
                    strSql = "SELECT * FROM [" + Path.GetFileName(filepath).Replace("]", "]]") + "]";

                }
                else
                {
                    // IMEX=1 is placed with the type and HDR=YES in Extended Properties. Only the
                    // sheet named sheet1 is queried, so a workbook without that sheet fails and
                    // shows an error message.
                    constr = "Provider= Microsoft.ACE.OLEDB.16.0;Data Source = " + filepath + ";Extended Properties ='" + excelType + ";HDR=YES;IMEX=1;'";
                    strSql = "select  * from   [sheet1$]";
                }

                using (OleDbConnection connection = new OleDbConnection(constr))
                {
                    using (OleDbDataAdapter adapter = new OleDbDataAdapter(strSql, connection))
                    {
                        DataTable dt = new DataTable();
                        adapter.Fill(dt);
                        dgv.DataSource = dt;
                        // Only the main grid updates loadedPath; a load into any other grid passed
                        // in leaves it as it was.
                        if (dgv == dataGridViewTableData)
                        {
                            loadedPath = filepath;
                        }
                    }
                }
            }
            catch (OleDbException)
            {
                // Provider errors show the localized resource message, and any other error shows
                // the full exception text.
                MessageBox.Show(Welmedor.PartBuilder.Ctrl.Properties.CtrlResources.MessageOledb);
            }
            catch (Exception ex)
            {
               
                MessageBox.Show(ex.ToString());
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // Import loads the file itself when Show has not loaded it, so pressing Show first is
            // not required.
            if (loadedPath != txtExcel.Text)
            {
                EcxelToDataGridView(txtExcel.Text, dataGridViewTableData);
                if (loadedPath != txtExcel.Text)
                {
                    return;
                }
            }
            ImportDataGridView = dataGridViewTableData;
            
            // Taken after the grid holds the data of the current path, so it reflects the
            // selection on that data.
            SelectedRowCollection = dataGridViewTableData.SelectedRows;

            DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// Escape on a key-down or system-key-down message cancels and closes the dialog. Returning
        /// false lets the key continue through normal processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int WM_KEYDOWN = 0x100;
            int WM_SYSKEYDOWN = 0x104;
            if ((msg.Msg == WM_KEYDOWN) || (msg.Msg == WM_SYSKEYDOWN))
            {
                switch (keyData)
                {
                    case Keys.Escape:
                        this.DialogResult = DialogResult.Cancel;
                        this.Close();
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// Loads into the main grid and, on success, marks the path as loaded, so a following
        /// Import with the same path does not reload it.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            EcxelToDataGridView(txtExcel.Text, dataGridViewTableData);
        }

        /// <summary>
        /// checkBox1 is checked and the grid is read-only from the start; sizes and text come from
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportOriginalParams));
            this.groupBoxImport = new System.Windows.Forms.GroupBox();
            this.btnShow = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtExcel = new System.Windows.Forms.TextBox();
            this.dataGridViewTableData = new System.Windows.Forms.DataGridView();
            this.btnImport = new System.Windows.Forms.Button();
            this.groupBoxImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTableData)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxImport
            // 
            resources.ApplyResources(this.groupBoxImport, "groupBoxImport");
            this.groupBoxImport.Controls.Add(this.btnShow);
            this.groupBoxImport.Controls.Add(this.checkBox1);
            this.groupBoxImport.Controls.Add(this.label1);
            this.groupBoxImport.Controls.Add(this.txtExcel);
            this.groupBoxImport.Controls.Add(this.dataGridViewTableData);
            this.groupBoxImport.Controls.Add(this.btnImport);
            this.groupBoxImport.Name = "groupBoxImport";
            this.groupBoxImport.TabStop = false;
            // 
            // btnShow
            // 
            resources.ApplyResources(this.btnShow, "btnShow");
            this.btnShow.Name = "btnShow";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtExcel
            // 
            resources.ApplyResources(this.txtExcel, "txtExcel");
            this.txtExcel.Name = "txtExcel";
            // 
            // dataGridViewTableData
            // 
            this.dataGridViewTableData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridViewTableData, "dataGridViewTableData");
            this.dataGridViewTableData.Name = "dataGridViewTableData";
            this.dataGridViewTableData.ReadOnly = true;
            this.dataGridViewTableData.RowTemplate.Height = 23;
            // 
            // btnImport
            // 
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.Name = "btnImport";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // frmImportOriginalParams
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxImport);
            this.Name = "frmImportOriginalParams";
            this.groupBoxImport.ResumeLayout(false);
            this.groupBoxImport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTableData)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
