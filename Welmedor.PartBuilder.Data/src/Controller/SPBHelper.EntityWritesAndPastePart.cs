/*
 * A set of write helpers for the tables of an SPB file, plus a routine that copies a whole part
 * from one SPB file into a directory of another. Each Update method pushes a typed DataTable's
 * pending row changes to the file named by fileNameSPB. Each Delete method removes the rows keyed
 * by an entity row's PartID and EntityID. Every method builds its own table adapter and points it
 * at the file through GetConnectionString, so nothing is shared between calls. The paste routine
 * creates the destination part row first, then runs a fixed series of steps that each copy one
 * kind of data onto that row.
 */
using System.Collections.Generic;
using Welmedor.PartBuilder.Data.DataSetModelTableAdapters;

namespace Welmedor.PartBuilder.Data.Controller
{
    public static partial class SPBHelper
    {
        /// <summary>
        /// Every Update method in this file follows the same three steps: create the typed adapter
        /// for one table, point its connection at the given SPB file, and hand it the DataTable.
        /// The DataTable must be the type generated for that same table, since the adapter's
        /// insert, update and delete commands map that table's columns.
        /// </summary>
        public static void UpdateDim3PointAngular(string fileNameSPB, DataSetModel.ZWEnt_Dim3PointAngularDataTable dtDim3PointAngularData)
        {
            ZWEnt_Dim3PointAngularTableAdapter adapter = new ZWEnt_Dim3PointAngularTableAdapter();
            // The connection string has to be set before Update runs, because the adapter's
            // commands use this connection. If it is not set, the adapter keeps the connection it
            // was generated with rather than the file passed in.
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // DataAdapter.Update looks at each row's RowState. Added rows are inserted, Modified
            // rows are updated, Deleted rows are deleted, and Unchanged rows are skipped. By
            // default it then calls AcceptChanges on the rows it wrote, so calling it again with
            // the same table sends nothing. Any database error or DBConcurrencyException passes
            // straight to the caller.
            adapter.Update(dtDim3PointAngularData);
        }

        /// <summary>
        /// Same pattern as above, applied to the two-line angular dimension table.
        /// </summary>
        public static void UpdateDim2LineAngular(string fileNameSPB, DataSetModel.ZWEnt_Dim2LineAngularDataTable dtDim2LineAngularData)
        {
            ZWEnt_Dim2LineAngularTableAdapter adapter = new ZWEnt_Dim2LineAngularTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.Update(dtDim2LineAngularData);
        }

        /// <summary>
        /// Same pattern, applied to the ordinate dimension table. The caller must have already made
        /// its edits in the DataTable, because only rows whose state has changed reach the file.
        /// </summary>
        public static void UpdateDimOrdinate(string fileNameSPB, DataSetModel.ZWEnt_DimOrdinateDataTable dtDimOrdinateData)
        {
            ZWEnt_DimOrdinateTableAdapter adapter = new ZWEnt_DimOrdinateTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.Update(dtDimOrdinateData);
        }

        public static void UpdateDimDiametric(string fileNameSPB, DataSetModel.ZWEnt_DimDiametricDataTable dtDimDiametricData)
        {
            ZWEnt_DimDiametricTableAdapter adapter = new ZWEnt_DimDiametricTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.Update(dtDimDiametricData);
        }

