/*
 * Reads and updates tables in an SPB file, which is a SQLite database, through generated table
 * adapters. Each lookup creates a new adapter, points its connection string at the given file and
 * returns the rows for one part. CheckPartsOption works differently. It opens one connection
 * itself and passes it to GetParts and then to UpdateAllPart, so the read and the write-back use
 * the same database connection.
 */
using System.Data.SQLite;
using System.Data;
using Welmedor.PartBuilder.Data.DataSetModelTableAdapters;

namespace Welmedor.PartBuilder.Data.Controller
{
    /// <summary>
    /// SpbFile操作帮助类
    /// </summary>
    public static partial class SPBHelper
    {
        #region 静态方法
        #region GetEntArrayRect(string fileNameSPB, int nPartID)
        /// <summary>
        /// 阵列矩形零件图元表ZWEntTrans_RectArray
        /// </summary>
        public static DataSetModel.ZWEntTrans_RectArrayDataTable GetEntArrayRect(string fileNameSPB, int nPartID)
        {
            // The adapter is created for this call only. Pointing its connection string at the
            // given file is what makes the query run against that SPB file rather than the
            // adapter's default source.
            ZWEntTrans_RectArrayTableAdapter adaper = new ZWEntTrans_RectArrayTableAdapter();
            adaper.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // The result holds only the rows whose part id matches nPartID. A part with no rows
            // gives an empty table.
            return adaper.GetDataByPartID(nPartID);
        }
        #endregion
        #region GetEntTransRotate(string fileNameSPB, int nPartID)
        /// <summary>
        /// 旋转图元表ZWEntTrans_Rotate
        /// </summary>
        public static DataSetModel.ZWEntTrans_RotateDataTable GetEntTransRotate(string fileNameSPB, int nPartID)
        {
            // This follows the same pattern as GetEntArrayRect, using a new adapter each call with
            // the connection string taken from fileNameSPB.
            ZWEntTrans_RotateTableAdapter adapter = new ZWEntTrans_RotateTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            return adapter.GetDataByPartID(nPartID);
        }
        #endregion
        #region GetEntityIdListByID(string fileNameSPB, int nPartID)
        /// <summary>
        /// 多实体图元列表形式的图元表ZWEntityIdList 按照ID获取值
        /// </summary>
        public static DataSetModel.ZWEntityIdListDataTable GetEntityIdListByID(string fileNameSPB, int nPartID)
        {
            ZWEntityIdListTableAdapter adapter = new ZWEntityIdListTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // The nPartID argument is passed to the adapter's GetDataByID query, not to a by-part
            // query.
            return adapter.GetDataByID(nPartID);
        }
        #endregion
        #region GetPartViewEntity(string fileNameSPB, int partId)

        /// <summary>
        /// Returns the view-entity rows of one part. It works like the other lookups.
        /// </summary>
        public static DataSetModel.ZWPartViewEntitiesDataTable GetPartViewEntity(string fileNameSPB, int partId)
        {
            ZWPartViewEntitiesTableAdapter adapter = new ZWPartViewEntitiesTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            return adapter.GetDataByPartID(partId);
        }

        #endregion
        #region GetEnt2dPolyline(string fileNameSPB, int partId)
        /// <summary>
        /// 根据PartId和FileName获取SPB实体Ent_2DPolyline
        /// </summary>
        public static DataSetModel.ZWEnt_2dPolylineDataTable GetEnt2dPolyline(string fileNameSPB, int partId)
        {
            // This lookup gets its connection string the same way as the others, so it can be
            // called for any SPB file path.
            ZWEnt_2dPolylineTableAdapter adapter = new ZWEnt_2dPolylineTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            return adapter.GetDataByPartID(partId);
        }
        #endregion
        #region GetEntDimStyle(string fileNameSPB, int partId)
        /// <summary>
        /// 根据PartId和FileName获取SPB实体ZWEnt_DimCommonStyle
        /// </summary>
        public static DataSetModel.ZWEnt_DimCommonStyleDataTable GetEntDimStyle(string fileNameSPB, int partId)
        {
            // Dimension style rows are fetched per part, like the other entity lookups.
            ZWEnt_DimCommonStyleTableAdapter adapter = new ZWEnt_DimCommonStyleTableAdapter();
            adapter.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            return adapter.GetDataByPartID(partId);
        }
        #endregion
        #region CheckPartsOption(string fileNameSPB, int mask, bool check)
        /// <summary>
        /// 零件批量改变属性
        /// </summary>
        /// <param name="mask">PartProperties.PartPropertyMask</param>
        public static void CheckPartsOption(string fileNameSPB, int mask, bool check)
        {
            // The connection string is built directly from the file path. The using block closes
            // the connection after the update, including when an exception is thrown.
            using (SQLiteConnection sqliteConn = new SQLiteConnection("Data Source=" + fileNameSPB + ";"))
            {
                sqliteConn.Open();
                DataSetModel.ZWPartsDataTable dt = SPBHelper.GetParts(sqliteConn);
                foreach (DataSetModel.ZWPartsRow r in dt)
                {
                    // Field<int> throws if OutOption is DBNull, and the whole batch then stops
                    // before any update runs.
                    int option = r.Field<int>("OutOption");
                    if (check)
                    {
                        // Setting bits, for example option 5 with mask 2, gives 7. A mask of 0
                        // leaves every row unchanged.
                        option |= mask;     //如果需要check，就用或指令|
                    }
                    else
                    {
                        // Clearing bits, for example option 5 with mask 4, gives 1. Other bits are
                        // kept.
                        option &= ~mask;    //如果不需要check，就用&~指令
                    }
                    r.SetField<int>("OutOption", option);
                }
                // The write-back must use the same open connection, and it sends only the rows
                // whose values changed.
                SPBHelper.UpdateAllPart(sqliteConn, dt);
            }
        }
        #endregion
        #region GetParts(SQLiteConnection connection)
        /// <summary>
        /// Assigning the connection to the adapter shares it rather than copying it. The caller
        /// keeps ownership of the connection and has to dispose of it.
        /// </summary>
        public static DataSetModel.ZWPartsDataTable GetParts(System.Data.SQLite.SQLiteConnection connection)
        {
            ZWPartsTableAdapter adapter = new ZWPartsTableAdapter();
            adapter.Connection = connection;
            return adapter.GetData();
        }
        #endregion
        #region UpdateAllPart(SQLiteConnection connection, DataSetModel.ZWPartsDataTable dt)
        /// <summary>
        /// 零件表数据更新
        /// </summary>
        public static int UpdateAllPart(SQLiteConnection connection, DataSetModel.ZWPartsDataTable dt)
        {
            ZWPartsTableAdapter adapter = new ZWPartsTableAdapter();
            adapter.Connection = connection;
            // Writes the added, changed and deleted rows of dt through the shared connection, and
            // returns the number of rows affected.
            return adapter.Update(dt);
        }
        #endregion
        #endregion
    }
}
