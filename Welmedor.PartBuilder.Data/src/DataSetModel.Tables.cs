/*
 * A typed DataSet that holds a part library's model in memory. InitClass creates fifty-eight typed
 * tables, adds them to Tables in a fixed sequence, and keeps each one in a field that a read-only
 * property returns. Every table class derives from ModelTable, whose constructor runs the table's
 * InitClass to add its columns in order and set its primary key. Every row class derives from
 * ModelRow, whose typed getters throw StrongTypingException on DBNull. New rows come from a
 * table's NewXRow method as detached typed rows and join the table through its AddXRow method,
 * where a duplicate or missing key throws because EnforceConstraints is on.
 */
namespace Welmedor.PartBuilder.Data {
    using System;
    using System.Data;

    public partial class DataSetModel : DataSet {

        /// <summary>
        /// Each table field is assigned once in InitClass and is handed out unchanged by the
        /// property of the same name without the table prefix; for example, tableZWLayer is
        /// returned by ZWLayer.
        /// </summary>
        private ZWCad_EntityDataTable tableZWCad_Entity;
        private ZWDimStyleNameDataTable tableZWDimStyleName;
        private ZWEnt_2dPolylineDataTable tableZWEnt_2dPolyline;
        private ZWEnt_3dPolylineDataTable tableZWEnt_3dPolyline;
        private ZWEnt_ArcDataTable tableZWEnt_Arc;
        private ZWEnt_BlkRefDataTable tableZWEnt_BlkRef;
        private ZWEnt_BlkRefAttDataTable tableZWEnt_BlkRefAtt;
        private ZWEnt_BlockDataTable tableZWEnt_Block;
        private ZWEnt_BlockAttrDataTable tableZWEnt_BlockAttr;
        private ZWEnt_CircleDataTable tableZWEnt_Circle;
        private ZWEnt_Dim2LineAngularDataTable tableZWEnt_Dim2LineAngular;
        private ZWEnt_Dim3PointAngularDataTable tableZWEnt_Dim3PointAngular;
        private ZWEnt_DimAlignedDataTable tableZWEnt_DimAligned;
        private ZWEnt_DimCommonStyleDataTable tableZWEnt_DimCommonStyle;
        private ZWEnt_DimCommonTextDataTable tableZWEnt_DimCommonText;
        private ZWEnt_DimDiametricDataTable tableZWEnt_DimDiametric;
        private ZWEnt_DimOrdinateDataTable tableZWEnt_DimOrdinate;
        private ZWEnt_DimRadialDataTable tableZWEnt_DimRadial;
        private ZWEnt_DimRotatedDataTable tableZWEnt_DimRotated;
        private ZWEnt_EllipseDataTable tableZWEnt_Ellipse;
        private ZWEnt_GroupDataTable tableZWEnt_Group;
        private ZWEnt_HatchDataTable tableZWEnt_Hatch;
        private ZWEnt_LeaderDataTable tableZWEnt_Leader;
        private ZWEnt_LineDataTable tableZWEnt_Line;
        private ZWEnt_MTextDataTable tableZWEnt_MText;
        private ZWEnt_TextDataTable tableZWEnt_Text;
        private ZWEntBasePartDataTable tableZWEntBasePart;
        private ZWEntBasePartInputParaDataTable tableZWEntBasePartInputPara;
        private ZWEntBasePartSelViewDataTable tableZWEntBasePartSelView;
        private ZWEntityIdListDataTable tableZWEntityIdList;
        private ZWEntityTypesDataTable tableZWEntityTypes;
        private ZWEntTrans_MirrorDataTable tableZWEntTrans_Mirror;
        private ZWEntTrans_MoveDataTable tableZWEntTrans_Move;
        private ZWEntTrans_PolarArrayDataTable tableZWEntTrans_PolarArray;
        private ZWEntTrans_RectArrayDataTable tableZWEntTrans_RectArray;
        private ZWEntTrans_RotateDataTable tableZWEntTrans_Rotate;
        private ZWLayerDataTable tableZWLayer;
        private ZWParaValueDataTable tableZWParaValue;
        private ZWParaValueRestrictDataTable tableZWParaValueRestrict;
        private ZWPartDirectoryDataTable tableZWPartDirectory;
        private ZWPartEntitiesDataTable tableZWPartEntities;
        private ZWPartEntitiesTreeDataTable tableZWPartEntitiesTree;
        private ZWPartGUIDsDataTable tableZWPartGUIDs;
        private ZWPartInformDataTable tableZWPartInform;
        private ZWPartInputParasDataTable tableZWPartInputParas;
        private ZWPartPointIdListDataTable tableZWPartPointIdList;
        private ZWPartPointsDataTable tableZWPartPoints;
        private ZWPartPointsTreeDataTable tableZWPartPointsTree;
        private ZWPartPrptysDataTable tableZWPartPrptys;
        private ZWPartsDataTable tableZWParts;
        private ZWPartScriptsDataTable tableZWPartScripts;
        private ZWPartSParasTreeDataTable tableZWPartSParasTree;
        private ZWPartStructureParasDataTable tableZWPartStructureParas;
        private ZWPartViewEntitiesDataTable tableZWPartViewEntities;
        private ZWPartViewsDataTable tableZWPartViews;
        private ZWPatternNameDataTable tableZWPatternName;
        private ZWPropertiesDataTable tableZWProperties;
        private ZWTextStyleNameDataTable tableZWTextStyleName;

        /// <summary>
        /// BeginInit and EndInit bracket InitClass, so all fifty-eight tables are created and added
        /// while the set is being initialised, before the constructor returns.
        /// </summary>
        public DataSetModel() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        private void InitClass() {
            this.DataSetName = "DataSetModel";
            // DataSetName and Namespace name the set in the XML and schema it writes; the
            // namespace is a fixed string and nothing is fetched from it.
            this.Namespace = "http://tempuri.org/DataSetModel.xsd";
            // With constraints enforced, the unique primary key that every table gets in SetKey is
            // checked as rows are added or key values change. A second row with the same key
            // throws ConstraintException, and a row whose key columns are unset throws
            // NoNullAllowedException.
            this.EnforceConstraints = true;
            // IncludeSchema makes binary or XML serialisation of the set carry its full schema
            // together with the rows.
            this.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // Tables are added in exactly this sequence. Tables[0] is ZWCad_Entity, Tables[1] is
            // ZWDimStyleName and Tables[57] is ZWTextStyleName, so any access to Tables by index
            // depends on this order staying as it is.
            this.tableZWCad_Entity = new ZWCad_EntityDataTable();
            base.Tables.Add(this.tableZWCad_Entity);
            this.tableZWDimStyleName = new ZWDimStyleNameDataTable();
            base.Tables.Add(this.tableZWDimStyleName);
            this.tableZWEnt_2dPolyline = new ZWEnt_2dPolylineDataTable();
            base.Tables.Add(this.tableZWEnt_2dPolyline);
            this.tableZWEnt_3dPolyline = new ZWEnt_3dPolylineDataTable();
            base.Tables.Add(this.tableZWEnt_3dPolyline);
            this.tableZWEnt_Arc = new ZWEnt_ArcDataTable();
            base.Tables.Add(this.tableZWEnt_Arc);
            this.tableZWEnt_BlkRef = new ZWEnt_BlkRefDataTable();
            base.Tables.Add(this.tableZWEnt_BlkRef);
            this.tableZWEnt_BlkRefAtt = new ZWEnt_BlkRefAttDataTable();
            base.Tables.Add(this.tableZWEnt_BlkRefAtt);
            this.tableZWEnt_Block = new ZWEnt_BlockDataTable();
            base.Tables.Add(this.tableZWEnt_Block);
            this.tableZWEnt_BlockAttr = new ZWEnt_BlockAttrDataTable();
            base.Tables.Add(this.tableZWEnt_BlockAttr);
            this.tableZWEnt_Circle = new ZWEnt_CircleDataTable();
            base.Tables.Add(this.tableZWEnt_Circle);
            this.tableZWEnt_Dim2LineAngular = new ZWEnt_Dim2LineAngularDataTable();
            base.Tables.Add(this.tableZWEnt_Dim2LineAngular);
            this.tableZWEnt_Dim3PointAngular = new ZWEnt_Dim3PointAngularDataTable();
            base.Tables.Add(this.tableZWEnt_Dim3PointAngular);
            this.tableZWEnt_DimAligned = new ZWEnt_DimAlignedDataTable();
            base.Tables.Add(this.tableZWEnt_DimAligned);
            this.tableZWEnt_DimCommonStyle = new ZWEnt_DimCommonStyleDataTable();
            base.Tables.Add(this.tableZWEnt_DimCommonStyle);
            this.tableZWEnt_DimCommonText = new ZWEnt_DimCommonTextDataTable();
            base.Tables.Add(this.tableZWEnt_DimCommonText);
            this.tableZWEnt_DimDiametric = new ZWEnt_DimDiametricDataTable();
            base.Tables.Add(this.tableZWEnt_DimDiametric);
            this.tableZWEnt_DimOrdinate = new ZWEnt_DimOrdinateDataTable();
            base.Tables.Add(this.tableZWEnt_DimOrdinate);
            this.tableZWEnt_DimRadial = new ZWEnt_DimRadialDataTable();
            base.Tables.Add(this.tableZWEnt_DimRadial);
            this.tableZWEnt_DimRotated = new ZWEnt_DimRotatedDataTable();
            base.Tables.Add(this.tableZWEnt_DimRotated);
            this.tableZWEnt_Ellipse = new ZWEnt_EllipseDataTable();
            base.Tables.Add(this.tableZWEnt_Ellipse);
            this.tableZWEnt_Group = new ZWEnt_GroupDataTable();
            base.Tables.Add(this.tableZWEnt_Group);
            this.tableZWEnt_Hatch = new ZWEnt_HatchDataTable();
            base.Tables.Add(this.tableZWEnt_Hatch);
            this.tableZWEnt_Leader = new ZWEnt_LeaderDataTable();
            base.Tables.Add(this.tableZWEnt_Leader);
            this.tableZWEnt_Line = new ZWEnt_LineDataTable();
            base.Tables.Add(this.tableZWEnt_Line);
            this.tableZWEnt_MText = new ZWEnt_MTextDataTable();
            base.Tables.Add(this.tableZWEnt_MText);
            this.tableZWEnt_Text = new ZWEnt_TextDataTable();
            base.Tables.Add(this.tableZWEnt_Text);
            this.tableZWEntBasePart = new ZWEntBasePartDataTable();
            base.Tables.Add(this.tableZWEntBasePart);
            this.tableZWEntBasePartInputPara = new ZWEntBasePartInputParaDataTable();
            base.Tables.Add(this.tableZWEntBasePartInputPara);
            this.tableZWEntBasePartSelView = new ZWEntBasePartSelViewDataTable();
            base.Tables.Add(this.tableZWEntBasePartSelView);
            this.tableZWEntityIdList = new ZWEntityIdListDataTable();
            base.Tables.Add(this.tableZWEntityIdList);
            this.tableZWEntityTypes = new ZWEntityTypesDataTable();
            base.Tables.Add(this.tableZWEntityTypes);
            this.tableZWEntTrans_Mirror = new ZWEntTrans_MirrorDataTable();
            base.Tables.Add(this.tableZWEntTrans_Mirror);
            this.tableZWEntTrans_Move = new ZWEntTrans_MoveDataTable();
            base.Tables.Add(this.tableZWEntTrans_Move);
            this.tableZWEntTrans_PolarArray = new ZWEntTrans_PolarArrayDataTable();
            base.Tables.Add(this.tableZWEntTrans_PolarArray);
            this.tableZWEntTrans_RectArray = new ZWEntTrans_RectArrayDataTable();
            base.Tables.Add(this.tableZWEntTrans_RectArray);
            this.tableZWEntTrans_Rotate = new ZWEntTrans_RotateDataTable();
            base.Tables.Add(this.tableZWEntTrans_Rotate);
            this.tableZWLayer = new ZWLayerDataTable();
            base.Tables.Add(this.tableZWLayer);
            this.tableZWParaValue = new ZWParaValueDataTable();
            base.Tables.Add(this.tableZWParaValue);
            this.tableZWParaValueRestrict = new ZWParaValueRestrictDataTable();
            base.Tables.Add(this.tableZWParaValueRestrict);
            this.tableZWPartDirectory = new ZWPartDirectoryDataTable();
            base.Tables.Add(this.tableZWPartDirectory);
            this.tableZWPartEntities = new ZWPartEntitiesDataTable();
            base.Tables.Add(this.tableZWPartEntities);
            this.tableZWPartEntitiesTree = new ZWPartEntitiesTreeDataTable();
            base.Tables.Add(this.tableZWPartEntitiesTree);
            this.tableZWPartGUIDs = new ZWPartGUIDsDataTable();
            base.Tables.Add(this.tableZWPartGUIDs);
            this.tableZWPartInform = new ZWPartInformDataTable();
            base.Tables.Add(this.tableZWPartInform);
            this.tableZWPartInputParas = new ZWPartInputParasDataTable();
            base.Tables.Add(this.tableZWPartInputParas);
            this.tableZWPartPointIdList = new ZWPartPointIdListDataTable();
            base.Tables.Add(this.tableZWPartPointIdList);
            this.tableZWPartPoints = new ZWPartPointsDataTable();
            base.Tables.Add(this.tableZWPartPoints);
            this.tableZWPartPointsTree = new ZWPartPointsTreeDataTable();
            base.Tables.Add(this.tableZWPartPointsTree);
            this.tableZWPartPrptys = new ZWPartPrptysDataTable();
            base.Tables.Add(this.tableZWPartPrptys);
            this.tableZWParts = new ZWPartsDataTable();
            base.Tables.Add(this.tableZWParts);
            this.tableZWPartScripts = new ZWPartScriptsDataTable();
            base.Tables.Add(this.tableZWPartScripts);
            this.tableZWPartSParasTree = new ZWPartSParasTreeDataTable();
            base.Tables.Add(this.tableZWPartSParasTree);
            this.tableZWPartStructureParas = new ZWPartStructureParasDataTable();
            base.Tables.Add(this.tableZWPartStructureParas);
            this.tableZWPartViewEntities = new ZWPartViewEntitiesDataTable();
            base.Tables.Add(this.tableZWPartViewEntities);
            this.tableZWPartViews = new ZWPartViewsDataTable();
            base.Tables.Add(this.tableZWPartViews);
            this.tableZWPatternName = new ZWPatternNameDataTable();
            base.Tables.Add(this.tableZWPatternName);
            this.tableZWProperties = new ZWPropertiesDataTable();
            base.Tables.Add(this.tableZWProperties);
            this.tableZWTextStyleName = new ZWTextStyleNameDataTable();
            base.Tables.Add(this.tableZWTextStyleName);
        }

        public override DataSet Clone() {
            // DataSet.Clone gives a new DataSetModel with the same tables, columns and constraints
            // but no rows; InitVars is then run on that copy before it is returned to the caller.
            DataSetModel cln = ((DataSetModel)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Returns the table built in InitClass. Like every table property in this class it has no
        /// setter, so callers can fill and query the table but cannot replace the instance the set
        /// holds.
        /// </summary>
        public ZWCad_EntityDataTable ZWCad_Entity {
            get {
                return this.tableZWCad_Entity;
            }
        }

        public ZWDimStyleNameDataTable ZWDimStyleName {
            get {
                return this.tableZWDimStyleName;
            }
        }

        public ZWEnt_2dPolylineDataTable ZWEnt_2dPolyline {
            get {
                return this.tableZWEnt_2dPolyline;
            }
        }

        public ZWEnt_3dPolylineDataTable ZWEnt_3dPolyline {
            get {
                return this.tableZWEnt_3dPolyline;
            }
        }

        public ZWEnt_ArcDataTable ZWEnt_Arc {
            get {
                return this.tableZWEnt_Arc;
            }
        }

        public ZWEnt_BlkRefDataTable ZWEnt_BlkRef {
            get {
                return this.tableZWEnt_BlkRef;
            }
        }

        public ZWEnt_BlkRefAttDataTable ZWEnt_BlkRefAtt {
            get {
                return this.tableZWEnt_BlkRefAtt;
            }
        }

        public ZWEnt_BlockDataTable ZWEnt_Block {
            get {
                return this.tableZWEnt_Block;
            }
        }

        public ZWEnt_BlockAttrDataTable ZWEnt_BlockAttr {
            get {
                return this.tableZWEnt_BlockAttr;
            }
        }

        public ZWEnt_CircleDataTable ZWEnt_Circle {
            get {
                return this.tableZWEnt_Circle;
            }
        }

        public ZWEnt_Dim2LineAngularDataTable ZWEnt_Dim2LineAngular {
            get {
                return this.tableZWEnt_Dim2LineAngular;
            }
        }

        public ZWEnt_Dim3PointAngularDataTable ZWEnt_Dim3PointAngular {
            get {
                return this.tableZWEnt_Dim3PointAngular;
            }
        }

        public ZWEnt_DimAlignedDataTable ZWEnt_DimAligned {
            get {
                return this.tableZWEnt_DimAligned;
            }
        }

        public ZWEnt_DimCommonStyleDataTable ZWEnt_DimCommonStyle {
            get {
                return this.tableZWEnt_DimCommonStyle;
            }
        }

        public ZWEnt_DimCommonTextDataTable ZWEnt_DimCommonText {
            get {
                return this.tableZWEnt_DimCommonText;
            }
        }

        public ZWEnt_DimDiametricDataTable ZWEnt_DimDiametric {
            get {
                return this.tableZWEnt_DimDiametric;
            }
        }

        public ZWEnt_DimOrdinateDataTable ZWEnt_DimOrdinate {
            get {
                return this.tableZWEnt_DimOrdinate;
            }
        }

        public ZWEnt_DimRadialDataTable ZWEnt_DimRadial {
            get {
                return this.tableZWEnt_DimRadial;
            }
        }

        public ZWEnt_DimRotatedDataTable ZWEnt_DimRotated {
            get {
                return this.tableZWEnt_DimRotated;
            }
        }

        public ZWEnt_EllipseDataTable ZWEnt_Ellipse {
            get {
                return this.tableZWEnt_Ellipse;
            }
        }

        public ZWEnt_GroupDataTable ZWEnt_Group {
            get {
                return this.tableZWEnt_Group;
            }
        }

        public ZWEnt_HatchDataTable ZWEnt_Hatch {
            get {
                return this.tableZWEnt_Hatch;
            }
        }

        public ZWEnt_LeaderDataTable ZWEnt_Leader {
            get {
                return this.tableZWEnt_Leader;
            }
        }

        public ZWEnt_LineDataTable ZWEnt_Line {
            get {
                return this.tableZWEnt_Line;
            }
        }

        public ZWEnt_MTextDataTable ZWEnt_MText {
            get {
                return this.tableZWEnt_MText;
            }
        }

        public ZWEnt_TextDataTable ZWEnt_Text {
            get {
                return this.tableZWEnt_Text;
            }
        }

        public ZWEntBasePartDataTable ZWEntBasePart {
            get {
                return this.tableZWEntBasePart;
            }
        }

        public ZWEntBasePartInputParaDataTable ZWEntBasePartInputPara {
            get {
                return this.tableZWEntBasePartInputPara;
            }
        }

        public ZWEntBasePartSelViewDataTable ZWEntBasePartSelView {
            get {
                return this.tableZWEntBasePartSelView;
            }
        }

        public ZWEntityIdListDataTable ZWEntityIdList {
            get {
                return this.tableZWEntityIdList;
            }
        }

        public ZWEntityTypesDataTable ZWEntityTypes {
            get {
                return this.tableZWEntityTypes;
            }
        }

        public ZWEntTrans_MirrorDataTable ZWEntTrans_Mirror {
            get {
                return this.tableZWEntTrans_Mirror;
            }
        }

        public ZWEntTrans_MoveDataTable ZWEntTrans_Move {
            get {
                return this.tableZWEntTrans_Move;
            }
        }

        public ZWEntTrans_PolarArrayDataTable ZWEntTrans_PolarArray {
            get {
                return this.tableZWEntTrans_PolarArray;
            }
        }

        public ZWEntTrans_RectArrayDataTable ZWEntTrans_RectArray {
            get {
                return this.tableZWEntTrans_RectArray;
            }
        }

        public ZWEntTrans_RotateDataTable ZWEntTrans_Rotate {
            get {
                return this.tableZWEntTrans_Rotate;
            }
        }

        public ZWLayerDataTable ZWLayer {
            get {
                return this.tableZWLayer;
            }
        }

        public ZWParaValueDataTable ZWParaValue {
            get {
                return this.tableZWParaValue;
            }
        }

        public ZWParaValueRestrictDataTable ZWParaValueRestrict {
            get {
                return this.tableZWParaValueRestrict;
            }
        }

        public ZWPartDirectoryDataTable ZWPartDirectory {
            get {
                return this.tableZWPartDirectory;
            }
        }

        public ZWPartEntitiesDataTable ZWPartEntities {
            get {
                return this.tableZWPartEntities;
            }
        }

        public ZWPartEntitiesTreeDataTable ZWPartEntitiesTree {
            get {
                return this.tableZWPartEntitiesTree;
            }
        }

        public ZWPartGUIDsDataTable ZWPartGUIDs {
            get {
                return this.tableZWPartGUIDs;
            }
        }

        public ZWPartInformDataTable ZWPartInform {
            get {
                return this.tableZWPartInform;
            }
        }

        public ZWPartInputParasDataTable ZWPartInputParas {
            get {
                return this.tableZWPartInputParas;
            }
        }

        public ZWPartPointIdListDataTable ZWPartPointIdList {
            get {
                return this.tableZWPartPointIdList;
            }
        }

        public ZWPartPointsDataTable ZWPartPoints {
            get {
                return this.tableZWPartPoints;
            }
        }

        public ZWPartPointsTreeDataTable ZWPartPointsTree {
            get {
                return this.tableZWPartPointsTree;
            }
        }

        public ZWPartPrptysDataTable ZWPartPrptys {
            get {
                return this.tableZWPartPrptys;
            }
        }

        public ZWPartsDataTable ZWParts {
            get {
                return this.tableZWParts;
            }
        }

        public ZWPartScriptsDataTable ZWPartScripts {
            get {
                return this.tableZWPartScripts;
            }
        }

        public ZWPartSParasTreeDataTable ZWPartSParasTree {
            get {
                return this.tableZWPartSParasTree;
            }
        }

        public ZWPartStructureParasDataTable ZWPartStructureParas {
            get {
                return this.tableZWPartStructureParas;
            }
        }

        public ZWPartViewEntitiesDataTable ZWPartViewEntities {
            get {
                return this.tableZWPartViewEntities;
            }
        }

        public ZWPartViewsDataTable ZWPartViews {
            get {
                return this.tableZWPartViews;
            }
        }

        public ZWPatternNameDataTable ZWPatternName {
            get {
                return this.tableZWPatternName;
            }
        }

        public ZWPropertiesDataTable ZWProperties {
            get {
                return this.tableZWProperties;
            }
        }

        public ZWTextStyleNameDataTable ZWTextStyleName {
            get {
                return this.tableZWTextStyleName;
            }
        }

        public partial class ZWCad_EntityDataTable : ModelTable<ZWCad_EntityRow> {

            /// <summary>
            /// Creates the table named ZWCad_Entity. The ModelTable constructor runs InitClass
            /// between BeginInit and EndInit, so the columns and key exist before this constructor
            /// returns and before the set adds the table.
            /// </summary>
            public ZWCad_EntityDataTable() : base("ZWCad_Entity") {
            }

            /// <summary>
            /// Builds a bare shell from another table. It copies only the name, case sensitivity,
            /// locale, namespace, prefix and minimum capacity, and InitClass does not run, so the
            /// new table has no columns and no key of its own.
            /// </summary>
            internal ZWCad_EntityDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Two columns, ID then Name, with ID as the primary key. Neither has a default, so a
            /// fresh row from NewZWCad_EntityRow holds DBNull in both until they are assigned.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("ID", typeof(int));
                this.AddColumn("Name", typeof(string));
                // ID becomes the primary key, which makes it non-nullable. Adding a row whose ID
                // was never set throws NoNullAllowedException, and adding a second row with ID 3
                // while one already exists throws ConstraintException.
                this.SetKey("ID");
            }

            /// <summary>
            /// Returns a detached ZWCad_EntityRow that belongs to this table's schema; it is not
            /// part of Rows until AddZWCad_EntityRow is called with it.
            /// </summary>
            public ZWCad_EntityRow NewZWCad_EntityRow() {
                return ((ZWCad_EntityRow)(this.NewRow()));
            }

            public void AddZWCad_EntityRow(ZWCad_EntityRow row) {
                // Rows.Add checks the key constraint here. It also rejects a row created by a
                // different table, so rows must come from NewZWCad_EntityRow of this same table.
                this.Rows.Add(row);
            }

            /// <summary>
            /// DataTable.NewRow and data loads both call this to build rows, which makes every row
            /// of this table a ZWCad_EntityRow. The casts in NewZWCad_EntityRow and in the
            /// ModelTable indexer depend on that.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWCad_EntityRow(builder);
            }
        }