        public static void UpdateDimRadial(string fileNameSPB, DataSetModel.ZWEnt_DimRadialDataTable dtDimRadialData)
        {
            ZWEnt_DimRadialTableAdapter adapter = new ZWEnt_DimRadialTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.Update(dtDimRadialData);
        }
        /// <summary>
        /// Same pattern, applied to the move transform table. The mirror, rotate, polar array and
        /// rectangular array methods below differ only in the adapter and table type.
        /// </summary>
        public static void UpdateTrans_Move(string fileNameSPB, DataSetModel.ZWEntTrans_MoveDataTable dtTrans_MoveData)
        {
            ZWEntTrans_MoveTableAdapter adapter = new ZWEntTrans_MoveTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.Update(dtTrans_MoveData);
        }
        public static void UpdateTrans_Mirror(string fileNameSPB, DataSetModel.ZWEntTrans_MirrorDataTable dtTrans_MirrorData)
        {
            ZWEntTrans_MirrorTableAdapter adapter = new ZWEntTrans_MirrorTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.Update(dtTrans_MirrorData);
        }
        public static void UpdateTrans_Rotate(string fileNameSPB, DataSetModel.ZWEntTrans_RotateDataTable dtTrans_RotateData)
        {
            ZWEntTrans_RotateTableAdapter adapter = new ZWEntTrans_RotateTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.Update(dtTrans_RotateData);
        }
        public static void UpdateTrans_PolarArray(string fileNameSPB, DataSetModel.ZWEntTrans_PolarArrayDataTable dtTrans_PolarArrayData)
        {
            ZWEntTrans_PolarArrayTableAdapter adapter = new ZWEntTrans_PolarArrayTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.Update(dtTrans_PolarArrayData);
        }
        public static void UpdateTrans_RectArray(string fileNameSPB, DataSetModel.ZWEntTrans_RectArrayDataTable dtTrans_RectArrayData)
        {
            ZWEntTrans_RectArrayTableAdapter adapter = new ZWEntTrans_RectArrayTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.Update(dtTrans_RectArrayData);
        }
        /// <summary>
        /// The base part data is spread over three tables: this one, the input parameter table and
        /// the selected view table. Each has its own Update method. Each call opens its own
        /// adapter, so writing all three means three separate calls, and none of these methods
        /// groups them.
        /// </summary>
        public static void UpdateBasePart(string fileNameSPB, DataSetModel.ZWEntBasePartDataTable dtBasePartData)
        {
            ZWEntBasePartTableAdapter adapter = new ZWEntBasePartTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.Update(dtBasePartData);
        }

        public static void UpdateBasePartInputPara(string fileNameSPB, DataSetModel.ZWEntBasePartInputParaDataTable dtBasePartInputParaData)
        {
            ZWEntBasePartInputParaTableAdapter adapter = new ZWEntBasePartInputParaTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.Update(dtBasePartInputParaData);
        }

        public static void UpdateBasePartSelView(string fileNameSPB, DataSetModel.ZWEntBasePartSelViewDataTable dtBasePartSelViewData)
        {
            ZWEntBasePartSelViewTableAdapter adapter = new ZWEntBasePartSelViewTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.Update(dtBasePartSelViewData);
        }

        public static void UpdateDimCommonText(string fileNameSPB, DataSetModel.ZWEnt_DimCommonTextDataTable dtDimCommonTextData)
        {
            ZWEnt_DimCommonTextTableAdapter adapter = new ZWEnt_DimCommonTextTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.Update(dtDimCommonTextData);
        }

        public static void UpdateDimCommonStyle(string fileNameSPB, DataSetModel.ZWEnt_DimCommonStyleDataTable dtDimCommonStyleData)
        {
            ZWEnt_DimCommonStyleTableAdapter adapter = new ZWEnt_DimCommonStyleTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.Update(dtDimCommonStyleData);
        }

        /// <summary>
        /// Writes the pending changes of an entity ID list table to the given file, using the same
        /// adapter pattern.
        /// </summary>
        public static void UpdateEntityIdList(string fileNameSPB, DataSetModel.ZWEntityIdListDataTable dtEntityIdList)
        {
            ZWEntityIdListTableAdapter adapter = new ZWEntityIdListTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.Update(dtEntityIdList);
        }

        /// <summary>
        /// Every Delete method in this file runs a direct delete query on one table. The row to
        /// delete is identified by the (PartID, EntityID) pair taken from a ZWPartEntitiesRow. No
        /// DataTable is loaded, and the caller's in-memory rows are left unchanged.
        /// </summary>
        public static void DeleteCircle(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            ZWEnt_CircleTableAdapter adapterCircle = new ZWEnt_CircleTableAdapter();
            adapterCircle.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // The order is PartID first, then EntityID, and it is the same in every Delete method
            // here. The count the query returns is ignored, so deleting an entity that has no row
            // in this table passes silently.
            adapterCircle.DeleteByID(entityRow.PartID, entityRow.EntityID);
        }

        public static void DeleteArc(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            ZWEnt_ArcTableAdapter adapter = new ZWEnt_ArcTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.DeleteByID(entityRow.PartID, entityRow.EntityID);
        }

        public static void DeleteEllipse(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            ZWEnt_EllipseTableAdapter adapter = new ZWEnt_EllipseTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.DeleteByID(entityRow.PartID, entityRow.EntityID);
        }

        public static void Delete2dPolyline(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            ZWEnt_2dPolylineTableAdapter adapter = new ZWEnt_2dPolylineTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.DeleteByID(entityRow.PartID, entityRow.EntityID);
        }

