/*
 * Reads and edits the part library stored in an SQLite file: it builds a directory tree with
 * attached parts, adds and updates directory rows, and deletes directories, parts and block rows.
 * Every operation creates its own typed table adapter and points it at the file through
 * GetConnectionString, so no connection or adapter is shared between calls. GetDirectory loads all
 * directory rows into a dictionary keyed by ID, links children to parents, then hands the same
 * dictionary to GetDirectoryParts so parts land on the shared node objects. Deletion runs depth
 * first: DeleteDirectory recurses into subdirectories, then removes their parts through
 * DeletePart, which clears dependent rows before the part row and its GUID row.
 */
namespace Welmedor.PartBuilder.Data.Controller
{
    using static Welmedor.PartBuilder.Data.DataSetModel;
    using DataSetModelTableAdapters;
    using Welmedor.PartBuilder.Data.Info;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Data.SQLite;

    public static partial class SPBHelper
    {
        /// <summary>
        /// Returns only the root directories; deeper levels are reached through each node's
        /// listChildDir, and every node's parts are in listChildPart.
        /// </summary>
        public static List<PartDirectoryInfo> GetDirectory(string fileNameSPB)
        {
            List<PartDirectoryInfo> listPartInfo = new List<PartDirectoryInfo>();

            // Checked before any adapter is made because GetConnectionString would otherwise copy
            // the template into place; a missing file yields an empty list and creates nothing.
            if (!File.Exists(fileNameSPB))
            {
                return listPartInfo;
            }

            ZWPartDirectoryDataTable partDirTable = new ZWPartDirectoryDataTable();
            ZWPartDirectoryTableAdapter partDirTa = new ZWPartDirectoryTableAdapter();
            partDirTa.Connection.ConnectionString = SPBHelper.GetConnectionString(fileNameSPB);
            partDirTa.Fill(partDirTable);

            // Enumerating the DefaultView instead of the table makes rows enter the dictionary in
            // ascending Position order.
            partDirTable.DefaultView.Sort = "Position asc";

            Dictionary<int, PartDirectoryInfo> partDict = new Dictionary<int, PartDirectoryInfo>();

            foreach (var rowView in partDirTable.DefaultView)
            {
                ZWPartDirectoryRow row = (ZWPartDirectoryRow)((DataRowView)rowView).Row;

                PartDirectoryInfo partDirInfo = new PartDirectoryInfo();
                partDirInfo.directoryRow = row;
                // Keyed by ID so that parent links and part links can find their node in one
                // lookup; a second row with the same ID would replace the first.
                partDict[row.ID] = partDirInfo;
            }

            foreach (var kv in partDict)
            {
                // A FatherID of 0 marks a root. Any other value is expected to be the ID of a
                // loaded directory, because the indexer throws KeyNotFoundException for an absent
                // key.
                if (kv.Value.directoryRow.FatherID != 0)
                {
                    partDict[kv.Value.directoryRow.FatherID].listChildDir.Add(kv.Value);
                }
                else
                {
                    listPartInfo.Add(kv.Value);
                }
            }

            // Runs after the tree is linked and fills the same PartDirectoryInfo objects, so the
            // roots in listPartInfo and their descendants all show their parts.
            GetDirectoryParts(fileNameSPB, partDict);

            return listPartInfo;
        }

        /// <summary>
        /// Loads every row of ZWParts and appends each to the node whose key equals its
        /// DirectoryID. A part whose DirectoryID is not a key in dictDir makes the indexer throw.
        /// </summary>
        private static void GetDirectoryParts(string fileNameSPB, Dictionary<int, PartDirectoryInfo> dictDir)
        {
            ZWPartsDataTable partTable = new ZWPartsDataTable();
            ZWPartsTableAdapter partTa = new ZWPartsTableAdapter();
            partTa.Connection.ConnectionString = SPBHelper.GetConnectionString(fileNameSPB);
            partTa.Fill(partTable);

            foreach (var row in partTable.Rows)
            {
                dictDir[((ZWPartsRow)row).DirectoryID].listChildPart.Add(((ZWPartsRow)row));
            }
        }

