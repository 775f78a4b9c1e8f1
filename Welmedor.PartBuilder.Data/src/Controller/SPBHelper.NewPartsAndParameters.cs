/*
 * Copies a part and its dependent rows between SPB database files, creates new parts and block
 * definitions with default rows, and writes edited data tables back through typed table adapters.
 * Most methods build a fresh table adapter, point its connection at the given file through
 * GetConnectionString, and then call Update, Fill or a named query, so no adapter is kept between
 * calls. The paste helpers read rows from the source file by part id, copy each row's ItemArray
 * into a new table and replace PartID with the destination part's id. PastePart must therefore run
 * first, because it is what gives the destination row its new PartID. AddPart inserts the part row
 * and then adds default structure parameters and a default point, all keyed by the PartID that
 * InsertPart assigns. ImportInputParas turns input parameters into structure parameters, and the
 * restrict-value methods read, update and recursively delete restriction rows.
 */
using System;
using System.Data.SQLite;
using Welmedor.PartBuilder.Data.DataSetModelTableAdapters;
using System.Linq;
using System.Collections.Generic;

namespace Welmedor.PartBuilder.Data.Controller
{
    /// <summary>
    /// 操作配置源文件数据库的方法集合
    /// </summary>
    public static partial class SPBHelper
    {
        #region 复制，粘贴零件
        /// <summary>
        /// 粘贴的零件跟随属性定义
        /// </summary>
        /// <param name="sourceSPB"></param>
        /// <param name="partId"></param>
        /// <param name="destSPB"></param>
        /// <param name="destPartRow"></param>
        private static void PastePartPoints(string sourceSPB, int partId, string destSPB, DataSetModel.ZWPartsRow destPartRow)
        {
            // Rows come from the source file. The loop copies every column value and replaces only
            // PartID, so PointID, Position and the other columns keep their source values.
            var dtPartPoints = GetPartPoints(sourceSPB, partId);

            // A new table is filled instead of reusing dtPartPoints, so every copied row is in the
            // Added state and Update sends inserts to the destination file rather than updates to
            // the source rows.
            var destDt = new DataSetModel.ZWPartPointsDataTable();
            foreach (var item in dtPartPoints)
            {
                var row = destDt.NewZWPartPointsRow();
                // ItemArray copies all column values by position, which works because both tables
                // share the same typed schema. PartID is overwritten on the next line, so the
                // order of these two assignments matters.
                row.ItemArray = item.ItemArray;
                // destPartRow.PartID is assigned by CreatePartID inside InsertPart, so PastePart
                // has to run before this method.
                row.PartID = destPartRow.PartID;
                destDt.AddZWPartPointsRow(row);
            }
            // The adapter is only pointed at the destination file here. If the source part has no
            // points, destDt stays empty and Update writes nothing.
            var ta = new ZWPartPointsTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(destSPB);
            ta.Update(destDt);
        }

        /// <summary>
        /// 粘贴的零件结构参数
        /// </summary>
        /// <param name="sourceSPB"></param>
        /// <param name="partId"></param>
        /// <param name="destSPB"></param>
        /// <param name="destPartRow"></param>
        private static void PastePartStructureParas(string sourceSPB, int partId, string destSPB, DataSetModel.ZWPartsRow destPartRow)
        {
            // Uses the same copy pattern as PastePartPoints: every column is taken from the rows
            // this call returns and written unchanged except PartID.
            var dtStructurePara = GetPartStructParaNotDecrypt(sourceSPB, partId);
            var destDt = new DataSetModel.ZWPartStructureParasDataTable();
            foreach (var item in dtStructurePara)
            {
                var row = destDt.NewZWPartStructureParasRow();
                row.ItemArray = item.ItemArray;
                row.PartID = destPartRow.PartID;
                destDt.AddZWPartStructureParasRow(row);
            }
            var ta = new ZWPartStructureParasTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(destSPB);
            ta.Update(destDt);
        }
        /// <summary>
        /// 粘贴的零件输入参数
        /// </summary>
        /// <param name="sourceSPB"></param>
        /// <param name="partId"></param>
        /// <param name="destSPB"></param>
        /// <param name="destPartRow"></param>
        private static void PastePartInputParas(string sourceSPB, int partId, string destSPB, DataSetModel.ZWPartsRow destPartRow)
        {
            // Uses the same copy pattern for the part's input parameters: every column is copied
            // unchanged, PartID is rewritten, and the rows are inserted into the destination.
            var dtInputPara = GetPartInputPara(sourceSPB, partId);
            var destDt = new DataSetModel.ZWPartInputParasDataTable();
            foreach (var item in dtInputPara)
            {
                var row = destDt.NewZWPartInputParasRow();
                row.ItemArray = item.ItemArray;
                row.PartID = destPartRow.PartID;
                destDt.AddZWPartInputParasRow(row);
            }
            var ta = new ZWPartInputParasTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(destSPB);
            ta.Update(destDt);
        }

