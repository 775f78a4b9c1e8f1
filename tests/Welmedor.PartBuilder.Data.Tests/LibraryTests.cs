/*
 * Tests SPBHelper and INIHelper directly on SQLite library files and an index file, with no
 * controls involved. LibraryTestBase gives each test a new temporary folder, which is deleted on
 * dispose. It also provides helpers to name libraries, to make a part in a new folder, and to add
 * an entity row. The test classes cover the index, folders, parts, parameters and points,
 * entities, blocks and scripts. Most tests write through an Add or Update call, read the library
 * again to check what was stored, and then check what a delete removes along with it.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Welmedor.PartBuilder.Data.Controller;
using Xunit;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Data.Tests
{
    /// <summary>
    /// Each test works on libraries it makes in a folder of its own. The program looks for
    /// Template.tpl beside itself, and the test host is the runner, so the template the build put
    /// beside the tests is placed beside the runner too.
    /// </summary>
    public abstract class LibraryTestBase : IDisposable
    {
        /// <summary>
        /// The per-test folder under the temp path. Every library and index a test makes lives here
        /// and is removed with it.
        /// </summary>
        protected readonly string dir;

        protected LibraryTestBase()
        {
            // Template.tpl as the build placed it next to this test assembly.
            string built = Path.Combine(Path.GetDirectoryName(typeof(LibraryTestBase).Assembly.Location), "Template.tpl");
            string template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template.tpl");
            // The full paths are compared so the copy is skipped when the runner's folder and the
            // tests' folder are the same, because copying a file onto itself would throw.
            if (Path.GetFullPath(built) != Path.GetFullPath(template))
            {
                File.Copy(built, template, true);
            }
            // The GUID in N form, 32 hex digits with no dashes, keeps the folders of different
            // test instances apart.
            dir = Path.Combine(Path.GetTempPath(), "spbtest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // The delete is recursive, so every library and index file made in the folder goes as
            // well.
            Directory.Delete(dir, true);
        }

        protected string Spb(string name)
        {
            // Spb("lib") gives the path of lib.spb in the test folder. No file is created here.
            return Path.Combine(dir, name + ".spb");
        }

        protected ZWPartsRow NewPart(string spb, string name)
        {
            // Each call adds a new top folder named Folder, so two parts made this way sit in
            // separate folders.
            var folder = SPBHelper.AddDirectory(spb, "Folder", null);
            return SPBHelper.AddPart(spb, folder.directoryRow.ID, name);
        }

        /// <summary>Adds the part's entity row of the given type and returns it as stored.</summary>
        protected ZWPartEntitiesRow AddEntity(string spb, ZWPartsRow part, int entityType)
        {
            // The new row comes from the part's current entity table, and its Name and Position
            // follow the EntityID that the row holds.
            var dt = SPBHelper.GetPartEntity(spb, part.PartID);
            var row = dt.NewZWPartEntitiesRow();
            row.PartID = part.PartID;
            row.Name = "E" + row.EntityID;
            row.EntityType = entityType;
            row.Position = row.EntityID;
            row.LayerID = 1;
            dt.AddZWPartEntitiesRow(row);
            SPBHelper.UpdateEntities(spb, dt);
            // The row is read back by its id, so the caller gets the stored row rather than the
            // one built here.
            return SPBHelper.GetPartEntity(spb, part.PartID, row.EntityID)[0];
        }
    }

    public class IndexTests : LibraryTestBase
    {
        [Fact]
        public void IndexListsCreatedLibrariesAndHidesSwapsAndRemovesThem()
        {
            string ini = Path.Combine(dir, "index.ini");
            File.WriteAllText(ini, "[Common]\r\nNodeCount=0\r\n");
            // An index whose NodeCount is 0 lists nothing.
            Assert.Equal(0, INIHelper.OpenINI(ini).Count);

            // CreateSPB returns the new entry's section number, counting from 1.
            Assert.Equal(1, INIHelper.CreateSPB("First", Spb("a")));
            Assert.Equal(2, INIHelper.CreateSPB("Second", Spb("b")));
            // The new library is a copy of the template: it already holds the seed rows.
            Assert.Equal(27, SPBHelper.GetEntityType(Spb("a")).Count);

            var nodes = INIHelper.OpenINI(ini);
            Assert.Equal(new[] { "First", "Second" }, nodes.Select(n => n.DcNodeText));
            // The index joins the folder and the file name with a backslash.
            Assert.Equal(dir + "\\a.spb", nodes[0].DcNodeFullPath);
            Assert.Equal(2, nodes[1].dcSectionNum);

            // HideSPB takes a section number. The hidden flag reads back as the string "true", and
            // ShowAllSPB clears it to an empty string.
            INIHelper.HideSPB(1);
            Assert.Equal("true", INIHelper.OpenINI(ini)[0].DcNodeHide);
            INIHelper.ShowAllSPB();
            Assert.Equal("", INIHelper.OpenINI(ini)[0].DcNodeHide);

            // Swapping sections 1 and 2 swaps the order in which the entries are listed.
            INIHelper.SwapSPB(1, 2);
            Assert.Equal(new[] { "Second", "First" }, INIHelper.OpenINI(ini).Select(n => n.DcNodeText));

            // Removing entry 1 renumbers the rest, so First moves from section 2 to section 1.
            INIHelper.RemoveSPB(1);
            nodes = INIHelper.OpenINI(ini);
            Assert.Equal(1, nodes.Count);
            Assert.Equal("First", nodes[0].DcNodeText);
            Assert.Equal(1, nodes[0].dcSectionNum);
            // OpenINI given a library path finds the entry stored under that path.
            Assert.Equal(1, INIHelper.OpenINI(ini, dir + "\\a.spb").Count);
        }

        /// <summary>
        /// The second library is found by its path and keeps section 2.
        /// </summary>
        [Fact]
        public void ALibraryIsFoundInTheIndexUnderThePathASaveDialogGives()
        {
            string ini = Path.Combine(dir, "index.ini");
            File.WriteAllText(ini, "[Common]\r\nNodeCount=0\r\n");
            INIHelper.OpenINI(ini);
            INIHelper.CreateSPB("First", Spb("a"));
            INIHelper.CreateSPB("Second", Spb("b"));
            // The index joins its folder and file with '\'; the dialog's path here is joined with '/'.
            Assert.Equal(2, INIHelper.OpenINI(ini, Spb("b")).Single().dcSectionNum);
        }

        [Fact]
        public void AnIndexWithoutAReadableCountListsNothingAndTakesNoLibrary()
        {
            string ini = Path.Combine(dir, "index.ini");
            // The count cannot be read as a number, although a RootNode1 section is present.
            File.WriteAllText(ini, "[Common]\r\nNodeCount=x\r\n[RootNode1]\r\nRootNodeText=A\r\nRootNodeDB=a.spb\r\n");
            Assert.Equal(0, INIHelper.OpenINI(ini).Count);
            // With that count, CreateSPB refuses and returns -1.
            Assert.Equal(-1, INIHelper.CreateSPB("A", Spb("a")));
        }

        [Fact]
        public async Task ShowingAllOfAnIndexWithoutAReadableCountEndsAndWritesNothing()
        {
            string ini = Path.Combine(dir, "index.ini");
            string text = "[Common]\r\nNodeCount=x\r\n[RootNode1]\r\nRootNodeText=A\r\nRootNodeDB=a.spb\r\nRootNodeHide=true\r\n";
            File.WriteAllText(ini, text);
            INIHelper.OpenINI(ini);
            // Run apart, so that a loop up to the unreadable count fails the test instead of hanging it.
            var work = Task.Run(() => { INIHelper.ShowAllSPB(); INIHelper.RemoveSPB(1); });
            // WhenAny returns the work task only if it finishes within ten seconds.
            Assert.Same(work, await Task.WhenAny(work, Task.Delay(10000)));
            // The file must be byte for byte as written, so neither call rewrote it.
            Assert.Equal(text, File.ReadAllText(ini));
        }
    }

    public class FolderTests : LibraryTestBase
    {
        [Fact]
        public void FoldersFormATreeAndDeletingOneTakesItsSubfoldersAndParts()
        {
            string spb = Spb("lib");
            var a = SPBHelper.AddDirectory(spb, "A", null);
            var b = SPBHelper.AddDirectory(spb, "B", null);
            var child = SPBHelper.AddDirectory(spb, "Child", a);
            var part = SPBHelper.AddPart(spb, child.directoryRow.ID, "Bolt");

            var tree = SPBHelper.GetDirectory(spb);
            // Only top folders sit at the root of the tree. Child is under A, and the part is
            // under Child.
            Assert.Equal(new[] { "A", "B" }, tree.Select(d => d.directoryRow.Name));
            Assert.Equal("Child", tree[0].listChildDir.Single().directoryRow.Name);
            Assert.Equal("Bolt", tree[0].listChildDir[0].listChildPart.Single().Name);

            // The folder at A's Position is renamed to A2 and is then found under its new name and
            // that same position.
            SPBHelper.UpdateDirectory(spb, "A2", a.directoryRow.Position);
            Assert.Equal(1, SPBHelper.GetPartDirectory(spb, "A2", a.directoryRow.Position).Count);

            // Deleting A removes Child, Bolt and Bolt's parameters, and leaves B.
            SPBHelper.DeleteDirectory(spb, a);
            Assert.Equal(new[] { "B" }, SPBHelper.GetPartDirectory(spb).Select(d => d.Name));
            Assert.Equal(0, SPBHelper.GetParts(spb).Count);
            Assert.Equal(0, SPBHelper.GetPartStructPara(spb, part.PartID).Count);
        }

        [Fact]
        public void FoldersGetTheDatabaseIdAndComeInPositionOrder()
        {
            string spb = Spb("lib");
            var a = SPBHelper.AddDirectory(spb, "A", null);
            var b = SPBHelper.AddDirectory(spb, "B", a);
            var c = SPBHelper.AddDirectory(spb, "C", null);
            // Folder ids come from the database and count 1, 2, 3 in the order the folders were
            // made.
            Assert.Equal(new[] { 1, 2, 3 }, new[] { a, b, c }.Select(d => d.directoryRow.ID));
            // Positions run over all folders, whatever their parent.
            Assert.Equal(new[] { 1, 2, 3 }, new[] { a, b, c }.Select(d => d.directoryRow.Position));
            // A top folder's FatherID is 0.
            Assert.Equal(0, a.directoryRow.FatherID);

            var dt = SPBHelper.GetPartDirectory(spb);
            // Raising A's Position to 9 puts it after C (position 3) among the top folders. B is
            // not listed at the top because it lies under A.
            dt.Single(d => d.Name == "A").Position = 9;
            SPBHelper.UpdatePartDirectory(spb, dt);
            Assert.Equal(new[] { "C", "A" }, SPBHelper.GetDirectory(spb).Select(d => d.directoryRow.Name));
        }

        /// <summary>
        /// Reading a missing library gives an empty tree and creates no file. The first write
        /// creates the file from the template, along with the template's seven layers.
        /// </summary>
        [Fact]
        public void AMissingLibraryIsReadAsEmptyButMadeFromTheTemplateOnWrite()
        {
            string spb = Spb("new");
            Assert.Empty(SPBHelper.GetDirectory(spb));
            Assert.False(File.Exists(spb));

            SPBHelper.AddDirectory(spb, "A", null);
            Assert.True(File.Exists(spb));
            // The seven layers come from the template, with DIM_PARTBUILDER as layer 5.
            Assert.Equal(7, SPBHelper.GetLayer(spb).Count);
            Assert.Equal("DIM_PARTBUILDER", SPBHelper.GetLayer(spb).Single(l => l.LayerID == 5).Name);
        }
    }

    public class PartTests : LibraryTestBase
    {
        /// <summary>
        /// A new part comes with default settings, five structure parameters and one point.
        /// Deleting it must clear the rows of every table that refers to it.
        /// </summary>
        [Fact]
        public void ANewPartHasItsDefaultParametersAndPointAndIsDeletedAcrossItsTables()
        {
            string spb = Spb("lib");
            var part = NewPart(spb, "Bolt");

            var read = SPBHelper.GetPartsRow(spb, part.PartID);
            Assert.Equal("Bolt", read.Name);
            // 24 is the default output option, which the part configuration test reads as bits 3
            // and 4.
            Assert.Equal(24, read.OutOption);
            var paras = SPBHelper.GetPartStructPara(spb, part.PartID);
            // The five default expressions in position order, with DimScale first.
            Assert.Equal(new[] { "ZWdbSCA", "0", "1", "45", "90" }, paras.Select(p => p.Expression));
            Assert.Equal("DimScale", paras[0].Name);
            Assert.Equal("P", SPBHelper.GetPartPoints(spb, part.PartID).Single().Name);

            SPBHelper.UpdatePartsName(spb, part.PartID, "Nut");
            // Rotation is set to 4 and Scale to 5, and the part is then read back under its new
            // name.
            SPBHelper.UpdatePartsOtherProperty(spb, part.PartID, 1, 4, 5);
            read = SPBHelper.GetPartsRow(spb, "Nut");
            Assert.Equal(new[] { 4, 5 }, new[] { read.Rotation, read.Scale });

            // A line entity with its line row, so the delete below can be seen to reach the line
            // table too.
            var line = AddEntity(spb, part, 1);
            var dtLine = new ZWEnt_LineDataTable();
            var lineRow = dtLine.NewZWEnt_LineRow();
            lineRow.PartID = part.PartID;
            lineRow.EntityID = line.EntityID;
            lineRow.StartPoint = 1;
            lineRow.EndPoint = 1;
            dtLine.AddZWEnt_LineRow(lineRow);
            SPBHelper.UpdateLine(spb, dtLine);

            // read is the row found under the name Nut, the same part id as before.
            SPBHelper.DeletePart(spb, read);
            Assert.Null(SPBHelper.GetPartsRow(spb, part.PartID));
            Assert.Equal(0, SPBHelper.GetPartStructPara(spb, part.PartID).Count);
            Assert.Equal(0, SPBHelper.GetPartPoints(spb, part.PartID).Count);
            Assert.Equal(0, SPBHelper.GetPartEntity(spb, part.PartID).Count);
            Assert.Equal(0, SPBHelper.GetEntityLine(spb, part.PartID).Count);
            // The part's row in ZWPartGUIDs is removed as well. SQLite returns COUNT(*) as a long.
            Assert.Equal(0L, Scalar(spb, "SELECT COUNT(*) FROM ZWPartGUIDs WHERE ID = " + part.PartID));
        }

        [Fact]
        public void PartPropertiesAreReadWithTheNamesOfTheLibraryProperties()
        {
            string spb = Spb("lib");
            var part = NewPart(spb, "Bolt");
            var dt = new ZWPartPrptysDataTable();
            // Each library property gets one empty value row, none of them an expression.
            foreach (var property in SPBHelper.GetPartProperties(spb))
            {
                var row = dt.NewZWPartPrptysRow();
                row.PartID = part.PartID;
                row.PropertyID = property.PropertyID;
                row.Value = string.Empty;
                row.IsExpression = 0;
                dt.AddZWPartPrptysRow(row);
            }
            SPBHelper.UpdatePartPrptys(spb, dt);

            dt = SPBHelper.GetPartPrptys(spb, part);
            // Values come back carrying the library's property names, in this order.
            Assert.Equal(new[] { "Code", "Standard", "Material", "Weight", "Remark" }, dt.Select(p => p.PropertyName));
            dt.Single(p => p.PropertyName == "Material").Value = "Steel";
            SPBHelper.UpdatePartPrptys(spb, dt);
            // Material is property 2, so the edit is found under that id.
            Assert.Equal("Steel", SPBHelper.GetPartPrptys(spb, part.PartID).Single(p => p.PropertyID == 2).Value);
        }

        [Fact]
        public void PartIdsComeFromTheGuidTableAndPositionsCountPerFolder()
        {
            string spb = Spb("lib");
            var a = SPBHelper.AddDirectory(spb, "A", null);
            var b = SPBHelper.AddDirectory(spb, "B", null);
            var p1 = SPBHelper.AddPart(spb, a.directoryRow.ID, "1");
            var p2 = SPBHelper.AddPart(spb, a.directoryRow.ID, "2");
            var p3 = SPBHelper.AddPart(spb, b.directoryRow.ID, "3");
            // Part ids run across the whole library, taken from the GUID table.
            Assert.Equal(new[] { 1, 2, 3 }, new[] { p1, p2, p3 }.Select(p => p.PartID));
            // Positions restart in each folder, so p3 is first in folder B.
            Assert.Equal(new[] { 1, 2, 1 }, new[] { p1, p2, p3 }.Select(p => p.Position));

            // Moving part 1 to position 5 puts it after part 2, which is at position 2.
            SPBHelper.UpdatePartPosition(spb, a.directoryRow.ID, p1.PartID, 5);
            Assert.Equal(new[] { "2", "1" }, SPBHelper.GetPartsPositionByDirectoryID(spb, a.directoryRow.ID).Select(p => p.Name));
        }

        /// <summary>
        /// An assembly with a base-part entity pointing at Child is pasted into another library,
        /// whose Child has a different id.
        /// </summary>
        [Fact]
        public void CopyingAPartIntoAnotherLibraryRemapsItsChildPartByName()
        {
            string source = Spb("source"), dest = Spb("dest");
            var child = NewPart(source, "Child");
            // Assembly goes into the same folder as Child.
            var assembly = SPBHelper.AddPart(source, child.DirectoryID, "Assembly");
            var entity = AddEntity(source, assembly, 27);
            var dtBase = new ZWEntBasePartDataTable();
            var baseRow = dtBase.NewZWEntBasePartRow();
            baseRow.PartID = assembly.PartID;
            baseRow.EntityID = entity.EntityID;
            // The base-part row refers to Child by its id in the source library.
            baseRow.RefPartID = child.PartID;
            baseRow.BasePoint = 1;
            baseRow.Rotation = 2;
            baseRow.Scale = 3;
            baseRow.IsRegular = 0;
            baseRow.OutOption = 0;
            dtBase.AddZWEntBasePartRow(baseRow);
            SPBHelper.UpdateBasePart(source, dtBase);

            NewPart(dest, "Other");
            // Other is made first in dest, so dest's Child gets id 2 while the source Child has id
            // 1. The copy therefore has to map the child by name, not by id.
            var destChild = NewPart(dest, "Child");
            var folder = SPBHelper.AddDirectory(dest, "Target", null);
            List<int> refs;
            // refs returns the dest part ids that the copy refers to.
            var copy = SPBHelper.PastePart2Directory2("Copy", source, assembly.PartID, dest, folder.directoryRow.ID, out refs);

            Assert.Equal(new[] { destChild.PartID }, refs);
            Assert.Equal("Copy", SPBHelper.GetPartsRow(dest, copy.PartID).Name);
            Assert.Equal(folder.directoryRow.ID, copy.DirectoryID);
            // The copy also brings over the five default parameters.
            Assert.Equal(5, SPBHelper.GetPartStructPara(dest, copy.PartID).Count);
            var copiedEntity = SPBHelper.GetPartEntity(dest, copy.PartID).Single();
            // The copied base-part row now points at dest's Child.
            Assert.Equal(destChild.PartID, SPBHelper.GetEntityBasePart(dest, copiedEntity).Single().RefPartID);
            Assert.Equal(new[] { destChild.PartID }, SPBHelper.GetRefPartIdList(dest, copy.PartID));
        }

        /// <summary>
        /// Opens its own connection for each query.
        /// </summary>
        private static long Scalar(string spb, string sql)
        {
            using (var connection = new SQLiteConnection("Data Source=" + spb + ";"))
            {
                connection.Open();
                // The result is cast to long, which is the type SQLite returns for COUNT(*).
                return (long)new SQLiteCommand(sql, connection).ExecuteScalar();
            }
        }
    }

    public class ParameterTests : LibraryTestBase
    {
        [Fact]
        public void InputParametersKeepOneValueRowPerGridRow()
        {
            string spb = Spb("lib");
            var part = NewPart(spb, "Bolt");
            var dtInput = SPBHelper.GetPartInputPara(spb, part);
            foreach (var name in new[] { "L", "D" })
            {
                var row = dtInput.NewZWPartInputParasRow();
                row.PartID = part.PartID;
                row.ParaName = name;
                // Position copies the ParaID the new row already holds.
                row.Position = row.ParaID;
                row.RealValue = 10;
                dtInput.AddZWPartInputParasRow(row);
            }
            SPBHelper.UpdateInputParas(spb, dtInput);
            // The table is read again so the rows carry their stored ParaIDs.
            dtInput = SPBHelper.GetPartInputPara(spb, part.PartID);
            // One default row per parameter gives two values, both in row 1.
            SPBHelper.AddPartInputParaDefaultValueRow(spb, dtInput[0]);
            SPBHelper.AddPartInputParaDefaultValueRow(spb, dtInput[1]);
            var values = SPBHelper.GetParaValueByPart(spb, part);
            Assert.Equal(2, values.Count);

            // Adds row 2 for both parameters in memory, and UpdateParaValue then stores it.
            SPBHelper.AddPartInputParaValueRow(2, dtInput, values);
            SPBHelper.UpdateParaValue(spb, values);
            // Two parameters × two rows give RowIDs 1, 1, 2, 2.
            Assert.Equal(new[] { 1, 1, 2, 2 }, SPBHelper.GetParaValueByPartId(spb, part.PartID).Select(v => v.RowID).OrderBy(r => r));

            // After row 1 is deleted and this update runs, the first parameter's value sits in row
            // 1 while the second's stays in row 2, two values in all.
            SPBHelper.DeletePartParaValueRow(spb, part, 1);
            SPBHelper.UpdateParaValue(spb, 1, part.PartID, dtInput[0].ParaID, 2);
            values = SPBHelper.GetParaValueByPartId(spb, part.PartID);
            Assert.NotNull(values.FindByPartIDParaIDRowID(part.PartID, dtInput[0].ParaID, 1));
            Assert.NotNull(values.FindByPartIDParaIDRowID(part.PartID, dtInput[1].ParaID, 2));
            Assert.Equal(2, values.Count);

            // Adds one structure parameter per input parameter after the five defaults. Each gets
            // an expression of "O." plus the input's name, with ids 6 and 7.
            SPBHelper.ImportInputParas(spb, part);
            var structure = SPBHelper.GetPartStructPara(spb, part.PartID);
            Assert.Equal(new[] { "O.L", "O.D" }, structure.Skip(5).Select(s => s.Expression));
            Assert.Equal(new[] { 6, 7 }, structure.Skip(5).Select(s => s.StructureID));
        }

        [Fact]
        public void PointsAreAddedAndDeletedOneByOne()
        {
            string spb = Spb("lib");
            var part = NewPart(spb, "Bolt");
            var points = SPBHelper.GetPartPoints(spb, part.PartID);
            var row = points.NewZWPartPointsRow();
            row.PartID = part.PartID;
            row.Name = "Q";
            row.PXParaExp = "1";
            row.PYParaExp = "2";
            row.PZParaExp = "0";
            // Position copies the new row's PointID.
            row.Position = row.PointID;
            points.AddZWPartPointsRow(row);
            SPBHelper.UpdatePoints(spb, points);
            Assert.Equal(new[] { "P", "Q" }, SPBHelper.GetPartPoints(spb, part.PartID).Select(p => p.Name));
            // The new point took PointID 2, after the default point P.
            Assert.Equal(2, row.PointID);

            // Deleting point id 1 removes P alone and leaves Q.
            SPBHelper.DeletePoint(spb, part.PartID, 1);
            Assert.Equal("Q", SPBHelper.GetPartPoints(spb, part.PartID).Single().Name);
        }
    }

    public class EntityTests : LibraryTestBase
    {
        [Fact]
        public void TextIsStoredReadAndDeleted()
        {
            string spb = Spb("lib");
            var part = NewPart(spb, "Bolt");
            var entity = AddEntity(spb, part, 7);
            var dt = new ZWEnt_TextDataTable();
            var row = dt.NewZWEnt_TextRow();
            row.PartID = part.PartID;
            row.EntityID = entity.EntityID;
            row.InsertionPoint = 1;
            // The text string is stored exactly as written.
            row.TextString = "M<L>";
            row.ScaleFactor = 0.5;
            dt.AddZWEnt_TextRow(row);
            SPBHelper.UpdateText(spb, dt);

            var read = SPBHelper.GetEntityText(spb, entity).Single();
            Assert.Equal("M<L>", read.TextString);
            read.TextString = "M";
            // The edited row is written back, and GetTextPointID then returns the stored string.
            SPBHelper.UpdateEntityTextInfo(spb, read);
            Assert.Equal("M", SPBHelper.GetTextPointID(spb, part.PartID).Single().TextString);

            // Deleting the text for the entity leaves the part with no text rows.
            SPBHelper.DeleteText(spb, entity);
            Assert.Equal(0, SPBHelper.GetEntText(spb, part.PartID).Count);
        }

        /// <summary>
        /// A rotated dimension's geometry and its common text go to two separate tables, and each
        /// is deleted on its own.
        /// </summary>
        [Fact]
        public void ADimensionKeepsItsGeometryAndTextApart()
        {
            string spb = Spb("lib");
            var part = NewPart(spb, "Bolt");
            var entity = AddEntity(spb, part, 15);
            var dim = new ZWEnt_DimRotatedDataTable();
            var dimRow = dim.NewZWEnt_DimRotatedRow();
            dimRow.PartID = part.PartID;
            dimRow.EntityID = entity.EntityID;
            dimRow.ExtLine1Point = 1;
            dimRow.ExtLine2Point = 2;
            dimRow.DimLinePoint = 3;
            dimRow.Rotation = 0;
            dim.AddZWEnt_DimRotatedRow(dimRow);
            SPBHelper.UpdateDimRotated(spb, dim);
            var text = new ZWEnt_DimCommonTextDataTable();
            var textRow = text.NewZWEnt_DimCommonTextRow();
            textRow.PartID = part.PartID;
            textRow.EntityID = entity.EntityID;
            textRow.TextString = "<>";
            textRow.TextRotation = 12.5;
            text.AddZWEnt_DimCommonTextRow(textRow);
            SPBHelper.UpdateDimCommonText(spb, text);

            // ExtLine2Point is read back as 2.
            Assert.Equal(2, SPBHelper.GetEntityDimRotated(spb, entity).Single().ExtLine2Point);
            // Read by position, as the dimension editors do.
            var readText = SPBHelper.GetEntityDimCommonText(spb, part.PartID, entity.EntityID).Single();
            // Column 3 of the text row holds the text string.
            Assert.Equal("<>", readText[3]);
            Assert.Equal(12.5, readText.TextRotation);

            // Both deletes are needed: each one empties only its own table.
            SPBHelper.DeleteDimRotated(spb, entity);
            SPBHelper.DeleteDimCommonText(spb, entity);
            Assert.Equal(0, SPBHelper.GetDimRotatedPointID(spb, part.PartID).Count);
            Assert.Equal(0, SPBHelper.GetEntDimText(spb, part.PartID).Count);
        }

        /// <summary>
        /// The move row points at entity list 1, whose rows name the entities being moved.
        /// </summary>
        [Fact]
        public void ATransformKeepsTheListOfEntitiesItMoves()
        {
            string spb = Spb("lib");
            var part = NewPart(spb, "Bolt");
            var line = AddEntity(spb, part, 1);
            var move = AddEntity(spb, part, 22);
            var dt = new ZWEntTrans_MoveDataTable();
            var row = dt.NewZWEntTrans_MoveRow();
            row.PartID = part.PartID;
            row.EntityID = move.EntityID;
            // List 1 is the id that joins the move row to its list rows.
            row.EntityListID = 1;
            row.FromPoint = 1;
            row.ToPoint = 1;
            row.bEraseOld = 0;
            row.OutOption = 0;
            dt.AddZWEntTrans_MoveRow(row);
            SPBHelper.UpdateTrans_Move(spb, dt);
            var list = new ZWEntityIdListDataTable();
            var item = list.NewZWEntityIdListRow();
            item.PartID = part.PartID;
            item.EntityID = move.EntityID;
            item.EntityListID = 1;
            // The list row names the line entity.
            item.RefEntityIDs = line.EntityID;
            list.AddZWEntityIdListRow(item);
            SPBHelper.UpdateEntityIdList(spb, list);

            var read = SPBHelper.GetEntityTrans_Move(spb, move).Single();
            // Column 2 of the move row holds the list id.
            Assert.Equal(1, (int)read[2]);
            Assert.Equal(line.EntityID, SPBHelper.GetPartEntityIdList(spb, part.PartID, move.EntityID, 1).Single().RefEntityIDs);

            // The move and its list are deleted by separate calls.
            SPBHelper.DeleteTrans_Move(spb, move);
            SPBHelper.DeleteEntityIdList(spb, move, 1);
            Assert.Equal(0, SPBHelper.GetMovePointID(spb, part.PartID).Count);
            Assert.Equal(0, SPBHelper.GetEntityIdListByID(spb, part.PartID).Count);
        }
    }

    public class BlockAndScriptTests : LibraryTestBase
    {
        [Fact]
        public void BlocksAndTheirAttributesAreNumberedEditedAndDeleted()
        {
            string spb = Spb("lib");
            var first = SPBHelper.AddBlock(spb, "B1", new byte[] { 1, 2 });
            var second = SPBHelper.AddBlock(spb, "B2", new byte[] { 3 });
            // Block ids count from 1 within the library.
            Assert.Equal(new[] { 1, 2 }, new[] { first.BlockID, second.BlockID });
            // Attribute ids count within each block, so block 2's first attribute is 1 again.
            Assert.Equal(1, SPBHelper.AddBlockAttr(spb, 1).AttID);
            Assert.Equal(2, SPBHelper.AddBlockAttr(spb, 1).AttID);
            Assert.Equal(1, SPBHelper.AddBlockAttr(spb, 2).AttID);

            // Attribute 2 of block 1 gets the name Size and the value M8.
            SPBHelper.UpdateBlockProperty(spb, 1, 2, "Size", "M8", "thread");
            SPBHelper.UpdateBlockName(spb, 1, "Bolt");
            Assert.Equal("M8", SPBHelper.GetEntityBlockAttr(spb, 1).Single(a => a.AttName == "Size").Value);
            // Renaming keeps the block's data.
            Assert.Equal(new byte[] { 1, 2 }, SPBHelper.GetPartBlock(spb).Single(b => b.BlockName == "Bolt").BlockData);

            // Attribute 1 is removed, and attribute 2 keeps its id.
            SPBHelper.DeleteBlockAttr(spb, 1, 1);
            Assert.Equal(2, SPBHelper.GetEntityBlockAttr(spb, 1).Single().AttID);
            // Both calls are made for block 1. Afterwards neither the block nor its attributes
            // remain.
            SPBHelper.DeleteBlock(spb, 1);
            SPBHelper.DeleteBlockBlockID(spb, 1);
            Assert.Equal("B2", SPBHelper.GetPartBlock(spb).Single().BlockName);
            Assert.Equal(0, SPBHelper.GetEntityBlockAttr(spb, 1).Count);
        }

        [Fact]
        public void APartKeepsOneScriptThatSavingReplaces()
        {
            string spb = Spb("lib");
            var part = NewPart(spb, "Bolt");
            // A part with no script reads as an empty string.
            Assert.Equal("", SPBHelper.GetScript(spb, part));
            SPBHelper.SaveScript(spb, "a = 1", part);
            // The second save replaces the first rather than adding to it.
            SPBHelper.SaveScript(spb, "a = 2", part);
            Assert.Equal("a = 2", SPBHelper.GetScript(spb, part));
        }
    }
}