        public static void Delete3dPolyline(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            ZWEnt_3dPolylineTableAdapter adapter = new ZWEnt_3dPolylineTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.DeleteByID(entityRow.PartID, entityRow.EntityID);
        }

        public static void DeleteText(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            ZWEnt_TextTableAdapter adapter = new ZWEnt_TextTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.DeleteByID(entityRow.PartID, entityRow.EntityID);
        }

        public static void DeleteBlkRef(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            ZWEnt_BlkRefTableAdapter adapter = new ZWEnt_BlkRefTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.DeleteByID(entityRow.PartID, entityRow.EntityID);
        }

        public static void DeleteGroup(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            ZWEnt_GroupTableAdapter adapter = new ZWEnt_GroupTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.DeleteByID(entityRow.PartID, entityRow.EntityID);
        }

        /// <summary>
        /// The transform, dimension and base part tables delete through their adapters'
        /// DeleteByEntityId query rather than DeleteByID. Whoever adds a new entity table must call
        /// the query generated for that table, but the arguments are still PartID followed by
        /// EntityID.
        /// </summary>
        public static void DeleteTrans_Move(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            ZWEntTrans_MoveTableAdapter adapter = new ZWEntTrans_MoveTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.DeleteByEntityId(entityRow.PartID, entityRow.EntityID);
        }

        public static void DeleteTrans_Mirror(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            ZWEntTrans_MirrorTableAdapter adapter = new ZWEntTrans_MirrorTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.DeleteByEntityId(entityRow.PartID, entityRow.EntityID);
        }

        public static void DeleteTrans_Rotate(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            ZWEntTrans_RotateTableAdapter adapter = new ZWEntTrans_RotateTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.DeleteByEntityId(entityRow.PartID, entityRow.EntityID);
        }

        public static void DeleteHatch(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            ZWEnt_HatchTableAdapter adapter = new ZWEnt_HatchTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.DeleteByID(entityRow.PartID, entityRow.EntityID);
        }

        public static void DeleteLeader(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            ZWEnt_LeaderTableAdapter adapter = new ZWEnt_LeaderTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.DeleteByID(entityRow.PartID, entityRow.EntityID);
        }

        public static void DeleteDimRotated(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            ZWEnt_DimRotatedTableAdapter adapter = new ZWEnt_DimRotatedTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.DeleteByEntityId(entityRow.PartID, entityRow.EntityID);
        }

        public static void DeleteDimAligned(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            ZWEnt_DimAlignedTableAdapter adapter = new ZWEnt_DimAlignedTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.DeleteByEntityId(entityRow.PartID, entityRow.EntityID);
        }

        public static void DeleteDim3PointAngular(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            ZWEnt_Dim3PointAngularTableAdapter adapter = new ZWEnt_Dim3PointAngularTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.DeleteByEntityId(entityRow.PartID, entityRow.EntityID);
        }

        public static void DeleteDim2LineAngular(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            ZWEnt_Dim2LineAngularTableAdapter adapter = new ZWEnt_Dim2LineAngularTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.DeleteByEntityId(entityRow.PartID, entityRow.EntityID);
        }

        public static void DeleteDimOrdinate(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            ZWEnt_DimOrdinateTableAdapter adapter = new ZWEnt_DimOrdinateTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.DeleteByEntityId(entityRow.PartID, entityRow.EntityID);
        }

        public static void DeleteDimDiametric(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            ZWEnt_DimDiametricTableAdapter adapter = new ZWEnt_DimDiametricTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.DeleteByEntityId(entityRow.PartID, entityRow.EntityID);
        }

        public static void DeleteDimRadial(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            ZWEnt_DimRadialTableAdapter adapter = new ZWEnt_DimRadialTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.DeleteByEntityId(entityRow.PartID, entityRow.EntityID);
        }

        public static void DeleteTrans_PolarArray(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            ZWEntTrans_PolarArrayTableAdapter adapter = new ZWEntTrans_PolarArrayTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.DeleteByEntityId(entityRow.PartID, entityRow.EntityID);
        }

        public static void DeleteTrans_RectArray(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            ZWEntTrans_RectArrayTableAdapter adapter = new ZWEntTrans_RectArrayTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.DeleteByEntityId(entityRow.PartID, entityRow.EntityID);
        }

        public static void DeleteEntBasePart(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            ZWEntBasePartTableAdapter adapter = new ZWEntBasePartTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.DeleteByEntityId(entityRow.PartID, entityRow.EntityID);
        }