        /// <summary>
        /// 获取零件中引用零件ID
        /// </summary>
        /// <param name="sourceSPB"></param>
        /// <param name="partId"></param>
        /// <returns></returns>
        public static List<int> GetRefPartIdList(string sourceSPB, int partId)
        {
            // Returns null when GetPartEntity returns null, and an empty list when there are
            // entities but none qualifies, so callers must handle both outcomes.
            var dtPartEntities = SPBHelper.GetPartEntity(sourceSPB, partId);
            if (dtPartEntities == null) return null;

            var intRefPartIdList = new List<int>();
            foreach (var entity in dtPartEntities)
            {
                // Only entities whose EntityType is 27 are examined; every other type is skipped.
                if (entity.EntityType != 27) continue;

                var dtBasePart = SPBHelper.GetEntityBasePart(sourceSPB, entity);
                // The entity is skipped unless GetEntityBasePart returns exactly one row, so the
                // inner loop adds at most one id per entity.
                if (dtBasePart == null || dtBasePart.Rows.Count != 1) continue;
                foreach (var bpRow in dtBasePart)
                {
                    // The referenced part id is read from the third column (index 2) of the
                    // base-part row, formatted to text and parsed. A DBNull there formats as empty
                    // text, which int.Parse rejects with a FormatException.
                    var intRefPartId = int.Parse($"{bpRow[2]}");
                    // Duplicates are kept: if two entities reference the same part, its id appears
                    // twice in the list.
                    intRefPartIdList.Add(intRefPartId);
                }
            }

            return intRefPartIdList;
        }
        /// <summary>
        /// 零件的自定义参数
        /// </summary>
        /// <param name="sourceSPB"></param>
        /// <param name="partId"></param>
        /// <param name="destSPB"></param>
        /// <param name="destPartRow"></param>
        private static void PastePartInputParasValues(string sourceSPB, int partId, string destSPB, DataSetModel.ZWPartsRow destPartRow)
        {
            // Copies the part's ZWParaValue rows with the same pattern, so RowID and ParaID keep
            // their source values under the new PartID.
            var dtParaValue = GetParaValueByPartId(sourceSPB, partId);
            var destDt = new DataSetModel.ZWParaValueDataTable();
            foreach (var item in dtParaValue)
            {
                var row = destDt.NewZWParaValueRow();
                row.ItemArray = item.ItemArray;
                row.PartID = destPartRow.PartID;
                destDt.AddZWParaValueRow(row);
            }
            var ta = new ZWParaValueTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(destSPB);
            ta.Update(destDt);
        }
        /// <summary>
        /// 粘贴的零件
        /// </summary>
        /// <param name="partName"></param>
        /// <param name="sourcePartsRow"></param>
        /// <param name="destSPB"></param>
        /// <param name="directoryId"></param>
        /// <returns></returns>
        private static DataSetModel.ZWPartsRow PastePart(string partName, DataSetModel.ZWPartsRow sourcePartsRow, string destSPB, int directoryId)
        {
            DataSetModel.ZWPartsDataTable dt;
            DataSetModel.ZWPartsRow destPartRow;
            // NewPart only gives an empty table and a detached row. The ItemArray copy then brings
            // over every source column, including PartID, DirectoryID and Position, which
            // InsertPart overwrites.
            NewPart(destSPB, out dt, out destPartRow);
            destPartRow.ItemArray = sourcePartsRow.ItemArray;

            // A null or empty partName keeps the source part's name.
            if (!string.IsNullOrEmpty(partName)) destPartRow.Name = partName;

            // The returned row carries the new PartID that the Paste* helpers use for the
            // dependent rows.
            InsertPart(destSPB, directoryId, dt, destPartRow);
            return destPartRow;
        }
        /// <summary>
        /// 插入零件
        /// </summary>
        /// <param name="destSPB"></param>
        /// <param name="directoryId"></param>
        /// <param name="dt"></param>
        /// <param name="destPartRow"></param>
        private static void InsertPart(string destSPB, int directoryId, DataSetModel.ZWPartsDataTable dt, DataSetModel.ZWPartsRow destPartRow)
        {
            var ta = new ZWPartsTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(destSPB);
            // DirectoryID is set before the where clause is built, because the clause reads it
            // back from the row.
            destPartRow.DirectoryID = directoryId;

            // The int directory id is formatted straight into SQL text that limits GetFieldMax to
            // parts in the same directory.
            var strWhereDirectory = string.Format(" where DirectoryID = {0} ", destPartRow.DirectoryID);
            // CreatePartID inserts a ZWPartGUIDs row and returns its ID, so the new part's PartID
            // is that row's ID. It is assigned before the row is added, so the row enters the
            // table with that key.
            destPartRow.PartID = CreatePartID(ta.Connection);
            // Places the part after the existing parts in the same directory. For example, if the
            // directory holds positions 1, 2 and 5, the new part gets 6.
            destPartRow.Position = GetFieldMax(ta.Connection, dt.TableName, "[Position]", strWhereDirectory) + 1;
            dt.AddZWPartsRow(destPartRow);
            // This is a single insert of the one Added row. Once it succeeds, callers can use
            // destPartRow.PartID for child rows.
            ta.Update(dt);
        }
        /// <summary>
        /// 创建新的零件数据放置于内存
        /// </summary>
        /// <param name="destSPB"></param>
        /// <param name="dt"></param>
        /// <param name="destPartRow"></param>
        private static void NewPart(string destSPB, out DataSetModel.ZWPartsDataTable dt, out DataSetModel.ZWPartsRow destPartRow)
        {
            // Only the in-memory table and a detached row are created here; nothing is written
            // until InsertPart calls Update.
            dt = new DataSetModel.ZWPartsDataTable();
            destPartRow = dt.NewZWPartsRow();
        }
        /// <summary>
        /// 创建零件ID
        /// </summary>
        /// <param name="SQLiteConnection"></param>
        /// <returns></returns>
        private static int CreatePartID(SQLiteConnection SQLiteConnection)
        {
            // Only the connection string is taken from the passed connection; the GUID row is
            // written through its own adapter.
            var taPartGUID = new ZWPartGUIDsTableAdapter();
            taPartGUID.Connection.ConnectionString = SQLiteConnection.ConnectionString;
            var dtPartGUID = new DataSetModel.ZWPartGUIDsDataTable();
            taPartGUID.Fill(dtPartGUID);
            var guidRow = dtPartGUID.NewZWPartGUIDsRow();
            var guID = System.Guid.NewGuid();
            var intGUIDParts = new int[4];
            // BlockCopy reinterprets the 16 bytes of the Guid as four 32-bit ints in the
            // platform's byte order, so bytes 0–3 become intGUIDParts[0], bytes 4–7 become
            // intGUIDParts[1], and so on.
            Buffer.BlockCopy(guID.ToByteArray(), 0, intGUIDParts, 0, 16);
            guidRow.DATA1 = intGUIDParts[0];
            guidRow.DATA2 = intGUIDParts[1];
            guidRow.DATA3 = intGUIDParts[2];
            guidRow.DATA4 = intGUIDParts[3];

            // A second, independent Guid fills the GDATA columns in the same way.
            var gtDefID = System.Guid.NewGuid();
            var intGDefIDParts = new int[4];
            System.Buffer.BlockCopy(gtDefID.ToByteArray(), 0, intGDefIDParts, 0, 16);
            guidRow.GDATA1 = intGDefIDParts[0];
            guidRow.GDATA2 = intGDefIDParts[1];
            guidRow.GDATA3 = intGDefIDParts[2];
            guidRow.GDATA4 = intGDefIDParts[3];

            dtPartGUID.AddZWPartGUIDsRow(guidRow);
            taPartGUID.Update(dtPartGUID);
            // ID is read only after Update, so the returned value is whatever the row holds once
            // the insert has been sent.
            return guidRow.ID;
        }
        #endregion

