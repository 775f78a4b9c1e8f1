/*
 * Drives the block manager, the common-lists control, the filter expression dialog and the
 * dimension style dialog against a library made fresh for each test, then checks what each one
 * wrote back through SPBHelper. Each test builds a library holding one part, shows the control,
 * and reaches its private controls and handlers by name through Field, Click and Call. Before a
 * command that asks for a file, the path is queued in Files. A modal dialog's handler is
 * registered in Dialogs under the form's name and runs while the dialog is up. Message texts
 * gather in Messages, so a test can count them and read them.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Welmedor.PartBuilder.Ctrl.FilterExp;
using Welmedor.PartBuilder.Ctrl.UCControl;
using Welmedor.PartBuilder.Data.Controller;
using Xunit;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Ctrl.Tests
{
    public class ManagerAndDialogTests : CtrlTestBase
    {
        /// <summary>A placeable metafile drawing one rectangle.</summary>
        private static readonly byte[] Wmf = Convert.FromBase64String(
            "183GmgAAAAAAAGQAZACgBQAAAACxUgEACQAAAx0AAAAAAAcAAAAAAAUAAAALAgAAAAAFAAAADAJkAGQABwAAABsEWgBaAAoACgADAAAAAAA=");

        /// <summary>
        /// Adds a block from a drawing file and then a picture for that block. The list starts
        /// empty because the new part's library holds no blocks yet.
        /// </summary>
        [Fact]
        public void TheBlockManagerAddsABlockFromADrawingAndItsPicture()
        {
            // ZWPATH_TEMP is pointed at this test's own folder before the block manager is
            // created.
            Environment.SetEnvironmentVariable("ZWPATH_TEMP", dir);
            string spb = Spb("lib");
            NewPart(spb, "Bolt");
            var blocks = new UCBlock();
            // The library path is handed to the control before it is shown, and the list it fills
            // is checked right after.
            blocks.GetFileNameSPB(spb);
            Show(blocks);
            ListBox list = Field<ListBox>(blocks, "lstAllBlock");
            Assert.Empty(list.Items);

            string dwg = Path.Combine(dir, "Flange.dwg");
            // The drawing holds three arbitrary bytes. Only the file's name matters to the list,
            // which shows it as Flange with no extension.
            File.WriteAllBytes(dwg, new byte[] { 1, 2, 3 });
            Files.Enqueue(dwg);
            Click(blocks, "toolStripMenuItemAddBlock_Click");
            Assert.Equal(new object[] { "Flange" }, list.Items.Cast<object>());
            // Single also proves that the one add wrote exactly one block row.
            ZWEnt_BlockRow block = SPBHelper.GetPartBlock(spb).Single();
            Assert.Equal("Flange", block.BlockName);

            string wmf = Path.Combine(dir, "Flange.wmf");
            File.WriteAllBytes(wmf, Wmf);
            Files.Enqueue(wmf);
            // The picture goes to the only block there is. The block row stores the metafile
            // bytes, and the viewer keeps the file's path.
            Click(blocks, "toolStripMenuItemAddPic_Click");
            // Column 5 is read by position and must equal the file's bytes exactly.
            Assert.Equal(Wmf, (byte[])SPBHelper.GetPartBlock(spb).Single()[5]);
            Assert.Equal(wmf, Field<AxBelveTia.AxWelmedorPicView>(blocks, "axWelmedorPicView1").PicFile);
        }

        /// <summary>
        /// The property list must match the library's properties. The entity-type and layer lists
        /// are counted after their tabs are selected, and DoEvents lets the tab change be handled
        /// before each count.
        /// </summary>
        [Fact]
        public void TheCommonListsShowTheLibrarysPropertiesEntityTypesAndLayers()
        {
            string spb = Spb("lib");
            NewPart(spb, "Bolt");
            var lists = new UCCommonProperty();
            lists.GetFileNameSPB(spb);
            Show(lists);
            Assert.Equal(SPBHelper.GetPartProperties(spb).Count, Field<ListView>(lists, "compListViewExInsertPartProperty").Items.Count);
            TabControl tabs = Field<TabControl>(lists, "tabControl1");
            tabs.SelectedTab = Field<TabPage>(lists, "tpEntityType");
            Application.DoEvents();
            // 27 is the number of entity types a library copied from the template holds, as the
            // index tests also check.
            Assert.Equal(27, Field<ListView>(lists, "compListViewExInsertEntityType").Items.Count);
            tabs.SelectedTab = Field<TabPage>(lists, "tpPartLayers");
            Application.DoEvents();
            Assert.Equal(SPBHelper.GetLayer(spb).Count, Field<ListView>(lists, "compListViewExInsertPartLayers").Items.Count);
        }

        /// <summary>
        /// An expression that names an unknown structure parameter is refused with one message, and
        /// the dialog stays open. The sin button then wraps what is typed next, and the accepted
        /// text is written to filterExp.
        /// </summary>
        [Fact]
        public void TheExpressionDialogAcceptsOnlyAnExpressionOfTheParts()
        {
            string spb = Spb("lib");
            PartTreeNodeInfo part = NewPart(spb, "Bolt");
            // ShowParams must return true for this part and parameter type before the dialog is
            // shown.
            var form = new frmFilterExp { spbFile = spb, partID = part.partRow.PartID, paramType = "0100", filterExp = "1" };
            Assert.True(form.ShowParams());
            RichTextBox text = Field<RichTextBox>(form, "rtxtFilterExp");
            // The handler runs while ShowDialog is modal. The first OK leaves the form visible,
            // and the second OK closes it with a result of OK.
            Dialogs["frmFilterExp"] = f =>
            {
                text.Text = "S.Nope*2";
                Call(f, "btnOK_Click", null, EventArgs.Empty);
                Assert.True(f.Visible);
                text.Text = "";
                // With an empty selection at position 0, the sin button's text is inserted with
                // the caret left inside its brackets. The name typed next therefore ends up as
                // sin(S.DimScale).
                text.Select(0, 0);
                Call(f, "btnTrigonometric1_Click", null, EventArgs.Empty);
                text.SelectedText = "S.DimScale";
                Call(f, "btnOK_Click", null, EventArgs.Empty);
            };
            Assert.Equal(DialogResult.OK, form.ShowDialog());
            Assert.Equal("sin(S.DimScale)", form.filterExp);
            Assert.Single(Messages);
            // The single message names the unknown parameter in square brackets.
            Assert.Contains("[S.Nope]", Messages[0]);
            form.Dispose();
        }

        /// <summary>
        /// Makes an aligned dimension entity of type 16 together with its text and style rows. The
        /// dialog then changes the decimals and the first-arrow check, and the test reads both back
        /// from the tables.
        /// </summary>
        [Fact]
        public void TheDimensionStyleDialogWritesBackWhatIsChosen()
        {
            string spb = Spb("lib");
            PartTreeNodeInfo part = NewPart(spb, "Bolt");
            var entity = SPBHelper.GetPartEntity(spb, part.partRow.PartID);
            var dimText = new ZWEnt_DimCommonTextDataTable();
            var style = new ZWEnt_DimCommonStyleDataTable();
            var form = new frmDimStyleAndQueryTool();
            // A new aligned dimension's text and style, as its editor makes them.
            var aligned = new Entity.UCEntityDimAligned();
            var args = new CompEntityTreeByType.EntityEventArg { fileNameSPB = spb };
            var row = entity.NewZWPartEntitiesRow();
            row.PartID = part.partRow.PartID;
            row.EntityID = 1;
            row.EntityType = 16;
            row.Name = "Dim";
            row.Position = 1;
            args.entityRow = row;
            // OnAddEntity runs with the entity row filled in, before that row is added to its
            // table.
            aligned.OnAddEntity(this, args);
            entity.AddZWPartEntitiesRow(row);
            // The entity is stored first, so its text and style rows can be read back for it.
            SPBHelper.UpdateEntities(spb, entity);
            form.SPBFile = spb;
            form.PartId = part.partRow.PartID;
            form.EntityId = 1;
            form.EntityType = 16;
            form.DtDimCommonText = SPBHelper.GetEntityDimCommonText(spb, row);
            form.DtDimCommonStyle = SPBHelper.GetEntityDimCommonStyle(spb, row.PartID, row.EntityID);
            // GetParams must return true before the dialog is shown.
            Assert.True(form.GetParams());
            Dialogs["frmDimStyleAndQueryTool"] = f =>
            {
                Field<ComboBox>(f, "cboDimdec").SelectedIndex = 3;
                Field<CheckBox>(f, "chkHasFirstArr").Checked = false;
                Call(f, "btnOK_Click", null, EventArgs.Empty);
            };
            Assert.Equal(DialogResult.OK, form.ShowDialog());
            // SetParams runs after the dialog closes and writes the chosen values into the two
            // tables. Index 3 becomes a dimdec of 3, and the unchecked first arrow becomes 0.
            form.SetParams();
            Assert.Equal(3, form.DtDimCommonText[0].dimdec);
            Assert.Equal(0, form.DtDimCommonStyle[0].HasFirstArr);
            form.Dispose();
        }

        /// <summary>
        /// Of two stored blocks, the second has a null picture, and deleting it must still remove
        /// only that block.
        /// </summary>
        [Fact]
        public void TheBlockManagerDeletesTheChosenBlockWhenItHasNoPicture()
        {
            Environment.SetEnvironmentVariable("ZWPATH_TEMP", dir);
            string spb = Spb("lib");
            NewPart(spb, "Bolt");
            // Flange is stored with its data and keeps it.
            SPBHelper.AddBlock(spb, "Flange", new byte[] { 1, 2, 3 });
            // A block stored with no picture at all.
            SPBHelper.UpdateBlockPic(spb, SPBHelper.AddBlock(spb, "Nut", new byte[] { 4, 5, 6 }).BlockID, null);
            var blocks = new UCBlock();
            blocks.GetFileNameSPB(spb);
            Show(blocks);
            ListBox list = Field<ListBox>(blocks, "lstAllBlock");
            // Index 0 is selected before index 1, so two selection changes occur and Nut is the
            // chosen block when delete runs.
            list.SelectedIndex = 0;
            list.SelectedIndex = 1;
            Click(blocks, "toolStripMenuItemDeleteBlock_Click");
            // Only Flange is left in the library.
            Assert.Equal(new[] { "Flange" }, SPBHelper.GetPartBlock(spb).Select(b => b.BlockName));
        }
    }
}