        public static void DeleteEntBasePartInputPara(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            ZWEntBasePartInputParaTableAdapter adapter = new ZWEntBasePartInputParaTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.DeleteByEntityId(entityRow.PartID, entityRow.EntityID);
        }

        public static void DeleteEntBasePartSelView(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            ZWEntBasePartSelViewTableAdapter adapter = new ZWEntBasePartSelViewTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.DeleteByEntityId(entityRow.PartID, entityRow.EntityID);
        }

        public static void DeleteDimCommonText(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            ZWEnt_DimCommonTextTableAdapter adapter = new ZWEnt_DimCommonTextTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.DeleteByEntityId(entityRow.PartID, entityRow.EntityID);
        }

        public static void DeleteDimCommonStyle(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            ZWEnt_DimCommonStyleTableAdapter adapter = new ZWEnt_DimCommonStyleTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.DeleteByEntityId(entityRow.PartID, entityRow.EntityID);
        }

        /// <summary>
        /// This overload deletes through DeleteById and removes the ID-list rows keyed by the
        /// entity's PartID and EntityID, however many lists they belong to.
        /// </summary>
        public static void DeleteEntityIdList(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            ZWEntityIdListTableAdapter adapter = new ZWEntityIdListTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.DeleteById(entityRow.PartID, entityRow.EntityID);
        }

        /// <summary>
        /// This overload narrows the delete with a third value, entityListId, and calls the
        /// adapter's DeleteByPartID query with PartID, EntityID and entityListId in that order.
        /// </summary>
        public static void DeleteEntityIdList(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow, int entityListId)
        {
            ZWEntityIdListTableAdapter adapter = new ZWEntityIdListTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.DeleteByPartID(entityRow.PartID, entityRow.EntityID, entityListId);
        }

        public static void DeleteBlkRefAtt(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            ZWEnt_BlkRefAttTableAdapter adapter = new ZWEnt_BlkRefAttTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.DeleteByID(entityRow.PartID, entityRow.EntityID);
        }

        public static void DeleteMText(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            ZWEnt_MTextTableAdapter adapter = new ZWEnt_MTextTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.DeleteByID(entityRow.PartID, entityRow.EntityID);
        }
        /// <summary>
        /// The entity's EntityID is used as the second key of the part point ID list table, so the
        /// points removed are those recorded under this part and entity.
        /// </summary>
        public static void DeletePartPointsList(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            ZWPartPointIdListTableAdapter adapter = new ZWPartPointIdListTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            adapter.DeleteByID(entityRow.PartID, entityRow.EntityID);
        }

        /// <summary>
        /// Copies part sourcePartId from sourceSPB into destSPB under directoryId, with partName as
        /// its name. PastePart creates the destination part row. Every later step receives both the
        /// source part ID and that destination row, so the data it copies is attached to the new
        /// PartID rather than the old one.
        /// </summary>
        public static DataSetModel.ZWPartsRow PastePart2Directory(string partName, string sourceSPB, int sourcePartId, string destSPB, int directoryId)
        {

            /////Get source part row
            DataSetModel.ZWPartsRow sourcePartRow = GetPartsRow(sourceSPB, sourcePartId);

            /////Paste Part
            DataSetModel.ZWPartsRow destPartRow = PastePart(partName, sourcePartRow, destSPB, directoryId);
            // These steps depend on destPartRow, which only PastePart produces, so they cannot run
            // before it. They execute in the order written. If one step throws, the steps before
            // it have already written to destSPB and the steps after it do not run.
            PastePartInputParas(sourceSPB, sourcePartId, destSPB, destPartRow);
            PastePartInputParasValues(sourceSPB, sourcePartId, destSPB, destPartRow);
            PastePartStructureParas(sourceSPB, sourcePartId, destSPB, destPartRow);
            PastePartPoints(sourceSPB, sourcePartId, destSPB, destPartRow);
            PastePartEntities(sourceSPB, sourcePartId, destSPB, destPartRow);
            PastePartViewEntities(sourceSPB, sourcePartId, destSPB, destPartRow);
            // The list that PastePartEntitiesDatas returns is thrown away here.
            // PastePart2Directory2 runs the same sequence and hands that list back to its caller.
            PastePartEntitiesDatas(sourceSPB, sourcePartId, destSPB, destPartRow);
            PastePartViews(sourceSPB, sourcePartId, destSPB, destPartRow);
            PastePartPrptys(sourceSPB, sourcePartId, destSPB, destPartRow);
            // Value restrictions are copied last. Their rows come from the source file and get the
            // destination part's PartID, as shown in PastePartInputParasValuesRestricts below.
            PastePartInputParasValuesRestricts(sourceSPB, sourcePartId, destSPB, destPartRow);
            // The returned row is the one PastePart created, so the caller can read the new part's
            // PartID in destSPB.
            return destPartRow;
        }

