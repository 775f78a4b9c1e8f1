/*
 * Exercises the input-parameter value grid and its import dialog. Values are added, exported to
 * CSV, cleared, and imported back, and each step is checked in the library. InputParas gives a
 * part double input parameters with one default value row each, and the grid tests start from that
 * state. The import dialog is also driven directly, on a CSV file, on a CSV named in capitals, and
 * on a missing workbook.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Welmedor.PartBuilder.Data.Controller;
using Welmedor.PartBuilder.Ctrl.Forms;
using Xunit;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Ctrl.Tests
{
    public class ParaValueTests : CtrlTestBase
    {
        /// <summary>
        /// Starts from two parameters and one value row, which means two value records.
        /// </summary>
        [Fact]
        public void TheValueGridAddsRowsAndExportsAndImportsThemAsCsv()
        {
            string spb = Spb("lib");
            PartTreeNodeInfo part = NewPart(spb, "Bolt");
            var dtInput = InputParas(spb, part, "L", "D");

            var grid = Show(new UCInputParaValue());
            grid.ShowParaValue(part, dtInput);
            Assert.Empty(Messages);
            var view = Field<DataGridView>(grid, "dataGridViewParaValue");
            Assert.Equal(1, view.Rows.Count);
            Click(grid, "toolStripMenuItemAddRow_Click");
            Assert.Equal(2, view.Rows.Count);
            // Values are stored once per parameter per row: 2 parameters × 2 rows = 4 records.
            Assert.Equal(4, SPBHelper.GetParaValueByPartId(spb, part.partRow.PartID).Count);

            string csv = Path.Combine(dir, "values.csv");
            Files.Enqueue(csv);
            // Export writes to the queued path and reports a single message: Message17 followed by
            // that path.
            Click(grid, "ToolStripMenuItemExport_Click");
            Assert.Equal(new[] { Res("Message17") + csv }, Messages);
            string[] lines = File.ReadAllLines(csv);
            // The file has three lines: a quoted header, then one line for each grid row.
            Assert.Equal(3, lines.Length);
            Assert.Contains("\"L\"", lines[0]);

            // Clearing removes every stored value of the part.
            Click(grid, "ToolStripMenuItemClear_Click");
            Assert.Equal(0, SPBHelper.GetParaValueByPartId(spb, part.partRow.PartID).Count);

            // Import: the file is read into the dialog's grid, whose rows holding data (not its
            // empty new row) make the value rows; the cells fill them by position.
            File.WriteAllText(csv, "\"L\",\"D\"\r\n\"12\",\"3\"\r\n\"14\",\"4\"\r\n");
            // The same path is queued again, now holding a header and two data lines.
            Files.Enqueue(csv);
            // The import dialog's handler presses Import inside the dialog.
            Dialogs["frmImportOriginalParams"] = f => Call(f, "btnImport_Click", null, System.EventArgs.Empty);
            Click(grid, "toolStripMenuItemImport_Click");
            Assert.Equal(2, view.Rows.Count);
            var values = SPBHelper.GetParaValueByPartId(spb, part.partRow.PartID);
            // Ordered by row and then by parameter, the stored values follow the file. Row 1 gives
            // L=12 and D=3, and row 2 gives L=14 and D=4.
            Assert.Equal(new[] { 12.0, 3.0, 14.0, 4.0 }, values.OrderBy(v => v.RowID).ThenBy(v => v.ParaID).Select(v => v.RealValue));
        }

        /// <summary>
        /// The grid is filled while its tab is hidden. Selecting tab 1 afterwards must still show
        /// one visible column per parameter, in the order the parameters were given.
        /// </summary>
        [Fact]
        public void TheValueGridShowsTheParameterNamesWhenItsTabShowsAfterThePartWasChosen()
        {
            string spb = Spb("lib");
            PartTreeNodeInfo part = NewPart(spb, "Plate");
            var define = Show(new UCPartDefine());
            define.ucInputParaValue1.ShowParaValue(part, InputParas(spb, part, "W", "H", "R"));
            Field<TabControl>(define, "tabControl1").SelectedIndex = 1;
            Application.DoEvents();
            var view = Field<DataGridView>(define.ucInputParaValue1, "dataGridViewParaValue");
            Assert.Equal(new[] { "W", "H", "R" }, view.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
        }

        /// <summary>Gives the part double input parameters of these names and one value row.</summary>
        private static ZWPartInputParasDataTable InputParas(string spb, PartTreeNodeInfo part, params string[] names)
        {
            // The part's current input parameters are read first, so the new rows are made from
            // that table.
            var dtInput = SPBHelper.GetPartInputPara(spb, part.partRow);
            foreach (var name in names)
            {
                var row = dtInput.NewZWPartInputParasRow();
                row.PartID = part.partRow.PartID;
                row.ParaName = name;
                // Position copies whatever ParaID the new row already holds.
                row.Position = row.ParaID;
                row.RealValue = 10;
                row.ParaType = 0;
                row.Visible = 1;
                row.IsKey = 0;
                row.FatherParaID = 0;
                dtInput.AddZWPartInputParasRow(row);
            }
            SPBHelper.UpdateInputParas(spb, dtInput);
            // The table is read again after saving, so each row carries its stored ParaID when its
            // default value row is added.
            dtInput = SPBHelper.GetPartInputPara(spb, part.partRow);
            // Each parameter gets one default value row, and together these make row 1 of the
            // grid.
            foreach (var row in dtInput)
                SPBHelper.AddPartInputParaDefaultValueRow(spb, row);
            return dtInput;
        }

        /// <summary>
        /// A comma-separated file fills the headers from its first line and the cells as strings. A
        /// path to a missing .xlsx file produces exactly one message, MessageOledb.
        /// </summary>
        [Fact]
        public void TheImportDialogReadsACsvFileAndReportsAFileItCannotRead()
        {
            string csv = Path.Combine(dir, "values.csv");
            File.WriteAllText(csv, "L,D\r\n10,5\r\n20,8\r\n");
            var form = Show(new frmImportOriginalParams());
            var data = Field<DataGridView>(form, "dataGridViewTableData");
            form.EcxelToDataGridView(csv, data);
            Assert.Empty(Messages);
            Assert.Equal(new[] { "L", "D" }, data.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            // Row 1, cell 0 is the L value of the second data line, kept as the string "20".
            Assert.Equal("20", data.Rows[1].Cells[0].Value);

            form.EcxelToDataGridView(Path.Combine(dir, "missing.xlsx"), data);
            Assert.Equal(new[] { Res("MessageOledb") }, Messages);
        }

        /// <summary>
        /// A capitalised .CSV extension is still read as CSV: no message appears, and the first
        /// cell is "10".
        /// </summary>
        [Fact]
        public void TheImportDialogReadsACsvFileNamedInCapitals()
        {
            string csv = Path.Combine(dir, "VALUES.CSV");
            File.WriteAllText(csv, "L,D\r\n10,5\r\n");
            var form = Show(new frmImportOriginalParams());
            var data = Field<DataGridView>(form, "dataGridViewTableData");
            form.EcxelToDataGridView(csv, data);
            Assert.Empty(Messages);
            Assert.Equal("10", data.Rows[0].Cells[0].Value);
        }
    }
}