        /// <summary>
        /// Side effect: when the file is absent it is first created by copying Template.tpl from
        /// the application base directory. This is how Add and Delete calls on a new path produce a
        /// working database. The path is joined by plain concatenation, so BaseDirectory must end
        /// with a separator.
        /// </summary>
        private static string GetConnectionString(string fileNameSPB)
        {
            if (!File.Exists(fileNameSPB))
            {
                File.Copy(AppDomain.CurrentDomain.BaseDirectory + @"Template.tpl", fileNameSPB);
            }

            // The result is an SQLite connection string naming the file as its data source, for
            // example "Data Source=C:\lib\a.spb;".
            return string.Format(@"Data Source={0};", fileNameSPB);
        }

        /// <summary>
        /// Appends a directory after all existing ones: its Position is one more than the largest
        /// stored Position. If partDirectoryInfo is given, the new row becomes its child. The
        /// returned node has empty child lists and a row whose ID is read back after saving.
        /// </summary>
        public static PartDirectoryInfo AddDirectory(string fileNameSPB, string directoryName, PartDirectoryInfo partDirectoryInfo)
        {
            // 目录位置
            int nPosition = 0;
            ZWPartDirectoryDataTable partDirTable = new ZWPartDirectoryDataTable();
            ZWPartDirectoryTableAdapter partDirTa = new ZWPartDirectoryTableAdapter();

            partDirTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            // 数据加载
            partDirTa.Fill(partDirTable);
            // An empty table starts from 0, so the first directory gets Position 1. With stored
            // positions 1, 3 and 7, Max gives 7 and the new row gets 8.
            if (partDirTable.Count == 0)
            {
                nPosition = 0;
            }
            else
            {           // 查找排序最大的数据的位置
                nPosition = partDirTable.Select(dir => dir.Position).Max();
            }

            // 新建数据
            ZWPartDirectoryRow newRow = partDirTable.NewZWPartDirectoryRow();
            newRow.Name = directoryName;
            newRow.Position = nPosition + 1;
            // When no parent is passed, FatherID is not assigned, so the row keeps the value the
            // new row was created with; GetDirectory reads 0 as a root.
            if (partDirectoryInfo != null)
            {
                newRow.FatherID = partDirectoryInfo.directoryRow.ID;
            }

            // TagStr and IsHide are set explicitly so the new row is saved with an empty tag and
            // as not hidden.
            newRow.TagStr = string.Empty;
            newRow.IsHide = 0;

            // 添加数据
            partDirTable.AddZWPartDirectoryRow(newRow);
            // 更新
            partDirTa.Update(partDirTable);

            // Update does not write the database ID back into newRow here, so the highest ID in
            // the table is read and taken as the ID of the row just inserted.
            int id = GetFieldMax(partDirTa.Connection, "ZWPartDirectory", "ID", "");
            newRow.ID = id;

            return new PartDirectoryInfo { directoryRow = newRow };
        }

        /// <summary>
        /// Opens a separate connection built from the adapter's connection string, runs one SELECT
        /// MAX query and closes the connection when the using block ends.
        /// </summary>
        private static int GetFieldMax(SQLiteConnection sqLite, string tableName, string fieldName, string where)
        {
            int max = 0;
            using (var sqconn = new SQLiteConnection(sqLite.ConnectionString))
            {
                sqconn.Open();
                // Names and the where clause are inserted as text. With an empty where this
                // becomes "SELECT MAX(ID) from ZWPartDirectory ", and a caller wanting a filter
                // must pass the whole clause, WHERE included.
                SQLiteCommand cmd = new SQLiteCommand(string.Format("SELECT MAX({0}) from {1} {2}", fieldName, tableName, where), sqconn);
                var result = cmd.ExecuteScalar();
                // MAX over an empty table yields NULL, which arrives as DBNull, so an empty table
                // gives 0.
                if (result == null || result == DBNull.Value)
                {
                    max = 0;
                }
                else
                {
                    // SQLite returns integers as Int64, so the boxed value must be unboxed as long
                    // before narrowing to int; a direct (int) cast of the boxed long would throw
                    // InvalidCastException.
                    max = (int)((long)result);
                }
            }
            return max;
        }

