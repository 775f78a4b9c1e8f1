/*
 * Drives the template-editing forms of the program against a throwaway SQLite database, then reads
 * the database back to check what each form saved. The constructor points ZWPATH_STYLES at a fresh
 * temp folder, builds GB/Edpslib/Table.mdb from the Table.sql script beside the test assembly and
 * seeds two templates: BOM (TableID 1) with inputs Name and Qty and outputs Name, Qty and Mat, and
 * Parts (TableID 2) with inputs Name, Weight and Qty. The tests reach private controls through the
 * reflection helpers Field and Click, and use OnModal to answer the message boxes and dialogs a
 * click opens. xUnit builds a new instance for each test and calls Dispose after it, so no test
 * sees another's files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MIVOLOR;
using Xunit;
using static Tests.Common.ModalForms;

namespace SYVIVIO.Tests
{
    /// <summary>
    /// Each test works on its own Table.mdb, made from the shipped schema in a folder that
    /// ZWPATH_STYLES points the path service at, through the program's forms and helpers.
    /// </summary>
    public class TableTemplateTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each instance gets its own folder
        /// name.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "syvivio-" + Guid.NewGuid().ToString("N"));

        public TableTemplateTests()
        {
            Environment.SetEnvironmentVariable("ZWPATH_STYLES", dir);
            // SQLite creates a missing database file but not its folders, so Edpslib must exist
            // before Exec opens Table.mdb there.
            Directory.CreateDirectory(Path.Combine(dir, "GB", "Edpslib"));
            // The delete runs after the schema script, so only the two seeded templates remain
            // whatever rows the script adds; the whole string runs as one multi-statement command.
            Exec(File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(TableTemplateTests).Assembly.Location), "Table.sql")) + "delete from TabName;" +
                "insert into TabName(TableID,TabName,ClassKey1) values (1,'BOM','Mat'),(2,'Parts','*无*');" +
                "insert into InputTable(TabID,InRecName,InRecIndex,RecType) values (1,'Name',0,'文本'),(1,'Qty',1,'数字'),(2,'Name',0,'文本'),(2,'Weight',1,'数字'),(2,'Qty',2,'数字');" +
                "insert into OutputTable(TabID,OutRecName,OutRecIndex,RecType) values (1,'Name',0,'文本'),(1,'Qty',1,'数字'),(1,'Mat',2,'文本');");
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("ZWPATH_STYLES", null);
            // Recursive delete also removes temp.mdb and anything else the forms wrote under the
            // folder.
            Directory.Delete(dir, true);
        }

        [Fact]
        public void PickingATemplateOpensItsFields()
        {
            FormTemplate main = new FormTemplate("GB", "BOM");
            main.Show();
            List<string> fields = null;
            // The handler reads lstData while the dialog is still open, then closes it so OnModal
            // can return.
            OnModal(() => Click(main, "btnField"), f =>
            {
                fields = Field<ListBox>(f, "lstData").Items.Cast<string>().ToList();
                f.Close();
            });
            // The grid lists both templates, in the order they were seeded.
            Assert.Equal(new[] { "BOM", "Parts" }, Field<DataGridView>(main, "dgvTemplate").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
            Assert.Equal(new[] { "Name", "Qty" }, fields);
            main.Close();
        }

        [Fact]
        public void OkHandsTheTemplateOnThroughTempMdb()
        {
            FormTemplate main = new FormTemplate("GB", "Parts");
            main.Show();
            // Shown first because PerformClick does nothing on a button that cannot be selected,
            // which includes buttons on a hidden form.
            Click(main, "btnOK");
            // Twice: the second run drops the table the first one made instead of adding to it.
            new TempHelper("GB").TableToMdb(new MDBHelper("GB").GetDataTable("select TabName,Key1 from TabName where TableID = 2"), "TabName");
            // The optional file argument points Query at temp.mdb instead of Table.mdb.
            DataTable temp = Query("select * from TabName", Path.Combine(dir, "GB", "Edpslib", "temp.mdb"));
            // One row, although both the OK click and the explicit call above wrote Parts.
            Assert.Equal(1, temp.Rows.Count);
            Assert.Equal("Parts", temp.Rows[0]["TabName"]);
            Assert.Equal("*无*", temp.Rows[0]["Key1"]);
        }

        [Fact]
        public void FieldIsAddedAtTheEndAndADuplicateIsRefused()
        {
            FormField form = Open(new FormField { Standard = "GB", SelectTemplate = "BOM" });
            Field<TextBox>(form, "txtData").Text = "Mat";
            Click(form, "btnDataAdd");
            Field<TextBox>(form, "txtData").Text = "Qty";
            // Qty already exists, so the second add is expected to show exactly one dialog,
            // answered OK, and add nothing.
            Assert.Equal(1, OnModal(() => Click(form, "btnDataAdd"), f => f.DialogResult = DialogResult.OK));
            Field<TextBox>(form, "txtOut").Text = "Sum";
            Click(form, "btnOutAdd");
            // Mat goes last and Qty is not doubled.
            Assert.Equal(new[] { "Name", "Qty", "Mat" }, Field<ListBox>(form, "lstData").Items.Cast<string>());
            // The Aggregate joins the values with spaces and trims the leading one: "" then "2"
            // then "2 文本" then "2 文本 0"; Mat gets InRecIndex 2, after Name 0 and Qty 1.
            Assert.Equal("2 文本 0", Query("select InRecIndex,RecType,Operator1 from InputTable where InRecName = 'Mat'").Rows[0].ItemArray.Aggregate("", (s, v) => (s + " " + v).Trim()));
            // Sum gets OutRecIndex 3, after BOM's three seeded outputs at 0, 1 and 2.
            Assert.Equal("3 无关系 %N", Query("select OutRecIndex,ConditionDef,Expression from OutputTable where OutRecName = 'Sum'").Rows[0].ItemArray.Aggregate("", (s, v) => (s + " " + v).Trim()));
            form.Close();
        }

        [Fact]
        public void FieldIsModifiedMovedAndDeletedInItsTemplateOnly()
        {
            FormField form = Open(new FormField { Standard = "GB", SelectTemplate = "BOM" });
            ListBox lstData = Field<ListBox>(form, "lstData");
            // A name typed with no field chosen in the list is refused with a message.
            Field<TextBox>(form, "txtData").Text = "Title";
            Field<TextBox>(form, "txtOut").Text = "Title";
            Assert.Equal(1, OnModal(() => Click(form, "btnDataModify"), f => f.DialogResult = DialogResult.Yes));
            Assert.Equal(1, OnModal(() => Click(form, "btnOutModify"), f => f.DialogResult = DialogResult.Yes));
            Assert.Equal(new[] { "Name", "Qty" }, lstData.Items.Cast<string>());
            // Select loads Name into txtData; overwriting it with Title and confirming with Yes
            // renames Name.
            Select(form, 0);
            Field<TextBox>(form, "txtData").Text = "Title";
            OnModal(() => Click(form, "btnDataModify"), f => f.DialogResult = DialogResult.Yes);
            Assert.Equal(new[] { "Title", "Qty" }, lstData.Items.Cast<string>());

            // Index 1 is Qty; moving it up swaps the InRecIndex values, as the ordered query
            // shows.
            lstData.SelectedIndex = 1;
            Click(form, "btnDataMoveUp");
            Assert.Equal(new[] { "Qty", "Title" }, Names("select InRecName from InputTable where TabID = 1 order by InRecIndex"));
            // The second move up is expected to bring exactly one dialog, answered OK, and change
            // nothing.
            Assert.Equal(1, OnModal(() => Click(form, "btnDataMoveUp"), f => f.DialogResult = DialogResult.OK));

            Select(form, 0);
            // Qty was seeded with RecType '数字', and selecting it is expected to check
            // rdoDataNumber.
            Assert.True(Field<RadioButton>(form, "rdoDataNumber").Checked);
            OnModal(() => Click(form, "btnDataDelete"), f => f.DialogResult = DialogResult.Yes);
            Assert.Equal(new[] { "Title" }, lstData.Items.Cast<string>());
            // Parts keeps its own Name, Weight and Qty rows although BOM's Name was renamed and
            // its Qty deleted.
            Assert.Equal(new[] { "Name", "Weight", "Qty" }, Names("select InRecName from InputTable where TabID = 2"));
            form.Close();
        }

        [Fact]
        public void SortKeysAreSavedAndShownAgain()
        {
            FormSort form = Open(new FormSort { Standard = "GB", SelectTemplate = "BOM" });
            // Mat is the classification key, so it is no sort choice.
            Assert.Equal(new[] { "*无*", "Name", "Qty" }, Field<ComboBox>(form, "comboFirst").Items.Cast<string>());
            // groupBox3 is expected to start disabled.
            Assert.False(Field<GroupBox>(form, "groupBox3").Enabled);
            Field<ComboBox>(form, "comboFirst").Text = "Qty";
            Field<RadioButton>(form, "rdoFirstDecline").Checked = true;
            Click(form, "btnFirstAdd");
            // Two clicks on btnFirstAdd are what the reopened form shows back as "2" in txtFirst.
            Click(form, "btnFirstAdd");
            Click(form, "btnOK");

            // A fresh instance has nothing in memory from the first one, so the values it shows
            // come from the database.
            form = Open(new FormSort { Standard = "GB", SelectTemplate = "BOM" });
            Assert.Equal("Qty", Field<ComboBox>(form, "comboFirst").Text);
            Assert.True(Field<RadioButton>(form, "rdoFirstDecline").Checked);
            Assert.Equal("2", Field<TextBox>(form, "txtFirst").Text);
            Assert.True(Field<RadioButton>(form, "rdoSecondIncreasing").Checked);
            form.Close();
        }

        [Fact]
        public void ScreeningSavesTheOperatorsAndCondition()
        {
            FormScreening form = Open(new FormScreening { Standard = "GB", SelectTemplate = "BOM" });
            // Editing the bound DataTable directly skips the grid's cell editing; row 1 is Qty,
            // BOM's input at index 1.
            DataTable grid = (DataTable)Field<DataGridView>(form, "dgvField").DataSource;
            grid.Rows[1]["Operator1"] = ">";
            grid.Rows[1]["Condition"] = "10";
            Click(form, "btnOK");
            Assert.Equal(">|10|0", string.Join("|", Query("select Operator1,Condition,Operator2 from InputTable where TabID = 1 and InRecName = 'Qty'").Rows[0].ItemArray));
            // Parts' rows keep Condition "0", so only BOM's Qty changed.
            Assert.Equal("0", Query("select Condition from InputTable where TabID = 2 and InRecName = 'Name'").Rows[0][0]);
        }

        [Fact]
        public void ClassificationSavesTheKeys()
        {
            FormClassification form = Open(new FormClassification { Standard = "GB", SelectTemplate = "BOM" });
            Assert.Equal("Mat", Field<ComboBox>(form, "comboFirst").Text);
            Field<ComboBox>(form, "comboFirst").SelectedItem = "Name";
            Field<ComboBox>(form, "comboSecond").SelectedItem = "Qty";
            Click(form, "btnOK");
            // ClassKey3, left unset, is saved as '*无*', the same value Parts was seeded with in
            // ClassKey1.
            Assert.Equal("Name|Qty|*无*", string.Join("|", Query("select ClassKey1,ClassKey2,ClassKey3 from TabName where TableID = 1").Rows[0].ItemArray));
        }

        [Fact]
        public void StatisticalSavesConditionAndExpression()
        {
            FormStatistical form = Open(new FormStatistical { Standard = "GB", SelectTemplate = "BOM" });
            // Row 1 of the bound table is Qty, BOM's output at index 1.
            DataTable grid = (DataTable)Field<DataGridView>(form, "dgvField").DataSource;
            grid.Rows[1]["ConditionDef"] = "求和";
            grid.Rows[1]["Expression"] = "%N件";
            Click(form, "btnOK");
            Assert.Equal("求和|%N件", string.Join("|", Query("select ConditionDef,Expression from OutputTable where OutRecName = 'Qty'").Rows[0].ItemArray));
        }

        [Fact]
        public void InsertAddsAFieldOfAnotherTemplateAtTheEnd()
        {
            FormInsert form = Open(new FormInsert { Lst = "InputTable", Standard = "GB", SelectTemplate = "BOM" });
            ListBox lstField = Field<ListBox>(form, "lstField");
            // Weight is the only Parts field whose name BOM lacks, so it is the only choice
            // offered.
            Assert.Equal(new[] { "Weight" }, lstField.Items.Cast<string>());
            lstField.SelectedIndex = 0;
            Click(form, "btnOK");
            // Weight is appended at InRecIndex 2 and keeps the RecType it has in Parts.
            Assert.Equal("2|数字|0", string.Join("|", Query("select InRecIndex,RecType,Condition from InputTable where TabID = 1 and InRecName = 'Weight'").Rows[0].ItemArray));
        }

        /// <summary>
        /// Returning the form lets a test create, initialise and show it in one expression.
        /// </summary>
        private static T Open<T>(T form) where T : Form
        {
            form.Show();
            return form;
        }

        /// <summary>
        /// Fills txtData from the list as a click on the list does.
        /// </summary>
        private static void Select(FormField form, int index)
        {
            Field<ListBox>(form, "lstData").SelectedIndex = index;
            // Setting SelectedIndex in code raises no MouseDown, so the handler is invoked
            // directly, with a null sender and a single left click at 0,0; the index is set first
            // so the handler finds the row selected.
            typeof(FormField).GetMethod("lstData_MouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
        }

        private static T Field<T>(object o, string name)
        {
            // GetField with these flags finds only private or protected instance fields declared
            // on the form's own type, such as designer controls; a wrong name gives null and
            // GetValue then throws.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static void Click(object form, string button)
        {
            // PerformClick validates the active control before raising Click, as a real click
            // does.
            Field<Button>(form, button).PerformClick();
        }

        private string Db
        {
            get { return Path.Combine(dir, "GB", "Edpslib", "Table.mdb"); }
        }

        /// <summary>
        /// Opens a new connection for each call and closes it when done.
        /// </summary>
        private void Exec(string sql)
        {
            using (SQLiteConnection con = new SQLiteConnection("Data Source=" + Db))
            {
                con.Open();
                new SQLiteCommand(sql, con).ExecuteNonQuery();
            }
        }

        private DataTable Query(string sql, string file = null)
        {
            DataTable dt = new DataTable();
            using (SQLiteConnection con = new SQLiteConnection("Data Source=" + (file ?? Db)))
            {
                // Fill opens the closed connection itself and closes it again, so no Open call is
                // needed.
                new SQLiteDataAdapter(sql, con).Fill(dt);
            }
            return dt;
        }

        private List<string> Names(string sql)
        {
            // Returns the first column of each row as text, in the order the query gives.
            return Query(sql).Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToList();
        }
    }
}