        public partial class ZWCad_EntityRow : ModelRow {

            /// <summary>
            /// Rows are built through this table's NewRowFromBuilder, which passes the
            /// DataRowBuilder on to DataRow.
            /// </summary>
            internal ZWCad_EntityRow(DataRowBuilder rb) : base(rb) {
            }

            /// <summary>
            /// Get throws StrongTypingException while ID is DBNull, so on a new row read it only
            /// after it has been assigned.
            /// </summary>
            public int ID {
                get {
                    return this.Get<int>("ID");
                }
                set {
                    // On a row already in the table, the new ID is checked against the key at
                    // once; changing it to an ID another row holds throws ConstraintException and
                    // leaves the old value.
                    this["ID"] = value;
                }
            }

            /// <summary>
            /// There is no IsNameNull helper here. Test row.IsNull("Name") before reading when a
            /// loaded row may have no name, because this getter throws on DBNull.
            /// </summary>
            public string Name {
                get {
                    return this.Get<string>("Name");
                }
                set {
                    this["Name"] = value;
                }
            }
        }

        public partial class ZWDimStyleNameDataTable : ModelTable<ZWDimStyleNameRow> {

            /// <summary>
            /// Creates the ZWDimStyleName table, which has the same ID-and-Name shape as
            /// ZWCad_Entity and is built the same way through ModelTable.
            /// </summary>
            public ZWDimStyleNameDataTable() : base("ZWDimStyleName") {
            }

            /// <summary>
            /// This is a shell constructor with no columns or key, because the copied settings do
            /// not include the schema.
            /// </summary>
            internal ZWDimStyleNameDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// ID then Name, keyed by ID alone. Two styles may share a name but not an ID.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("ID", typeof(int));
                this.AddColumn("Name", typeof(string));
                // For example, rows (1, "A") and (2, "A") coexist, while a further row with ID 1
                // is rejected with ConstraintException.
                this.SetKey("ID");
            }

            /// <summary>
            /// The returned row is detached; until it is added, other rows in the table are not
            /// affected and no key check runs.
            /// </summary>
            public ZWDimStyleNameRow NewZWDimStyleNameRow() {
                return ((ZWDimStyleNameRow)(this.NewRow()));
            }

            /// <summary>
            /// A row created by another table's NewRow method cannot be added here; Rows.Add throws
            /// ArgumentException for it.
            /// </summary>
            public void AddZWDimStyleNameRow(ZWDimStyleNameRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Supplies ZWDimStyleNameRow for every row the table builds, so the ModelTable indexer
            /// can cast Rows[index] to ZWDimStyleNameRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWDimStyleNameRow(builder);
            }
        }

        public partial class ZWDimStyleNameRow : ModelRow {

            internal ZWDimStyleNameRow(DataRowBuilder rb) : base(rb) {
            }

            /// <summary>
            /// Reading ID on a row fresh from NewZWDimStyleNameRow throws StrongTypingException,
            /// because the column has no default.
            /// </summary>
            public int ID {
                get {
                    return this.Get<int>("ID");
                }
                set {
                    this["ID"] = value;
                }
            }

            /// <summary>
            /// A null check on Name has to go through row.IsNull("Name"), because the table
            /// declares no IsNameNull method.
            /// </summary>
            public string Name {
                get {
                    return this.Get<string>("Name");
                }
                set {
                    this["Name"] = value;
                }
            }
        }

        public partial class ZWEnt_2dPolylineDataTable : ModelTable<ZWEnt_2dPolylineRow> {

            /// <summary>
            /// Creates the ZWEnt_2dPolyline table; its name is also the key under which
            /// DataSet.Tables finds it.
            /// </summary>
            public ZWEnt_2dPolylineDataTable() : base("ZWEnt_2dPolyline") {
            }

            /// <summary>
            /// Shell constructor: name and settings only, without the six columns or the key that
            /// InitClass would add.
            /// </summary>
            internal ZWEnt_2dPolylineDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Six columns, added in this order. ConstantWidth is double and the other five are
            /// int, including isClosed, which is stored as an int and not as a bool.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("PlineType", typeof(int));
                this.AddColumn("PointListID", typeof(int));
                this.AddColumn("ConstantWidth", typeof(double));
                this.AddColumn("isClosed", typeof(int));
                // Composite key on PartID and EntityID. Entity numbers may repeat across parts, so
                // (1, 5) and (2, 5) coexist, but a second (1, 5) throws ConstraintException.
                this.SetKey("PartID", "EntityID");
            }

            /// <summary>
            /// Detached row in which all six columns hold DBNull, because none of them has a
            /// default or autoincrement.
            /// </summary>
            public ZWEnt_2dPolylineRow NewZWEnt_2dPolylineRow() {
                return ((ZWEnt_2dPolylineRow)(this.NewRow()));
            }