        /// <summary>
        /// Public entry that unwraps the node; the nested child lists of partDirectoryInfo are not
        /// used, because the recursion reads subdirectories back from the database.
        /// </summary>
        public static void DeleteDirectory(string fileNameSPB, PartDirectoryInfo partDirectoryInfo)
        {
            DeleteDirectory(fileNameSPB, partDirectoryInfo.directoryRow);
        }

        /// <summary>
        /// Deletes bottom up. Subdirectories are removed first through the recursion, then this
        /// directory's parts with all their dependent rows, and the directory row last, so that no
        /// stored child directory or part is left pointing at a removed ID.
        /// </summary>
        private static void DeleteDirectory(string fileNameSPB, ZWPartDirectoryRow partDirectory)
        {
            ZWPartDirectoryTableAdapter partDirTa = new ZWPartDirectoryTableAdapter();

            partDirTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            // 删除子目录
            ZWPartDirectoryDataTable tableSub = partDirTa.GetDataByFatherID(partDirectory.ID);
            foreach (var item in tableSub)
            {
                DeleteDirectory(fileNameSPB, item);
            }

            // 删除部件
            DeleteDirectoryPart(fileNameSPB, partDirectory);

            // 删除目录
            partDirTa.DeleteByID(partDirectory.ID);
        }

        /// <summary>
        /// Writes one directory row back. As usual for adapter updates, the row's RowState decides
        /// whether an UPDATE, INSERT or DELETE runs, and an unchanged row writes nothing.
        /// </summary>
        public static void UpdateDirectoryRow(string fileNameSPB, ZWPartDirectoryRow partDirectory)
        {
            ZWPartDirectoryTableAdapter partDirTa = new ZWPartDirectoryTableAdapter();
            partDirTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            partDirTa.Update(partDirectory);
        }

        /// <summary>
        /// Every part in the directory goes through DeletePart, so each part's parameter, point,
        /// entity, view and tree rows go with it, not only the ZWParts row.
        /// </summary>
        private static void DeleteDirectoryPart(string fileNameSPB, ZWPartDirectoryRow partDirectory)
        {

            ZWPartsTableAdapter partTa = new ZWPartsTableAdapter();
            partTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            ZWPartsDataTable partTable = partTa.GetDataByDirectoryID(partDirectory.ID);
            foreach (var item in partTable)
            {
                DeletePart(fileNameSPB, item);
            }
        }