        #region 新增零件
        /// <summary>
        /// 新增零件
        /// </summary>
        /// <param name="destSPB"></param>
        /// <param name="directoryId"></param>
        /// <param name="partName"></param>
        /// <returns></returns>
        public static DataSetModel.ZWPartsRow AddPart(string destSPB, int directoryId, string partName)
        {
            DataSetModel.ZWPartsDataTable dt;
            DataSetModel.ZWPartsRow destPartRow;

            NewPart(destSPB, out dt, out destPartRow);
            // Every new part starts with these fixed column values. TagStr is set to an empty
            // string, so the column is never left null.
            destPartRow.Name = partName;
            destPartRow.PartType = 0;
            destPartRow.BasePoint = 1;
            destPartRow.Rotation = 2;
            destPartRow.Scale = 3;
            destPartRow.TagStr = string.Empty;
            destPartRow.TagLong = 0;
            destPartRow.OutOption = 24;
            destPartRow.IsHide = 0;
            destPartRow.IsReadOnly = 0;

            // Order matters: InsertPart assigns PartID, and both default inserts copy it into
            // their rows. Each step runs its own Update, so a failure in a later step leaves the
            // part row already written.
            InsertPart(destSPB, directoryId, dt, destPartRow);
            InsertDefaultStructureParas(destSPB, destPartRow);
            InsertDefaultPoints(destSPB, destPartRow);

            return destPartRow;
        }
        /// <summary>
        /// 新增块定义
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="blockName"></param>
        /// <param name="blockData"></param>
        /// <returns></returns>
        public static DataSetModel.ZWEnt_BlockRow AddBlock(string fileNameSPB, string blockName, byte[] blockData)
        {
            var dt = new DataSetModel.ZWEnt_BlockDataTable();
            var blockRow = dt.NewZWEnt_BlockRow();

            var ta = new ZWEnt_BlockTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            //自动增加块ID
            blockRow.BlockID = GetFieldMax(ta.Connection, "ZWEnt_Block", "BlockID", string.Empty) + 1;
            // BlockID has just been set to the maximum over the whole ZWEnt_Block table plus 1,
            // since the where clause is empty. For example, existing ids 3 and 7 give 8.
            blockRow.BlockName = blockName;
            blockRow.BlockData = blockData;
            blockRow.hasAttribute = 1;
            blockRow.BlockType = 0;
            // BlockPic starts as a 1024-byte zero buffer until UpdateBlockPic stores a real
            // picture.
            blockRow.BlockPic = new byte[1024];
            blockRow.Description = string.Empty;
            dt.AddZWEnt_BlockRow(blockRow);
            // The returned row carries BlockID, which callers pass on to AddBlockAttr,
            // UpdateBlockPic and the other block updates.
            ta.Update(dt);
            return blockRow;
        }
        /// <summary>
        /// 新增块属性定义
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="blockID"></param>
        /// <returns></returns>
        public static DataSetModel.ZWEnt_BlockAttrRow AddBlockAttr(string fileNameSPB, int blockID)
        {
            var dt = new DataSetModel.ZWEnt_BlockAttrDataTable();
            var blockRow = dt.NewZWEnt_BlockAttrRow();

            var ta = new ZWEnt_BlockAttrTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // The where clause limits the maximum to this block's attributes, so AttID is numbered
            // per block. If block 5 has AttIDs 1 and 2, the new attribute gets 3, whatever other
            // blocks hold.
            var whereBlock = $"where BlockID = {blockID}";
            //自动增加块属性ID
            blockRow.BlockID = blockID;
            blockRow.AttID = GetFieldMax(ta.Connection, "ZWEnt_BlockAttr", "AttID", whereBlock) + 1;
            // The attribute is created blank; UpdateBlockProperty later fills in the name, value
            // and description, keyed by BlockID and AttID.
            blockRow.AttName = string.Empty;
            blockRow.Value = string.Empty;
            blockRow.Description = string.Empty;
            dt.AddZWEnt_BlockAttrRow(blockRow);
            ta.Update(dt);
            return blockRow;
        }
        /// <summary>
        /// 为块新增第一个属性定义
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="blockID"></param>
        /// <returns></returns>
        public static DataSetModel.ZWEnt_BlockAttrRow AddBlockByBlockID(string fileNameSPB, int blockID)
        {
            var dt = new DataSetModel.ZWEnt_BlockAttrDataTable();
            var blockRow = dt.NewZWEnt_BlockAttrRow();

            var ta = new ZWEnt_BlockAttrTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            blockRow.BlockID = blockID;
            // AttID is fixed at 1 without reading existing rows, unlike AddBlockAttr, which
            // numbers from the current maximum.
            blockRow.AttID = 1;
            blockRow.AttName = string.Empty;
            blockRow.Value = string.Empty;
            blockRow.Description = string.Empty;
            dt.AddZWEnt_BlockAttrRow(blockRow);
            ta.Update(dt);
            return blockRow;
        }
        /// <summary>
        /// 默认插入数据，数据行不能为空，否则显示出来的结构树不正常
        /// </summary>
        /// <param name="destSPB"></param>
        /// <param name="destPartRow"></param>
        private static void InsertDefaultPoints(string destSPB, DataSetModel.ZWPartsRow destPartRow)
        {
            var destDt = new DataSetModel.ZWPartPointsDataTable();
            var row = destDt.NewZWPartPointsRow();
            row.PartID = destPartRow.PartID;
            // Writes a single point with PointID 1 and expressions "0" for X, Y and Z. Position,
            // NodeID and CalculateSortID are all 1, and PTParaExp is empty.
            row.PointID = 1;
            row.Name = "P";
            row.PointType = 0;
            row.PXParaExp = "0";
            row.PYParaExp = "0";
            row.PZParaExp = "0";
            row.Position = 1;
            row.Description = "";
            row.TagStr = "";
            row.NodeID = 1;
            row.CalculateSortID = 1;
            row.PTParaExp = "";
            destDt.AddZWPartPointsRow(row);
            var ta = new ZWPartPointsTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(destSPB);
            ta.Update(destDt);
        }
        /// <summary>
        /// Writes five default structure parameters for a new part. StructureID, Position and
        /// CalculateSortID each run from 1 to 5, and every row has Visible 0 and NodeID 1. Only the
        /// first row is flagged as an expression; the others hold the literal values "0", "1", "45"
        /// and "90". The names come from resource strings String1 to String5.
        /// </summary>
        private static void InsertDefaultStructureParas(string destSPB, DataSetModel.ZWPartsRow destPartRow)
        {
            var destDt = new DataSetModel.ZWPartStructureParasDataTable();
            var row = destDt.NewZWPartStructureParasRow();
            row.PartID = destPartRow.PartID;
            row.StructureID = 1;
            row.Name = Properties.DataResources.String1;
            row.Expression = "ZWdbSCA";
            row.Position = 1;
            row.Visible = 0;
            row.IsExpression = 1;
            row.Description = "";
            row.TagStr = "";
            row.NodeID = 1;
            row.CalculateSortID = 1;
            destDt.AddZWPartStructureParasRow(row);
            // The variable is reused, but each NewZWPartStructureParasRow call creates a fresh
            // row; the previous row already belongs to destDt.
            row = destDt.NewZWPartStructureParasRow();
            row.PartID = destPartRow.PartID;
            row.StructureID = 2;
            row.Name = Properties.DataResources.String2;
            row.Expression = "0";
            row.Position = 2;
            row.Visible = 0;
            row.IsExpression = 0;
            row.Description = "";
            row.TagStr = "";
            row.NodeID = 1;
            row.CalculateSortID = 2;
            destDt.AddZWPartStructureParasRow(row);
            row = destDt.NewZWPartStructureParasRow();
            row.PartID = destPartRow.PartID;
            row.StructureID = 3;
            row.Name = Properties.DataResources.String3;
            row.Expression = "1";
            row.Position = 3;
            row.Visible = 0;
            row.IsExpression = 0;
            row.Description = "";
            row.TagStr = "";
            row.NodeID = 1;
            row.CalculateSortID = 3;
            destDt.AddZWPartStructureParasRow(row);
            row = destDt.NewZWPartStructureParasRow();
            row.PartID = destPartRow.PartID;
            row.StructureID = 4;
            row.Name = Properties.DataResources.String4;
            row.Expression = "45";
            row.Position = 4;
            row.Visible = 0;
            row.IsExpression = 0;
            row.Description = "";
            row.TagStr = "";
            row.NodeID = 1;
            row.CalculateSortID = 4;
            destDt.AddZWPartStructureParasRow(row);
            row = destDt.NewZWPartStructureParasRow();
            row.PartID = destPartRow.PartID;
            row.StructureID = 5;
            row.Name = Properties.DataResources.String5;
            row.Expression = "90";
            row.Position = 5;
            row.Visible = 0;
            row.IsExpression = 0;
            row.Description = "";
            row.TagStr = "";
            row.NodeID = 1;
            row.CalculateSortID = 5;
            destDt.AddZWPartStructureParasRow(row);

            // All five rows are inserted by this one Update call.
            var ta = new ZWPartStructureParasTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(destSPB);
            ta.Update(destDt);
        }
        #endregion

