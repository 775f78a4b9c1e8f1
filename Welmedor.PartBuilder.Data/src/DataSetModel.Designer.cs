namespace Welmedor.PartBuilder.Data {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DataSetModel")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class DataSetModel : global::System.Data.DataSet {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["ZWCad_Entity"] != null)) {
                    base.Tables.Add(new ZWCad_EntityDataTable(ds.Tables["ZWCad_Entity"]));
                }
                if ((ds.Tables["ZWDimStyleName"] != null)) {
                    base.Tables.Add(new ZWDimStyleNameDataTable(ds.Tables["ZWDimStyleName"]));
                }
                if ((ds.Tables["ZWEnt_2dPolyline"] != null)) {
                    base.Tables.Add(new ZWEnt_2dPolylineDataTable(ds.Tables["ZWEnt_2dPolyline"]));
                }
                if ((ds.Tables["ZWEnt_3dPolyline"] != null)) {
                    base.Tables.Add(new ZWEnt_3dPolylineDataTable(ds.Tables["ZWEnt_3dPolyline"]));
                }
                if ((ds.Tables["ZWEnt_Arc"] != null)) {
                    base.Tables.Add(new ZWEnt_ArcDataTable(ds.Tables["ZWEnt_Arc"]));
                }
                if ((ds.Tables["ZWEnt_BlkRef"] != null)) {
                    base.Tables.Add(new ZWEnt_BlkRefDataTable(ds.Tables["ZWEnt_BlkRef"]));
                }
                if ((ds.Tables["ZWEnt_BlkRefAtt"] != null)) {
                    base.Tables.Add(new ZWEnt_BlkRefAttDataTable(ds.Tables["ZWEnt_BlkRefAtt"]));
                }
                if ((ds.Tables["ZWEnt_Block"] != null)) {
                    base.Tables.Add(new ZWEnt_BlockDataTable(ds.Tables["ZWEnt_Block"]));
                }
                if ((ds.Tables["ZWEnt_BlockAttr"] != null)) {
                    base.Tables.Add(new ZWEnt_BlockAttrDataTable(ds.Tables["ZWEnt_BlockAttr"]));
                }
                if ((ds.Tables["ZWEnt_Circle"] != null)) {
                    base.Tables.Add(new ZWEnt_CircleDataTable(ds.Tables["ZWEnt_Circle"]));
                }
                if ((ds.Tables["ZWEnt_Dim2LineAngular"] != null)) {
                    base.Tables.Add(new ZWEnt_Dim2LineAngularDataTable(ds.Tables["ZWEnt_Dim2LineAngular"]));
                }
                if ((ds.Tables["ZWEnt_Dim3PointAngular"] != null)) {
                    base.Tables.Add(new ZWEnt_Dim3PointAngularDataTable(ds.Tables["ZWEnt_Dim3PointAngular"]));
                }
                if ((ds.Tables["ZWEnt_DimAligned"] != null)) {
                    base.Tables.Add(new ZWEnt_DimAlignedDataTable(ds.Tables["ZWEnt_DimAligned"]));
                }
                if ((ds.Tables["ZWEnt_DimCommonStyle"] != null)) {
                    base.Tables.Add(new ZWEnt_DimCommonStyleDataTable(ds.Tables["ZWEnt_DimCommonStyle"]));
                }
                if ((ds.Tables["ZWEnt_DimCommonText"] != null)) {
                    base.Tables.Add(new ZWEnt_DimCommonTextDataTable(ds.Tables["ZWEnt_DimCommonText"]));
                }
                if ((ds.Tables["ZWEnt_DimDiametric"] != null)) {
                    base.Tables.Add(new ZWEnt_DimDiametricDataTable(ds.Tables["ZWEnt_DimDiametric"]));
                }
                if ((ds.Tables["ZWEnt_DimOrdinate"] != null)) {
                    base.Tables.Add(new ZWEnt_DimOrdinateDataTable(ds.Tables["ZWEnt_DimOrdinate"]));
                }
                if ((ds.Tables["ZWEnt_DimRadial"] != null)) {
                    base.Tables.Add(new ZWEnt_DimRadialDataTable(ds.Tables["ZWEnt_DimRadial"]));
                }
                if ((ds.Tables["ZWEnt_DimRotated"] != null)) {
                    base.Tables.Add(new ZWEnt_DimRotatedDataTable(ds.Tables["ZWEnt_DimRotated"]));
                }
                if ((ds.Tables["ZWEnt_Ellipse"] != null)) {
                    base.Tables.Add(new ZWEnt_EllipseDataTable(ds.Tables["ZWEnt_Ellipse"]));
                }
                if ((ds.Tables["ZWEnt_Group"] != null)) {
                    base.Tables.Add(new ZWEnt_GroupDataTable(ds.Tables["ZWEnt_Group"]));
                }
                if ((ds.Tables["ZWEnt_Hatch"] != null)) {
                    base.Tables.Add(new ZWEnt_HatchDataTable(ds.Tables["ZWEnt_Hatch"]));
                }
                if ((ds.Tables["ZWEnt_Leader"] != null)) {
                    base.Tables.Add(new ZWEnt_LeaderDataTable(ds.Tables["ZWEnt_Leader"]));
                }
                if ((ds.Tables["ZWEnt_Line"] != null)) {
                    base.Tables.Add(new ZWEnt_LineDataTable(ds.Tables["ZWEnt_Line"]));
                }
                if ((ds.Tables["ZWEnt_MText"] != null)) {
                    base.Tables.Add(new ZWEnt_MTextDataTable(ds.Tables["ZWEnt_MText"]));
                }
                if ((ds.Tables["ZWEnt_Text"] != null)) {
                    base.Tables.Add(new ZWEnt_TextDataTable(ds.Tables["ZWEnt_Text"]));
                }
                if ((ds.Tables["ZWEntBasePart"] != null)) {
                    base.Tables.Add(new ZWEntBasePartDataTable(ds.Tables["ZWEntBasePart"]));
                }
                if ((ds.Tables["ZWEntBasePartInputPara"] != null)) {
                    base.Tables.Add(new ZWEntBasePartInputParaDataTable(ds.Tables["ZWEntBasePartInputPara"]));
                }
                if ((ds.Tables["ZWEntBasePartSelView"] != null)) {
                    base.Tables.Add(new ZWEntBasePartSelViewDataTable(ds.Tables["ZWEntBasePartSelView"]));
                }
                if ((ds.Tables["ZWEntityIdList"] != null)) {
                    base.Tables.Add(new ZWEntityIdListDataTable(ds.Tables["ZWEntityIdList"]));
                }
                if ((ds.Tables["ZWEntityTypes"] != null)) {
                    base.Tables.Add(new ZWEntityTypesDataTable(ds.Tables["ZWEntityTypes"]));
                }
                if ((ds.Tables["ZWEntTrans_Mirror"] != null)) {
                    base.Tables.Add(new ZWEntTrans_MirrorDataTable(ds.Tables["ZWEntTrans_Mirror"]));
                }
                if ((ds.Tables["ZWEntTrans_Move"] != null)) {
                    base.Tables.Add(new ZWEntTrans_MoveDataTable(ds.Tables["ZWEntTrans_Move"]));
                }
                if ((ds.Tables["ZWEntTrans_PolarArray"] != null)) {
                    base.Tables.Add(new ZWEntTrans_PolarArrayDataTable(ds.Tables["ZWEntTrans_PolarArray"]));
                }
                if ((ds.Tables["ZWEntTrans_RectArray"] != null)) {
                    base.Tables.Add(new ZWEntTrans_RectArrayDataTable(ds.Tables["ZWEntTrans_RectArray"]));
                }
                if ((ds.Tables["ZWEntTrans_Rotate"] != null)) {
                    base.Tables.Add(new ZWEntTrans_RotateDataTable(ds.Tables["ZWEntTrans_Rotate"]));
                }
                if ((ds.Tables["ZWLayer"] != null)) {
                    base.Tables.Add(new ZWLayerDataTable(ds.Tables["ZWLayer"]));
                }
                if ((ds.Tables["ZWParaValue"] != null)) {
                    base.Tables.Add(new ZWParaValueDataTable(ds.Tables["ZWParaValue"]));
                }
                if ((ds.Tables["ZWParaValueRestrict"] != null)) {
                    base.Tables.Add(new ZWParaValueRestrictDataTable(ds.Tables["ZWParaValueRestrict"]));
                }
                if ((ds.Tables["ZWPartDirectory"] != null)) {
                    base.Tables.Add(new ZWPartDirectoryDataTable(ds.Tables["ZWPartDirectory"]));
                }
                if ((ds.Tables["ZWPartEntities"] != null)) {
                    base.Tables.Add(new ZWPartEntitiesDataTable(ds.Tables["ZWPartEntities"]));
                }
                if ((ds.Tables["ZWPartEntitiesTree"] != null)) {
                    base.Tables.Add(new ZWPartEntitiesTreeDataTable(ds.Tables["ZWPartEntitiesTree"]));
                }
                if ((ds.Tables["ZWPartGUIDs"] != null)) {
                    base.Tables.Add(new ZWPartGUIDsDataTable(ds.Tables["ZWPartGUIDs"]));
                }
                if ((ds.Tables["ZWPartInform"] != null)) {
                    base.Tables.Add(new ZWPartInformDataTable(ds.Tables["ZWPartInform"]));
                }
                if ((ds.Tables["ZWPartInputParas"] != null)) {
                    base.Tables.Add(new ZWPartInputParasDataTable(ds.Tables["ZWPartInputParas"]));
                }
                if ((ds.Tables["ZWPartPointIdList"] != null)) {
                    base.Tables.Add(new ZWPartPointIdListDataTable(ds.Tables["ZWPartPointIdList"]));
                }
                if ((ds.Tables["ZWPartPoints"] != null)) {
                    base.Tables.Add(new ZWPartPointsDataTable(ds.Tables["ZWPartPoints"]));
                }
                if ((ds.Tables["ZWPartPointsTree"] != null)) {
                    base.Tables.Add(new ZWPartPointsTreeDataTable(ds.Tables["ZWPartPointsTree"]));
                }
                if ((ds.Tables["ZWPartPrptys"] != null)) {
                    base.Tables.Add(new ZWPartPrptysDataTable(ds.Tables["ZWPartPrptys"]));
                }
                if ((ds.Tables["ZWParts"] != null)) {
                    base.Tables.Add(new ZWPartsDataTable(ds.Tables["ZWParts"]));
                }
                if ((ds.Tables["ZWPartScripts"] != null)) {
                    base.Tables.Add(new ZWPartScriptsDataTable(ds.Tables["ZWPartScripts"]));
                }
                if ((ds.Tables["ZWPartSParasTree"] != null)) {
                    base.Tables.Add(new ZWPartSParasTreeDataTable(ds.Tables["ZWPartSParasTree"]));
                }
                if ((ds.Tables["ZWPartStructureParas"] != null)) {
                    base.Tables.Add(new ZWPartStructureParasDataTable(ds.Tables["ZWPartStructureParas"]));
                }
                if ((ds.Tables["ZWPartViewEntities"] != null)) {
                    base.Tables.Add(new ZWPartViewEntitiesDataTable(ds.Tables["ZWPartViewEntities"]));
                }
                if ((ds.Tables["ZWPartViews"] != null)) {
                    base.Tables.Add(new ZWPartViewsDataTable(ds.Tables["ZWPartViews"]));
                }
                if ((ds.Tables["ZWPatternName"] != null)) {
                    base.Tables.Add(new ZWPatternNameDataTable(ds.Tables["ZWPatternName"]));
                }
                if ((ds.Tables["ZWProperties"] != null)) {
                    base.Tables.Add(new ZWPropertiesDataTable(ds.Tables["ZWProperties"]));
                }
                if ((ds.Tables["ZWTextStyleName"] != null)) {
                    base.Tables.Add(new ZWTextStyleNameDataTable(ds.Tables["ZWTextStyleName"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal void InitVars(bool initTable) {
            this.tableZWCad_Entity = ((ZWCad_EntityDataTable)(base.Tables["ZWCad_Entity"]));
            if ((initTable == true)) {
                if ((this.tableZWCad_Entity != null)) {
                    this.tableZWCad_Entity.InitVars();
                }
            }
            this.tableZWDimStyleName = ((ZWDimStyleNameDataTable)(base.Tables["ZWDimStyleName"]));
            if ((initTable == true)) {
                if ((this.tableZWDimStyleName != null)) {
                    this.tableZWDimStyleName.InitVars();
                }
            }
            this.tableZWEnt_2dPolyline = ((ZWEnt_2dPolylineDataTable)(base.Tables["ZWEnt_2dPolyline"]));
            if ((initTable == true)) {
                if ((this.tableZWEnt_2dPolyline != null)) {
                    this.tableZWEnt_2dPolyline.InitVars();
                }
            }
            this.tableZWEnt_3dPolyline = ((ZWEnt_3dPolylineDataTable)(base.Tables["ZWEnt_3dPolyline"]));
            if ((initTable == true)) {
                if ((this.tableZWEnt_3dPolyline != null)) {
                    this.tableZWEnt_3dPolyline.InitVars();
                }
            }
            this.tableZWEnt_Arc = ((ZWEnt_ArcDataTable)(base.Tables["ZWEnt_Arc"]));
            if ((initTable == true)) {
                if ((this.tableZWEnt_Arc != null)) {
                    this.tableZWEnt_Arc.InitVars();
                }
            }
            this.tableZWEnt_BlkRef = ((ZWEnt_BlkRefDataTable)(base.Tables["ZWEnt_BlkRef"]));
            if ((initTable == true)) {
                if ((this.tableZWEnt_BlkRef != null)) {
                    this.tableZWEnt_BlkRef.InitVars();
                }
            }
            this.tableZWEnt_BlkRefAtt = ((ZWEnt_BlkRefAttDataTable)(base.Tables["ZWEnt_BlkRefAtt"]));
            if ((initTable == true)) {
                if ((this.tableZWEnt_BlkRefAtt != null)) {
                    this.tableZWEnt_BlkRefAtt.InitVars();
                }
            }
            this.tableZWEnt_Block = ((ZWEnt_BlockDataTable)(base.Tables["ZWEnt_Block"]));
            if ((initTable == true)) {
                if ((this.tableZWEnt_Block != null)) {
                    this.tableZWEnt_Block.InitVars();
                }
            }
            this.tableZWEnt_BlockAttr = ((ZWEnt_BlockAttrDataTable)(base.Tables["ZWEnt_BlockAttr"]));
            if ((initTable == true)) {
                if ((this.tableZWEnt_BlockAttr != null)) {
                    this.tableZWEnt_BlockAttr.InitVars();
                }
            }
            this.tableZWEnt_Circle = ((ZWEnt_CircleDataTable)(base.Tables["ZWEnt_Circle"]));
            if ((initTable == true)) {
                if ((this.tableZWEnt_Circle != null)) {
                    this.tableZWEnt_Circle.InitVars();
                }
            }
            this.tableZWEnt_Dim2LineAngular = ((ZWEnt_Dim2LineAngularDataTable)(base.Tables["ZWEnt_Dim2LineAngular"]));
            if ((initTable == true)) {
                if ((this.tableZWEnt_Dim2LineAngular != null)) {
                    this.tableZWEnt_Dim2LineAngular.InitVars();
                }
            }
            this.tableZWEnt_Dim3PointAngular = ((ZWEnt_Dim3PointAngularDataTable)(base.Tables["ZWEnt_Dim3PointAngular"]));
            if ((initTable == true)) {
                if ((this.tableZWEnt_Dim3PointAngular != null)) {
                    this.tableZWEnt_Dim3PointAngular.InitVars();
                }
            }
            this.tableZWEnt_DimAligned = ((ZWEnt_DimAlignedDataTable)(base.Tables["ZWEnt_DimAligned"]));
            if ((initTable == true)) {
                if ((this.tableZWEnt_DimAligned != null)) {
                    this.tableZWEnt_DimAligned.InitVars();
                }
            }
            this.tableZWEnt_DimCommonStyle = ((ZWEnt_DimCommonStyleDataTable)(base.Tables["ZWEnt_DimCommonStyle"]));
            if ((initTable == true)) {
                if ((this.tableZWEnt_DimCommonStyle != null)) {
                    this.tableZWEnt_DimCommonStyle.InitVars();
                }
            }
            this.tableZWEnt_DimCommonText = ((ZWEnt_DimCommonTextDataTable)(base.Tables["ZWEnt_DimCommonText"]));
            if ((initTable == true)) {
                if ((this.tableZWEnt_DimCommonText != null)) {
                    this.tableZWEnt_DimCommonText.InitVars();
                }
            }
            this.tableZWEnt_DimDiametric = ((ZWEnt_DimDiametricDataTable)(base.Tables["ZWEnt_DimDiametric"]));
            if ((initTable == true)) {
                if ((this.tableZWEnt_DimDiametric != null)) {
                    this.tableZWEnt_DimDiametric.InitVars();
                }
            }
            this.tableZWEnt_DimOrdinate = ((ZWEnt_DimOrdinateDataTable)(base.Tables["ZWEnt_DimOrdinate"]));
            if ((initTable == true)) {
                if ((this.tableZWEnt_DimOrdinate != null)) {
                    this.tableZWEnt_DimOrdinate.InitVars();
                }
            }
            this.tableZWEnt_DimRadial = ((ZWEnt_DimRadialDataTable)(base.Tables["ZWEnt_DimRadial"]));
            if ((initTable == true)) {
                if ((this.tableZWEnt_DimRadial != null)) {
                    this.tableZWEnt_DimRadial.InitVars();
                }
            }
            this.tableZWEnt_DimRotated = ((ZWEnt_DimRotatedDataTable)(base.Tables["ZWEnt_DimRotated"]));
            if ((initTable == true)) {
                if ((this.tableZWEnt_DimRotated != null)) {
                    this.tableZWEnt_DimRotated.InitVars();
                }
            }
            this.tableZWEnt_Ellipse = ((ZWEnt_EllipseDataTable)(base.Tables["ZWEnt_Ellipse"]));
            if ((initTable == true)) {
                if ((this.tableZWEnt_Ellipse != null)) {
                    this.tableZWEnt_Ellipse.InitVars();
                }
            }
            this.tableZWEnt_Group = ((ZWEnt_GroupDataTable)(base.Tables["ZWEnt_Group"]));
            if ((initTable == true)) {
                if ((this.tableZWEnt_Group != null)) {
                    this.tableZWEnt_Group.InitVars();
                }
            }
            this.tableZWEnt_Hatch = ((ZWEnt_HatchDataTable)(base.Tables["ZWEnt_Hatch"]));
            if ((initTable == true)) {
                if ((this.tableZWEnt_Hatch != null)) {
                    this.tableZWEnt_Hatch.InitVars();
                }
            }
            this.tableZWEnt_Leader = ((ZWEnt_LeaderDataTable)(base.Tables["ZWEnt_Leader"]));
            if ((initTable == true)) {
                if ((this.tableZWEnt_Leader != null)) {
                    this.tableZWEnt_Leader.InitVars();
                }
            }
            this.tableZWEnt_Line = ((ZWEnt_LineDataTable)(base.Tables["ZWEnt_Line"]));
            if ((initTable == true)) {
                if ((this.tableZWEnt_Line != null)) {
                    this.tableZWEnt_Line.InitVars();
                }
            }
            this.tableZWEnt_MText = ((ZWEnt_MTextDataTable)(base.Tables["ZWEnt_MText"]));
            if ((initTable == true)) {
                if ((this.tableZWEnt_MText != null)) {
                    this.tableZWEnt_MText.InitVars();
                }
            }
            this.tableZWEnt_Text = ((ZWEnt_TextDataTable)(base.Tables["ZWEnt_Text"]));
            if ((initTable == true)) {
                if ((this.tableZWEnt_Text != null)) {
                    this.tableZWEnt_Text.InitVars();
                }
            }
            this.tableZWEntBasePart = ((ZWEntBasePartDataTable)(base.Tables["ZWEntBasePart"]));
            if ((initTable == true)) {
                if ((this.tableZWEntBasePart != null)) {
                    this.tableZWEntBasePart.InitVars();
                }
            }
            this.tableZWEntBasePartInputPara = ((ZWEntBasePartInputParaDataTable)(base.Tables["ZWEntBasePartInputPara"]));
            if ((initTable == true)) {
                if ((this.tableZWEntBasePartInputPara != null)) {
                    this.tableZWEntBasePartInputPara.InitVars();
                }
            }
            this.tableZWEntBasePartSelView = ((ZWEntBasePartSelViewDataTable)(base.Tables["ZWEntBasePartSelView"]));
            if ((initTable == true)) {
                if ((this.tableZWEntBasePartSelView != null)) {
                    this.tableZWEntBasePartSelView.InitVars();
                }
            }
            this.tableZWEntityIdList = ((ZWEntityIdListDataTable)(base.Tables["ZWEntityIdList"]));
            if ((initTable == true)) {
                if ((this.tableZWEntityIdList != null)) {
                    this.tableZWEntityIdList.InitVars();
                }
            }
            this.tableZWEntityTypes = ((ZWEntityTypesDataTable)(base.Tables["ZWEntityTypes"]));
            if ((initTable == true)) {
                if ((this.tableZWEntityTypes != null)) {
                    this.tableZWEntityTypes.InitVars();
                }
            }
            this.tableZWEntTrans_Mirror = ((ZWEntTrans_MirrorDataTable)(base.Tables["ZWEntTrans_Mirror"]));
            if ((initTable == true)) {
                if ((this.tableZWEntTrans_Mirror != null)) {
                    this.tableZWEntTrans_Mirror.InitVars();
                }
            }
            this.tableZWEntTrans_Move = ((ZWEntTrans_MoveDataTable)(base.Tables["ZWEntTrans_Move"]));
            if ((initTable == true)) {
                if ((this.tableZWEntTrans_Move != null)) {
                    this.tableZWEntTrans_Move.InitVars();
                }
            }
            this.tableZWEntTrans_PolarArray = ((ZWEntTrans_PolarArrayDataTable)(base.Tables["ZWEntTrans_PolarArray"]));
            if ((initTable == true)) {
                if ((this.tableZWEntTrans_PolarArray != null)) {
                    this.tableZWEntTrans_PolarArray.InitVars();
                }
            }
            this.tableZWEntTrans_RectArray = ((ZWEntTrans_RectArrayDataTable)(base.Tables["ZWEntTrans_RectArray"]));
            if ((initTable == true)) {
                if ((this.tableZWEntTrans_RectArray != null)) {
                    this.tableZWEntTrans_RectArray.InitVars();
                }
            }
            this.tableZWEntTrans_Rotate = ((ZWEntTrans_RotateDataTable)(base.Tables["ZWEntTrans_Rotate"]));
            if ((initTable == true)) {
                if ((this.tableZWEntTrans_Rotate != null)) {
                    this.tableZWEntTrans_Rotate.InitVars();
                }
            }
            this.tableZWLayer = ((ZWLayerDataTable)(base.Tables["ZWLayer"]));
            if ((initTable == true)) {
                if ((this.tableZWLayer != null)) {
                    this.tableZWLayer.InitVars();
                }
            }
            this.tableZWParaValue = ((ZWParaValueDataTable)(base.Tables["ZWParaValue"]));
            if ((initTable == true)) {
                if ((this.tableZWParaValue != null)) {
                    this.tableZWParaValue.InitVars();
                }
            }
            this.tableZWParaValueRestrict = ((ZWParaValueRestrictDataTable)(base.Tables["ZWParaValueRestrict"]));
            if ((initTable == true)) {
                if ((this.tableZWParaValueRestrict != null)) {
                    this.tableZWParaValueRestrict.InitVars();
                }
            }
            this.tableZWPartDirectory = ((ZWPartDirectoryDataTable)(base.Tables["ZWPartDirectory"]));
            if ((initTable == true)) {
                if ((this.tableZWPartDirectory != null)) {
                    this.tableZWPartDirectory.InitVars();
                }
            }
            this.tableZWPartEntities = ((ZWPartEntitiesDataTable)(base.Tables["ZWPartEntities"]));
            if ((initTable == true)) {
                if ((this.tableZWPartEntities != null)) {
                    this.tableZWPartEntities.InitVars();
                }
            }
            this.tableZWPartEntitiesTree = ((ZWPartEntitiesTreeDataTable)(base.Tables["ZWPartEntitiesTree"]));
            if ((initTable == true)) {
                if ((this.tableZWPartEntitiesTree != null)) {
                    this.tableZWPartEntitiesTree.InitVars();
                }
            }
            this.tableZWPartGUIDs = ((ZWPartGUIDsDataTable)(base.Tables["ZWPartGUIDs"]));
            if ((initTable == true)) {
                if ((this.tableZWPartGUIDs != null)) {
                    this.tableZWPartGUIDs.InitVars();
                }
            }
            this.tableZWPartInform = ((ZWPartInformDataTable)(base.Tables["ZWPartInform"]));
            if ((initTable == true)) {
                if ((this.tableZWPartInform != null)) {
                    this.tableZWPartInform.InitVars();
                }
            }
            this.tableZWPartInputParas = ((ZWPartInputParasDataTable)(base.Tables["ZWPartInputParas"]));
            if ((initTable == true)) {
                if ((this.tableZWPartInputParas != null)) {
                    this.tableZWPartInputParas.InitVars();
                }
            }
            this.tableZWPartPointIdList = ((ZWPartPointIdListDataTable)(base.Tables["ZWPartPointIdList"]));
            if ((initTable == true)) {
                if ((this.tableZWPartPointIdList != null)) {
                    this.tableZWPartPointIdList.InitVars();
                }
            }
            this.tableZWPartPoints = ((ZWPartPointsDataTable)(base.Tables["ZWPartPoints"]));
            if ((initTable == true)) {
                if ((this.tableZWPartPoints != null)) {
                    this.tableZWPartPoints.InitVars();
                }
            }
            this.tableZWPartPointsTree = ((ZWPartPointsTreeDataTable)(base.Tables["ZWPartPointsTree"]));
            if ((initTable == true)) {
                if ((this.tableZWPartPointsTree != null)) {
                    this.tableZWPartPointsTree.InitVars();
                }
            }
            this.tableZWPartPrptys = ((ZWPartPrptysDataTable)(base.Tables["ZWPartPrptys"]));
            if ((initTable == true)) {
                if ((this.tableZWPartPrptys != null)) {
                    this.tableZWPartPrptys.InitVars();
                }
            }
            this.tableZWParts = ((ZWPartsDataTable)(base.Tables["ZWParts"]));
            if ((initTable == true)) {
                if ((this.tableZWParts != null)) {
                    this.tableZWParts.InitVars();
                }
            }
            this.tableZWPartScripts = ((ZWPartScriptsDataTable)(base.Tables["ZWPartScripts"]));
            if ((initTable == true)) {
                if ((this.tableZWPartScripts != null)) {
                    this.tableZWPartScripts.InitVars();
                }
            }
            this.tableZWPartSParasTree = ((ZWPartSParasTreeDataTable)(base.Tables["ZWPartSParasTree"]));
            if ((initTable == true)) {
                if ((this.tableZWPartSParasTree != null)) {
                    this.tableZWPartSParasTree.InitVars();
                }
            }
            this.tableZWPartStructureParas = ((ZWPartStructureParasDataTable)(base.Tables["ZWPartStructureParas"]));
            if ((initTable == true)) {
                if ((this.tableZWPartStructureParas != null)) {
                    this.tableZWPartStructureParas.InitVars();
                }
            }
            this.tableZWPartViewEntities = ((ZWPartViewEntitiesDataTable)(base.Tables["ZWPartViewEntities"]));
            if ((initTable == true)) {
                if ((this.tableZWPartViewEntities != null)) {
                    this.tableZWPartViewEntities.InitVars();
                }
            }
            this.tableZWPartViews = ((ZWPartViewsDataTable)(base.Tables["ZWPartViews"]));
            if ((initTable == true)) {
                if ((this.tableZWPartViews != null)) {
                    this.tableZWPartViews.InitVars();
                }
            }
            this.tableZWPatternName = ((ZWPatternNameDataTable)(base.Tables["ZWPatternName"]));
            if ((initTable == true)) {
                if ((this.tableZWPatternName != null)) {
                    this.tableZWPatternName.InitVars();
                }
            }
            this.tableZWProperties = ((ZWPropertiesDataTable)(base.Tables["ZWProperties"]));
            if ((initTable == true)) {
                if ((this.tableZWProperties != null)) {
                    this.tableZWProperties.InitVars();
                }
            }
            this.tableZWTextStyleName = ((ZWTextStyleNameDataTable)(base.Tables["ZWTextStyleName"]));
            if ((initTable == true)) {
                if ((this.tableZWTextStyleName != null)) {
                    this.tableZWTextStyleName.InitVars();
                }
            }
        }
    }
}