        /// <summary>
        /// Removes one part and everything stored for it, keyed by part.PartID. Rows that belong to
        /// the part are deleted first: parameters, points, entities, views, properties,
        /// restrictions and the typed entity and transform tables. Then come the entity ID list,
        /// the base part rows and the three tree tables. The ZWParts row and the GUID row go last,
        /// so the part record exists until everything that refers to it has been removed.
        /// </summary>
        public static void DeletePart(string fileNameSPB, ZWPartsRow part)
        {
            // 删除输入参数
            DeleteInputParasByPart(fileNameSPB, part);
            // 删除结构参数
            DeleteStructureParasByPart(fileNameSPB, part);
            // 删除部件点
            DeletePointsByPart(fileNameSPB, part);
            // 删除部件实体
            DeleteEntitiesByPart(fileNameSPB, part);
            // 删除部件视图
            DeleteViewsByPart(fileNameSPB, part);
            // 删除属性
            DeletePropertiesByPart(fileNameSPB, part);
            // 删除约束
            DeleteRectrictsByPart(fileNameSPB, part);
            // 删除部件参数集
            DeleteParaValueByPartID(fileNameSPB, part);
            // 删除部件点链表
            DeletePartPointIdListByPartID(fileNameSPB, part);
            // 删除部件视图实体对应表
            DeletePartViewEntitiesByPartID(fileNameSPB, part);

            // 删除直线实体
            DeleteEntLineByPartID(fileNameSPB, part);
            // 删除圆弧实体
            DeleteEntArcByPartID(fileNameSPB, part);
            // 删除圆实体
            DeleteEntCircleByPartID(fileNameSPB, part);
            // 删除3维多段线实体
            DeleteEnt3dPolylineByPartID(fileNameSPB, part);
            // 删除椭圆实体
            DeleteEntEllipseByPartID(fileNameSPB, part);
            // 删除2维多段线实体
            DeleteEnt2dPolylineByPartID(fileNameSPB, part);
            // 删除单行文字实体
            DeleteEntTextByPartID(fileNameSPB, part);
            // 删除多行文字实体
            DeleteEntMtextByPArtID(fileNameSPB, part);
            // 删除块参照实体
            DeleteEntBlkRefByPartID(fileNameSPB, part);
            // 删除多实体
            DeleteEntGroupByPartID(fileNameSPB, part);
            // 删除图案填充实体
            DeleteEntHatchByPartID(fileNameSPB, part);
            // 删除指引线实体
            DeleteEntLeaderByPartID(fileNameSPB, part);
            // 删除旋转标注实体
            DeleteEntDimRotatedByPartID(fileNameSPB, part);
            // 删除对齐标注实体
            DeleteEntDimAlignedByPartID(fileNameSPB, part);
            // 删除直径标注实体
            DeleteEntDimDiametricByPartID(fileNameSPB, part);
            // 删除半径标注实体
            DeleteEntDimRadialByPartID(fileNameSPB, part);
            // 删除三点角度标注实体
            DeleteEntDim3PointAngularByPartID(fileNameSPB, part);
            // 删除两线角度标注实体
            DeleteEntDim2LineAngularByPartID(fileNameSPB, part);
            // 删除坐标标注实体
            DeleteEntDimOrdinateByPartID(fileNameSPB, part);
            // 删除平移变换实体
            DeleteEntTransMoveByPartID(fileNameSPB, part);
            // 删除极阵列变换实体
            DeleteEntTransPolarArrayByPartID(fileNameSPB, part);
            // 删除矩形阵列变换实体
            DeleteEntTransRectArrayByPartID(fileNameSPB, part);
            // 删除旋转变换实体
            DeleteEntTransRotateByPartID(fileNameSPB, part);
            // 删除镜像变换实体
            DeleteEntTransMirrorByPartID(fileNameSPB, part);
            // 删除标注样式实体
            DeleteEntDimCommonStyleByPartID(fileNameSPB, part);
            // 删除标注文字实体
            DeleteEntDimCommonTextByPartID(fileNameSPB, part);


            // 1.删除实体对应行
            DeleteEntityIDListByPartID(fileNameSPB, part);

            // These three calls, between the entity ID list and the tree deletions, clear the base
            // part rows and their input parameter and selected view rows for this part.
            DeleteEntBasePart(fileNameSPB, part);

            DeleteEntBasePartInputPara(fileNameSPB, part);

            DeleteEntBasePartSelView(fileNameSPB, part);

            // 2.删除部件参数树
            DeletePartSParasTreeByPartID(fileNameSPB, part);
            // 3.删除部件点树
            DeletePartPointsTreeByPartID(fileNameSPB, part);
            // 4.删除部件实体树
            DeletePartEntitiesTreeByPartID(fileNameSPB, part);

            // 5.删除部件
            ZWPartsTableAdapter partTa = new ZWPartsTableAdapter();
            // The connection string is computed once here and reused by the GUID adapter below.
            partTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            partTa.DeleteByPartID(part.PartID);

            // 6.删除GUID
            ZWPartGUIDsTableAdapter guidTa = new ZWPartGUIDsTableAdapter();
            guidTa.Connection.ConnectionString = partTa.Connection.ConnectionString;

            // The GUID row is removed with the part's PartID as key, after the ZWParts row is
            // gone.
            guidTa.Delete(part.PartID);
        }


