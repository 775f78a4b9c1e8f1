/*
 * Reads and writes part and entity records in an SPB part-library file through typed-dataset table
 * adapters. Each data method builds its own adapter, points that adapter's connection at the given
 * file with GetConnectionString, runs one query, Fill or Update, and returns the result. Nothing
 * is cached between calls, so any method can be called alone and in any order. Entity lookups are
 * keyed by the pair (PartID, EntityID), taken either from a ZWPartEntitiesRow or passed as ints.
 * The GetPartsRow overloads build on GetParts to pick out a single part row. The Update methods
 * push a caller-edited table back to the file.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;

namespace Welmedor.PartBuilder.Data.Controller
{
    public static partial class SPBHelper
    {
        #region -获取配件实体图元数据-

        #region -Polyline2d-

        /// <summary>
        /// Creates a new 2D polyline adapter on every call, so no connection or state is shared
        /// with other calls. The matching rows for (partId, entityId) come back in the table the
        /// query returns. An entity with no stored polyline data gives an empty table, not null.
        /// </summary>
        public static DataSetModel.ZWEnt_2dPolylineDataTable GetEntity2dPolyline(string fileNameSPB, Int32 partId, Int32 entityId)
        {
            DataSetModelTableAdapters.ZWEnt_2dPolylineTableAdapter ZWEnt_2dPolylineTableAdapter = new DataSetModelTableAdapters.ZWEnt_2dPolylineTableAdapter();
            // The connection string is set before the query runs, which makes the adapter read the
            // given SPB file instead of its designer-configured default. The
            // path-to-connection-string rules belong to GetConnectionString, so any change of file
            // format or provider is made there.
            ZWEnt_2dPolylineTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // Arguments go in the order part id, then entity id. Swapping them raises no error,
            // because both are ints; it just queries a different key pair.
            DataSetModel.ZWEnt_2dPolylineDataTable blns = ZWEnt_2dPolylineTableAdapter.GetDataByID(partId, entityId);
            return blns;
        }
        #endregion -Polyline2d-

        #region -Polyline3d-

        /// <summary>
        /// Row-based overload: it reads PartID and EntityID off the entity row and runs the same
        /// query as the int overload below, so both give the same rows for the same ids. A null row
        /// throws when its properties are read, which happens after the adapter is built but before
        /// any query runs.
        /// </summary>
        public static DataSetModel.ZWEnt_3dPolylineDataTable GetEntity3dPolyline(string fileNameSPB, DataSetModel.ZWPartEntitiesRow zWPartEntitiesRow)
        {
            DataSetModelTableAdapters.ZWEnt_3dPolylineTableAdapter ZWEnt_3dPolylineTableAdapter = new DataSetModelTableAdapters.ZWEnt_3dPolylineTableAdapter();
            ZWEnt_3dPolylineTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWEnt_3dPolylineDataTable blns = ZWEnt_3dPolylineTableAdapter.GetDataByID(zWPartEntitiesRow.PartID, zWPartEntitiesRow.EntityID);
            return blns;
        }

        /// <summary>
        /// Int overload, for callers that hold only the ids and no ZWPartEntitiesRow. It builds its
        /// own adapter just as the row overload does.
        /// </summary>
        public static DataSetModel.ZWEnt_3dPolylineDataTable GetEntity3dPolyline(string fileNameSPB, Int32 partId, Int32 entityId)
        {
            DataSetModelTableAdapters.ZWEnt_3dPolylineTableAdapter ZWEnt_3dPolylineTableAdapter = new DataSetModelTableAdapters.ZWEnt_3dPolylineTableAdapter();
            ZWEnt_3dPolylineTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWEnt_3dPolylineDataTable blns = ZWEnt_3dPolylineTableAdapter.GetDataByID(partId, entityId);
            return blns;
        }
        #endregion -Polyline3d-

        #region -Text-

        /// <summary>
        /// Text rows are fetched through the adapter's GetDataByEntID query. Its key is still the
        /// part id and entity id pair, taken from the entity row in the same order as the other
        /// lookups.
        /// </summary>
        public static DataSetModel.ZWEnt_TextDataTable GetEntityText(string fileNameSPB, DataSetModel.ZWPartEntitiesRow zWPartEntitiesRow)
        {
            DataSetModelTableAdapters.ZWEnt_TextTableAdapter ZWEnt_TextTableAdapter = new DataSetModelTableAdapters.ZWEnt_TextTableAdapter();
            ZWEnt_TextTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWEnt_TextDataTable blns = ZWEnt_TextTableAdapter.GetDataByEntID(zWPartEntitiesRow.PartID, zWPartEntitiesRow.EntityID);
            return blns;
        }
        #endregion -Text-

        #region -BlockReference-

        /// <summary>
        /// Block reference rows for one entity, keyed by (PartID, EntityID) from the entity row.
        /// The attribute rows of the reference are read separately by GetEntityBlkRefAtt.
        /// </summary>
        public static DataSetModel.ZWEnt_BlkRefDataTable GetEntityBlkRef(string fileNameSPB, DataSetModel.ZWPartEntitiesRow zWPartEntitiesRow)
        {
            DataSetModelTableAdapters.ZWEnt_BlkRefTableAdapter ZWEnt_BlkRefTableAdapter = new DataSetModelTableAdapters.ZWEnt_BlkRefTableAdapter();
            ZWEnt_BlkRefTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWEnt_BlkRefDataTable blns = ZWEnt_BlkRefTableAdapter.GetDataByID(zWPartEntitiesRow.PartID, zWPartEntitiesRow.EntityID);
            return blns;
        }
        #endregion -BlockReference-

        #region -BlockReference-

        /// <summary>
        /// Needs a third key: blockID narrows the attribute rows to one block within the entity.
        /// The query takes part id, entity id and block id in that order, so all three must come
        /// from the same reference.
        /// </summary>
        public static DataSetModel.ZWEnt_BlkRefAttDataTable GetEntityBlkRefAtt(string fileNameSPB, DataSetModel.ZWPartEntitiesRow zWPartEntitiesRow, int blockID)
        {
            DataSetModelTableAdapters.ZWEnt_BlkRefAttTableAdapter ZWEnt_BlkRefAttTableAdapter = new DataSetModelTableAdapters.ZWEnt_BlkRefAttTableAdapter();
            ZWEnt_BlkRefAttTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWEnt_BlkRefAttDataTable blns = ZWEnt_BlkRefAttTableAdapter.GetDataByID(zWPartEntitiesRow.PartID, zWPartEntitiesRow.EntityID, blockID);
            return blns;
        }
        #endregion -BlockReference-

        #region -Block-

        /// <summary>
        /// Keyed by blockID alone, so the rows are not narrowed to any part or entity. This differs
        /// from GetEntityBlkRefAtt, which needs the full part, entity and block triple.
        /// </summary>
        public static DataSetModel.ZWEnt_BlockAttrDataTable GetEntityBlockAttr(string fileNameSPB, int blockID)
        {
            DataSetModelTableAdapters.ZWEnt_BlockAttrTableAdapter ZWEnt_BlockAttrTableAdapter = new DataSetModelTableAdapters.ZWEnt_BlockAttrTableAdapter();
            ZWEnt_BlockAttrTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWEnt_BlockAttrDataTable blns = ZWEnt_BlockAttrTableAdapter.GetDataByID(blockID);
            return blns;
        }
        #endregion -Block-

        #region -MText-

        /// <summary>
        /// MText rows for the entity, read with the same (PartID, EntityID) pair as the plain Text
        /// lookup. The result comes back in a separate typed table.
        /// </summary>
        public static DataSetModel.ZWEnt_MTextDataTable GetEntityMText(string fileNameSPB, DataSetModel.ZWPartEntitiesRow zWPartEntitiesRow)
        {
            DataSetModelTableAdapters.ZWEnt_MTextTableAdapter ZWEnt_MTextTableAdapter = new DataSetModelTableAdapters.ZWEnt_MTextTableAdapter();
            ZWEnt_MTextTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWEnt_MTextDataTable blns = ZWEnt_MTextTableAdapter.GetDataByID(zWPartEntitiesRow.PartID, zWPartEntitiesRow.EntityID);
            return blns;
        }
        #endregion -MText-

        #region -Hatch-

        /// <summary>
        /// The adapter query here is named GetDataByPartID, yet it takes both PartID and EntityID
        /// from the row, the same pair that every other entity lookup passes.
        /// </summary>
        public static DataSetModel.ZWEnt_HatchDataTable GetEntityHatch(string fileNameSPB, DataSetModel.ZWPartEntitiesRow zWPartEntitiesRow)
        {
            DataSetModelTableAdapters.ZWEnt_HatchTableAdapter ZWEnt_HatchTableAdapter = new DataSetModelTableAdapters.ZWEnt_HatchTableAdapter();
            ZWEnt_HatchTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWEnt_HatchDataTable blns = ZWEnt_HatchTableAdapter.GetDataByPartID(zWPartEntitiesRow.PartID, zWPartEntitiesRow.EntityID);
            return blns;
        }
        #endregion -Hatch-

        #region -DimRotated-

        /// <summary>
        /// The dimension lookups from here on all use the adapter query GetDataByEntityId with
        /// (PartID, EntityID). Each dimension kind has its own table and adapter, so a caller must
        /// already know which kind the entity is.
        /// </summary>
        public static DataSetModel.ZWEnt_DimRotatedDataTable GetEntityDimRotated(string fileNameSPB, DataSetModel.ZWPartEntitiesRow zWPartEntitiesRow)
        {
            DataSetModelTableAdapters.ZWEnt_DimRotatedTableAdapter ZWEnt_DimRotatedTableAdapter = new DataSetModelTableAdapters.ZWEnt_DimRotatedTableAdapter();
            ZWEnt_DimRotatedTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWEnt_DimRotatedDataTable blns = ZWEnt_DimRotatedTableAdapter.GetDataByEntityId(zWPartEntitiesRow.PartID, zWPartEntitiesRow.EntityID);
            return blns;
        }
        #endregion -DimRotated-

        #region -DimAligned-

        /// <summary>
        /// Aligned dimension rows, keyed by the same (PartID, EntityID) pair as the rotated
        /// dimension lookup above.
        /// </summary>
        public static DataSetModel.ZWEnt_DimAlignedDataTable GetEntityDimAligned(string fileNameSPB, DataSetModel.ZWPartEntitiesRow zWPartEntitiesRow)
        {
            DataSetModelTableAdapters.ZWEnt_DimAlignedTableAdapter ZWEnt_DimAlignedTableAdapter = new DataSetModelTableAdapters.ZWEnt_DimAlignedTableAdapter();
            ZWEnt_DimAlignedTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWEnt_DimAlignedDataTable blns = ZWEnt_DimAlignedTableAdapter.GetDataByEntityId(zWPartEntitiesRow.PartID, zWPartEntitiesRow.EntityID);
            return blns;
        }
        #endregion -DimAligned-

        #region -Dim3PointAngular-

        /// <summary>
        /// Three-point angular dimension rows for the entity. The key pair is read from the entity
        /// row.
        /// </summary>
        public static DataSetModel.ZWEnt_Dim3PointAngularDataTable GetEntityDim3PointAngular(string fileNameSPB, DataSetModel.ZWPartEntitiesRow zWPartEntitiesRow)
        {
            DataSetModelTableAdapters.ZWEnt_Dim3PointAngularTableAdapter ZWEnt_Dim3PointAngularTableAdapter = new DataSetModelTableAdapters.ZWEnt_Dim3PointAngularTableAdapter();
            ZWEnt_Dim3PointAngularTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWEnt_Dim3PointAngularDataTable blns = ZWEnt_Dim3PointAngularTableAdapter.GetDataByEntityId(zWPartEntitiesRow.PartID, zWPartEntitiesRow.EntityID);
            return blns;
        }
        #endregion -Dim3PointAngular-

        #region -Dim2LineAngular-

        /// <summary>
        /// Two-line angular dimension rows, taken from a table separate from the three-point
        /// angular lookup.
        /// </summary>
        public static DataSetModel.ZWEnt_Dim2LineAngularDataTable GetEntityDim2LineAngular(string fileNameSPB, DataSetModel.ZWPartEntitiesRow zWPartEntitiesRow)
        {
            DataSetModelTableAdapters.ZWEnt_Dim2LineAngularTableAdapter ZWEnt_Dim2LineAngularTableAdapter = new DataSetModelTableAdapters.ZWEnt_Dim2LineAngularTableAdapter();
            ZWEnt_Dim2LineAngularTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWEnt_Dim2LineAngularDataTable blns = ZWEnt_Dim2LineAngularTableAdapter.GetDataByEntityId(zWPartEntitiesRow.PartID, zWPartEntitiesRow.EntityID);
            return blns;
        }
        #endregion -Dim2LineAngular-

        #region -DimOrdinate-

        /// <summary>
        /// Ordinate dimension rows for the entity, read with a fresh adapter on each call.
        /// </summary>
        public static DataSetModel.ZWEnt_DimOrdinateDataTable GetEntityDimOrdinate(string fileNameSPB, DataSetModel.ZWPartEntitiesRow zWPartEntitiesRow)
        {
            DataSetModelTableAdapters.ZWEnt_DimOrdinateTableAdapter ZWEnt_DimOrdinateTableAdapter = new DataSetModelTableAdapters.ZWEnt_DimOrdinateTableAdapter();
            ZWEnt_DimOrdinateTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWEnt_DimOrdinateDataTable blns = ZWEnt_DimOrdinateTableAdapter.GetDataByEntityId(zWPartEntitiesRow.PartID, zWPartEntitiesRow.EntityID);
            return blns;
        }
        #endregion -DimOrdinate-

        #region -DimDiametric-

        /// <summary>
        /// Diametric dimension rows, keyed by part id and entity id from the row.
        /// </summary>
        public static DataSetModel.ZWEnt_DimDiametricDataTable GetEntityDimDiametric(string fileNameSPB, DataSetModel.ZWPartEntitiesRow zWPartEntitiesRow)
        {
            DataSetModelTableAdapters.ZWEnt_DimDiametricTableAdapter ZWEnt_DimDiametricTableAdapter = new DataSetModelTableAdapters.ZWEnt_DimDiametricTableAdapter();
            ZWEnt_DimDiametricTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWEnt_DimDiametricDataTable blns = ZWEnt_DimDiametricTableAdapter.GetDataByEntityId(zWPartEntitiesRow.PartID, zWPartEntitiesRow.EntityID);
            return blns;
        }
        #endregion -DimDiametric-

        #region -DimRadial-  半径标注

        /// <summary>
        /// Radial dimension rows. The surrounding region label marks this as the radius dimension
        /// lookup.
        /// </summary>
        public static DataSetModel.ZWEnt_DimRadialDataTable GetEntityDimRadial(string fileNameSPB, DataSetModel.ZWPartEntitiesRow zWPartEntitiesRow)
        {
            DataSetModelTableAdapters.ZWEnt_DimRadialTableAdapter ZWEnt_DimRadialTableAdapter = new DataSetModelTableAdapters.ZWEnt_DimRadialTableAdapter();
            ZWEnt_DimRadialTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWEnt_DimRadialDataTable blns = ZWEnt_DimRadialTableAdapter.GetDataByEntityId(zWPartEntitiesRow.PartID, zWPartEntitiesRow.EntityID);
            return blns;
        }
        #endregion -DimRadial- 半径标注

        #region -Dimension-

        /// <summary>
        /// Row-based form of the common dimension text lookup. It runs the same query as the int
        /// overload that follows.
        /// </summary>
        public static DataSetModel.ZWEnt_DimCommonTextDataTable GetEntityDimCommonText(string fileNameSPB, DataSetModel.ZWPartEntitiesRow zWPartEntitiesRow)
        {
            DataSetModelTableAdapters.ZWEnt_DimCommonTextTableAdapter ZWEnt_DimCommonTextTableAdapter = new DataSetModelTableAdapters.ZWEnt_DimCommonTextTableAdapter();
            ZWEnt_DimCommonTextTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWEnt_DimCommonTextDataTable blns = ZWEnt_DimCommonTextTableAdapter.GetDataByEntityId(zWPartEntitiesRow.PartID, zWPartEntitiesRow.EntityID);
            return blns;
        }
        #endregion -Dimension-

        #region -Dimension-

        /// <summary>
        /// Int overload of the common dimension text lookup. It gives the same rows as the
        /// row-based form for equal ids.
        /// </summary>
        public static DataSetModel.ZWEnt_DimCommonTextDataTable GetEntityDimCommonText(string fileNameSPB, int partId, int entityId)
        {
            DataSetModelTableAdapters.ZWEnt_DimCommonTextTableAdapter ZWEnt_DimCommonTextTableAdapter = new DataSetModelTableAdapters.ZWEnt_DimCommonTextTableAdapter();
            ZWEnt_DimCommonTextTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWEnt_DimCommonTextDataTable blns = ZWEnt_DimCommonTextTableAdapter.GetDataByEntityId(partId, entityId);
            return blns;
        }
        #endregion -Dimension-

        #region -DimStyle-

        /// <summary>
        /// Common dimension style rows. This lookup exists only as an int overload, so a caller
        /// holding an entity row must pass row.PartID and row.EntityID itself.
        /// </summary>
        public static DataSetModel.ZWEnt_DimCommonStyleDataTable GetEntityDimCommonStyle(string fileNameSPB, int partId, int entityId)
        {
            DataSetModelTableAdapters.ZWEnt_DimCommonStyleTableAdapter ZWEnt_DimCommonStyleTableAdapter = new DataSetModelTableAdapters.ZWEnt_DimCommonStyleTableAdapter();
            ZWEnt_DimCommonStyleTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWEnt_DimCommonStyleDataTable blns = ZWEnt_DimCommonStyleTableAdapter.GetDataByEntityId(partId, entityId);
            return blns;
        }
        #endregion -DimStyle-

        #region -Trans_Move-

        /// <summary>
        /// The transform lookups from here on each read one transform table keyed by (PartID,
        /// EntityID). A single entity can be checked against each transform table in turn, and the
        /// ones holding no rows return empty tables.
        /// </summary>
        public static DataSetModel.ZWEntTrans_MoveDataTable GetEntityTrans_Move(string fileNameSPB, DataSetModel.ZWPartEntitiesRow zWPartEntitiesRow)
        {
            DataSetModelTableAdapters.ZWEntTrans_MoveTableAdapter ZWEntTrans_MoveTableAdapter = new DataSetModelTableAdapters.ZWEntTrans_MoveTableAdapter();
            ZWEntTrans_MoveTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWEntTrans_MoveDataTable blns = ZWEntTrans_MoveTableAdapter.GetDataByEntityId(zWPartEntitiesRow.PartID, zWPartEntitiesRow.EntityID);
            return blns;
        }
        #endregion -Trans_Move-

        #region -Trans_Mirror-

        /// <summary>
        /// Mirror transform rows for the entity, read through their own adapter.
        /// </summary>
        public static DataSetModel.ZWEntTrans_MirrorDataTable GetEntityTrans_Mirror(string fileNameSPB, DataSetModel.ZWPartEntitiesRow zWPartEntitiesRow)
        {
            DataSetModelTableAdapters.ZWEntTrans_MirrorTableAdapter ZWEntTrans_MirrorTableAdapter = new DataSetModelTableAdapters.ZWEntTrans_MirrorTableAdapter();
            ZWEntTrans_MirrorTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWEntTrans_MirrorDataTable blns = ZWEntTrans_MirrorTableAdapter.GetDataByEntityId(zWPartEntitiesRow.PartID, zWPartEntitiesRow.EntityID);
            return blns;
        }
        #endregion -Trans_Mirror-

        #region -Trans_Rotate-

        /// <summary>
        /// Rotate transform rows, keyed the same way as the move and mirror lookups.
        /// </summary>
        public static DataSetModel.ZWEntTrans_RotateDataTable GetEntityTrans_Rotate(string fileNameSPB, DataSetModel.ZWPartEntitiesRow zWPartEntitiesRow)
        {
            DataSetModelTableAdapters.ZWEntTrans_RotateTableAdapter ZWEntTrans_RotateTableAdapter = new DataSetModelTableAdapters.ZWEntTrans_RotateTableAdapter();
            ZWEntTrans_RotateTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWEntTrans_RotateDataTable blns = ZWEntTrans_RotateTableAdapter.GetDataByEntityId(zWPartEntitiesRow.PartID, zWPartEntitiesRow.EntityID);
            return blns;
        }
        #endregion -Trans_Rotate-

        #region -Trans_PolarArray-

        /// <summary>
        /// Polar array transform rows for the entity.
        /// </summary>
        public static DataSetModel.ZWEntTrans_PolarArrayDataTable GetEntityTrans_PolarArray(string fileNameSPB, DataSetModel.ZWPartEntitiesRow zWPartEntitiesRow)
        {
            DataSetModelTableAdapters.ZWEntTrans_PolarArrayTableAdapter ZWEntTrans_PolarArrayTableAdapter = new DataSetModelTableAdapters.ZWEntTrans_PolarArrayTableAdapter();
            ZWEntTrans_PolarArrayTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWEntTrans_PolarArrayDataTable blns = ZWEntTrans_PolarArrayTableAdapter.GetDataByEntityId(zWPartEntitiesRow.PartID, zWPartEntitiesRow.EntityID);
            return blns;
        }
        #endregion -Trans_PolarArray-

        #region -Trans_RectArray-

        /// <summary>
        /// Rectangular array transform rows, separate from the polar array table.
        /// </summary>
        public static DataSetModel.ZWEntTrans_RectArrayDataTable GetEntityTrans_RectArray(string fileNameSPB, DataSetModel.ZWPartEntitiesRow zWPartEntitiesRow)
        {
            DataSetModelTableAdapters.ZWEntTrans_RectArrayTableAdapter ZWEntTrans_RectArrayTableAdapter = new DataSetModelTableAdapters.ZWEntTrans_RectArrayTableAdapter();
            ZWEntTrans_RectArrayTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWEntTrans_RectArrayDataTable blns = ZWEntTrans_RectArrayTableAdapter.GetDataByEntityId(zWPartEntitiesRow.PartID, zWPartEntitiesRow.EntityID);
            return blns;
        }
        #endregion -Trans_RectArray-

        #region -BasePart-

        /// <summary>
        /// Row-based BasePart lookup. It runs the same GetDataByEntityId query as the int overload
        /// further down.
        /// </summary>
        public static DataSetModel.ZWEntBasePartDataTable GetEntityBasePart(string fileNameSPB, DataSetModel.ZWPartEntitiesRow zWPartEntitiesRow)
        {
            DataSetModelTableAdapters.ZWEntBasePartTableAdapter ZWEntBasePartTableAdapter = new DataSetModelTableAdapters.ZWEntBasePartTableAdapter();
            ZWEntBasePartTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWEntBasePartDataTable blns = ZWEntBasePartTableAdapter.GetDataByEntityId(zWPartEntitiesRow.PartID, zWPartEntitiesRow.EntityID);
            return blns;
        }
        #endregion -BasePart-

        #endregion -获取配件实体图元数据-

        #region -获取配件数据

        /// <summary>
        ///  获取配件数据
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="partId"></param>
        /// <returns></returns>
        public static DataSetModel.ZWPartsDataTable GetParts(string fileNameSPB, int partId)
        {
            // The adapter is created per call, like every entity lookup above, so GetPartsRow gets
            // a fresh one each time it calls this method.
            DataSetModelTableAdapters.ZWPartsTableAdapter ZWPartsTableAdapter = new DataSetModelTableAdapters.ZWPartsTableAdapter();
            ZWPartsTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // Even though the query is filtered by part id, GetPartsRow still scans the returned
            // rows for an exact PartID match before it returns one.
            DataSetModel.ZWPartsDataTable blns = ZWPartsTableAdapter.GetDataByPartId(partId);
            return blns;
        }

        /// <summary>
        /// 根据配件目录ID，查找该配件目录下的所有配件
        /// </summary>
        /// <param name="directoryID"></param>
        /// <returns></returns>
        public static DataSetModel.ZWPartsDataTable GetPartsByDirectoryID(string fileNameSPB, int directoryID)
        {
            // Returns every part row the directory query yields for directoryID. A directory with
            // no parts gives an empty table.
            DataSetModelTableAdapters.ZWPartsTableAdapter ZWPartsTableAdapter = new DataSetModelTableAdapters.ZWPartsTableAdapter();
            ZWPartsTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWPartsDataTable blns = ZWPartsTableAdapter.GetDataByDirectoryID(directoryID);
            return blns;
        }

        /// <summary>
        /// 根据配件目录ID，查找该配件目录下的所有配件,附加配件图块基点
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="directoryID"></param>
        /// <returns></returns>
        public static DataSetModel.ZWPartsDataTable GetPartsPositionByDirectoryID(string fileNameSPB, int directoryID)
        {
            // Runs a different adapter query from GetPartsByDirectoryID. Both take the directory
            // id and fill the same ZWPartsDataTable type, so callers choose between them by which
            // query they need.
            DataSetModelTableAdapters.ZWPartsTableAdapter ZWPartsTableAdapter = new DataSetModelTableAdapters.ZWPartsTableAdapter();
            ZWPartsTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWPartsDataTable blns = ZWPartsTableAdapter.GetDataByPartsDirectoryID(directoryID);
            return blns;
        }

        /// <summary>
        ///  获取配件数据
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <returns></returns>
        public static DataSetModel.ZWPartsDataTable GetParts(string fileNameSPB)
        {
            // GetData has no filter, so every part row in the file is loaded and the cost grows
            // with the number of parts. The name-based GetPartsRow relies on this full load.
            DataSetModelTableAdapters.ZWPartsTableAdapter ZWPartsTableAdapter = new DataSetModelTableAdapters.ZWPartsTableAdapter();
            ZWPartsTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWPartsDataTable blns = ZWPartsTableAdapter.GetData();
            return blns;
        }


        /// <summary>
        ///  获取配件数据行
        /// </summary>
        /// <param name="fileNameSPB">SPB文件路径</param>
        /// <param name="partId">配件ID</param>
        /// <returns></returns>
        public static DataSetModel.ZWPartsRow GetPartsRow(string fileNameSPB, int partId)
        {
            // Gets its result in two steps: it fetches by part id through GetParts, then returns
            // the first row whose PartID equals partId.
            DataSetModel.ZWPartsDataTable ZWPartsDataTable_SubParts = GetParts(fileNameSPB, partId);
            // A null table is handled the same as an empty one: both fall through to the null
            // return below.
            if (ZWPartsDataTable_SubParts != null)
            {
                foreach (var Parts_Row in ZWPartsDataTable_SubParts)
                {
                    // This equality test ties the returned row to partId whatever rows the query
                    // actually produced.
                    if (Parts_Row.PartID == partId)
                    {
                        return Parts_Row;
                    }
                }
            }

            // Reached when nothing matched. For example, if partId 7 is not in the file, the query
            // yields an empty table, the loop never returns, and the caller gets null and must
            // check for it.
            return null;
        }
        /// <summary>
        ///  获取配件数据行
        /// </summary>
        /// <param name="fileNameSPB">SPB文件路径</param>
        /// <param name="partName">配件名</param>
        /// <returns></returns>
        public static DataSetModel.ZWPartsRow GetPartsRow(string fileNameSPB, string partName)
        {
            // No name query is used here: every part is loaded through GetParts(fileNameSPB) and
            // the match happens in memory, one row at a time.
            DataSetModel.ZWPartsDataTable ZWPartsDataTable_SubParts = GetParts(fileNameSPB);
            if (ZWPartsDataTable_SubParts != null)
            {
                foreach (var Parts_Row in ZWPartsDataTable_SubParts)
                {
                    // String == is an ordinal, case-sensitive comparison, so "Valve" does not
                    // match "valve". When several parts share a name, the first row in table order
                    // is returned and the others are never seen.
                    if (Parts_Row.Name == partName)
                    {
                        return Parts_Row;
                    }
                }
            }

            return null;
        }

        #endregion -获取配件数据

        #region -获取BasePart实体数据-

        #region -GetEntityBasePart-
        /// <summary>
        /// 获取实体BasePart的实体数据
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="partId"></param>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public static DataSetModel.ZWEntBasePartDataTable GetEntityBasePart(string fileNameSPB, int partId, int entityId)
        {
            // Int overload of the BasePart lookup. It gives the same rows as the row-based form
            // for equal ids.
            DataSetModelTableAdapters.ZWEntBasePartTableAdapter ZWEntBasePartTableAdapter = new DataSetModelTableAdapters.ZWEntBasePartTableAdapter();
            ZWEntBasePartTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWEntBasePartDataTable blns = ZWEntBasePartTableAdapter.GetDataByEntityId(partId, entityId);
            return blns;
        }
        #endregion -GetEntityBasePart-

        /// <summary>
        /// 获取实体BasePart的实体数据
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <returns></returns>
        public static DataSetModel.ZWEntBasePartDataTable GetEntityBasePart(string fileNameSPB)
        {
            // This overload takes no ids, so it fills a table from the adapter's main query rather
            // than from a keyed GetDataBy query.
            DataSetModelTableAdapters.ZWEntBasePartTableAdapter ZWEntBasePartTableAdapter = new DataSetModelTableAdapters.ZWEntBasePartTableAdapter();
            ZWEntBasePartTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWEntBasePartDataTable zWEntBasePartDataTable = new DataSetModel.ZWEntBasePartDataTable();
            // Fill appends rows to whatever the table already holds. Because the table was created
            // just above, it ends up holding only the rows this query returned, which are all the
            // BasePart rows in the file.
            ZWEntBasePartTableAdapter.Fill(zWEntBasePartDataTable);
            return zWEntBasePartDataTable;
        }

        /// <summary>
        /// 获取BasePart实体的输入参数数据
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="zWPartEntitiesRow"></param>
        /// <returns></returns>
        public static DataSetModel.ZWEntBasePartInputParaDataTable GetEntityBasePartInputPara(string fileNameSPB, DataSetModel.ZWPartEntitiesRow zWPartEntitiesRow)
        {
            // Input parameter rows of a BasePart entity, read by the row's PartID and EntityID.
            DataSetModelTableAdapters.ZWEntBasePartInputParaTableAdapter ZWEntBasePartInputParaTableAdapter = new DataSetModelTableAdapters.ZWEntBasePartInputParaTableAdapter();
            ZWEntBasePartInputParaTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            var ZWEntBasePartInputParaDataTable = ZWEntBasePartInputParaTableAdapter.GetDataByEntityId(zWPartEntitiesRow.PartID, zWPartEntitiesRow.EntityID);
            return ZWEntBasePartInputParaDataTable;
        }
        /// <summary>
        /// 获取BasePart实体的输入参数数据
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="partId"></param>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public static DataSetModel.ZWEntBasePartInputParaDataTable GetEntityBasePartInputPara(string fileNameSPB, int partId, int entityId)
        {
            // Int overload of the input parameter lookup, running the same GetDataByEntityId
            // query.
            DataSetModelTableAdapters.ZWEntBasePartInputParaTableAdapter ZWEntBasePartInputParaTableAdapter = new DataSetModelTableAdapters.ZWEntBasePartInputParaTableAdapter();
            ZWEntBasePartInputParaTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            var ZWEntBasePartInputParaDataTable = ZWEntBasePartInputParaTableAdapter.GetDataByEntityId(partId, entityId);
            return ZWEntBasePartInputParaDataTable;
        }
        /// <summary>
        /// 获取BasePart实体的选择范围数据
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="zWPartEntitiesRow"></param>
        /// <returns></returns>
        public static DataSetModel.ZWEntBasePartSelViewDataTable GetEntityBasePartSelView(string fileNameSPB, DataSetModel.ZWPartEntitiesRow zWPartEntitiesRow)
        {
            // Selection-range rows of a BasePart entity, keyed by the entity row's part id and
            // entity id.
            DataSetModelTableAdapters.ZWEntBasePartSelViewTableAdapter ZWEntBasePartSelViewTableAdapter = new DataSetModelTableAdapters.ZWEntBasePartSelViewTableAdapter();
            ZWEntBasePartSelViewTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            var ZWEntBasePartSelViewDataTable = ZWEntBasePartSelViewTableAdapter.GetDataByEntityId(zWPartEntitiesRow.PartID, zWPartEntitiesRow.EntityID);
            return ZWEntBasePartSelViewDataTable;
        }
        /// <summary>
        /// 获取BasePart实体的选择范围数据
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="partId"></param>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public static DataSetModel.ZWEntBasePartSelViewDataTable GetEntityBasePartSelView(string fileNameSPB, int partId, int entityId)
        {
            // Int overload of the selection-range lookup, so callers holding only ids get the same
            // rows.
            DataSetModelTableAdapters.ZWEntBasePartSelViewTableAdapter ZWEntBasePartSelViewTableAdapter = new DataSetModelTableAdapters.ZWEntBasePartSelViewTableAdapter();
            ZWEntBasePartSelViewTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            var ZWEntBasePartSelViewDataTable = ZWEntBasePartSelViewTableAdapter.GetDataByEntityId(partId, entityId);
            return ZWEntBasePartSelViewDataTable;
        }

        #endregion -获取BasePart实体数据-

        #region -UpdateEntityAll-

        /// <summary>
        /// Each Update method writes the pending changes in the caller's table back to the SPB
        /// file: added rows are inserted, modified rows are updated and deleted rows are removed,
        /// through the adapter's commands. Unchanged rows are skipped. Per the standard DataAdapter
        /// behavior, written rows are then accepted, so calling again without new edits writes
        /// nothing. Nothing is caught here, so database errors, including a DBConcurrencyException
        /// when an update or delete affects zero rows, reach the caller.
        /// </summary>
        public static void UpdateArc(string fileNameSPB, DataSetModel.ZWEnt_ArcDataTable dtArc)
        {
            DataSetModelTableAdapters.ZWEnt_ArcTableAdapter ZWEnt_ArcTableAdapter = new DataSetModelTableAdapters.ZWEnt_ArcTableAdapter();
            ZWEnt_ArcTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ZWEnt_ArcTableAdapter.Update(dtArc);
        }

        /// <summary>
        /// Writes circle row changes back to the file, following the same rules as UpdateArc.
        /// </summary>
        public static void UpdateCircle(string fileNameSPB, DataSetModel.ZWEnt_CircleDataTable dtCircle)
        {
            DataSetModelTableAdapters.ZWEnt_CircleTableAdapter ZWEnt_CircleTableAdapter = new DataSetModelTableAdapters.ZWEnt_CircleTableAdapter();
            ZWEnt_CircleTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ZWEnt_CircleTableAdapter.Update(dtCircle);
        }

        /// <summary>
        /// Pushes ellipse row changes through a fresh adapter pointed at fileNameSPB.
        /// </summary>
        public static void UpdateEllipse(string fileNameSPB, DataSetModel.ZWEnt_EllipseDataTable dtEllipse)
        {
            DataSetModelTableAdapters.ZWEnt_EllipseTableAdapter ZWEnt_EllipseTableAdapter = new DataSetModelTableAdapters.ZWEnt_EllipseTableAdapter();
            ZWEnt_EllipseTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ZWEnt_EllipseTableAdapter.Update(dtEllipse);
        }

        /// <summary>
        /// Writes the 2D polyline rows the caller edited, usually from a table obtained with
        /// GetEntity2dPolyline. The adapter must point at the same file the rows came from.
        /// </summary>
        public static void Update2dPolyline(string fileNameSPB, DataSetModel.ZWEnt_2dPolylineDataTable dt2dPolyline)
        {
            DataSetModelTableAdapters.ZWEnt_2dPolylineTableAdapter ZWEnt_2dPolylineTableAdapter = new DataSetModelTableAdapters.ZWEnt_2dPolylineTableAdapter();
            ZWEnt_2dPolylineTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ZWEnt_2dPolylineTableAdapter.Update(dt2dPolyline);
        }
        /// <summary>
        /// Writes changes for the 3D polyline table, the counterpart of the two GetEntity3dPolyline
        /// overloads.
        /// </summary>
        public static void Update3dPolyline(string fileNameSPB, DataSetModel.ZWEnt_3dPolylineDataTable dt3dPolyline)
        {
            DataSetModelTableAdapters.ZWEnt_3dPolylineTableAdapter ZWEnt_3dPolylineTableAdapter = new DataSetModelTableAdapters.ZWEnt_3dPolylineTableAdapter();
            ZWEnt_3dPolylineTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ZWEnt_3dPolylineTableAdapter.Update(dt3dPolyline);
        }
        /// <summary>
        /// Writes the part point id list. This table has no reader in this class, so the caller
        /// builds or loads it elsewhere.
        /// </summary>
        public static void UpdatePartPointsList(string fileNameSPB, DataSetModel.ZWPartPointIdListDataTable dtPartPointsList)
        {
            DataSetModelTableAdapters.ZWPartPointIdListTableAdapter ZWPartPointIdListTableAdapter = new DataSetModelTableAdapters.ZWPartPointIdListTableAdapter();
            ZWPartPointIdListTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ZWPartPointIdListTableAdapter.Update(dtPartPointsList);
        }

        /// <summary>
        /// Writes text row changes, for example rows loaded with GetEntityText and then edited.
        /// </summary>
        public static void UpdateText(string fileNameSPB, DataSetModel.ZWEnt_TextDataTable dtText)
        {
            DataSetModelTableAdapters.ZWEnt_TextTableAdapter ZWEnt_TextTableAdapter = new DataSetModelTableAdapters.ZWEnt_TextTableAdapter();
            ZWEnt_TextTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ZWEnt_TextTableAdapter.Update(dtText);
        }

        /// <summary>
        /// Writes MText row changes through their own adapter.
        /// </summary>
        public static void UpdateMText(string fileNameSPB, DataSetModel.ZWEnt_MTextDataTable dtMText)
        {
            DataSetModelTableAdapters.ZWEnt_MTextTableAdapter ZWEnt_MTextTableAdapter = new DataSetModelTableAdapters.ZWEnt_MTextTableAdapter();
            ZWEnt_MTextTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ZWEnt_MTextTableAdapter.Update(dtMText);
        }

        /// <summary>
        /// Writes block reference rows. Attribute rows of those references are written separately
        /// by UpdateBlkRefAtt.
        /// </summary>
        public static void UpdateBlkRef(string fileNameSPB, DataSetModel.ZWEnt_BlkRefDataTable dtBlkRef)
        {
            DataSetModelTableAdapters.ZWEnt_BlkRefTableAdapter ZWEnt_BlkRefTableAdapter = new DataSetModelTableAdapters.ZWEnt_BlkRefTableAdapter();
            ZWEnt_BlkRefTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ZWEnt_BlkRefTableAdapter.Update(dtBlkRef);
        }

        /// <summary>
        /// Writes block reference attribute rows that have changed.
        /// </summary>
        public static void UpdateBlkRefAtt(string fileNameSPB, DataSetModel.ZWEnt_BlkRefAttDataTable dtBlkRefAtt)
        {
            DataSetModelTableAdapters.ZWEnt_BlkRefAttTableAdapter ZWEnt_BlkRefAttTableAdapter = new DataSetModelTableAdapters.ZWEnt_BlkRefAttTableAdapter();
            ZWEnt_BlkRefAttTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ZWEnt_BlkRefAttTableAdapter.Update(dtBlkRefAtt);
        }

        /// <summary>
        /// Writes group table changes. This class has no matching reader for groups.
        /// </summary>
        public static void UpdateGroup(string fileNameSPB, DataSetModel.ZWEnt_GroupDataTable dtGroupData)
        {
            DataSetModelTableAdapters.ZWEnt_GroupTableAdapter ZWEnt_GroupTableAdapter = new DataSetModelTableAdapters.ZWEnt_GroupTableAdapter();
            ZWEnt_GroupTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ZWEnt_GroupTableAdapter.Update(dtGroupData);
        }

        /// <summary>
        /// Table form of the leader update: every changed row in dtLeaderData is written.
        /// </summary>
        public static void UpdateLeader(string fileNameSPB, DataSetModel.ZWEnt_LeaderDataTable dtLeaderData)
        {
            DataSetModelTableAdapters.ZWEnt_LeaderTableAdapter ZWEnt_LeaderTableAdapter = new DataSetModelTableAdapters.ZWEnt_LeaderTableAdapter();
            ZWEnt_LeaderTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ZWEnt_LeaderTableAdapter.Update(dtLeaderData);
        }

        /// <summary>
        /// Single-row overload: only drLeaderData's pending change is written, and other edited
        /// rows in the same table stay pending.
        /// </summary>
        public static void UpdateLeader(string fileNameSPB, DataSetModel.ZWEnt_LeaderRow drLeaderData)
        {
            DataSetModelTableAdapters.ZWEnt_LeaderTableAdapter ZWEnt_LeaderTableAdapter = new DataSetModelTableAdapters.ZWEnt_LeaderTableAdapter();
            ZWEnt_LeaderTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ZWEnt_LeaderTableAdapter.Update(drLeaderData);
        }

        /// <summary>
        /// Writes rotated dimension row changes, the counterpart of GetEntityDimRotated.
        /// </summary>
        public static void UpdateDimRotated(string fileNameSPB, DataSetModel.ZWEnt_DimRotatedDataTable dtDimRotatedData)
        {
            DataSetModelTableAdapters.ZWEnt_DimRotatedTableAdapter ZWEnt_DimRotatedTableAdapter = new DataSetModelTableAdapters.ZWEnt_DimRotatedTableAdapter();
            ZWEnt_DimRotatedTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ZWEnt_DimRotatedTableAdapter.Update(dtDimRotatedData);
        }

        /// <summary>
        /// Writes aligned dimension row changes. Like every update above, it opens no transaction,
        /// so if a row fails partway through, rows already written stay in the file.
        /// </summary>
        public static void UpdateDimAligned(string fileNameSPB, DataSetModel.ZWEnt_DimAlignedDataTable dtDimAlignedData)
        {
            DataSetModelTableAdapters.ZWEnt_DimAlignedTableAdapter ZWEnt_DimAlignedTableAdapter = new DataSetModelTableAdapters.ZWEnt_DimAlignedTableAdapter();
            ZWEnt_DimAlignedTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ZWEnt_DimAlignedTableAdapter.Update(dtDimAlignedData);
        }
        #endregion -UpdateEntityAll-
    }
}
