/*
 * Loads one part's rows from an SQLite file into typed DataTables when the object is built.
 * Callers then append points, parameters, drawing entities, dimensions and views in memory.
 * Nothing reaches the file until Update writes every table through its table adapter, using one
 * connection and one transaction. Each public entity adder first creates a generic entity row with
 * AddEntity, then a type-specific row keyed by the returned EntityID. Dimension adders also add a
 * text row and a style row under the same EntityID. New rows read their own ID column right after
 * NewRow, before they join their table, and use it for names, Position and sort fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

using Welmedor.PartBuilder.Data;
using Welmedor.PartBuilder.Data.Controller;
using DataSetModelTableAdapters = Welmedor.PartBuilder.Data.DataSetModelTableAdapters;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Import
{
    /// <summary>
    /// One instance serves one part: every added row gets partRow.PartID, and all tables are filled
    /// for that part and file path.
    /// </summary>
    internal class SPBUtil
    {
        /// <summary>
        /// Used both for every load in the constructor and to build the connection string in
        /// Update, so loads and writes go to the same file.
        /// </summary>
        private readonly string fileNameSPB;
        private readonly ZWPartsRow partRow;
        private readonly ZWEntityTypesDataTable dtEntityTypes;
        private readonly ZWLayerDataTable dtLayer;
        /// <summary>
        /// Maps layer name to LayerID and is filled once in the constructor. With duplicate layer
        /// names the last one wins. AddEntity falls back to the entity type's default layer when a
        /// name is missing.
        /// </summary>
        private Dictionary<string, int> dicLayer = new Dictionary<string, int>();
        private ZWPartInputParasDataTable dtInputPara;
        private ZWParaValueDataTable dtParaValue;
        private ZWPartStructureParasDataTable dtStructPara;
        private ZWPartPointsDataTable dtPoints;
        private ZWPartEntitiesDataTable dtEntities;
        private ZWEnt_LineDataTable dtLine;
        private ZWEnt_CircleDataTable dtCircle;
        private ZWEnt_2dPolylineDataTable dtPolyline;
        private ZWEnt_ArcDataTable dtArc;
        private ZWPartPointIdListDataTable dtPointIdList;
        private ZWEnt_DimRotatedDataTable dtDimRotated;
        private ZWEnt_DimRadialDataTable dtDimRadial;
        private ZWEnt_DimDiametricDataTable dtDimDiametric;
        private ZWEnt_DimCommonTextDataTable dtDimCommonText;
        private ZWEnt_DimCommonStyleDataTable dtDimCommonStyle;
        private ZWPartViewsDataTable dtViews;
        private ZWPartViewEntitiesDataTable dtViewEntities;
        public const string DimLayer = "DIM_PARTBUILDER";

        /// <summary>
        /// 转移点数据，如果不存在，则生成一个
        /// </summary>
        public double[] MovePoint
        {
            // Reads the second point row (index 1) and parses its three expression strings.
            // double.Parse throws if an expression is not a plain number. With zero or one point
            // rows it returns the origin.
            get
            {
                if (dtPoints.Count > 1)
                    return new double[] { double.Parse(dtPoints[1].PXParaExp), double.Parse(dtPoints[1].PYParaExp), double.Parse(dtPoints[1].PZParaExp) };
                return new double[3] { 0, 0, 0 };
            }
            // Acts only when exactly one point exists. The new point then lands at index 1, the
            // same row the getter reads, and its PointType is set to 0. With any other count the
            // assignment is ignored.
            set
            {
                if (dtPoints.Count == 1)
                {
                    AddPoint(value);
                    dtPoints[1].PointType = 0;
                }
            }
        }

        /// <summary>
        /// Parameter names taken once in the constructor. AddOriginalPara does not append to this
        /// list.
        /// </summary>
        public List<string> AllInputPara { get; set; }

        public SPBUtil(string fileNameSPB, ZWPartsRow partRow)
        {
            this.fileNameSPB = fileNameSPB;
            this.partRow = partRow;
            var partID = partRow.PartID;


            // Entity types and layers are requested by file path alone; the other tables are
            // requested by part, through partRow or partID.
            dtEntityTypes = SPBHelper.GetEntityType(fileNameSPB);
            dtLayer = SPBHelper.GetLayer(fileNameSPB);
            dtInputPara = SPBHelper.GetPartInputPara(fileNameSPB, partRow);
            dtParaValue = SPBHelper.GetParaValueByPartId(fileNameSPB, partRow.PartID);
            dtStructPara = SPBHelper.GetPartStructPara(fileNameSPB, partRow);
            dtPoints = SPBHelper.GetPartPoints(fileNameSPB, partID);
            dtEntities = SPBHelper.GetPartEntity(fileNameSPB, partID);
            dtLine = SPBHelper.GetEntityLine(fileNameSPB, partID);
            dtCircle = SPBHelper.GetEntCircle(fileNameSPB, partID);
            dtPolyline = SPBHelper.GetEnt2dPolyline(fileNameSPB, partID);
            dtPointIdList = SPBHelper.GetListPointID(fileNameSPB, partID);
            dtArc = SPBHelper.GetEntArc(fileNameSPB, partID);
            dtDimRotated = SPBHelper.GetDimRotatedPointID(fileNameSPB, partID);
            dtDimRadial = SPBHelper.GetEntDimRadial(fileNameSPB, partID);
            dtDimDiametric = SPBHelper.GetEntDimDiametric(fileNameSPB, partID);
            dtDimCommonText = SPBHelper.GetEntDimText(fileNameSPB, partID);
            dtDimCommonStyle = SPBHelper.GetEntDimStyle(fileNameSPB, partID);
            dtViews = SPBHelper.GetPartViews(fileNameSPB, partID);
            dtViewEntities = SPBHelper.GetPartViewEntity(fileNameSPB, partID);
            AllInputPara = dtInputPara.AsEnumerable().Select(r => r.Field<string>("ParaName")).ToList();
            foreach (var layer in dtLayer)
            {
                // Indexer assignment, not Add, so a repeated layer name overwrites instead of
                // throwing.
                dicLayer[layer.Name] = layer.LayerID;
            }
        }

        /// <summary>
        /// 更新所有改动
        /// </summary>
        public void Update()
        {
            // All 17 write steps share this connection. Any exception rolls back and is rethrown
            // unchanged, and Commit runs only after every step has completed.
            using (var connect = new SQLiteConnection("Data Source=" + fileNameSPB + ";"))
            {
                connect.Open();
                using (var transaction = connect.BeginTransaction())
                {
                    try
                    {
                        // Parameters and points are written before entities, entities before their
                        // type-specific and dimension rows, and views before view-entity links.
                        // Tables whose rows refer to others by ID come after them.
                        UpdateInputParas(connect);
                        UpdatePartInputParaValue(connect);
                        UpdateStructureParas(connect);
                        UpdatePoints(connect);
                        UpdateEntities(connect);
                        UpdateLine(connect);
                        UpdateCircle(connect);
                        Update2dPolyline(connect);
                        UpdatePartPointsList(connect);
                        UpdateArc(connect);
                        UpdateDimRotated(connect);
                        UpdateDimRadial(connect);
                        UpdateDimDiametric(connect);
                        UpdateDimText(connect);
                        UpdateDimStyle(connect);
                        UpdatePartViews(connect);
                        UpdateViewEntity(connect);
                    }
                    catch (Exception)
                    {
                        transaction.Rollback();
                        throw;
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Every Update* method follows this pattern: a new table adapter is bound to the shared
        /// connection, and Update sends the table's pending inserted, changed and deleted rows.
        /// </summary>
        private void UpdateStructureParas(SQLiteConnection connect)
        {
            var adapter = new DataSetModelTableAdapters.ZWPartStructureParasTableAdapter() { Connection = connect };
            adapter.Update(dtStructPara);
        }

        private void UpdatePoints(SQLiteConnection connect)
        {
            var pointsAdapter = new DataSetModelTableAdapters.ZWPartPointsTableAdapter() { Connection = connect };
            pointsAdapter.Update(dtPoints);
        }

        private void UpdateInputParas(SQLiteConnection connect)
        {
            var paraAdapter = new DataSetModelTableAdapters.ZWPartInputParasTableAdapter() { Connection = connect };
            paraAdapter.Update(dtInputPara);
        }

        private void UpdatePartInputParaValue(SQLiteConnection connect)
        {
            var paraAdapter = new DataSetModelTableAdapters.ZWParaValueTableAdapter() { Connection = connect };
            paraAdapter.Update(dtParaValue);
        }

        private void UpdateEntities(SQLiteConnection connect)
        {
            var adapter = new DataSetModelTableAdapters.ZWPartEntitiesTableAdapter() { Connection = connect };
            adapter.Update(dtEntities);
        }

        private void UpdateLine(SQLiteConnection connect)
        {
            var adapter = new DataSetModelTableAdapters.ZWEnt_LineTableAdapter()
            {
                Connection = connect
            };
            adapter.Update(dtLine);
        }

        private void UpdateCircle(SQLiteConnection connect)
        {
            var adapter = new DataSetModelTableAdapters.ZWEnt_CircleTableAdapter()
            {
                Connection = connect
            };
            adapter.Update(dtCircle);
        }

        private void Update2dPolyline(SQLiteConnection connect)
        {
            var adapter = new DataSetModelTableAdapters.ZWEnt_2dPolylineTableAdapter()
            {
                Connection = connect
            };
            adapter.Update(dtPolyline);
        }

        private void UpdatePartPointsList(SQLiteConnection connect)
        {
            var adapter = new DataSetModelTableAdapters.ZWPartPointIdListTableAdapter()
            {
                Connection = connect
            };
            adapter.Update(dtPointIdList);
        }

        private void UpdateArc(SQLiteConnection connect)
        {
            var adapter = new DataSetModelTableAdapters.ZWEnt_ArcTableAdapter()
            {
                Connection = connect
            };
            adapter.Update(dtArc);
        }


        private void UpdateDimRotated(SQLiteConnection connect)
        {
            var adapter = new DataSetModelTableAdapters.ZWEnt_DimRotatedTableAdapter()
            {
                Connection = connect
            };
            adapter.Update(dtDimRotated);
        }

        private void UpdateDimRadial(SQLiteConnection connect)
        {
            var adapter = new DataSetModelTableAdapters.ZWEnt_DimRadialTableAdapter()
            {
                Connection = connect
            };
            adapter.Update(dtDimRadial);
        }

        private void UpdateDimDiametric(SQLiteConnection connect)
        {
            var adapter = new DataSetModelTableAdapters.ZWEnt_DimDiametricTableAdapter()
            {
                Connection = connect
            };
            adapter.Update(dtDimDiametric);
        }

        private void UpdateDimText(SQLiteConnection connect)
        {
            var adapter = new DataSetModelTableAdapters.ZWEnt_DimCommonTextTableAdapter()
            {
                Connection = connect
            };
            adapter.Update(dtDimCommonText);
        }

        private void UpdateDimStyle(SQLiteConnection connect)
        {
            var adapter = new DataSetModelTableAdapters.ZWEnt_DimCommonStyleTableAdapter()
            {
                Connection = connect
            };
            adapter.Update(dtDimCommonStyle);
        }

        private void UpdatePartViews(SQLiteConnection connect)
        {
            var adapter = new DataSetModelTableAdapters.ZWPartViewsTableAdapter()
            {
                Connection = connect
            };
            adapter.Update(dtViews);
        }


        private void UpdateViewEntity(SQLiteConnection connect)
        {
            var adapter = new DataSetModelTableAdapters.ZWPartViewEntitiesTableAdapter()
            {
                Connection = connect
            };
            adapter.Update(dtViewEntities);
        }

        /// <summary>
        /// 添加点
        /// </summary>
        /// <param name="Pt">点数据</param>
        /// <returns></returns>
        public ZWPartPointsRow AddPoint(double[] Pt)
        {
            // The name is built from the new row's PointID minus 2, so PointID 5 gives "P3". Pt
            // must hold at least three values, or indexing throws. Coordinates are stored as text
            // via ToString, which is the form MovePoint parses back.
            var row = dtPoints.NewZWPartPointsRow();
            row.PartID = partRow.PartID;
            row.Name = "P" + (row.PointID - 2);
            row.PXParaExp = Pt[0].ToString();
            row.PYParaExp = Pt[1].ToString();
            row.PZParaExp = Pt[2].ToString();
            // Position and CalculateSortID both copy the PointID, so points keep their creation
            // order.
            row.Position = row.PointID;
            row.Description = "";
            row.TagStr = "";
            row.NodeID = 0;
            row.CalculateSortID = row.PointID;
            row.PTParaExp = "";
            // The ID fields above were read before this add; the row joins the table only here.
            dtPoints.Rows.Add(row);
            return row;
        }

        /// <summary>
        /// 添加直线
        /// </summary>
        /// <param name="startRow"></param>
        /// <param name="endRow"></param>
        /// <param name="layerName"></param>
        /// <returns></returns>
        public ZWEnt_LineRow AddLine(ZWPartPointsRow startRow, ZWPartPointsRow endRow, string layerName)
        {
            // The entity is named after its end points, for example "P1-P2". Shape entities pass
            // flag 1, while dimension adders pass 2.
            int entId = AddEntity(EntityTypeEnum.Line, startRow.Name + "-" + endRow.Name, layerName, 1);
            return AddLine(startRow, endRow, entId);
        }

        /// <summary>
        /// 添加圆
        /// </summary>
        /// <param name="centerRow"></param>
        /// <param name="radiusRow"></param>
        /// <param name="layerName"></param>
        /// <returns></returns>
        public ZWEnt_CircleRow AddCircle(ZWPartPointsRow centerRow, ZWPartStructureParasRow radiusRow, string layerName)
        {
            // The circle entity is named after its radius parameter, and its radius is stored as
            // that parameter's StructureID, not a number.
            int entId = AddEntity(EntityTypeEnum.Circle, radiusRow.Name, layerName, 1);
            return AddCircle(centerRow, radiusRow, entId);
        }

        public ZWEnt_2dPolylineRow AddPolyline(List<ZWPartPointsRow> points, bool closed, string layerName)
        {
            // First() and Last() throw on an empty list, so at least one point is required. A
            // one-point list gives a name such as "P1-P1".
            int entId = AddEntity(EntityTypeEnum.Polyline2D, points.First().Name + "-" + points.Last().Name, layerName, 1);
            return AddPolyline(points, closed, entId);
        }

        public ZWEnt_ArcRow AddArc(ZWPartPointsRow startRow, ZWPartPointsRow endRow, ZWPartPointsRow pointRow,
            string layerName)
        {
            // The third point is passed on as the arc's center point.
            int entId = AddEntity(EntityTypeEnum.Arc, startRow.Name + "-" + endRow.Name, layerName, 1);
            return AddArc(startRow, endRow, pointRow, entId);
        }

        /// <summary>
        /// One value row per parameter with RowID fixed at 1. A null str is stored as an empty
        /// string, and real is kept here rather than on the parameter row.
        /// </summary>
        private void AddPartInputParaValue(string fileNameSPB, ZWPartInputParasRow inputParaRow, double real = 0,
            string str = null)
        {
            var paraValRow = dtParaValue.NewZWParaValueRow();
            paraValRow.PartID = inputParaRow.PartID;
            paraValRow.ParaID = inputParaRow.ParaID;
            paraValRow.RowID = 1;
            paraValRow.StrValue = str ?? String.Empty;
            paraValRow.RealValue = real;
            dtParaValue.AddZWParaValueRow(paraValRow);
        }


        /// <summary>
        /// 添加原始参数
        /// </summary>
        /// <param name="paraName"></param>
        /// <param name="real"></param>
        /// <returns></returns>
        public ZWPartInputParasRow AddOriginalPara(string paraName, double real)
        {
            // The parameter row keeps RealValue 0; the given value goes into a separate ParaValue
            // row created after the parameter is added, which carries its PartID and ParaID.
            var paraRow = dtInputPara.NewZWPartInputParasRow();
            paraRow.PartID = partRow.PartID;
            paraRow.ParaName = paraName;
            paraRow.ParaType = 0;
            paraRow.Position = paraRow.ParaID;
            paraRow.Visible = 1;
            paraRow.IsKey = 0;
            paraRow.StrValue = String.Empty;
            paraRow.RealValue = 0;
            paraRow.FatherParaID = 0;
            paraRow.Description = string.Empty;
            paraRow.TagStr = String.Empty;
            dtInputPara.AddZWPartInputParasRow(paraRow);
            AddPartInputParaValue(fileNameSPB, paraRow, real);
            return paraRow;
        }

        /// <summary>
        /// 添加结构参数
        /// </summary>
        /// <param name="expr"></param>
        /// <returns></returns>
        public ZWPartStructureParasRow AddStructPara(string expr)
        {
            // The name comes from the new StructureID, so StructureID 7 gives "para7". expr is
            // stored as given, with IsExpression 0.
            var row = dtStructPara.NewZWPartStructureParasRow();
            row.PartID = partRow.PartID;
            row.Name = "para" + row.StructureID;
            row.Expression = expr;
            row.Position = row.StructureID;
            row.Visible = 1;
            row.IsExpression = 0;
            row.Description = string.Empty;
            row.TagStr = string.Empty;
            row.NodeID = 1;
            row.CalculateSortID = row.StructureID;
            dtStructPara.AddZWPartStructureParasRow(row);
            return row;
        }

        /// <summary>
        /// 添加视图
        /// </summary>
        /// <param name="viewPoint"></param>
        /// <param name="entIds"></param>
        public void AddView(int viewPoint, List<int> entIds)
        {
            // Creates the view first so its ID can be linked to each entity ID. An empty list
            // leaves a view with no entities, and a repeated ID adds a repeated link.
            var viewId = AddView(viewPoint);
            foreach (var id in entIds)
            {
                AddViewEntity(id, viewId);
            }
        }

        private int AddEntity(EntityTypeEnum entityType, string entityName, string layerName, int entFlag = 1)
        {
            // Indexing [0] throws if the entity type table has no row for this enum value.
            var typeRow = dtEntityTypes.Select($"EntityType = {(int)entityType}")[0] as ZWEntityTypesRow;
            var row = dtEntities.NewZWPartEntitiesRow();
            row.PartID = partRow.PartID;
            row.Name = entityName;
            row.EntityType = typeRow.EntityType;
            row.Position = row.EntityID;
            row.FilterExp = "1";
            row.IsAssist = 0;
            row.IsMatchProp = 0;
            // An unknown layer name, or one not in the file, falls back to the type row's
            // EntityLayer; the Description is also copied from the type row.
            row.LayerID = dicLayer.ContainsKey(layerName) ? dicLayer[layerName] : typeRow.EntityLayer;
            row.Description = typeRow.Description;
            row.NodeID = 0;
            row.EntityFlag = entFlag;
            dtEntities.Rows.Add(row);
            // Callers use this ID to key the type-specific, text, style and view rows of the same
            // entity.
            return row.EntityID;
        }

        private ZWEnt_LineRow AddLine(ZWPartPointsRow startRow, ZWPartPointsRow endRow, int entId)
        {
            var row = dtLine.NewZWEnt_LineRow();
            row.PartID = partRow.PartID;
            row.EntityID = entId;
            // A line stores point IDs, not coordinates, so its geometry follows the point rows.
            row.StartPoint = startRow.PointID;
            row.EndPoint = endRow.PointID;
            dtLine.AddZWEnt_LineRow(row);
            return row;
        }

        private ZWEnt_CircleRow AddCircle(ZWPartPointsRow centerRow, ZWPartStructureParasRow radiusRow, int entId)
        {
            var row = dtCircle.NewZWEnt_CircleRow();
            row.PartID = partRow.PartID;
            row.EntityID = entId;
            // FirstPoint, SecondPoint and Type get the same fixed values on every call; only
            // center and radius vary.
            row.CenterPoint = centerRow.PointID;
            row.Radius = radiusRow.StructureID;
            row.FirstPoint = 1;
            row.SecondPoint = 1;
            row.Type = 0;
            dtCircle.AddZWEnt_CircleRow(row);
            return row;
        }

        private ZWEnt_2dPolylineRow AddPolyline(List<ZWPartPointsRow> points, bool closed, int entId)
        {
            var row = dtPolyline.NewZWEnt_2dPolylineRow();
            row.PartID = partRow.PartID;
            row.EntityID = entId;
            row.PlineType = 0;
            // PointListID is 0 here and is copied into each list row by AddPointIdList, so list
            // rows for different polylines differ only by EntityID.
            row.PointListID = 0;
            row.ConstantWidth = 0;
            row.isClosed = closed ? 1 : 0;
            dtPolyline.AddZWEnt_2dPolylineRow(row);
            // Runs after the polyline row is added, because it reads that row's PointListID.
            AddPointIdList(points, entId, row);
            return row;
        }

        private ZWEnt_ArcRow AddArc(ZWPartPointsRow startRow, ZWPartPointsRow endRow, ZWPartPointsRow centerRow,
            int entId)
        {
            var row = dtArc.NewZWEnt_ArcRow();
            row.PartID = partRow.PartID;
            row.EntityID = entId;
            row.CenterPoint = centerRow.PointID;
            // Radius, StartAngle and EndAngle are fixed values on every call; the arc is placed
            // only by its start, end and center point IDs.
            row.Radius = 0;
            row.StartAngle = 1;
            row.EndAngle = 1;
            row.StartPoint = startRow.PointID;
            row.EndPoint = endRow.PointID;
            row.Type = 0;
            dtArc.AddZWEnt_ArcRow(row);
            return row;
        }

        private int AddView(int viewPoint)
        {
            var row = dtViews.NewZWPartViewsRow();
            row.PartID = partRow.PartID;
            // The name comes from the new view ID, so PartViewID 3 gives "View3". BasePoint stores
            // viewPoint as given.
            row.PartViewName = "View" + row.PartViewID;
            row.Position = row.PartViewID;
            row.Description = String.Empty;
            row.BasePoint = viewPoint;
            row.ViewPic = null;
            row.OutOption = 0;
            row.ViewStatus = 1;
            row.TagStr = String.Empty;
            dtViews.AddZWPartViewsRow(row);
            return row.PartViewID;
        }

        private void AddViewEntity(int entId, int viewId)
        {
            var row = dtViewEntities.NewZWPartViewEntitiesRow();
            row.PartID = partRow.PartID;
            row.EntityID = entId;
            row.PartViewID = viewId;
            dtViewEntities.AddZWPartViewEntitiesRow(row);
        }

        private void AddPointIdList(List<ZWPartPointsRow> points, int entId, ZWEnt_2dPolylineRow dr2dPolyline)
        {
            for (int i = 0; i < points.Count; i++)
            {
                var row = dtPointIdList.NewZWPartPointIdListRow();
                row.PartID = partRow.PartID;
                row.EntityID = entId;
                row.PointListID = dr2dPolyline.PointListID;
                row.PointID = points[i].PointID;
                // Position is 1-based in list order: points [A, B, C] get 1, 2, 3.
                row.Position = i + 1;
                dtPointIdList.AddZWPartPointIdListRow(row);
            }
        }

        /// <summary>
        /// 添加可转向线性标注
        /// </summary>
        /// <param name="startRow"></param>
        /// <param name="endRow"></param>
        /// <param name="lineRow"></param>
        /// <returns></returns>
        public ZWEnt_DimRotatedRow AddDimRotated(ZWPartPointsRow startRow, ZWPartPointsRow endRow, ZWPartPointsRow lineRow, string layerName, int rotation)
        {
            // Dimensions use entity flag 2, unlike the shape adders. rotation is stored unchanged
            // on the rotated-dimension row.
            var entId = AddEntity(EntityTypeEnum.DimRotated, startRow.Name + "-" + endRow.Name, layerName, 2);
            return AddDimRotated(startRow, endRow, lineRow, entId, rotation);
        }

        /// <summary>
        /// 添加可转向线性标尺
        /// </summary>
        /// <param name="startRow"></param>
        /// <param name="endRow"></param>
        /// <param name="lineRow"></param>
        /// <param name="entId"></param>
        private ZWEnt_DimRotatedRow AddDimRotated(ZWPartPointsRow startRow, ZWPartPointsRow endRow, ZWPartPointsRow lineRow, int entId, int rotation)
        {
            var row = dtDimRotated.NewZWEnt_DimRotatedRow();
            row.PartID = partRow.PartID;
            row.EntityID = entId;
            row.ExtLine1Point = startRow.PointID;
            row.ExtLine2Point = endRow.PointID;
            row.DimLinePoint = lineRow.PointID;
            row.Rotation = rotation;
            dtDimRotated.AddZWEnt_DimRotatedRow(row);
            // A rotated dimension always gets text position 1, whereas radial and diametric
            // dimensions pass their text point's ID.
            AddDimText(entId, 1);
            AddDimStyle(entId, DIMTEXTTYPE.LENGTH_TEXT);
            return row;
        }

        /// <summary>
        /// 添加半径标注
        /// </summary>
        /// <param name="centerRow"></param>
        /// <param name="radiusRow"></param>
        /// <param name="textRow"></param>
        /// <returns></returns>
        public ZWEnt_DimRadialRow AddDimRadial(ZWPartPointsRow centerRow, ZWPartStructureParasRow radiusRow,
            ZWPartPointsRow textRow, string layerName)
        {
            // Named from the center point and radius parameter, for example "P1-para7".
            var entId = AddEntity(EntityTypeEnum.DimRadial, centerRow.Name + "-" + radiusRow.Name, layerName, 2);
            return AddDimRadial(centerRow, radiusRow, textRow, entId);
        }

        /// <summary>
        /// 添加半径标注
        /// </summary>
        /// <param name="centerRow"></param>
        /// <param name="radiusRow"></param>
        /// <param name="textRow"></param>
        /// <param name="entId"></param>
        private ZWEnt_DimRadialRow AddDimRadial(ZWPartPointsRow centerRow, ZWPartStructureParasRow radiusRow,
            ZWPartPointsRow textRow, int entId)
        {
            var row = dtDimRadial.NewZWEnt_DimRadialRow();
            row.PartID = partRow.PartID;
            row.EntityID = entId;
            row.CenterPoint = centerRow.PointID;
            row.Radius = radiusRow.StructureID;
            dtDimRadial.AddZWEnt_DimRadialRow(row);
            // TextPosition here holds the text point's PointID, not the fixed 1 used for rotated
            // dimensions.
            AddDimText(entId, textRow.PointID);
            AddDimStyle(entId, DIMTEXTTYPE.RADIAL_TEXT);
            return row;
        }

        /// <summary>
        /// 添加直径标注
        /// </summary>
        /// <param name="centerRow"></param>
        /// <param name="radiusRow"></param>
        /// <param name="textRow"></param>
        /// <returns></returns>
        public ZWEnt_DimDiametricRow AddDimDiametric(ZWPartPointsRow centerRow, ZWPartStructureParasRow radiusRow,
            ZWPartPointsRow textRow, string layerName)
        {
            // Like the radial adder, but the style row gets DIAMETTRIC_TEXT.
            var entId = AddEntity(EntityTypeEnum.DimDiametric, centerRow.Name + "-" + radiusRow.Name, layerName, 2);
            return AddDimDiametric(centerRow, radiusRow, textRow, entId);
        }

        /// <summary>
        /// 添加直径标注
        /// </summary>
        /// <param name="centerRow"></param>
        /// <param name="radiusRow"></param>
        /// <param name="textRow"></param>
        /// <param name="entId"></param>
        private ZWEnt_DimDiametricRow AddDimDiametric(ZWPartPointsRow centerRow, ZWPartStructureParasRow radiusRow,
            ZWPartPointsRow textRow, int entId)
        {
            var row = dtDimDiametric.NewZWEnt_DimDiametricRow();
            row.PartID = partRow.PartID;
            row.EntityID = entId;
            row.CenterPoint = centerRow.PointID;
            row.Radius = radiusRow.StructureID;
            dtDimDiametric.AddZWEnt_DimDiametricRow(row);
            AddDimText(entId, textRow.PointID);
            AddDimStyle(entId, DIMTEXTTYPE.DIAMETTRIC_TEXT);
            return row;
        }

        /// <summary>
        /// Every dimension text row gets the same fixed field values; only EntityID and
        /// TextPosition vary per call.
        /// </summary>
        private ZWEnt_DimCommonTextRow AddDimText(int entId, int textPosition = 1)
        {
            var row = dtDimCommonText.NewZWEnt_DimCommonTextRow();
            row.PartID = partRow.PartID;
            row.EntityID = entId;
            row.TextPosition = textPosition;
            row.TextString = "<>";
            row.isExpression = 0;
            row.isRotateText = 0;
            row.TextRotation = 0;
            row.isHaveTolNo = 0;
            row.str_DimTolNo = String.Empty;
            row.isHaveTolVal = 0;
            row.fTopTol = 0;
            row.fBottomTol = 0;
            row.isHaveFollow = 0;
            row.str_DimFollow = String.Empty;
            row.str_DimFront = string.Empty;
            row.str_TolUnit = string.Empty;
            row.isRectText = 0;
            row.dimdec = 2;
            dtDimCommonText.AddZWEnt_DimCommonTextRow(row);
            return row;
        }

        /// <summary>
        /// Only DimType differs between dimension kinds, taken from the enum's integer value; every
        /// other style field is fixed for every call.
        /// </summary>
        private ZWEnt_DimCommonStyleRow AddDimStyle(int entId, DIMTEXTTYPE dimType = DIMTEXTTYPE.LENGTH_TEXT)
        {
            var row = dtDimCommonStyle.NewZWEnt_DimCommonStyleRow();
            row.PartID = partRow.PartID;
            row.EntityID = entId;
            row.DimType = (int)dimType;
            row.iOutIndex = 1;
            row.iInIndex = 0;
            row.isHasLAngle = 0;
            row.dLAngle = 0;
            row.DimJust = 0;
            row.DimDad = 1;
            row.HasFirstArr = 1;
            row.HasSecondArr = 1;
            row.HasFirstLine = 1;
            row.HasSecondLine = 1;
            dtDimCommonStyle.AddZWEnt_DimCommonStyleRow(row);
            return row;
        }
    }
}