        /// <summary>
        /// Removes only the ZWParts row with this ID; none of the dependent rows that the
        /// ZWPartsRow overload clears are deleted here.
        /// </summary>
        public static void DeletePart(string fileNameSPB, int partId)
        {
            ZWPartsTableAdapter partTa = new ZWPartsTableAdapter();
            partTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            partTa.DeleteByPartID(partId);
        }


        /// <summary>
        /// Removes block rows by block ID from ZWEnt_Block; attribute rows in ZWEnt_BlockAttr are
        /// handled by the two methods below.
        /// </summary>
        public static void DeleteBlock(string fileNameSPB, int blockID)
        {
            ZWEnt_BlockTableAdapter ent_Block = new ZWEnt_BlockTableAdapter();
            ent_Block.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ent_Block.DeleteByBlockID(blockID);
        }
        /// <summary>
        /// Removes the attribute row that matches both attID and blockID, so the same attribute ID
        /// under another block is kept.
        /// </summary>
        public static void DeleteBlockAttr(string fileNameSPB, int attID, int blockID)
        {
            ZWEnt_BlockAttrTableAdapter ent_BlockAtt = new ZWEnt_BlockAttrTableAdapter();
            ent_BlockAtt.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ent_BlockAtt.DeleteByAttID(attID, blockID);
        }

        /// <summary>
        /// Despite its name this works on ZWEnt_BlockAttr, deleting every attribute row of the
        /// given block while leaving the ZWEnt_Block row in place.
        /// </summary>
        public static void DeleteBlockBlockID(string fileNameSPB, int blockID)
        {
            ZWEnt_BlockAttrTableAdapter ent_BlockAtt = new ZWEnt_BlockAttrTableAdapter();
            ent_BlockAtt.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ent_BlockAtt.DeleteByBlockID(blockID);
        }

        /// <summary>
        /// This and the helpers that follow share one shape: a new adapter for a single table,
        /// pointed at the file, then a delete of every row with this part's PartID. Each call may
        /// create the file from the template through GetConnectionString.
        /// </summary>
        private static void DeleteRectrictsByPart(string fileNameSPB, ZWPartsRow part)
        {
            ZWParaValueRestrictTableAdapter restrictTa = new ZWParaValueRestrictTableAdapter();
            restrictTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            restrictTa.DeleteByPartID(part.PartID);
        }

        /// <summary>
        /// Clears the part's property rows in ZWPartPrptys by PartID.
        /// </summary>
        private static void DeletePropertiesByPart(string fileNameSPB, ZWPartsRow part)
        {
            ZWPartPrptysTableAdapter propertiesTa = new ZWPartPrptysTableAdapter();
            propertiesTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            propertiesTa.DeleteByPartID(part.PartID);
        }

        /// <summary>
        /// Clears the part's view rows in ZWPartViews; the view-to-entity mapping rows are cleared
        /// by a separate call in DeletePart.
        /// </summary>
        private static void DeleteViewsByPart(string fileNameSPB, ZWPartsRow part)
        {
            ZWPartViewsTableAdapter partViewsTa = new ZWPartViewsTableAdapter();
            partViewsTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            partViewsTa.DeleteByPartID(part.PartID);
        }

