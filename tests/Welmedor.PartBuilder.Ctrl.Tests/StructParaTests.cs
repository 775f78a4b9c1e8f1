/*
 * Drives the structure parameter grid. New parameters get numbered names, and sorting orders the
 * calculation so each parameter comes after those it uses. A circular use is refused with nothing
 * written, and dropping a row below the last row moves nothing.
 */
using System.Linq;
using System.Windows.Forms;
using Welmedor.PartBuilder.Data.Controller;
using Xunit;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Ctrl.Tests
{
    public class StructParaTests : CtrlTestBase
    {
        [Fact]
        public void ParametersAreAddedEditedAndSortedByWhatTheyUse()
        {
            PartTreeNodeInfo part = NewPart(Spb("lib"), "Bolt");
            var para = Show(new UCStructPara());
            // ShowPart is reached by name and loads the part's parameters into the grid.
            Call(para, "ShowPart", part);
            Click(para, "toolStripMenuItem_Add_Click");
            Click(para, "toolStripMenuItem_Add_Click");
            var stored = SPBHelper.GetPartStructPara(Spb("lib"), part.partRow.PartID);
            // The part's five default parameters come first, so the two new ones are numbered 6
            // and 7.
            Assert.Equal(new[] { "NewPara6", "NewPara7" }, stored.Skip(5).Select(r => r.Name));
            // The grid's first cell shows the name of the first stored parameter.
            Assert.Equal(stored.First().Name, Field<DataGridView>(para, "dataSetModel_ZWPartStructureParasDataTableDataGridView").Rows[0].Cells[0].Value);

            // The first new parameter now uses the second, so sorting computes the second first.
            var table = Field<ZWPartStructureParasDataTable>(para, "dtStructPara");
            // NewPara7 becomes a constant and NewPara6 depends on it.
            table.First(r => r.Name == "NewPara7").Expression = "2";
            table.First(r => r.Name == "NewPara6").Expression = "S.NewPara7*2";
            // The edits are saved before the sort is run.
            Click(para, "dataSetModel_ZWPartStructureParasDataTableBindingNavigatorSaveItem_Click");
            Click(para, "ToolStripMenuItemSort_Click");
            stored = SPBHelper.GetPartStructPara(Spb("lib"), part.partRow.PartID);
            // A lower CalculateSortID means the parameter is computed earlier, so NewPara7 must
            // come before NewPara6.
            Assert.True(stored.First(r => r.Name == "NewPara7").CalculateSortID < stored.First(r => r.Name == "NewPara6").CalculateSortID);
            Assert.Empty(Messages);

            // A circle is refused and nothing is written.
            table = Field<ZWPartStructureParasDataTable>(para, "dtStructPara");
            // NewPara6 already uses NewPara7, and now NewPara7 uses NewPara6, which closes a
            // circle.
            table.First(r => r.Name == "NewPara7").Expression = "S.NewPara6";
            Click(para, "dataSetModel_ZWPartStructureParasDataTableBindingNavigatorSaveItem_Click");
            // The sort ids are taken after the save and before the sort, so that a refused sort
            // can be shown to change none of them.
            var before = SPBHelper.GetPartStructPara(Spb("lib"), part.partRow.PartID).Select(r => r.CalculateSortID).ToArray();
            Click(para, "ToolStripMenuItemSort_Click");
            // The refusal is the only message shown.
            Assert.Equal(new[] { Res("StringCircularReference") }, Messages);
            Assert.Equal(before, SPBHelper.GetPartStructPara(Spb("lib"), part.partRow.PartID).Select(r => r.CalculateSortID));
        }

        [Fact]
        public void DroppingARowBelowTheLastRowMovesNothing()
        {
            PartTreeNodeInfo part = NewPart(Spb("lib"), "Bolt");
            var para = Show(new UCStructPara());
            Call(para, "ShowPart", part);
            var grid = Field<DataGridView>(para, "dataSetModel_ZWPartStructureParasDataTableDataGridView");
            var before = SPBHelper.GetPartStructPara(Spb("lib"), part.partRow.PartID).Select(r => r.Position).ToArray();
            // The drop point is 5 px above the grid's bottom edge, in screen coordinates as
            // DragEventArgs carries them, and below the new part's five rows.
            var below = grid.PointToScreen(new System.Drawing.Point(grid.Width / 2, grid.Height - 5));
            // The first row is dragged and dropped there.
            Call(para, "dataSetModel_ZWPartStructureParasDataTableDataGridView_DragDrop", grid,
                new DragEventArgs(new DataObject(grid.Rows[0]), 0, below.X, below.Y, DragDropEffects.Move, DragDropEffects.Move));
            // Every stored position is unchanged.
            Assert.Equal(before, SPBHelper.GetPartStructPara(Spb("lib"), part.partRow.PartID).Select(r => r.Position));
        }
    }
}