        #region 设计树中的子对象更新，不需要处理自增字段，而且数据格式是集合
        /// <summary>
        /// 更新输入参数
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="dtInputPara"></param>
        public static void UpdateInputParas(string fileNameSPB, DataSetModel.ZWPartInputParasDataTable dtInputPara)
        {
            //输入参数
            var taInputPara = new ZWPartInputParasTableAdapter();
            // Update applies whatever row states the caller's table carries (inserts,
            // modifications and deletions), so the caller is responsible for change tracking.
            taInputPara.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            taInputPara.Update(dtInputPara);
        }
        /// <summary>
        /// 更新结构参数
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="dtStructPara"></param>
        public static void UpdateStructureParas(string fileNameSPB, DataSetModel.ZWPartStructureParasDataTable dtStructPara)
        {
            //结构参数
            var taStructPara = new ZWPartStructureParasTableAdapter();
            // Update writes every pending change in the caller's table to the given file.
            taStructPara.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            taStructPara.Update(dtStructPara);
        }

        /// <summary>
        /// 更新结构参数
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="dtStructPara"></param>
        public static void UpdateStructureParasNotEncrypt(string fileNameSPB, DataSetModel.ZWPartStructureParasDataTable dtStructPara)
        {
            //结构参数
            var taStructPara = new ZWPartStructureParasTableAdapter();
            // The body is the same as UpdateStructureParas: the caller's table is written as it
            // stands.
            taStructPara.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            taStructPara.Update(dtStructPara);
        }
        /// <summary>
        /// 更新块图标
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="blockID"></param>
        /// <param name="wmfFile"></param>
        public static void UpdateBlockPic(string fileNameSPB, int blockID, byte[] wmfFile)
        {
            var taBlock = new ZWEnt_BlockTableAdapter();
            taBlock.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // Runs a named adapter query keyed by blockID, with no DataTable involved. The picture
            // bytes come first in the argument order and the id last.
            taBlock.UpdateBlockPic(wmfFile, blockID);
        }
        /// <summary>
        /// 更新块数据
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="blockID"></param>
        /// <param name="dwgFile"></param>
        public static void UpdateBlockData(string fileNameSPB, int blockID, byte[] dwgFile)
        {
            var taBlock = new ZWEnt_BlockTableAdapter();
            taBlock.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // Replaces only the block's stored data through a named query keyed by blockID.
            taBlock.UpdateBlockData(dwgFile, blockID);
        }
        /// <summary>
        /// 更新块说明
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="blockID"></param>
        /// <param name="description"></param>
        public static void UpdateDescription(string fileNameSPB, int blockID, string description)
        {
            var taBlock = new ZWEnt_BlockTableAdapter();
            taBlock.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // Replaces only the block's description through a named query keyed by blockID.
            taBlock.UpdateDescription(description, blockID);
        }
        /// <summary>
        /// 更新块名称
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="blockID"></param>
        /// <param name="blockName"></param>
        public static void UpdateBlockName(string fileNameSPB, int blockID, string blockName)
        {
            var taBlock = new ZWEnt_BlockTableAdapter();
            taBlock.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // Replaces only the block's name through a named query keyed by blockID.
            taBlock.UpdateBlockName(blockName, blockID);
        }
        /// <summary>
        /// 更新块属性
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="blockID"></param>
        /// <param name="attrID"></param>
        /// <param name="attName"></param>
        /// <param name="value"></param>
        /// <param name="description"></param>
        public static void UpdateBlockProperty(string fileNameSPB, int blockID, int attrID, string attName, string value, string description)
        {
            var taBlockAttr = new ZWEnt_BlockAttrTableAdapter();
            taBlockAttr.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // The attribute is identified by the BlockID and AttID pair, matching the per-block
            // AttID numbering in AddBlockAttr.
            taBlockAttr.UpdateProperty(attName, value, description, blockID, attrID);
        }
        /// <summary>
        /// 导入文件的输入参数
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="partsRow"></param>
        public static void ImportInputParas(string fileNameSPB, DataSetModel.ZWPartsRow partsRow)
        {
            // For each input parameter of the part that has no structure parameter of the same
            // name, appends a structure parameter whose expression is "O." followed by that name.
            var dtInputPara = GetPartInputPara(fileNameSPB, partsRow);
            var dtStructurePara = GetPartStructParaNotDecrypt(fileNameSPB, partsRow);
            //记录初始排序ID
            int intStructureID = 1;
            int intPosition = 1;
            // ComputeNext replaces the initial values of 1 with the starting StructureID and
            // Position taken from the existing rows.
            intStructureID = ComputeNext(dtStructurePara, "StructureID");
            intPosition = ComputeNext(dtStructurePara, "[Position]");
            foreach (var inputPara in dtInputPara)
            {
                //查找是否存在
                var existing = dtStructurePara.FirstOrDefault(iterateRow => { return !iterateRow.IsNameNull() && iterateRow.Name == inputPara.ParaName; });
                // Matching is by Name only, and rows with a null Name never match. Rows added
                // earlier in this loop are already in dtStructurePara, so a name that appears
                // twice among the input parameters is added only once.
                if (existing != null) continue;

                //都以外部参数引出
                var structRow = dtStructurePara.NewZWPartStructureParasRow();
                structRow.PartID = partsRow.PartID;
                // The counters advance once per added row. If ComputeNext gives 6 and 4, the first
                // new row gets StructureID 6 and Position 4, and the next gets 7 and 5.
                structRow.StructureID = intStructureID++;
                structRow.Name = inputPara.ParaName;
                structRow.Expression = $"O.{inputPara.ParaName}";
                structRow.Position = intPosition++;
                structRow.Visible = 1;
                structRow.IsExpression = 1;
                structRow.Description = "";
                structRow.TagStr = "";
                // New rows here get NodeID 0, and CalculateSortID is set to the same value as
                // Position.
                structRow.NodeID = 0;
                structRow.CalculateSortID = structRow.Position;
                dtStructurePara.AddZWPartStructureParasRow(structRow);
            }
            //更新的表
            var taStructPara = new ZWPartStructureParasTableAdapter();
            taStructPara.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // Unchanged rows that were loaded are not written; only the Added rows and any other
            // pending changes reach the file.
            taStructPara.Update(dtStructurePara);
        }
        /// <summary>
        /// 导入文件的输入参数
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="partsRow"></param>
        /// <param name="inputParaRow"></param>
        public static void ImportInputParas(string fileNameSPB, DataSetModel.ZWPartsRow partsRow, DataSetModel.ZWPartInputParasRow inputParaRow)
        {
            GetPartInputPara(fileNameSPB, partsRow);
            // Handles a single input parameter: it is added as a structure parameter only when no
            // existing row matches it.
            var dtStructurePara = GetPartStructParaNotDecrypt(fileNameSPB, partsRow);
            //记录初始排序ID
            int intStructureID = 1;
            int intPosition = 1;
            intStructureID = ComputeNext(dtStructurePara, "StructureID");
            intPosition = ComputeNext(dtStructurePara, "[Position]");
            //查找是否存在
            bool isFind = false;
            foreach (DataSetModel.ZWPartStructureParasRow iterateRow in dtStructurePara)
            {
                // Compares both Name and PartID, using inputParaRow.PartID rather than
                // partsRow.PartID. The loop keeps going after a match, which does not change the
                // result.
                if (iterateRow.Name == inputParaRow.ParaName && iterateRow.PartID == inputParaRow.PartID)
                {
                    isFind = true;
                }
            }

            // When a match exists, nothing is written to the file.
            if (isFind == false)
            {
                //都以外部参数引出
                var structRow = dtStructurePara.NewZWPartStructureParasRow();
                structRow.PartID = partsRow.PartID;
                structRow.StructureID = intStructureID++;
                structRow.Name = inputParaRow.ParaName;
                structRow.Expression = $"O.{inputParaRow.ParaName}";
                structRow.Position = intPosition++;
                structRow.Visible = 1;
                structRow.IsExpression = 1;
                structRow.Description = "";
                structRow.TagStr = "";
                // This overload gives the new row NodeID 1, whereas the other overload uses 0.
                structRow.NodeID = 1;
                structRow.CalculateSortID = structRow.Position;
                dtStructurePara.AddZWPartStructureParasRow(structRow);

                //更新的表
                var taStructPara = new ZWPartStructureParasTableAdapter();
                taStructPara.Connection.ConnectionString = GetConnectionString(fileNameSPB);
                taStructPara.Update(dtStructurePara);
            }

        }
        /// <summary>
        /// 点定义的更新
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="dtPoints"></param>
        public static void UpdatePoints(string fileNameSPB, DataSetModel.ZWPartPointsDataTable dtPoints)
        {
            // Writes the caller's point table as it stands: inserts, changes and deletions.
            var taPartPoint = new ZWPartPointsTableAdapter();
            taPartPoint.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            taPartPoint.Update(dtPoints);
        }
        /// <summary>
        /// 视图属性更新
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="dtViews"></param>
        public static void UpdatePartViews(string fileNameSPB, DataSetModel.ZWPartViewsDataTable dtViews)
        {
            // Writes the caller's view table as it stands: inserts, changes and deletions.
            var taPartView = new ZWPartViewsTableAdapter();
            taPartView.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            taPartView.Update(dtViews);
        }
        /// <summary>
        /// 零件属性的更新
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="dtPrptys"></param>
        public static void UpdatePartPrptys(string fileNameSPB, DataSetModel.ZWPartPrptysDataTable dtPrptys)
        {
            // Writes the caller's property table as it stands: inserts, changes and deletions.
            var taPartPrpty = new ZWPartPrptysTableAdapter();
            taPartPrpty.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            taPartPrpty.Update(dtPrptys);
        }
        #endregion