        /// <summary>
        /// Clears the part's rows in ZWPartEntities; the typed geometry tables are cleared by the
        /// ZWEnt_ helpers below.
        /// </summary>
        private static void DeleteEntitiesByPart(string fileNameSPB, ZWPartsRow part)
        {
            ZWPartEntitiesTableAdapter partEntitiesTa = new ZWPartEntitiesTableAdapter();
            partEntitiesTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            partEntitiesTa.DeleteByPartID(part.PartID);
        }

        /// <summary>
        /// Clears the part's rows in ZWPartPoints; the point tree is cleared later in DeletePart.
        /// </summary>
        private static void DeletePointsByPart(string fileNameSPB, ZWPartsRow part)
        {
            ZWPartPointsTableAdapter partPointsTa = new ZWPartPointsTableAdapter();
            partPointsTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            partPointsTa.DeleteByPartID(part.PartID);
        }

        /// <summary>
        /// Clears the part's structure parameter rows by PartID.
        /// </summary>
        private static void DeleteStructureParasByPart(string fileNameSPB, ZWPartsRow part)
        {
            ZWPartStructureParasTableAdapter structureParasTa = new ZWPartStructureParasTableAdapter();
            structureParasTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            structureParasTa.DeleteByPartID(part.PartID);
        }

        /// <summary>
        /// Clears the part's input parameter rows; DeletePart calls this first.
        /// </summary>
        private static void DeleteInputParasByPart(string fileNameSPB, ZWPartsRow part)
        {
            ZWPartInputParasTableAdapter inputParasTa = new ZWPartInputParasTableAdapter();
            inputParasTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            inputParasTa.DeleteByPartID(part.PartID);
        }

        /// <summary>
        /// The typed entity helpers from here down each remove one geometry table's rows for the
        /// part, using that adapter's own DeleteEnt...ByPartID query.
        /// </summary>
        private static void DeleteEntLineByPartID(string fileNameSPB, ZWPartsRow part)
        {
            ZWEnt_LineTableAdapter ent_LineTa = new ZWEnt_LineTableAdapter();
            ent_LineTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ent_LineTa.DeleteEntLineByPartID(part.PartID);
        }

        private static void DeleteEntArcByPartID(string fileNameSPB, ZWPartsRow part)
        {
            ZWEnt_ArcTableAdapter ent_ArcTa = new ZWEnt_ArcTableAdapter();
            ent_ArcTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ent_ArcTa.DeleteEntArcByPartID(part.PartID);
        }

        private static void DeleteEntCircleByPartID(string fileNameSPB, ZWPartsRow part)
        {
            ZWEnt_CircleTableAdapter ent_CircleTa = new ZWEnt_CircleTableAdapter();
            ent_CircleTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ent_CircleTa.DeleteEntCircleByPartID(part.PartID);
        }

        private static void DeleteEnt3dPolylineByPartID(string fileNameSPB, ZWPartsRow part)
        {
            ZWEnt_3dPolylineTableAdapter ent_3dPolylineTa = new ZWEnt_3dPolylineTableAdapter();
            ent_3dPolylineTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ent_3dPolylineTa.DeleteEnt3dPolylineByPartID(part.PartID);
        }

        private static void DeleteEntEllipseByPartID(string fileNameSPB, ZWPartsRow part)
        {
            ZWEnt_EllipseTableAdapter ent_EllipseTa = new ZWEnt_EllipseTableAdapter();
            ent_EllipseTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ent_EllipseTa.DeleteEntEllipseByPartID(part.PartID);
        }

        private static void DeleteEnt2dPolylineByPartID(string fileNameSPB, ZWPartsRow part)
        {
            ZWEnt_2dPolylineTableAdapter ent_2dPolylineTa = new ZWEnt_2dPolylineTableAdapter();
            ent_2dPolylineTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ent_2dPolylineTa.DeleteEnt2dPolylineByPartID(part.PartID);
        }

