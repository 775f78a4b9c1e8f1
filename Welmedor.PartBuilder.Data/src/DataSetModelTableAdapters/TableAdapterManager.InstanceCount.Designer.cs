namespace Welmedor.PartBuilder.Data.DataSetModelTableAdapters {
    public partial class TableAdapterManager : global::System.ComponentModel.Component {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        public int TableAdapterInstanceCount {
            get {
                int count = 0;
                if ((this._zWCad_EntityTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWDimStyleNameTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEnt_2dPolylineTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEnt_3dPolylineTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEnt_ArcTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEnt_BlkRefTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEnt_BlkRefAttTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEnt_BlockTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEnt_BlockAttrTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEnt_CircleTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEnt_Dim2LineAngularTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEnt_Dim3PointAngularTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEnt_DimAlignedTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEnt_DimCommonStyleTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEnt_DimCommonTextTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEnt_DimDiametricTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEnt_DimOrdinateTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEnt_DimRadialTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEnt_DimRotatedTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEnt_EllipseTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEnt_GroupTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEnt_HatchTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEnt_LeaderTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEnt_LineTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEnt_MTextTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEnt_TextTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEntBasePartTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEntBasePartInputParaTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEntBasePartSelViewTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEntityIdListTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEntityTypesTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEntTrans_MirrorTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEntTrans_MoveTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEntTrans_PolarArrayTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEntTrans_RectArrayTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWEntTrans_RotateTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWLayerTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWParaValueTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWParaValueRestrictTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWPartDirectoryTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWPartEntitiesTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWPartEntitiesTreeTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWPartGUIDsTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWPartInformTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWPartInputParasTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWPartPointIdListTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWPartPointsTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWPartPointsTreeTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWPartPrptysTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWPartsTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWPartScriptsTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWPartSParasTreeTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWPartStructureParasTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWPartViewEntitiesTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWPartViewsTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWPatternNameTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWPropertiesTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._zWTextStyleNameTableAdapter != null)) {
                    count = (count + 1);
                }
                return count;
            }
        }
    }
}
#pragma warning restore 1591
