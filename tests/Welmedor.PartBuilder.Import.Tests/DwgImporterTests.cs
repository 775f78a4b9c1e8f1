using System;
using System.IO;
using System.Linq;
using Welmedor.PartBuilder.Data.Controller;
using Xunit;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Import.Tests
{
    /// <summary>
    /// Imports drawings from the CAD program's stand-in, which holds the drawing that CAD_DRAWING
    /// names, into a part of a new library, as the library tree's Import menu does.
    /// </summary>
    public class DwgImporterTests : IDisposable
    {
        // The part's shape, drawn with its base point at (10, 20): a 100 x 50 rectangle from the
        // base point, a line beyond it, two circles, a quarter arc and a 3D polyline, with the
        // parameters W (width), H (height), R (radius) and D (diameter) as dimensions.
        private const string Part = @"
lwpolyline 0 1  10 20  110 20  110 70  10 70
polyline 0 0  10 20 0  60 20 0
line 0  110 20 0  140 20 0
circle 0  60 45 0  10
circle 0  30 45 0  5
arc 0  10 20 0  50  0 90
dimrotated DIM_PARTBUILDER 0  10 20 0  110 20 0  10 0 0  W
dimrotated DIM_PARTBUILDER 90  110 20 0  110 70 0  130 20 0  H
dimradial DIM_PARTBUILDER  60 45 0  70 45 0  80 45 0  R
dimdiametric DIM_PARTBUILDER  25 45 0  35 45 0  30 60 0  D
select all
basepoint 10 20 0
";
        private readonly string dir = Path.Combine(Path.GetTempPath(), "dwgimport-" + Guid.NewGuid().ToString("N"));
        private readonly string spb;
        private readonly ZWPartsRow part;

        public DwgImporterTests()
        {
            // The library is made from the Template.tpl beside the program, here the runner.
            string built = Path.Combine(Path.GetDirectoryName(typeof(DwgImporterTests).Assembly.Location), "Template.tpl");
            string template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template.tpl");
            if (Path.GetFullPath(built) != Path.GetFullPath(template))
                File.Copy(built, template, true);
            Directory.CreateDirectory(dir);
            spb = Path.Combine(dir, "lib.spb");
            part = SPBHelper.AddPart(spb, SPBHelper.AddDirectory(spb, "Folder", null).directoryRow.ID, "Plate");
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("CAD_DRAWING", null);
            Directory.Delete(dir, true);
        }

        private DwgImporter Import(string drawing)
        {
            string file = Path.Combine(dir, "drawing.txt");
            File.WriteAllText(file, drawing);
            Environment.SetEnvironmentVariable("CAD_DRAWING", file);
            var importer = new DwgImporter(spb, part);
            importer.AddPart();
            return importer;
        }

        private int[] EntityTypes() =>
            SPBHelper.GetPartEntity(spb, part.PartID).Select(e => e.EntityType).OrderBy(t => t).ToArray();

        [Fact]
        public void ImportWritesEntitiesDimensionsAndParametersAsExpressions()
        {
            var importer = Import(Part);

            Assert.Empty(importer.FailDim);
            // Line, 2 circles, arc, 2 polylines, 2 linear, diametric and radial dimensions.
            Assert.Equal(new[] { 1, 2, 2, 3, 5, 5, 15, 15, 17, 18 }, EntityTypes());
            var paras = SPBHelper.GetPartInputPara(spb, part);
            var values = SPBHelper.GetParaValueByPartId(spb, part.PartID);
            Assert.Equal(new[] { "D=10", "H=50", "R=10", "W=100" },
                paras.Select(p => p.ParaName + "=" + values.First(v => v.ParaID == p.ParaID).RealValue).OrderBy(s => s));
            // Both circle radii are now the parameters that name them.
            var structs = SPBHelper.GetPartStructPara(spb, part);
            var circles = SPBHelper.GetEntCircle(spb, part.PartID);
            Assert.Equal(new[] { "O.D/2", "O.R" }, circles.Select(c => structs.Single(s => s.StructureID == c.Radius).Expression).OrderBy(e => e));

            var points = SPBHelper.GetPartPoints(spb, part.PartID);
            var view = SPBHelper.GetPartViews(spb, part.PartID).Single();
            Assert.Equal(10, SPBHelper.GetPartViewEntity(spb, part.PartID).Count(v => v.PartViewID == view.PartViewID));
            var origin = points.Single(p => p.PointID == view.BasePoint);
            ZWPartPointsRow Point(int id) => points.Single(p => p.PointID == id);
            // The line starts at the rectangle's corner that W reaches and H starts from, and ends
            // beyond W, scaled by it.
            var line = SPBHelper.GetEntityLine(spb, part.PartID).Single();
            var corner = Point(line.StartPoint);
            Assert.Equal($"P.{origin.Name}.X+O.W", corner.PXParaExp);
            Assert.Equal("13/10*O.W", Point(line.EndPoint).PXParaExp);
            // H moves the corner above it and, as the opposite edge, the corner above the origin.
            var ys = points.Select(p => p.PYParaExp).ToList();
            Assert.Contains($"P.{corner.Name}.Y+O.H", ys);
            Assert.Contains($"P.{origin.Name}.Y+O.H", ys);
            // The center of the R circle lies halfway along W and H.
            var circle = circles.Single(c => c.Radius == structs.Single(s => s.Expression == "O.R").StructureID);
            Assert.Equal($"P.{origin.Name}.X+1/2*O.W", Point(circle.CenterPoint).PXParaExp);
            Assert.Equal($"P.{corner.Name}.Y+1/2*O.H", Point(circle.CenterPoint).PYParaExp);
        }

        [Fact]
        public void DimensionNotOnImportedPointsIsReportedAndTheRestImported()
        {
            var importer = Import(@"
lwpolyline 0 1  0 0  100 0  100 50  0 50
dimrotated DIM_PARTBUILDER 0  0 0 0  100 0 0  0 -20 0  W
dimrotated DIM_PARTBUILDER 0  0 0 0  200 0 0  0 -40 0  L
select all
basepoint 0 0 0
");
            Assert.Equal(new[] { "L" }, importer.FailDim);
            Assert.Equal(new[] { 5, 15 }, EntityTypes());
        }

        [Fact]
        public void AHalfTurnArcKeepsItsMidpointOnTheArc()
        {
            Import(@"
arc 0  10 20 0  10  0 180
dimrotated DIM_PARTBUILDER 0  20 20 0  0 20 0  10 0 0  W
select all
basepoint 0 0 0
");
            var arc = SPBHelper.GetEntArc(spb, part.PartID).Single();
            // The imported arc row keeps its point on the arc in CenterPoint.
            var mid = SPBHelper.GetPartPoints(spb, part.PartID).Single(p => p.PointID == arc.CenterPoint);
            Assert.Equal("30", mid.PYParaExp);
        }

        [Fact]
        public void APointBeyondADimensionGetsAReducedFraction()
        {
            Import(@"
line 0  0 0 0  1 0 0
line 0  1 0 0  1.14 0 0
dimrotated DIM_PARTBUILDER 0  0 0 0  1 0 0  0 -1 0  W
select all
basepoint 0 0 0
");
            Assert.Contains("57/50*O.W", SPBHelper.GetPartPoints(spb, part.PartID).Select(p => p.PXParaExp));
        }

        [Fact]
        public void NameUsedTwiceIsRefused()
        {
            Import(Part);
            int entities = EntityTypes().Length;

            // The part already has W, H, R and D: importing the drawing again writes nothing.
            Import(Part);
            Assert.Equal(entities, EntityTypes().Length);
            Assert.Equal(4, SPBHelper.GetPartInputPara(spb, part).Count);
        }
    }
}