        private static void DeleteEntTextByPartID(string fileNameSPB, ZWPartsRow part)
        {
            ZWEnt_TextTableAdapter ent_TextTa = new ZWEnt_TextTableAdapter();
            ent_TextTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ent_TextTa.DeleteEntTextByPartID(part.PartID);
        }

        /// <summary>
        /// Deletes the part's multiline text rows through DeleteEntMtextByPartID; this method's own
        /// name is spelled DeleteEntMtextByPArtID, and DeletePart calls it by that spelling.
        /// </summary>
        private static void DeleteEntMtextByPArtID(string fileNameSPB, ZWPartsRow part)
        {
            ZWEnt_MTextTableAdapter ent_MTextTa = new ZWEnt_MTextTableAdapter();
            ent_MTextTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ent_MTextTa.DeleteEntMtextByPartID(part.PartID);
        }

        /// <summary>
        /// Clears the part's block reference rows; the block and attribute rows themselves are
        /// removed only by DeleteBlock, DeleteBlockAttr and DeleteBlockBlockID.
        /// </summary>
        private static void DeleteEntBlkRefByPartID(string fileNameSPB, ZWPartsRow part)
        {
            ZWEnt_BlkRefTableAdapter ent_BlkRefTa = new ZWEnt_BlkRefTableAdapter();
            ent_BlkRefTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ent_BlkRefTa.DeleteEntBlkRefByPartID(part.PartID);
        }

        private static void DeleteEntGroupByPartID(string fileNameSPB, ZWPartsRow part)
        {
            ZWEnt_GroupTableAdapter ent_GroupTa = new ZWEnt_GroupTableAdapter();
            ent_GroupTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ent_GroupTa.DeleteEntGroupByPartID(part.PartID);
        }

        private static void DeleteEntHatchByPartID(string fileNameSPB, ZWPartsRow part)
        {
            ZWEnt_HatchTableAdapter ent_HatchTa = new ZWEnt_HatchTableAdapter();
            ent_HatchTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ent_HatchTa.DeleteEntHatchByPartID(part.PartID);
        }

        private static void DeleteEntLeaderByPartID(string fileNameSPB, ZWPartsRow part)
        {
            ZWEnt_LeaderTableAdapter ent_LeaderTa = new ZWEnt_LeaderTableAdapter();
            ent_LeaderTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ent_LeaderTa.DeleteEntLeaderByPartID(part.PartID);
        }

        private static void DeleteEntDimRotatedByPartID(string fileNameSPB, ZWPartsRow part)
        {
            ZWEnt_DimRotatedTableAdapter ent_DimRotatedTa = new ZWEnt_DimRotatedTableAdapter();
            ent_DimRotatedTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ent_DimRotatedTa.DeleteEntDimRotatedByPartID(part.PartID);
        }

        private static void DeleteEntDimAlignedByPartID(string fileNameSPB, ZWPartsRow part)
        {
            ZWEnt_DimAlignedTableAdapter ent_DimAlignedTa = new ZWEnt_DimAlignedTableAdapter();
            ent_DimAlignedTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ent_DimAlignedTa.DeleteEntDimAlignedByPartID(part.PartID);
        }

        private static void DeleteEntDimDiametricByPartID(string fileNameSPB, ZWPartsRow part)
        {
            ZWEnt_DimDiametricTableAdapter ent_DimDiametricTa = new ZWEnt_DimDiametricTableAdapter();
            ent_DimDiametricTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ent_DimDiametricTa.DeleteEntDimDiametricByPartID(part.PartID);
        }

        private static void DeleteEntDimRadialByPartID(string fileNameSPB, ZWPartsRow part)
        {
            ZWEnt_DimRadialTableAdapter ent_DimRadialTa = new ZWEnt_DimRadialTableAdapter();
            ent_DimRadialTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ent_DimRadialTa.DeleteEntDimRadialByPartID(part.PartID);
        }

