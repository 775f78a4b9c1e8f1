using System.IO;
using System.Linq;
using System.Windows.Forms;
using Welmedor.PartBuilder.Data.Controller;
using Welmedor.PartBuilder.Ctrl.Forms;
using Xunit;

namespace Welmedor.PartBuilder.Ctrl.Tests
{
    public class ParaValueTests : CtrlTestBase
    {
        [Fact]
        public void TheValueGridAddsRowsAndExportsAndImportsThemAsCsv()
        {
            string spb = Spb("lib");
            PartTreeNodeInfo part = NewPart(spb, "Bolt");
            var dtInput = SPBHelper.GetPartInputPara(spb, part.partRow);
            foreach (var name in new[] { "L", "D" })
            {
                var row = dtInput.NewZWPartInputParasRow();
                row.PartID = part.partRow.PartID;
                row.ParaName = name;
                row.Position = row.ParaID;
                row.RealValue = 10;
                row.ParaType = 0;
                row.Visible = 1;
                row.IsKey = 0;
                row.FatherParaID = 0;
                dtInput.AddZWPartInputParasRow(row);
            }
            SPBHelper.UpdateInputParas(spb, dtInput);
            dtInput = SPBHelper.GetPartInputPara(spb, part.partRow);
            SPBHelper.AddPartInputParaDefaultValueRow(spb, dtInput[0]);
            SPBHelper.AddPartInputParaDefaultValueRow(spb, dtInput[1]);

            var grid = Show(new UCInputParaValue());
            grid.ShowParaValue(part, dtInput);
            Assert.Empty(Messages);
            var view = Field<DataGridView>(grid, "dataGridViewParaValue");
            Assert.Equal(1, view.Rows.Count);
            Click(grid, "toolStripMenuItemAddRow_Click");
            Assert.Equal(2, view.Rows.Count);
            Assert.Equal(4, SPBHelper.GetParaValueByPartId(spb, part.partRow.PartID).Count);

            string csv = Path.Combine(dir, "values.csv");
            Files.Enqueue(csv);
            Click(grid, "ToolStripMenuItemExport_Click");
            Assert.Equal(new[] { Res("Message17") + csv }, Messages);
            string[] lines = File.ReadAllLines(csv);
            Assert.Equal(3, lines.Length);
            Assert.Contains("\"L\"", lines[0]);

            Click(grid, "ToolStripMenuItemClear_Click");
            Assert.Equal(0, SPBHelper.GetParaValueByPartId(spb, part.partRow.PartID).Count);

            // Import: the file is read into the dialog's grid, whose rows (its empty new row too)
            // make the value rows; the cells fill them by position.
            File.WriteAllText(csv, "\"L\",\"D\"\r\n\"12\",\"3\"\r\n\"14\",\"4\"\r\n");
            Files.Enqueue(csv);
            Dialogs["frmImportOriginalParams"] = f => Call(f, "btnImport_Click", null, System.EventArgs.Empty);
            Click(grid, "toolStripMenuItemImport_Click");
            Assert.Equal(3, view.Rows.Count);
            var values = SPBHelper.GetParaValueByPartId(spb, part.partRow.PartID);
            Assert.Equal(6, values.Count);
            Assert.Equal(new[] { 12.0, 3.0, 14.0, 4.0 }, values.OrderBy(v => v.RowID).ThenBy(v => v.ParaID).Take(4).Select(v => v.RealValue));
        }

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
            Assert.Equal("20", data.Rows[1].Cells[0].Value);

            form.EcxelToDataGridView(Path.Combine(dir, "missing.xlsx"), data);
            Assert.Equal(new[] { Res("MessageOledb") }, Messages);
        }
    }
}