        /// <summary>
        /// This variant matches PastePart2Directory step for step. The one difference is that it
        /// exposes, through refPartIdList, the list of integers returned by the entity-data copy
        /// step.
        /// </summary>
        public static DataSetModel.ZWPartsRow PastePart2Directory2(string partName, string sourceSPB, int sourcePartId, string destSPB, int directoryId, out List<int> refPartIdList)
        {

            /////Get source part row
            DataSetModel.ZWPartsRow sourcePartRow = GetPartsRow(sourceSPB, sourcePartId);

            /////Paste Part
            DataSetModel.ZWPartsRow destPartRow = PastePart(partName, sourcePartRow, destSPB, directoryId);
            PastePartInputParas(sourceSPB, sourcePartId, destSPB, destPartRow);
            PastePartInputParasValues(sourceSPB, sourcePartId, destSPB, destPartRow);
            PastePartStructureParas(sourceSPB, sourcePartId, destSPB, destPartRow);
            PastePartPoints(sourceSPB, sourcePartId, destSPB, destPartRow);
            PastePartEntities(sourceSPB, sourcePartId, destSPB, destPartRow);
            PastePartViewEntities(sourceSPB, sourcePartId, destSPB, destPartRow);
            // The out parameter is assigned only here. If an earlier step throws, the method exits
            // with the exception and the caller gets no list.
            refPartIdList = PastePartEntitiesDatas(sourceSPB, sourcePartId, destSPB, destPartRow);
            PastePartViews(sourceSPB, sourcePartId, destSPB, destPartRow);
            PastePartPrptys(sourceSPB, sourcePartId, destSPB, destPartRow);
            PastePartInputParasValuesRestricts(sourceSPB, sourcePartId, destSPB, destPartRow);
            return destPartRow;
        }

        /// <summary>
        /// Copies every value-restriction row of the source part into the destination file,
        /// changing only the PartID. It reads from sourceSPB and writes to destSPB; the two may be
        /// the same file, because the code never compares them.
        /// </summary>
        static void PastePartInputParasValuesRestricts(string sourceSPB, int partId, string destSPB, DataSetModel.ZWPartsRow destPartRow)
        {
            // Loads the restriction rows of part partId from the source file. If the part has
            // none, the loop below does nothing and the final Update sends no commands.
            DataSetModel.ZWParaValueRestrictDataTable sourceRestricts = GetPartInputParasValuesRestricts(sourceSPB, partId);
            // A standalone, empty table used only to hold the rows about to be inserted. Because
            // it is not loaded from the database, every row added to it counts as new.
            DataSetModel.ZWParaValueRestrictDataTable destRestricts = new DataSetModel.ZWParaValueRestrictDataTable();

            foreach (DataSetModel.ZWParaValueRestrictRow sourceRow in sourceRestricts)
            {
                DataSetModel.ZWParaValueRestrictRow destRow = destRestricts.NewZWParaValueRestrictRow();
                // ItemArray copies every column value, including any key columns, so only PartID
                // is changed afterwards. For example, a restriction row with PartID 12 in the
                // source, pasted onto a destination part whose PartID is 40, keeps all its other
                // values and gets PartID 40.
                destRow.ItemArray = sourceRow.ItemArray;
                destRow.PartID = destPartRow.PartID;
                // Rows added this way have RowState Added. That state is what makes the Update
                // call below insert them rather than skip them.
                destRestricts.AddZWParaValueRestrictRow(destRow);
            }

            ZWParaValueRestrictTableAdapter adapterDestRestricts = new ZWParaValueRestrictTableAdapter();
            // The connection must point at destSPB, not sourceSPB, so that the copied rows land in
            // the destination file.
            adapterDestRestricts.Connection.ConnectionString = GetConnectionString(destSPB);
            // Inserts all the collected rows in one Update call. A row that violates a constraint
            // in the destination file throws, and the rows after it are not inserted.
            adapterDestRestricts.Update(destRestricts);
        }
    }
}