        private static void DeleteEntDim3PointAngularByPartID(string fileNameSPB, ZWPartsRow part)
        {
            ZWEnt_Dim3PointAngularTableAdapter ent_Dim3PointAngularTa = new ZWEnt_Dim3PointAngularTableAdapter();
            ent_Dim3PointAngularTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ent_Dim3PointAngularTa.DeleteEntDim3PointAngularByPartID(part.PartID);
        }

        private static void DeleteEntDim2LineAngularByPartID(string fileNameSPB, ZWPartsRow part)
        {
            ZWEnt_Dim2LineAngularTableAdapter ent_Dim2LineAngularTa = new ZWEnt_Dim2LineAngularTableAdapter();
            ent_Dim2LineAngularTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ent_Dim2LineAngularTa.DeleteEntDim2LineAngularByPartID(part.PartID);
        }

        private static void DeleteEntDimOrdinateByPartID(string fileNameSPB, ZWPartsRow part)
        {
            ZWEnt_DimOrdinateTableAdapter ent_DimOrdinateTa = new ZWEnt_DimOrdinateTableAdapter();
            ent_DimOrdinateTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ent_DimOrdinateTa.DeleteEntDimOrdinateByPartID(part.PartID);
        }

        /// <summary>
        /// The transform helpers from here to the mirror helper work on the ZWEntTrans_ tables and
        /// are called in DeletePart after all the typed entity and dimension deletions.
        /// </summary>
        private static void DeleteEntTransMoveByPartID(string fileNameSPB, ZWPartsRow part)
        {
            ZWEntTrans_MoveTableAdapter entTrans_MoveTa = new ZWEntTrans_MoveTableAdapter();
            entTrans_MoveTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            entTrans_MoveTa.DeleteEntTransMoveByPartID(part.PartID);
        }

        private static void DeleteEntTransPolarArrayByPartID(string fileNameSPB, ZWPartsRow part)
        {
            ZWEntTrans_PolarArrayTableAdapter entTrans_polarArrayTa = new ZWEntTrans_PolarArrayTableAdapter();
            entTrans_polarArrayTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            entTrans_polarArrayTa.DeleteEntTransPolarArrayByPartID(part.PartID);
        }

        private static void DeleteEntTransRectArrayByPartID(string fileNameSPB, ZWPartsRow part)
        {
            ZWEntTrans_RectArrayTableAdapter entTrans_RectArrayTa = new ZWEntTrans_RectArrayTableAdapter();
            entTrans_RectArrayTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            entTrans_RectArrayTa.DeleteEntTransRectArrayByPartID(part.PartID);
        }

        private static void DeleteEntTransRotateByPartID(string fileNameSPB, ZWPartsRow part)
        {
            ZWEntTrans_RotateTableAdapter entTrans_RotateTa = new ZWEntTrans_RotateTableAdapter();
            entTrans_RotateTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            entTrans_RotateTa.DeleteEntTransRotateByPartID(part.PartID);
        }

        private static void DeleteEntTransMirrorByPartID(string fileNameSPB, ZWPartsRow part)
        {
            ZWEntTrans_MirrorTableAdapter entTrans_MirrorTa = new ZWEntTrans_MirrorTableAdapter();
            entTrans_MirrorTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            entTrans_MirrorTa.DeleteEntTransMirrorByPartID(part.PartID);
        }

        /// <summary>
        /// Clears the part's dimension style rows; DeletePart calls this just before the dimension
        /// text deletion and the entity ID list step.
        /// </summary>
        private static void DeleteEntDimCommonStyleByPartID(string fileNameSPB, ZWPartsRow part)
        {
            ZWEnt_DimCommonStyleTableAdapter ent_DimCommonStyleTa = new ZWEnt_DimCommonStyleTableAdapter();
            ent_DimCommonStyleTa.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            ent_DimCommonStyleTa.DeleteEntDimCommonStyleByPartID(part.PartID);
        }

    }

}
