/*
 * Holds one slot per DataSetModel table adapter class, plus a connection belonging to the manager
 * itself. Warning 0649, raised for fields that no code assigns, is switched off for the rest of
 * the file.
 */
#pragma warning disable 0649
namespace Welmedor.PartBuilder.Data.DataSetModelTableAdapters {

    /// <summary>
    /// The adapters and the connection that the update helpers of TableAdapterManager read.
    /// </summary>
    public partial class TableAdapterManager : global::System.ComponentModel.Component {

        /// <summary>
        /// Like every adapter field here, starts null; the ZWCad_Entity adapter declares no queries
        /// of its own, so only the inherited Fill, GetData and Update apply through it.
        /// </summary>
        private ZWCad_EntityTableAdapter _zWCad_EntityTableAdapter;

        /// <summary>
        /// The dim-style-name adapter likewise has only the inherited whole-table methods.
        /// </summary>
        private ZWDimStyleNameTableAdapter _zWDimStyleNameTableAdapter;

        private ZWEnt_2dPolylineTableAdapter _zWEnt_2dPolylineTableAdapter;

        private ZWEnt_3dPolylineTableAdapter _zWEnt_3dPolylineTableAdapter;

        private ZWEnt_ArcTableAdapter _zWEnt_ArcTableAdapter;

        /// <summary>
        /// Through this slot the block-reference adapter also offers UpdateInsertQuery, which binds
        /// four SET values before the part and entity ids.
        /// </summary>
        private ZWEnt_BlkRefTableAdapter _zWEnt_BlkRefTableAdapter;

        private ZWEnt_BlkRefAttTableAdapter _zWEnt_BlkRefAttTableAdapter;

        /// <summary>
        /// This adapter's deletes and updates are keyed by BlockID alone, not by part.
        /// </summary>
        private ZWEnt_BlockTableAdapter _zWEnt_BlockTableAdapter;

        private ZWEnt_BlockAttrTableAdapter _zWEnt_BlockAttrTableAdapter;

        private ZWEnt_CircleTableAdapter _zWEnt_CircleTableAdapter;

        private ZWEnt_Dim2LineAngularTableAdapter _zWEnt_Dim2LineAngularTableAdapter;

        private ZWEnt_Dim3PointAngularTableAdapter _zWEnt_Dim3PointAngularTableAdapter;

        private ZWEnt_DimAlignedTableAdapter _zWEnt_DimAlignedTableAdapter;

        private ZWEnt_DimCommonStyleTableAdapter _zWEnt_DimCommonStyleTableAdapter;

        private ZWEnt_DimCommonTextTableAdapter _zWEnt_DimCommonTextTableAdapter;

        private ZWEnt_DimDiametricTableAdapter _zWEnt_DimDiametricTableAdapter;

        private ZWEnt_DimOrdinateTableAdapter _zWEnt_DimOrdinateTableAdapter;

        private ZWEnt_DimRadialTableAdapter _zWEnt_DimRadialTableAdapter;

        private ZWEnt_DimRotatedTableAdapter _zWEnt_DimRotatedTableAdapter;

        private ZWEnt_EllipseTableAdapter _zWEnt_EllipseTableAdapter;

        private ZWEnt_GroupTableAdapter _zWEnt_GroupTableAdapter;

        private ZWEnt_HatchTableAdapter _zWEnt_HatchTableAdapter;

        private ZWEnt_LeaderTableAdapter _zWEnt_LeaderTableAdapter;

        private ZWEnt_LineTableAdapter _zWEnt_LineTableAdapter;

        private ZWEnt_MTextTableAdapter _zWEnt_MTextTableAdapter;

        private ZWEnt_TextTableAdapter _zWEnt_TextTableAdapter;

        private ZWEntBasePartTableAdapter _zWEntBasePartTableAdapter;

        private ZWEntBasePartInputParaTableAdapter _zWEntBasePartInputParaTableAdapter;

        private ZWEntBasePartSelViewTableAdapter _zWEntBasePartSelViewTableAdapter;

        private ZWEntityIdListTableAdapter _zWEntityIdListTableAdapter;

        /// <summary>
        /// The ZWEntityTypes, ZWLayer, ZWPatternName, ZWProperties, ZWTextStyleName and
        /// ZWPartInform adapters add no queries, so those slots reach only whole-table loads and
        /// Update.
        /// </summary>
        private ZWEntityTypesTableAdapter _zWEntityTypesTableAdapter;

        private ZWEntTrans_MirrorTableAdapter _zWEntTrans_MirrorTableAdapter;

        private ZWEntTrans_MoveTableAdapter _zWEntTrans_MoveTableAdapter;

        private ZWEntTrans_PolarArrayTableAdapter _zWEntTrans_PolarArrayTableAdapter;

        private ZWEntTrans_RectArrayTableAdapter _zWEntTrans_RectArrayTableAdapter;

        private ZWEntTrans_RotateTableAdapter _zWEntTrans_RotateTableAdapter;

        private ZWLayerTableAdapter _zWLayerTableAdapter;

        private ZWParaValueTableAdapter _zWParaValueTableAdapter;

        private ZWParaValueRestrictTableAdapter _zWParaValueRestrictTableAdapter;

        /// <summary>
        /// The directory adapter's UpdateDirectoryName matches rows by Position alone.
        /// </summary>
        private ZWPartDirectoryTableAdapter _zWPartDirectoryTableAdapter;

        private ZWPartEntitiesTableAdapter _zWPartEntitiesTableAdapter;

        private ZWPartEntitiesTreeTableAdapter _zWPartEntitiesTreeTableAdapter;

        private ZWPartGUIDsTableAdapter _zWPartGUIDsTableAdapter;

        private ZWPartInformTableAdapter _zWPartInformTableAdapter;

        private ZWPartInputParasTableAdapter _zWPartInputParasTableAdapter;

        private ZWPartPointIdListTableAdapter _zWPartPointIdListTableAdapter;

        private ZWPartPointsTableAdapter _zWPartPointsTableAdapter;

        private ZWPartPointsTreeTableAdapter _zWPartPointsTreeTableAdapter;

        /// <summary>
        /// The property adapter's part query returns five joined columns rather than the whole
        /// table.
        /// </summary>
        private ZWPartPrptysTableAdapter _zWPartPrptysTableAdapter;

        private ZWPartsTableAdapter _zWPartsTableAdapter;

        private ZWPartScriptsTableAdapter _zWPartScriptsTableAdapter;

        private ZWPartSParasTreeTableAdapter _zWPartSParasTreeTableAdapter;

        private ZWPartStructureParasTableAdapter _zWPartStructureParasTableAdapter;

        private ZWPartViewEntitiesTableAdapter _zWPartViewEntitiesTableAdapter;

        private ZWPartViewsTableAdapter _zWPartViewsTableAdapter;

        private ZWPatternNameTableAdapter _zWPatternNameTableAdapter;

        private ZWPropertiesTableAdapter _zWPropertiesTableAdapter;

        private ZWTextStyleNameTableAdapter _zWTextStyleNameTableAdapter;

        /// <summary>
        /// Typed as IDbConnection, so any ADO.NET connection can be held here; it starts null.
        /// </summary>
        private global::System.Data.IDbConnection _connection;

        /// <summary>
        /// A plain pass-through: assigning it does not change the Connection of any adapter held in
        /// the fields above, each of which keeps its own.
        /// </summary>
        public global::System.Data.IDbConnection Connection {
            get {
                return this._connection;
            }
            set {
                this._connection = value;
            }
        }
    }
}
