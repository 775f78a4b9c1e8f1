/*
 * Gives each DataSetModel table an adapter class over ModelTableAdapter, adding named queries that
 * pass fixed SQL to the base helpers. Deletes and updates go through Execute and return the
 * affected row count. Selects go through GetDataBy into a new typed table, or through FillBy into
 * the caller's table, which is cleared first while ClearBeforeFill is set. Arguments bind to the ?
 * marks strictly in parameter order, and a null becomes DBNull, which an = comparison never
 * matches, so a null id selects or changes no rows. Classes with an empty body rely only on the
 * inherited Fill, GetData and Update.
 */
namespace Welmedor.PartBuilder.Data.DataSetModelTableAdapters {

    public partial class ZWCad_EntityTableAdapter : ModelTableAdapter<DataSetModel.ZWCad_EntityDataTable> {
    }

    public partial class ZWDimStyleNameTableAdapter : ModelTableAdapter<DataSetModel.ZWDimStyleNameDataTable> {
    }

    public partial class ZWEnt_2dPolylineTableAdapter : ModelTableAdapter<DataSetModel.ZWEnt_2dPolylineDataTable> {

        /// <summary>
        /// Deletes the rows matching both ids and returns how many were removed, 0 when none match;
        /// PartID fills the first ? and EntityID the second.
        /// </summary>
        public virtual int DeleteByID(int? PartID, int? EntityID) {
            return this.Execute("DELETE FROM ZWEnt_2dPolyline WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Removes every row of the part in one statement; Execute opens the connection for this
        /// call only if it was closed, and closes it afterwards.
        /// </summary>
        public virtual int DeleteEnt2dPolylineByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWEnt_2dPolyline WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Loads into a fresh table on each call, so tables the caller already holds are untouched;
        /// no match yields an empty table rather than null.
        /// </summary>
        public virtual DataSetModel.ZWEnt_2dPolylineDataTable GetDataByID(int? PartID, int? EntityID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_2dPolyline WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// The same filter as the part delete above, but as a select; the query has no ORDER BY, so
        /// row order is whatever SQLite returns.
        /// </summary>
        public virtual DataSetModel.ZWEnt_2dPolylineDataTable GetDataByPartID(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_2dPolyline WHERE PartID = ?", PartID);
        }
    }

    public partial class ZWEnt_3dPolylineTableAdapter : ModelTableAdapter<DataSetModel.ZWEnt_3dPolylineDataTable> {

        /// <summary>
        /// A null EntityID is bound as DBNull, and EntityID = NULL is never true in SQL, so the
        /// call removes nothing and returns 0 instead of widening to the whole part.
        /// </summary>
        public virtual int DeleteByID(int? PartID, int? EntityID) {
            return this.Execute("DELETE FROM ZWEnt_3dPolyline WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// For PartID 7 the statement runs as DELETE FROM ZWEnt_3dPolyline WHERE PartID = 7, and
        /// the return value is the number of rows that had that part.
        /// </summary>
        public virtual int DeleteEnt3dPolylineByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWEnt_3dPolyline WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// The only filtered select on this table; loading rows without a filter goes through the
        /// inherited Fill or GetData, which read the whole table.
        /// </summary>
        public virtual DataSetModel.ZWEnt_3dPolylineDataTable GetDataByID(int? PartID, int? EntityID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_3dPolyline WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }
    }

    public partial class ZWEnt_ArcTableAdapter : ModelTableAdapter<DataSetModel.ZWEnt_ArcDataTable> {

        /// <summary>
        /// If several rows share the pair, all of them go and the count says how many, so a result
        /// above 1 shows the pair was not unique in the table.
        /// </summary>
        public virtual int DeleteByID(int? PartID, int? EntityID) {
            return this.Execute("DELETE FROM ZWEnt_Arc WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Removes the part's arcs; a null PartID matches nothing and returns 0.
        /// </summary>
        public virtual int DeleteEntArcByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWEnt_Arc WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Filters on both ids in the order they are passed; swapping the arguments would look for
        /// the entity id among the part ids.
        /// </summary>
        public virtual DataSetModel.ZWEnt_ArcDataTable GetDataByEntID(int? PartID, int? EntityID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_Arc WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Returns the full rows of every arc in the part, in no set order.
        /// </summary>
        public virtual DataSetModel.ZWEnt_ArcDataTable GetDataByPartID(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_Arc WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Runs the same statement as GetDataByPartID, so both give the same rows; like every
        /// select here, it also replaces Adapter.SelectCommand with its own command.
        /// </summary>
        public virtual DataSetModel.ZWEnt_ArcDataTable GetArcPoint(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_Arc WHERE PartID = ?", PartID);
        }
    }

    public partial class ZWEnt_BlkRefTableAdapter : ModelTableAdapter<DataSetModel.ZWEnt_BlkRefDataTable> {

        /// <summary>
        /// Deletes by the part and entity pair and returns the affected row count from
        /// ExecuteNonQuery.
        /// </summary>
        public virtual int DeleteByID(int? PartID, int? EntityID) {
            return this.Execute("DELETE FROM ZWEnt_BlkRef WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Part-wide delete of the block-reference rows; this statement touches no other table.
        /// </summary>
        public virtual int DeleteEntBlkRefByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWEnt_BlkRef WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Single-entity lookup; an empty result table, not an exception, shows that no reference
        /// row exists.
        /// </summary>
        public virtual DataSetModel.ZWEnt_BlkRefDataTable GetDataByID(int? PartID, int? EntityID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_BlkRef WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Returns all reference rows for the part, unordered.
        /// </summary>
        public virtual DataSetModel.ZWEnt_BlkRefDataTable GetDataByPartID(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_BlkRef WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Same statement as GetDataByPartID, returning every column rather than a subset.
        /// </summary>
        public virtual DataSetModel.ZWEnt_BlkRefDataTable GetInsertPoint(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_BlkRef WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// The six values bind in signature order: the four SET values first, then PartID and
        /// EntityID for the WHERE. UpdateInsertQuery(10, 2, 0, 1, 5, 9) writes InsertPoint 10,
        /// BlockID 2, Rotation 0 and ScaleFactor 1 into the row with PartID 5 and EntityID 9. A
        /// null in any of the first four writes NULL into that column rather than leaving it
        /// unchanged.
        /// </summary>
        public virtual int UpdateInsertQuery(int? InsertPoint, int? BlockID, int? Rotation, int? ScaleFactor, int? PartID, int? EntityID) {
            return this.Execute("UPDATE ZWEnt_BlkRef SET InsertPoint = ?, BlockID = ?, Rotation = ?, ScaleFactor = ? WHERE PartID = ? AND EntityID = ?", InsertPoint, BlockID, Rotation, ScaleFactor, PartID, EntityID);
        }
    }

    public partial class ZWEnt_BlkRefAttTableAdapter : ModelTableAdapter<DataSetModel.ZWEnt_BlkRefAttDataTable> {

        /// <summary>
        /// Removes the attribute rows of one reference by part and entity, whatever their BlockID.
        /// </summary>
        public virtual int DeleteByID(int? PartID, int? EntityID) {
            return this.Execute("DELETE FROM ZWEnt_BlkRefAtt WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// All three ids must match, so a null BlockID returns an empty table even when part and
        /// entity match.
        /// </summary>
        public virtual DataSetModel.ZWEnt_BlkRefAttDataTable GetDataByID(int? PartID, int? EntityID, int? BlockID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_BlkRefAtt WHERE PartID = ? AND EntityID = ? AND BlockID = ?", PartID, EntityID, BlockID);
        }
    }

    public partial class ZWEnt_BlockTableAdapter : ModelTableAdapter<DataSetModel.ZWEnt_BlockDataTable> {

        /// <summary>
        /// Keyed by BlockID alone, so the block row goes no matter which parts reference it;
        /// returns the number of rows removed.
        /// </summary>
        public virtual int DeleteByBlockID(int? BlockID) {
            return this.Execute("DELETE FROM ZWEnt_Block WHERE BlockID = ?", BlockID);
        }

        /// <summary>
        /// Replaces only BlockData; a null array is stored as NULL, and 0 comes back when no block
        /// has the id.
        /// </summary>
        public virtual int UpdateBlockData(byte[] BlockData, int? BlockID) {
            return this.Execute("UPDATE ZWEnt_Block SET BlockData = ? WHERE BlockID = ?", BlockData, BlockID);
        }

        /// <summary>
        /// Renames one block and leaves its data, picture and description as they were.
        /// </summary>
        public virtual int UpdateBlockName(string BlockName, int? BlockID) {
            return this.Execute("UPDATE ZWEnt_Block SET BlockName = ? WHERE BlockID = ?", BlockName, BlockID);
        }

        /// <summary>
        /// Writes the picture bytes as given; passing null clears the stored picture to NULL.
        /// </summary>
        public virtual int UpdateBlockPic(byte[] BlockPic, int? BlockID) {
            return this.Execute("UPDATE ZWEnt_Block SET BlockPic = ? WHERE BlockID = ?", BlockPic, BlockID);
        }

        /// <summary>
        /// Sets Description only; the return value shows whether the BlockID existed, 0 when it did
        /// not.
        /// </summary>
        public virtual int UpdateDescription(string Description, int? BlockID) {
            return this.Execute("UPDATE ZWEnt_Block SET Description = ? WHERE BlockID = ?", Description, BlockID);
        }
    }

    public partial class ZWEnt_BlockAttrTableAdapter : ModelTableAdapter<DataSetModel.ZWEnt_BlockAttrDataTable> {

        /// <summary>
        /// AttID binds first and BlockID second, matching the WHERE clause, so one attribute of one
        /// block is removed.
        /// </summary>
        public virtual int DeleteByAttID(int? AttID, int? BlockID) {
            return this.Execute("DELETE FROM ZWEnt_BlockAttr WHERE AttID = ? AND BlockID = ?", AttID, BlockID);
        }

        /// <summary>
        /// Drops every attribute row of the block in one statement.
        /// </summary>
        public virtual int DeleteByBlockID(int? BlockID) {
            return this.Execute("DELETE FROM ZWEnt_BlockAttr WHERE BlockID = ?", BlockID);
        }

        /// <summary>
        /// Takes only a BlockID and returns every attribute row of that block.
        /// </summary>
        public virtual DataSetModel.ZWEnt_BlockAttrDataTable GetDataByID(int? BlockID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_BlockAttr WHERE BlockID = ?", BlockID);
        }

        /// <summary>
        /// Values bind as AttName, Value, Description, then BlockID before AttID, which is the
        /// reverse of DeleteByAttID's argument order; a null string writes NULL into its column.
        /// </summary>
        public virtual int UpdateProperty(string AttName, string Value, string Description, int? BlockID, int? AttID) {
            return this.Execute("UPDATE ZWEnt_BlockAttr SET AttName = ?, Value = ?, Description = ? WHERE BlockID = ? AND AttID = ?", AttName, Value, Description, BlockID, AttID);
        }
    }

    public partial class ZWEnt_CircleTableAdapter : ModelTableAdapter<DataSetModel.ZWEnt_CircleDataTable> {

        /// <summary>
        /// Pair delete for circles, returning the count removed.
        /// </summary>
        public virtual int DeleteByID(int? PartID, int? EntityID) {
            return this.Execute("DELETE FROM ZWEnt_Circle WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Clears all of the part's circle rows in one statement.
        /// </summary>
        public virtual int DeleteEntCircleByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWEnt_Circle WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Loads the rows of one circle entity into a new table.
        /// </summary>
        public virtual DataSetModel.ZWEnt_CircleDataTable GetDataByEntityID(int? PartID, int? EntityID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_Circle WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Returns every circle row of the part, in no set order.
        /// </summary>
        public virtual DataSetModel.ZWEnt_CircleDataTable GetDataByPartID(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_Circle WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Same statement and result as GetDataByPartID.
        /// </summary>
        public virtual DataSetModel.ZWEnt_CircleDataTable GetCirclePoint(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_Circle WHERE PartID = ?", PartID);
        }
    }

    public partial class ZWEnt_Dim2LineAngularTableAdapter : ModelTableAdapter<DataSetModel.ZWEnt_Dim2LineAngularDataTable> {

        /// <summary>
        /// Deletes one angular dimension by part and entity, and returns 0 when it was not there.
        /// </summary>
        public virtual int DeleteByEntityId(int? PartID, int? EntityID) {
            return this.Execute("DELETE FROM ZWEnt_Dim2LineAngular WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Removes every two-line angular dimension row of the part.
        /// </summary>
        public virtual int DeleteEntDim2LineAngularByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWEnt_Dim2LineAngular WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Lookup by the pair, bound in argument order.
        /// </summary>
        public virtual DataSetModel.ZWEnt_Dim2LineAngularDataTable GetDataByEntityId(int? PartID, int? EntityID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_Dim2LineAngular WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Selects every column of all the part's rows; this class has no separately named part
        /// query.
        /// </summary>
        public virtual DataSetModel.ZWEnt_Dim2LineAngularDataTable GetDim2LineAngularPoint(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_Dim2LineAngular WHERE PartID = ?", PartID);
        }
    }

    public partial class ZWEnt_Dim3PointAngularTableAdapter : ModelTableAdapter<DataSetModel.ZWEnt_Dim3PointAngularDataTable> {

        /// <summary>
        /// Entity-level delete; each call opens and closes a closed connection on its own, so
        /// deleting many entities costs one round trip each.
        /// </summary>
        public virtual int DeleteByEntityId(int? PartID, int? EntityID) {
            return this.Execute("DELETE FROM ZWEnt_Dim3PointAngular WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Part-level delete; a part with no rows is not an error and returns 0.
        /// </summary>
        public virtual int DeleteEntDim3PointAngularByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWEnt_Dim3PointAngular WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// The new table holds only rows matching both ids; ClearBeforeFill plays no part because
        /// the table starts empty.
        /// </summary>
        public virtual DataSetModel.ZWEnt_Dim3PointAngularDataTable GetDataByEntityId(int? PartID, int? EntityID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_Dim3PointAngular WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Full rows of every three-point angular dimension in the part.
        /// </summary>
        public virtual DataSetModel.ZWEnt_Dim3PointAngularDataTable GetDim3PointAngularPoint(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_Dim3PointAngular WHERE PartID = ?", PartID);
        }
    }

    public partial class ZWEnt_DimAlignedTableAdapter : ModelTableAdapter<DataSetModel.ZWEnt_DimAlignedDataTable> {

        /// <summary>
        /// Returns the number of aligned-dimension rows removed for the pair.
        /// </summary>
        public virtual int DeleteByEntityId(int? PartID, int? EntityID) {
            return this.Execute("DELETE FROM ZWEnt_DimAligned WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Clears the part's aligned dimensions; rows of the other dimension tables need their own
        /// delete calls.
        /// </summary>
        public virtual int DeleteEntDimAlignedByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWEnt_DimAligned WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Filters on both ids, so leaving either null gives an empty table.
        /// </summary>
        public virtual DataSetModel.ZWEnt_DimAlignedDataTable GetDataByEntityId(int? PartID, int? EntityID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_DimAligned WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Part-wide select of full rows, unordered.
        /// </summary>
        public virtual DataSetModel.ZWEnt_DimAlignedDataTable GetDimAlignedPoint(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_DimAligned WHERE PartID = ?", PartID);
        }
    }

    public partial class ZWEnt_DimCommonStyleTableAdapter : ModelTableAdapter<DataSetModel.ZWEnt_DimCommonStyleDataTable> {

        /// <summary>
        /// Removes the style rows of one dimension entity.
        /// </summary>
        public virtual int DeleteByEntityId(int? PartID, int? EntityID) {
            return this.Execute("DELETE FROM ZWEnt_DimCommonStyle WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Removes every style row of the part and returns that count.
        /// </summary>
        public virtual int DeleteEntDimCommonStyleByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWEnt_DimCommonStyle WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Style rows for one part and entity pair.
        /// </summary>
        public virtual DataSetModel.ZWEnt_DimCommonStyleDataTable GetDataByEntityId(int? PartID, int? EntityID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_DimCommonStyle WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Style rows for the whole part; a part without any yields an empty table.
        /// </summary>
        public virtual DataSetModel.ZWEnt_DimCommonStyleDataTable GetDataByPartID(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_DimCommonStyle WHERE PartID = ?", PartID);
        }
    }

    public partial class ZWEnt_DimCommonTextTableAdapter : ModelTableAdapter<DataSetModel.ZWEnt_DimCommonTextDataTable> {

        /// <summary>
        /// Removes the text rows of one dimension entity.
        /// </summary>
        public virtual int DeleteByEntityId(int? PartID, int? EntityID) {
            return this.Execute("DELETE FROM ZWEnt_DimCommonText WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Part-wide delete of dimension text rows.
        /// </summary>
        public virtual int DeleteEntDimCommonTextByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWEnt_DimCommonText WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Text rows for the pair, loaded into a new table.
        /// </summary>
        public virtual DataSetModel.ZWEnt_DimCommonTextDataTable GetDataByEntityId(int? PartID, int? EntityID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_DimCommonText WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// All dimension text rows of the part.
        /// </summary>
        public virtual DataSetModel.ZWEnt_DimCommonTextDataTable GetDataByPartID(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_DimCommonText WHERE PartID = ?", PartID);
        }
    }

    public partial class ZWEnt_DimDiametricTableAdapter : ModelTableAdapter<DataSetModel.ZWEnt_DimDiametricDataTable> {

        /// <summary>
        /// Pair delete for diametric dimensions.
        /// </summary>
        public virtual int DeleteByEntityId(int? PartID, int? EntityID) {
            return this.Execute("DELETE FROM ZWEnt_DimDiametric WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Removes all the part's diametric dimension rows.
        /// </summary>
        public virtual int DeleteEntDimDiametricByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWEnt_DimDiametric WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Rows for one diametric dimension entity.
        /// </summary>
        public virtual DataSetModel.ZWEnt_DimDiametricDataTable GetDataByEntityId(int? PartID, int? EntityID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_DimDiametric WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Every diametric dimension row of the part, unordered.
        /// </summary>
        public virtual DataSetModel.ZWEnt_DimDiametricDataTable GetDataByPartID(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_DimDiametric WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Identical statement to GetDataByPartID; both return the same rows.
        /// </summary>
        public virtual DataSetModel.ZWEnt_DimDiametricDataTable GetDimDiametricPoint(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_DimDiametric WHERE PartID = ?", PartID);
        }
    }

    public partial class ZWEnt_DimOrdinateTableAdapter : ModelTableAdapter<DataSetModel.ZWEnt_DimOrdinateDataTable> {

        /// <summary>
        /// Pair delete for ordinate dimensions, returning the row count.
        /// </summary>
        public virtual int DeleteByEntityId(int? PartID, int? EntityID) {
            return this.Execute("DELETE FROM ZWEnt_DimOrdinate WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Part-wide delete for ordinate dimensions.
        /// </summary>
        public virtual int DeleteEntDimOrdinateByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWEnt_DimOrdinate WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Rows for one ordinate dimension entity.
        /// </summary>
        public virtual DataSetModel.ZWEnt_DimOrdinateDataTable GetDataByEntityId(int? PartID, int? EntityID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_DimOrdinate WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Full rows of every ordinate dimension in the part; there is no other part query on this
        /// table.
        /// </summary>
        public virtual DataSetModel.ZWEnt_DimOrdinateDataTable GetDimOrdinatePoint(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_DimOrdinate WHERE PartID = ?", PartID);
        }
    }

    public partial class ZWEnt_DimRadialTableAdapter : ModelTableAdapter<DataSetModel.ZWEnt_DimRadialDataTable> {

        /// <summary>
        /// Pair delete for radial dimensions.
        /// </summary>
        public virtual int DeleteByEntityId(int? PartID, int? EntityID) {
            return this.Execute("DELETE FROM ZWEnt_DimRadial WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Removes all radial dimension rows of the part.
        /// </summary>
        public virtual int DeleteEntDimRadialByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWEnt_DimRadial WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Rows for one radial dimension entity.
        /// </summary>
        public virtual DataSetModel.ZWEnt_DimRadialDataTable GetDataByEntityId(int? PartID, int? EntityID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_DimRadial WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Every radial dimension row of the part.
        /// </summary>
        public virtual DataSetModel.ZWEnt_DimRadialDataTable GetDataByPartID(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_DimRadial WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Same statement as GetDataByPartID above.
        /// </summary>
        public virtual DataSetModel.ZWEnt_DimRadialDataTable GetDimRadialPoint(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_DimRadial WHERE PartID = ?", PartID);
        }
    }

    public partial class ZWEnt_DimRotatedTableAdapter : ModelTableAdapter<DataSetModel.ZWEnt_DimRotatedDataTable> {

        /// <summary>
        /// Pair delete for rotated dimensions.
        /// </summary>
        public virtual int DeleteByEntityId(int? PartID, int? EntityID) {
            return this.Execute("DELETE FROM ZWEnt_DimRotated WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Removes every rotated dimension row of the part.
        /// </summary>
        public virtual int DeleteEntDimRotatedByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWEnt_DimRotated WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Rows for one rotated dimension entity.
        /// </summary>
        public virtual DataSetModel.ZWEnt_DimRotatedDataTable GetDataByEntityId(int? PartID, int? EntityID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_DimRotated WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Full rows of every rotated dimension in the part.
        /// </summary>
        public virtual DataSetModel.ZWEnt_DimRotatedDataTable GetDimRotatedPoint(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_DimRotated WHERE PartID = ?", PartID);
        }
    }

    public partial class ZWEnt_EllipseTableAdapter : ModelTableAdapter<DataSetModel.ZWEnt_EllipseDataTable> {

        /// <summary>
        /// Pair delete for ellipses, returning the number removed.
        /// </summary>
        public virtual int DeleteByID(int? PartID, int? EntityID) {
            return this.Execute("DELETE FROM ZWEnt_Ellipse WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Clears the part's ellipse rows.
        /// </summary>
        public virtual int DeleteEntEllipseByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWEnt_Ellipse WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Ellipse rows for one part and entity.
        /// </summary>
        public virtual DataSetModel.ZWEnt_EllipseDataTable GetDataByEntID(int? PartID, int? EntityID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_Ellipse WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// All ellipse rows of the part, unordered.
        /// </summary>
        public virtual DataSetModel.ZWEnt_EllipseDataTable GetDataByPartID(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_Ellipse WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Same statement and rows as GetDataByPartID.
        /// </summary>
        public virtual DataSetModel.ZWEnt_EllipseDataTable GetEllipsePoint(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_Ellipse WHERE PartID = ?", PartID);
        }
    }

    public partial class ZWEnt_GroupTableAdapter : ModelTableAdapter<DataSetModel.ZWEnt_GroupDataTable> {

        /// <summary>
        /// Pair delete for group rows.
        /// </summary>
        public virtual int DeleteByID(int? PartID, int? EntityID) {
            return this.Execute("DELETE FROM ZWEnt_Group WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Removes every group row of the part.
        /// </summary>
        public virtual int DeleteEntGroupByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWEnt_Group WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Filters on EntityID as well as PartID, so both must be given. The caller's table is
        /// cleared first while ClearBeforeFill is true, and the return value is the number of rows
        /// loaded.
        /// </summary>
        public virtual int FillByPartID(DataSetModel.ZWEnt_GroupDataTable dataTable, int? PartID, int? EntityID) {
            return this.FillBy(dataTable, "SELECT * FROM ZWEnt_Group WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }
    }

    public partial class ZWEnt_HatchTableAdapter : ModelTableAdapter<DataSetModel.ZWEnt_HatchDataTable> {

        /// <summary>
        /// Pair delete for hatch rows.
        /// </summary>
        public virtual int DeleteByID(int? PartID, int? EntityID) {
            return this.Execute("DELETE FROM ZWEnt_Hatch WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Removes every hatch row of the part.
        /// </summary>
        public virtual int DeleteEntHatchByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWEnt_Hatch WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Loads one entity's hatch rows into the caller's table; with clearing turned off, rows
        /// from earlier fills stay alongside them.
        /// </summary>
        public virtual int FillByPartID(DataSetModel.ZWEnt_HatchDataTable dataTable, int? PartID, int? EntityID) {
            return this.FillBy(dataTable, "SELECT * FROM ZWEnt_Hatch WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Takes both ids and runs the same filter as FillByPartID, but into a new table.
        /// </summary>
        public virtual DataSetModel.ZWEnt_HatchDataTable GetDataByPartID(int? PartID, int? EntityID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_Hatch WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }
    }

    public partial class ZWEnt_LeaderTableAdapter : ModelTableAdapter<DataSetModel.ZWEnt_LeaderDataTable> {

        /// <summary>
        /// Pair delete for leader rows.
        /// </summary>
        public virtual int DeleteByID(int? PartID, int? EntityID) {
            return this.Execute("DELETE FROM ZWEnt_Leader WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Removes every leader row of the part.
        /// </summary>
        public virtual int DeleteEntLeaderByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWEnt_Leader WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Fills the caller's table with the rows matching both ids, clearing it first by default.
        /// </summary>
        public virtual int FillByPartID(DataSetModel.ZWEnt_LeaderDataTable dataTable, int? PartID, int? EntityID) {
            return this.FillBy(dataTable, "SELECT * FROM ZWEnt_Leader WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }
    }

    public partial class ZWEnt_LineTableAdapter : ModelTableAdapter<DataSetModel.ZWEnt_LineDataTable> {

        /// <summary>
        /// Pair delete for line rows.
        /// </summary>
        public virtual int DeleteByID(int? PartID, int? EntityID) {
            return this.Execute("DELETE FROM ZWEnt_Line WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Removes every line row of the part.
        /// </summary>
        public virtual int DeleteEntLineByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWEnt_Line WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Line rows for one part and entity.
        /// </summary>
        public virtual DataSetModel.ZWEnt_LineDataTable GetDataByEntityID(int? PartID, int? EntityID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_Line WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Full rows of every line in the part; this is the class's only part-wide select.
        /// </summary>
        public virtual DataSetModel.ZWEnt_LineDataTable GetLinePoint(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_Line WHERE PartID = ?", PartID);
        }
    }

    public partial class ZWEnt_TextTableAdapter : ModelTableAdapter<DataSetModel.ZWEnt_TextDataTable> {

        /// <summary>
        /// Pair delete for text rows.
        /// </summary>
        public virtual int DeleteByID(int? PartID, int? EntityID) {
            return this.Execute("DELETE FROM ZWEnt_Text WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Removes every text row of the part.
        /// </summary>
        public virtual int DeleteEntTextByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWEnt_Text WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Text rows for one part and entity.
        /// </summary>
        public virtual DataSetModel.ZWEnt_TextDataTable GetDataByEntID(int? PartID, int? EntityID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_Text WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// All text rows of the part, unordered.
        /// </summary>
        public virtual DataSetModel.ZWEnt_TextDataTable GetDataByPartID(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_Text WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Same statement and rows as GetDataByPartID.
        /// </summary>
        public virtual DataSetModel.ZWEnt_TextDataTable GetTextPoint(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWEnt_Text WHERE PartID = ?", PartID);
        }
    }

    public partial class ZWEntBasePartTableAdapter : ModelTableAdapter<DataSetModel.ZWEntBasePartDataTable> {

        /// <summary>
        /// Deletes one base-part entity's rows by the pair.
        /// </summary>
        public virtual int DeleteByEntityId(int? PartID, int? EntityID) {
            return this.Execute("DELETE FROM ZWEntBasePart WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Base-part rows for the pair, in a new table.
        /// </summary>
        public virtual DataSetModel.ZWEntBasePartDataTable GetDataByEntityId(int? PartID, int? EntityID) {
            return this.GetDataBy("SELECT * FROM ZWEntBasePart WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Removes every base-part row of the part; a null PartID deletes nothing.
        /// </summary>
        public virtual int DeleteByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWEntBasePart WHERE PartID = ?", PartID);
        }
    }

    public partial class ZWEntBasePartInputParaTableAdapter : ModelTableAdapter<DataSetModel.ZWEntBasePartInputParaDataTable> {

        /// <summary>
        /// Deletes one entity's input-parameter rows.
        /// </summary>
        public virtual int DeleteByEntityId(int? PartID, int? EntityID) {
            return this.Execute("DELETE FROM ZWEntBasePartInputPara WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Removes all input-parameter rows of the part.
        /// </summary>
        public virtual int DeleteByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWEntBasePartInputPara WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Input-parameter rows for the pair.
        /// </summary>
        public virtual DataSetModel.ZWEntBasePartInputParaDataTable GetDataByEntityId(int? PartID, int? EntityID) {
            return this.GetDataBy("SELECT * FROM ZWEntBasePartInputPara WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }
    }

    public partial class ZWEntBasePartSelViewTableAdapter : ModelTableAdapter<DataSetModel.ZWEntBasePartSelViewDataTable> {

        /// <summary>
        /// Deletes one entity's selected-view rows.
        /// </summary>
        public virtual int DeleteByEntityId(int? PartID, int? EntityID) {
            return this.Execute("DELETE FROM ZWEntBasePartSelView WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Removes all selected-view rows of the part.
        /// </summary>
        public virtual int DeleteByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWEntBasePartSelView WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Selected-view rows for the pair.
        /// </summary>
        public virtual DataSetModel.ZWEntBasePartSelViewDataTable GetDataByEntityId(int? PartID, int? EntityID) {
            return this.GetDataBy("SELECT * FROM ZWEntBasePartSelView WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }
    }

    public partial class ZWEntityIdListTableAdapter : ModelTableAdapter<DataSetModel.ZWEntityIdListDataTable> {

        /// <summary>
        /// Removes every list entry of one entity, whatever its EntityListID.
        /// </summary>
        public virtual int DeleteById(int? PartID, int? EntityID) {
            return this.Execute("DELETE FROM ZWEntityIdList WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Needs all three ids and removes only the entries matching every one; with EntityListID
        /// null it returns 0.
        /// </summary>
        public virtual int DeleteByPartID(int? PartID, int? EntityID, int? EntityListID) {
            return this.Execute("DELETE FROM ZWEntityIdList WHERE PartID = ? AND EntityID = ? AND EntityListID = ?", PartID, EntityID, EntityListID);
        }

        /// <summary>
        /// Removes every list entry of the part.
        /// </summary>
        public virtual int DeleteEntityIDListByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWEntityIdList WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Fills the caller's table with one entity's entries, unordered.
        /// </summary>
        public virtual int FillByEntityId(DataSetModel.ZWEntityIdListDataTable dataTable, int? PartID, int? EntityID) {
            return this.FillBy(dataTable, "SELECT * FROM ZWEntityIdList WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Three-key fill; the ids bind as PartID, EntityID, EntityListID.
        /// </summary>
        public virtual int FillByPartID(DataSetModel.ZWEntityIdListDataTable dataTable, int? PartID, int? EntityID, int? EntityListID) {
            return this.FillBy(dataTable, "SELECT * FROM ZWEntityIdList WHERE PartID = ? AND EntityID = ? AND EntityListID = ?", PartID, EntityID, EntityListID);
        }

        /// <summary>
        /// Takes only PartID and returns every list entry of the part.
        /// </summary>
        public virtual DataSetModel.ZWEntityIdListDataTable GetDataByID(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWEntityIdList WHERE PartID = ?", PartID);
        }
    }

    public partial class ZWEntityTypesTableAdapter : ModelTableAdapter<DataSetModel.ZWEntityTypesDataTable> {
    }

    public partial class ZWEntTrans_MirrorTableAdapter : ModelTableAdapter<DataSetModel.ZWEntTrans_MirrorDataTable> {

        /// <summary>
        /// Pair delete for mirror rows.
        /// </summary>
        public virtual int DeleteByEntityId(int? PartID, int? EntityID) {
            return this.Execute("DELETE FROM ZWEntTrans_Mirror WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Removes every mirror row of the part.
        /// </summary>
        public virtual int DeleteEntTransMirrorByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWEntTrans_Mirror WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Mirror rows for one part and entity.
        /// </summary>
        public virtual DataSetModel.ZWEntTrans_MirrorDataTable GetDataByEntityId(int? PartID, int? EntityID) {
            return this.GetDataBy("SELECT * FROM ZWEntTrans_Mirror WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Full rows of every mirror entry in the part.
        /// </summary>
        public virtual DataSetModel.ZWEntTrans_MirrorDataTable GetMirrorPoint(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWEntTrans_Mirror WHERE PartID = ?", PartID);
        }
    }

    public partial class ZWEntTrans_MoveTableAdapter : ModelTableAdapter<DataSetModel.ZWEntTrans_MoveDataTable> {

        /// <summary>
        /// Pair delete for move rows.
        /// </summary>
        public virtual int DeleteByEntityId(int? PartID, int? EntityID) {
            return this.Execute("DELETE FROM ZWEntTrans_Move WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Removes every move row of the part.
        /// </summary>
        public virtual int DeleteEntTransMoveByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWEntTrans_Move WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Move rows for one part and entity.
        /// </summary>
        public virtual DataSetModel.ZWEntTrans_MoveDataTable GetDataByEntityId(int? PartID, int? EntityID) {
            return this.GetDataBy("SELECT * FROM ZWEntTrans_Move WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Full rows of every move entry in the part.
        /// </summary>
        public virtual DataSetModel.ZWEntTrans_MoveDataTable GetMovePoint(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWEntTrans_Move WHERE PartID = ?", PartID);
        }
    }

    public partial class ZWEntTrans_PolarArrayTableAdapter : ModelTableAdapter<DataSetModel.ZWEntTrans_PolarArrayDataTable> {

        /// <summary>
        /// Pair delete for polar-array rows.
        /// </summary>
        public virtual int DeleteByEntityId(int? PartID, int? EntityID) {
            return this.Execute("DELETE FROM ZWEntTrans_PolarArray WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Removes every polar-array row of the part.
        /// </summary>
        public virtual int DeleteEntTransPolarArrayByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWEntTrans_PolarArray WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Polar-array rows for the pair.
        /// </summary>
        public virtual DataSetModel.ZWEntTrans_PolarArrayDataTable GetDataByEntityId(int? PartID, int? EntityID) {
            return this.GetDataBy("SELECT * FROM ZWEntTrans_PolarArray WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// All polar-array rows of the part.
        /// </summary>
        public virtual DataSetModel.ZWEntTrans_PolarArrayDataTable GetDataByPartID(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWEntTrans_PolarArray WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Same statement and rows as GetDataByPartID.
        /// </summary>
        public virtual DataSetModel.ZWEntTrans_PolarArrayDataTable GetPolarArrayPoint(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWEntTrans_PolarArray WHERE PartID = ?", PartID);
        }
    }

    public partial class ZWEntTrans_RectArrayTableAdapter : ModelTableAdapter<DataSetModel.ZWEntTrans_RectArrayDataTable> {

        /// <summary>
        /// Pair delete for rectangular-array rows.
        /// </summary>
        public virtual int DeleteByEntityId(int? PartID, int? EntityID) {
            return this.Execute("DELETE FROM ZWEntTrans_RectArray WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Removes every rectangular-array row of the part.
        /// </summary>
        public virtual int DeleteEntTransRectArrayByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWEntTrans_RectArray WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Rectangular-array rows for the pair.
        /// </summary>
        public virtual DataSetModel.ZWEntTrans_RectArrayDataTable GetDataByEntityId(int? PartID, int? EntityID) {
            return this.GetDataBy("SELECT * FROM ZWEntTrans_RectArray WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// All rectangular-array rows of the part.
        /// </summary>
        public virtual DataSetModel.ZWEntTrans_RectArrayDataTable GetDataByPartID(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWEntTrans_RectArray WHERE PartID = ?", PartID);
        }
    }

    public partial class ZWEntTrans_RotateTableAdapter : ModelTableAdapter<DataSetModel.ZWEntTrans_RotateDataTable> {

        /// <summary>
        /// Pair delete for rotate rows.
        /// </summary>
        public virtual int DeleteByEntityId(int? PartID, int? EntityID) {
            return this.Execute("DELETE FROM ZWEntTrans_Rotate WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Removes every rotate row of the part.
        /// </summary>
        public virtual int DeleteEntTransRotateByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWEntTrans_Rotate WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Rotate rows for the pair.
        /// </summary>
        public virtual DataSetModel.ZWEntTrans_RotateDataTable GetDataByEntityId(int? PartID, int? EntityID) {
            return this.GetDataBy("SELECT * FROM ZWEntTrans_Rotate WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// All rotate rows of the part.
        /// </summary>
        public virtual DataSetModel.ZWEntTrans_RotateDataTable GetDataByPartID(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWEntTrans_Rotate WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Same statement and rows as GetDataByPartID.
        /// </summary>
        public virtual DataSetModel.ZWEntTrans_RotateDataTable GetRotatePoint(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWEntTrans_Rotate WHERE PartID = ?", PartID);
        }
    }

    public partial class ZWLayerTableAdapter : ModelTableAdapter<DataSetModel.ZWLayerDataTable> {
    }

    public partial class ZWParaValueTableAdapter : ModelTableAdapter<DataSetModel.ZWParaValueDataTable> {

        /// <summary>
        /// Removes every value of one parameter in the part, across all RowIDs.
        /// </summary>
        public virtual int DeleteByParaId(int? PartID, int? ParaID) {
            return this.Execute("DELETE FROM ZWParaValue WHERE PartID = ? AND ParaID = ?", PartID, ParaID);
        }

        /// <summary>
        /// Removes one whole row of values in the part, across all ParaIDs.
        /// </summary>
        public virtual int DeleteByRow(int? PartID, int? RowID) {
            return this.Execute("DELETE FROM ZWParaValue WHERE PartID = ? AND RowID = ?", PartID, RowID);
        }

        /// <summary>
        /// Removes every parameter value of the part.
        /// </summary>
        public virtual int DeleteParaValueByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWParaValue WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Fills the caller's table with the part's values, unordered; the return value is the
        /// number of rows loaded.
        /// </summary>
        public virtual int FillByPartID(DataSetModel.ZWParaValueDataTable dataTable, int? PartID) {
            return this.FillBy(dataTable, "SELECT * FROM ZWParaValue WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// NewRowID binds first, then the three keys that find the row. UpdateRowID(5, 1, 2, 3)
        /// sets RowID to 5 where PartID is 1, ParaID is 2 and RowID is 3, and returns 0 if no row
        /// had RowID 3.
        /// </summary>
        public virtual int UpdateRowID(int? NewRowID, int? PartID, int? ParaID, int? RowID) {
            return this.Execute("UPDATE ZWParaValue SET RowID = ? WHERE PartID = ? AND ParaID = ? AND RowID = ?", NewRowID, PartID, ParaID, RowID);
        }
    }

    public partial class ZWParaValueRestrictTableAdapter : ModelTableAdapter<DataSetModel.ZWParaValueRestrictDataTable> {

        /// <summary>
        /// Removes every restriction row of the part.
        /// </summary>
        public virtual int DeleteByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWParaValueRestrict WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Removes the restrictions of one row of the part.
        /// </summary>
        public virtual int DeleteByPartRowID(int? PartID, int? RowID) {
            return this.Execute("DELETE FROM ZWParaValueRestrict WHERE PartID = ? AND RowID = ?", PartID, RowID);
        }

        /// <summary>
        /// Narrowest delete, needing part, row and restriction value ids to all match.
        /// </summary>
        public virtual int DeleteByPartRowRestrictID(int? PartID, int? RowID, int? RestrictValueID) {
            return this.Execute("DELETE FROM ZWParaValueRestrict WHERE PartID = ? AND RowID = ? AND RestrictValueID = ?", PartID, RowID, RestrictValueID);
        }

        /// <summary>
        /// The five keys bind in argument order and the rows come back sorted by Position
        /// ascending; a null in any key yields nothing.
        /// </summary>
        public virtual int FillByPartRowParent(DataSetModel.ZWParaValueRestrictDataTable dataTable, int? PartID, int? RowID, int? FatherParaID, int? FaRestrictValueID, int? ParaID) {
            return this.FillBy(dataTable, "SELECT * FROM ZWParaValueRestrict WHERE PartID = ? AND RowID = ? AND FatherParaID = ? AND FaRestrictValueID = ? AND ParaID = ? ORDER BY Position", PartID, RowID, FatherParaID, FaRestrictValueID, ParaID);
        }

        /// <summary>
        /// Four-key lookup without ORDER BY, so unlike FillByPartRowParent the order is not fixed.
        /// </summary>
        public virtual DataSetModel.ZWParaValueRestrictDataTable GetDataByParent(int? PartID, int? RowID, int? FatherParaID, int? FaRestrictValueID) {
            return this.GetDataBy("SELECT * FROM ZWParaValueRestrict WHERE PartID = ? AND RowID = ? AND FatherParaID = ? AND FaRestrictValueID = ?", PartID, RowID, FatherParaID, FaRestrictValueID);
        }

        /// <summary>
        /// Every restriction row of the part.
        /// </summary>
        public virtual DataSetModel.ZWParaValueRestrictDataTable GetDataByPartID(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWParaValueRestrict WHERE PartID = ?", PartID);
        }
    }

    public partial class ZWPartDirectoryTableAdapter : ModelTableAdapter<DataSetModel.ZWPartDirectoryDataTable> {

        /// <summary>
        /// Child entries of one directory entry; a null FatherID matches none, since = NULL is
        /// never true.
        /// </summary>
        public virtual DataSetModel.ZWPartDirectoryDataTable GetDataByFatherID(int? FatherID) {
            return this.GetDataBy("SELECT * FROM ZWPartDirectory WHERE FatherID = ?", FatherID);
        }

        /// <summary>
        /// Deletes one directory entry by ID; rows under it are left as they are by this statement.
        /// </summary>
        public virtual int DeleteByID(int? ID) {
            return this.Execute("DELETE FROM ZWPartDirectory WHERE ID = ?", ID);
        }

        /// <summary>
        /// Matches on both name and position; the string is compared exactly as SQLite compares
        /// text.
        /// </summary>
        public virtual DataSetModel.ZWPartDirectoryDataTable GetDataByNamePosition(string Name, int? Position) {
            return this.GetDataBy("SELECT * FROM ZWPartDirectory WHERE Name = ? AND Position = ?", Name, Position);
        }

        /// <summary>
        /// Name binds first and Position second; the WHERE tests Position alone, so every directory
        /// row holding that Position is renamed and the count says how many.
        /// </summary>
        public virtual int UpdateDirectoryName(string Name, int? Position) {
            return this.Execute("UPDATE ZWPartDirectory SET Name = ? WHERE Position = ?", Name, Position);
        }
    }

    public partial class ZWPartEntitiesTableAdapter : ModelTableAdapter<DataSetModel.ZWPartEntitiesDataTable> {

        /// <summary>
        /// Removes every entity row of the part.
        /// </summary>
        public virtual int DeleteByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWPartEntities WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// All entity rows of the part, unordered.
        /// </summary>
        public virtual DataSetModel.ZWPartEntitiesDataTable GetDataByPartID(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWPartEntities WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Entity rows for one part and entity.
        /// </summary>
        public virtual DataSetModel.ZWPartEntitiesDataTable GetDataByPartIDEntityID(int? PartID, int? EntityID) {
            return this.GetDataBy("SELECT * FROM ZWPartEntities WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Returns the part's rows with Position at or below the argument, ascending; with Position
        /// 3, rows at 1, 2 and 3 come back in that order and a row at 4 does not.
        /// </summary>
        public virtual DataSetModel.ZWPartEntitiesDataTable GetDataByPosition(int? PartID, int? Position) {
            return this.GetDataBy("SELECT * FROM ZWPartEntities WHERE PartID = ? AND Position <= ? ORDER BY Position", PartID, Position);
        }

        /// <summary>
        /// Position binds first, then PartID and EntityID; returns 0 when the entity is not in the
        /// part.
        /// </summary>
        public virtual int UpdatePartEntitiesPosition(int? Position, int? PartID, int? EntityID) {
            return this.Execute("UPDATE ZWPartEntities SET Position = ? WHERE PartID = ? AND EntityID = ?", Position, PartID, EntityID);
        }
    }

    public partial class ZWPartEntitiesTreeTableAdapter : ModelTableAdapter<DataSetModel.ZWPartEntitiesTreeDataTable> {

        /// <summary>
        /// Removes every tree node of the part.
        /// </summary>
        public virtual int DeleteByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWPartEntitiesTree WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Removes one node by NodeID; this statement does not touch nodes whose FatherNodeID
        /// points at it.
        /// </summary>
        public virtual int DeleteByPartNodeID(int? PartID, int? NodeID) {
            return this.Execute("DELETE FROM ZWPartEntitiesTree WHERE PartID = ? AND NodeID = ?", PartID, NodeID);
        }

        /// <summary>
        /// Direct children of one node, in no set order.
        /// </summary>
        public virtual DataSetModel.ZWPartEntitiesTreeDataTable GetDataByParentID(int? PartID, int? FatherNodeID) {
            return this.GetDataBy("SELECT * FROM ZWPartEntitiesTree WHERE PartID = ? AND FatherNodeID = ?", PartID, FatherNodeID);
        }

        /// <summary>
        /// Every tree node of the part.
        /// </summary>
        public virtual DataSetModel.ZWPartEntitiesTreeDataTable GetDataByPartID(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWPartEntitiesTree WHERE PartID = ?", PartID);
        }
    }

    public partial class ZWPartGUIDsTableAdapter : ModelTableAdapter<DataSetModel.ZWPartGUIDsDataTable> {

        /// <summary>
        /// Deletes by ID alone; the argument binds to the single ? mark.
        /// </summary>
        public virtual int Delete(int? Original_ID) {
            return this.Execute("DELETE FROM ZWPartGUIDs WHERE ID = ?", Original_ID);
        }
    }

    public partial class ZWPartInformTableAdapter : ModelTableAdapter<DataSetModel.ZWPartInformDataTable> {
    }

    public partial class ZWPartInputParasTableAdapter : ModelTableAdapter<DataSetModel.ZWPartInputParasDataTable> {

        /// <summary>
        /// Removes every input-parameter row of the part.
        /// </summary>
        public virtual int DeleteByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWPartInputParas WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Fills the caller's table with the part's input parameters, clearing it first while
        /// ClearBeforeFill is true.
        /// </summary>
        public virtual int FillByPartID(DataSetModel.ZWPartInputParasDataTable dataTable, int? PartID) {
            return this.FillBy(dataTable, "SELECT * FROM ZWPartInputParas WHERE PartID = ?", PartID);
        }
    }

    public partial class ZWPartPointIdListTableAdapter : ModelTableAdapter<DataSetModel.ZWPartPointIdListDataTable> {

        /// <summary>
        /// Removes every point-list entry of one entity.
        /// </summary>
        public virtual int DeleteByID(int? PartID, int? EntityID) {
            return this.Execute("DELETE FROM ZWPartPointIdList WHERE PartID = ? AND EntityID = ?", PartID, EntityID);
        }

        /// <summary>
        /// Removes every point-list entry of the part.
        /// </summary>
        public virtual int DeletePartPointIdListByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWPartPointIdList WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Three-key fill sorted by Position ascending, so points keep their stored sequence.
        /// </summary>
        public virtual int FillByPartID(DataSetModel.ZWPartPointIdListDataTable dataTable, int? PartID, int? EntityID, int? PointListID) {
            return this.FillBy(dataTable, "SELECT * FROM ZWPartPointIdList WHERE PartID = ? AND EntityID = ? AND PointListID = ? ORDER BY Position", PartID, EntityID, PointListID);
        }

        /// <summary>
        /// One entity's entries, also sorted by Position.
        /// </summary>
        public virtual DataSetModel.ZWPartPointIdListDataTable GetDataById(int? PartID, int? EntityID) {
            return this.GetDataBy("SELECT * FROM ZWPartPointIdList WHERE PartID = ? AND EntityID = ? ORDER BY Position", PartID, EntityID);
        }

        /// <summary>
        /// All the part's entries, without ORDER BY.
        /// </summary>
        public virtual DataSetModel.ZWPartPointIdListDataTable GetListPoint(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWPartPointIdList WHERE PartID = ?", PartID);
        }
    }

    public partial class ZWPartPointsTreeTableAdapter : ModelTableAdapter<DataSetModel.ZWPartPointsTreeDataTable> {

        /// <summary>
        /// Removes every point tree node of the part.
        /// </summary>
        public virtual int DeleteByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWPartPointsTree WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Removes one point tree node by NodeID.
        /// </summary>
        public virtual int DeleteByPartNodeID(int? PartID, int? NodeID) {
            return this.Execute("DELETE FROM ZWPartPointsTree WHERE PartID = ? AND NodeID = ?", PartID, NodeID);
        }

        /// <summary>
        /// Direct children of one point tree node.
        /// </summary>
        public virtual DataSetModel.ZWPartPointsTreeDataTable GetDataByParentID(int? PartID, int? FatherNodeID) {
            return this.GetDataBy("SELECT * FROM ZWPartPointsTree WHERE PartID = ? AND FatherNodeID = ?", PartID, FatherNodeID);
        }

        /// <summary>
        /// Every point tree node of the part, into a new table.
        /// </summary>
        public virtual DataSetModel.ZWPartPointsTreeDataTable GetDataByPartID(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWPartPointsTree WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Same filter as GetDataByPartID, but into the caller's table.
        /// </summary>
        public virtual int FillByPartID(DataSetModel.ZWPartPointsTreeDataTable dataTable, int? PartID) {
            return this.FillBy(dataTable, "SELECT * FROM ZWPartPointsTree WHERE PartID = ?", PartID);
        }
    }

    public partial class ZWPartPrptysTableAdapter : ModelTableAdapter<DataSetModel.ZWPartPrptysDataTable> {

        /// <summary>
        /// Removes every property value of the part.
        /// </summary>
        public virtual int DeleteByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWPartPrptys WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Returns five columns from a LEFT JOIN, so a property value with no matching ZWProperties
        /// row still comes back, with PropertyName null; columns outside those five are not filled.
        /// </summary>
        public virtual DataSetModel.ZWPartPrptysDataTable GetDataByPartID(int? PartID) {
            return this.GetDataBy("SELECT P.PartID, P.PropertyID, P.Value, P.IsExpression, Q.PropertyName FROM ZWPartPrptys P LEFT JOIN ZWProperties Q ON Q.PropertyID = P.PropertyID WHERE P.PartID = ?", PartID);
        }
    }

    public partial class ZWPartsTableAdapter : ModelTableAdapter<DataSetModel.ZWPartsDataTable> {

        /// <summary>
        /// Deletes the part row itself; this statement leaves rows of other tables with that PartID
        /// in place.
        /// </summary>
        public virtual int DeleteByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWParts WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// The part row for one PartID, or an empty table.
        /// </summary>
        public virtual DataSetModel.ZWPartsDataTable GetDataByPartId(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWParts WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Every part in the directory, unordered.
        /// </summary>
        public virtual DataSetModel.ZWPartsDataTable GetDataByDirectoryID(int? DirectoryID) {
            return this.GetDataBy("SELECT * FROM ZWParts WHERE DirectoryID = ?", DirectoryID);
        }

        /// <summary>
        /// Same filter as GetDataByDirectoryID but sorted by Position ascending.
        /// </summary>
        public virtual DataSetModel.ZWPartsDataTable GetDataByPartsDirectoryID(int? DirectoryID) {
            return this.GetDataBy("SELECT * FROM ZWParts WHERE DirectoryID = ? ORDER BY Position", DirectoryID);
        }

        /// <summary>
        /// DirectoryID binds first and PartID second, moving one part to another directory.
        /// </summary>
        public virtual int UpdatePartDirectory(int? DirectoryID, int? PartID) {
            return this.Execute("UPDATE ZWParts SET DirectoryID = ? WHERE PartID = ?", DirectoryID, PartID);
        }

        /// <summary>
        /// Renames one part; a null Name stores NULL.
        /// </summary>
        public virtual int UpdatePartName(string Name, int? PartID) {
            return this.Execute("UPDATE ZWParts SET Name = ? WHERE PartID = ?", Name, PartID);
        }

        /// <summary>
        /// Only changes the part if it is still in the given directory, since DirectoryID is part
        /// of the WHERE.
        /// </summary>
        public virtual int UpdatePartOutOption(int? OutOption, int? PartID, int? DirectoryID) {
            return this.Execute("UPDATE ZWParts SET OutOption = ? WHERE PartID = ? AND DirectoryID = ?", OutOption, PartID, DirectoryID);
        }

        /// <summary>
        /// Same directory check as UpdatePartOutOption; returns 0 when the part is elsewhere.
        /// </summary>
        public virtual int UpdatePartPosition(int? Position, int? PartID, int? DirectoryID) {
            return this.Execute("UPDATE ZWParts SET Position = ? WHERE PartID = ? AND DirectoryID = ?", Position, PartID, DirectoryID);
        }

        /// <summary>
        /// Replaces the stored picture bytes; null clears them.
        /// </summary>
        public virtual int UpdatePartsPartPic(byte[] PartPic, int? PartID) {
            return this.Execute("UPDATE ZWParts SET PartPic = ? WHERE PartID = ?", PartPic, PartID);
        }

        /// <summary>
        /// Three SET values then PartID; a null in any SET slot writes NULL to that column.
        /// </summary>
        public virtual int UpdateQueryOtherProperty(int? BasePoint, int? Rotation, int? Scale, int? PartID) {
            return this.Execute("UPDATE ZWParts SET BasePoint = ?, Rotation = ?, Scale = ? WHERE PartID = ?", BasePoint, Rotation, Scale, PartID);
        }
    }

    public partial class ZWPartScriptsTableAdapter : ModelTableAdapter<DataSetModel.ZWPartScriptsDataTable> {

        /// <summary>
        /// Every script row of the part, unordered.
        /// </summary>
        public virtual DataSetModel.ZWPartScriptsDataTable GetDataByPartID(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWPartScripts WHERE PartID = ?", PartID);
        }
    }

    public partial class ZWPartSParasTreeTableAdapter : ModelTableAdapter<DataSetModel.ZWPartSParasTreeDataTable> {

        /// <summary>
        /// Removes every structure-parameter tree node of the part.
        /// </summary>
        public virtual int DeleteByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWPartSParasTree WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Removes one node by NodeID.
        /// </summary>
        public virtual int DeleteByPartNodeID(int? PartID, int? NodeID) {
            return this.Execute("DELETE FROM ZWPartSParasTree WHERE PartID = ? AND NodeID = ?", PartID, NodeID);
        }

        /// <summary>
        /// Direct children of one node.
        /// </summary>
        public virtual DataSetModel.ZWPartSParasTreeDataTable GetDataByParentID(int? PartID, int? FatherNodeID) {
            return this.GetDataBy("SELECT * FROM ZWPartSParasTree WHERE PartID = ? AND FatherNodeID = ?", PartID, FatherNodeID);
        }

        /// <summary>
        /// Every node of the part's tree.
        /// </summary>
        public virtual DataSetModel.ZWPartSParasTreeDataTable GetDataByPartID(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWPartSParasTree WHERE PartID = ?", PartID);
        }
    }

    public partial class ZWPartStructureParasTableAdapter : ModelTableAdapter<DataSetModel.ZWPartStructureParasDataTable> {

        /// <summary>
        /// Removes every structure-parameter row of the part.
        /// </summary>
        public virtual int DeleteByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWPartStructureParas WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Fills the caller's table with the part's structure parameters, clearing it first by
        /// default.
        /// </summary>
        public virtual int FillByPartID(DataSetModel.ZWPartStructureParasDataTable dataTable, int? PartID) {
            return this.FillBy(dataTable, "SELECT * FROM ZWPartStructureParas WHERE PartID = ?", PartID);
        }
    }

    public partial class ZWPartViewEntitiesTableAdapter : ModelTableAdapter<DataSetModel.ZWPartViewEntitiesDataTable> {

        /// <summary>
        /// Removes every view-entity row of the part.
        /// </summary>
        public virtual int DeletePartViewEntitiesByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWPartViewEntities WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Same statement as GetDataByPartID; both return all of the part's view-entity rows.
        /// </summary>
        public virtual DataSetModel.ZWPartViewEntitiesDataTable GetDataByID(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWPartViewEntities WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// All view-entity rows of the part, unordered.
        /// </summary>
        public virtual DataSetModel.ZWPartViewEntitiesDataTable GetDataByPartID(int? PartID) {
            return this.GetDataBy("SELECT * FROM ZWPartViewEntities WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Same statement as GetDataByPartViewID.
        /// </summary>
        public virtual DataSetModel.ZWPartViewEntitiesDataTable GetDataByPartSelectViewID(int? PartID, int? PartViewID) {
            return this.GetDataBy("SELECT * FROM ZWPartViewEntities WHERE PartID = ? AND PartViewID = ?", PartID, PartViewID);
        }

        /// <summary>
        /// View-entity rows for one view of the part.
        /// </summary>
        public virtual DataSetModel.ZWPartViewEntitiesDataTable GetDataByPartViewID(int? PartID, int? PartViewID) {
            return this.GetDataBy("SELECT * FROM ZWPartViewEntities WHERE PartID = ? AND PartViewID = ?", PartID, PartViewID);
        }
    }

    public partial class ZWPartViewsTableAdapter : ModelTableAdapter<DataSetModel.ZWPartViewsDataTable> {

        /// <summary>
        /// Removes every view row of the part.
        /// </summary>
        public virtual int DeleteByPartID(int? PartID) {
            return this.Execute("DELETE FROM ZWPartViews WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// Fills the caller's table with the part's views, returning the number loaded.
        /// </summary>
        public virtual int FillByPartID(DataSetModel.ZWPartViewsDataTable dataTable, int? PartID) {
            return this.FillBy(dataTable, "SELECT * FROM ZWPartViews WHERE PartID = ?", PartID);
        }

        /// <summary>
        /// View rows for one part and view id, in a new table.
        /// </summary>
        public virtual DataSetModel.ZWPartViewsDataTable GetDataByPartViewID(int? PartID, int? PartViewID) {
            return this.GetDataBy("SELECT * FROM ZWPartViews WHERE PartID = ? AND PartViewID = ?", PartID, PartViewID);
        }
    }

    public partial class ZWPatternNameTableAdapter : ModelTableAdapter<DataSetModel.ZWPatternNameDataTable> {
    }

    public partial class ZWPropertiesTableAdapter : ModelTableAdapter<DataSetModel.ZWPropertiesDataTable> {
    }

    public partial class ZWTextStyleNameTableAdapter : ModelTableAdapter<DataSetModel.ZWTextStyleNameDataTable> {
    }
}
