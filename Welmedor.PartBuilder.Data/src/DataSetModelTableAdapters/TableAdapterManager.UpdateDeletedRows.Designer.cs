namespace Welmedor.PartBuilder.Data.DataSetModelTableAdapters {
    using System;

    public partial class TableAdapterManager : global::System.ComponentModel.Component {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private int UpdateDeletedRows(DataSetModel dataSet, System.Collections.Generic.List<global::System.Data.DataRow> allChangedRows) {
            int result = 0;
            if ((this._zWTextStyleNameTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWTextStyleName.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWTextStyleNameTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEnt_DimCommonTextTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEnt_DimCommonText.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEnt_DimCommonTextTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEntBasePartTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEntBasePart.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEntBasePartTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEnt_TextTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEnt_Text.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEnt_TextTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEnt_MTextTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEnt_MText.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEnt_MTextTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEnt_LineTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEnt_Line.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEnt_LineTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEnt_LeaderTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEnt_Leader.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEnt_LeaderTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEnt_HatchTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEnt_Hatch.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEnt_HatchTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEnt_GroupTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEnt_Group.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEnt_GroupTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEnt_EllipseTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEnt_Ellipse.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEnt_EllipseTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEnt_DimRotatedTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEnt_DimRotated.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEnt_DimRotatedTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEnt_DimRadialTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEnt_DimRadial.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEnt_DimRadialTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEnt_DimOrdinateTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEnt_DimOrdinate.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEnt_DimOrdinateTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEnt_DimDiametricTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEnt_DimDiametric.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEnt_DimDiametricTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEnt_DimCommonStyleTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEnt_DimCommonStyle.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEnt_DimCommonStyleTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWPropertiesTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWProperties.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWPropertiesTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEnt_DimAlignedTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEnt_DimAligned.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEnt_DimAlignedTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEnt_Dim3PointAngularTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEnt_Dim3PointAngular.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEnt_Dim3PointAngularTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEnt_Dim2LineAngularTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEnt_Dim2LineAngular.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEnt_Dim2LineAngularTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEnt_CircleTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEnt_Circle.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEnt_CircleTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEnt_BlockAttrTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEnt_BlockAttr.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEnt_BlockAttrTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEnt_BlockTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEnt_Block.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEnt_BlockTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEnt_BlkRefAttTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEnt_BlkRefAtt.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEnt_BlkRefAttTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEnt_BlkRefTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEnt_BlkRef.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEnt_BlkRefTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEnt_ArcTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEnt_Arc.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEnt_ArcTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEnt_3dPolylineTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEnt_3dPolyline.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEnt_3dPolylineTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEnt_2dPolylineTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEnt_2dPolyline.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEnt_2dPolylineTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWDimStyleNameTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWDimStyleName.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWDimStyleNameTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEntBasePartInputParaTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEntBasePartInputPara.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEntBasePartInputParaTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEntBasePartSelViewTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEntBasePartSelView.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEntBasePartSelViewTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEntityIdListTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEntityIdList.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEntityIdListTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEntityTypesTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEntityTypes.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEntityTypesTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWPatternNameTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWPatternName.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWPatternNameTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWPartViewsTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWPartViews.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWPartViewsTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWPartViewEntitiesTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWPartViewEntities.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWPartViewEntitiesTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWPartStructureParasTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWPartStructureParas.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWPartStructureParasTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWPartSParasTreeTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWPartSParasTree.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWPartSParasTreeTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWPartScriptsTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWPartScripts.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWPartScriptsTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWPartsTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWParts.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWPartsTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWPartPrptysTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWPartPrptys.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWPartPrptysTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWPartPointsTreeTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWPartPointsTree.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWPartPointsTreeTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWPartPointsTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWPartPoints.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWPartPointsTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWPartPointIdListTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWPartPointIdList.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWPartPointIdListTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWPartInputParasTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWPartInputParas.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWPartInputParasTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWPartInformTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWPartInform.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWPartInformTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWPartGUIDsTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWPartGUIDs.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWPartGUIDsTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWPartEntitiesTreeTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWPartEntitiesTree.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWPartEntitiesTreeTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWPartEntitiesTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWPartEntities.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWPartEntitiesTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWPartDirectoryTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWPartDirectory.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWPartDirectoryTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWParaValueRestrictTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWParaValueRestrict.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWParaValueRestrictTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWParaValueTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWParaValue.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWParaValueTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWLayerTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWLayer.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWLayerTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEntTrans_RotateTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEntTrans_Rotate.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEntTrans_RotateTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEntTrans_RectArrayTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEntTrans_RectArray.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEntTrans_RectArrayTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEntTrans_PolarArrayTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEntTrans_PolarArray.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEntTrans_PolarArrayTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEntTrans_MoveTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEntTrans_Move.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEntTrans_MoveTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWEntTrans_MirrorTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWEntTrans_Mirror.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWEntTrans_MirrorTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._zWCad_EntityTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.ZWCad_Entity.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null)
                            && (0 < updatedRows.Length))) {
                    result = (result + this._zWCad_EntityTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            return result;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private global::System.Data.DataRow[] GetRealUpdatedRows(global::System.Data.DataRow[] updatedRows, System.Collections.Generic.List<global::System.Data.DataRow> allAddedRows) {
            if (((updatedRows == null)
                        || (updatedRows.Length < 1))) {
                return updatedRows;
            }
            if (((allAddedRows == null)
                        || (allAddedRows.Count < 1))) {
                return updatedRows;
            }
            System.Collections.Generic.List<global::System.Data.DataRow> realUpdatedRows = new System.Collections.Generic.List<global::System.Data.DataRow>();
            for (int i = 0; (i < updatedRows.Length); i = (i + 1)) {
                global::System.Data.DataRow row = updatedRows[i];
                if ((allAddedRows.Contains(row) == false)) {
                    realUpdatedRows.Add(row);
                }
            }
            return realUpdatedRows.ToArray();
        }
    }
}
#pragma warning restore 1591
