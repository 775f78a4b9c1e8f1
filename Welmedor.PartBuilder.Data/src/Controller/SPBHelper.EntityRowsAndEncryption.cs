/*
 * Reads and writes the rows of one part-builder data file through generated typed table adapters,
 * and turns text into hex ciphertext and back. Each data method builds a new adapter and sets its
 * connection string from the file name. It then runs one query or one Update, so no adapter or
 * connection outlives a call. Update methods act on the change state of the rows they receive,
 * while InsertPart and InsertBlock copy a source row into a fresh table so it is written as new.
 * EncryptText and DecryptText share the DES settings from GetDesProvider, and StringToBytes undoes
 * the hex encoding that EncryptText produces.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Security.Cryptography;
using System.IO;

namespace Welmedor.PartBuilder.Data.Controller
{
    public static partial class SPBHelper //SQLite ³éÏó²ã
    {
        #region ×ÖÌå»æÖÆ

        /// <summary>
        /// ¸üÐÂ×ÖÌåÊµÌå
        /// </summary>
        public static void UpdateEntityHatch(string fileNameSPB, DataSetModel.ZWEnt_HatchRow drHatch)
        {
            // A fresh adapter is built on every call, so calls share no state. The connection
            // string set on the next line is what points the adapter at the file named by
            // fileNameSPB, so it must be set before Update runs.
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_HatchTableAdapter taHatch = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_HatchTableAdapter();

            taHatch.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            // Update acts on the row's RowState: an Added row is inserted, a Modified row is
            // updated, a Deleted row is removed, and an Unchanged row sends no command. After a
            // successful write the adapter accepts the row's changes, so passing the same row
            // again without editing it writes nothing.
            taHatch.Update(drHatch);
        }

        //ÐÂ½¨±ê×¢-½Ç¶È±ê×¢

        /// <summary>
        /// ¸üÐÂDimRotatedÊµÌå
        /// </summary>
        public static void UpdateEntityDimRotated(string fileNameSPB, DataSetModel.ZWEnt_DimRotatedRow drDimRotated)
        {
            // Same steps as UpdateEntityHatch for a ZWEnt_DimRotated row: a new adapter, the
            // file's connection string, then one Update driven by the row's change state.
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_DimRotatedTableAdapter taDimRotated = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_DimRotatedTableAdapter();

            taDimRotated.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            taDimRotated.Update(drDimRotated);
        }

        //ÐÂ½¨±ê×¢-¶ÔÆë±ê×¢

        /// <summary>
        /// ¸üÐÂDimAlignedÊµÌå
        /// </summary>
        public static void UpdateEntityDimAligned(string fileNameSPB, DataSetModel.ZWEnt_DimAlignedRow drDimAligned)
        {
            // Writes a single ZWEnt_DimAligned row. Only a row that has been added, edited or
            // deleted since its last accepted change produces a command.
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_DimAlignedTableAdapter taDimAligned = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_DimAlignedTableAdapter();

            taDimAligned.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            taDimAligned.Update(drDimAligned);
        }

        //ÐÂ½¨±ê×¢-ÈýµãÈý±ê×¢

        /// <summary>
        /// ¸üÐÂDim3PointAngularÊµÌå
        /// </summary>
        public static void UpdateEntityDim3PointAngular(string fileNameSPB, DataSetModel.ZWEnt_Dim3PointAngularRow drDim3PointAngular)
        {
            // Persists one ZWEnt_Dim3PointAngular row the same way; the caller owns the row, and
            // its state is accepted once the write succeeds.
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_Dim3PointAngularTableAdapter taDim3PointAngular = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_Dim3PointAngularTableAdapter();

            taDim3PointAngular.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            taDim3PointAngular.Update(drDim3PointAngular);
        }

        //ÐÂ½¨±ê×¢-Ë«Ïß½Ç±ê×¢

        /// <summary>
        /// ¸üÐÂDim2LineAngularÊµÌå
        /// </summary>
        public static void UpdateEntityDim2LineAngular(string fileNameSPB, DataSetModel.ZWEnt_Dim2LineAngularRow drDim2LineAngular)
        {
            // Same pattern for a ZWEnt_Dim2LineAngular row: the file path picks the database, and
            // the row's RowState picks insert, update or delete.
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_Dim2LineAngularTableAdapter taDim2LineAngular = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_Dim2LineAngularTableAdapter();

            taDim2LineAngular.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            taDim2LineAngular.Update(drDim2LineAngular);
        }

        //ÐÂ½¨±ê×¢-×ø±ê±ê×¢

        /// <summary>
        /// ¸üÐÂDimOrdinateÊµÌå
        /// </summary>
        public static void UpdateEntityDimOrdinate(string fileNameSPB, DataSetModel.ZWEnt_DimOrdinateRow drDimOrdinate)
        {
            // Writes one ZWEnt_DimOrdinate row, following the same change-state rules as the other
            // single-row updates in this class.
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_DimOrdinateTableAdapter taDimOrdinate = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_DimOrdinateTableAdapter();

            taDimOrdinate.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            taDimOrdinate.Update(drDimOrdinate);
        }

        //ÐÂ½¨±ê×¢-Ö±¾¶±ê×¢

        /// <summary>
        /// ¸üÐÂDimDiametricÊµÌå
        /// </summary>
        public static void UpdateEntityDimDiametric(string fileNameSPB, DataSetModel.ZWEnt_DimDiametricRow drDimDiametric)
        {
            // Single-row Update for ZWEnt_DimDiametric. An Unchanged row leaves the file
            // untouched.
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_DimDiametricTableAdapter taDimDiametric = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_DimDiametricTableAdapter();

            taDimDiametric.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            taDimDiametric.Update(drDimDiametric);
        }

        //ÐÂ½¨±ê×¢-°ë¾¶±ê×¢

        /// <summary>
        /// ¸üÐÂDimRadialÊµÌå
        /// </summary>
        public static void UpdateEntityDimRadial(string fileNameSPB, DataSetModel.ZWEnt_DimRadialRow drDimRadial)
        {
            // Single-row Update for ZWEnt_DimRadial; the adapter and its connection are discarded
            // when the method returns.
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_DimRadialTableAdapter taDimRadial = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_DimRadialTableAdapter();

            taDimRadial.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            taDimRadial.Update(drDimRadial);
        }

        #endregion

        #region ÊµÌå±ä»»²Ù×÷½Ó¿Ú
        //Ôö¼ÓËõ·Å
        /// <summary>
        /// ¸üÐÂteans_MoveÊµÌå
        /// </summary>
        public static void UpdateEntityTrans_Move(string fileNameSPB, DataSetModel.ZWEntTrans_MoveRow drTrans_MoveData)
        {
            // Writes one ZWEntTrans_Move row. The row's change state decides whether an insert,
            // update or delete reaches the file.
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEntTrans_MoveTableAdapter taTrans_MoveData = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEntTrans_MoveTableAdapter();

            taTrans_MoveData.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            taTrans_MoveData.Update(drTrans_MoveData);
        }

        /// <summary>
        /// ¸üÐÂteans_MirrorÊµÌå
        /// </summary>
        public static void UpdateEntityTrans_Mirror(string fileNameSPB, DataSetModel.ZWEntTrans_MirrorRow drTrans_MirrorData)
        {
            // Same steps for a ZWEntTrans_Mirror row: a fresh adapter aimed at the given file,
            // then an Update of that row alone.
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEntTrans_MirrorTableAdapter taTrans_MirrorData = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEntTrans_MirrorTableAdapter();

            taTrans_MirrorData.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            taTrans_MirrorData.Update(drTrans_MirrorData);
        }

        /// <summary>
        /// ¸üÐÂteans_RotateÊµÌå
        /// </summary>
        public static void UpdateEntityTrans_Rotate(string fileNameSPB, DataSetModel.ZWEntTrans_RotateRow drTrans_RotateData)
        {
            // Persists a ZWEntTrans_Rotate row. After success its pending changes are accepted, so
            // later calls with it unchanged do nothing.
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEntTrans_RotateTableAdapter taTrans_RotateData = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEntTrans_RotateTableAdapter();

            taTrans_RotateData.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            taTrans_RotateData.Update(drTrans_RotateData);
        }

        /// <summary>
        /// ¸üÐÂteans_PolarArrayÊµÌå
        /// </summary>
        public static void UpdateEntityTrans_PolarArray(string fileNameSPB, DataSetModel.ZWEntTrans_PolarArrayRow drTrans_PolarArrayData)
        {
            // Single-row Update for ZWEntTrans_PolarArray, following the same RowState rules as
            // UpdateEntityHatch.
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEntTrans_PolarArrayTableAdapter taTrans_PolarArrayData = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEntTrans_PolarArrayTableAdapter();

            taTrans_PolarArrayData.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            taTrans_PolarArrayData.Update(drTrans_PolarArrayData);
        }

        /// <summary>
        /// ¸üÐÂteans_RectArrayÊµÌå
        /// </summary>
        public static void UpdateEntityTrans_RectArray(string fileNameSPB, DataSetModel.ZWEntTrans_RectArrayRow drTrans_RectArrayData)
        {
            // Single-row Update for ZWEntTrans_RectArray, against the file named by fileNameSPB.
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEntTrans_RectArrayTableAdapter taTrans_RectArrayData = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEntTrans_RectArrayTableAdapter();

            taTrans_RectArrayData.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            taTrans_RectArrayData.Update(drTrans_RectArrayData);
        }


        /// <summary>
        /// ¸üÐÂBasePartDataData
        /// </summary>
        public static void UpdateEntityBasePart(string fileNameSPB, DataSetModel.ZWEntBasePartRow drBasePartData)
        {
            // Writes one ZWEntBasePart row. As with the other updates, a detached or Unchanged row
            // produces no insert.
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEntBasePartTableAdapter taBasePartData = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEntBasePartTableAdapter();

            taBasePartData.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            taBasePartData.Update(drBasePartData);
        }

        /// <summary>
        /// ²åÈë²¿¼þÊµÌå
        /// </summary>
        public static void InsertPart(string fileNameSPB, DataSetModel.ZWPartsRow sourcePartRow)
        {
            // A new, empty table is used so the copy enters it as a newly added row. The source
            // row keeps whatever state it has in its own table, which could turn the write into an
            // update or into nothing.
            DataSetModel.ZWPartsDataTable tbPart = new DataSetModel.ZWPartsDataTable();

            //´´½¨Ò»¸öÒÑÉèÖÃºÃÔ­Ê¼ÐÅÏ¢µÄÐÐ
            DataSetModel.ZWPartsRow drInsert = tbPart.NewZWPartsRow();
            // ItemArray copies every column value in column order while the new row is still
            // detached. The source row must therefore come from a table whose columns line up with
            // ZWParts, and it may not have more of them.
            drInsert.ItemArray = sourcePartRow.ItemArray;

            // The adapter is created only after the row is prepared. Its connection string must
            // still be set before the Update at the end.
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWPartsTableAdapter taPart = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWPartsTableAdapter();

            taPart.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            //ÉèÖÃ²¿¼þÊµÌåµÄÐÅÏ¢Öµ
            drInsert.PartID = sourcePartRow.PartID;
            drInsert.Name = sourcePartRow.Name;
            drInsert.DirectoryID = sourcePartRow.DirectoryID;
            drInsert.Position = sourcePartRow.Position;
            drInsert.PartType = sourcePartRow.PartType;
            drInsert.BasePoint = sourcePartRow.BasePoint;
            drInsert.Rotation = sourcePartRow.Rotation;
            drInsert.Scale = sourcePartRow.Scale;
            drInsert.PartPic = sourcePartRow.PartPic;
            drInsert.TagStr = sourcePartRow.TagStr;
            drInsert.TagLong = sourcePartRow.TagLong;
            drInsert.OutOption = sourcePartRow.OutOption;
            drInsert.IsHide = sourcePartRow.IsHide;
            drInsert.IsReadOnly = sourcePartRow.IsReadOnly;


            // Adding the row gives it the Added state. Since the table holds only this row, the
            // following Update issues exactly one insert.
            tbPart.AddZWPartsRow(drInsert);
            // Passing the whole table lets the adapter find the single Added row. Its PartID is
            // taken from the source row, so the copy keeps the same id.
            taPart.Update(tbPart);
        }




        /// <summary>
        /// ²åÈë¿éÊµÌå
        /// </summary>
        public static void InsertBlock(string fileNameSPB, DataSetModel.ZWEnt_BlockRow sourceBlockRow)
        {
            // As in InsertPart, a new table makes the copied block row a fresh Added row,
            // independent of the source row's state in its own table.
            DataSetModel.ZWEnt_BlockDataTable tbBlock = new DataSetModel.ZWEnt_BlockDataTable();

            //´´½¨Ò»¸öÒÑÉèÖÃºÃÔ­Ê¼ÐÅÏ¢µÄÐÐ
            DataSetModel.ZWEnt_BlockRow drInsert = tbBlock.NewZWEnt_BlockRow();
            // Copies all column values by position into the detached row, so the source must share
            // the ZWEnt_Block column layout.
            drInsert.ItemArray = sourceBlockRow.ItemArray;

            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_BlockTableAdapter taBlock = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_BlockTableAdapter();

            taBlock.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            //ÉèÖÃ¿éÊµÌåµÄÐÅÏ¢Öµ
            drInsert.BlockID = sourceBlockRow.BlockID;
            drInsert.BlockName = sourceBlockRow.BlockName;
            drInsert.hasAttribute = sourceBlockRow.hasAttribute;
            drInsert.BlockType = sourceBlockRow.BlockType;
            drInsert.BlockData = sourceBlockRow.BlockData;
            drInsert.BlockPic = sourceBlockRow.BlockPic;
            drInsert.Description = sourceBlockRow.Description;


            // The block row becomes Added here, and the Update below inserts it. It keeps the
            // BlockID read from the source row.
            tbBlock.AddZWEnt_BlockRow(drInsert);
            taBlock.Update(tbBlock);
        }
        /// <summary>
        /// ¸üÐÂBasePartDataInputPara
        /// </summary>
        public static void UpdateEntityBasePartInputPara(string fileNameSPB, DataSetModel.ZWEntBasePartInputParaRow drBasePartDataInputPara)
        {
            // Writes one ZWEntBasePartInputPara row; insert, update or delete follows the row's
            // RowState.
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEntBasePartInputParaTableAdapter taBasePartDataInputPara = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEntBasePartInputParaTableAdapter();

            taBasePartDataInputPara.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            taBasePartDataInputPara.Update(drBasePartDataInputPara);
        }

        /// <summary>
        /// ¸üÐÂBasePartDataSelView
        /// </summary>
        public static void UpdateEntityBasePartSelView(string fileNameSPB, DataSetModel.ZWEntBasePartSelViewRow drBasePartDataSelView)
        {
            // Same single-row Update for ZWEntBasePartSelView, against the file given by
            // fileNameSPB.
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEntBasePartSelViewTableAdapter taBasePartDataSelView = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEntBasePartSelViewTableAdapter();

            taBasePartDataSelView.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            taBasePartDataSelView.Update(drBasePartDataSelView);
        }

        /// <summary>
        /// ¸üÐÂÎÄ±¾Ê½±ê×¢ÊµÌå
        /// </summary>
        public static void UpdateEntityDimCommonText(string fileNameSPB, DataSetModel.ZWEnt_DimCommonTextRow drDimCommonText)
        {
            // Persists one ZWEnt_DimCommonText row; an Unchanged row sends nothing to the file.
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_DimCommonTextTableAdapter taDimCommonText = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_DimCommonTextTableAdapter();

            taDimCommonText.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            taDimCommonText.Update(drDimCommonText);
        }

        /// <summary>
        /// ¸üÐÂ·ÖÀà±ê×¢ÊµÌå
        /// </summary>
        public static void UpdateEntityDimCommonStyle(string fileNameSPB, DataSetModel.ZWEnt_DimCommonStyleRow drDimCommonStyle)
        {
            // Persists one ZWEnt_DimCommonStyle row under the same change-state rules.
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_DimCommonStyleTableAdapter taDimCommonStyle = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_DimCommonStyleTableAdapter();

            taDimCommonStyle.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            taDimCommonStyle.Update(drDimCommonStyle);
        }

        #endregion

        #region »ñÈ¡ÊµÌåIDÁÐ±í
        /// <summary>
        /// Runs the adapter's GetLinePoint query for the part and returns a newly filled table. A
        /// part id with no matching rows gives an empty table rather than null.
        /// </summary>
        public static DataSetModel.ZWEnt_LineDataTable GetLinePointID(string fileNameSPB, Int32 partid)
        {
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_LineTableAdapter LinePointID = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_LineTableAdapter();
            LinePointID.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            return LinePointID.GetLinePoint(partid);
        }

        /// <summary>
        /// Returns a new ZWEnt_Arc table filled by GetArcPoint for the part id; it is detached from
        /// any earlier results.
        /// </summary>
        public static DataSetModel.ZWEnt_ArcDataTable GetArcPointID(string fileNameSPB, Int32 partid)
        {
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_ArcTableAdapter ArcPointID = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_ArcTableAdapter();
            ArcPointID.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            return ArcPointID.GetArcPoint(partid);
        }

        /// <summary>
        /// Fills and returns a ZWEnt_Circle table from GetCirclePoint. Each call queries the file
        /// again, so the result reflects the file at that moment.
        /// </summary>
        public static DataSetModel.ZWEnt_CircleDataTable GetCirclePointID(string fileNameSPB, Int32 partid)
        {
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_CircleTableAdapter CirclePointID = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_CircleTableAdapter();
            CirclePointID.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            return CirclePointID.GetCirclePoint(partid);
        }

        /// <summary>
        /// Fills a ZWEnt_Ellipse table from GetEllipsePoint for the given part.
        /// </summary>
        public static DataSetModel.ZWEnt_EllipseDataTable GetEllipsePointID(string fileNameSPB, Int32 partid)
        {
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_EllipseTableAdapter EllipsePointID = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_EllipseTableAdapter();
            EllipsePointID.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            return EllipsePointID.GetEllipsePoint(partid);
        }

        /// <summary>
        /// Returns the ZWPartPointIdList rows produced by GetListPoint for the part id.
        /// </summary>
        public static DataSetModel.ZWPartPointIdListDataTable GetListPointID(string fileNameSPB, Int32 partid)
        {
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWPartPointIdListTableAdapter ListPointID = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWPartPointIdListTableAdapter();
            ListPointID.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            return ListPointID.GetListPoint(partid);
        }
        /// <summary>
        /// Passes the part id first and the entity id second to GetDataById. The argument order
        /// must match the query's parameters.
        /// </summary>
        public static DataSetModel.ZWPartPointIdListDataTable GetPointIdListById(string fileNameSPB, Int32 partid,int entityid)
        {
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWPartPointIdListTableAdapter ListPointID = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWPartPointIdListTableAdapter();
            ListPointID.Connection.ConnectionString = GetConnectionString(fileNameSPB);
            return ListPointID.GetDataById(partid, entityid);
        }

        /// <summary>
        /// Fills a ZWEnt_Text table from GetTextPoint for the part.
        /// </summary>
        public static DataSetModel.ZWEnt_TextDataTable GetTextPointID(string fileNameSPB, Int32 partid)
        {
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_TextTableAdapter TextPointID = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_TextTableAdapter();
            TextPointID.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            return TextPointID.GetTextPoint(partid);
        }

        /// <summary>
        /// Fills a ZWEnt_MText table from GetMtextPoint for the part.
        /// </summary>
        public static DataSetModel.ZWEnt_MTextDataTable GetMtextPointID(string fileNameSPB, Int32 partid)
        {
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_MTextTableAdapter MtextPointID = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_MTextTableAdapter();
            MtextPointID.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            return MtextPointID.GetMtextPoint(partid);
        }

        /// <summary>
        /// Fills a ZWEnt_BlkRef table from the adapter's GetInsertPoint query.
        /// </summary>
        public static DataSetModel.ZWEnt_BlkRefDataTable GetInsertPointID(string fileNameSPB, Int32 partid)
        {
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_BlkRefTableAdapter InsertPointID = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_BlkRefTableAdapter();
            InsertPointID.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            return InsertPointID.GetInsertPoint(partid);
        }
        /// <summary>
        /// Fills a ZWEnt_DimRotated table from GetDimRotatedPoint. The same adapter type also
        /// serves UpdateEntityDimRotated.
        /// </summary>
        public static DataSetModel.ZWEnt_DimRotatedDataTable GetDimRotatedPointID(string fileNameSPB, Int32 partid)
        {
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_DimRotatedTableAdapter DimRotatedPointID = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_DimRotatedTableAdapter();
            DimRotatedPointID.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            return DimRotatedPointID.GetDimRotatedPoint(partid);
        }
        /// <summary>
        /// Fills a ZWEnt_DimAligned table from GetDimAlignedPoint for the part id.
        /// </summary>
        public static DataSetModel.ZWEnt_DimAlignedDataTable GetDimAlignedPointID(string fileNameSPB, Int32 partid)
        {
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_DimAlignedTableAdapter DimAlignedPointID = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_DimAlignedTableAdapter();
            DimAlignedPointID.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            return DimAlignedPointID.GetDimAlignedPoint(partid);
        }
        /// <summary>
        /// Fills a ZWEnt_DimDiametric table from GetDimDiametricPoint.
        /// </summary>
        public static DataSetModel.ZWEnt_DimDiametricDataTable GetDimDiametricPointID(string fileNameSPB, Int32 partid)
        {
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_DimDiametricTableAdapter DimDiametricPointID = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_DimDiametricTableAdapter();
            DimDiametricPointID.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            return DimDiametricPointID.GetDimDiametricPoint(partid);
        }
        /// <summary>
        /// Fills a ZWEnt_DimRadial table from GetDimRadialPoint.
        /// </summary>
        public static DataSetModel.ZWEnt_DimRadialDataTable GetDimRadialPointID(string fileNameSPB, Int32 partid)
        {
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_DimRadialTableAdapter DimRadialPointID = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_DimRadialTableAdapter();
            DimRadialPointID.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            return DimRadialPointID.GetDimRadialPoint(partid);
        }
        /// <summary>
        /// Fills a ZWEnt_Dim3PointAngular table from GetDim3PointAngularPoint.
        /// </summary>
        public static DataSetModel.ZWEnt_Dim3PointAngularDataTable GetDim3PointAngularPointID(string fileNameSPB, Int32 partid)
        {
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_Dim3PointAngularTableAdapter DimAngular3PointPointID = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_Dim3PointAngularTableAdapter();
            DimAngular3PointPointID.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            return DimAngular3PointPointID.GetDim3PointAngularPoint(partid);
        }
        /// <summary>
        /// Fills a ZWEnt_Dim2LineAngular table from GetDim2LineAngularPoint.
        /// </summary>
        public static DataSetModel.ZWEnt_Dim2LineAngularDataTable GetDim2LineAngularPointID(string fileNameSPB, Int32 partid)
        {
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_Dim2LineAngularTableAdapter DimAngular2LinePointID = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_Dim2LineAngularTableAdapter();
            DimAngular2LinePointID.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            return DimAngular2LinePointID.GetDim2LineAngularPoint(partid);
        }
        /// <summary>
        /// Fills a ZWEnt_DimOrdinate table from GetDimOrdinatePoint.
        /// </summary>
        public static DataSetModel.ZWEnt_DimOrdinateDataTable GetDimOrdinatePointID(string fileNameSPB, Int32 partid)
        {
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_DimOrdinateTableAdapter OrdinatePointID = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_DimOrdinateTableAdapter();
            OrdinatePointID.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            return OrdinatePointID.GetDimOrdinatePoint(partid);
        }
        /// <summary>
        /// Fills a ZWEntTrans_Move table from GetMovePoint for the part.
        /// </summary>
        public static DataSetModel.ZWEntTrans_MoveDataTable GetMovePointID(string fileNameSPB, Int32 partid)
        {
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEntTrans_MoveTableAdapter MovePointID = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEntTrans_MoveTableAdapter();
            MovePointID.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            return MovePointID.GetMovePoint(partid);
        }
        /// <summary>
        /// Fills a ZWEntTrans_PolarArray table from GetPolarArrayPoint.
        /// </summary>
        public static DataSetModel.ZWEntTrans_PolarArrayDataTable GetPolarArrayPointID(string fileNameSPB, Int32 partid)
        {
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEntTrans_PolarArrayTableAdapter PolarArrayPointID = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEntTrans_PolarArrayTableAdapter();
            PolarArrayPointID.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            return PolarArrayPointID.GetPolarArrayPoint(partid);
        }
        /// <summary>
        /// Fills a ZWEntTrans_Rotate table from GetRotatePoint.
        /// </summary>
        public static DataSetModel.ZWEntTrans_RotateDataTable GetRotatePointID(string fileNameSPB, Int32 partid)
        {
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEntTrans_RotateTableAdapter RotatePointID = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEntTrans_RotateTableAdapter();
            RotatePointID.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            return RotatePointID.GetRotatePoint(partid);
        }
        /// <summary>
        /// Fills a ZWEntTrans_Mirror table from GetMirrorPoint.
        /// </summary>
        public static DataSetModel.ZWEntTrans_MirrorDataTable GetMirrorPointID(string fileNameSPB, Int32 partid)
        {
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEntTrans_MirrorTableAdapter MirrorPointID = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEntTrans_MirrorTableAdapter();
            MirrorPointID.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            return MirrorPointID.GetMirrorPoint(partid);
        }

        #endregion

        #region ²Ù×÷ÊµÌåÁÐ±í
        /// ÒÆ³ýÊµÌåÁÐ±íÉÏÄ³Ò»¸öÊµÌå
        public static void DeletePoint(string fileNameSPB, Int32 partid, Int32 pointid)
        {
            // Uses the ZWPartPoints adapter for a direct query call rather than a row Update.
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWPartPointsTableAdapter ta = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWPartPointsTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            // DeletePoint runs the adapter's query straight against the file with the part id and
            // point id, so no loaded row is needed. Tables filled earlier keep the removed point
            // until they are read again.
            ta.DeletePoint(partid, pointid);
        }

        #endregion
        #region °ü×°¼ÓÃÜË½ÓÐº¯Êý
        /// <summary>
        /// ¼ÓÃÜËã·¨Öµ×¢²áÈÎÎñ°ü×°º¯Êý
        /// </summary>
        private static DESCryptoServiceProvider GetDesProvider()
        {
            // A new provider is built on every call, with key and IV taken from the same fixed
            // ASCII string. Encryption and decryption must use identical settings, so changing the
            // key, mode or padding here makes previously stored hex unreadable.
            DESCryptoServiceProvider DESProvider = new DESCryptoServiceProvider();
            DESProvider.Key = System.Text.Encoding.ASCII.GetBytes("12345678");
            DESProvider.IV = System.Text.Encoding.ASCII.GetBytes("12345678");
            // ECB with zero padding fills the input up to a multiple of 8 bytes with zero bytes.
            // For example, 3 bytes become one 8-byte block, while input that is already a multiple
            // of 8 gets no extra block.
            DESProvider.Mode = CipherMode.ECB;
            DESProvider.Padding = PaddingMode.Zeros;
            return DESProvider;
        }
        /// <summary>
        /// ×Ö·û´®×ª»»³É×Ö½ÚÊý¾Ý
        /// </summary>
        private static byte[] StringToBytes(string hex)
        {
            // Reads the text as pairs of hex digits, each pair becoming one byte. For example,
            // "0A1F" gives the two bytes 0x0A and 0x1F.
            int len = hex.Length;
            byte[] ret = new byte[len / 2];
            // With an odd length, the last Substring reaches past the end and throws
            // ArgumentOutOfRangeException. A non-hex pair makes Convert.ToByte throw
            // FormatException.
            for (int i = 0; i < len; i += 2)
            {
                ret[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            }
            return ret;
        }
        #endregion
        #region ¿É¼ÓÃÜËùÓÐ×Ö¶Î
        //-------¼ÓÃÜ×Ö¶Î-------

        /// <summary>
        /// ¼ÓÃÜ×Ö·û´®Êý¾Ý 
        /// </summary>
        public static string EncryptText(string Data)
        {
            try
            {
                // Null is passed straight back without touching the cipher.
                if(Data==null)
                { return Data;}
                // Zero characters are removed first, so that zero bytes seen after decryption can
                // only come from the zero padding.
                Data = Data.Replace("\0", "");
                MemoryStream inms = new MemoryStream();
                DESCryptoServiceProvider DESProvider = GetDesProvider();
                CryptoStream EncrySteam = new CryptoStream(inms, DESProvider.CreateEncryptor(), CryptoStreamMode.Write);
                // Encoding.Default depends on the runtime and system settings, so text must be
                // decrypted under the same default encoding to come back unchanged.
                byte[] DataBytes = System.Text.Encoding.Default.GetBytes(Data);
                EncrySteam.Write(DataBytes, 0, DataBytes.Length);
                // FlushFinalBlock pads and encrypts the last partial block. Without it, the
                // trailing bytes would be missing from the memory stream read on the next line.
                EncrySteam.FlushFinalBlock();
                byte[] Result = inms.ToArray();
                EncrySteam.Close();
                inms.Close();
                // BitConverter.ToString writes each byte as two uppercase hex digits separated by
                // dashes. Removing the dashes leaves two characters per byte, so one 8-byte block
                // becomes 16 characters.
                string hex = BitConverter.ToString(Result);
                hex = hex.Replace("-", "");
                return hex;
            }
            catch (System.Security.Cryptography.CryptographicException)
            {
                // Returns the input with its zero characters already removed, since Data was
                // reassigned before the failure.
                return Data;
            }
        }
        /// <summary>
        /// ½âÃÜ×Ö·û´®Êý¾Ý
        /// </summary>
        public static string DecryptText(string Data)
        {
            try
            {
                // Only CryptographicException is caught below. A null, odd-length or non-hex input
                // fails inside StringToBytes and that exception reaches the caller.
                MemoryStream inms = new MemoryStream(StringToBytes(Data));

                DESCryptoServiceProvider DESProvider = GetDesProvider();
                CryptoStream DecrySteam = new CryptoStream(inms, DESProvider.CreateDecryptor(), CryptoStreamMode.Read);
                // The buffer is sized from the hex length, which is twice the ciphertext byte
                // count. A 16-character input holding one 8-byte block gets a 16-byte buffer.
                byte[] Result = new byte[Data.Length];
                DecrySteam.Read(Result, 0, Result.Length);
                // The whole buffer is decoded. Zero padding bytes and any positions Read did not
                // fill come back as '\0' characters in the string.
                return System.Text.Encoding.Default.GetString(Result);

            }
            catch(System.Security.Cryptography.CryptographicException)
            {
                // On a cryptographic failure, the hex input is returned unchanged.
                return Data;
            }
        }
        #endregion

        #region ¼Ó¹¤·½Ê½    
        //¸üÐÂÎÞ¸ü¸Ä²¿¼þÃû³Æ¡¢·ÖÀàoutId¡¢ÇÐ¸îÆ½ÃæÐÅÏ¢µÄ²¿¼þÊµÌå
        public static void UpdatePartDirectory(string fileNameSPB, DataSetModel.ZWPartDirectoryDataTable dtDir)
        {
            // Writes every pending change in dtDir in one call, unlike the single-row updates
            // above.
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWPartDirectoryTableAdapter taDir = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWPartDirectoryTableAdapter();

            taDir.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            // Update visits each row with a pending change and skips Unchanged rows. If one
            // command fails, the exception stops the call, and rows written before it stay written
            // and accepted.
            taDir.Update(dtDir);
        }

        #endregion
        #region Ô²Êµ¼ü¹²¶¨ÒåÈÎÎñ°ü×°º¯Êý
        //-------Ô²Êµ¼ü¹²¶¨Òå-------
        public static DataSetModel.ZWEnt_CircleDataTable GetEntCircle(string fileNameSPB, Int32 nPartID)
        {
            // Reads the circle rows of one part through GetDataByPartID into a new table.
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_CircleTableAdapter taCircle = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_CircleTableAdapter();

            taCircle.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            //ÅÅ³ý½¹µã²¿¼þ
            return taCircle.GetDataByPartID(nPartID);
        }

        /// <summary>
        /// Returns a new ZWEnt_Arc table holding the rows GetDataByPartID selects for nPartID.
        /// </summary>
        public static DataSetModel.ZWEnt_ArcDataTable GetEntArc(string fileNameSPB, Int32 nPartID)
        {
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_ArcTableAdapter taArc = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_ArcTableAdapter();

            taArc.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            return taArc.GetDataByPartID(nPartID);
        }

        /// <summary>
        /// Reads the ellipse rows of one part with GetDataByPartID.
        /// </summary>
        public static DataSetModel.ZWEnt_EllipseDataTable GetEntEllipse(string fileNameSPB, Int32 nPartID)
        {
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_EllipseTableAdapter taEllipse = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_EllipseTableAdapter();

            taEllipse.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            //ÅÅ³ý½¹µã²¿¼þ
            return taEllipse.GetDataByPartID(nPartID);
        }

        /// <summary>
        /// Reads the ZWEnt_DimCommonText rows of one part. The result is a new table, so editing it
        /// and passing rows to UpdateEntityDimCommonText writes them back.
        /// </summary>
        public static DataSetModel.ZWEnt_DimCommonTextDataTable GetEntDimText(string fileNameSPB, Int32 nPartID)
        {
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_DimCommonTextTableAdapter ta = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_DimCommonTextTableAdapter();

            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            //ÅÅ³ý½¹µã²¿¼þ
            return ta.GetDataByPartID(nPartID);
        }
        /// <summary>
        /// Reads the ZWEnt_Text rows of one part with GetDataByPartID.
        /// </summary>
        public static DataSetModel.ZWEnt_TextDataTable GetEntText(string fileNameSPB, Int32 nPartID)
        {
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_TextTableAdapter ta = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_TextTableAdapter();

            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            //ÅÅ³ý½¹µã²¿¼þ
            return ta.GetDataByPartID(nPartID);
        }
        /// <summary>
        /// Reads the ZWEnt_MText rows of one part with GetDataByPartID.
        /// </summary>
        public static DataSetModel.ZWEnt_MTextDataTable GetEntMText(string fileNameSPB, Int32 nPartID)
        {
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_MTextTableAdapter ta = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_MTextTableAdapter();

            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            //ÅÅ³ý½¹µã²¿¼þ
            return ta.GetDataByPartID(nPartID);
        }

        /// <summary>
        /// Reads the ZWEnt_BlkRef rows of one part; an unknown part id gives an empty table.
        /// </summary>
        public static DataSetModel.ZWEnt_BlkRefDataTable GetEntBlockRef(string fileNameSPB, Int32 nPartID)
        {
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_BlkRefTableAdapter ta = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_BlkRefTableAdapter();

            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            return ta.GetDataByPartID(nPartID);
        }

        /// <summary>
        /// Reads the ZWEnt_DimDiametric rows of one part with GetDataByPartID.
        /// </summary>
        public static DataSetModel.ZWEnt_DimDiametricDataTable GetEntDimDiametric(string fileNameSPB, Int32 nPartID)
        {
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_DimDiametricTableAdapter ta = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_DimDiametricTableAdapter();

            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            return ta.GetDataByPartID(nPartID);
        }

        /// <summary>
        /// Reads the ZWEnt_DimRadial rows of one part with GetDataByPartID.
        /// </summary>
        public static DataSetModel.ZWEnt_DimRadialDataTable GetEntDimRadial(string fileNameSPB, Int32 nPartID)
        {
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_DimRadialTableAdapter ta = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEnt_DimRadialTableAdapter();

            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            return ta.GetDataByPartID(nPartID);
        }
        /// <summary>
        /// Reads the ZWEntTrans_PolarArray rows of one part with GetDataByPartID, on a fresh
        /// adapter pointed at fileNameSPB.
        /// </summary>
        public static DataSetModel.ZWEntTrans_PolarArrayDataTable GetEntArrayPolar(string fileNameSPB, Int32 nPartID)
        {
            Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEntTrans_PolarArrayTableAdapter ta = new Welmedor.PartBuilder.Data.DataSetModelTableAdapters.ZWEntTrans_PolarArrayTableAdapter();

            ta.Connection.ConnectionString = GetConnectionString(fileNameSPB);

            return ta.GetDataByPartID(nPartID);
        }

        #endregion

    }
}
