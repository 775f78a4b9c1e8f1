/*
 * Reads and deletes rows in the tables of an SPB file through the typed table adapters of
 * DataSetModel. Every method follows the same sequence: it creates a fresh adapter, points that
 * adapter's connection at the file through GetConnectionString(fileNameSPB), and then runs one
 * named query. The delete helpers take a ZWPartsRow and use only its PartID. The getters either
 * fill a newly created typed table or return the table produced by the adapter's GetData-style
 * query. The file path is the only thing passed between calls, and each call builds its own
 * adapter, so deletes across several tables are separate operations with no shared transaction in
 * this code.
 */
using Welmedor.PartBuilder.Data.DataSetModelTableAdapters;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Data.Controller
{
    /// <summary>
    /// spb文件操作类
    /// </summary>
    public static partial class SPBHelper
    {
        #region 删除相关
        /// <summary>
        /// Removes the ZWEnt_DimCommonText rows of one part. Only part.PartID is read, so a null
        /// row throws a NullReferenceException at the query line, after the adapter has already
        /// been created and configured.
        /// </summary>
        private static void DeleteEntDimCommonTextByPartID(string fileNameSPB, ZWPartsRow part) {
            ZWEnt_DimCommonTextTableAdapter Adapter = new ZWEnt_DimCommonTextTableAdapter();
            // The connection string has to be assigned before the delete query runs. Otherwise the
            // adapter would use whatever connection it was built with instead of the SPB file
            // named by the caller.
            Adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // The number of affected rows is discarded. A part with no matching rows therefore
            // deletes nothing and raises no error here.
            Adapter.DeleteEntDimCommonTextByPartID(part.PartID);
        }

        /// <summary>
        /// Deletes the ZWEntityIdList rows for one part ID. It runs on its own adapter, so a
        /// failure here does not undo deletes already made by the other helpers.
        /// </summary>
        private static void DeleteEntityIDListByPartID(string fileNameSPB, ZWPartsRow part) {
            ZWEntityIdListTableAdapter Adapter = new ZWEntityIdListTableAdapter();
            Adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            Adapter.DeleteEntityIDListByPartID(part.PartID);
        }

        /// <summary>
        /// Deletes the ZWParaValue rows keyed by part.PartID. It follows the same create, connect
        /// and delete sequence as the other private helpers in this region.
        /// </summary>
        private static void DeleteParaValueByPartID(string fileNameSPB, ZWPartsRow part) {
            ZWParaValueTableAdapter Adapter = new ZWParaValueTableAdapter();
            Adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            Adapter.DeleteParaValueByPartID(part.PartID);
        }

        /// <summary>
        /// Deletes the ZWPartPointIdList rows of the part. The getter GetPartPointsList reads this
        /// table using three keys, but this delete is scoped by part ID alone.
        /// </summary>
        private static void DeletePartPointIdListByPartID(string fileNameSPB, ZWPartsRow part) {
            ZWPartPointIdListTableAdapter Adapter = new ZWPartPointIdListTableAdapter();
            Adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            Adapter.DeletePartPointIdListByPartID(part.PartID);
        }

        /// <summary>
        /// Deletes the ZWPartViewEntities rows of the part through the adapter's
        /// DeletePartViewEntitiesByPartID query.
        /// </summary>
        private static void DeletePartViewEntitiesByPartID(string fileNameSPB, ZWPartsRow part) {
            ZWPartViewEntitiesTableAdapter Adapter = new ZWPartViewEntitiesTableAdapter();
            Adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            Adapter.DeletePartViewEntitiesByPartID(part.PartID);
        }

        /// <summary>
        /// 根据零件ID删除基础零件
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="part"></param>
        public static void DeleteEntBasePart(string fileNameSPB, ZWPartsRow part) {
            // Unlike the private helpers above, this delete is public and calls the adapter's
            // generic DeleteByPartID query rather than a table-specific query name.
            ZWEntBasePartTableAdapter Adapter = new ZWEntBasePartTableAdapter();
            Adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // The row count returned by the query is ignored. Callers cannot tell from this method
            // whether any ZWEntBasePart rows existed for the part.
            Adapter.DeleteByPartID(part.PartID);
        }

        /// <summary>
        /// 根据零件ID删除基础零件输入参数
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="part"></param>
        public static void DeleteEntBasePartInputPara(string fileNameSPB, ZWPartsRow part) {
            // Deletes the ZWEntBasePartInputPara rows for the part ID. It runs independently of
            // DeleteEntBasePart, so the two can be called in either order, and each needs its own
            // call.
            ZWEntBasePartInputParaTableAdapter Adapter = new ZWEntBasePartInputParaTableAdapter();
            Adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            Adapter.DeleteByPartID(part.PartID);
        }

        /// <summary>
        /// 根据零件ID删除基础零件被选择视图
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="part"></param>
        public static void DeleteEntBasePartSelView(string fileNameSPB, ZWPartsRow part) {
            // Deletes the ZWEntBasePartSelView rows for the part ID, using the same three-step
            // pattern as the other public deletes.
            ZWEntBasePartSelViewTableAdapter Adapter = new ZWEntBasePartSelViewTableAdapter();
            Adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            Adapter.DeleteByPartID(part.PartID);
        }


        /// <summary>
        /// Deletes the ZWPartSParasTree rows of the part. It is private, so only other members of
        /// SPBHelper can call it.
        /// </summary>
        private static void DeletePartSParasTreeByPartID(string fileNameSPB, ZWPartsRow part) {
            ZWPartSParasTreeTableAdapter Adapter = new ZWPartSParasTreeTableAdapter();
            Adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            Adapter.DeleteByPartID(part.PartID);
        }

        /// <summary>
        /// Deletes the ZWPartPointsTree rows of the part. GetPartPointsTree reads this same table
        /// back by part ID.
        /// </summary>
        private static void DeletePartPointsTreeByPartID(string fileNameSPB, ZWPartsRow part) {
            ZWPartPointsTreeTableAdapter Adapter = new ZWPartPointsTreeTableAdapter();
            Adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            Adapter.DeleteByPartID(part.PartID);
        }

        /// <summary>
        /// Deletes the ZWPartEntitiesTree rows of the part through the DeleteByPartID query.
        /// </summary>
        private static void DeletePartEntitiesTreeByPartID(string fileNameSPB, ZWPartsRow part) {
            ZWPartEntitiesTreeTableAdapter Adapter = new ZWPartEntitiesTreeTableAdapter();
            Adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            Adapter.DeleteByPartID(part.PartID);
        }

        #endregion
        #region 得到表
        /// <summary>
        /// 通过PartID得到零件输入参数
        /// </summary>
        public static ZWPartInputParasDataTable GetPartInputPara(string fileNameSPB, ZWPartsRow zWPartsRow) {
            // The table is created empty and then filled in place. If the query matches no rows,
            // the caller receives an empty table, not null.
            ZWPartInputParasDataTable zWPartInputParas = new ZWPartInputParasDataTable();
            ZWPartInputParasTableAdapter zWPartInputParasTableAdapter = new ZWPartInputParasTableAdapter();
            zWPartInputParasTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // Fill loads the query result into the table passed to it, and its row count is
            // discarded. For example, a row whose PartID is 12 produces the ZWPartInputParas rows
            // for part 12.
            zWPartInputParasTableAdapter.FillByPartID(zWPartInputParas, zWPartsRow.PartID);
            return zWPartInputParas;
        }

        /// <summary>
        /// 通过PartID得到零件输入参数
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="nPartID"></param>
        /// <returns></returns>
        public static ZWPartInputParasDataTable GetPartInputPara(string fileNameSPB, int nPartID)
        {
            // This is the int overload of GetPartInputPara. It runs the same FillByPartID query
            // but takes the ID directly, so no ZWPartsRow is needed and no null-row dereference
            // can happen.
            ZWPartInputParasDataTable zWPartInputParas = new ZWPartInputParasDataTable();
            ZWPartInputParasTableAdapter zWPartInputParasTableAdapter = new ZWPartInputParasTableAdapter();
            zWPartInputParasTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            zWPartInputParasTableAdapter.FillByPartID(zWPartInputParas, nPartID);
            return zWPartInputParas;
        }

        /// <summary>
        /// 通过PartID得到零件结构参数
        /// </summary>
        public static ZWPartStructureParasDataTable GetPartStructPara(string fileNameSPB, ZWPartsRow zWPartsRow) {
            // Fills a new ZWPartStructureParas table with the rows for zWPartsRow.PartID. The
            // method returns the rows exactly as the query loads them.
            ZWPartStructureParasDataTable zWPartStructureParas = new ZWPartStructureParasDataTable();
            ZWPartStructureParasTableAdapter zWPartStructureParasTableAdapter = new ZWPartStructureParasTableAdapter();
            zWPartStructureParasTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            zWPartStructureParasTableAdapter.FillByPartID(zWPartStructureParas, zWPartsRow.PartID);
            return zWPartStructureParas;
        }
        /// <summary>
        /// 通过PartID得到零件结构参数
        /// </summary>
        public static ZWPartStructureParasDataTable GetPartStructParaNotDecrypt(string fileNameSPB, ZWPartsRow zWPartsRow)
        {
            // The body runs the same FillByPartID call as GetPartStructPara with a row argument.
            // No further processing of the loaded rows happens in this method.
            ZWPartStructureParasDataTable zWPartStructureParas = new ZWPartStructureParasDataTable();
            ZWPartStructureParasTableAdapter zWPartStructureParasTableAdapter = new ZWPartStructureParasTableAdapter();
            zWPartStructureParasTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            zWPartStructureParasTableAdapter.FillByPartID(zWPartStructureParas, zWPartsRow.PartID);
            return zWPartStructureParas;
        }
        /// <summary>
        /// 通过PartID得到零件结构参数
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="nPartID"></param>
        /// <returns></returns>
        public static ZWPartStructureParasDataTable GetPartStructPara(string fileNameSPB, int nPartID) {
            // This is the int overload of GetPartStructPara. Passing nPartID 5 fills the table
            // through FillByPartID with 5.
            ZWPartStructureParasDataTable zWPartStructureParas = new ZWPartStructureParasDataTable();
            ZWPartStructureParasTableAdapter zWPartStructureParasTableAdapter = new ZWPartStructureParasTableAdapter();
            zWPartStructureParasTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            zWPartStructureParasTableAdapter.FillByPartID(zWPartStructureParas, nPartID);
            return zWPartStructureParas;
        }

        /// <summary>
        /// 通过PartID得到零件结构参数
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="nPartID"></param>
        /// <returns></returns>
        public static ZWPartStructureParasDataTable GetPartStructParaNotDecrypt(string fileNameSPB, int nPartID)
        {
            // This is the int overload of GetPartStructParaNotDecrypt. It returns the rows as
            // loaded by FillByPartID, with no extra step in this method.
            ZWPartStructureParasDataTable zWPartStructureParas = new ZWPartStructureParasDataTable();
            ZWPartStructureParasTableAdapter zWPartStructureParasTableAdapter = new ZWPartStructureParasTableAdapter();
            zWPartStructureParasTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            zWPartStructureParasTableAdapter.FillByPartID(zWPartStructureParas, nPartID);
            return zWPartStructureParas;
        }
        /// <summary>
        /// 根据零件ID和实体ID得到实体组参数
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="partId"></param>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public static ZWEnt_GroupDataTable GetPartGropuPara(string fileNameSPB, int partId, int entityId) {
            // Both partId and entityId are passed to the adapter's FillByPartID. The filter
            // therefore depends on both values, despite the query's name.
            ZWEnt_GroupDataTable zWEnt_group = new ZWEnt_GroupDataTable();
            ZWEnt_GroupTableAdapter zWEnt_groupTableAdapter = new ZWEnt_GroupTableAdapter();
            zWEnt_groupTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // The order of the arguments follows the query's parameters: part ID first, then
            // entity ID.
            zWEnt_groupTableAdapter.FillByPartID(zWEnt_group, partId, entityId);
            return zWEnt_group;
        }

        /// <summary>
        /// 根据零件ID和实体ID得到实体填充参数
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="partId"></param>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public static ZWEnt_HatchDataTable GetPartHatchPara(string fileNameSPB, int partId, int entityId) {
            // Loads the ZWEnt_Hatch rows for a part ID and entity ID pair into a new table, which
            // stays empty when nothing matches.
            ZWEnt_HatchDataTable zWEnt_Hatch = new ZWEnt_HatchDataTable();
            ZWEnt_HatchTableAdapter zWEnt_HatchTableAdapter = new ZWEnt_HatchTableAdapter();
            zWEnt_HatchTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            zWEnt_HatchTableAdapter.FillByPartID(zWEnt_Hatch, partId, entityId);
            return zWEnt_Hatch;
        }

        /// <summary>
        /// 根据零件ID和实体ID得到实体引线参数
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="partId"></param>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public static ZWEnt_LeaderDataTable GetPartLeaderPara(string fileNameSPB, int partId, int entityId) {
            // Loads the ZWEnt_Leader rows for a part ID and entity ID pair, using the same two-key
            // FillByPartID pattern as the group and hatch getters.
            ZWEnt_LeaderDataTable zWEnt_Leader = new ZWEnt_LeaderDataTable();
            ZWEnt_LeaderTableAdapter zWEnt_LeaderTableAdapter = new ZWEnt_LeaderTableAdapter();
            zWEnt_LeaderTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            zWEnt_LeaderTableAdapter.FillByPartID(zWEnt_Leader, partId, entityId);
            return zWEnt_Leader;
        }

        /// <summary>
        /// 根据零件ID和实体ID得到EntityIdList参数
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="partId"></param>
        /// <param name="entityId"></param>
        /// <returns></returns>
        public static ZWEntityIdListDataTable GetPartEntityIdList(string fileNameSPB, int partId, int entityId) {
            // The three-argument overload uses the adapter's FillByEntityId with part ID and
            // entity ID.
            ZWEntityIdListDataTable zWEntityIdListDataTable = new ZWEntityIdListDataTable();
            ZWEntityIdListTableAdapter zWEntityIdListTableAdapter = new ZWEntityIdListTableAdapter();
            zWEntityIdListTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // The query name here is FillByEntityId, not FillByPartID. The four-argument overload
            // below uses the other query.
            zWEntityIdListTableAdapter.FillByEntityId(zWEntityIdListDataTable, partId, entityId);
            return zWEntityIdListDataTable;
        }

        /// <summary>
        /// This overload adds entityListId and switches to FillByPartID with three keys. For
        /// example, (3, 8, 2) narrows the three-argument call for part 3 and entity 8 by list ID 2.
        /// </summary>
        public static ZWEntityIdListDataTable GetPartEntityIdList(string fileNameSPB, int partId, int entityId,int entityListId)
        {
            ZWEntityIdListDataTable zWEntityIdListDataTable = new ZWEntityIdListDataTable();
            ZWEntityIdListTableAdapter zWEntityIdListTableAdapter = new ZWEntityIdListTableAdapter();
            zWEntityIdListTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // The three IDs are passed in the order part, entity, list, matching this method's
            // parameter order.
            zWEntityIdListTableAdapter.FillByPartID(zWEntityIdListDataTable, partId, entityId,entityListId);
            return zWEntityIdListDataTable;
        }

        /// <summary>
        /// Takes no part ID, so the unfiltered Fill loads every ZWEnt_Block row in the file.
        /// </summary>
        public static ZWEnt_BlockDataTable GetPartBlock(string fileNameSPB) {
            ZWEnt_BlockDataTable zWEnt_Block = new ZWEnt_BlockDataTable();
            ZWEnt_BlockTableAdapter zWblockTableAdapter = new ZWEnt_BlockTableAdapter();
            zWblockTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // Fill without a filter query copies the whole table, so the returned table's size
            // grows with the file.
            zWblockTableAdapter.Fill(zWEnt_Block);
            return zWEnt_Block;
        }

        /// <summary>
        /// 得到字体样式名称
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <returns></returns>
        public static ZWTextStyleNameDataTable GetPartTextStyleName(string fileNameSPB) {
            // Loads every ZWTextStyleName row through the unfiltered Fill. No part or entity key
            // is involved.
            ZWTextStyleNameDataTable zWTextStyleName = new ZWTextStyleNameDataTable();
            ZWTextStyleNameTableAdapter zWTextStyleNameTableAdapter = new ZWTextStyleNameTableAdapter();
            zWTextStyleNameTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            zWTextStyleNameTableAdapter.Fill(zWTextStyleName);
            return zWTextStyleName;
        }

        /// <summary>
        /// 得到填充图案名称
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <returns></returns>
        public static ZWPatternNameDataTable GetPartPatternName(string fileNameSPB) {
            // Loads every ZWPatternName row through the unfiltered Fill, the same way the text
            // style name getter does.
            ZWPatternNameDataTable zWPatternName = new ZWPatternNameDataTable();
            ZWPatternNameTableAdapter zWPatternNameTableAdapter = new ZWPatternNameTableAdapter();
            zWPatternNameTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            zWPatternNameTableAdapter.Fill(zWPatternName);
            return zWPatternName;
        }

        /// <summary>
        /// 通过PartID得到通用视图
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="zWPartsRow"></param>
        /// <returns></returns>
        public static ZWPartPointsDataTable GetPartPoints(string fileNameSPB, ZWPartsRow zWPartsRow) {
            // Fills ZWPartPoints by the PartID of the given row. It returns the same rows as the
            // int overload called with that ID.
            ZWPartPointsDataTable zWPartPoints = new ZWPartPointsDataTable();
            ZWPartPointsTableAdapter zWPartPointsTableAdapter = new ZWPartPointsTableAdapter();
            zWPartPointsTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            zWPartPointsTableAdapter.FillByPartID(zWPartPoints, zWPartsRow.PartID);
            return zWPartPoints;
        }
        /// <summary>
        /// 通过PartID,PartViewID 得到通用视图
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="partID"></param>
        /// <param name="partViewID"></param>
        /// <returns></returns>
        public static ZWPartPointsDataTable GetPartPoints(string fileNameSPB, int partID, int partViewID)
        {
            // The two-key overload runs FillByNodeID with partID and partViewID, narrowing the
            // part's points to one view ID.
            ZWPartPointsDataTable zWPartPoints = new ZWPartPointsDataTable();
            ZWPartPointsTableAdapter zWPartPointsTableAdapter = new ZWPartPointsTableAdapter();
            zWPartPointsTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // partID is passed first and partViewID second. For example, (7, 3) loads the points
            // that FillByNodeID matches for part 7 and view ID 3.
            zWPartPointsTableAdapter.FillByNodeID(zWPartPoints, partID, partViewID);
            return zWPartPoints;
        }
        /// <summary>
        /// 通过PartID得到通用视图
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="nPartID"></param>
        /// <returns></returns>
        public static ZWPartPointsDataTable GetPartPoints(string fileNameSPB, int nPartID)
        {
            // Loads the points for one part ID through FillByPartID, with no view filter.
            ZWPartPointsDataTable zWPartPoints = new ZWPartPointsDataTable();
            ZWPartPointsTableAdapter zWPartPointsTableAdapter = new ZWPartPointsTableAdapter();
            zWPartPointsTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            zWPartPointsTableAdapter.FillByPartID(zWPartPoints, nPartID);
            return zWPartPoints;
        }
        /// <summary>
        /// 得到基础零件属性表
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <returns></returns>
        public static ZWPropertiesDataTable GetPartProperties(string fileNameSPB) {
            // Loads the whole ZWProperties table through the unfiltered Fill. The method takes no
            // part ID.
            ZWPropertiesDataTable zWProperties = new ZWPropertiesDataTable();
            ZWPropertiesTableAdapter zWPropertiesTableAdapter = new ZWPropertiesTableAdapter();
            zWPropertiesTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            zWPropertiesTableAdapter.Fill(zWProperties);
            return zWProperties;
        }

        /// <summary>
        /// 通过PartID得到搜索点列表
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="nPartID"></param>
        /// <param name="nEntityID"></param>
        /// <param name="nPointListID"></param>
        /// <returns></returns>
        public static ZWPartPointIdListDataTable GetPartPointsList(string fileNameSPB, int nPartID, int nEntityID, int nPointListID)
        {
            // Loads the ZWPartPointIdList rows for a part, entity and point list triple.
            // DeletePartPointIdListByPartID removes this table's rows by part alone.
            ZWPartPointIdListDataTable zWPartPointIdList = new ZWPartPointIdListDataTable();
            ZWPartPointIdListTableAdapter zWPartPointsListTableAdapter = new ZWPartPointIdListTableAdapter();
            zWPartPointsListTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // The argument order is nPartID, nEntityID and then nPointListID, matching this
            // method's parameter order.
            zWPartPointsListTableAdapter.FillByPartID(zWPartPointIdList, nPartID, nEntityID, nPointListID);
            return zWPartPointIdList;
        }

        /// <summary>
        /// 通过PartID得到零件视图
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="zWPartsRow"></param>
        /// <returns></returns>
        public static ZWPartViewsDataTable GetPartViews(string fileNameSPB, ZWPartsRow zWPartsRow) {
            // Fills ZWPartViews by the PartID read from the given row, which must not be null.
            ZWPartViewsDataTable zWPartViews = new ZWPartViewsDataTable();
            ZWPartViewsTableAdapter zWPartViewsTableAdapter = new ZWPartViewsTableAdapter();
            zWPartViewsTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            zWPartViewsTableAdapter.FillByPartID(zWPartViews, zWPartsRow.PartID);
            return zWPartViews;
        }

        /// <summary>
        /// 通过PartID得到零件视图
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="partId"></param>
        /// <returns></returns>
        public static ZWPartViewsDataTable GetPartViews(string fileNameSPB, int partId) {
            // Takes the part ID as an int and runs the same FillByPartID query as the row
            // overload.
            ZWPartViewsDataTable zWPartViews = new ZWPartViewsDataTable();
            ZWPartViewsTableAdapter zWPartViewsTableAdapter = new ZWPartViewsTableAdapter();
            zWPartViewsTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            zWPartViewsTableAdapter.FillByPartID(zWPartViews, partId);
            return zWPartViews;
        }

        /// <summary>
        /// 根据零件ID和零件视图ID得到零件视图
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="partId"></param>
        /// <param name="partViewID"></param>
        /// <returns></returns>
        public static ZWPartViewsDataTable GetPartViewsByPartViewID(string fileNameSPB, int partId, int partViewID) {
            // No table is created here. The adapter's GetDataByPartViewID builds and returns its
            // own table.
            ZWPartViewsTableAdapter zWPartViewsTableAdapter = new ZWPartViewsTableAdapter();
            zWPartViewsTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // partId goes first and partViewID second. For example, (4, 1) returns the ZWPartViews
            // rows that the query matches for part 4 and view ID 1.
            return zWPartViewsTableAdapter.GetDataByPartViewID(partId, partViewID);
        }

        /// <summary>
        /// 通过PartID得到基础零件点树
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="partId"></param>
        /// <returns></returns>
        public static ZWPartPointsTreeDataTable GetPartPointsTree(string fileNameSPB, int partId) {
            // Fills a new ZWPartPointsTree table with the rows of one part ID, the same table that
            // DeletePartPointsTreeByPartID clears.
            ZWPartPointsTreeDataTable zWPartPointsTree = new ZWPartPointsTreeDataTable();
            ZWPartPointsTreeTableAdapter zWPartPointsTreeTableAdapter = new ZWPartPointsTreeTableAdapter();
            zWPartPointsTreeTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            zWPartPointsTreeTableAdapter.FillByPartID(zWPartPointsTree, partId );
            return zWPartPointsTree;
        }

        /// <summary>
        /// This is the row overload of GetPartPointsTree. It reads only zWPartsRow.PartID and then
        /// runs the same FillByPartID query.
        /// </summary>
        public static ZWPartPointsTreeDataTable GetPartPointsTree(string fileNameSPB, ZWPartsRow zWPartsRow) {
            ZWPartPointsTreeDataTable zWPartPointsTree = new ZWPartPointsTreeDataTable();
            ZWPartPointsTreeTableAdapter zWPartPointsTreeTableAdapter = new ZWPartPointsTreeTableAdapter();
            zWPartPointsTreeTableAdapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            zWPartPointsTreeTableAdapter.FillByPartID(zWPartPointsTree, zWPartsRow.PartID);
            return zWPartPointsTree;
        }

        /// <summary>
        /// 通过PartID得到零件参数列表
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="zWPartsRow"></param>
        /// <returns></returns>
        public static ZWPartPrptysDataTable GetPartPrptys(string fileNameSPB, ZWPartsRow zWPartsRow) {
            // Uses GetDataByPartID, which returns a new ZWPartPrptys table rather than filling one
            // created here.
            ZWPartPrptysTableAdapter Adapter = new ZWPartPrptysTableAdapter();
            Adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // The row is dereferenced only after the adapter is configured, so a null row fails at
            // this line.
            return Adapter.GetDataByPartID(zWPartsRow.PartID);
        }

        /// <summary>
        /// 通过PartID得到零件参数列表
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="nPartID"></param>
        /// <returns></returns>
        public static ZWPartPrptysDataTable GetPartPrptys(string fileNameSPB, int nPartID)
        {
            // This is the int overload of GetPartPrptys. It runs the same GetDataByPartID query.
            ZWPartPrptysTableAdapter Adapter = new ZWPartPrptysTableAdapter();
            Adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            return Adapter.GetDataByPartID(nPartID);
        }

        /// <summary>
        /// 通过PartID得到零件参数输入数值限制表
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="zWPartsRow"></param>
        /// <returns></returns>
        public static ZWParaValueRestrictDataTable GetPartInputParasValuesRestricts(string fileNameSPB, ZWPartsRow zWPartsRow) {
            // Returns the ZWParaValueRestrict rows of the part from GetDataByPartID.
            ZWParaValueRestrictTableAdapter Adapter = new ZWParaValueRestrictTableAdapter();
            Adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            return Adapter.GetDataByPartID(zWPartsRow.PartID);
        }

        /// <summary>
        /// 通过PartID得到零件参数输入数值限制表
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="nPartID"></param>
        /// <returns></returns>
        public static ZWParaValueRestrictDataTable GetPartInputParasValuesRestricts(string fileNameSPB, int nPartID)
        {
            // This is the int overload of GetPartInputParasValuesRestricts, using the same query
            // keyed by nPartID.
            ZWParaValueRestrictTableAdapter Adapter = new ZWParaValueRestrictTableAdapter();
            Adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            return Adapter.GetDataByPartID(nPartID);
        }

        /// <summary>
        /// 通过Name，Position得到零件目录
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="name"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        public static ZWPartDirectoryDataTable GetPartDirectory(string fileNameSPB, string name, int position) {
            // Filters ZWPartDirectory by both name and position through GetDataByNamePosition. The
            // string is passed unchanged to the query.
            ZWPartDirectoryTableAdapter Adapter = new ZWPartDirectoryTableAdapter();
            Adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // name goes first and position second, matching the query's parameters.
            return Adapter.GetDataByNamePosition(name, position);
        }

        /// <summary>
        /// 得到零件目录表
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <returns></returns>
        public static ZWPartDirectoryDataTable GetPartDirectory(string fileNameSPB) {
            // Returns every ZWPartDirectory row through the adapter's GetData, with no filter.
            ZWPartDirectoryTableAdapter Adapter = new ZWPartDirectoryTableAdapter();
            Adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            return Adapter.GetData();
        }

        /// <summary>
        /// 通过PartID得到实体表
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="zWPartsRow"></param>
        /// <returns></returns>
        public static ZWPartEntitiesDataTable GetPartEntity(string fileNameSPB, ZWPartsRow zWPartsRow) {
            // Returns all ZWPartEntities rows of the row's PartID. The type-specific getters
            // further down take one of these entity rows.
            ZWPartEntitiesTableAdapter Adapter = new ZWPartEntitiesTableAdapter();
            Adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            return Adapter.GetDataByPartID(zWPartsRow.PartID );
        }

        /// <summary>
        /// 根据零件ID得到实体
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="partId"></param>
        /// <returns></returns>
        public static ZWPartEntitiesDataTable GetPartEntity(string fileNameSPB, int partId) {
            // This is the int overload of GetPartEntity, running the same GetDataByPartID query.
            ZWPartEntitiesTableAdapter Adapter = new ZWPartEntitiesTableAdapter();
            Adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            return Adapter.GetDataByPartID(partId);
        }

        /// <summary>
        /// 根据零件ID和实体ID得到数据
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="partId"></param>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static ZWPartEntitiesDataTable GetPartEntity(string fileNameSPB, int partId, int entity) {
            // Narrows to a single part ID and entity ID pair through GetDataByPartIDEntityID. The
            // parameter named entity is an entity ID, not a row.
            ZWPartEntitiesTableAdapter Adapter = new ZWPartEntitiesTableAdapter();
            Adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // partId goes first and entity second. For example, (2, 15) returns the ZWPartEntities
            // rows matched for part 2 and entity 15.
            return Adapter.GetDataByPartIDEntityID(partId, entity);
        }

        /// <summary>
        /// 根据零件ID和图层ID得到实体
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="partId"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        public static ZWPartEntitiesDataTable GetPartEntityByPosition(string fileNameSPB, int partId, int position) {
            // Passes partId and position to GetDataByPosition, so the result is filtered by both
            // values.
            ZWPartEntitiesTableAdapter Adapter = new ZWPartEntitiesTableAdapter();
            Adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // The result is whatever table the query returns. It holds no rows when nothing
            // matches.
            return Adapter.GetDataByPosition(partId, position);
        }

        /// <summary>
        /// 实体为直线时查询传回数据
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="zWPartEntitiesRow"></param>
        /// <returns></returns>
        public static ZWEnt_LineDataTable GetEntityLine(string fileNameSPB, ZWPartEntitiesRow zWPartEntitiesRow) {
            // Keys the ZWEnt_Line lookup by both PartID and EntityID from the entity row. Rows
            // from GetPartEntity supply both values.
            ZWEnt_LineTableAdapter Adapter = new ZWEnt_LineTableAdapter();
            Adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // PartID is passed before EntityID. The circle, arc, ellipse and polyline getters use
            // this same order.
            return Adapter.GetDataByEntityID(zWPartEntitiesRow.PartID, zWPartEntitiesRow.EntityID);
        }
        /// <summary>
        /// This overload takes only a part ID and calls GetLinePoint rather than GetDataByEntityID,
        /// so it is not limited to one entity.
        /// </summary>
        public static ZWEnt_LineDataTable GetEntityLine(string fileNameSPB, int  partId)
        {
            ZWEnt_LineTableAdapter Adapter = new ZWEnt_LineTableAdapter();
            Adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // The table returned by GetLinePoint is passed straight back to the caller.
            return Adapter.GetLinePoint(partId);
        }
        /// <summary>
        /// 实体为圆时查询传回数据
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="zWPartEntitiesRow"></param>
        /// <returns></returns>
        public static ZWEnt_CircleDataTable GetEntityCircle(string fileNameSPB, ZWPartEntitiesRow zWPartEntitiesRow) {
            // Looks up ZWEnt_Circle rows by the entity row's PartID and EntityID through
            // GetDataByEntityID.
            ZWEnt_CircleTableAdapter Adapter = new ZWEnt_CircleTableAdapter();
            Adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            return Adapter.GetDataByEntityID(zWPartEntitiesRow.PartID, zWPartEntitiesRow.EntityID);
        }

        /// <summary>
        /// 实体为圆弧时查询传回数据
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="zWPartEntitiesRow"></param>
        /// <returns></returns>
        public static ZWEnt_ArcDataTable GetEntityArc(string fileNameSPB, ZWPartEntitiesRow zWPartEntitiesRow) {
            // Looks up ZWEnt_Arc rows for the entity row. The adapter's query here is named
            // GetDataByEntID, not GetDataByEntityID.
            ZWEnt_ArcTableAdapter Adapter = new ZWEnt_ArcTableAdapter();
            Adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // The arguments are PartID and then EntityID, the same order used by the line and
            // circle getters.
            return Adapter.GetDataByEntID(zWPartEntitiesRow.PartID, zWPartEntitiesRow.EntityID);
        }

        /// <summary>
        /// 实体为椭圆时查询传回数据
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="zWPartEntitiesRow"></param>
        /// <returns></returns>
        public static ZWEnt_EllipseDataTable GetEntityEllipse(string fileNameSPB, ZWPartEntitiesRow zWPartEntitiesRow) {
            // Looks up ZWEnt_Ellipse rows by PartID and EntityID through GetDataByEntID.
            ZWEnt_EllipseTableAdapter Adapter = new ZWEnt_EllipseTableAdapter();
            Adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            return Adapter.GetDataByEntID(zWPartEntitiesRow.PartID, zWPartEntitiesRow.EntityID);
        }

        /// <summary>
        /// 实体为多段线时查询传回数据
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="zWPartEntitiesRow"></param>
        /// <returns></returns>
        public static ZWEnt_2dPolylineDataTable GetEntity2dPolyline(string fileNameSPB, ZWPartEntitiesRow zWPartEntitiesRow) {
            // Looks up ZWEnt_2dPolyline rows for the entity row through GetDataByID.
            ZWEnt_2dPolylineTableAdapter Adapter = new ZWEnt_2dPolylineTableAdapter();
            Adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // PartID and EntityID are passed in that order, as in the other entity-type getters,
            // and the adapter's table is returned unchanged.
            return Adapter.GetDataByID(zWPartEntitiesRow.PartID, zWPartEntitiesRow.EntityID);
        }
        #endregion
    }
}