        #region 零件的自定义参数数据更新
        /// <summary>
        /// 根据零件获取其自定义自定一数据
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="zWPartsRow"></param>
        /// <returns></returns>
        public static DataSetModel.ZWParaValueDataTable GetParaValueByPart(string fileNameSPB, DataSetModel.ZWPartsRow zWPartsRow)
        {
            // Behaves like GetParaValueByPartId, except that the PartID is taken from the given
            // row.
            var dt = new DataSetModel.ZWParaValueDataTable();
            var ta = new ZWParaValueTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ta.FillByPartID(dt, zWPartsRow.PartID);
            return dt;
        }
        /// <summary>
        /// 根据零件Id获取零件的自定义参数数据
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="partId"></param>
        /// <returns></returns>
        public static DataSetModel.ZWParaValueDataTable GetParaValueByPartId(string fileNameSPB, int partId)
        {
            // Returns a new table holding every ZWParaValue row for the part; if there are none,
            // the table is empty.
            var dt = new DataSetModel.ZWParaValueDataTable();
            var ta = new ZWParaValueTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ta.FillByPartID(dt, partId);
            return dt;
        }

        /// <summary>
        /// 获取自定义参数限制值数据
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="PartID"></param>
        /// <param name="RowID"></param>
        /// <param name="FatherParaID"></param>
        /// <param name="FaRestrictValueID"></param>
        /// <param name="ParaID"></param>
        /// <returns></returns>
        public static DataSetModel.ZWParaValueRestrictDataTable GetParaRestrictValue(string fileNameSPB, int? PartID, int? RowID, int? FatherParaID, int? FaRestrictValueID, int? ParaID)
        {
            // All five nullable filters are passed unchanged to the adapter's FillByPartRowParent
            // query.
            var dt = new DataSetModel.ZWParaValueRestrictDataTable();
            var ta = new ZWParaValueRestrictTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ta.FillByPartRowParent(dt, PartID, RowID, FatherParaID, FaRestrictValueID, ParaID);
            return dt;
        }
        /// <summary>
        /// 自定义参数限制值数据递归删除
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="restrictRow"></param>
        public static void DeleteRestrictValue(string fileNameSPB, DataSetModel.ZWParaValueRestrictRow restrictRow)
        {
            var ta = new ZWParaValueRestrictTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // Child rows are found by using this row's PartID, RowID, ParaID and RestrictValueID
            // as the parent key.
            var dtChild = ta.GetDataByParent(restrictRow.PartID, restrictRow.RowID, restrictRow.ParaID, restrictRow.RestrictValueID);
            foreach (var item in dtChild)
            {
                // Deletion is depth-first, so children go before their parent. For a chain A → B →
                // C, C is deleted first, then B, then A.
                SPBHelper.DeleteRestrictValue(fileNameSPB, item);
            }
            // The delete is keyed by PartID, RowID and RestrictValueID; ParaID is not part of this
            // key.
            ta.DeleteByPartRowRestrictID(restrictRow.PartID, restrictRow.RowID, restrictRow.RestrictValueID);
        }
        /// <summary>
        /// 修改自定义参数限制值数据
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="dtRestrict"></param>
        public static void UpdateRestrictValue(string fileNameSPB, DataSetModel.ZWParaValueRestrictDataTable dtRestrict)
        {
            var ta = new ZWParaValueRestrictTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // Writes every pending change in the caller's restriction table.
            ta.Update(dtRestrict);
        }
        /// <summary>
        /// 增加自定义参数记录
        /// </summary>
        /// <param name="nextRowID"></param>
        /// <param name="dtInputPara"></param>
        /// <param name="dtParaValue"></param>
        public static void AddPartInputParaValueRow(int nextRowID, DataSetModel.ZWPartInputParasDataTable dtInputPara, DataSetModel.ZWParaValueDataTable dtParaValue)
        {
            // Works in memory only, adding one value row per input parameter, all sharing
            // nextRowID. With three parameters and nextRowID 4, three rows with RowID 4 are added.
            // Nothing is stored until UpdateParaValue runs.
            foreach (DataSetModel.ZWPartInputParasRow item in dtInputPara)
            {
                var row = dtParaValue.NewZWParaValueRow();
                row.PartID = item.PartID;
                row.ParaID = item.ParaID;
                row.RowID = nextRowID;
                // Each new row starts with an empty StrValue and takes the parameter's own
                // RealValue.
                row.StrValue = string.Empty;
                row.RealValue = item.RealValue;
                dtParaValue.AddZWParaValueRow(row);
            }
        }
        /// <summary>
        /// 更新零件的自定义参数数据
        /// </summary>
        /// <param name="fileNameSPB"></param>
        /// <param name="dtParaValue"></param>
        public static void UpdateParaValue(string fileNameSPB, DataSetModel.ZWParaValueDataTable dtParaValue)
        {
            var ta = new ZWParaValueTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            // Writes the caller's table as it stands, including rows added by
            // AddPartInputParaValueRow.
            ta.Update(dtParaValue);

        }
        #endregion
    }
}
