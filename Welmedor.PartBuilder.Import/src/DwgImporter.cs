/*
 * Imports a user-selected set of ZWCAD entities into part data rows through SPBUtil. Lines,
 * circles, polylines and arcs become point and entity rows, and dimensions on SPBUtil.DimLayer
 * become named parameters that drive point coordinates as expressions. AddPart attaches to or
 * starts ZWCAD. StartAdd then has the user select entities and a base point, moves the selection
 * so the base point sits at the origin, records geometry, dimensions and a view, moves it back and
 * calls util.Update. Geometry is recorded first because dimension matching looks up the points and
 * radius parameters that AddPoint and the Map methods store.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ZWCAD;
using Welmedor.PartBuilder.Data;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Import
{
    public class DwgImporter
    {
        public string Path { get; }
        public string FileNameSPB { get; }

        public ZWPartsRow PartsRow { get; }

        /// <summary>
        /// Texts of dimensions for which either the add step or the associate step in CheckDimType
        /// returned false.
        /// </summary>
        public List<string> FailDim { get; set; } = new List<string>();
        /// <summary>
        /// Dimension names whose own endpoint pair could not be rewritten in ChangePointByRotated,
        /// because the end coordinate was no longer a plain number.
        /// </summary>
        public List<string> RepeatDim { get;set; } = new List<string>();
        public List<string> DupDim { get; set; } = new List<string>();
        #region 字段内容
        private CyvovelApplication app;
        private SPBUtil util;
        /// <summary>
        /// Maps a rounded coordinate triple to its point row, so every entity sharing a coordinate
        /// reuses one row and dimensions can find points by exact rounded coordinates.
        /// </summary>
        private Dictionary<(double x, double y, double z), ZWPartPointsRow> dicPointToPointRow 
            = new Dictionary<(double x, double y, double z), ZWPartPointsRow>();
        /// <summary>
        /// Reverse of dicPointToPointRow: keeps each point's original rounded coordinates after its
        /// X/Y expressions have been rewritten into formulas.
        /// </summary>
        private Dictionary<int, (double x, double y, double z)> dicPointIdToPoint 
            = new Dictionary<int, (double x, double y, double z)>();
        /// <summary>
        /// Entity ID to the IDs of its points; its keys become the entity list of the view in
        /// AddView.
        /// </summary>
        private Dictionary<int, List<int>> dicEntityIdToPoint = new Dictionary<int, List<int>>();
        /// <summary>
        /// Center point ID to the radius parameter rows of circles at that center; radial and
        /// diametric dimensions search these lists.
        /// </summary>
        private Dictionary<int, List<ZWPartStructureParasRow>> dicPointIdToStructure 
            = new Dictionary<int, List<ZWPartStructureParasRow>>();
        /// <summary>
        /// Entity IDs of dimension rows created by the AddDim* methods, appended to the view's
        /// entities.
        /// </summary>
        private List<int> dimList = new List<int>();

        private ZWPartPointsRow viewPointRow;

        /// <summary>
        /// Lower coordinate of each horizontal dimension; sorted in SortDimList and paired by index
        /// count with dimXRight.
        /// </summary>
        private List<double> dimXLeft = new List<double>();

        private List<double> dimYLeft = new List<double>();

        private List<double> dimXRight = new List<double>();

        private List<double> dimYRight = new List<double>();

        /// <summary>
        /// X coordinate of a horizontal dimension end to that dimension's name and measurement; a
        /// later dimension sharing an end overwrites the entry.
        /// </summary>
        private Dictionary<double, (string name, double measure)> dicPointXInfo = new Dictionary<double, (string, double)>();

        private Dictionary<double, (string name, double measure)> dicPointYInfo = new Dictionary<double, (string, double)>();

        /// <summary>
        /// Exact (min, max) X span of each horizontal dimension to its name and measurement.
        /// </summary>
        private Dictionary<(double, double), (string name, double measure)> dicDimXInfo = new Dictionary<(double, double), (string, double)>();

        private Dictionary<(double, double), (string name, double measure)> dicDimYInfo = new Dictionary<(double, double), (string, double)>();


        /// <summary>
        /// Adjacency of dimension ends: each X end lists the opposite ends of all horizontal
        /// dimensions touching it, filled in both directions by MapDimPointToDimPoint.
        /// </summary>
        private Dictionary<double, List<double>> dicDimPointX = new Dictionary<double, List<double>>();
        private Dictionary<double, List<double>> dicDimPointY = new Dictionary<double, List<double>>();

        /// <summary>
        /// Dimension name to the point rows at its start and end; ScalePointInDim reads the start
        /// row to build relative expressions.
        /// </summary>
        private Dictionary<string, (ZWPartPointsRow, ZWPartPointsRow)> dicNameToPointRow
            = new Dictionary<string, (ZWPartPointsRow, ZWPartPointsRow)>();

        /// <summary>
        /// Names already taken, seeded in the constructor and extended by CheckDimText, so a
        /// selected dimension cannot reuse a name.
        /// </summary>
        private HashSet<string> setTextOverrid = new HashSet<string>();
        #endregion

        public DwgImporter(string fileNameSPB, ZWPartsRow partsRow)
        {
            util = new SPBUtil(fileNameSPB, partsRow);
            FileNameSPB = fileNameSPB;
            PartsRow = partsRow;
            // Existing input parameter names are reserved up front, so a new dimension text that
            // equals one of them is rejected as a duplicate.
            setTextOverrid.UnionWith(util.AllInputPara);
        }

        #region 公开方法
        public void AddPart()
        {
            OpenApp();
            // app stays null when no ZWCAD instance was running and the user cancelled the file
            // dialog.
            if (app == null)
                return;
            StartAdd();
        }
        #endregion

        #region 打开Dwg文件
        private void OpenApp()
        {
            try
            {
                try
                {
                    // Reuses a running ZWCAD instance and works on whatever document is active
                    // there, without asking for a file.
                    app = CyvovelApplication.GetActiveObject("ZWCAD.Application");
                }
                catch (Exception)
                {
                    OpenFileDialog openFile = new OpenFileDialog();
                    openFile.Filter = "DWG files (*.dwg)|*.dwg|DXF files (*.dxf)|*.dxf|All files (*.*)|*.*";
                    if (openFile.ShowDialog()!= DialogResult.OK)
                    {
                        return;
                    }
                    // No running instance: a new application is started, its default document is
                    // closed and the chosen file is opened in its place.
                    app = new CyvovelApplication();
                    app.ActiveDocument.Close();
                    app.Documents.Open(openFile.FileName, false);
                }
                app.Visible = true;
                app.WindowState = ZcWindowState.zcMax;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
        #region 选取图形
        private void StartAdd()
        {
            try
            {
                // The current selection set count is appended to the name, so each import adds a
                // set with a name not used before in this document.
                var sset = app.ActiveDocument.SelectionSets.Add($"ZwParts{app.ActiveDocument.SelectionSets.Count}");
                sset.SelectOnScreen();
                // Stops before the base point is asked for when the selection is empty, has no
                // valid dimension, or has a reserved or repeated dimension name.
                if (!CheckSelectionSet(sset))
                    return;
                double[] viewPoint;
                try
                {
                    // If picking the base point throws, the import returns here before any entity
                    // is moved.
                    viewPoint = app.ActiveDocument.Utility.GetPoint(Type.Missing, Properties.Resource.StringEnterBasePoint);
                    // util.MovePoint is the base point both MoveEnt calls use: first to shift the
                    // selection to the origin, then to shift it back.
                    util.MovePoint = viewPoint;
                    viewPoint[0] -= util.MovePoint[0];
                    viewPoint[1] -= util.MovePoint[1];
                    viewPoint[2] -= util.MovePoint[2];
                }
                catch (Exception)
                {
                    return;
                }
                // The window is minimized while the LISP commands in the Get* methods run against
                // the document.
                app.WindowState = ZcWindowState.zcMin;

                // FromPoint is the base point and ToPoint defaults to the origin, so all
                // coordinates read afterwards are relative to the base point.
                MoveEnt( sset, util.MovePoint);
                AddPartInfo(sset, viewPoint);
               // Reverse move, from the origin back to the base point, which restores the drawing
               // after its data has been read.
               MoveEnt(sset, ToPoint: util.MovePoint);
                util.Update();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Counts dimensions on SPBUtil.DimLayer and registers each one's text override. Returns
        /// false at the first reserved or repeated name. Also returns false when no dimension lies
        /// on that layer; in that case it creates the layer if needed and prompts the user about
        /// it.
        /// </summary>
        private bool CheckSelectionSet(CyvovelSelectionSet sset)
        {
            int validCount = 0;
            if (sset.Count == 0)
            {
                return false;
            }
            for (int i = 0; i < sset.Count; i++)
            {
                if (sset.Item(i) is CyvovelDimension dim && dim.Layer == SPBUtil.DimLayer)
                {
                    if (!CheckDimText(dim.TextOverride))
                        return false;
                    validCount++;
                }
            }
            if (validCount == 0)
            {
                CheckDimLayer();
                app.ActiveDocument.Utility.Prompt(Properties.Resource.StringDimLayer+"\n");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds the name to setTextOverrid on success, so a second dimension with the same text in
        /// one selection also fails.
        /// </summary>
        private bool CheckDimText(string text)
        {
            if (setTextOverrid.Contains(text))
            {
                app.ActiveDocument.Utility.Prompt(Properties.Resource.StringDuplicate+"\n");
                return false;
            }
            setTextOverrid.Add(text);
            return true;
        }

        /// <summary>
        /// Linear scan of the document's layers by name; AddLayer runs only if none matches
        /// SPBUtil.DimLayer.
        /// </summary>
        private void CheckDimLayer()
        {
            CyvovelLayers layers = app.ActiveDocument.Layers;
            for (int i = 0; i < layers.Count; i++)
            {
                if (SPBUtil.DimLayer==layers.Item(i).Name)
                {
                    return;
                }
            }
            AddLayer();
        }

        private void AddLayer()
        {
            app.ActiveDocument.Layers.Add(SPBUtil.DimLayer).color = ZcColor.zcYellow;
        }

        /// <summary>
        /// Order matters: the view point row is created first, geometry rows must exist before
        /// AddDim can match dimension points to them, and AddView needs both entity and dimension
        /// IDs.
        /// </summary>
        private void AddPartInfo(CyvovelSelectionSet sset, double[] viewPoint)
        {
            viewPointRow=AddPoint(viewPoint);
            AddEnt(sset);
            AddDim(sset);
            AddView();
        }

        /// <summary>
        /// Each selected entity is tested against every supported type; entities of any other type,
        /// dimensions included, add nothing here.
        /// </summary>
        private void AddEnt(CyvovelSelectionSet sset)
        {
            for (int i = 0; i < sset.Count; i++)
            {
                CyvovelEntity ent = sset.Item(i);
                if(ent is CyvovelLine line)
                {
                    AddLine(line);
                }
                if(ent is CyvovelCircle circle)
                {
                    AddCicle(circle);
                }
                if(ent is CyvovelLWPolyline cyvovelLWPolyline)
                {
                    AddLWPolyLine(cyvovelLWPolyline);
                }
                if (ent is CyvovelPolyline cyvovelPolyline)
                {
                    AddPolyLine(cyvovelPolyline);
                }
                if(ent is CyvovelArc arc)
                {
                    AddArc(arc);
                }
            }
        }

        private void AddLine(CyvovelLine line)
        {
            double[] startPoint = line.StartPoint;
            double[] endPoint = line.EndPoint;
            ZWPartPointsRow startPointRow = AddPoint(startPoint);
            ZWPartPointsRow endPointRow = AddPoint(endPoint);
            // Both ends are mapped to the line entity, so the line appears among
            // dicEntityIdToPoint's keys and in the view.
            ZWEnt_LineRow entLineRow = util.AddLine(startPointRow, endPointRow, line.Layer);
            MapPointIdAndEntId(startPointRow.PointID, entLineRow.EntityID);
            MapPointIdAndEntId(endPointRow.PointID,entLineRow.EntityID);
        }

        private void AddCicle(CyvovelCircle circle)
        {
            double[] centerPoint = circle.Center;
            double radius = circle.Radius;
            ZWPartPointsRow centerPointRow = AddPoint(centerPoint);
            // The radius is rounded and stored as a numeric text parameter; AddDimRadial,
            // AddDimDiametric and AddDimStruct later parse it back to compare with dimension
            // lengths.
            ZWPartStructureParasRow radiusPara = util.AddStructPara(MathUtil.Round(radius).ToString());
            ZWEnt_CircleRow entCircleRow= util.AddCircle(centerPointRow, radiusPara, circle.Layer);
            MapPointIdAndEntId(centerPointRow.PointID,entCircleRow.EntityID);
            // Links the center to its radius parameter, which is how a radial or diametric
            // dimension finds its circle through its center point.
            MapPointIdAndStruct(centerPointRow.PointID,radiusPara);
        }

        private void AddLWPolyLine(CyvovelLWPolyline cyvovelLWPolyline)
        {
            var pointIds = AddPointIds(cyvovelLWPolyline);
            ZWEnt_2dPolylineRow entPolylineRow = util.AddPolyline(pointIds, cyvovelLWPolyline.Closed, cyvovelLWPolyline.Layer);
            // Every vertex ID is mapped to the one polyline entity.
            MapPointIdAndEntIdList(pointIds.Select(x => x.PointID).ToList(), entPolylineRow.EntityID);
        }

        private void AddPolyLine(CyvovelPolyline cyvovelPolyline)
        {
            var pointIds = AddPointIds(cyvovelPolyline);
            ZWEnt_2dPolylineRow entPolylineRow = util.AddPolyline(pointIds, cyvovelPolyline.Closed, cyvovelPolyline.Layer);
            MapPointIdAndEntIdList(pointIds.Select(x => x.PointID).ToList(), entPolylineRow.EntityID);
        }

        private List<ZWPartPointsRow> AddPointIds(CyvovelLWPolyline cyvovelLWPolyline)
        {
            double[] coordinates = cyvovelLWPolyline.Coordinates;
            int length = coordinates.Length;
            List<ZWPartPointsRow> pointIds = new List<ZWPartPointsRow>();
            // Coordinates is a flat x, y sequence, read in steps of two with z set to 0; for
            // example {0,0,10,0,10,5} gives three points.
            for (int i = 0; i < length; i+=2)
            {
                double[] newPoint = { coordinates[i], coordinates[i + 1],0};
                ZWPartPointsRow pointRow = AddPoint(newPoint);
                pointIds.Add(pointRow);
            }
            return pointIds;
        }

        private List<ZWPartPointsRow> AddPointIds(CyvovelPolyline cyvovelPolyline)
        {
            // When the polyline's normal Z is not positive, every vertex X is negated; Y and Z are
            // kept.
            int sign = cyvovelPolyline.Normal[2] > 0 ? 1 : -1;
            double[] coordinates = cyvovelPolyline.Coordinates;
            int length = coordinates.Length;
            List<ZWPartPointsRow> pointIds = new List<ZWPartPointsRow>();
            // Coordinates is a flat x, y, z sequence, read in steps of three.
            for (int i = 0; i < length; i+=3)
            {
                double[] newPoint = { coordinates[i]*sign, coordinates[i + 1],coordinates[i+2]};
                ZWPartPointsRow pointRow = AddPoint(newPoint);
                pointIds.Add(pointRow);
            }
            return pointIds;
        }

        private void AddArc(CyvovelArc arc)
        {
            double[] startPoint = arc.StartPoint;
            double[] endPoint = arc.EndPoint;
            double[] centerPoint = arc.Center;
            // The sweep may come out negative when the end angle is smaller; CheckArcAngle handles
            // that case.
            double angle = arc.EndAngle - arc.StartAngle;
            // For an arc whose normal Z is exactly -1, start and end are swapped before the points
            // are stored.
            if (arc.Normal[2] == -1)
            {
                endPoint = arc.StartPoint;
                startPoint = arc.EndPoint;
            }
            ZWPartPointsRow startPointRow = AddPoint(startPoint);
            ZWPartPointsRow endPointRow = AddPoint(endPoint);
            // The arc is stored as start, end and a point on the arc, computed by ArcMidPoint from
            // the center and the sweep.
            ZWPartPointsRow midPointRow = AddPoint(ArcMidPoint(startPoint, endPoint, centerPoint, angle));
            ZWEnt_ArcRow arcRow = util.AddArc(startPointRow, endPointRow, midPointRow, arc.Layer);
            MapPointIdAndEntId(startPointRow.PointID, arcRow.EntityID);
            MapPointIdAndEntId(endPointRow.PointID, arcRow.EntityID);
            MapPointIdAndEntId(midPointRow.PointID,arcRow.EntityID);
        }

        /// <summary>
        /// Returns true when the sweep, after a negative value is raised by 6.2832, exceeds
        /// MathUtil.PI. For example, start 0 and end 4 gives a sweep of 4, which is above PI, so
        /// true.
        /// </summary>
        private bool CheckArcAngle(double angle)
        {
            bool ret = false;
            if (angle < 0)
                angle += 6.2832;
            if (angle > MathUtil.PI)
                ret = true;
            return ret;
        }

        /// <summary>
        /// Averages the start and end vectors about the center and scales the result to the radius
        /// to place a point on the arc. The vector is flipped when CheckArcAngle reports a sweep
        /// beyond PI. Example: center (0,0), start (5,0), end (0,5) gives chordMid (2.5,2.5), ratio
        /// 5/3.5355, result about (3.5355,3.5355,0). The result is absolute, with z always 0.
        /// </summary>
        private double[] ArcMidPoint(double[] start, double[] end, double[] center, double angle)
        {
            (double x, double y) startVector = (start[0] - center[0], start[1] - center[1]);
            (double x, double y) endVector = (end[0] - center[0], end[1] - center[1]);
            (double x, double y) chordMid = ((startVector.x + endVector.x) / 2, (startVector.y + endVector.y) / 2);
            double chordMidLength = Math.Sqrt(chordMid.x * chordMid.x + chordMid.y * chordMid.y);
            // Start and end are opposite ends of a diameter, so the average is zero. The start
            // vector turned 90 degrees counterclockwise is used instead. For center (0,0) and
            // start (5,0) this gives (0,5,0).
            if (chordMidLength == 0)
                return new double[] { center[0] - startVector.y, center[1] + startVector.x, 0 };
            double ratio = Math.Sqrt(startVector.x * startVector.x + startVector.y * startVector.y) 
                / chordMidLength;
            if (CheckArcAngle(angle))
                ratio *= -1;
            chordMid.x *= ratio;
            chordMid.y *= ratio;
            return new double[] { center[0] + chordMid.x, center[1] + chordMid.y, 0 };
        }
        #endregion
        #region 添加标注
        /// <summary>
        /// Dimensions with an empty text override are skipped. CheckAllRange runs once at the end
        /// because it needs the spans of every horizontal and vertical dimension gathered by the
        /// loop.
        /// </summary>
        private void AddDim(CyvovelSelectionSet sset)
        {
            for (int i = 0; i < sset.Count; i++)
            {
                if (sset.Item(i) is CyvovelDimension dim && dim.Layer == SPBUtil.DimLayer)
                {
                    if (dim.TextOverride == string.Empty)
                        continue;
                    CheckDimType(dim);
                }
            }

            CheckAllRange();
        }

        private void CheckDimType(CyvovelDimension dim)
        {
            // &= does not short-circuit, so the associate step runs even when the add step failed.
            // The add step must run first: the associate step rewrites the radius expression,
            // which then no longer parses as the number the add step compares against.
            bool linked = true;
            if (dim is CyvovelDimRotated rotated)
            {
                linked &= AddDimRotated(rotated);
                linked &= AssocDimRotated(rotated);
            }
            if (dim is CyvovelDimRadial radial)
            {
                linked &= AddDimRadial(radial);
                linked &= AssocDimRadial(radial);
            }
            if (dim is CyvovelDimDiametric diametric)
            {
                linked &= AddDimDiametric(diametric);
                linked &= AssocDimDiametric(diametric);
            }
            // A rotated, radial or diametric dimension lands in FailDim if either of its steps
            // returned false; other dimension types leave linked true.
            if(!linked) FailDim.Add(dim.TextOverride);
        }

        /// <summary>
        /// Both measured points must already exist as rounded point rows, otherwise false is
        /// returned and no row is added. The text position becomes a point whose expression is the
        /// start point plus a fixed offset, so the text follows that point.
        /// </summary>
        private bool AddDimRotated(CyvovelDimRotated rotated)
        {
            double[] textPoint = GetRotatedTextPoint(rotated);
            double[] points = GetRotatedPoint(rotated);
            double angle = GetRotatedAngle(rotated);

            (double x, double y, double z) startPoint = (points[0], points[1], points[2]);
            (double x, double y, double z) endPoint = (points[3], points[4], points[5]);
            if (!dicPointToPointRow.ContainsKey(startPoint) || !dicPointToPointRow.ContainsKey(endPoint))
            {
                return false;
            }
            ZWPartPointsRow startPointRow = dicPointToPointRow[startPoint];
            ZWPartPointsRow endPointRow = dicPointToPointRow[endPoint];
            ZWPartPointsRow textPointRow = util.AddPoint(new double[3]);
            int textRotate = 0;
            // Horizontal: the text keeps the start X and sits at a fixed Y offset. For example,
            // start Y 0 and text Y 8 gives "P.<start>.Y+8". Otherwise the offset is along X and
            // the text is rotated 90.
            if (angle==MathUtil.HorizontalAngle)
            {
                textPointRow.PXParaExp = "P." + startPointRow.Name + ".X";
                textPointRow.PYParaExp = $"P.{startPointRow.Name}.Y+{textPoint[1] - points[1]}";
            }
            else
            {
                textPointRow.PXParaExp = $"P.{startPointRow.Name}.X+{textPoint[0] - points[0]}";
                textPointRow.PYParaExp = "P." + startPointRow.Name + ".Y";
                textRotate = 90;
            }
            ZWEnt_DimRotatedRow dimRotatedRow = util.AddDimRotated(startPointRow, endPointRow, textPointRow, rotated.Layer, textRotate);
            dimList.Add(dimRotatedRow.EntityID);
            return true;
        }

        private bool AddDimRadial(CyvovelDimRadial radial)
        {
            double[] point = GetRadialPoint(radial);
            double dimLength = GetRadialLength(radial);
            (double x, double y, double z) centerPoint = (point[0], point[1], point[2]);
            if (!dicPointToPointRow.TryGetValue(centerPoint, out ZWPartPointsRow centerPointRow))
            {
                return false;
            }
            if (!dicPointIdToStructure.TryGetValue(centerPointRow.PointID, out List<ZWPartStructureParasRow> list))
            {
                return false;
            }
            foreach (ZWPartStructureParasRow para in list)
            {
                // Compares the parsed radius with the rounded dimension length using exact
                // equality; the first matching parameter at that center is used.
                if (double.TryParse(para.Expression, out double number) && number == dimLength)
                {
                    ZWPartPointsRow textPointRow = getDimTextPositionRow(dimLength, radial.TextPosition, point, centerPointRow, para);
                    ZWEnt_DimRadialRow radialRow = util.AddDimRadial(centerPointRow, para, textPointRow, radial.Layer);
                    dimList.Add(radialRow.EntityID);
                    return true;
                }
            }
            return false;
        }

        private bool AddDimDiametric(CyvovelDimDiametric diametric)
        {
            double[] point = GetDiametricPoint(diametric);
            double dimLength = GetDiametricLength(diametric);
            (double x, double y, double z) centerPoint = (point[0], point[1], point[2]);
            if (!dicPointToPointRow.TryGetValue(centerPoint, out ZWPartPointsRow centerPointRow))
            {
                return false;
            }
            if (!dicPointIdToStructure.TryGetValue(centerPointRow.PointID, out List<ZWPartStructureParasRow> list))
            {
                return false;
            }
            foreach (ZWPartStructureParasRow para in list)
            {
                // A diametric length is twice the radius, so half of it is compared with each
                // radius parameter within MathUtil.RealRound.
                if (double.TryParse(para.Expression, out double number) && Math.Abs(number - dimLength / 2) < MathUtil.RealRound)
                {
                    ZWPartPointsRow textPointRow = getDimTextPositionRow(number, diametric.TextPosition, point, centerPointRow, para);
                    ZWEnt_DimDiametricRow diametricRow = util.AddDimDiametric(centerPointRow, para, textPointRow, diametric.Layer);
                    dimList.Add(diametricRow.EntityID);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Expresses the text position as center plus radius parameter times a direction and a
        /// length ratio. Example: center (0,0), r 5, text at (0,10) gives angle PI/2 and len 2. The
        /// expressions are then X = P.c.X+S.r*0*2 and Y = P.c.Y+S.r*1*2, so the text moves with the
        /// radius. textPosition is shifted in place by the center.
        /// </summary>
        private ZWPartPointsRow getDimTextPositionRow(double r, double[] textPosition, double[] points, ZWPartPointsRow pointsRow, ZWPartStructureParasRow structRow)
        {
            ZWPartPointsRow textPointRow = util.AddPoint(new double[3]);
            textPosition[0] -= points[0];
            textPosition[1] -= points[1];
            double angle = Math.Atan2(textPosition[1], textPosition[0]);
            double len = Math.Sqrt(textPosition[1] * textPosition[1] + textPosition[0] * textPosition[0]) / r;
            textPointRow.PXParaExp = $"P.{pointsRow.Name}.X+S.{structRow.Name}*{MathUtil.Round(Math.Cos(angle))}*{MathUtil.Round(len)}";
            textPointRow.PYParaExp = $"P.{pointsRow.Name}.Y+S.{structRow.Name}*{MathUtil.Round(Math.Sin(angle))}*{MathUtil.Round(len)}";
            return textPointRow;
        }

        private bool AssocDimDiametric(CyvovelDimDiametric diametric)
        {
            double[] point = GetDiametricPoint(diametric);
            double diaLength = GetDiametricLength(diametric);
            // The registered parameter holds the full diameter, so the radius expression divides
            // it by 2; for "D1" measuring 20 the radius becomes "O.D1/2".
            return AddDimStruct(point, diametric.TextOverride, diaLength/2, diaLength, "O." + diametric.TextOverride + "/2");
        }

        private bool AssocDimRadial(CyvovelDimRadial radial)
        {
            double[] point = GetRadialPoint(radial);
            double radiaLength = GetRadialLength(radial);
            return AddDimStruct(point, radial.TextOverride, radiaLength, radiaLength, "O." + radial.TextOverride);
        }

        /// <summary>
        /// Finds the radius parameter at the center whose numeric value is within
        /// MathUtil.RealRound of radius. It registers paraName with paraValue as an original
        /// parameter and replaces the radius text with an expression on that parameter. Only the
        /// first match changes; false when no point, no parameter list or no match.
        /// </summary>
        private bool AddDimStruct(double[] points,string paraName, double radius, double paraValue, string expression)
        {
            (double x, double y, double z) point = (points[0], points[1], points[2]);
            if (!dicPointToPointRow.TryGetValue(point, out ZWPartPointsRow pointRow))
            {
                return false;
            }
            if (!dicPointIdToStructure.TryGetValue(pointRow.PointID, out List<ZWPartStructureParasRow> list))
            {
                return false;
            }
            foreach (ZWPartStructureParasRow item in list)
            {
                if (double.TryParse(item.Expression, out double number) && Math.Abs(number - radius) < MathUtil.RealRound)
                {
                    util.AddOriginalPara(paraName, paraValue);
                    item.Expression = expression;
                    item.IsExpression = 1;
                    return true;
                }
            }
            return false;
        }

        private bool AssocDimRotated(CyvovelDimRotated rotated)
        {
            double[] points = GetRotatedPoint(rotated);
            double angle = GetRotatedAngle(rotated);
            string paraName = rotated.TextOverride;
            // The measurement is rounded and later becomes the parameter's value and the divisor
            // for ratios.
            double measure = MathUtil.Round(rotated.Measurement);
            (double x, double y, double z) startPoint = (points[0], points[1], points[2]);
            (double x, double y, double z) endPoint = (points[3], points[4], points[5]);
            if (!dicPointToPointRow.ContainsKey(startPoint) || !dicPointToPointRow.ContainsKey(endPoint))
            {
                return false;
            }
            // Records the dimension's span before the point pairs are built; CheckAllRange reads
            // these records after every dimension has been processed.
            DicPointAndDim(angle, paraName, measure, startPoint, endPoint);
            List<(ZWPartPointsRow, ZWPartPointsRow)> pointPair = new List<(ZWPartPointsRow, ZWPartPointsRow)>
            {
                (dicPointToPointRow[startPoint], dicPointToPointRow[endPoint])
            };
            HashSet<(double x, double y, double z)> addedPoints = new HashSet<(double x, double y, double z)>
            {
                startPoint,
                endPoint
            };
            // Snapshot of the keys taken before iterating.
            var allPoints = dicPointToPointRow.Keys.ToList();
            // Pairs every other point q with q + (end - start) when that point exists and (q -
            // start) is perpendicular to the dimension direction. Example: a dimension from (0,0)
            // to (10,0) pairs (0,5) with (10,5). Both points of a pair are then excluded from
            // further pairing.
            foreach ((double x, double y, double z) in allPoints)
            {
                if (!addedPoints.Contains((x, y, z)))
                {
                    (double x, double y, double z) p = (-startPoint.x + endPoint.x + x, -startPoint.y + endPoint.y + y, -startPoint.z + endPoint.z + z);
                    if (dicPointToPointRow.ContainsKey(p) && IsRect(startPoint, endPoint, (x, y, z)))
                    {
                        pointPair.Add((dicPointToPointRow[(x, y, z)], dicPointToPointRow[p]));
                        addedPoints.Add((x, y, z));
                        addedPoints.Add(p);
                    }
                }
            }
            // Points still unpaired that share the start or end coordinate along the dimension
            // axis are paired with the opposite end by CheckCollinear.
            foreach ((double x, double y, double z) in allPoints)
            {
                if (!addedPoints.Contains((x, y, z)))
                {
                    CheckCollinear(angle, startPoint, endPoint, pointPair, (x, y, z));
                }
            }
            ChangePointByRotated(pointPair, paraName, measure, angle);
            return true;
        }

        private void DicPointAndDim(double angle, string paraName, double measure, (double, double, double) startPoint, (double, double, double) endPoint)
        {
            // Dictionary.Add throws on a repeated name; CheckDimText has already rejected repeated
            // texts in the selection.
            dicNameToPointRow.Add(paraName, (dicPointToPointRow[startPoint], dicPointToPointRow[endPoint]));
            // Only exactly horizontal or vertical angles are recorded. Example: horizontal "L1"
            // from x 10 to x 40 measuring 30 adds 10 to dimXLeft and 40 to dimXRight. It maps 10
            // and 40 to ("L1",30), links 10 and 40 as adjacent, and stores (10,40) as L1's range.
            if (angle == MathUtil.HorizontalAngle)
            {
                double minX = Math.Min(startPoint.Item1, endPoint.Item1);
                double maxX = Math.Max(startPoint.Item1, endPoint.Item1);
                dimXLeft.Add(minX);
                dimXRight.Add(maxX);
                dicPointXInfo[minX] = (paraName, measure);
                dicPointXInfo[maxX] = (paraName, measure);
                MapDimPointToDimPoint(this.dicDimPointX, minX, maxX);
                this.dicDimXInfo[(minX, maxX)] = (paraName, measure);
            }

            if (angle == MathUtil.VerticalAngle)
            {
                double minY = Math.Min(startPoint.Item2, endPoint.Item2);
                double maxY = Math.Max(startPoint.Item2, endPoint.Item2);
                dimYLeft.Add(minY);
                dimYRight.Add(maxY);
                dicPointYInfo[minY] = (paraName, measure);
                dicPointYInfo[maxY] = (paraName, measure);
                MapDimPointToDimPoint(this.dicDimPointY, minY, maxY);
                this.dicDimYInfo[(minY, maxY)] = (paraName, measure);
            }
        }

        /// <summary>
        /// Dot product of (p - start) and (end - start), tested for exact zero on the rounded
        /// coordinates: true when p lies on the line through start perpendicular to the dimension.
        /// </summary>
        private bool IsRect((double, double, double) startPoint, (double, double, double) endPoint, (double, double, double) p)
        {
            if ((p.Item1 - startPoint.Item1) * (endPoint.Item1 - startPoint.Item1)
                        + (p.Item2 - startPoint.Item2) * (endPoint.Item2 - startPoint.Item2)
                        + (p.Item3 - startPoint.Item3) * (endPoint.Item3 - startPoint.Item3) == 0)
            {
                return true;
            }
            return false;
        }

        private bool CheckCollinear(double angle, (double, double, double) startPoint, (double, double, double) endPoint, List<(ZWPartPointsRow, ZWPartPointsRow)> pointPair, (double x, double y, double z) p)
        {
            // Horizontal: a point with the end's X is paired after the start row, and one with the
            // start's X before the end row, so each is written relative to the opposite dimension
            // point. Vertical works the same with Y.
            if ((angle == MathUtil.HorizontalAngle && p.x == endPoint.Item1) || (angle == MathUtil.VerticalAngle && p.y == endPoint.Item2))
            {
                pointPair.Add((dicPointToPointRow[startPoint], dicPointToPointRow[p]));
                return true;
            }
            if ((angle == MathUtil.HorizontalAngle && p.x == startPoint.Item1) || (angle == MathUtil.VerticalAngle && p.y == startPoint.Item2))
            {
                pointPair.Add((dicPointToPointRow[p], dicPointToPointRow[endPoint]));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Registers the parameter once with the rounded measurement, then rewrites the axis
        /// expression of every pair from the points' stored coordinates. The first pair is the
        /// dimension's own endpoints. If that pair is left unchanged, the name goes to RepeatDim.
        /// For an angle that is neither horizontal nor vertical nothing is rewritten and changed
        /// stays true.
        /// </summary>
        private void ChangePointByRotated(List<(ZWPartPointsRow, ZWPartPointsRow)> pointPair, string paraName, double real, double angle)
        {
            util.AddOriginalPara(paraName, real);
            for (int i = 0; i < pointPair.Count; i++)
            {
                var (startRow, endRow) = pointPair[i];
                bool changed = true;
                if (angle == MathUtil.HorizontalAngle)
                {
                    string start = startRow.PXParaExp;
                    string end = endRow.PXParaExp;
                    changed=ChangePointByRotated(paraName, startRow.Name, angle, dicPointIdToPoint[startRow.PointID].x, dicPointIdToPoint[endRow.PointID].x, ref start, ref end);
                    startRow.PXParaExp = start;
                    endRow.PXParaExp = end;
                }
                if (angle == MathUtil.VerticalAngle)
                {
                    string start = startRow.PYParaExp;
                    string end = endRow.PYParaExp;
                    changed=ChangePointByRotated(paraName, startRow.Name, angle, dicPointIdToPoint[startRow.PointID].y, dicPointIdToPoint[endRow.PointID].y, ref start, ref end);
                    startRow.PYParaExp = start;
                    endRow.PYParaExp = end;
                }
                if(i==0&& !changed)RepeatDim.Add(paraName);
            }
        }
        /// <summary>
        /// 换成关联标注
        /// </summary>
        private bool ChangePointByRotated(string paraName, string startName, double angle, double start, double end, ref string startPara, ref string endPara)
        {
            double total;
            // When start and end lie on opposite sides of the base point, both become fractions of
            // the total span. For example, -10 and 30 give a total of 40, and each is written as
            // MathUtil.Simplified(value, 40) times O.name. The single | evaluates both sides so
            // both points are always rewritten.
            if (start * end < 0)
            {
                total = Math.Abs(start) + Math.Abs(end);
                return ChangeByRatio(paraName, ref endPara, total) | ChangeByRatio(paraName, ref startPara, total);
            }
            else
            {
                // Same side of the base point, or on it: the end is rewritten only while its
                // expression is still a plain number, and the parsed value replaces end for the
                // sign test. Example: start 10, end 40 gives "P.<start>.X+O.L1".
                if (!double.TryParse(endPara, out end))
                    return false;
                string sign = start > end ? "-" : "+";
                endPara = $"P.{startName}." + GetAxis(angle) + sign + "O." + paraName;
                return true;
            }
        }
        /// <summary>
        /// 按比例更换点坐标
        /// </summary>
        private bool ChangeByRatio(string paraName, ref string para, double total)
        {
            if (double.TryParse(para, out double number))
            {
                var (num, den) = MathUtil.Simplified(number, total);
                para = string.Format("{0}/{1}*O.{2}", num, den, paraName);
                return true;
            }
            return false;
        }
        /// <summary>
        /// 标注是横向还是竖向
        /// </summary>
        private string GetAxis(double angle)
        {
            // Returns an empty string for any angle that is neither horizontal nor vertical.
            string ret = string.Empty;
            if (angle == MathUtil.HorizontalAngle)
            {
                ret = "X";
            }
            if (angle == MathUtil.VerticalAngle)
            {
                ret = "Y";
            }
            return ret;
        }
        /// <summary>
        /// 将点坐标转换为方程
        /// </summary>
        private void CheckAllRange()
        {
            // Sorting first is required: GetDimIndex uses BinarySearch on these lists. Left and
            // right ends are sorted separately, so index i no longer pairs ends of one dimension.
            SortDimList();
            var allPointRow = dicPointToPointRow.Values.ToList();
            // An axis is rewritten only if at least one dimension on it was recorded; the counts
            // match because DicPointAndDim adds left and right together.
            bool rewriteX = CheckDimList(dimXLeft, dimXRight);
            bool rewriteY = CheckDimList(dimYLeft, dimYRight);
            // Every point row is revisited; CheckRang leaves expressions that are no longer plain
            // numbers unchanged.
            foreach (ZWPartPointsRow row in allPointRow)
            {
                if (rewriteX)
                {
                    string xStart = row.PXParaExp;
                    row.PXParaExp = CheckRang(xStart, "X");
                }
                if (rewriteY)
                {
                    string yStart = row.PYParaExp;
                    row.PYParaExp = CheckRang(yStart, "Y");
                }
            }
        }

        private string CheckRang(string expression, string axis)
        {
            List<double> left, right;
            Dictionary<double, (string name, double measure)> dicPointInfo;
            Dictionary<(double, double), (string name, double measure)> dicDimInfo;
            Dictionary<double, List<double>> dicDimPoint;
            if (axis == "X")
            {
                left = this.dimXLeft;
                right = this.dimXRight;
                dicPointInfo = this.dicPointXInfo;
                dicDimInfo = this.dicDimXInfo;
                dicDimPoint = this.dicDimPointX;
            }
            else
            {
                left = this.dimYLeft;
                right = this.dimYRight;
                dicPointInfo = this.dicPointYInfo;
                dicDimInfo = this.dicDimYInfo;
                dicDimPoint = this.dicDimPointY;
            }
            // Only a plain numeric coordinate is rewritten; expressions set earlier by dimensions
            // are returned as they are.
            if (!double.TryParse(expression, out double coordValue))
                return expression;// keep original expression.
            if (!GetDimIndex(coordValue, left, right, out int startIndex, out int endIndex))
                return expression;
            // The coordinate lies at or before every left end, or at or beyond every right end. It
            // is scaled against the dimension owning the outermost end. Example: coordinate 50,
            // outermost right 40 owned by ("L1",30), gives Simplified(50,30) times O.L1.
            if (startIndex < 0 || endIndex >= right.Count)
            {
                double borderValue = startIndex < 0 ? left.First() : right.Last();
                return ScalePointOutDim(coordValue, dicPointInfo[borderValue]);
            }
            // Nearest left end below the coordinate and nearest right end above it; used directly
            // when a single dimension spans exactly that range.
            var range = (left[startIndex], right[endIndex]);
            if (dicDimInfo.TryGetValue(range, out var dimInfo))
                return ScalePointInDim(axis, coordValue, range, dimInfo);
            // No single dimension covers the range, so a dimension sharing one of its ends is
            // searched for.
            if (TryGetDimPair(dicDimInfo, dicDimPoint, coordValue, out dimInfo, range))
                return ScalePointInDim(axis, coordValue, range, dimInfo);
            return expression;// keep original expression.
        }

        /// <summary>
        /// Looks for a dimension starting at range.Item1 and ending beyond coordValue, then for one
        /// ending at range.Item2 and starting before it. Returns true only when exactly one of the
        /// two searches succeeded.
        /// </summary>
        private static bool TryGetDimPair(Dictionary<(double, double), (string name, double measure)> dicDimInfo, Dictionary<double, List<double>> dicDimPoint, double coordValue, out (string name, double measure) dimInfo, (double, double) range)
        {
            dimInfo = (null,0);
            bool foundLeft = false;
            bool foundRight = false;
            if (dicDimPoint.ContainsKey(range.Item1))
            {
                foreach (var dimPoint in dicDimPoint[range.Item1])
                {
                    if (dimPoint <= coordValue)
                        continue;
                    if (dicDimInfo.TryGetValue((range.Item1, dimPoint), out dimInfo))
                    {
                        foundRight = true;
                        break;// there only need one result.
                    }
                }
            }
            if (dicDimPoint.ContainsKey(range.Item2))
            {
                foreach (var dimPoint in dicDimPoint[range.Item2])
                {
                    if (dimPoint >= coordValue)
                        continue;
                    if (dicDimInfo.TryGetValue((dimPoint, range.Item2), out dimInfo))
                    {
                        foundLeft = true;
                        break;// there only need one result.
                    }
                }
            }

            return foundLeft ^ foundRight;
        }

        /// <summary>
        /// Expresses the coordinate as a fraction of the absolute measurement times the parameter,
        /// with no reference point.
        /// </summary>
        private string ScalePointOutDim(double coordValue, (string name, double measure) dimInfo)
        {
            var (paraName, measure) = dimInfo;
            var (num, den) = MathUtil.Simplified(coordValue, Math.Abs(measure));
            return string.Format("{0}/{1}*O.{2}", num, den, paraName);
        }

        private bool CheckDimList(List<double> left, List<double> right)
        {
            if (left.Count == 0 || right.Count == 0 || left.Count != right.Count)
                return false;
            return true;
        }

        private void SortDimList()
        {
            this.dimXLeft.Sort();
            this.dimXRight.Sort();
            this.dimYLeft.Sort();
            this.dimYRight.Sort();
        }

        /// <summary>
        /// For sorted lists, BinarySearch returns the bitwise complement of the insertion point
        /// when the value is missing. startIndex becomes the last left end strictly below
        /// coordValue, and endIndex the first right end strictly above it. Example: left [0,10],
        /// right [20,40], coordinate 15 gives startIndex 1 and endIndex 0, range (10,20). Always
        /// returns true.
        /// </summary>
        private bool GetDimIndex(double coordValue, List<double> left, List<double> right, out int startIndex, out int endIndex)
        {
            startIndex = 0;
            endIndex = 0;
            // Get the intervals in the range.
            startIndex = left.BinarySearch(coordValue);
            endIndex = right.BinarySearch(coordValue);
            if (startIndex < 0)
            {
                startIndex = -startIndex - 2;
            }
            else
            {
                // On an exact hit, steps back past equal entries so the left end stays strictly
                // below the coordinate; this can reach -1.
                while (startIndex >= 0 && left[startIndex] == coordValue)
                {
                    startIndex--;
                }
            }
            if (endIndex < 0)
            {
                endIndex = -endIndex - 1;
            }
            else
            {
                // Steps forward past equal entries so the right end stays strictly above; this can
                // reach right.Count.
                while (endIndex < right.Count && right[endIndex] == coordValue)
                {
                    endIndex++;
                }
            }

            return true;
        }

        private string ScalePointInDim(string axis, double coordValue, (double left, double right) range, (string name, double measure) dimInfo)
        {
            var (paraName, measure) = dimInfo;
            // When the range does not straddle the base point, the coordinate is written relative
            // to the dimension's start point. Example: start X 10, measure 30, coordinate 25 gives
            // "P.<start>.X+" plus Simplified(15,30) times O.L1.
            if (range.left * range.right >= 0)
            {
                var name = this.dicNameToPointRow[paraName].Item1.Name;
                var startPoint = this.dicPointIdToPoint[this.dicNameToPointRow[paraName].Item1.PointID];
                double start = axis == "X" ? startPoint.x : startPoint.y;
                var (num, den) = MathUtil.Simplified(coordValue - start, measure);
                return string.Format("P.{0}.{1}+{2}/{3}*O.{4}", name, axis, num, den, paraName);
            }
            else
            {
                // 换成简单比例
                var (num, den) = MathUtil.Simplified(coordValue, Math.Abs(measure));
                return string.Format("{0}/{1}*O.{2}", num, den, paraName);
            }
        }
        #endregion
        #region 添加视图
        private void AddView()
        {
            // Every geometry entity maps at least one point, so dicEntityIdToPoint's keys cover
            // all imported entities; dimension IDs are appended after them.
            List<int> entIds = dicEntityIdToPoint.Keys.ToList();
            entIds.AddRange(dimList);
            util.AddView(viewPointRow.PointID, entIds);
        }
        #endregion
        /// <summary>
        /// 根据浮点数坐标返回点数据表
        /// </summary>
        private ZWPartPointsRow AddPoint(double[] p)
        {
            // Coordinates are rounded before lookup, so points that differ only below
            // MathUtil.Round's precision share one row. Dimension points are rounded the same way
            // so they can match these keys exactly.
            double[] roundedPoint = p.Select(x => MathUtil.Round(x)).ToArray();
            (double x, double y, double z) point = (roundedPoint[0], roundedPoint[1], roundedPoint[2]);
            if (dicPointToPointRow.ContainsKey(point))
            {
                return dicPointToPointRow[point];
            }
            else
            {
                var pointRow = util.AddPoint(roundedPoint);
                dicPointToPointRow.Add(point, pointRow);
                dicPointIdToPoint.Add(pointRow.PointID, point);
                return pointRow;
            }
        }

        private void MapPointIdAndEntId(int pointId, int entId)
        {
            if (dicEntityIdToPoint.ContainsKey(entId))
            {
                dicEntityIdToPoint[entId].Add(pointId);
            }
            else
            {
                dicEntityIdToPoint[entId] = new List<int> { pointId };
            }
        }

        private void MapPointIdAndStruct(int pointId, ZWPartStructureParasRow parasRow)
        {
            if (dicPointIdToStructure.ContainsKey(pointId))
            {
                dicPointIdToStructure[pointId].Add(parasRow);
            }
            else
            {
                dicPointIdToStructure[pointId] = new List<ZWPartStructureParasRow> { parasRow };
            }
        }

        private void MapPointIdAndEntIdList(List<int> pointIds, int entId)
        {
            for (int i = 0; i < pointIds.Count; i++)
            {
                MapPointIdAndEntId(pointIds[i], entId);
            }
        }

        /// <summary>
        /// Records the pair in both directions, so either end of a dimension leads to the other in
        /// TryGetDimPair.
        /// </summary>
        private void MapDimPointToDimPoint(Dictionary<double, List<double>> dic, double left, double right)
        {
            if (dic.ContainsKey(left))
            {
                dic[left].Add(right);
            }
            else
            {
                dic[left] = new List<double> { right };
            }

            if (dic.ContainsKey(right))
            {
                dic[right].Add(left);
            }
            else
            {
                dic[right] = new List<double> { left };
            }
        }
        #region 获取标注尺寸数据
        /// <summary>
        /// Each value goes through a LISP round trip. SendCommand stores the entity's group 13 or
        /// 14 list in e, copies one coordinate into USERR1, and GetVariable reads it back. The
        /// calls share e and USERR1, so they must run in this order. Indices 0 to 2 hold the first
        /// point and 3 to 5 the second, all rounded.
        /// </summary>
        private double[] GetRotatedPoint(CyvovelDimRotated rotate)
        {
            double[] ret = new double[6];
            string handle = rotate.Handle;
            app.ActiveDocument.SendCommand("(setq e (assoc 13 (entget (Handent \"" + handle + "\"))))\n");
            app.ActiveDocument.SendCommand("(setvar \"userr1\" (cadr e))\n");
            ret[0] = app.ActiveDocument.GetVariable("userr1");
            app.ActiveDocument.SendCommand("(setvar \"userr1\" (caddr e))\n");
            ret[1] = app.ActiveDocument.GetVariable("userr1");
            app.ActiveDocument.SendCommand("(setvar \"userr1\" (cadddr e))\n");
            ret[2] = app.ActiveDocument.GetVariable("userr1");

            app.ActiveDocument.SendCommand("(setq e (assoc 14 (entget (Handent \"" + handle + "\"))))\n");
            app.ActiveDocument.SendCommand("(setvar \"userr1\" (cadr e))\n");
            ret[3] = app.ActiveDocument.GetVariable("userr1");
            app.ActiveDocument.SendCommand("(setvar \"userr1\" (caddr e))\n");
            ret[4] = app.ActiveDocument.GetVariable("userr1");
            app.ActiveDocument.SendCommand("(setvar \"userr1\" (cadddr e))\n");
            ret[5] = app.ActiveDocument.GetVariable("userr1");
            for (int i = 0; i < 6; i++)
            {
                ret[i] = MathUtil.Round(ret[i]);
            }
            return ret;
        }

        /// <summary>
        /// Same LISP round trip for groups 10 and 11; AddDimRotated uses the first of these points,
        /// indices 0 to 2, as the text position.
        /// </summary>
        private double[] GetRotatedTextPoint(CyvovelDimRotated rotate)
        {
            double[] ret = new double[6];
            string handle = rotate.Handle;
            app.ActiveDocument.SendCommand("(setq e (assoc 10 (entget (Handent \"" + handle + "\"))))\n");
            app.ActiveDocument.SendCommand("(setvar \"userr1\" (cadr e))\n");
            ret[0] = app.ActiveDocument.GetVariable("userr1");
            app.ActiveDocument.SendCommand("(setvar \"userr1\" (caddr e))\n");
            ret[1] = app.ActiveDocument.GetVariable("userr1");
            app.ActiveDocument.SendCommand("(setvar \"userr1\" (cadddr e))\n");
            ret[2] = app.ActiveDocument.GetVariable("userr1");

            app.ActiveDocument.SendCommand("(setq e (assoc 11 (entget (Handent \"" + handle + "\"))))\n");
            app.ActiveDocument.SendCommand("(setvar \"userr1\" (cadr e))\n");
            ret[3] = app.ActiveDocument.GetVariable("userr1");
            app.ActiveDocument.SendCommand("(setvar \"userr1\" (caddr e))\n");
            ret[4] = app.ActiveDocument.GetVariable("userr1");
            app.ActiveDocument.SendCommand("(setvar \"userr1\" (cadddr e))\n");
            ret[5] = app.ActiveDocument.GetVariable("userr1");
            for (int i = 0; i < 6; i++)
            {
                ret[i] = MathUtil.Round(ret[i]);
            }
            return ret;
        }

        private double GetRotatedAngle(CyvovelDimRotated rotate)
        {
            string handle = rotate.Handle;
            app.ActiveDocument.SendCommand("(setq e (assoc 50 (entget (Handent \"" + handle + "\"))))\n");
            // Group 50 holds a single value, so cdr takes it directly instead of cadr.
            app.ActiveDocument.SendCommand("(setvar \"userr1\" (cdr e))\n");
            return MathUtil.Round(app.ActiveDocument.GetVariable("userr1"));
        }

        private double[] GetRadialPoint(CyvovelDimRadial radial)
        {
            double[] ret = new double[3];
            string handle = radial.Handle;
            app.ActiveDocument.SendCommand("(setq e (assoc 10 (entget (Handent \"" + handle + "\"))))\n");
            app.ActiveDocument.SendCommand("(setvar \"userr1\" (cadr e))\n");
            ret[0] = app.ActiveDocument.GetVariable("userr1");
            app.ActiveDocument.SendCommand("(setvar \"userr1\" (caddr e))\n");
            ret[1] = app.ActiveDocument.GetVariable("userr1");
            app.ActiveDocument.SendCommand("(setvar \"userr1\" (cadddr e))\n");
            ret[2] = app.ActiveDocument.GetVariable("userr1");
            for (int i = 0; i < 3; i++)
            {
                ret[i] = MathUtil.Round(ret[i]);
            }
            return ret;
        }

        /// <summary>
        /// Reads the group 10 and group 15 points and averages them into indices 0 to 2, which
        /// callers match against circle center rows. Only those three are rounded; indices 3 to 5
        /// keep raw values that callers do not read.
        /// </summary>
        private double[] GetDiametricPoint(CyvovelDimDiametric diametric)
        {
            double[] ret = new double[6];
            string handle = diametric.Handle;
            app.ActiveDocument.SendCommand("(setq e (assoc 10 (entget (Handent \"" + handle + "\"))))\n");
            app.ActiveDocument.SendCommand("(setvar \"userr1\" (cadr e))\n");
            ret[0] = app.ActiveDocument.GetVariable("userr1");
            app.ActiveDocument.SendCommand("(setvar \"userr1\" (caddr e))\n");
            ret[1] = app.ActiveDocument.GetVariable("userr1");
            app.ActiveDocument.SendCommand("(setvar \"userr1\" (cadddr e))\n");
            ret[2] = app.ActiveDocument.GetVariable("userr1");

            app.ActiveDocument.SendCommand("(setq e (assoc 15 (entget (Handent \"" + handle + "\"))))\n");
            app.ActiveDocument.SendCommand("(setvar \"userr1\" (cadr e))\n");
            ret[3] = app.ActiveDocument.GetVariable("userr1");
            app.ActiveDocument.SendCommand("(setvar \"userr1\" (caddr e))\n");
            ret[4] = app.ActiveDocument.GetVariable("userr1");
            app.ActiveDocument.SendCommand("(setvar \"userr1\" (cadddr e))\n");
            ret[5] = app.ActiveDocument.GetVariable("userr1");
            for (int i = 0; i < 3; i++)
            {
                ret[i] = (ret[i] + ret[i + 3]) / 2;
            }
            for (int i = 0; i < 3; i++)
            {
                ret[i] = MathUtil.Round(ret[i]);
            }
            return ret;
        }

        /// <summary>
        /// Reads the single group 42 value; AddDimRadial compares it exactly with the parsed radius
        /// parameters, so it is rounded the same way.
        /// </summary>
        private double GetRadialLength(CyvovelDimRadial radial)
        {
            string handle = radial.Handle;
            app.ActiveDocument.SendCommand("(setq e (assoc 42 (entget (Handent \"" + handle + "\"))))\n");
            app.ActiveDocument.SendCommand("(setvar \"userr1\" (cdr e))\n");
            return MathUtil.Round(app.ActiveDocument.GetVariable("userr1"));
        }

        private double GetDiametricLength(CyvovelDimDiametric diametric)
        {
            string handle = diametric.Handle;
            app.ActiveDocument.SendCommand("(setq e (assoc 42 (entget (Handent \"" + handle + "\"))))\n");
            app.ActiveDocument.SendCommand("(setvar \"userr1\" (cdr e))\n");
            return MathUtil.Round(app.ActiveDocument.GetVariable("userr1"));
        }
        #endregion
        #region 实体位置计算

        /// <summary>
        /// Omitted points default to the origin, so passing only FromPoint moves the selection to
        /// the origin and passing only ToPoint moves it back.
        /// </summary>
        private void MoveEnt(CyvovelSelectionSet sset,double[] FromPoint = null, double[] ToPoint = null)
        {
            FromPoint = FromPoint?? new double[3];
            ToPoint = ToPoint?? new double[3];
            for (int i = 0; i < sset.Count; i++)
            {
                sset.Item(i).Move(FromPoint, ToPoint);
            }
        }
        #endregion
    }
}