            /// <summary>
            /// Both PartID and EntityID must be set before the row is added, because key columns
            /// reject DBNull.
            /// </summary>
            public void AddZWEnt_2dPolylineRow(ZWEnt_2dPolylineRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Builds ZWEnt_2dPolylineRow instances, so loaded rows and new rows share the typed
            /// accessors below.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEnt_2dPolylineRow(builder);
            }
        }

        public partial class ZWEnt_2dPolylineRow : ModelRow {

            /// <summary>
            /// Row type for ZWEnt_2dPolyline. Each property reads through ModelRow.Get and writes
            /// through the column indexer.
            /// </summary>
            internal ZWEnt_2dPolylineRow(DataRowBuilder rb) : base(rb) {
            }

            /// <summary>
            /// Part of the key. Changing it on an attached row re-checks the key together with the
            /// current EntityID.
            /// </summary>
            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            /// <summary>
            /// PlineType is stored as an int; nothing in this row class converts it to an
            /// enumeration.
            /// </summary>
            public int PlineType {
                get {
                    return this.Get<int>("PlineType");
                }
                set {
                    this["PlineType"] = value;
                }
            }

            /// <summary>
            /// PointListID is an int column with no check against any other table within this row
            /// class.
            /// </summary>
            public int PointListID {
                get {
                    return this.Get<int>("PointListID");
                }
                set {
                    this["PointListID"] = value;
                }
            }

            /// <summary>
            /// Read with Get&lt;double&gt;. A value assigned from an int is stored in the double
            /// column, and DBNull still throws on reading.
            /// </summary>
            public double ConstantWidth {
                get {
                    return this.Get<double>("ConstantWidth");
                }
                set {
                    this["ConstantWidth"] = value;
                }
            }

            /// <summary>
            /// isClosed is an int. Test it against 0 rather than casting it to bool, because
            /// Get&lt;int&gt; returns the raw stored number.
            /// </summary>
            public int isClosed {
                get {
                    return this.Get<int>("isClosed");
                }
                set {
                    this["isClosed"] = value;
                }
            }
        }

        public partial class ZWEnt_3dPolylineDataTable : ModelTable<ZWEnt_3dPolylineRow> {

            /// <summary>
            /// Creates the ZWEnt_3dPolyline table, a close sibling of ZWEnt_2dPolyline.
            /// </summary>
            public ZWEnt_3dPolylineDataTable() : base("ZWEnt_3dPolyline") {
            }

            /// <summary>
            /// Shell constructor that adds no columns, so a table made this way cannot hold
            /// ZWEnt_3dPolyline data until it gets columns.
            /// </summary>
            internal ZWEnt_3dPolylineDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Five int columns: the 2D polyline layout without ConstantWidth, with isClosed last.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("PlineType", typeof(int));
                this.AddColumn("PointListID", typeof(int));
                this.AddColumn("isClosed", typeof(int));
                // Keyed by part and entity, for example (3, 12). The same EntityID in the 2D table
                // is not checked against this one, because keys are per table.
                this.SetKey("PartID", "EntityID");
            }

            /// <summary>
            /// Detached row with DBNull in all five columns.
            /// </summary>
            public ZWEnt_3dPolylineRow NewZWEnt_3dPolylineRow() {
                return ((ZWEnt_3dPolylineRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row to Rows and runs the key check on PartID and EntityID.
            /// </summary>
            public void AddZWEnt_3dPolylineRow(ZWEnt_3dPolylineRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed row factory used by NewRow and by loads.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEnt_3dPolylineRow(builder);
            }
        }

        public partial class ZWEnt_3dPolylineRow : ModelRow {

            internal ZWEnt_3dPolylineRow(DataRowBuilder rb) : base(rb) {
            }

            /// <summary>
            /// Reading PartID on a row whose value was never set throws StrongTypingException.
            /// </summary>
            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            /// <summary>
            /// Same int PlineType column as in the 2D table, read without conversion.
            /// </summary>
            public int PlineType {
                get {
                    return this.Get<int>("PlineType");
                }
                set {
                    this["PlineType"] = value;
                }
            }

            public int PointListID {
                get {
                    return this.Get<int>("PointListID");
                }
                set {
                    this["PointListID"] = value;
                }
            }

            /// <summary>
            /// An int flag column; any nonzero value reads back exactly as it was stored.
            /// </summary>
            public int isClosed {
                get {
                    return this.Get<int>("isClosed");
                }
                set {
                    this["isClosed"] = value;
                }
            }
        }

        public partial class ZWEnt_ArcDataTable : ModelTable<ZWEnt_ArcRow> {

            /// <summary>
            /// Creates the ZWEnt_Arc table.
            /// </summary>
            public ZWEnt_ArcDataTable() : base("ZWEnt_Arc") {
            }

            /// <summary>
            /// Copy shell with no arc columns.
            /// </summary>
            internal ZWEnt_ArcDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Nine columns, all int, including Radius, StartAngle and EndAngle. Getters return
            /// them with Get&lt;int&gt;, so reading any of them as double is not offered here.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("CenterPoint", typeof(int));
                this.AddColumn("Radius", typeof(int));
                this.AddColumn("StartAngle", typeof(int));
                this.AddColumn("EndAngle", typeof(int));
                this.AddColumn("StartPoint", typeof(int));
                this.AddColumn("EndPoint", typeof(int));
                this.AddColumn("Type", typeof(int));
                // One arc row per part and entity. A second (PartID 2, EntityID 7) is rejected
                // even if every other column differs.
                this.SetKey("PartID", "EntityID");
            }

            /// <summary>
            /// Returns a detached row with DBNull in all nine columns; set at least PartID and
            /// EntityID before adding it.
            /// </summary>
            public ZWEnt_ArcRow NewZWEnt_ArcRow() {
                return ((ZWEnt_ArcRow)(this.NewRow()));
            }

            /// <summary>
            /// Key violations surface here as ConstraintException, or as NoNullAllowedException
            /// when a key column is unset.
            /// </summary>
            public void AddZWEnt_ArcRow(ZWEnt_ArcRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Builds ZWEnt_ArcRow for this table.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEnt_ArcRow(builder);
            }
        }

        public partial class ZWEnt_ArcRow : ModelRow {

            internal ZWEnt_ArcRow(DataRowBuilder rb) : base(rb) {
            }

            /// <summary>
            /// Key column. On an attached row, a change that collides with another arc of the same
            /// entity number throws.
            /// </summary>
            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            /// <summary>
            /// CenterPoint is an int column; Get&lt;int&gt; unboxes the stored Int32 and throws on
            /// DBNull.
            /// </summary>
            public int CenterPoint {
                get {
                    return this.Get<int>("CenterPoint");
                }
                set {
                    this["CenterPoint"] = value;
                }
            }

            /// <summary>
            /// Radius here is int, while ZWEnt_Circle stores Radius as double, so code that handles
            /// both tables reads them with different types.
            /// </summary>
            public int Radius {
                get {
                    return this.Get<int>("Radius");
                }
                set {
                    this["Radius"] = value;
                }
            }

            public int StartAngle {
                get {
                    return this.Get<int>("StartAngle");
                }
                set {
                    this["StartAngle"] = value;
                }
            }

            public int EndAngle {
                get {
                    return this.Get<int>("EndAngle");
                }
                set {
                    this["EndAngle"] = value;
                }
            }

            public int StartPoint {
                get {
                    return this.Get<int>("StartPoint");
                }
                set {
                    this["StartPoint"] = value;
                }
            }

            public int EndPoint {
                get {
                    return this.Get<int>("EndPoint");
                }
                set {
                    this["EndPoint"] = value;
                }
            }

            /// <summary>
            /// A plain int column named Type, read with Get&lt;int&gt; like the others.
            /// </summary>
            public int Type {
                get {
                    return this.Get<int>("Type");
                }
                set {
                    this["Type"] = value;
                }
            }
        }

        public partial class ZWEnt_BlkRefDataTable : ModelTable<ZWEnt_BlkRefRow> {

            /// <summary>
            /// Creates the ZWEnt_BlkRef table.
            /// </summary>
            public ZWEnt_BlkRefDataTable() : base("ZWEnt_BlkRef") {
            }

            /// <summary>
            /// Shell constructor with settings only.
            /// </summary>
            internal ZWEnt_BlkRefDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Seven columns: six int columns, then the Description string last.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("InsertPoint", typeof(int));
                this.AddColumn("BlockID", typeof(int));
                this.AddColumn("Rotation", typeof(int));
                this.AddColumn("ScaleFactor", typeof(int));
                this.AddColumn("Description", typeof(string));
                // Keyed by PartID and EntityID; BlockID is outside the key, so many references in
                // one part may name the same block.
                this.SetKey("PartID", "EntityID");
            }

            /// <summary>
            /// The new row is detached, and its Description stays DBNull unless it is set.
            /// </summary>
            public ZWEnt_BlkRefRow NewZWEnt_BlkRefRow() {
                return ((ZWEnt_BlkRefRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the two-column key.
            /// </summary>
            public void AddZWEnt_BlkRefRow(ZWEnt_BlkRefRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for block reference rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEnt_BlkRefRow(builder);
            }
        }

        public partial class ZWEnt_BlkRefRow : ModelRow {

            internal ZWEnt_BlkRefRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            /// <summary>
            /// InsertPoint is an int column; the getter returns it as stored.
            /// </summary>
            public int InsertPoint {
                get {
                    return this.Get<int>("InsertPoint");
                }
                set {
                    this["InsertPoint"] = value;
                }
            }

            /// <summary>
            /// BlockID is stored as an int; nothing in this row class looks it up in ZWEnt_Block.
            /// </summary>
            public int BlockID {
                get {
                    return this.Get<int>("BlockID");
                }
                set {
                    this["BlockID"] = value;
                }
            }

            public int Rotation {
                get {
                    return this.Get<int>("Rotation");
                }
                set {
                    this["Rotation"] = value;
                }
            }

            /// <summary>
            /// ScaleFactor is an int column here, while ZWEnt_Text stores its ScaleFactor as
            /// double.
            /// </summary>
            public int ScaleFactor {
                get {
                    return this.Get<int>("ScaleFactor");
                }
                set {
                    this["ScaleFactor"] = value;
                }
            }

            /// <summary>
            /// The Description getter throws on DBNull instead of returning null or an empty
            /// string; use row.IsNull("Description") when it may be unset.
            /// </summary>
            public string Description {
                get {
                    return this.Get<string>("Description");
                }
                set {
                    this["Description"] = value;
                }
            }
        }

        public partial class ZWEnt_BlkRefAttDataTable : ModelTable<ZWEnt_BlkRefAttRow> {

            /// <summary>
            /// Creates the ZWEnt_BlkRefAtt table.
            /// </summary>
            public ZWEnt_BlkRefAttDataTable() : base("ZWEnt_BlkRefAtt") {
            }

            /// <summary>
            /// Shell constructor with no columns.
            /// </summary>
            internal ZWEnt_BlkRefAttDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Eight columns. AttExp, DefaultValue and Description are strings; the rest are int.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("BlockID", typeof(int));
                this.AddColumn("AttID", typeof(int));
                this.AddColumn("AttExp", typeof(string));
                this.AddColumn("IsExpression", typeof(int));
                this.AddColumn("DefaultValue", typeof(string));
                this.AddColumn("Description", typeof(string));
                // Four-column key. (part 1, entity 4, block 2, attribute 1) and (1, 4, 2, 2)
                // coexist, but repeating any full quadruple throws ConstraintException.
                this.SetKey("PartID", "EntityID", "BlockID", "AttID");
            }

            /// <summary>
            /// All four key columns start as DBNull and must be set before the row is added.
            /// </summary>
            public ZWEnt_BlkRefAttRow NewZWEnt_BlkRefAttRow() {
                return ((ZWEnt_BlkRefAttRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the four-part key.
            /// </summary>
            public void AddZWEnt_BlkRefAttRow(ZWEnt_BlkRefAttRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for attribute rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEnt_BlkRefAttRow(builder);
            }
        }

        public partial class ZWEnt_BlkRefAttRow : ModelRow {

            internal ZWEnt_BlkRefAttRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            public int BlockID {
                get {
                    return this.Get<int>("BlockID");
                }
                set {
                    this["BlockID"] = value;
                }
            }

            /// <summary>
            /// AttID is the last part of the key, so it tells apart the attribute rows of one block
            /// reference.
            /// </summary>
            public int AttID {
                get {
                    return this.Get<int>("AttID");
                }
                set {
                    this["AttID"] = value;
                }
            }

            /// <summary>
            /// AttExp is a string, read through Get&lt;string&gt;, which throws on DBNull.
            /// </summary>
            public string AttExp {
                get {
                    return this.Get<string>("AttExp");
                }
                set {
                    this["AttExp"] = value;
                }
            }

            /// <summary>
            /// IsExpression is an int flag, compared as a number and not as a bool.
            /// </summary>
            public int IsExpression {
                get {
                    return this.Get<int>("IsExpression");
                }
                set {
                    this["IsExpression"] = value;
                }
            }

            /// <summary>
            /// DefaultValue is a string column named DefaultValue; it is not the
            /// DataColumn.DefaultValue setting, and this column has no such setting.
            /// </summary>
            public string DefaultValue {
                get {
                    return this.Get<string>("DefaultValue");
                }
                set {
                    this["DefaultValue"] = value;
                }
            }

            public string Description {
                get {
                    return this.Get<string>("Description");
                }
                set {
                    this["Description"] = value;
                }
            }
        }

        public partial class ZWEnt_BlockDataTable : ModelTable<ZWEnt_BlockRow> {

            /// <summary>
            /// Creates the ZWEnt_Block table.
            /// </summary>
            public ZWEnt_BlockDataTable() : base("ZWEnt_Block") {
            }

            /// <summary>
            /// Shell constructor that copies settings only.
            /// </summary>
            internal ZWEnt_BlockDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Seven columns, two of them byte[]. The table has no PartID column, so block IDs are
            /// unique across the whole set rather than per part.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("BlockID", typeof(int));
                this.AddColumn("BlockName", typeof(string));
                this.AddColumn("hasAttribute", typeof(int));
                this.AddColumn("BlockType", typeof(int));
                this.AddColumn("BlockData", typeof(byte[]));
                this.AddColumn("BlockPic", typeof(byte[]));
                this.AddColumn("Description", typeof(string));
                // BlockID alone is the key; a second row with BlockID 4 throws, whatever its name.
                this.SetKey("BlockID");
            }

            /// <summary>
            /// The new row has DBNull in both byte[] columns until arrays are assigned.
            /// </summary>
            public ZWEnt_BlockRow NewZWEnt_BlockRow() {
                return ((ZWEnt_BlockRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks that BlockID is unique.
            /// </summary>
            public void AddZWEnt_BlockRow(ZWEnt_BlockRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for block rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEnt_BlockRow(builder);
            }
        }

        public partial class ZWEnt_BlockRow : ModelRow {

            internal ZWEnt_BlockRow(DataRowBuilder rb) : base(rb) {
            }

            /// <summary>
            /// Reading BlockID throws StrongTypingException while it is unset.
            /// </summary>
            public int BlockID {
                get {
                    return this.Get<int>("BlockID");
                }
                set {
                    this["BlockID"] = value;
                }
            }

            public string BlockName {
                get {
                    return this.Get<string>("BlockName");
                }
                set {
                    this["BlockName"] = value;
                }
            }

            /// <summary>
            /// hasAttribute is an int flag column.
            /// </summary>
            public int hasAttribute {
                get {
                    return this.Get<int>("hasAttribute");
                }
                set {
                    this["hasAttribute"] = value;
                }
            }

            public int BlockType {
                get {
                    return this.Get<int>("BlockType");
                }
                set {
                    this["BlockType"] = value;
                }
            }

            /// <summary>
            /// Get&lt;byte[]&gt; casts the stored value; a DBNull column throws instead of giving
            /// null, so test row.IsNull("BlockData") first.
            /// </summary>
            public byte[] BlockData {
                get {
                    return this.Get<byte[]>("BlockData");
                }
                set {
                    this["BlockData"] = value;
                }
            }

            /// <summary>
            /// BlockPic follows the same rule as BlockData: a byte[] column that throws on DBNull.
            /// </summary>
            public byte[] BlockPic {
                get {
                    return this.Get<byte[]>("BlockPic");
                }
                set {
                    this["BlockPic"] = value;
                }
            }

            public string Description {
                get {
                    return this.Get<string>("Description");
                }
                set {
                    this["Description"] = value;
                }
            }
        }

        public partial class ZWEnt_BlockAttrDataTable : ModelTable<ZWEnt_BlockAttrRow> {

            /// <summary>
            /// Creates the ZWEnt_BlockAttr table.
            /// </summary>
            public ZWEnt_BlockAttrDataTable() : base("ZWEnt_BlockAttr") {
            }

            /// <summary>
            /// Shell constructor that adds no columns.
            /// </summary>
            internal ZWEnt_BlockAttrDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Five columns: BlockID and AttID as int, then AttName, Value and Description as
            /// strings.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("BlockID", typeof(int));
                this.AddColumn("AttID", typeof(int));
                this.AddColumn("AttName", typeof(string));
                this.AddColumn("Value", typeof(string));
                this.AddColumn("Description", typeof(string));
                // Keyed by block and attribute. (2, 1) and (2, 2) coexist, while a second (2, 1)
                // throws; like ZWEnt_Block, there is no PartID.
                this.SetKey("BlockID", "AttID");
            }

            /// <summary>
            /// Detached row with DBNull in all five columns.
            /// </summary>
            public ZWEnt_BlockAttrRow NewZWEnt_BlockAttrRow() {
                return ((ZWEnt_BlockAttrRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the (BlockID, AttID) key.
            /// </summary>
            public void AddZWEnt_BlockAttrRow(ZWEnt_BlockAttrRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for block attribute rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEnt_BlockAttrRow(builder);
            }
        }

        public partial class ZWEnt_BlockAttrRow : ModelRow {

            internal ZWEnt_BlockAttrRow(DataRowBuilder rb) : base(rb) {
            }

            public int BlockID {
                get {
                    return this.Get<int>("BlockID");
                }
                set {
                    this["BlockID"] = value;
                }
            }

            public int AttID {
                get {
                    return this.Get<int>("AttID");
                }
                set {
                    this["AttID"] = value;
                }
            }

            /// <summary>
            /// AttName is a string that throws on DBNull when read.
            /// </summary>
            public string AttName {
                get {
                    return this.Get<string>("AttName");
                }
                set {
                    this["AttName"] = value;
                }
            }

            /// <summary>
            /// A string property named Value; it reads the column "Value" and is not tied to any
            /// DataRow member.
            /// </summary>
            public string Value {
                get {
                    return this.Get<string>("Value");
                }
                set {
                    this["Value"] = value;
                }
            }

            public string Description {
                get {
                    return this.Get<string>("Description");
                }
                set {
                    this["Description"] = value;
                }
            }
        }

        public partial class ZWEnt_CircleDataTable : ModelTable<ZWEnt_CircleRow> {

            /// <summary>
            /// Creates the ZWEnt_Circle table.
            /// </summary>
            public ZWEnt_CircleDataTable() : base("ZWEnt_Circle") {
            }

            /// <summary>
            /// Shell constructor with no circle columns.
            /// </summary>
            internal ZWEnt_CircleDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Seven columns. Radius is double and the other six are int.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("CenterPoint", typeof(int));
                this.AddColumn("Radius", typeof(double));
                this.AddColumn("FirstPoint", typeof(int));
                this.AddColumn("SecondPoint", typeof(int));
                this.AddColumn("Type", typeof(int));
                // Keyed by PartID and EntityID, so each part has at most one circle row per entity
                // number.
                this.SetKey("PartID", "EntityID");
            }

            /// <summary>
            /// New rows hold DBNull in all seven columns.
            /// </summary>
            public ZWEnt_CircleRow NewZWEnt_CircleRow() {
                return ((ZWEnt_CircleRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWEnt_CircleRow(ZWEnt_CircleRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for circle rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEnt_CircleRow(builder);
            }
        }

        public partial class ZWEnt_CircleRow : ModelRow {

            internal ZWEnt_CircleRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            /// <summary>
            /// CenterPoint is an int column read with Get&lt;int&gt;.
            /// </summary>
            public int CenterPoint {
                get {
                    return this.Get<int>("CenterPoint");
                }
                set {
                    this["CenterPoint"] = value;
                }
            }

            /// <summary>
            /// Double radius. For example, 2.5 stored here reads back as 2.5, whereas the int
            /// Radius of ZWEnt_Arc holds only whole numbers.
            /// </summary>
            public double Radius {
                get {
                    return this.Get<double>("Radius");
                }
                set {
                    this["Radius"] = value;
                }
            }

            /// <summary>
            /// FirstPoint and SecondPoint are int columns beside CenterPoint; the row applies no
            /// rule that links them.
            /// </summary>
            public int FirstPoint {
                get {
                    return this.Get<int>("FirstPoint");
                }
                set {
                    this["FirstPoint"] = value;
                }
            }

            public int SecondPoint {
                get {
                    return this.Get<int>("SecondPoint");
                }
                set {
                    this["SecondPoint"] = value;
                }
            }

            /// <summary>
            /// Type is an int column of the circle row.
            /// </summary>
            public int Type {
                get {
                    return this.Get<int>("Type");
                }
                set {
                    this["Type"] = value;
                }
            }
        }

        public partial class ZWEnt_Dim2LineAngularDataTable : ModelTable<ZWEnt_Dim2LineAngularRow> {

            /// <summary>
            /// Creates the ZWEnt_Dim2LineAngular table.
            /// </summary>
            public ZWEnt_Dim2LineAngularDataTable() : base("ZWEnt_Dim2LineAngular") {
            }

            /// <summary>
            /// Shell constructor with no dimension columns.
            /// </summary>
            internal ZWEnt_Dim2LineAngularDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Seven int columns: the key, four extension-line end columns, then ArcPoint.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("ExtLine1StartPoint", typeof(int));
                this.AddColumn("ExtLine1EndPoint", typeof(int));
                this.AddColumn("ExtLine2StartPoint", typeof(int));
                this.AddColumn("ExtLine2EndPoint", typeof(int));
                this.AddColumn("ArcPoint", typeof(int));
                // One row per part and entity, for example (1, 20); the other five columns are
                // outside the key and may repeat.
                this.SetKey("PartID", "EntityID");
            }

            /// <summary>
            /// Detached row with all seven columns DBNull.
            /// </summary>
            public ZWEnt_Dim2LineAngularRow NewZWEnt_Dim2LineAngularRow() {
                return ((ZWEnt_Dim2LineAngularRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWEnt_Dim2LineAngularRow(ZWEnt_Dim2LineAngularRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for two-line angular dimension rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEnt_Dim2LineAngularRow(builder);
            }
        }

        public partial class ZWEnt_Dim2LineAngularRow : ModelRow {

            internal ZWEnt_Dim2LineAngularRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            /// <summary>
            /// All four ExtLine columns are int and throw on DBNull when read.
            /// </summary>
            public int ExtLine1StartPoint {
                get {
                    return this.Get<int>("ExtLine1StartPoint");
                }
                set {
                    this["ExtLine1StartPoint"] = value;
                }
            }

            public int ExtLine1EndPoint {
                get {
                    return this.Get<int>("ExtLine1EndPoint");
                }
                set {
                    this["ExtLine1EndPoint"] = value;
                }
            }

            public int ExtLine2StartPoint {
                get {
                    return this.Get<int>("ExtLine2StartPoint");
                }
                set {
                    this["ExtLine2StartPoint"] = value;
                }
            }

            public int ExtLine2EndPoint {
                get {
                    return this.Get<int>("ExtLine2EndPoint");
                }
                set {
                    this["ExtLine2EndPoint"] = value;
                }
            }

            /// <summary>
            /// ArcPoint is the last int column; its getter works the same way as the others.
            /// </summary>
            public int ArcPoint {
                get {
                    return this.Get<int>("ArcPoint");
                }
                set {
                    this["ArcPoint"] = value;
                }
            }
        }

        public partial class ZWEnt_Dim3PointAngularDataTable : ModelTable<ZWEnt_Dim3PointAngularRow> {

            /// <summary>
            /// Creates the ZWEnt_Dim3PointAngular table.
            /// </summary>
            public ZWEnt_Dim3PointAngularDataTable() : base("ZWEnt_Dim3PointAngular") {
            }

            /// <summary>
            /// Shell constructor with settings only.
            /// </summary>
            internal ZWEnt_Dim3PointAngularDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Six int columns: two extension-line end columns, AngleVertPoint and ArcPoint after
            /// the key.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("ExtLine1EndPoint", typeof(int));
                this.AddColumn("ExtLine2EndPoint", typeof(int));
                this.AddColumn("AngleVertPoint", typeof(int));
                this.AddColumn("ArcPoint", typeof(int));
                // Keyed by part and entity. An entity number used in ZWEnt_Dim2LineAngular is not
                // checked here, because each table has its own key.
                this.SetKey("PartID", "EntityID");
            }

            /// <summary>
            /// New rows start with DBNull in all six columns.
            /// </summary>
            public ZWEnt_Dim3PointAngularRow NewZWEnt_Dim3PointAngularRow() {
                return ((ZWEnt_Dim3PointAngularRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and runs the key check.
            /// </summary>
            public void AddZWEnt_Dim3PointAngularRow(ZWEnt_Dim3PointAngularRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for three-point angular dimension rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEnt_Dim3PointAngularRow(builder);
            }
        }

        public partial class ZWEnt_Dim3PointAngularRow : ModelRow {

            internal ZWEnt_Dim3PointAngularRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            public int ExtLine1EndPoint {
                get {
                    return this.Get<int>("ExtLine1EndPoint");
                }
                set {
                    this["ExtLine1EndPoint"] = value;
                }
            }

            public int ExtLine2EndPoint {
                get {
                    return this.Get<int>("ExtLine2EndPoint");
                }
                set {
                    this["ExtLine2EndPoint"] = value;
                }
            }

            /// <summary>
            /// AngleVertPoint is an int column.
            /// </summary>
            public int AngleVertPoint {
                get {
                    return this.Get<int>("AngleVertPoint");
                }
                set {
                    this["AngleVertPoint"] = value;
                }
            }

            public int ArcPoint {
                get {
                    return this.Get<int>("ArcPoint");
                }
                set {
                    this["ArcPoint"] = value;
                }
            }
        }

        public partial class ZWEnt_DimAlignedDataTable : ModelTable<ZWEnt_DimAlignedRow> {

            /// <summary>
            /// Creates the ZWEnt_DimAligned table.
            /// </summary>
            public ZWEnt_DimAlignedDataTable() : base("ZWEnt_DimAligned") {
            }

            /// <summary>
            /// Shell constructor with no columns.
            /// </summary>
            internal ZWEnt_DimAlignedDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Five int columns: the key, then ExtLine1Point, ExtLine2Point and DimLinePoint.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("ExtLine1Point", typeof(int));
                this.AddColumn("ExtLine2Point", typeof(int));
                this.AddColumn("DimLinePoint", typeof(int));
                // Keyed by part and entity; a duplicate (PartID, EntityID) throws
                // ConstraintException.
                this.SetKey("PartID", "EntityID");
            }

            /// <summary>
            /// Detached row with DBNull everywhere.
            /// </summary>
            public ZWEnt_DimAlignedRow NewZWEnt_DimAlignedRow() {
                return ((ZWEnt_DimAlignedRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWEnt_DimAlignedRow(ZWEnt_DimAlignedRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for aligned dimension rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEnt_DimAlignedRow(builder);
            }
        }

        public partial class ZWEnt_DimAlignedRow : ModelRow {

            internal ZWEnt_DimAlignedRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            public int ExtLine1Point {
                get {
                    return this.Get<int>("ExtLine1Point");
                }
                set {
                    this["ExtLine1Point"] = value;
                }
            }

            public int ExtLine2Point {
                get {
                    return this.Get<int>("ExtLine2Point");
                }
                set {
                    this["ExtLine2Point"] = value;
                }
            }

            /// <summary>
            /// DimLinePoint is an int column; ZWEnt_DimRotated has the same three point columns
            /// plus Rotation.
            /// </summary>
            public int DimLinePoint {
                get {
                    return this.Get<int>("DimLinePoint");
                }
                set {
                    this["DimLinePoint"] = value;
                }
            }
        }

        public partial class ZWEnt_DimCommonStyleDataTable : ModelTable<ZWEnt_DimCommonStyleRow> {

            /// <summary>
            /// Creates the ZWEnt_DimCommonStyle table.
            /// </summary>
            public ZWEnt_DimCommonStyleDataTable() : base("ZWEnt_DimCommonStyle") {
            }

            /// <summary>
            /// Shell constructor that copies settings only.
            /// </summary>
            internal ZWEnt_DimCommonStyleDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Thirteen columns after the key. dLAngle is double and all others are int, including
            /// the Has* flags.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("DimType", typeof(int));
                this.AddColumn("iOutIndex", typeof(int));
                this.AddColumn("iInIndex", typeof(int));
                this.AddColumn("isHasLAngle", typeof(int));
                this.AddColumn("dLAngle", typeof(double));
                this.AddColumn("DimJust", typeof(int));
                this.AddColumn("DimDad", typeof(int));
                this.AddColumn("HasFirstArr", typeof(int));
                this.AddColumn("HasSecondArr", typeof(int));
                this.AddColumn("HasFirstLine", typeof(int));
                this.AddColumn("HasSecondLine", typeof(int));
                // Keyed by PartID and EntityID, so a dimension entity has at most one common-style
                // row.
                this.SetKey("PartID", "EntityID");
            }

            /// <summary>
            /// New rows hold DBNull in all thirteen columns; none has a default.
            /// </summary>
            public ZWEnt_DimCommonStyleRow NewZWEnt_DimCommonStyleRow() {
                return ((ZWEnt_DimCommonStyleRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWEnt_DimCommonStyleRow(ZWEnt_DimCommonStyleRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for style rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEnt_DimCommonStyleRow(builder);
            }
        }

        public partial class ZWEnt_DimCommonStyleRow : ModelRow {

            internal ZWEnt_DimCommonStyleRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            /// <summary>
            /// DimType is an int; the POINT_DIM_TYPE enum takes its values from the same
            /// DIMTEXTTYPE constants, so casting between them keeps the number.
            /// </summary>
            public int DimType {
                get {
                    return this.Get<int>("DimType");
                }
                set {
                    this["DimType"] = value;
                }
            }

            public int iOutIndex {
                get {
                    return this.Get<int>("iOutIndex");
                }
                set {
                    this["iOutIndex"] = value;
                }
            }

            public int iInIndex {
                get {
                    return this.Get<int>("iInIndex");
                }
                set {
                    this["iInIndex"] = value;
                }
            }

            /// <summary>
            /// isHasLAngle is an int flag stored beside the double dLAngle.
            /// </summary>
            public int isHasLAngle {
                get {
                    return this.Get<int>("isHasLAngle");
                }
                set {
                    this["isHasLAngle"] = value;
                }
            }

            /// <summary>
            /// dLAngle is read with Get&lt;double&gt;; DBNull throws StrongTypingException.
            /// </summary>
            public double dLAngle {
                get {
                    return this.Get<double>("dLAngle");
                }
                set {
                    this["dLAngle"] = value;
                }
            }

            /// <summary>
            /// DimJust holds the horizontal text position as an int; the JUSTIFY enum describes
            /// this column, for example LEFT = 0.
            /// </summary>
            public int DimJust {
                get {
                    return this.Get<int>("DimJust");
                }
                set {
                    this["DimJust"] = value;
                }
            }

            /// <summary>
            /// DimDad holds the vertical text position as an int; JUSTIFY lists UP = 1 for it.
            /// </summary>
            public int DimDad {
                get {
                    return this.Get<int>("DimDad");
                }
                set {
                    this["DimDad"] = value;
                }
            }

            /// <summary>
            /// HasFirstArr, HasSecondArr, HasFirstLine and HasSecondLine are four separate int
            /// flags with no combined value.
            /// </summary>
            public int HasFirstArr {
                get {
                    return this.Get<int>("HasFirstArr");
                }
                set {
                    this["HasFirstArr"] = value;
                }
            }

            public int HasSecondArr {
                get {
                    return this.Get<int>("HasSecondArr");
                }
                set {
                    this["HasSecondArr"] = value;
                }
            }

            public int HasFirstLine {
                get {
                    return this.Get<int>("HasFirstLine");
                }
                set {
                    this["HasFirstLine"] = value;
                }
            }

            public int HasSecondLine {
                get {
                    return this.Get<int>("HasSecondLine");
                }
                set {
                    this["HasSecondLine"] = value;
                }
            }
        }

        public partial class ZWEnt_DimCommonTextDataTable : ModelTable<ZWEnt_DimCommonTextRow> {

            /// <summary>
            /// Creates the ZWEnt_DimCommonText table.
            /// </summary>
            public ZWEnt_DimCommonTextDataTable() : base("ZWEnt_DimCommonText") {
            }

            /// <summary>
            /// Shell constructor with no text columns.
            /// </summary>
            internal ZWEnt_DimCommonTextDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Nineteen columns. Strings: TextString and the four str_ columns. Doubles:
            /// TextRotation, fTopTol and fBottomTol. All the rest, including the is* flags and
            /// dimdec/dimtdec, are int.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("TextPosition", typeof(int));
                this.AddColumn("TextString", typeof(string));
                this.AddColumn("isExpression", typeof(int));
                this.AddColumn("isRotateText", typeof(int));
                this.AddColumn("TextRotation", typeof(double));
                this.AddColumn("isHaveTolNo", typeof(int));
                this.AddColumn("str_DimTolNo", typeof(string));
                this.AddColumn("isHaveTolVal", typeof(int));
                this.AddColumn("fTopTol", typeof(double));
                this.AddColumn("fBottomTol", typeof(double));
                this.AddColumn("isHaveFollow", typeof(int));
                this.AddColumn("str_DimFollow", typeof(string));
                this.AddColumn("str_DimFront", typeof(string));
                this.AddColumn("str_TolUnit", typeof(string));
                this.AddColumn("isRectText", typeof(int));
                this.AddColumn("dimdec", typeof(int));
                this.AddColumn("dimtdec", typeof(int));
                // Keyed by part and entity, which matches the key of ZWEnt_DimCommonStyle, so one
                // entity can have one row in each table.
                this.SetKey("PartID", "EntityID");
            }

            /// <summary>
            /// A new row holds DBNull in all nineteen columns, so each property read throws until
            /// it is set.
            /// </summary>
            public ZWEnt_DimCommonTextRow NewZWEnt_DimCommonTextRow() {
                return ((ZWEnt_DimCommonTextRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWEnt_DimCommonTextRow(ZWEnt_DimCommonTextRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for dimension text rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEnt_DimCommonTextRow(builder);
            }
        }

        public partial class ZWEnt_DimCommonTextRow : ModelRow {

            internal ZWEnt_DimCommonTextRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            /// <summary>
            /// TextPosition is an int column.
            /// </summary>
            public int TextPosition {
                get {
                    return this.Get<int>("TextPosition");
                }
                set {
                    this["TextPosition"] = value;
                }
            }

            /// <summary>
            /// TextString is a string; reading DBNull throws rather than returning an empty string.
            /// </summary>
            public string TextString {
                get {
                    return this.Get<string>("TextString");
                }
                set {
                    this["TextString"] = value;
                }
            }

            /// <summary>
            /// isExpression is an int flag. The lower-case name matches the column name, and Get
            /// looks the column up by that exact name.
            /// </summary>
            public int isExpression {
                get {
                    return this.Get<int>("isExpression");
                }
                set {
                    this["isExpression"] = value;
                }
            }

            public int isRotateText {
                get {
                    return this.Get<int>("isRotateText");
                }
                set {
                    this["isRotateText"] = value;
                }
            }

            /// <summary>
            /// TextRotation is a double column.
            /// </summary>
            public double TextRotation {
                get {
                    return this.Get<double>("TextRotation");
                }
                set {
                    this["TextRotation"] = value;
                }
            }

            public int isHaveTolNo {
                get {
                    return this.Get<int>("isHaveTolNo");
                }
                set {
                    this["isHaveTolNo"] = value;
                }
            }

            /// <summary>
            /// str_DimTolNo is a string column next to its int flag isHaveTolNo.
            /// </summary>
            public string str_DimTolNo {
                get {
                    return this.Get<string>("str_DimTolNo");
                }
                set {
                    this["str_DimTolNo"] = value;
                }
            }

            public int isHaveTolVal {
                get {
                    return this.Get<int>("isHaveTolVal");
                }
                set {
                    this["isHaveTolVal"] = value;
                }
            }

            /// <summary>
            /// fTopTol and fBottomTol are double columns paired with the int flag isHaveTolVal.
            /// </summary>
            public double fTopTol {
                get {
                    return this.Get<double>("fTopTol");
                }
                set {
                    this["fTopTol"] = value;
                }
            }

            public double fBottomTol {
                get {
                    return this.Get<double>("fBottomTol");
                }
                set {
                    this["fBottomTol"] = value;
                }
            }

            public int isHaveFollow {
                get {
                    return this.Get<int>("isHaveFollow");
                }
                set {
                    this["isHaveFollow"] = value;
                }
            }

            /// <summary>
            /// str_DimFollow and str_DimFront are string columns; isHaveFollow is the int flag
            /// beside them.
            /// </summary>
            public string str_DimFollow {
                get {
                    return this.Get<string>("str_DimFollow");
                }
                set {
                    this["str_DimFollow"] = value;
                }
            }

            public string str_DimFront {
                get {
                    return this.Get<string>("str_DimFront");
                }
                set {
                    this["str_DimFront"] = value;
                }
            }

            public string str_TolUnit {
                get {
                    return this.Get<string>("str_TolUnit");
                }
                set {
                    this["str_TolUnit"] = value;
                }
            }

            /// <summary>
            /// isRectText is an int flag.
            /// </summary>
            public int isRectText {
                get {
                    return this.Get<int>("isRectText");
                }
                set {
                    this["isRectText"] = value;
                }
            }

            /// <summary>
            /// dimdec is an int column read with Get&lt;int&gt;.
            /// </summary>
            public int dimdec {
                get {
                    return this.Get<int>("dimdec");
                }
                set {
                    this["dimdec"] = value;
                }
            }

            /// <summary>
            /// dimtdec is an int column read in the same way as dimdec.
            /// </summary>
            public int dimtdec {
                get {
                    return this.Get<int>("dimtdec");
                }
                set {
                    this["dimtdec"] = value;
                }
            }
        }

        public partial class ZWEnt_DimDiametricDataTable : ModelTable<ZWEnt_DimDiametricRow> {

            /// <summary>
            /// Creates the ZWEnt_DimDiametric table.
            /// </summary>
            public ZWEnt_DimDiametricDataTable() : base("ZWEnt_DimDiametric") {
            }

            /// <summary>
            /// Shell constructor with settings only.
            /// </summary>
            internal ZWEnt_DimDiametricDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Four int columns: PartID, EntityID, CenterPoint and Radius.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("CenterPoint", typeof(int));
                this.AddColumn("Radius", typeof(int));
                // Keyed by part and entity; a second row for the same pair throws.
                this.SetKey("PartID", "EntityID");
            }

            /// <summary>
            /// Detached row with DBNull in all four columns.
            /// </summary>
            public ZWEnt_DimDiametricRow NewZWEnt_DimDiametricRow() {
                return ((ZWEnt_DimDiametricRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWEnt_DimDiametricRow(ZWEnt_DimDiametricRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for diametric dimension rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEnt_DimDiametricRow(builder);
            }
        }

        public partial class ZWEnt_DimDiametricRow : ModelRow {

            internal ZWEnt_DimDiametricRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            public int CenterPoint {
                get {
                    return this.Get<int>("CenterPoint");
                }
                set {
                    this["CenterPoint"] = value;
                }
            }

            /// <summary>
            /// Radius here is an int, as in ZWEnt_DimRadial.
            /// </summary>
            public int Radius {
                get {
                    return this.Get<int>("Radius");
                }
                set {
                    this["Radius"] = value;
                }
            }
        }

        public partial class ZWEnt_DimOrdinateDataTable : ModelTable<ZWEnt_DimOrdinateRow> {

            /// <summary>
            /// Creates the ZWEnt_DimOrdinate table.
            /// </summary>
            public ZWEnt_DimOrdinateDataTable() : base("ZWEnt_DimOrdinate") {
            }

            /// <summary>
            /// Shell constructor that adds no columns.
            /// </summary>
            internal ZWEnt_DimOrdinateDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Six int columns: DefiningPoint, Origin, LeaderEndPoint and useXYAxis after the key.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("DefiningPoint", typeof(int));
                this.AddColumn("Origin", typeof(int));
                this.AddColumn("LeaderEndPoint", typeof(int));
                this.AddColumn("useXYAxis", typeof(int));
                // Keyed by part and entity.
                this.SetKey("PartID", "EntityID");
            }

            /// <summary>
            /// New rows start with DBNull in every column.
            /// </summary>
            public ZWEnt_DimOrdinateRow NewZWEnt_DimOrdinateRow() {
                return ((ZWEnt_DimOrdinateRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWEnt_DimOrdinateRow(ZWEnt_DimOrdinateRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for ordinate dimension rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEnt_DimOrdinateRow(builder);
            }
        }

        public partial class ZWEnt_DimOrdinateRow : ModelRow {

            internal ZWEnt_DimOrdinateRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            public int DefiningPoint {
                get {
                    return this.Get<int>("DefiningPoint");
                }
                set {
                    this["DefiningPoint"] = value;
                }
            }

            /// <summary>
            /// Origin is an int column of this row.
            /// </summary>
            public int Origin {
                get {
                    return this.Get<int>("Origin");
                }
                set {
                    this["Origin"] = value;
                }
            }

            public int LeaderEndPoint {
                get {
                    return this.Get<int>("LeaderEndPoint");
                }
                set {
                    this["LeaderEndPoint"] = value;
                }
            }

            /// <summary>
            /// useXYAxis is an int; the row attaches no meaning to its values.
            /// </summary>
            public int useXYAxis {
                get {
                    return this.Get<int>("useXYAxis");
                }
                set {
                    this["useXYAxis"] = value;
                }
            }
        }

        public partial class ZWEnt_DimRadialDataTable : ModelTable<ZWEnt_DimRadialRow> {

            /// <summary>
            /// Creates the ZWEnt_DimRadial table.
            /// </summary>
            public ZWEnt_DimRadialDataTable() : base("ZWEnt_DimRadial") {
            }

            /// <summary>
            /// Shell constructor with settings only.
            /// </summary>
            internal ZWEnt_DimRadialDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Same four int columns as ZWEnt_DimDiametric, in the same order.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("CenterPoint", typeof(int));
                this.AddColumn("Radius", typeof(int));
                // Keyed by part and entity; the two dimension tables keep separate keys.
                this.SetKey("PartID", "EntityID");
            }

            /// <summary>
            /// Detached row with DBNull in all four columns.
            /// </summary>
            public ZWEnt_DimRadialRow NewZWEnt_DimRadialRow() {
                return ((ZWEnt_DimRadialRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWEnt_DimRadialRow(ZWEnt_DimRadialRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for radial dimension rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEnt_DimRadialRow(builder);
            }
        }

        public partial class ZWEnt_DimRadialRow : ModelRow {

            internal ZWEnt_DimRadialRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            public int CenterPoint {
                get {
                    return this.Get<int>("CenterPoint");
                }
                set {
                    this["CenterPoint"] = value;
                }
            }

            /// <summary>
            /// Radius is an int column.
            /// </summary>
            public int Radius {
                get {
                    return this.Get<int>("Radius");
                }
                set {
                    this["Radius"] = value;
                }
            }
        }

        public partial class ZWEnt_DimRotatedDataTable : ModelTable<ZWEnt_DimRotatedRow> {

            /// <summary>
            /// Creates the ZWEnt_DimRotated table.
            /// </summary>
            public ZWEnt_DimRotatedDataTable() : base("ZWEnt_DimRotated") {
            }

            /// <summary>
            /// Shell constructor with no columns.
            /// </summary>
            internal ZWEnt_DimRotatedDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Six int columns: the three ZWEnt_DimAligned point columns plus Rotation, which is an
            /// int.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("ExtLine1Point", typeof(int));
                this.AddColumn("ExtLine2Point", typeof(int));
                this.AddColumn("DimLinePoint", typeof(int));
                this.AddColumn("Rotation", typeof(int));
                // Keyed by part and entity.
                this.SetKey("PartID", "EntityID");
            }

            /// <summary>
            /// New rows hold DBNull in all six columns.
            /// </summary>
            public ZWEnt_DimRotatedRow NewZWEnt_DimRotatedRow() {
                return ((ZWEnt_DimRotatedRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWEnt_DimRotatedRow(ZWEnt_DimRotatedRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for rotated dimension rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEnt_DimRotatedRow(builder);
            }
        }

        public partial class ZWEnt_DimRotatedRow : ModelRow {

            internal ZWEnt_DimRotatedRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            public int ExtLine1Point {
                get {
                    return this.Get<int>("ExtLine1Point");
                }
                set {
                    this["ExtLine1Point"] = value;
                }
            }

            public int ExtLine2Point {
                get {
                    return this.Get<int>("ExtLine2Point");
                }
                set {
                    this["ExtLine2Point"] = value;
                }
            }

            public int DimLinePoint {
                get {
                    return this.Get<int>("DimLinePoint");
                }
                set {
                    this["DimLinePoint"] = value;
                }
            }

            /// <summary>
            /// Rotation is stored as an int.
            /// </summary>
            public int Rotation {
                get {
                    return this.Get<int>("Rotation");
                }
                set {
                    this["Rotation"] = value;
                }
            }
        }

        public partial class ZWEnt_EllipseDataTable : ModelTable<ZWEnt_EllipseRow> {

            /// <summary>
            /// Creates the ZWEnt_Ellipse table.
            /// </summary>
            public ZWEnt_EllipseDataTable() : base("ZWEnt_Ellipse") {
            }

            /// <summary>
            /// Shell constructor with settings only.
            /// </summary>
            internal ZWEnt_EllipseDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Ten int columns, including MajorRadius, MinorRadius, both angles, both axes and the
            /// isEllipseOArc flag.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("CenterPoint", typeof(int));
                this.AddColumn("MajorRadius", typeof(int));
                this.AddColumn("MinorRadius", typeof(int));
                this.AddColumn("StartAngle", typeof(int));
                this.AddColumn("EndAngle", typeof(int));
                this.AddColumn("MajorAxis", typeof(int));
                this.AddColumn("MinorAxis", typeof(int));
                this.AddColumn("isEllipseOArc", typeof(int));
                // Keyed by part and entity; for example, (4, 2) can exist once.
                this.SetKey("PartID", "EntityID");
            }

            /// <summary>
            /// Detached row with DBNull in all ten columns.
            /// </summary>
            public ZWEnt_EllipseRow NewZWEnt_EllipseRow() {
                return ((ZWEnt_EllipseRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWEnt_EllipseRow(ZWEnt_EllipseRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for ellipse rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEnt_EllipseRow(builder);
            }
        }

        public partial class ZWEnt_EllipseRow : ModelRow {

            internal ZWEnt_EllipseRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            public int CenterPoint {
                get {
                    return this.Get<int>("CenterPoint");
                }
                set {
                    this["CenterPoint"] = value;
                }
            }

            /// <summary>
            /// MajorRadius and MinorRadius are int columns.
            /// </summary>
            public int MajorRadius {
                get {
                    return this.Get<int>("MajorRadius");
                }
                set {
                    this["MajorRadius"] = value;
                }
            }

            public int MinorRadius {
                get {
                    return this.Get<int>("MinorRadius");
                }
                set {
                    this["MinorRadius"] = value;
                }
            }

            public int StartAngle {
                get {
                    return this.Get<int>("StartAngle");
                }
                set {
                    this["StartAngle"] = value;
                }
            }

            public int EndAngle {
                get {
                    return this.Get<int>("EndAngle");
                }
                set {
                    this["EndAngle"] = value;
                }
            }

            /// <summary>
            /// MajorAxis and MinorAxis are single int columns each.
            /// </summary>
            public int MajorAxis {
                get {
                    return this.Get<int>("MajorAxis");
                }
                set {
                    this["MajorAxis"] = value;
                }
            }

            public int MinorAxis {
                get {
                    return this.Get<int>("MinorAxis");
                }
                set {
                    this["MinorAxis"] = value;
                }
            }

            /// <summary>
            /// isEllipseOArc is an int flag; this row class gives its values no meaning.
            /// </summary>
            public int isEllipseOArc {
                get {
                    return this.Get<int>("isEllipseOArc");
                }
                set {
                    this["isEllipseOArc"] = value;
                }
            }
        }

        public partial class ZWEnt_GroupDataTable : ModelTable<ZWEnt_GroupRow> {

            /// <summary>
            /// Creates the ZWEnt_Group table.
            /// </summary>
            public ZWEnt_GroupDataTable() : base("ZWEnt_Group") {
            }

            /// <summary>
            /// Shell constructor that adds no columns.
            /// </summary>
            internal ZWEnt_GroupDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Three int columns: PartID, EntityID and EntityListID.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("EntityListID", typeof(int));
                // Keyed by part and entity, so each group entity has one row naming one
                // EntityListID.
                this.SetKey("PartID", "EntityID");
            }

            /// <summary>
            /// New rows hold DBNull in all three columns.
            /// </summary>
            public ZWEnt_GroupRow NewZWEnt_GroupRow() {
                return ((ZWEnt_GroupRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWEnt_GroupRow(ZWEnt_GroupRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for group rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEnt_GroupRow(builder);
            }
        }

        public partial class ZWEnt_GroupRow : ModelRow {

            internal ZWEnt_GroupRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            /// <summary>
            /// EntityListID is an int; ZWEntityIdList has a column of the same name, which the set
            /// does not constrain against this one.
            /// </summary>
            public int EntityListID {
                get {
                    return this.Get<int>("EntityListID");
                }
                set {
                    this["EntityListID"] = value;
                }
            }
        }

        public partial class ZWEnt_HatchDataTable : ModelTable<ZWEnt_HatchRow> {

            /// <summary>
            /// Creates the ZWEnt_Hatch table.
            /// </summary>
            public ZWEnt_HatchDataTable() : base("ZWEnt_Hatch") {
            }

            /// <summary>
            /// Shell constructor with no hatch columns.
            /// </summary>
            internal ZWEnt_HatchDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Seven columns. PatternScale and PatternAngle are double; PatternName,
            /// PatternIsDoubled and InnerBoundaryCount are int.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("PatternName", typeof(int));
                this.AddColumn("PatternIsDoubled", typeof(int));
                this.AddColumn("PatternScale", typeof(double));
                this.AddColumn("PatternAngle", typeof(double));
                this.AddColumn("InnerBoundaryCount", typeof(int));
                // Keyed by part and entity.
                this.SetKey("PartID", "EntityID");
            }

            /// <summary>
            /// Detached row with DBNull in all seven columns.
            /// </summary>
            public ZWEnt_HatchRow NewZWEnt_HatchRow() {
                return ((ZWEnt_HatchRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWEnt_HatchRow(ZWEnt_HatchRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for hatch rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEnt_HatchRow(builder);
            }
        }

        public partial class ZWEnt_HatchRow : ModelRow {

            internal ZWEnt_HatchRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            /// <summary>
            /// PatternName holds an int, not the pattern's name text, and is read with
            /// Get&lt;int&gt;; CompPatternNameCombox maps such ints to list positions through
            /// GetSelectIndex.
            /// </summary>
            public int PatternName {
                get {
                    return this.Get<int>("PatternName");
                }
                set {
                    this["PatternName"] = value;
                }
            }

            /// <summary>
            /// PatternIsDoubled is an int flag.
            /// </summary>
            public int PatternIsDoubled {
                get {
                    return this.Get<int>("PatternIsDoubled");
                }
                set {
                    this["PatternIsDoubled"] = value;
                }
            }

            /// <summary>
            /// PatternScale is a double column.
            /// </summary>
            public double PatternScale {
                get {
                    return this.Get<double>("PatternScale");
                }
                set {
                    this["PatternScale"] = value;
                }
            }

            public double PatternAngle {
                get {
                    return this.Get<double>("PatternAngle");
                }
                set {
                    this["PatternAngle"] = value;
                }
            }

            /// <summary>
            /// InnerBoundaryCount is an int column; the row does not check it against any other
            /// rows.
            /// </summary>
            public int InnerBoundaryCount {
                get {
                    return this.Get<int>("InnerBoundaryCount");
                }
                set {
                    this["InnerBoundaryCount"] = value;
                }
            }
        }

        public partial class ZWEnt_LeaderDataTable : ModelTable<ZWEnt_LeaderRow> {

            /// <summary>
            /// Creates the ZWEnt_Leader table.
            /// </summary>
            public ZWEnt_LeaderDataTable() : base("ZWEnt_Leader") {
            }

            /// <summary>
            /// Shell constructor with settings only.
            /// </summary>
            internal ZWEnt_LeaderDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Six int columns: PointListID, LeaderType, AnnotationEntity and hasHookLine after the
            /// key.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("PointListID", typeof(int));
                this.AddColumn("LeaderType", typeof(int));
                this.AddColumn("AnnotationEntity", typeof(int));
                this.AddColumn("hasHookLine", typeof(int));
                // Keyed by part and entity.
                this.SetKey("PartID", "EntityID");
            }

            /// <summary>
            /// New rows hold DBNull in every column.
            /// </summary>
            public ZWEnt_LeaderRow NewZWEnt_LeaderRow() {
                return ((ZWEnt_LeaderRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWEnt_LeaderRow(ZWEnt_LeaderRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for leader rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEnt_LeaderRow(builder);
            }
        }

        public partial class ZWEnt_LeaderRow : ModelRow {

            internal ZWEnt_LeaderRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            public int PointListID {
                get {
                    return this.Get<int>("PointListID");
                }
                set {
                    this["PointListID"] = value;
                }
            }

            public int LeaderType {
                get {
                    return this.Get<int>("LeaderType");
                }
                set {
                    this["LeaderType"] = value;
                }
            }

            /// <summary>
            /// AnnotationEntity is an int column; it is not constrained against ZWPartEntities
            /// here.
            /// </summary>
            public int AnnotationEntity {
                get {
                    return this.Get<int>("AnnotationEntity");
                }
                set {
                    this["AnnotationEntity"] = value;
                }
            }

            /// <summary>
            /// hasHookLine is an int flag.
            /// </summary>
            public int hasHookLine {
                get {
                    return this.Get<int>("hasHookLine");
                }
                set {
                    this["hasHookLine"] = value;
                }
            }
        }

        public partial class ZWEnt_LineDataTable : ModelTable<ZWEnt_LineRow> {

            /// <summary>
            /// Creates the ZWEnt_Line table.
            /// </summary>
            public ZWEnt_LineDataTable() : base("ZWEnt_Line") {
            }

            /// <summary>
            /// Shell constructor that adds no columns.
            /// </summary>
            internal ZWEnt_LineDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Four int columns: PartID, EntityID, StartPoint and EndPoint.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("StartPoint", typeof(int));
                this.AddColumn("EndPoint", typeof(int));
                // Keyed by part and entity; two lines of one part need different EntityIDs, for
                // example (1, 1) and (1, 2).
                this.SetKey("PartID", "EntityID");
            }

            /// <summary>
            /// Detached row with DBNull in all four columns.
            /// </summary>
            public ZWEnt_LineRow NewZWEnt_LineRow() {
                return ((ZWEnt_LineRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWEnt_LineRow(ZWEnt_LineRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for line rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEnt_LineRow(builder);
            }
        }

        public partial class ZWEnt_LineRow : ModelRow {

            internal ZWEnt_LineRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            /// <summary>
            /// StartPoint and EndPoint are int columns read with Get&lt;int&gt;.
            /// </summary>
            public int StartPoint {
                get {
                    return this.Get<int>("StartPoint");
                }
                set {
                    this["StartPoint"] = value;
                }
            }

            public int EndPoint {
                get {
                    return this.Get<int>("EndPoint");
                }
                set {
                    this["EndPoint"] = value;
                }
            }
        }

        public partial class ZWEnt_MTextDataTable : ModelTable<ZWEnt_MTextRow> {

            /// <summary>
            /// Creates the ZWEnt_MText table.
            /// </summary>
            public ZWEnt_MTextDataTable() : base("ZWEnt_MText") {
            }

            /// <summary>
            /// Shell constructor with no text columns.
            /// </summary>
            internal ZWEnt_MTextDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Nineteen columns. Strings: TextString and the three str_ columns. Doubles: fTopTol,
            /// fBottomTol and LineSpacingFactor. The rest are int, including Height, Width,
            /// Rotation and TextStyleName.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("InsertionPoint", typeof(int));
                this.AddColumn("TextString", typeof(string));
                this.AddColumn("IsExpression", typeof(int));
                this.AddColumn("bHaveTolNo", typeof(int));
                this.AddColumn("str_DimTolNo", typeof(string));
                this.AddColumn("bHaveTolVal", typeof(int));
                this.AddColumn("fTopTol", typeof(double));
                this.AddColumn("fBottomTol", typeof(double));
                this.AddColumn("bHaveFollow", typeof(int));
                this.AddColumn("str_DimFollow", typeof(string));
                this.AddColumn("str_DimFront", typeof(string));
                this.AddColumn("Rotation", typeof(int));
                this.AddColumn("Height", typeof(int));
                this.AddColumn("Width", typeof(int));
                this.AddColumn("LineSpacingFactor", typeof(double));
                this.AddColumn("TextStyleName", typeof(int));
                this.AddColumn("AttachmentPoint", typeof(int));
                // Keyed by part and entity.
                this.SetKey("PartID", "EntityID");
            }

            /// <summary>
            /// New rows hold DBNull in all nineteen columns.
            /// </summary>
            public ZWEnt_MTextRow NewZWEnt_MTextRow() {
                return ((ZWEnt_MTextRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWEnt_MTextRow(ZWEnt_MTextRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for multiline text rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEnt_MTextRow(builder);
            }
        }

        public partial class ZWEnt_MTextRow : ModelRow {

            internal ZWEnt_MTextRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            /// <summary>
            /// InsertionPoint is an int column.
            /// </summary>
            public int InsertionPoint {
                get {
                    return this.Get<int>("InsertionPoint");
                }
                set {
                    this["InsertionPoint"] = value;
                }
            }

            public string TextString {
                get {
                    return this.Get<string>("TextString");
                }
                set {
                    this["TextString"] = value;
                }
            }

            /// <summary>
            /// IsExpression is an int flag, spelled here with a capital I, unlike isExpression in
            /// ZWEnt_DimCommonText.
            /// </summary>
            public int IsExpression {
                get {
                    return this.Get<int>("IsExpression");
                }
                set {
                    this["IsExpression"] = value;
                }
            }

            /// <summary>
            /// bHaveTolNo, bHaveTolVal and bHaveFollow are int flags paired with the tolerance and
            /// follow columns.
            /// </summary>
            public int bHaveTolNo {
                get {
                    return this.Get<int>("bHaveTolNo");
                }
                set {
                    this["bHaveTolNo"] = value;
                }
            }

            public string str_DimTolNo {
                get {
                    return this.Get<string>("str_DimTolNo");
                }
                set {
                    this["str_DimTolNo"] = value;
                }
            }

            public int bHaveTolVal {
                get {
                    return this.Get<int>("bHaveTolVal");
                }
                set {
                    this["bHaveTolVal"] = value;
                }
            }

            /// <summary>
            /// fTopTol and fBottomTol are double columns.
            /// </summary>
            public double fTopTol {
                get {
                    return this.Get<double>("fTopTol");
                }
                set {
                    this["fTopTol"] = value;
                }
            }

            public double fBottomTol {
                get {
                    return this.Get<double>("fBottomTol");
                }
                set {
                    this["fBottomTol"] = value;
                }
            }

            public int bHaveFollow {
                get {
                    return this.Get<int>("bHaveFollow");
                }
                set {
                    this["bHaveFollow"] = value;
                }
            }

            public string str_DimFollow {
                get {
                    return this.Get<string>("str_DimFollow");
                }
                set {
                    this["str_DimFollow"] = value;
                }
            }

            public string str_DimFront {
                get {
                    return this.Get<string>("str_DimFront");
                }
                set {
                    this["str_DimFront"] = value;
                }
            }

            /// <summary>
            /// Rotation, Height and Width are int columns here, while ZWEnt_DimCommonText keeps its
            /// rotation as double.
            /// </summary>
            public int Rotation {
                get {
                    return this.Get<int>("Rotation");
                }
                set {
                    this["Rotation"] = value;
                }
            }

            public int Height {
                get {
                    return this.Get<int>("Height");
                }
                set {
                    this["Height"] = value;
                }
            }

            public int Width {
                get {
                    return this.Get<int>("Width");
                }
                set {
                    this["Width"] = value;
                }
            }

            /// <summary>
            /// LineSpacingFactor is a double column.
            /// </summary>
            public double LineSpacingFactor {
                get {
                    return this.Get<double>("LineSpacingFactor");
                }
                set {
                    this["LineSpacingFactor"] = value;
                }
            }

            /// <summary>
            /// TextStyleName is an int, read with Get&lt;int&gt;; it is not the style's name text.
            /// </summary>
            public int TextStyleName {
                get {
                    return this.Get<int>("TextStyleName");
                }
                set {
                    this["TextStyleName"] = value;
                }
            }

            /// <summary>
            /// AttachmentPoint is an int column.
            /// </summary>
            public int AttachmentPoint {
                get {
                    return this.Get<int>("AttachmentPoint");
                }
                set {
                    this["AttachmentPoint"] = value;
                }
            }
        }

        public partial class ZWEnt_TextDataTable : ModelTable<ZWEnt_TextRow> {

            /// <summary>
            /// Creates the ZWEnt_Text table.
            /// </summary>
            public ZWEnt_TextDataTable() : base("ZWEnt_Text") {
            }

            /// <summary>
            /// Shell constructor with settings only.
            /// </summary>
            internal ZWEnt_TextDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Ten columns. TextString is a string and ScaleFactor is double; the other eight are
            /// int, including Height, Rotation and ObliqueAngle.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("InsertionPoint", typeof(int));
                this.AddColumn("TextString", typeof(string));
                this.AddColumn("IsExpression", typeof(int));
                this.AddColumn("Height", typeof(int));
                this.AddColumn("Rotation", typeof(int));
                this.AddColumn("ObliqueAngle", typeof(int));
                this.AddColumn("ScaleFactor", typeof(double));
                this.AddColumn("TextStyleName", typeof(int));
                // Keyed by part and entity.
                this.SetKey("PartID", "EntityID");
            }

            /// <summary>
            /// Detached row with DBNull in all ten columns.
            /// </summary>
            public ZWEnt_TextRow NewZWEnt_TextRow() {
                return ((ZWEnt_TextRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWEnt_TextRow(ZWEnt_TextRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for single-line text rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEnt_TextRow(builder);
            }
        }

        public partial class ZWEnt_TextRow : ModelRow {

            internal ZWEnt_TextRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            public int InsertionPoint {
                get {
                    return this.Get<int>("InsertionPoint");
                }
                set {
                    this["InsertionPoint"] = value;
                }
            }

            /// <summary>
            /// TextString throws on DBNull when read.
            /// </summary>
            public string TextString {
                get {
                    return this.Get<string>("TextString");
                }
                set {
                    this["TextString"] = value;
                }
            }

            public int IsExpression {
                get {
                    return this.Get<int>("IsExpression");
                }
                set {
                    this["IsExpression"] = value;
                }
            }

            public int Height {
                get {
                    return this.Get<int>("Height");
                }
                set {
                    this["Height"] = value;
                }
            }

            public int Rotation {
                get {
                    return this.Get<int>("Rotation");
                }
                set {
                    this["Rotation"] = value;
                }
            }

            /// <summary>
            /// ObliqueAngle is an int column.
            /// </summary>
            public int ObliqueAngle {
                get {
                    return this.Get<int>("ObliqueAngle");
                }
                set {
                    this["ObliqueAngle"] = value;
                }
            }

            /// <summary>
            /// ScaleFactor is a double column here, while ZWEnt_BlkRef stores a ScaleFactor as int.
            /// </summary>
            public double ScaleFactor {
                get {
                    return this.Get<double>("ScaleFactor");
                }
                set {
                    this["ScaleFactor"] = value;
                }
            }

            /// <summary>
            /// TextStyleName is an int, as in ZWEnt_MText.
            /// </summary>
            public int TextStyleName {
                get {
                    return this.Get<int>("TextStyleName");
                }
                set {
                    this["TextStyleName"] = value;
                }
            }
        }

        public partial class ZWEntBasePartDataTable : ModelTable<ZWEntBasePartRow> {

            /// <summary>
            /// Creates the ZWEntBasePart table.
            /// </summary>
            public ZWEntBasePartDataTable() : base("ZWEntBasePart") {
            }

            /// <summary>
            /// Shell constructor that adds no columns.
            /// </summary>
            internal ZWEntBasePartDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Eight int columns: RefPartID, BasePoint, Rotation, Scale, IsRegular and OutOption
            /// after the key.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("RefPartID", typeof(int));
                this.AddColumn("BasePoint", typeof(int));
                this.AddColumn("Rotation", typeof(int));
                this.AddColumn("Scale", typeof(int));
                this.AddColumn("IsRegular", typeof(int));
                this.AddColumn("OutOption", typeof(int));
                // Keyed by PartID and EntityID, so one part can hold several base-part entities
                // with different EntityIDs.
                this.SetKey("PartID", "EntityID");
            }

            /// <summary>
            /// New rows hold DBNull in all eight columns.
            /// </summary>
            public ZWEntBasePartRow NewZWEntBasePartRow() {
                return ((ZWEntBasePartRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWEntBasePartRow(ZWEntBasePartRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for base-part rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEntBasePartRow(builder);
            }
        }

        public partial class ZWEntBasePartRow : ModelRow {

            internal ZWEntBasePartRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            /// <summary>
            /// RefPartID is an int, stored separately from PartID; the key does not include it.
            /// </summary>
            public int RefPartID {
                get {
                    return this.Get<int>("RefPartID");
                }
                set {
                    this["RefPartID"] = value;
                }
            }

            public int BasePoint {
                get {
                    return this.Get<int>("BasePoint");
                }
                set {
                    this["BasePoint"] = value;
                }
            }

            public int Rotation {
                get {
                    return this.Get<int>("Rotation");
                }
                set {
                    this["Rotation"] = value;
                }
            }

            /// <summary>
            /// Scale is an int column, as in ZWParts.
            /// </summary>
            public int Scale {
                get {
                    return this.Get<int>("Scale");
                }
                set {
                    this["Scale"] = value;
                }
            }

            /// <summary>
            /// IsRegular is an int flag.
            /// </summary>
            public int IsRegular {
                get {
                    return this.Get<int>("IsRegular");
                }
                set {
                    this["IsRegular"] = value;
                }
            }

            /// <summary>
            /// OutOption is an int column that several tables in this set also carry.
            /// </summary>
            public int OutOption {
                get {
                    return this.Get<int>("OutOption");
                }
                set {
                    this["OutOption"] = value;
                }
            }
        }

        public partial class ZWEntBasePartInputParaDataTable : ModelTable<ZWEntBasePartInputParaRow> {

            /// <summary>
            /// Creates the ZWEntBasePartInputPara table.
            /// </summary>
            public ZWEntBasePartInputParaDataTable() : base("ZWEntBasePartInputPara") {
            }

            /// <summary>
            /// Shell constructor with settings only.
            /// </summary>
            internal ZWEntBasePartInputParaDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Five columns: four int columns, then TagStr as a string. ParaValue is an int here.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("ParaID", typeof(int));
                this.AddColumn("ParaValue", typeof(int));
                this.AddColumn("TagStr", typeof(string));
                // Three-column key, so each parameter of a base-part entity appears once. For
                // example, (1, 3, 2) and (1, 3, 4) coexist, while a second (1, 3, 2) throws.
                this.SetKey("PartID", "EntityID", "ParaID");
            }

            /// <summary>
            /// Detached row with DBNull in all five columns.
            /// </summary>
            public ZWEntBasePartInputParaRow NewZWEntBasePartInputParaRow() {
                return ((ZWEntBasePartInputParaRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the three-column key.
            /// </summary>
            public void AddZWEntBasePartInputParaRow(ZWEntBasePartInputParaRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for base-part parameter rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEntBasePartInputParaRow(builder);
            }
        }

        public partial class ZWEntBasePartInputParaRow : ModelRow {

            internal ZWEntBasePartInputParaRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            public int ParaID {
                get {
                    return this.Get<int>("ParaID");
                }
                set {
                    this["ParaID"] = value;
                }
            }

            /// <summary>
            /// ParaValue is read with Get&lt;int&gt;, so it holds whole numbers only.
            /// </summary>
            public int ParaValue {
                get {
                    return this.Get<int>("ParaValue");
                }
                set {
                    this["ParaValue"] = value;
                }
            }

            /// <summary>
            /// TagStr is a string column that throws on DBNull when read.
            /// </summary>
            public string TagStr {
                get {
                    return this.Get<string>("TagStr");
                }
                set {
                    this["TagStr"] = value;
                }
            }
        }

        public partial class ZWEntBasePartSelViewDataTable : ModelTable<ZWEntBasePartSelViewRow> {

            /// <summary>
            /// Creates the ZWEntBasePartSelView table.
            /// </summary>
            public ZWEntBasePartSelViewDataTable() : base("ZWEntBasePartSelView") {
            }

            /// <summary>
            /// Shell constructor that adds no columns.
            /// </summary>
            internal ZWEntBasePartSelViewDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Five columns: PartID, EntityID, SelViewID and BasePoint as int, and TagStr as a
            /// string.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("SelViewID", typeof(int));
                this.AddColumn("TagStr", typeof(string));
                this.AddColumn("BasePoint", typeof(int));
                // Keyed by part, entity and SelViewID, so one base-part entity can list several
                // views, each once.
                this.SetKey("PartID", "EntityID", "SelViewID");
            }

            /// <summary>
            /// New rows hold DBNull in all five columns.
            /// </summary>
            public ZWEntBasePartSelViewRow NewZWEntBasePartSelViewRow() {
                return ((ZWEntBasePartSelViewRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWEntBasePartSelViewRow(ZWEntBasePartSelViewRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for selected-view rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEntBasePartSelViewRow(builder);
            }
        }

        public partial class ZWEntBasePartSelViewRow : ModelRow {

            internal ZWEntBasePartSelViewRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            /// <summary>
            /// SelViewID is the third key column.
            /// </summary>
            public int SelViewID {
                get {
                    return this.Get<int>("SelViewID");
                }
                set {
                    this["SelViewID"] = value;
                }
            }

            public string TagStr {
                get {
                    return this.Get<string>("TagStr");
                }
                set {
                    this["TagStr"] = value;
                }
            }

            /// <summary>
            /// BasePoint is an int column outside the key.
            /// </summary>
            public int BasePoint {
                get {
                    return this.Get<int>("BasePoint");
                }
                set {
                    this["BasePoint"] = value;
                }
            }
        }

        public partial class ZWEntityIdListDataTable : ModelTable<ZWEntityIdListRow> {

            /// <summary>
            /// Creates the ZWEntityIdList table.
            /// </summary>
            public ZWEntityIdListDataTable() : base("ZWEntityIdList") {
            }

            /// <summary>
            /// Shell constructor with settings only.
            /// </summary>
            internal ZWEntityIdListDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Four int columns, and all four form the key.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("EntityListID", typeof(int));
                this.AddColumn("RefEntityIDs", typeof(int));
                // Because every column is in the key, a row is unique only as a whole: list 1 of
                // entity 5 can name RefEntityIDs 7 and 8, but naming 7 twice throws. The table has
                // no position column, so entries have no stored order.
                this.SetKey("PartID", "EntityID", "EntityListID", "RefEntityIDs");
            }

            /// <summary>
            /// Detached row with DBNull in all four columns, each of which must be set before the
            /// row is added.
            /// </summary>
            public ZWEntityIdListRow NewZWEntityIdListRow() {
                return ((ZWEntityIdListRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the four-column key.
            /// </summary>
            public void AddZWEntityIdListRow(ZWEntityIdListRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for entity ID list rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEntityIdListRow(builder);
            }
        }

        public partial class ZWEntityIdListRow : ModelRow {

            internal ZWEntityIdListRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            public int EntityListID {
                get {
                    return this.Get<int>("EntityListID");
                }
                set {
                    this["EntityListID"] = value;
                }
            }

            /// <summary>
            /// RefEntityIDs holds one int per row despite the plural name; a list is made of
            /// several rows.
            /// </summary>
            public int RefEntityIDs {
                get {
                    return this.Get<int>("RefEntityIDs");
                }
                set {
                    this["RefEntityIDs"] = value;
                }
            }
        }

        public partial class ZWEntityTypesDataTable : ModelTable<ZWEntityTypesRow> {

            /// <summary>
            /// Creates the ZWEntityTypes table.
            /// </summary>
            public ZWEntityTypesDataTable() : base("ZWEntityTypes") {
            }

            /// <summary>
            /// Shell constructor that adds no columns.
            /// </summary>
            internal ZWEntityTypesDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Five columns: EntityType and EntityLayer as int; Name, DisplayName and Description
            /// as strings.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("EntityType", typeof(int));
                this.AddColumn("Name", typeof(string));
                this.AddColumn("DisplayName", typeof(string));
                this.AddColumn("EntityLayer", typeof(int));
                this.AddColumn("Description", typeof(string));
                // Keyed by EntityType alone, with no PartID; each type code appears once in the
                // set.
                this.SetKey("EntityType");
            }

            /// <summary>
            /// New rows hold DBNull in all five columns.
            /// </summary>
            public ZWEntityTypesRow NewZWEntityTypesRow() {
                return ((ZWEntityTypesRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks that EntityType is unique.
            /// </summary>
            public void AddZWEntityTypesRow(ZWEntityTypesRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for entity type rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEntityTypesRow(builder);
            }
        }

        public partial class ZWEntityTypesRow : ModelRow {

            internal ZWEntityTypesRow(DataRowBuilder rb) : base(rb) {
            }

            /// <summary>
            /// EntityType is an int code. The EntityType enum in the controls project takes its
            /// values from EntityTypeEnum, for example zw_fw_polyline = Polyline2D.
            /// </summary>
            public int EntityType {
                get {
                    return this.Get<int>("EntityType");
                }
                set {
                    this["EntityType"] = value;
                }
            }

            public string Name {
                get {
                    return this.Get<string>("Name");
                }
                set {
                    this["Name"] = value;
                }
            }

            /// <summary>
            /// DisplayName and Name are separate string columns, and both throw on DBNull when
            /// read.
            /// </summary>
            public string DisplayName {
                get {
                    return this.Get<string>("DisplayName");
                }
                set {
                    this["DisplayName"] = value;
                }
            }

            /// <summary>
            /// EntityLayer is an int column.
            /// </summary>
            public int EntityLayer {
                get {
                    return this.Get<int>("EntityLayer");
                }
                set {
                    this["EntityLayer"] = value;
                }
            }

            public string Description {
                get {
                    return this.Get<string>("Description");
                }
                set {
                    this["Description"] = value;
                }
            }
        }

        public partial class ZWEntTrans_MirrorDataTable : ModelTable<ZWEntTrans_MirrorRow> {

            /// <summary>
            /// Creates the ZWEntTrans_Mirror table.
            /// </summary>
            public ZWEntTrans_MirrorDataTable() : base("ZWEntTrans_Mirror") {
            }

            /// <summary>
            /// Shell constructor with settings only.
            /// </summary>
            internal ZWEntTrans_MirrorDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Seven int columns: EntityListID, FromPoint, ToPoint, bEraseOld and OutOption after
            /// the key. The layout is the same as ZWEntTrans_Move.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("EntityListID", typeof(int));
                this.AddColumn("FromPoint", typeof(int));
                this.AddColumn("ToPoint", typeof(int));
                this.AddColumn("bEraseOld", typeof(int));
                this.AddColumn("OutOption", typeof(int));
                // Keyed by part and entity.
                this.SetKey("PartID", "EntityID");
            }

            /// <summary>
            /// New rows hold DBNull in all seven columns.
            /// </summary>
            public ZWEntTrans_MirrorRow NewZWEntTrans_MirrorRow() {
                return ((ZWEntTrans_MirrorRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWEntTrans_MirrorRow(ZWEntTrans_MirrorRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for mirror rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEntTrans_MirrorRow(builder);
            }
        }

        public partial class ZWEntTrans_MirrorRow : ModelRow {

            internal ZWEntTrans_MirrorRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            /// <summary>
            /// EntityListID is an int column.
            /// </summary>
            public int EntityListID {
                get {
                    return this.Get<int>("EntityListID");
                }
                set {
                    this["EntityListID"] = value;
                }
            }

            public int FromPoint {
                get {
                    return this.Get<int>("FromPoint");
                }
                set {
                    this["FromPoint"] = value;
                }
            }

            public int ToPoint {
                get {
                    return this.Get<int>("ToPoint");
                }
                set {
                    this["ToPoint"] = value;
                }
            }

            /// <summary>
            /// bEraseOld is an int flag, stored as a number and not as a bool.
            /// </summary>
            public int bEraseOld {
                get {
                    return this.Get<int>("bEraseOld");
                }
                set {
                    this["bEraseOld"] = value;
                }
            }

            public int OutOption {
                get {
                    return this.Get<int>("OutOption");
                }
                set {
                    this["OutOption"] = value;
                }
            }
        }

        public partial class ZWEntTrans_MoveDataTable : ModelTable<ZWEntTrans_MoveRow> {

            /// <summary>
            /// Creates the ZWEntTrans_Move table.
            /// </summary>
            public ZWEntTrans_MoveDataTable() : base("ZWEntTrans_Move") {
            }

            /// <summary>
            /// Shell constructor that adds no columns.
            /// </summary>
            internal ZWEntTrans_MoveDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// The same seven int columns as ZWEntTrans_Mirror, in the same order, kept in a
            /// separate table with its own key.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("EntityListID", typeof(int));
                this.AddColumn("FromPoint", typeof(int));
                this.AddColumn("ToPoint", typeof(int));
                this.AddColumn("bEraseOld", typeof(int));
                this.AddColumn("OutOption", typeof(int));
                // Keyed by part and entity; the same pair can also exist in the mirror table
                // without conflict.
                this.SetKey("PartID", "EntityID");
            }

            /// <summary>
            /// Detached row with DBNull in all seven columns.
            /// </summary>
            public ZWEntTrans_MoveRow NewZWEntTrans_MoveRow() {
                return ((ZWEntTrans_MoveRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWEntTrans_MoveRow(ZWEntTrans_MoveRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for move rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEntTrans_MoveRow(builder);
            }
        }

        public partial class ZWEntTrans_MoveRow : ModelRow {

            internal ZWEntTrans_MoveRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            public int EntityListID {
                get {
                    return this.Get<int>("EntityListID");
                }
                set {
                    this["EntityListID"] = value;
                }
            }

            /// <summary>
            /// FromPoint and ToPoint are int columns.
            /// </summary>
            public int FromPoint {
                get {
                    return this.Get<int>("FromPoint");
                }
                set {
                    this["FromPoint"] = value;
                }
            }

            public int ToPoint {
                get {
                    return this.Get<int>("ToPoint");
                }
                set {
                    this["ToPoint"] = value;
                }
            }

            public int bEraseOld {
                get {
                    return this.Get<int>("bEraseOld");
                }
                set {
                    this["bEraseOld"] = value;
                }
            }

            public int OutOption {
                get {
                    return this.Get<int>("OutOption");
                }
                set {
                    this["OutOption"] = value;
                }
            }
        }

        public partial class ZWEntTrans_PolarArrayDataTable : ModelTable<ZWEntTrans_PolarArrayRow> {

            /// <summary>
            /// Creates the ZWEntTrans_PolarArray table.
            /// </summary>
            public ZWEntTrans_PolarArrayDataTable() : base("ZWEntTrans_PolarArray") {
            }

            /// <summary>
            /// Shell constructor with settings only.
            /// </summary>
            internal ZWEntTrans_PolarArrayDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Nine int columns, including ItemNumber, SweepAngle and the isRoateEachItem flag.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("EntityListID", typeof(int));
                this.AddColumn("BasePoint", typeof(int));
                this.AddColumn("CenterPoint", typeof(int));
                this.AddColumn("ItemNumber", typeof(int));
                this.AddColumn("SweepAngle", typeof(int));
                this.AddColumn("isRoateEachItem", typeof(int));
                this.AddColumn("OutOption", typeof(int));
                // Keyed by part and entity.
                this.SetKey("PartID", "EntityID");
            }

            /// <summary>
            /// New rows hold DBNull in all nine columns.
            /// </summary>
            public ZWEntTrans_PolarArrayRow NewZWEntTrans_PolarArrayRow() {
                return ((ZWEntTrans_PolarArrayRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWEntTrans_PolarArrayRow(ZWEntTrans_PolarArrayRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for polar array rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEntTrans_PolarArrayRow(builder);
            }
        }

        public partial class ZWEntTrans_PolarArrayRow : ModelRow {

            internal ZWEntTrans_PolarArrayRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            public int EntityListID {
                get {
                    return this.Get<int>("EntityListID");
                }
                set {
                    this["EntityListID"] = value;
                }
            }

            public int BasePoint {
                get {
                    return this.Get<int>("BasePoint");
                }
                set {
                    this["BasePoint"] = value;
                }
            }

            public int CenterPoint {
                get {
                    return this.Get<int>("CenterPoint");
                }
                set {
                    this["CenterPoint"] = value;
                }
            }

            /// <summary>
            /// ItemNumber is an int column; the row does not check its range.
            /// </summary>
            public int ItemNumber {
                get {
                    return this.Get<int>("ItemNumber");
                }
                set {
                    this["ItemNumber"] = value;
                }
            }

            /// <summary>
            /// SweepAngle is stored as an int.
            /// </summary>
            public int SweepAngle {
                get {
                    return this.Get<int>("SweepAngle");
                }
                set {
                    this["SweepAngle"] = value;
                }
            }

            /// <summary>
            /// isRoateEachItem is an int flag; the property name repeats the column name exactly,
            /// and Get looks the column up by that string.
            /// </summary>
            public int isRoateEachItem {
                get {
                    return this.Get<int>("isRoateEachItem");
                }
                set {
                    this["isRoateEachItem"] = value;
                }
            }

            public int OutOption {
                get {
                    return this.Get<int>("OutOption");
                }
                set {
                    this["OutOption"] = value;
                }
            }
        }

        public partial class ZWEntTrans_RectArrayDataTable : ModelTable<ZWEntTrans_RectArrayRow> {

            /// <summary>
            /// Creates the ZWEntTrans_RectArray table.
            /// </summary>
            public ZWEntTrans_RectArrayDataTable() : base("ZWEntTrans_RectArray") {
            }

            /// <summary>
            /// Shell constructor that adds no columns.
            /// </summary>
            internal ZWEntTrans_RectArrayDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Nine int columns: counts, spacings, ArrayAngle and OutOption after EntityListID.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("EntityListID", typeof(int));
                this.AddColumn("RowNumber", typeof(int));
                this.AddColumn("ColumnNumber", typeof(int));
                this.AddColumn("RowSpace", typeof(int));
                this.AddColumn("ColumnSpace", typeof(int));
                this.AddColumn("ArrayAngle", typeof(int));
                this.AddColumn("OutOption", typeof(int));
                // Keyed by part and entity.
                this.SetKey("PartID", "EntityID");
            }

            /// <summary>
            /// Detached row with DBNull in all nine columns.
            /// </summary>
            public ZWEntTrans_RectArrayRow NewZWEntTrans_RectArrayRow() {
                return ((ZWEntTrans_RectArrayRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWEntTrans_RectArrayRow(ZWEntTrans_RectArrayRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for rectangular array rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEntTrans_RectArrayRow(builder);
            }
        }

        public partial class ZWEntTrans_RectArrayRow : ModelRow {

            internal ZWEntTrans_RectArrayRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            public int EntityListID {
                get {
                    return this.Get<int>("EntityListID");
                }
                set {
                    this["EntityListID"] = value;
                }
            }

            /// <summary>
            /// RowNumber and ColumnNumber are int columns with no range check here.
            /// </summary>
            public int RowNumber {
                get {
                    return this.Get<int>("RowNumber");
                }
                set {
                    this["RowNumber"] = value;
                }
            }

            public int ColumnNumber {
                get {
                    return this.Get<int>("ColumnNumber");
                }
                set {
                    this["ColumnNumber"] = value;
                }
            }

            /// <summary>
            /// RowSpace and ColumnSpace are int columns, so they hold whole numbers only.
            /// </summary>
            public int RowSpace {
                get {
                    return this.Get<int>("RowSpace");
                }
                set {
                    this["RowSpace"] = value;
                }
            }

            public int ColumnSpace {
                get {
                    return this.Get<int>("ColumnSpace");
                }
                set {
                    this["ColumnSpace"] = value;
                }
            }

            public int ArrayAngle {
                get {
                    return this.Get<int>("ArrayAngle");
                }
                set {
                    this["ArrayAngle"] = value;
                }
            }

            public int OutOption {
                get {
                    return this.Get<int>("OutOption");
                }
                set {
                    this["OutOption"] = value;
                }
            }
        }

        public partial class ZWEntTrans_RotateDataTable : ModelTable<ZWEntTrans_RotateRow> {

            /// <summary>
            /// Creates the ZWEntTrans_Rotate table.
            /// </summary>
            public ZWEntTrans_RotateDataTable() : base("ZWEntTrans_Rotate") {
            }

            /// <summary>
            /// Shell constructor with settings only.
            /// </summary>
            internal ZWEntTrans_RotateDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Seven int columns: EntityListID, BasePoint, Rotation, bEraseOld and OutOption after
            /// the key.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("EntityListID", typeof(int));
                this.AddColumn("BasePoint", typeof(int));
                this.AddColumn("Rotation", typeof(int));
                this.AddColumn("bEraseOld", typeof(int));
                this.AddColumn("OutOption", typeof(int));
                // Keyed by part and entity.
                this.SetKey("PartID", "EntityID");
            }

            /// <summary>
            /// New rows hold DBNull in all seven columns.
            /// </summary>
            public ZWEntTrans_RotateRow NewZWEntTrans_RotateRow() {
                return ((ZWEntTrans_RotateRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWEntTrans_RotateRow(ZWEntTrans_RotateRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for rotate rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWEntTrans_RotateRow(builder);
            }
        }

        public partial class ZWEntTrans_RotateRow : ModelRow {

            internal ZWEntTrans_RotateRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            public int EntityListID {
                get {
                    return this.Get<int>("EntityListID");
                }
                set {
                    this["EntityListID"] = value;
                }
            }

            public int BasePoint {
                get {
                    return this.Get<int>("BasePoint");
                }
                set {
                    this["BasePoint"] = value;
                }
            }

            /// <summary>
            /// Rotation is an int column.
            /// </summary>
            public int Rotation {
                get {
                    return this.Get<int>("Rotation");
                }
                set {
                    this["Rotation"] = value;
                }
            }

            public int bEraseOld {
                get {
                    return this.Get<int>("bEraseOld");
                }
                set {
                    this["bEraseOld"] = value;
                }
            }

            public int OutOption {
                get {
                    return this.Get<int>("OutOption");
                }
                set {
                    this["OutOption"] = value;
                }
            }
        }

        public partial class ZWLayerDataTable : ModelTable<ZWLayerRow> {

            /// <summary>
            /// Creates the ZWLayer table.
            /// </summary>
            public ZWLayerDataTable() : base("ZWLayer") {
            }

            /// <summary>
            /// Shell constructor that adds no columns.
            /// </summary>
            internal ZWLayerDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Three columns: LayerID as int, then Name and Description as strings.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("LayerID", typeof(int));
                this.AddColumn("Name", typeof(string));
                this.AddColumn("Description", typeof(string));
                // Keyed by LayerID alone, with no PartID.
                this.SetKey("LayerID");
            }

            /// <summary>
            /// Detached row with DBNull in all three columns.
            /// </summary>
            public ZWLayerRow NewZWLayerRow() {
                return ((ZWLayerRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks that LayerID is unique.
            /// </summary>
            public void AddZWLayerRow(ZWLayerRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for layer rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWLayerRow(builder);
            }
        }

        public partial class ZWLayerRow : ModelRow {

            internal ZWLayerRow(DataRowBuilder rb) : base(rb) {
            }

            /// <summary>
            /// LayerID is the key; ZWPartEntities also has a LayerID column, which the set does not
            /// constrain against this one.
            /// </summary>
            public int LayerID {
                get {
                    return this.Get<int>("LayerID");
                }
                set {
                    this["LayerID"] = value;
                }
            }

            public string Name {
                get {
                    return this.Get<string>("Name");
                }
                set {
                    this["Name"] = value;
                }
            }

            public string Description {
                get {
                    return this.Get<string>("Description");
                }
                set {
                    this["Description"] = value;
                }
            }
        }

        public partial class ZWParaValueDataTable : ModelTable<ZWParaValueRow> {

            /// <summary>
            /// Creates the ZWParaValue table.
            /// </summary>
            public ZWParaValueDataTable() : base("ZWParaValue") {
            }

            /// <summary>
            /// Shell constructor with settings only.
            /// </summary>
            internal ZWParaValueDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Five columns: PartID, ParaID and RowID as int, StrValue as a string and RealValue as
            /// double.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("ParaID", typeof(int));
                this.AddColumn("RowID", typeof(int));
                this.AddColumn("StrValue", typeof(string));
                this.AddColumn("RealValue", typeof(double));
                // The key order PartID, ParaID, RowID fixes the order of values that Rows.Find
                // expects in FindByPartIDParaIDRowID.
                this.SetKey("PartID", "ParaID", "RowID");
            }

            /// <summary>
            /// New rows hold DBNull in all five columns.
            /// </summary>
            public ZWParaValueRow NewZWParaValueRow() {
                return ((ZWParaValueRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the three-column key.
            /// </summary>
            public void AddZWParaValueRow(ZWParaValueRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Looks up the single row with this key through the primary key index. It returns null
            /// when no row matches, for example FindByPartIDParaIDRowID(1, 2, 9) when RowID 9 is
            /// absent.
            /// </summary>
            public ZWParaValueRow FindByPartIDParaIDRowID(int PartID, int ParaID, int RowID) {
                // The array order must follow SetKey: part, parameter, row. Swapping ParaID and
                // RowID would search for a different key.
                return ((ZWParaValueRow)(this.Rows.Find(new object[] {PartID, ParaID, RowID})));
            }

            /// <summary>
            /// Typed factory for parameter value rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWParaValueRow(builder);
            }
        }

        public partial class ZWParaValueRow : ModelRow {

            internal ZWParaValueRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int ParaID {
                get {
                    return this.Get<int>("ParaID");
                }
                set {
                    this["ParaID"] = value;
                }
            }

            /// <summary>
            /// RowID is the third key column, so one parameter has one value per row ID.
            /// </summary>
            public int RowID {
                get {
                    return this.Get<int>("RowID");
                }
                set {
                    this["RowID"] = value;
                }
            }

            /// <summary>
            /// StrValue and RealValue are separate columns, and each throws on DBNull when read;
            /// this table declares no Is...Null helpers for them.
            /// </summary>
            public string StrValue {
                get {
                    return this.Get<string>("StrValue");
                }
                set {
                    this["StrValue"] = value;
                }
            }

            public double RealValue {
                get {
                    return this.Get<double>("RealValue");
                }
                set {
                    this["RealValue"] = value;
                }
            }
        }

        public partial class ZWParaValueRestrictDataTable : ModelTable<ZWParaValueRestrictRow> {

            /// <summary>
            /// Creates the ZWParaValueRestrict table.
            /// </summary>
            public ZWParaValueRestrictDataTable() : base("ZWParaValueRestrict") {
            }

            /// <summary>
            /// Shell constructor that adds no columns.
            /// </summary>
            internal ZWParaValueRestrictDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Nine columns: six int, ParaStrValue as a string and ParaRealValue as double;
            /// Position is last.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("RowID", typeof(int));
                this.AddColumn("ParaID", typeof(int));
                this.AddColumn("RestrictValueID", typeof(int));
                this.AddColumn("FatherParaID", typeof(int));
                this.AddColumn("FaRestrictValueID", typeof(int));
                this.AddColumn("ParaStrValue", typeof(string));
                this.AddColumn("ParaRealValue", typeof(double));
                this.AddColumn("Position", typeof(int));
                // Five-column key whose order differs from the column order: PartID, RowID,
                // ParaID, FaRestrictValueID, RestrictValueID. FatherParaID and Position are not
                // part of it.
                this.SetKey("PartID", "RowID", "ParaID", "FaRestrictValueID", "RestrictValueID");
            }

            /// <summary>
            /// Detached row with DBNull in all nine columns, so all five key columns must be set
            /// before adding it.
            /// </summary>
            public ZWParaValueRestrictRow NewZWParaValueRestrictRow() {
                return ((ZWParaValueRestrictRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the five-column key.
            /// </summary>
            public void AddZWParaValueRestrictRow(ZWParaValueRestrictRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for restriction rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWParaValueRestrictRow(builder);
            }
        }

        public partial class ZWParaValueRestrictRow : ModelRow {

            internal ZWParaValueRestrictRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int RowID {
                get {
                    return this.Get<int>("RowID");
                }
                set {
                    this["RowID"] = value;
                }
            }

            public int ParaID {
                get {
                    return this.Get<int>("ParaID");
                }
                set {
                    this["ParaID"] = value;
                }
            }

            /// <summary>
            /// RestrictValueID is the last key column.
            /// </summary>
            public int RestrictValueID {
                get {
                    return this.Get<int>("RestrictValueID");
                }
                set {
                    this["RestrictValueID"] = value;
                }
            }

            /// <summary>
            /// FatherParaID is an int outside the key; reading it throws when it is DBNull.
            /// </summary>
            public int FatherParaID {
                get {
                    return this.Get<int>("FatherParaID");
                }
                set {
                    this["FatherParaID"] = value;
                }
            }

            /// <summary>
            /// FaRestrictValueID is part of the key, unlike FatherParaID.
            /// </summary>
            public int FaRestrictValueID {
                get {
                    return this.Get<int>("FaRestrictValueID");
                }
                set {
                    this["FaRestrictValueID"] = value;
                }
            }

            /// <summary>
            /// ParaStrValue may be DBNull; check IsParaStrValueNull first, because this getter
            /// throws on DBNull.
            /// </summary>
            public string ParaStrValue {
                get {
                    return this.Get<string>("ParaStrValue");
                }
                set {
                    this["ParaStrValue"] = value;
                }
            }

            /// <summary>
            /// ParaRealValue may likewise be DBNull; check IsParaRealValueNull before reading it.
            /// </summary>
            public double ParaRealValue {
                get {
                    return this.Get<double>("ParaRealValue");
                }
                set {
                    this["ParaRealValue"] = value;
                }
            }

            public int Position {
                get {
                    return this.Get<int>("Position");
                }
                set {
                    this["Position"] = value;
                }
            }

            /// <summary>
            /// Lets callers test for DBNull without triggering the StrongTypingException thrown by
            /// the getter.
            /// </summary>
            public bool IsParaStrValueNull() {
                return this.IsNull("ParaStrValue");
            }

            /// <summary>
            /// Stores DBNull, after which the ParaStrValue getter throws until a string is assigned
            /// again.
            /// </summary>
            public void SetParaStrValueNull() {
                this["ParaStrValue"] = DBNull.Value;
            }

            /// <summary>
            /// DBNull test for the double column.
            /// </summary>
            public bool IsParaRealValueNull() {
                return this.IsNull("ParaRealValue");
            }

            /// <summary>
            /// Clears ParaRealValue to DBNull.
            /// </summary>
            public void SetParaRealValueNull() {
                this["ParaRealValue"] = DBNull.Value;
            }
        }

        public partial class ZWPartDirectoryDataTable : ModelTable<ZWPartDirectoryRow> {

            /// <summary>
            /// Creates the ZWPartDirectory table.
            /// </summary>
            public ZWPartDirectoryDataTable() : base("ZWPartDirectory") {
            }

            /// <summary>
            /// Shell constructor with settings only, so it has no autoincrement ID or defaults.
            /// </summary>
            internal ZWPartDirectoryDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Six columns, with an autoincrement ID and two defaults. A fresh row has ID set,
            /// FatherID 0 and IsHide 0, while Name, Position and TagStr hold DBNull.
            /// </summary>
            protected override void InitClass() {
                // ID counts down from seed -1 by step -1: the first new row gets -1 and the next
                // gets -2. The negative step marks an ID that the database assigns, which an
                // insert reads back.
                this.AddColumn("ID", typeof(int), null, -1, -1);
                this.AddColumn("Name", typeof(string));
                // FatherID defaults to 0, so a directory added without a father reads back
                // FatherID 0.
                this.AddColumn("FatherID", typeof(int), 0);
                this.AddColumn("Position", typeof(int));
                this.AddColumn("TagStr", typeof(string));
                // IsHide defaults to 0.
                this.AddColumn("IsHide", typeof(int), 0);
                // The key is ID alone. The negative autoincrement keeps IDs of new rows apart from
                // loaded positive IDs, so adding them does not clash.
                this.SetKey("ID");
            }

            /// <summary>
            /// The row returned already carries its negative ID and both defaults.
            /// </summary>
            public ZWPartDirectoryRow NewZWPartDirectoryRow() {
                return ((ZWPartDirectoryRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks that ID is unique.
            /// </summary>
            public void AddZWPartDirectoryRow(ZWPartDirectoryRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for directory rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWPartDirectoryRow(builder);
            }
        }

        public partial class ZWPartDirectoryRow : ModelRow {

            internal ZWPartDirectoryRow(DataRowBuilder rb) : base(rb) {
            }

            /// <summary>
            /// On a new row, ID reads the negative autoincrement value; it does not throw.
            /// </summary>
            public int ID {
                get {
                    return this.Get<int>("ID");
                }
                set {
                    this["ID"] = value;
                }
            }

            public string Name {
                get {
                    return this.Get<string>("Name");
                }
                set {
                    this["Name"] = value;
                }
            }

            /// <summary>
            /// FatherID reads 0 unless set, because of its default.
            /// </summary>
            public int FatherID {
                get {
                    return this.Get<int>("FatherID");
                }
                set {
                    this["FatherID"] = value;
                }
            }

            public int Position {
                get {
                    return this.Get<int>("Position");
                }
                set {
                    this["Position"] = value;
                }
            }

            /// <summary>
            /// TagStr has no default, so reading it on a new row throws until it is set.
            /// </summary>
            public string TagStr {
                get {
                    return this.Get<string>("TagStr");
                }
                set {
                    this["TagStr"] = value;
                }
            }

            /// <summary>
            /// IsHide reads 0 by default.
            /// </summary>
            public int IsHide {
                get {
                    return this.Get<int>("IsHide");
                }
                set {
                    this["IsHide"] = value;
                }
            }
        }

        public partial class ZWPartEntitiesDataTable : ModelTable<ZWPartEntitiesRow> {

            /// <summary>
            /// Creates the ZWPartEntities table.
            /// </summary>
            public ZWPartEntitiesDataTable() : base("ZWPartEntities") {
            }

            /// <summary>
            /// Shell constructor that adds no columns.
            /// </summary>
            internal ZWPartEntitiesDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Twelve columns: EntityID autoincrements, Name, FilterExp and Description are
            /// strings, and the rest are int.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                // EntityID counts up from 1 by 1 across the whole table, not per part. Rows for
                // part 1 and part 2 created one after the other get EntityIDs 1 and 2.
                this.AddColumn("EntityID", typeof(int), null, 1, 1);
                this.AddColumn("Name", typeof(string));
                this.AddColumn("EntityType", typeof(int));
                this.AddColumn("Position", typeof(int));
                this.AddColumn("FilterExp", typeof(string));
                this.AddColumn("IsAssist", typeof(int));
                this.AddColumn("IsMatchProp", typeof(int));
                this.AddColumn("LayerID", typeof(int));
                this.AddColumn("Description", typeof(string));
                this.AddColumn("NodeID", typeof(int));
                this.AddColumn("EntityFlag", typeof(int));
                // Keyed by PartID and EntityID. Because EntityID is unique table-wide for new
                // rows, their keys differ even when PartID is the same.
                this.SetKey("PartID", "EntityID");
            }

            /// <summary>
            /// The new row gets the next EntityID; PartID and the other columns stay DBNull.
            /// </summary>
            public ZWPartEntitiesRow NewZWPartEntitiesRow() {
                return ((ZWPartEntitiesRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key; PartID must be set first.
            /// </summary>
            public void AddZWPartEntitiesRow(ZWPartEntitiesRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for part entity rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWPartEntitiesRow(builder);
            }
        }

        public partial class ZWPartEntitiesRow : ModelRow {

            internal ZWPartEntitiesRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            /// <summary>
            /// On a row from NewZWPartEntitiesRow, EntityID reads the autoincrement value and does
            /// not throw.
            /// </summary>
            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            public string Name {
                get {
                    return this.Get<string>("Name");
                }
                set {
                    this["Name"] = value;
                }
            }

            /// <summary>
            /// EntityType is an int code; the types table ZWEntityTypes is keyed by the same
            /// number.
            /// </summary>
            public int EntityType {
                get {
                    return this.Get<int>("EntityType");
                }
                set {
                    this["EntityType"] = value;
                }
            }

            public int Position {
                get {
                    return this.Get<int>("Position");
                }
                set {
                    this["Position"] = value;
                }
            }

            /// <summary>
            /// FilterExp is a string column that throws on DBNull when read.
            /// </summary>
            public string FilterExp {
                get {
                    return this.Get<string>("FilterExp");
                }
                set {
                    this["FilterExp"] = value;
                }
            }

            /// <summary>
            /// IsAssist and IsMatchProp are int flags.
            /// </summary>
            public int IsAssist {
                get {
                    return this.Get<int>("IsAssist");
                }
                set {
                    this["IsAssist"] = value;
                }
            }

            public int IsMatchProp {
                get {
                    return this.Get<int>("IsMatchProp");
                }
                set {
                    this["IsMatchProp"] = value;
                }
            }

            /// <summary>
            /// LayerID is an int outside the key.
            /// </summary>
            public int LayerID {
                get {
                    return this.Get<int>("LayerID");
                }
                set {
                    this["LayerID"] = value;
                }
            }

            public string Description {
                get {
                    return this.Get<string>("Description");
                }
                set {
                    this["Description"] = value;
                }
            }

            /// <summary>
            /// NodeID may be DBNull; check IsNodeIDNull before reading it.
            /// </summary>
            public int NodeID {
                get {
                    return this.Get<int>("NodeID");
                }
                set {
                    this["NodeID"] = value;
                }
            }

            /// <summary>
            /// EntityFlag is an int column.
            /// </summary>
            public int EntityFlag {
                get {
                    return this.Get<int>("EntityFlag");
                }
                set {
                    this["EntityFlag"] = value;
                }
            }

            /// <summary>
            /// DBNull test for NodeID that avoids the exception thrown by the getter.
            /// </summary>
            public bool IsNodeIDNull() {
                return this.IsNull("NodeID");
            }

            /// <summary>
            /// Stores DBNull in NodeID.
            /// </summary>
            public void SetNodeIDNull() {
                this["NodeID"] = DBNull.Value;
            }
        }

        public partial class ZWPartEntitiesTreeDataTable : ModelTable<ZWPartEntitiesTreeRow> {

            /// <summary>
            /// Creates the ZWPartEntitiesTree table.
            /// </summary>
            public ZWPartEntitiesTreeDataTable() : base("ZWPartEntitiesTree") {
            }

            /// <summary>
            /// Shell constructor with settings only.
            /// </summary>
            internal ZWPartEntitiesTreeDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Five columns: NodeID autoincrements from 1, NodeName is a string, and FatherNodeID
            /// and Position are int.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                // NodeID numbers new rows 1, 2, 3 across the table.
                this.AddColumn("NodeID", typeof(int), null, 1, 1);
                this.AddColumn("NodeName", typeof(string));
                this.AddColumn("FatherNodeID", typeof(int));
                this.AddColumn("Position", typeof(int));
                // Keyed by part and node.
                this.SetKey("PartID", "NodeID");
            }

            /// <summary>
            /// The new row gets the next NodeID, with FatherNodeID left DBNull.
            /// </summary>
            public ZWPartEntitiesTreeRow NewZWPartEntitiesTreeRow() {
                return ((ZWPartEntitiesTreeRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWPartEntitiesTreeRow(ZWPartEntitiesTreeRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for entity tree node rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWPartEntitiesTreeRow(builder);
            }
        }

        public partial class ZWPartEntitiesTreeRow : ModelRow {

            internal ZWPartEntitiesTreeRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int NodeID {
                get {
                    return this.Get<int>("NodeID");
                }
                set {
                    this["NodeID"] = value;
                }
            }

            public string NodeName {
                get {
                    return this.Get<string>("NodeName");
                }
                set {
                    this["NodeName"] = value;
                }
            }

            /// <summary>
            /// FatherNodeID may be DBNull, so check IsFatherNodeIDNull before reading it.
            /// </summary>
            public int FatherNodeID {
                get {
                    return this.Get<int>("FatherNodeID");
                }
                set {
                    this["FatherNodeID"] = value;
                }
            }

            public int Position {
                get {
                    return this.Get<int>("Position");
                }
                set {
                    this["Position"] = value;
                }
            }

            /// <summary>
            /// Tests FatherNodeID for DBNull without throwing.
            /// </summary>
            public bool IsFatherNodeIDNull() {
                return this.IsNull("FatherNodeID");
            }

            /// <summary>
            /// Stores DBNull in FatherNodeID.
            /// </summary>
            public void SetFatherNodeIDNull() {
                this["FatherNodeID"] = DBNull.Value;
            }
        }

        public partial class ZWPartGUIDsDataTable : ModelTable<ZWPartGUIDsRow> {

            /// <summary>
            /// Creates the ZWPartGUIDs table.
            /// </summary>
            public ZWPartGUIDsDataTable() : base("ZWPartGUIDs") {
            }

            /// <summary>
            /// Shell constructor that adds no columns.
            /// </summary>
            internal ZWPartGUIDsDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Nine columns, all int: an autoincrement ID, then DATA1 to DATA4 and GDATA1 to
            /// GDATA4.
            /// </summary>
            protected override void InitClass() {
                // Like ZWPartDirectory, ID counts down from -1: -1, -2, -3 for successive new
                // rows, marking IDs that the database assigns.
                this.AddColumn("ID", typeof(int), null, -1, -1);
                this.AddColumn("DATA1", typeof(int));
                this.AddColumn("DATA2", typeof(int));
                this.AddColumn("DATA3", typeof(int));
                this.AddColumn("DATA4", typeof(int));
                this.AddColumn("GDATA1", typeof(int));
                this.AddColumn("GDATA2", typeof(int));
                this.AddColumn("GDATA3", typeof(int));
                this.AddColumn("GDATA4", typeof(int));
                // Keyed by ID alone.
                this.SetKey("ID");
            }

            /// <summary>
            /// The new row has its negative ID set; the eight data columns hold DBNull.
            /// </summary>
            public ZWPartGUIDsRow NewZWPartGUIDsRow() {
                return ((ZWPartGUIDsRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks that ID is unique.
            /// </summary>
            public void AddZWPartGUIDsRow(ZWPartGUIDsRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for GUID rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWPartGUIDsRow(builder);
            }
        }

        public partial class ZWPartGUIDsRow : ModelRow {

            internal ZWPartGUIDsRow(DataRowBuilder rb) : base(rb) {
            }

            public int ID {
                get {
                    return this.Get<int>("ID");
                }
                set {
                    this["ID"] = value;
                }
            }

            /// <summary>
            /// DATA1 to DATA4 are separate int columns, each read with Get&lt;int&gt;.
            /// </summary>
            public int DATA1 {
                get {
                    return this.Get<int>("DATA1");
                }
                set {
                    this["DATA1"] = value;
                }
            }

            public int DATA2 {
                get {
                    return this.Get<int>("DATA2");
                }
                set {
                    this["DATA2"] = value;
                }
            }

            public int DATA3 {
                get {
                    return this.Get<int>("DATA3");
                }
                set {
                    this["DATA3"] = value;
                }
            }

            public int DATA4 {
                get {
                    return this.Get<int>("DATA4");
                }
                set {
                    this["DATA4"] = value;
                }
            }

            /// <summary>
            /// GDATA1 to GDATA4 are four more int columns, separate from DATA1 to DATA4.
            /// </summary>
            public int GDATA1 {
                get {
                    return this.Get<int>("GDATA1");
                }
                set {
                    this["GDATA1"] = value;
                }
            }

            public int GDATA2 {
                get {
                    return this.Get<int>("GDATA2");
                }
                set {
                    this["GDATA2"] = value;
                }
            }

            public int GDATA3 {
                get {
                    return this.Get<int>("GDATA3");
                }
                set {
                    this["GDATA3"] = value;
                }
            }

            public int GDATA4 {
                get {
                    return this.Get<int>("GDATA4");
                }
                set {
                    this["GDATA4"] = value;
                }
            }
        }

        public partial class ZWPartInformDataTable : ModelTable<ZWPartInformRow> {

            /// <summary>
            /// Creates the ZWPartInform table.
            /// </summary>
            public ZWPartInformDataTable() : base("ZWPartInform") {
            }

            /// <summary>
            /// Shell constructor with settings only.
            /// </summary>
            internal ZWPartInformDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Two columns: PartID as int and Name as a string.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("Name", typeof(string));
                // Keyed by PartID, so each part has at most one row.
                this.SetKey("PartID");
            }

            /// <summary>
            /// Detached row with DBNull in both columns.
            /// </summary>
            public ZWPartInformRow NewZWPartInformRow() {
                return ((ZWPartInformRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks that PartID is unique.
            /// </summary>
            public void AddZWPartInformRow(ZWPartInformRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for part information rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWPartInformRow(builder);
            }
        }

        public partial class ZWPartInformRow : ModelRow {

            internal ZWPartInformRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            /// <summary>
            /// Name throws on DBNull when read.
            /// </summary>
            public string Name {
                get {
                    return this.Get<string>("Name");
                }
                set {
                    this["Name"] = value;
                }
            }
        }

        public partial class ZWPartInputParasDataTable : ModelTable<ZWPartInputParasRow> {

            /// <summary>
            /// Creates the ZWPartInputParas table.
            /// </summary>
            public ZWPartInputParasDataTable() : base("ZWPartInputParas") {
            }

            /// <summary>
            /// Shell constructor that adds no columns.
            /// </summary>
            internal ZWPartInputParasDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Twelve columns: ParaID autoincrements, ParaName, StrValue, Description and TagStr
            /// are strings, RealValue is double, and the rest are int.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                // ParaID numbers new rows 1, 2, 3 table-wide; parameters of different parts still
                // get distinct numbers.
                this.AddColumn("ParaID", typeof(int), null, 1, 1);
                this.AddColumn("ParaName", typeof(string));
                this.AddColumn("ParaType", typeof(int));
                this.AddColumn("Position", typeof(int));
                this.AddColumn("Visible", typeof(int));
                this.AddColumn("IsKey", typeof(int));
                this.AddColumn("StrValue", typeof(string));
                this.AddColumn("RealValue", typeof(double));
                this.AddColumn("FatherParaID", typeof(int));
                this.AddColumn("Description", typeof(string));
                this.AddColumn("TagStr", typeof(string));
                // Keyed by part and parameter.
                this.SetKey("PartID", "ParaID");
            }

            /// <summary>
            /// The new row gets the next ParaID; everything else is DBNull.
            /// </summary>
            public ZWPartInputParasRow NewZWPartInputParasRow() {
                return ((ZWPartInputParasRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWPartInputParasRow(ZWPartInputParasRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for input parameter rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWPartInputParasRow(builder);
            }
        }

        public partial class ZWPartInputParasRow : ModelRow {

            internal ZWPartInputParasRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int ParaID {
                get {
                    return this.Get<int>("ParaID");
                }
                set {
                    this["ParaID"] = value;
                }
            }

            public string ParaName {
                get {
                    return this.Get<string>("ParaName");
                }
                set {
                    this["ParaName"] = value;
                }
            }

            /// <summary>
            /// ParaType is an int code; EditCtrlType names 0 as Double and 1 as String.
            /// </summary>
            public int ParaType {
                get {
                    return this.Get<int>("ParaType");
                }
                set {
                    this["ParaType"] = value;
                }
            }

            public int Position {
                get {
                    return this.Get<int>("Position");
                }
                set {
                    this["Position"] = value;
                }
            }

            /// <summary>
            /// Visible and IsKey are int flags.
            /// </summary>
            public int Visible {
                get {
                    return this.Get<int>("Visible");
                }
                set {
                    this["Visible"] = value;
                }
            }

            public int IsKey {
                get {
                    return this.Get<int>("IsKey");
                }
                set {
                    this["IsKey"] = value;
                }
            }

            /// <summary>
            /// StrValue and RealValue are both present on every row; the row class does not pick
            /// one by ParaType.
            /// </summary>
            public string StrValue {
                get {
                    return this.Get<string>("StrValue");
                }
                set {
                    this["StrValue"] = value;
                }
            }

            public double RealValue {
                get {
                    return this.Get<double>("RealValue");
                }
                set {
                    this["RealValue"] = value;
                }
            }

            /// <summary>
            /// FatherParaID may be DBNull, so check IsFatherParaIDNull before reading it.
            /// </summary>
            public int FatherParaID {
                get {
                    return this.Get<int>("FatherParaID");
                }
                set {
                    this["FatherParaID"] = value;
                }
            }

            public string Description {
                get {
                    return this.Get<string>("Description");
                }
                set {
                    this["Description"] = value;
                }
            }

            public string TagStr {
                get {
                    return this.Get<string>("TagStr");
                }
                set {
                    this["TagStr"] = value;
                }
            }

            /// <summary>
            /// Tests FatherParaID for DBNull without throwing.
            /// </summary>
            public bool IsFatherParaIDNull() {
                return this.IsNull("FatherParaID");
            }

            /// <summary>
            /// Stores DBNull in FatherParaID.
            /// </summary>
            public void SetFatherParaIDNull() {
                this["FatherParaID"] = DBNull.Value;
            }
        }

        public partial class ZWPartPointIdListDataTable : ModelTable<ZWPartPointIdListRow> {

            /// <summary>
            /// Creates the ZWPartPointIdList table.
            /// </summary>
            public ZWPartPointIdListDataTable() : base("ZWPartPointIdList") {
            }

            /// <summary>
            /// Shell constructor with settings only.
            /// </summary>
            internal ZWPartPointIdListDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Five int columns: PartID, EntityID, PointListID, PointID and Position.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                this.AddColumn("PointListID", typeof(int));
                this.AddColumn("PointID", typeof(int));
                this.AddColumn("Position", typeof(int));
                // The key includes Position but not PointID. A list may name the same point at
                // positions 0 and 1, but two points cannot share one position in the same list.
                this.SetKey("PartID", "EntityID", "PointListID", "Position");
            }

            /// <summary>
            /// Detached row with DBNull in all five columns.
            /// </summary>
            public ZWPartPointIdListRow NewZWPartPointIdListRow() {
                return ((ZWPartPointIdListRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the four-column key.
            /// </summary>
            public void AddZWPartPointIdListRow(ZWPartPointIdListRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for point list rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWPartPointIdListRow(builder);
            }
        }

        public partial class ZWPartPointIdListRow : ModelRow {

            internal ZWPartPointIdListRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }

            public int PointListID {
                get {
                    return this.Get<int>("PointListID");
                }
                set {
                    this["PointListID"] = value;
                }
            }

            /// <summary>
            /// PointID is outside the key, so changing it does not re-check uniqueness.
            /// </summary>
            public int PointID {
                get {
                    return this.Get<int>("PointID");
                }
                set {
                    this["PointID"] = value;
                }
            }

            /// <summary>
            /// Position is the last key column; setting it on an attached row to a position already
            /// used in the list throws.
            /// </summary>
            public int Position {
                get {
                    return this.Get<int>("Position");
                }
                set {
                    this["Position"] = value;
                }
            }
        }

        public partial class ZWPartPointsDataTable : ModelTable<ZWPartPointsRow> {

            /// <summary>
            /// Creates the ZWPartPoints table.
            /// </summary>
            public ZWPartPointsDataTable() : base("ZWPartPoints") {
            }

            /// <summary>
            /// Shell constructor that adds no columns.
            /// </summary>
            internal ZWPartPointsDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Thirteen columns: PointID autoincrements, the ParaExp columns, Name, Description and
            /// TagStr are strings, and the rest are int.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                // PointID counts 1, 2, 3 table-wide for new rows.
                this.AddColumn("PointID", typeof(int), null, 1, 1);
                this.AddColumn("Name", typeof(string));
                this.AddColumn("PointType", typeof(int));
                this.AddColumn("PXParaExp", typeof(string));
                this.AddColumn("PYParaExp", typeof(string));
                this.AddColumn("PZParaExp", typeof(string));
                this.AddColumn("Position", typeof(int));
                this.AddColumn("Description", typeof(string));
                this.AddColumn("TagStr", typeof(string));
                this.AddColumn("NodeID", typeof(int));
                this.AddColumn("PTParaExp", typeof(string));
                this.AddColumn("CalculateSortID", typeof(int));
                // Keyed by part and point.
                this.SetKey("PartID", "PointID");
            }

            /// <summary>
            /// The new row gets the next PointID, with the other columns DBNull.
            /// </summary>
            public ZWPartPointsRow NewZWPartPointsRow() {
                return ((ZWPartPointsRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWPartPointsRow(ZWPartPointsRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for point rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWPartPointsRow(builder);
            }
        }

        public partial class ZWPartPointsRow : ModelRow {

            internal ZWPartPointsRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            /// <summary>
            /// PointID is what CompPointsTreeviewCombox compares against its point filter and
            /// returns from GetPointId.
            /// </summary>
            public int PointID {
                get {
                    return this.Get<int>("PointID");
                }
                set {
                    this["PointID"] = value;
                }
            }

            /// <summary>
            /// Name is shown as the node text in the point tree; reading DBNull here throws.
            /// </summary>
            public string Name {
                get {
                    return this.Get<string>("Name");
                }
                set {
                    this["Name"] = value;
                }
            }

            public int PointType {
                get {
                    return this.Get<int>("PointType");
                }
                set {
                    this["PointType"] = value;
                }
            }

            /// <summary>
            /// PXParaExp, PYParaExp and PZParaExp are three string columns, plus PTParaExp further
            /// down.
            /// </summary>
            public string PXParaExp {
                get {
                    return this.Get<string>("PXParaExp");
                }
                set {
                    this["PXParaExp"] = value;
                }
            }

            public string PYParaExp {
                get {
                    return this.Get<string>("PYParaExp");
                }
                set {
                    this["PYParaExp"] = value;
                }
            }

            public string PZParaExp {
                get {
                    return this.Get<string>("PZParaExp");
                }
                set {
                    this["PZParaExp"] = value;
                }
            }

            public int Position {
                get {
                    return this.Get<int>("Position");
                }
                set {
                    this["Position"] = value;
                }
            }

            public string Description {
                get {
                    return this.Get<string>("Description");
                }
                set {
                    this["Description"] = value;
                }
            }

            public string TagStr {
                get {
                    return this.Get<string>("TagStr");
                }
                set {
                    this["TagStr"] = value;
                }
            }

            /// <summary>
            /// NodeID may be DBNull. FillPoints checks IsNodeIDNull first and puts such points
            /// under the root node.
            /// </summary>
            public int NodeID {
                get {
                    return this.Get<int>("NodeID");
                }
                set {
                    this["NodeID"] = value;
                }
            }

            public string PTParaExp {
                get {
                    return this.Get<string>("PTParaExp");
                }
                set {
                    this["PTParaExp"] = value;
                }
            }

            /// <summary>
            /// CalculateSortID is an int column.
            /// </summary>
            public int CalculateSortID {
                get {
                    return this.Get<int>("CalculateSortID");
                }
                set {
                    this["CalculateSortID"] = value;
                }
            }

            /// <summary>
            /// Tests NodeID for DBNull without throwing.
            /// </summary>
            public bool IsNodeIDNull() {
                return this.IsNull("NodeID");
            }

            /// <summary>
            /// Stores DBNull in NodeID, after which FillPoints places the point under the root.
            /// </summary>
            public void SetNodeIDNull() {
                this["NodeID"] = DBNull.Value;
            }
        }

        public partial class ZWPartPointsTreeDataTable : ModelTable<ZWPartPointsTreeRow> {

            /// <summary>
            /// Creates the ZWPartPointsTree table, the directory table that FillPoints reads.
            /// </summary>
            public ZWPartPointsTreeDataTable() : base("ZWPartPointsTree") {
            }

            /// <summary>
            /// Shell constructor with settings only.
            /// </summary>
            internal ZWPartPointsTreeDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Five columns: NodeID autoincrements, NodeName is a string, and FatherNodeID and
            /// Position are int.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                // NodeID numbers new rows 1, 2, 3 table-wide, starting at 1, so 0 is not produced
                // for new rows.
                this.AddColumn("NodeID", typeof(int), null, 1, 1);
                this.AddColumn("NodeName", typeof(string));
                this.AddColumn("FatherNodeID", typeof(int));
                this.AddColumn("Position", typeof(int));
                // Keyed by part and node.
                this.SetKey("PartID", "NodeID");
            }

            /// <summary>
            /// The new row gets the next NodeID, with FatherNodeID DBNull.
            /// </summary>
            public ZWPartPointsTreeRow NewZWPartPointsTreeRow() {
                return ((ZWPartPointsTreeRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWPartPointsTreeRow(ZWPartPointsTreeRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for point directory rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWPartPointsTreeRow(builder);
            }
        }

        public partial class ZWPartPointsTreeRow : ModelRow {

            internal ZWPartPointsTreeRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            /// <summary>
            /// FillPoints keys its directory dictionary by this NodeID.
            /// </summary>
            public int NodeID {
                get {
                    return this.Get<int>("NodeID");
                }
                set {
                    this["NodeID"] = value;
                }
            }

            /// <summary>
            /// NodeName becomes the directory node's text.
            /// </summary>
            public string NodeName {
                get {
                    return this.Get<string>("NodeName");
                }
                set {
                    this["NodeName"] = value;
                }
            }

            /// <summary>
            /// FatherNodeID may be DBNull. FillPoints treats DBNull, 0 or an unknown ID as top
            /// level, so a directory with father 9 where no node 9 exists lands under the root.
            /// </summary>
            public int FatherNodeID {
                get {
                    return this.Get<int>("FatherNodeID");
                }
                set {
                    this["FatherNodeID"] = value;
                }
            }

            public int Position {
                get {
                    return this.Get<int>("Position");
                }
                set {
                    this["Position"] = value;
                }
            }

            /// <summary>
            /// Tests FatherNodeID for DBNull without throwing.
            /// </summary>
            public bool IsFatherNodeIDNull() {
                return this.IsNull("FatherNodeID");
            }

            /// <summary>
            /// Stores DBNull in FatherNodeID, which makes the directory top level in FillPoints.
            /// </summary>
            public void SetFatherNodeIDNull() {
                this["FatherNodeID"] = DBNull.Value;
            }
        }

        public partial class ZWPartPrptysDataTable : ModelTable<ZWPartPrptysRow> {

            /// <summary>
            /// Creates the ZWPartPrptys table.
            /// </summary>
            public ZWPartPrptysDataTable() : base("ZWPartPrptys") {
            }

            /// <summary>
            /// Shell constructor that adds no columns and no read-only flag.
            /// </summary>
            internal ZWPartPrptysDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Five columns: PartID, PropertyID and IsExpression as int, and Value and PropertyName
            /// as strings.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("PropertyID", typeof(int));
                this.AddColumn("Value", typeof(string));
                this.AddColumn("IsExpression", typeof(int));
                // PropertyName is the read-only joined column. A detached row from
                // NewZWPartPrptysRow can still have it set, but once the row is in the table,
                // assigning it throws ReadOnlyException.
                this.AddColumn("PropertyName", typeof(string), readOnly: true);
                // Keyed by part and property.
                this.SetKey("PartID", "PropertyID");
            }

            /// <summary>
            /// Detached row with DBNull in all five columns.
            /// </summary>
            public ZWPartPrptysRow NewZWPartPrptysRow() {
                return ((ZWPartPrptysRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWPartPrptysRow(ZWPartPrptysRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for part property rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWPartPrptysRow(builder);
            }
        }

        public partial class ZWPartPrptysRow : ModelRow {

            internal ZWPartPrptysRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int PropertyID {
                get {
                    return this.Get<int>("PropertyID");
                }
                set {
                    this["PropertyID"] = value;
                }
            }

            /// <summary>
            /// Value is a string column.
            /// </summary>
            public string Value {
                get {
                    return this.Get<string>("Value");
                }
                set {
                    this["Value"] = value;
                }
            }

            public int IsExpression {
                get {
                    return this.Get<int>("IsExpression");
                }
                set {
                    this["IsExpression"] = value;
                }
            }

            /// <summary>
            /// The setter below goes through the indexer and so hits the read-only rule of this
            /// column once the row is in the table.
            /// </summary>
            public string PropertyName {
                get {
                    return this.Get<string>("PropertyName");
                }
                set {
                    this["PropertyName"] = value;
                }
            }
        }

        public partial class ZWPartsDataTable : ModelTable<ZWPartsRow> {

            /// <summary>
            /// Creates the ZWParts table.
            /// </summary>
            public ZWPartsDataTable() : base("ZWParts") {
            }

            /// <summary>
            /// Shell constructor with settings only, so it has neither the defaults nor the key.
            /// </summary>
            internal ZWPartsDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Fourteen columns. Name and TagStr are strings, PartPic is byte[], and the rest are
            /// int. IsHide and IsReadOnly default to 0, and PartID has no autoincrement.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("Name", typeof(string));
                this.AddColumn("DirectoryID", typeof(int));
                this.AddColumn("Position", typeof(int));
                this.AddColumn("PartType", typeof(int));
                this.AddColumn("BasePoint", typeof(int));
                this.AddColumn("Rotation", typeof(int));
                this.AddColumn("Scale", typeof(int));
                this.AddColumn("PartPic", typeof(byte[]));
                this.AddColumn("TagStr", typeof(string));
                this.AddColumn("TagLong", typeof(int));
                this.AddColumn("OutOption", typeof(int));
                // IsHide defaults to 0.
                this.AddColumn("IsHide", typeof(int), 0);
                // IsReadOnly defaults to 0.
                this.AddColumn("IsReadOnly", typeof(int), 0);
                // Keyed by PartID alone, and PartID must be assigned before adding because it is
                // not autoincrement.
                this.SetKey("PartID");
            }

            /// <summary>
            /// The new row reads IsHide 0 and IsReadOnly 0 at once; all other columns are DBNull.
            /// </summary>
            public ZWPartsRow NewZWPartsRow() {
                return ((ZWPartsRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks that PartID is unique.
            /// </summary>
            public void AddZWPartsRow(ZWPartsRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for part rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWPartsRow(builder);
            }
        }

        public partial class ZWPartsRow : ModelRow {

            internal ZWPartsRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public string Name {
                get {
                    return this.Get<string>("Name");
                }
                set {
                    this["Name"] = value;
                }
            }

            /// <summary>
            /// DirectoryID is an int, and no relation to ZWPartDirectory is declared in this file.
            /// </summary>
            public int DirectoryID {
                get {
                    return this.Get<int>("DirectoryID");
                }
                set {
                    this["DirectoryID"] = value;
                }
            }

            public int Position {
                get {
                    return this.Get<int>("Position");
                }
                set {
                    this["Position"] = value;
                }
            }

            public int PartType {
                get {
                    return this.Get<int>("PartType");
                }
                set {
                    this["PartType"] = value;
                }
            }

            public int BasePoint {
                get {
                    return this.Get<int>("BasePoint");
                }
                set {
                    this["BasePoint"] = value;
                }
            }

            public int Rotation {
                get {
                    return this.Get<int>("Rotation");
                }
                set {
                    this["Rotation"] = value;
                }
            }

            public int Scale {
                get {
                    return this.Get<int>("Scale");
                }
                set {
                    this["Scale"] = value;
                }
            }

            /// <summary>
            /// PartPic is byte[] and throws on DBNull; test row.IsNull("PartPic") first.
            /// </summary>
            public byte[] PartPic {
                get {
                    return this.Get<byte[]>("PartPic");
                }
                set {
                    this["PartPic"] = value;
                }
            }

            public string TagStr {
                get {
                    return this.Get<string>("TagStr");
                }
                set {
                    this["TagStr"] = value;
                }
            }

            /// <summary>
            /// TagLong is an int column despite its name.
            /// </summary>
            public int TagLong {
                get {
                    return this.Get<int>("TagLong");
                }
                set {
                    this["TagLong"] = value;
                }
            }

            public int OutOption {
                get {
                    return this.Get<int>("OutOption");
                }
                set {
                    this["OutOption"] = value;
                }
            }

            /// <summary>
            /// IsHide reads 0 unless set.
            /// </summary>
            public int IsHide {
                get {
                    return this.Get<int>("IsHide");
                }
                set {
                    this["IsHide"] = value;
                }
            }

            /// <summary>
            /// IsReadOnly reads 0 unless set.
            /// </summary>
            public int IsReadOnly {
                get {
                    return this.Get<int>("IsReadOnly");
                }
                set {
                    this["IsReadOnly"] = value;
                }
            }
        }

        public partial class ZWPartScriptsDataTable : ModelTable<ZWPartScriptsRow> {

            /// <summary>
            /// Creates the ZWPartScripts table.
            /// </summary>
            public ZWPartScriptsDataTable() : base("ZWPartScripts") {
            }

            /// <summary>
            /// Shell constructor that adds no columns.
            /// </summary>
            internal ZWPartScriptsDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Two columns: PartID as int and VbScripts as a string.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("VbScripts", typeof(string));
                // Keyed by PartID, so one script text is stored per part.
                this.SetKey("PartID");
            }

            /// <summary>
            /// Detached row with DBNull in both columns.
            /// </summary>
            public ZWPartScriptsRow NewZWPartScriptsRow() {
                return ((ZWPartScriptsRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks that PartID is unique.
            /// </summary>
            public void AddZWPartScriptsRow(ZWPartScriptsRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for script rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWPartScriptsRow(builder);
            }
        }

        public partial class ZWPartScriptsRow : ModelRow {

            internal ZWPartScriptsRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            /// <summary>
            /// VbScripts holds a whole text in one string column; there is no length limit set
            /// here.
            /// </summary>
            public string VbScripts {
                get {
                    return this.Get<string>("VbScripts");
                }
                set {
                    this["VbScripts"] = value;
                }
            }
        }

        public partial class ZWPartSParasTreeDataTable : ModelTable<ZWPartSParasTreeRow> {

            /// <summary>
            /// Creates the ZWPartSParasTree table.
            /// </summary>
            public ZWPartSParasTreeDataTable() : base("ZWPartSParasTree") {
            }

            /// <summary>
            /// Shell constructor with settings only.
            /// </summary>
            internal ZWPartSParasTreeDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Same five columns as the points tree table: NodeID autoincrements from 1, and
            /// FatherNodeID may be DBNull.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                // NodeID numbers new rows 1, 2, 3 table-wide.
                this.AddColumn("NodeID", typeof(int), null, 1, 1);
                this.AddColumn("NodeName", typeof(string));
                this.AddColumn("FatherNodeID", typeof(int));
                this.AddColumn("Position", typeof(int));
                // Keyed by part and node.
                this.SetKey("PartID", "NodeID");
            }

            /// <summary>
            /// The new row gets the next NodeID.
            /// </summary>
            public ZWPartSParasTreeRow NewZWPartSParasTreeRow() {
                return ((ZWPartSParasTreeRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWPartSParasTreeRow(ZWPartSParasTreeRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for structure parameter tree rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWPartSParasTreeRow(builder);
            }
        }

        public partial class ZWPartSParasTreeRow : ModelRow {

            internal ZWPartSParasTreeRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int NodeID {
                get {
                    return this.Get<int>("NodeID");
                }
                set {
                    this["NodeID"] = value;
                }
            }

            public string NodeName {
                get {
                    return this.Get<string>("NodeName");
                }
                set {
                    this["NodeName"] = value;
                }
            }

            /// <summary>
            /// FatherNodeID throws on DBNull when read, so check IsFatherNodeIDNull first.
            /// </summary>
            public int FatherNodeID {
                get {
                    return this.Get<int>("FatherNodeID");
                }
                set {
                    this["FatherNodeID"] = value;
                }
            }

            public int Position {
                get {
                    return this.Get<int>("Position");
                }
                set {
                    this["Position"] = value;
                }
            }

            /// <summary>
            /// Tests FatherNodeID for DBNull without throwing.
            /// </summary>
            public bool IsFatherNodeIDNull() {
                return this.IsNull("FatherNodeID");
            }

            /// <summary>
            /// Stores DBNull in FatherNodeID.
            /// </summary>
            public void SetFatherNodeIDNull() {
                this["FatherNodeID"] = DBNull.Value;
            }
        }

        public partial class ZWPartStructureParasDataTable : ModelTable<ZWPartStructureParasRow> {

            /// <summary>
            /// Creates the ZWPartStructureParas table.
            /// </summary>
            public ZWPartStructureParasDataTable() : base("ZWPartStructureParas") {
            }

            /// <summary>
            /// Shell constructor that adds no columns.
            /// </summary>
            internal ZWPartStructureParasDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Eleven columns: StructureID autoincrements, Name, Expression, Description and TagStr
            /// are strings, and the rest are int.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                // StructureID numbers new rows 1, 2, 3 table-wide.
                this.AddColumn("StructureID", typeof(int), null, 1, 1);
                this.AddColumn("Name", typeof(string));
                this.AddColumn("Expression", typeof(string));
                this.AddColumn("Position", typeof(int));
                this.AddColumn("Visible", typeof(int));
                this.AddColumn("IsExpression", typeof(int));
                this.AddColumn("Description", typeof(string));
                this.AddColumn("TagStr", typeof(string));
                this.AddColumn("NodeID", typeof(int));
                this.AddColumn("CalculateSortID", typeof(int));
                // Keyed by part and structure parameter.
                this.SetKey("PartID", "StructureID");
            }

            /// <summary>
            /// The new row gets the next StructureID; Name and NodeID start as DBNull.
            /// </summary>
            public ZWPartStructureParasRow NewZWPartStructureParasRow() {
                return ((ZWPartStructureParasRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWPartStructureParasRow(ZWPartStructureParasRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for structure parameter rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWPartStructureParasRow(builder);
            }
        }

        public partial class ZWPartStructureParasRow : ModelRow {

            internal ZWPartStructureParasRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int StructureID {
                get {
                    return this.Get<int>("StructureID");
                }
                set {
                    this["StructureID"] = value;
                }
            }

            /// <summary>
            /// Name may be DBNull; check IsNameNull before reading, because the getter throws.
            /// </summary>
            public string Name {
                get {
                    return this.Get<string>("Name");
                }
                set {
                    this["Name"] = value;
                }
            }

            /// <summary>
            /// Expression is a string column, with the int IsExpression flag beside it.
            /// </summary>
            public string Expression {
                get {
                    return this.Get<string>("Expression");
                }
                set {
                    this["Expression"] = value;
                }
            }

            public int Position {
                get {
                    return this.Get<int>("Position");
                }
                set {
                    this["Position"] = value;
                }
            }

            public int Visible {
                get {
                    return this.Get<int>("Visible");
                }
                set {
                    this["Visible"] = value;
                }
            }

            public int IsExpression {
                get {
                    return this.Get<int>("IsExpression");
                }
                set {
                    this["IsExpression"] = value;
                }
            }

            public string Description {
                get {
                    return this.Get<string>("Description");
                }
                set {
                    this["Description"] = value;
                }
            }

            public string TagStr {
                get {
                    return this.Get<string>("TagStr");
                }
                set {
                    this["TagStr"] = value;
                }
            }

            /// <summary>
            /// NodeID may be DBNull; check IsNodeIDNull first.
            /// </summary>
            public int NodeID {
                get {
                    return this.Get<int>("NodeID");
                }
                set {
                    this["NodeID"] = value;
                }
            }

            /// <summary>
            /// CalculateSortID is an int column, as in ZWPartPoints.
            /// </summary>
            public int CalculateSortID {
                get {
                    return this.Get<int>("CalculateSortID");
                }
                set {
                    this["CalculateSortID"] = value;
                }
            }

            /// <summary>
            /// Tests Name for DBNull without throwing.
            /// </summary>
            public bool IsNameNull() {
                return this.IsNull("Name");
            }

            /// <summary>
            /// Stores DBNull in Name.
            /// </summary>
            public void SetNameNull() {
                this["Name"] = DBNull.Value;
            }

            /// <summary>
            /// Tests NodeID for DBNull without throwing.
            /// </summary>
            public bool IsNodeIDNull() {
                return this.IsNull("NodeID");
            }

            /// <summary>
            /// Stores DBNull in NodeID.
            /// </summary>
            public void SetNodeIDNull() {
                this["NodeID"] = DBNull.Value;
            }
        }

        public partial class ZWPartViewEntitiesDataTable : ModelTable<ZWPartViewEntitiesRow> {

            /// <summary>
            /// Creates the ZWPartViewEntities table.
            /// </summary>
            public ZWPartViewEntitiesDataTable() : base("ZWPartViewEntities") {
            }

            /// <summary>
            /// Shell constructor with settings only.
            /// </summary>
            internal ZWPartViewEntitiesDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Three int columns, and all of them form the key.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                this.AddColumn("PartViewID", typeof(int));
                this.AddColumn("EntityID", typeof(int));
                // An entity can belong to a view once: (1, 2, 5) may exist once, while (1, 3, 5)
                // puts the same entity in a second view.
                this.SetKey("PartID", "PartViewID", "EntityID");
            }

            /// <summary>
            /// Detached row with DBNull in all three columns.
            /// </summary>
            public ZWPartViewEntitiesRow NewZWPartViewEntitiesRow() {
                return ((ZWPartViewEntitiesRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWPartViewEntitiesRow(ZWPartViewEntitiesRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for view membership rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWPartViewEntitiesRow(builder);
            }
        }

        public partial class ZWPartViewEntitiesRow : ModelRow {

            internal ZWPartViewEntitiesRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            /// <summary>
            /// PartViewID is an int, and no relation to ZWPartViews is declared in this file.
            /// </summary>
            public int PartViewID {
                get {
                    return this.Get<int>("PartViewID");
                }
                set {
                    this["PartViewID"] = value;
                }
            }

            public int EntityID {
                get {
                    return this.Get<int>("EntityID");
                }
                set {
                    this["EntityID"] = value;
                }
            }
        }

        public partial class ZWPartViewsDataTable : ModelTable<ZWPartViewsRow> {

            /// <summary>
            /// Creates the ZWPartViews table.
            /// </summary>
            public ZWPartViewsDataTable() : base("ZWPartViews") {
            }

            /// <summary>
            /// Shell constructor that adds no columns.
            /// </summary>
            internal ZWPartViewsDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Ten columns: PartViewID autoincrements, PartViewName, Description and TagStr are
            /// strings, ViewPic is byte[], and the rest are int.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PartID", typeof(int));
                // PartViewID numbers new rows 1, 2, 3 table-wide.
                this.AddColumn("PartViewID", typeof(int), null, 1, 1);
                this.AddColumn("PartViewName", typeof(string));
                this.AddColumn("Position", typeof(int));
                this.AddColumn("Description", typeof(string));
                this.AddColumn("BasePoint", typeof(int));
                this.AddColumn("ViewPic", typeof(byte[]));
                this.AddColumn("OutOption", typeof(int));
                this.AddColumn("ViewStatus", typeof(int));
                this.AddColumn("TagStr", typeof(string));
                // Keyed by part and view.
                this.SetKey("PartID", "PartViewID");
            }

            /// <summary>
            /// The new row gets the next PartViewID; the other columns are DBNull.
            /// </summary>
            public ZWPartViewsRow NewZWPartViewsRow() {
                return ((ZWPartViewsRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks the key.
            /// </summary>
            public void AddZWPartViewsRow(ZWPartViewsRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for view rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWPartViewsRow(builder);
            }
        }

        public partial class ZWPartViewsRow : ModelRow {

            internal ZWPartViewsRow(DataRowBuilder rb) : base(rb) {
            }

            public int PartID {
                get {
                    return this.Get<int>("PartID");
                }
                set {
                    this["PartID"] = value;
                }
            }

            public int PartViewID {
                get {
                    return this.Get<int>("PartViewID");
                }
                set {
                    this["PartViewID"] = value;
                }
            }

            /// <summary>
            /// PartViewName is a string column that throws on DBNull when read.
            /// </summary>
            public string PartViewName {
                get {
                    return this.Get<string>("PartViewName");
                }
                set {
                    this["PartViewName"] = value;
                }
            }

            public int Position {
                get {
                    return this.Get<int>("Position");
                }
                set {
                    this["Position"] = value;
                }
            }

            public string Description {
                get {
                    return this.Get<string>("Description");
                }
                set {
                    this["Description"] = value;
                }
            }

            public int BasePoint {
                get {
                    return this.Get<int>("BasePoint");
                }
                set {
                    this["BasePoint"] = value;
                }
            }

            /// <summary>
            /// ViewPic is byte[] and throws on DBNull; test row.IsNull("ViewPic") first.
            /// </summary>
            public byte[] ViewPic {
                get {
                    return this.Get<byte[]>("ViewPic");
                }
                set {
                    this["ViewPic"] = value;
                }
            }

            public int OutOption {
                get {
                    return this.Get<int>("OutOption");
                }
                set {
                    this["OutOption"] = value;
                }
            }

            /// <summary>
            /// ViewStatus is an int column.
            /// </summary>
            public int ViewStatus {
                get {
                    return this.Get<int>("ViewStatus");
                }
                set {
                    this["ViewStatus"] = value;
                }
            }

            public string TagStr {
                get {
                    return this.Get<string>("TagStr");
                }
                set {
                    this["TagStr"] = value;
                }
            }
        }

        public partial class ZWPatternNameDataTable : ModelTable<ZWPatternNameRow> {

            /// <summary>
            /// Creates the ZWPatternName table, the source of CompPatternNameCombox's list.
            /// </summary>
            public ZWPatternNameDataTable() : base("ZWPatternName") {
            }

            /// <summary>
            /// Shell constructor with settings only.
            /// </summary>
            internal ZWPatternNameDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Three columns: ID as int, and Name and Description as strings.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("ID", typeof(int));
                this.AddColumn("Name", typeof(string));
                this.AddColumn("Description", typeof(string));
                // Keyed by ID, so the combo's items have distinct IDs.
                this.SetKey("ID");
            }

            /// <summary>
            /// Detached row with DBNull in all three columns.
            /// </summary>
            public ZWPatternNameRow NewZWPatternNameRow() {
                return ((ZWPatternNameRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks that ID is unique.
            /// </summary>
            public void AddZWPatternNameRow(ZWPatternNameRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for pattern name rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWPatternNameRow(builder);
            }
        }

        public partial class ZWPatternNameRow : ModelRow {

            internal ZWPatternNameRow(DataRowBuilder rb) : base(rb) {
            }

            /// <summary>
            /// The combo stores this ID as a decimal string and parses it back with int.Parse.
            /// </summary>
            public int ID {
                get {
                    return this.Get<int>("ID");
                }
                set {
                    this["ID"] = value;
                }
            }

            /// <summary>
            /// Name is what the combo displays; reading DBNull throws inside FillPatternNameParams
            /// and is reported there in a message box.
            /// </summary>
            public string Name {
                get {
                    return this.Get<string>("Name");
                }
                set {
                    this["Name"] = value;
                }
            }

            public string Description {
                get {
                    return this.Get<string>("Description");
                }
                set {
                    this["Description"] = value;
                }
            }
        }

        public partial class ZWPropertiesDataTable : ModelTable<ZWPropertiesRow> {

            /// <summary>
            /// Creates the ZWProperties table.
            /// </summary>
            public ZWPropertiesDataTable() : base("ZWProperties") {
            }

            /// <summary>
            /// Shell constructor that adds no columns.
            /// </summary>
            internal ZWPropertiesDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Two columns: PropertyID as int and PropertyName as a string.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("PropertyID", typeof(int));
                this.AddColumn("PropertyName", typeof(string));
                // Keyed by PropertyID.
                this.SetKey("PropertyID");
            }

            /// <summary>
            /// Detached row with DBNull in both columns.
            /// </summary>
            public ZWPropertiesRow NewZWPropertiesRow() {
                return ((ZWPropertiesRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks that PropertyID is unique.
            /// </summary>
            public void AddZWPropertiesRow(ZWPropertiesRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for property rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWPropertiesRow(builder);
            }
        }

        public partial class ZWPropertiesRow : ModelRow {

            internal ZWPropertiesRow(DataRowBuilder rb) : base(rb) {
            }

            public int PropertyID {
                get {
                    return this.Get<int>("PropertyID");
                }
                set {
                    this["PropertyID"] = value;
                }
            }

            /// <summary>
            /// PropertyName here is writable, unlike the read-only PropertyName column of
            /// ZWPartPrptys.
            /// </summary>
            public string PropertyName {
                get {
                    return this.Get<string>("PropertyName");
                }
                set {
                    this["PropertyName"] = value;
                }
            }
        }

        public partial class ZWTextStyleNameDataTable : ModelTable<ZWTextStyleNameRow> {

            /// <summary>
            /// Creates the ZWTextStyleName table, the last one in the set's Tables.
            /// </summary>
            public ZWTextStyleNameDataTable() : base("ZWTextStyleName") {
            }

            /// <summary>
            /// Shell constructor with settings only.
            /// </summary>
            internal ZWTextStyleNameDataTable(DataTable table) : base(table) {
            }

            /// <summary>
            /// Two columns: ID as int and Name as a string.
            /// </summary>
            protected override void InitClass() {
                this.AddColumn("ID", typeof(int));
                this.AddColumn("Name", typeof(string));
                // Keyed by ID.
                this.SetKey("ID");
            }

            /// <summary>
            /// Detached row with DBNull in both columns.
            /// </summary>
            public ZWTextStyleNameRow NewZWTextStyleNameRow() {
                return ((ZWTextStyleNameRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and checks that ID is unique.
            /// </summary>
            public void AddZWTextStyleNameRow(ZWTextStyleNameRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Typed factory for text style rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ZWTextStyleNameRow(builder);
            }
        }

        public partial class ZWTextStyleNameRow : ModelRow {

            internal ZWTextStyleNameRow(DataRowBuilder rb) : base(rb) {
            }

            /// <summary>
            /// ZWEnt_Text and ZWEnt_MText store their TextStyleName columns as ints, of the same
            /// type as this ID.
            /// </summary>
            public int ID {
                get {
                    return this.Get<int>("ID");
                }
                set {
                    this["ID"] = value;
                }
            }

            /// <summary>
            /// Name throws on DBNull when read.
            /// </summary>
            public string Name {
                get {
                    return this.Get<string>("Name");
                }
                set {
                    this["Name"] = value;
                }
            }
        }
    }
}
