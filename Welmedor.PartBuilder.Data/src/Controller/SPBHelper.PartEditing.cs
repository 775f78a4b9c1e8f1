/*
 * Reads and writes the tables of a part file through generated typed table adapters. Each method
 * creates a fresh adapter, points its connection at the file given by fileNameSPB through
 * GetConnectionString, and then either runs one named query or passes a typed table or row to
 * Update. Update writes each row according to its row state: added rows are inserted, modified
 * rows updated and deleted rows removed. The three tree-delete methods recurse, so a node's whole
 * subtree is removed before the node itself. The input-value methods load a part's value table,
 * append new rows to it, and write the table back.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace Welmedor.PartBuilder.Data.Controller
{
    /// <summary>
    /// 部件文件实用类
    /// </summary>
    public static partial class SPBHelper
    {
        #region 输入参数相关方法

        #region 增
       

        /// <summary>
        /// 增加一行默认的参数值
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="dtInputPara"></param>
        public static void AddPartInputParaDefaultValueRow(string fileNameSPB, DataSetModel.ZWPartInputParasRow dtInputPara)
        {
            // Loads the value rows of the whole part, covering every parameter and not just
            // dtInputPara.ParaID; their count and highest RowID decide how many default rows the
            // new parameter gets.
            DataSetModel.ZWParaValueDataTable paraValueDT = GetParaValueByPartId(fileNameSPB,dtInputPara.PartID);
            // A part with no value rows yet gets a single default row with RowID 1 for this
            // parameter.
            if (paraValueDT.Count == 0)
            {
                var paraRow = paraValueDT.NewZWParaValueRow();
                paraRow.PartID = dtInputPara.PartID;
                paraRow.ParaID = dtInputPara.ParaID;
                paraRow.RowID = 1;
                paraRow.StrValue = string.Empty;
                paraRow.RealValue = 0;
                paraValueDT.AddZWParaValueRow(paraRow);
            }
            else
            {
                // This is LINQ Select over the typed rows, so the highest RowID is taken across
                // all parameters of the part. For example, existing RowIDs 1, 2 and 3 give max 3,
                // and the loop then adds rows 1, 2 and 3 for the new ParaID. Gaps are filled too:
                // RowIDs 1 and 5 give five new rows, 1 through 5.
                int max = paraValueDT.Select(dir=>dir.RowID).Max();
                // RowID runs from 1 to max inclusive (i + 1), so the new parameter gets one empty
                // row (empty string, 0) for each value row number up to the current maximum.
                for (int i = 0; i < max; i++)
                {
                    var paraRow = paraValueDT.NewZWParaValueRow();
                    paraRow.PartID = dtInputPara.PartID;
                    paraRow.ParaID = dtInputPara.ParaID;
                    paraRow.RowID = i + 1;
                    paraRow.StrValue = string.Empty;
                    paraRow.RealValue = 0;
                    paraValueDT.AddZWParaValueRow(paraRow);
                }
            }
            // A fresh adapter is created, and its connection string is replaced before Update so
            // the write goes to the given file and not to the adapter's default connection.
            DataSetModelTableAdapters.ZWParaValueTableAdapter paraValueTa = new DataSetModelTableAdapters.ZWParaValueTableAdapter();
            paraValueTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // Update inserts the rows added above because they are in the Added state; any loaded
            // rows that were not modified produce no command.
            paraValueTa.Update(paraValueDT);
        }

        /// <summary>
        /// 增加输入参数值
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="dtInputPara"></param>
        /// <param name="real"></param>
        /// <param name="str"></param>
        public static void AddPartInputParaValue(string fileNameSPB, DataSetModel.ZWPartInputParasRow dtInputPara, double real = 0, string str = null)
        {
            // The part's table is loaded, but only the single row built below is added to it, so
            // only that row is inserted by Update.
            DataSetModel.ZWParaValueDataTable paraValueDT = GetParaValueByPartId(fileNameSPB,dtInputPara.PartID);
            var paraRow = paraValueDT.NewZWParaValueRow();
            paraRow.PartID = dtInputPara.PartID;
            paraRow.ParaID = dtInputPara.ParaID;
            // RowID is always 1 here, whatever rows are already loaded, unlike
            // AddPartInputParaDefaultValueRow, which adds one row per existing RowID.
            paraRow.RowID = 1;
            // A null str is stored as an empty string; when no arguments are given, the row holds
            // an empty string and 0.
            paraRow.StrValue = str ?? string.Empty;
            paraRow.RealValue = real;
            paraValueDT.AddZWParaValueRow(paraRow);
            DataSetModelTableAdapters.ZWParaValueTableAdapter paraValueTa = new DataSetModelTableAdapters.ZWParaValueTableAdapter();
            paraValueTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            paraValueTa.Update(paraValueDT);
        }

        #endregion

        #region 删


        /// <summary>
        /// 删除部件输入参数行数据
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="partRow"></param>
        /// <param name="rowID"></param>
        public static void DeletePartParaValueRow(string fileNameSPB, DataSetModel.ZWPartsRow partRow,int rowID)
        {
            // Restriction rows for the same part and row number are deleted first, then the value
            // rows. The two deletes use separate adapters and calls, so if the second one throws,
            // the restriction rows are already gone.
            DeleteRestrictValueByRow(fileNameSPB, partRow, rowID);
            DataSetModelTableAdapters.ZWParaValueTableAdapter ta = new DataSetModelTableAdapters.ZWParaValueTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ta.DeleteByRow(partRow.PartID, rowID);
        }

        /// <summary>
        /// 删除部件输入参数行数据
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="partId"></param>
        /// <param name="rowId"></param>
        public static void DeletePartParaValueRow(string fileNameSPB, int partId,int rowId)
        {
            // This overload takes plain IDs and deletes only the value rows of that row number; it
            // does not touch restriction rows, unlike the ZWPartsRow overload.
            DataSetModelTableAdapters.ZWParaValueTableAdapter ta = new DataSetModelTableAdapters.ZWParaValueTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ta.DeleteByRow(partId, rowId);
        }

        /// <summary>
        /// 删除部件输入参数值
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="partId"></param>
        public static void DeletePartParaValue(string fileNameSPB, int partId)
        {
            // Deletes every value row of the part, for all parameters and all row numbers, through
            // the adapter's DeleteParaValueByPartID query.
            DataSetModelTableAdapters.ZWParaValueTableAdapter ta = new DataSetModelTableAdapters.ZWParaValueTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ta.DeleteParaValueByPartID(partId);
        }
       
        /// <summary>
        /// 删除部件输入参数对应的限定值
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="partRow"></param>
        /// <param name="rowID"></param>
        private  static void DeleteRestrictValueByRow(string fileNameSPB, DataSetModel.ZWPartsRow partRow, int rowID)
        {
            // Removes the ZWParaValueRestrict rows matching the part ID and row number;
            // DeletePartParaValueRow(string, ZWPartsRow, int) calls it before deleting the value
            // rows.
            DataSetModelTableAdapters.ZWParaValueRestrictTableAdapter ta = new DataSetModelTableAdapters.ZWParaValueRestrictTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ta.DeleteByPartRowID(partRow.PartID,rowID);
        }

        #endregion

        #region 改

        /// <summary>  更新 输入参数 的参数值      </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="paraValueRow"></param>
        public static void UpdateInputParaValue(string fileNameSPB, DataSetModel.ZWParaValueRow paraValueRow)
        {
            // Update on a single row issues an insert, update or delete according to that row's
            // state; a row left Unchanged writes nothing.
            DataSetModelTableAdapters.ZWParaValueTableAdapter ta = new DataSetModelTableAdapters.ZWParaValueTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ta.Update(paraValueRow);
        }

        #endregion

        #region 查

        /// <summary>
        /// 获取参数树
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="partID"></param>
        /// <returns></returns>
        public static DataSetModel.ZWPartSParasTreeDataTable GetParaTree(string fileNameSPB,int partID)
        {
             // Returns all parameter-tree rows of one part as a detached table; edits made to it
             // reach the file only through UpdateParaTree.
             DataSetModelTableAdapters.ZWPartSParasTreeTableAdapter ta = new DataSetModelTableAdapters.ZWPartSParasTreeTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
           return ta.GetDataByPartID(partID);
        }

        #endregion

        #endregion 输入参数相关方法

        #region 输入参数树相关方法

        /// <summary>
        /// 计算字段的下一个值（当前最大值加1，无数据时为1）
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public static int ComputeNext(DataTable dataTable, string fieldName)
        {
            // The result starts at 1, which is what an empty table returns, because Max over no
            // rows yields DBNull.
            int next = 1;
            // With fieldName "NodeID" the expression is "Max(NodeID)". The empty filter passed to
            // Compute means the maximum is taken over all rows of the table.
            string expression = string.Format("Max({0})", fieldName);
            object max = dataTable.Compute(expression, "");

            // For example, column values 3 and 7 give a max of 7 and a result of 8.
            if (Convert.IsDBNull(max) == false)
            {
                // Unboxing with (int) requires the column to be Int32; a column of another type,
                // such as long or double, makes this cast throw InvalidCastException.
                next = ((int)max) + 1;
            }
            return next;
        }

        /// <summary>
        /// 更新参数树
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="dtParaTree"></param>
        public static void UpdateParaTree(string fileNameSPB, DataSetModel.ZWPartSParasTreeDataTable dtParaTree)
        {
            // Sends every pending change in the tree table to the file, including inserted, edited
            // and deleted rows.
            DataSetModelTableAdapters.ZWPartSParasTreeTableAdapter ta = new DataSetModelTableAdapters.ZWPartSParasTreeTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ta.Update(dtParaTree);
        }

        /// <summary>
        /// 删除数节点
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="parasTreeRow"></param>
        public static void DeleteParaTreeNode(string fileNameSPB, DataSetModel.ZWPartSParasTreeRow parasTreeRow)
        {
            // Deletes a node together with all of its descendants, depth first.
            DataSetModelTableAdapters.ZWPartSParasTreeTableAdapter ta = new DataSetModelTableAdapters.ZWPartSParasTreeTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // Children are found by PartID plus ParentID equal to this node's NodeID, so the
            // search stays inside one part's tree.
            DataSetModel.ZWPartSParasTreeDataTable director = ta.GetDataByParentID(parasTreeRow.PartID, parasTreeRow.NodeID);
            foreach (DataSetModel.ZWPartSParasTreeRow dir in director)
            {
                // Each child's own subtree is removed before the child is deleted, so the deepest
                // nodes go first.
                DeleteParaTreeNode(fileNameSPB, dir);
            }

            // The node itself is deleted last, after every descendant row matching it as parent
            // has been removed.
            ta.DeleteByPartNodeID(parasTreeRow.PartID, parasTreeRow.NodeID);
        }

        #endregion 输入参数树相关方法

        #region 特征点树相关方法

        /// <summary>
        /// 查询特征点树
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="partID"></param>
        /// <returns></returns>
        public static DataSetModel.ZWPartPointsTreeDataTable GetPointTree(string fileNameSPB, int partID)
        {
            // Returns all feature-point tree rows of one part; edits are saved with
            // UpdatePointTree.
            DataSetModelTableAdapters.ZWPartPointsTreeTableAdapter ta = new DataSetModelTableAdapters.ZWPartPointsTreeTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            return ta.GetDataByPartID(partID);
        }

        /// <summary>
        /// Writes the added, modified and deleted rows of the point tree table back to the file.
        /// </summary>
        public static void UpdatePointTree(string fileNameSPB, DataSetModel.ZWPartPointsTreeDataTable dtPointsTreeDataTable)
        {
            DataSetModelTableAdapters.ZWPartPointsTreeTableAdapter ta = new DataSetModelTableAdapters.ZWPartPointsTreeTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ta.Update(dtPointsTreeDataTable);
        }

        /// <summary>
        /// 删除特征点树节点
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="pointsTreeRow"></param>
        public static void DeletePointTreeNode(string fileNameSPB, DataSetModel.ZWPartPointsTreeRow pointsTreeRow)
        {
            // Works the same way as DeleteParaTreeNode, but on the point tree: children are found
            // by PartID and ParentID and deleted recursively before the node itself.
            DataSetModelTableAdapters.ZWPartPointsTreeTableAdapter ta = new DataSetModelTableAdapters.ZWPartPointsTreeTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWPartPointsTreeDataTable director = ta.GetDataByParentID(pointsTreeRow.PartID, pointsTreeRow.NodeID);
            foreach (DataSetModel.ZWPartPointsTreeRow dir in director)
            {
                DeletePointTreeNode(fileNameSPB, dir);
            }

            // The parent is removed only after all its descendants have been deleted by the
            // recursion above.
            ta.DeleteByPartNodeID(pointsTreeRow.PartID, pointsTreeRow.NodeID);
        }
        #endregion 特征点树相关方法

        #region 部件树形下实体树相关方法
        #region 增删改查   节点增


        /// <summary>
        /// 获取实体树
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="partID"></param>
        /// <returns></returns>
        public static DataSetModel.ZWPartEntitiesTreeDataTable GetEntityTree(string fileNameSPB, int partID)
        {
            // Returns all entity-tree rows of one part; edits are saved with UpdateEntityTree.
            DataSetModelTableAdapters.ZWPartEntitiesTreeTableAdapter ta = new DataSetModelTableAdapters.ZWPartEntitiesTreeTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            return ta.GetDataByPartID(partID);
        }

        /// <summary>
        /// 更新实体树
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="dtEntityTree"></param>
        public static void UpdateEntityTree(string fileNameSPB, DataSetModel.ZWPartEntitiesTreeDataTable dtEntityTree)
        {
            // Writes the pending changes of the entity tree table to the file.
            DataSetModelTableAdapters.ZWPartEntitiesTreeTableAdapter ta = new DataSetModelTableAdapters.ZWPartEntitiesTreeTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ta.Update(dtEntityTree);
        }

        /// <summary>
        /// 删除实体树节点
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="entitiesTreeRow"></param>
        public static void DeleteEntityTreeNode(string fileNameSPB, DataSetModel.ZWPartEntitiesTreeRow entitiesTreeRow)
        {
            // Deletes the node's subtree recursively, children before parent, as in the other two
            // tree deletes. Only the ZWPartEntitiesTree rows are removed here; entity and geometry
            // tables are not touched.
            DataSetModelTableAdapters.ZWPartEntitiesTreeTableAdapter ta = new DataSetModelTableAdapters.ZWPartEntitiesTreeTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWPartEntitiesTreeDataTable director = ta.GetDataByParentID(entitiesTreeRow.PartID, entitiesTreeRow.NodeID);
            foreach (DataSetModel.ZWPartEntitiesTreeRow dir in director)
            {
                DeleteEntityTreeNode(fileNameSPB, dir);
            }

            ta.DeleteByPartNodeID(entitiesTreeRow.PartID, entitiesTreeRow.NodeID);
        }
        #endregion 增删改查   节点增



        #region 增删改查   节点实体

        /// <summary>
        /// 更新实体
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="dtEntity"></param>
        public static void UpdateEntities(string fileNameSPB, DataSetModel.ZWPartEntitiesDataTable dtEntity)
        {
            // Writes the pending inserts, edits and deletes of the ZWPartEntities table to the
            // file.
            DataSetModelTableAdapters.ZWPartEntitiesTableAdapter ta = new DataSetModelTableAdapters.ZWPartEntitiesTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ta.Update(dtEntity);
        }


        /// <summary>
        /// 获取支持的实体类型
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <returns></returns>
        public static DataSetModel.ZWEntityTypesDataTable GetEntityType(string fileNameSPB)
        {
            // Loads every row of the entity type table; unlike the part queries, no part filter is
            // applied.
            DataSetModelTableAdapters.ZWEntityTypesTableAdapter ta = new DataSetModelTableAdapters.ZWEntityTypesTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            return ta.GetData();
        }

        #endregion 增删改查   节点实体

        #region 增删改查  实体属性  图层

        /// <summary>
        /// 获取图层
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <returns></returns>
        public static DataSetModel.ZWLayerDataTable GetLayer(string fileNameSPB)
        {
            // Loads every layer row in the file, with no part filter.
            DataSetModelTableAdapters.ZWLayerTableAdapter ta = new DataSetModelTableAdapters.ZWLayerTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            return ta.GetData();
        }

        #endregion 增删改查  实体属性  图层

        #region 增删改查  实体属性  文字样式

        /// <summary>
        /// 获取文字样式
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <returns></returns>
        public static DataSetModel.ZWTextStyleNameDataTable GetTextStyleName(string fileNameSPB)
        {
            // Loads every text style name row in the file, with no part filter.
            DataSetModelTableAdapters.ZWTextStyleNameTableAdapter ta = new DataSetModelTableAdapters.ZWTextStyleNameTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            return ta.GetData();
        }

        #endregion 增删改查  实体属性  文字样式

        #region 增删改查  实体属性  图案名称

        /// <summary>
        /// 获取图案名称
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <returns></returns>
        public static DataSetModel.ZWPatternNameDataTable GetPatternName(string fileNameSPB)
        {
            // Loads every pattern name row in the file, with no part filter.
            DataSetModelTableAdapters.ZWPatternNameTableAdapter ta = new DataSetModelTableAdapters.ZWPatternNameTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            return ta.GetData();
        }
        #endregion 增删改查  实体属性  图案名称

        #region 实体类型  直线

        /// <summary>
        /// 更新直线实体
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="dtLine"></param>
        public static void UpdateLine(string fileNameSPB, DataSetModel.ZWEnt_LineDataTable dtLine)
        {
            // Writes the pending changes of the line geometry table to the file.
            DataSetModelTableAdapters.ZWEnt_LineTableAdapter ta = new DataSetModelTableAdapters.ZWEnt_LineTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ta.Update(dtLine);
        }
        #endregion 实体类型  直线

        #region 实体类型  图案填充

        /// <summary>
        /// 更新图案填充
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="dtHatch"></param>
        public static void UpdateHatch(string fileNameSPB, DataSetModel.ZWEnt_HatchDataTable dtHatch)
        {
            // Writes the pending changes of the hatch geometry table to the file.
            DataSetModelTableAdapters.ZWEnt_HatchTableAdapter ta = new DataSetModelTableAdapters.ZWEnt_HatchTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ta.Update(dtHatch);
        }

        #endregion 实体类型  图案填充

        #region 实体删除


        /// <summary>
        /// Deletes the ZWEnt_Line row(s) matching the entity row's PartID and EntityID; the
        /// ZWPartEntities row itself and its tree node stay in place.
        /// </summary>
        public static void DeleteLine(string fileNameSPB, DataSetModel.ZWPartEntitiesRow entityRow)
        {
            DataSetModelTableAdapters.ZWEnt_LineTableAdapter ta = new DataSetModelTableAdapters.ZWEnt_LineTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ta.DeleteByID(entityRow.PartID, entityRow.EntityID);
        }
        #endregion 实体删除

        #endregion 部件树形下实体树相关方法

        #region 部件视图管理相关方法

        /// <summary>
        /// 根据ID返回部件视图构成
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="viewRow"></param>
        /// <param name="IsOnlySelected"></param>
        /// <returns></returns>
        public static DataSetModel.ZWPartViewEntitiesDataTable GetPartViewEntity(string fileNameSPB, DataSetModel.ZWPartViewsRow viewRow, bool IsOnlySelected)
        {
            DataSetModelTableAdapters.ZWPartViewEntitiesTableAdapter ta = new DataSetModelTableAdapters.ZWPartViewEntitiesTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // When IsOnlySelected is true, the query uses the view's PartID and PartViewID. When
            // it is false, every view-entity row of the part is returned and PartViewID is
            // ignored.
            if (IsOnlySelected)
            {
                return ta.GetDataByPartSelectViewID(viewRow.PartID, viewRow.PartViewID);
            }
            else
            {
                return ta.GetDataByPartID(viewRow.PartID);
            }
        }

        /// <summary>
        /// 更新视图实体构成
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="partViewEntitiesDataTable"></param>
        public static void UpdateViewEntity(string fileNameSPB, DataSetModel.ZWPartViewEntitiesDataTable partViewEntitiesDataTable)
        {
            // Writes the pending changes of the view-entity table to the file.
            DataSetModelTableAdapters.ZWPartViewEntitiesTableAdapter ta = new DataSetModelTableAdapters.ZWPartViewEntitiesTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ta.Update(partViewEntitiesDataTable);
            // Runs only if Update did not throw. It marks every remaining row Unchanged, so
            // passing the same table again sends no commands for these rows.
            partViewEntitiesDataTable.AcceptChanges();
        }

        /// <summary>根据视图返回视图实体       </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="viewRow"></param>
        /// <returns></returns>
        public static DataSetModel.ZWPartViewEntitiesDataTable GetPartViewEntityByView(string fileNameSPB, DataSetModel.ZWPartViewsRow viewRow)
        {
            // Filters by PartID and PartViewID through GetDataByPartViewID, a different adapter
            // query from the GetDataByPartSelectViewID used by GetPartViewEntity.
            DataSetModelTableAdapters.ZWPartViewEntitiesTableAdapter ta = new DataSetModelTableAdapters.ZWPartViewEntitiesTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            return ta.GetDataByPartViewID(viewRow.PartID, viewRow.PartViewID);
        }

        /// <summary>            根据部件ID返回视图实体      </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="nPartID"></param>
        /// <returns></returns>
        public static DataSetModel.ZWPartViewEntitiesDataTable GetPartViewEntityByID(string fileNameSPB, int nPartID)
        {
            
                // Returns view-entity rows through the adapter's GetDataByID query, called with
                // the part ID.
                DataSetModelTableAdapters.ZWPartViewEntitiesTableAdapter ta = new DataSetModelTableAdapters.ZWPartViewEntitiesTableAdapter();
                ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
                return ta.GetDataByID(nPartID);
          
        }



        #endregion 部件视图管理相关方法

        #region  部件脚本相关方法

        /// <summary>
        /// 保存部件脚本
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="script"></param>
        /// <param name="zWPartsRow"></param>
        public static void SaveScript(string fileNameSPB, string script, DataSetModel.ZWPartsRow zWPartsRow)
        {
            // Works as an upsert: it updates the script row if one exists and otherwise inserts a
            // new one.
            DataSetModelTableAdapters.ZWPartScriptsTableAdapter ta = new DataSetModelTableAdapters.ZWPartScriptsTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // Loads the script rows of the part; when there are several, only the first one is
            // changed below.
            DataSetModel.ZWPartScriptsDataTable dt = ta.GetDataByPartID(zWPartsRow.PartID);
            DataSetModel.ZWPartScriptsRow scriptRow = null;
            if (dt.Count > 0)
            {
                scriptRow = dt.Rows[0] as DataSetModel.ZWPartScriptsRow;
            }
            else
            {
                // No script row exists yet, so a new one keyed by the part's PartID is added;
                // Update will insert it.
                scriptRow = dt.NewZWPartScriptsRow();
                scriptRow.PartID = zWPartsRow.PartID;
                dt.AddZWPartScriptsRow(scriptRow);

            }
            // Setting VbScripts marks an existing row Modified, so Update issues an update for it,
            // or an insert for the row just added.
            scriptRow.VbScripts = script;
            ta.Update(dt);
        }

        /// <summary>
        /// 获取部件脚本
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="zWPartsRow"></param>
        /// <returns></returns>
        public static string GetScript(string fileNameSPB, DataSetModel.ZWPartsRow zWPartsRow)
        {
            // When the part has no script row, the empty string is returned.
            string script = "";
            DataSetModelTableAdapters.ZWPartScriptsTableAdapter ta = new DataSetModelTableAdapters.ZWPartScriptsTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            DataSetModel.ZWPartScriptsDataTable dt = ta.GetDataByPartID(zWPartsRow.PartID);
            if (dt.Count > 0)
            {
                // Only the first row's VbScripts is read when several rows exist.
                script = (dt.Rows[0] as DataSetModel.ZWPartScriptsRow).VbScripts;
            }
            return script;
        }

        #endregion  部件脚本相关方法



        #region 更新部件或部件目录方法

        /// <summary>
        /// 更新部件
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="dt"></param>
        public static void UpdatePart(string fileNameSPB, DataSetModel.ZWPartsDataTable dt)
        {

            // Writes the pending changes of the parts table to the file.
            DataSetModelTableAdapters.ZWPartsTableAdapter ta = new DataSetModelTableAdapters.ZWPartsTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ta.Update(dt);
        }

        /// <summary>
        /// 修改部件位置
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="directoryId"></param>
        /// <param name="partId"></param>
        /// <param name="position"></param>
        public static void UpdatePartPosition(string fileNameSPB, int directoryId, int partId, int position)
        {
            DataSetModelTableAdapters.ZWPartsTableAdapter ta = new DataSetModelTableAdapters.ZWPartsTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // The query takes its arguments in a different order from this method: position first,
            // then partId, then directoryId.
            ta.UpdatePartPosition(position, partId, directoryId);
        }

        /// <summary>
        /// 修改参数值RowId
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="newrowid"></param>
        /// <param name="partid"></param>
        /// <param name="paraid"></param>
        /// <param name="rowid"></param>
        public static void UpdateParaValue(string fileNameSPB, int newrowid, int partid,int paraid, int rowid)
        {
            DataSetModelTableAdapters.ZWParaValueTableAdapter ta = new DataSetModelTableAdapters.ZWParaValueTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // Moves one parameter's value from row number rowid to newrowid. The query's argument
            // order is newrowid, partid, paraid, rowid, so only the single ParaID is renumbered.
            ta.UpdateRowID(newrowid, partid,paraid,rowid);
        }
        /// <summary>
        /// 修改部件实体位置
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="entityID"></param>
        /// <param name="partId"></param>
        /// <param name="position"></param>
        public static void UpdatePartEntitiesPosition(string fileNameSPB, int entityID, int partId, int position)
        {
            DataSetModelTableAdapters.ZWPartEntitiesTableAdapter ta = new DataSetModelTableAdapters.ZWPartEntitiesTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // The query's argument order is position, partId, entityID, which differs from this
            // method's parameter order.
            ta.UpdatePartEntitiesPosition(position, partId, entityID);
        }



        /// <summary>
        /// Sets the part's out option through the adapter query, which takes outOption first, then
        /// partId and directoryId.
        /// </summary>
        public static void UpdatePartOutOption(string fileNameSPB, int directoryId, int partId, int outOption)
        {
            DataSetModelTableAdapters.ZWPartsTableAdapter ta = new DataSetModelTableAdapters.ZWPartsTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ta.UpdatePartOutOption(outOption, partId, directoryId);
        }

        /// <summary>
        /// Stores the part's picture bytes through the adapter query, with partPic passed before
        /// partId.
        /// </summary>
        public static void UpdatePartsPartPic(string fileNameSPB, int partId, byte[] partPic)
        {
            DataSetModelTableAdapters.ZWPartsTableAdapter ta = new DataSetModelTableAdapters.ZWPartsTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ta.UpdatePartsPartPic(partPic, partId);
        }

        /// <summary>
        /// Updates base point, rotation and scale in one query; the values are passed in that order
        /// with partId last.
        /// </summary>
        public static void UpdatePartsOtherProperty(string fileNameSPB, int partId, int basepoint, int rotation, int scale)
        {
            DataSetModelTableAdapters.ZWPartsTableAdapter ta = new DataSetModelTableAdapters.ZWPartsTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ta.UpdateQueryOtherProperty(basepoint, rotation, scale, partId);
        }

        /// <summary>
        /// Renames the part through the adapter query, which takes the new name first and partId
        /// second.
        /// </summary>
        public static void UpdatePartsName(string fileNameSPB, int partId, string partName)
        {
            DataSetModelTableAdapters.ZWPartsTableAdapter ta = new DataSetModelTableAdapters.ZWPartsTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ta.UpdatePartName(partName, partId);
        }
        /// <summary>
        /// 修改部件的组ID
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="partId">部件ID</param>
        /// <param name="directoryId">组ID</param>
        public static void UpdatePartDirectory(string fileNameSPB,int partId, int directoryId)
        {
            DataSetModelTableAdapters.ZWPartsTableAdapter ta = new DataSetModelTableAdapters.ZWPartsTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // Swaps the arguments to match the query: directoryId first, then partId.
            ta.UpdatePartDirectory(directoryId, partId);
        }
        /// <summary>
        /// Passes name and position to the adapter's UpdateDirectoryName query in that order; no
        /// directory ID is involved.
        /// </summary>
        public static void UpdateDirectory(string fileNameSPB, string name, int position)
        {
            DataSetModelTableAdapters.ZWPartDirectoryTableAdapter ta = new DataSetModelTableAdapters.ZWPartDirectoryTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ta.UpdateDirectoryName(name, position);
        }
        #endregion


        #region 部件实体管理相关方法

        /// <summary>
        /// 更新实体基本信息
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="drBaseInfo"></param>
        public static void UpdateEntityBasicInfo(string fileNameSPB, DataSetModel.ZWPartEntitiesRow drBaseInfo)
        {
            DataSetModelTableAdapters.ZWPartEntitiesTableAdapter ta = new DataSetModelTableAdapters.ZWPartEntitiesTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // Writes the single entity row according to its row state; an Unchanged row writes
            // nothing.
            ta.Update(drBaseInfo);
        }
        #region 实体类型  直线
        /// <summary>
        /// Writes the single line geometry row according to its row state.
        /// </summary>
        public static void UpdateEntityLineInfo(string fileNameSPB, DataSetModel.ZWEnt_LineRow drLine)
        {
            DataSetModelTableAdapters.ZWEnt_LineTableAdapter ta = new DataSetModelTableAdapters.ZWEnt_LineTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ta.Update(drLine);
        }
        #endregion 实体类型  直线
        #region 实体类型  圆
        /// <summary>
        /// Writes the single circle geometry row according to its row state.
        /// </summary>
        public static void UpdateEntityCircleInfo(string fileNameSPB, DataSetModel.ZWEnt_CircleRow drCircle)
        {
            DataSetModelTableAdapters.ZWEnt_CircleTableAdapter ta = new DataSetModelTableAdapters.ZWEnt_CircleTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ta.Update(drCircle);
        }
        #endregion 实体类型  圆
        #region 实体类型  圆弧
        /// <summary>
        /// Writes the single arc geometry row according to its row state.
        /// </summary>
        public static void UpdateEntityArcInfo(string fileNameSPB, DataSetModel.ZWEnt_ArcRow drArc)
        {
            DataSetModelTableAdapters.ZWEnt_ArcTableAdapter ta = new DataSetModelTableAdapters.ZWEnt_ArcTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ta.Update(drArc);
        }
        #endregion 实体类型  圆弧
        #region 实体类型  椭圆
        /// <summary>
        /// Writes the single ellipse geometry row according to its row state.
        /// </summary>
        public static void UpdateEntityEllipseInfo(string fileNameSPB, DataSetModel.ZWEnt_EllipseRow drEllipse)
        {
            DataSetModelTableAdapters.ZWEnt_EllipseTableAdapter ta = new DataSetModelTableAdapters.ZWEnt_EllipseTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ta.Update(drEllipse);
        }
        #endregion 实体类型  椭圆
        #region 实体类型  二维多段线
        /// <summary>
        /// Writes the single 2D polyline geometry row according to its row state.
        /// </summary>
        public static void UpdateEntity2dPolylineInfo(string fileNameSPB, DataSetModel.ZWEnt_2dPolylineRow dr2dPolyline)
        {
            DataSetModelTableAdapters.ZWEnt_2dPolylineTableAdapter ta = new DataSetModelTableAdapters.ZWEnt_2dPolylineTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ta.Update(dr2dPolyline);
        }
        #endregion 实体类型  二维多段线
        #region 实体类型  三维多段线
        /// <summary>
        /// Writes the single 3D polyline geometry row according to its row state.
        /// </summary>
        public static void UpdateEntity3dPolylineInfo(string fileNameSPB, DataSetModel.ZWEnt_3dPolylineRow dr3dPolyline)
        {
            DataSetModelTableAdapters.ZWEnt_3dPolylineTableAdapter ta = new DataSetModelTableAdapters.ZWEnt_3dPolylineTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ta.Update(dr3dPolyline);
        }
        #endregion 实体类型  三维多段线
        #region 实体类型  文本
        /// <summary>
        /// Writes the single text geometry row according to its row state.
        /// </summary>
        public static void UpdateEntityTextInfo(string fileNameSPB, DataSetModel.ZWEnt_TextRow drText)
        {
            DataSetModelTableAdapters.ZWEnt_TextTableAdapter ta = new DataSetModelTableAdapters.ZWEnt_TextTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ta.Update(drText);
        }
        #endregion 实体类型  文本
        #region 实体类型  段落文本
        /// <summary>
        /// Writes the single multiline text geometry row according to its row state.
        /// </summary>
        public static void UpdateEntityMTextInfo(string fileNameSPB, DataSetModel.ZWEnt_MTextRow drMText)
        {
            DataSetModelTableAdapters.ZWEnt_MTextTableAdapter ta = new DataSetModelTableAdapters.ZWEnt_MTextTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ta.Update(drMText);
        }
        #endregion 实体类型  段落文本
        #region 实体类型  块
        public static void UpdateEntityBlkRef(string fileNameSPB, int partId, int entityID,int blockID,int insertPoind, int rotation, int scaleFactor)
        {
            DataSetModelTableAdapters.ZWEnt_BlkRefTableAdapter ta = new DataSetModelTableAdapters.ZWEnt_BlkRefTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // The query takes insertPoind before blockID, the reverse of this method's parameter
            // order, followed by rotation, scaleFactor, partId and entityID.
            ta.UpdateInsertQuery(insertPoind, blockID, rotation, scaleFactor, partId, entityID);
        }
        /// <summary>
        /// Writes the single block-reference attribute row according to its row state.
        /// </summary>
        public static void UpdateEntityBlkRefAtt(string fileNameSPB, DataSetModel.ZWEnt_BlkRefAttRow drBlkRefAtt)
        {
            DataSetModelTableAdapters.ZWEnt_BlkRefAttTableAdapter ta = new DataSetModelTableAdapters.ZWEnt_BlkRefAttTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ta.Update(drBlkRefAtt);
        }
        #endregion 实体类型  块 
        #endregion 部件实体管理相关方法
    }
}
