/*
 * Builds ribbon and quick access toolbar elements from customization data objects. createElement
 * reads the object's Name, and for RibbonControl or RibbonGalleryControl entries also its Id, then
 * passes the object and the parent element to one builder method; most Ac and Zw prefixed ids
 * reach the same builder. The builders here wrap WPF labels, combos, buttons and split button menu
 * items in IWPFElement wrappers, then set their data, command, images and tooltips and hook the
 * factory's click, mouse and selection handlers. Any Name, Id or parent that the dispatch or a
 * builder does not handle yields null. Combo tooltips take their style from
 * UiCreator.sRibbonRootCtrl, so that control must be set before combos are built.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Input;
using System.Drawing.Design;
using System.Windows.Media;
using System.Windows;
using System.Windows.Controls;
using ZwRibbonBase;
using RalreLix;
namespace RaltaRen
{
    public partial class RibbonMenuControlFactory:IRibbonElementFactory
    {
        #region constructor
        /// <summary>
        /// Sets up nothing. The builders below work only from their arguments and from static
        /// members such as UiCreator.sRibbonRootCtrl and UiCreatorResUtil, so one instance can
        /// serve any number of calls.
        /// </summary>
        public RibbonMenuControlFactory()
        {
        }
        #endregion constructor

        #region IRibbonElementFactory interface
        /// <summary>
        /// Entry point of IRibbonElementFactory. It returns the wrapper for one customization
        /// object under parentElm, or null when the object is null, its Name or Id is not handled,
        /// or the chosen builder declines. The parent matters beyond this switch, because builders
        /// such as createRibbonButton pick the kind of control from the parent's type.
        /// </summary>
        public IWPFElement createElement(object cuiObj, IWPFElement parentElm)
        {
            // A null object yields null before any cast is tried.
            if (null == cuiObj)
            {
                return null;
            }
            // The switch below reads Name from this cast result, so cuiObj is expected to be a
            // CuiObject.
            CuiObject objCuiObj = cuiObj as CuiObject;
            IWPFElement element = null;
            // Dispatch is by the element's type name from the customization data. A name not
            // listed here leaves element null, so the caller gets no element for it.
            switch (objCuiObj.Name)
            {
                // Plain type names map straight to one builder each, and their Id is not consulted
                // here.
                case "RibbonButton":
                    element = createRibbonButton(objCuiObj, parentElm);
                    break;
                case "RibbonCommandButton":
                    element = createRibbonCommandButton(objCuiObj, parentElm);
                    break;
                case "RibbonDataBoundDropDown":
                    element = createRibbonDataBoundDropDown(objCuiObj, parentElm);
                    break;
                case "RibbonSeparator":
                    element = createRibbonSeparator(objCuiObj, parentElm);
                    break;
                // Split buttons have their own builder. createRibbonButton checks for a
                // ZwRibbonSplitButton parent and builds menu items for buttons placed under one.
                case "RibbonSplitButton":
                    element = createRibbonSplitButton(objCuiObj, parentElm);
                    break;
                case "RibbonToggleButton":
                    element = createRibbonToggleButton(objCuiObj, parentElm);
                    break;
                case "DialogBoxLauncher":
                    element = createDialogboxLauncher(objCuiObj, parentElm);
                    break;
                case "RibbonPanelBreak":
                    element = createRibbonPanelBreak(objCuiObj, parentElm);
                    break;
                // Both type names are generic containers. The concrete control comes from the Id
                // in the customization data, so the same Name can produce a layer list, a color
                // combo, a slider or a label.
                case "RibbonControl":
                case "RibbonGalleryControl":
                    {
                        // Stays empty when neither cast succeeds. An empty Id matches no case
                        // below, so element remains null.
                        string Id = string.Empty;
                        RibbonControl ribbonControl = objCuiObj as RibbonControl;
                        if (ribbonControl != null)
                            Id = ribbonControl.Id;
                        // Checked after RibbonControl, so if the object casts to both types, the
                        // gallery's Id is the one used.
                        RibbonGalleryControl ribbonGalleryControl = objCuiObj as RibbonGalleryControl;
                        if (ribbonGalleryControl != null)
                            Id = ribbonGalleryControl.Id;
                        //LayerControl
                        switch (Id)
                        {
                            // Unlike most entries, this id has no Ac or Zw variant. Most other
                            // cases list the Ac and Zw spellings side by side, so either spelling
                            // reaches one builder.
                            case "LayerControl":
                                element = createLayerControl(objCuiObj, parentElm);
                                break;
                            //AcObjectColorCombo
                            case "AcObjectColorCombo":
                            case "ZwObjectColorCombo":
                                element = createAcObjectColorCombo(objCuiObj, parentElm);
                                break;
                            //AcLineWeightCombo
                            case "AcLineWeightCombo":
                            case "ZwLineWeightCombo":
                                element = createAcLineWeightCombo(objCuiObj, parentElm);
                                break;
                            //AcLinetypeCombo
                            case "AcLinetypeCombo":
                            case "ZwLinetypeCombo":
                                element = createAcLinetypeCombo(objCuiObj, parentElm);
                                break;
                            //AcTextStyleCombo
                            case "AcTextStyleCombo":
                            case "ZwTextStyleCombo":
                                element = createAcTextStyleCombo(objCuiObj, parentElm);
                                break;
                            //AcRibbonFindTextControl
                            case "AcRibbonFindTextControl":
                            case "ZwRibbonFindTextControl":
                                element = createAcRibbonFindTextControl(objCuiObj, parentElm);
                                break;
                            //AcTFontSizeCombo
                            case "AcTFontSizeCombo":
                            case "ZwTFontSizeCombo":
                                element = createAcTFontSizeCombo(objCuiObj, parentElm);
                                break;
                            //AcDimensionStyleCombo
                            case "AcDimensionStyleCombo":
                            case "ZwDimensionStyleCombo":
                                element = createAcDimensionStyleCombo(objCuiObj, parentElm);
                                break;
                            //AcMultiLeaderStyleCombo
                            case "AcMultiLeaderStyleCombo":
                            case "ZwMultiLeaderStyleCombo":
                                element = createAcMultiLeaderStyleCombo(objCuiObj, parentElm);
                                break;
                            //AcTableStyleCombo
                            case "AcTableStyleCombo":
                            case "ZwTableStyleCombo":
                                element = createAcTableStyleCombo(objCuiObj, parentElm);
                                break;
                            //AcNamedUcsCombo
                            case "AcNamedUcsCombo":
                            case "ZwNamedUcsCombo":
                                element = createAcNamedUcsCombo(objCuiObj, parentElm);
                                break;
                            //AcTransCombo
                            case "AcTransCombo":
                            case "ZwTransCombo":
                                element = createTransStyleCombo(objCuiObj, parentElm);
                                break;
                            //AcVisualStyleGalleryControl
                            case "AcVisualStyleGalleryControl":
                            case "ZwVisualStyleGalleryControl":
                                element = createAcVisualStyleGalleryControl(objCuiObj, parentElm);
                                break;
                            //AcArcCircleSmoothingSpinner
                            case "AcArcCircleSmoothingSpinner":
                            case "ZwArcCircleSmoothingSpinner":
                                element = createAcArcCircleSmoothingSpinner(objCuiObj, parentElm);
                                break;
                            //AcTransparencySpinner
                            case "AcTransparencySpinner":
                            case "ZwTransparencySpinner":
                                element = createTransparencySpinner(objCuiObj, parentElm);
                                break;
                            //AcNamedViewControl
                            case "AcNamedViewControl":
                            case "ZwNamedViewControl":
                                element = createAcNamedViewControl(objCuiObj, parentElm);
                                break;
                            //AcViewPortList
                            case "AcViewPortList":
                            case "ZwViewPortList":
                                element = createAcViewPortList(objCuiObj, parentElm);
                                break;
                            //AcBlockVisibilitiesCombo
                            case "AcBlockVisibilitiesCombo":
                            case "ZwBlockVisibilitiesCombo":
                                element = createAcBlockVisibilitiesCombo(objCuiObj, parentElm);
                                break;
                            //AcDWG1On and so on
                            case "AcDWG1On":
                            case "ZwDWG1On":
                            case "AcDWG1Color":
                            case "ZwDWG1Color":
                            case "AcDWG2On":
                            case "ZwDWG2On":
                            case "AcDWG2Color":
                            case "ZwDWG2Color":
                            case "AcCommonOn":
                            case "ZwCommonOn":
                            case "AcCommonColor":
                            case "ZwCommonColor":
                                element = createRibbonCommandButtonForFCmpContextualTab(objCuiObj, parentElm);
                                break;
                            //AcDWG1Label and so on
                            case "AcDWG1Label":
                            case "ZwDWG1Label":
                            case "AcDWG1NameLabel":
                            case "ZwDWG1NameLabel":
                            case "AcDWG2Label":
                            case "ZwDWG2Label":
                            case "AcDWG2NameLabel":
                            case "ZwDWG2NameLabel":
                            case "AcCommonLabel":
                            case "ZwCommonLabel":
                            case "AcShowingTotalRCNumTextControl":
                            case "ZwShowingTotalRCNumTextControl":
                                element = createLabelControl(objCuiObj, parentElm);
                                break;
                            //AcCompareRCShapeCombo
                            case "AcCompareRCShapeCombo":
                            case "ZwCompareRCShapeCombo":
                                element = createRCShapeCombo(objCuiObj, parentElm);
                                break;
                            //AcCompareRCOffsetSlider
                            case "AcCompareRCOffsetSlider":
                            case "ZwCompareRCOffsetSlider":
                                element = createRCOffsetSpinner(objCuiObj, parentElm);
                                break;
                            //AcShowingRCIndexTextControl
                            case "AcShowingRCIndexTextControl":
                            case "ZwShowingRCIndexTextControl":
                                element = createTextBoxControl(objCuiObj, parentElm);
                                break;
                            //AcRectArrayType and so on
                            case "AcRectArrayType":
                            case "ZwRectArrayType":
                            case "AcPathArrayType":
                            case "ZwPathArrayType":
                            case "AcPolarArrayType":
                            case "ZwPolarArrayType":
                                element = createRibbonControlForArrayType(objCuiObj, parentElm);
                                break;
                            //AcPathArrayItemCount and so on
                            case "AcPathArrayItemCount":
                            case "ZwPathArrayItemCount":
                                element = createRibbonControlWithToggleButton(objCuiObj, parentElm);
                                break;
                            //AcRectArrayColumnCount and so on
                            case "AcRectArrayColumnCount":
                            case "ZwRectArrayColumnCount":
                            case "AcRectArrayColumnSpacing":
                            case "ZwRectArrayColumnSpacing":
                            case "AcRectArrayColumnSpan":
                            case "ZwRectArrayColumnSpan":
                            case "AcPathArrayItemSpacing":
                            case "ZwPathArrayItemSpacing":
                            case "AcPathArrayItemSpan":
                            case "ZwPathArrayItemSpan":
                            case "AcPolarArrayItemCount":
                            case "ZwPolarArrayItemCount":
                            case "AcPolarArrayItemSpacing":
                            case "ZwPolarArrayItemSpacing":
                            case "AcPolarArrayItemSpan":
                            case "ZwPolarArrayItemSpan":
                            case "AcArrayRowCount":
                            case "ZwArrayRowCount":
                            case "AcArrayRowSpacing":
                            case "ZwArrayRowSpacing":
                            case "AcArrayRowSpan":
                            case "ZwArrayRowSpan":
                            case "AcArrayRowElevation":
                            case "ZwArrayRowElevation":
                            case "AcArrayLevelCount":
                            case "ZwArrayLevelCount":
                            case "AcArrayLevelSpacing":
                            case "ZwArrayLevelSpacing":
                            case "AcArrayLevelSpan":
                            case "ZwArrayLevelSpan":
                                element = createRibbonControlComplex(objCuiObj, parentElm);
                                break;
                            #region Hatch Contextual Tab;
                            //ZwHatchPatternGallery
                            //AcHatchPatternGallery
                            case "ZwHatchPatternGallery":
                            case "AcHatchPatternGallery":
                                element = createHatchPatternGallery(objCuiObj, parentElm);
                                break;
                            //ZwHatchTypeCombo
                            //AcHatchTypeCombo
                            case "ZwHatchTypeCombo":
                            case "AcHatchTypeCombo":
                                element = createHatchTypeCombo(objCuiObj, parentElm);
                                break;
                            //ZwHatchPatternColorCombo
                            //AcHatchPatternColorCombo
                            case "ZwHatchPatternColorCombo":
                            case "AcHatchPatternColorCombo":
                                element = createHatchPatternColorCombo(objCuiObj, parentElm);
                                break;
                            //ZwHatchGradientColor1Combo
                            //AcHatchGradientColor1Combo
                            case "ZwHatchGradientColor1Combo":
                            case "AcHatchGradientColor1Combo":
                                element = createHatchGradientColor1Combo(objCuiObj, parentElm);
                                break;
                            //ZwHatchPatternBGColorCombo
                            //AcHatchPatternBGColorCombo
                            case "ZwHatchPatternBGColorCombo":
                            case "AcHatchPatternBGColorCombo":
                                element = createHatchPatternBGColorCombo(objCuiObj, parentElm);
                                break;
                            //ZwHatchGradientColor2Combo
                            //AcHatchGradientColor2Combo
                            case "ZwHatchGradientColor2Combo":
                            case "AcHatchGradientColor2Combo":
                                element = createHatchGradientColor2Combo(objCuiObj, parentElm);
                                break;
                            //ZwHatchTransparencySlider
                            //AcHatchTransparencySlider
                            case "ZwHatchTransparencySlider":
                            case "AcHatchTransparencySlider":
                                element = createHatchTransparencySlider(objCuiObj, parentElm);
                                break;
                            //ZwHatchPatternAngleSlider
                            //AcHatchPatternAngleSlider
                            case "ZwHatchPatternAngleSlider":
                            case "AcHatchPatternAngleSlider":
                                element = createHatchPatternAngleSlider(objCuiObj, parentElm);
                                break;
                            //ZwHatchUserAngleSlider
                            //AcHatchUserAngleSlider
                            case "ZwHatchUserAngleSlider":
                            case "AcHatchUserAngleSlider":
                                element = createHatchUserAngleSlider(objCuiObj, parentElm);
                                break;
                            //ZwHatchGradientAngleSlider
                            //AcHatchGradientAngleSlider
                            case "ZwHatchGradientAngleSlider":
                            case "AcHatchGradientAngleSlider":
                                element = createHatchGradientAngleSlider(objCuiObj, parentElm);
                                break;
                            //ZwHatchScaleSpinner
                            //AcHatchScaleSpinner
                            case "ZwHatchScaleSpinner":
                            case "AcHatchScaleSpinner":
                                element = createHatchScaleSpinner(objCuiObj, parentElm);
                                break;
                            //ZwHatchSpaceSpinner
                            //AcHatchSpaceSpinner
                            case "ZwHatchSpaceSpinner":
                            case "AcHatchSpaceSpinner":
                                element = createHatchSpaceSpinner(objCuiObj, parentElm);
                                break;
                            //ZwHatchGradientTintSlider
                            //AcHatchGradientTintSlider
                            case "ZwHatchGradientTintSlider":
                            case "AcHatchGradientTintSlider":
                                element = createHatchGradientTintSlider(objCuiObj, parentElm);
                                break;
                            //ZwHatchLayerCombo
                            //AcHatchLayerCombo
                            case "ZwHatchLayerCombo":
                            case "AcHatchLayerCombo":
                                element = createHatchLayerCombo(objCuiObj, parentElm);
                                break;
                            #endregion
                            //data Tab;
                            //ZwCellStyleCombo
                            //AcCellStyleCombo
                            case "ZwCellStyleCombo":
                            case "AcCellStyleCombo":
                                element = createTableCellStyleCombo(objCuiObj, parentElm);
                                break;
                            //ZwBackgroundColorCombo
                            //AcBackgroundColorCombo
                            case "ZwBackgroundColorCombo":
                            case "AcBackgroundColorCombo":
                                element = createBackgroundColorCombo(objCuiObj, parentElm);
                                break;
                            #region PointCloud Contextual Tab;
                            //ZwPointCloudLODSlider
                            case "ZwPointCloudLODSlider":
                                element = this.createPointCloudLODSlider(objCuiObj, parentElm);
                                break;
                            //ZwPointCloudPointSizeSlider
                            case "ZwPointCloudPointSizeSlider":
                                element = this.createPointCloudPointSizeSlider(objCuiObj, parentElm);
                                break;
                            //ZwPointCloudTransparencySlider
                            case "ZwPointCloudTransparencySlider":
                                element = this.createPointCloudTransparencySlider(objCuiObj, parentElm);
                                break;
                            //ZwPointCloudCropStateCombo
                            case "ZwPointCloudCropStateCombo":
                                element = this.createPointCloudCropStateCombo(objCuiObj, parentElm);
                                break;
                            #endregion
                            //ZwDgnUnderlayContrastSlider
                            //AcDgnUnderlayContrastSlider
                            case "AcDgnUnderlayContrastSlider":
                            case "ZwDgnUnderlayContrastSlider":
                                element = createDgnUnderlayContrastSlider(objCuiObj, parentElm);
                                break;
                            //ZwDgnUnderlayFadeSlider
                            //AcDgnUnderlayFadeSlider
                            case "AcDgnUnderlayFadeSlider":
                            case "ZwDgnUnderlayFadeSlider":
                                element = createDgnUnderlayFadeSlider(objCuiObj, parentElm);
                                break;
                            //ZwPdfUnderlayContrastSlider
                            //AcPdfUnderlayContrastSlider
                            case "AcPdfUnderlayContrastSlider":
                            case "ZwPdfUnderlayContrastSlider":
                                element = this.createPdfUnderlayContrastSlider(objCuiObj, parentElm);
                                break;
                            //ZwPdfUnderlayFadeSlider
                            //AcPdfUnderlayFadeSlider
                            case "AcPdfUnderlayFadeSlider":
                            case "ZwPdfUnderlayFadeSlider":
                                element = this.createPdfUnderlayFadeSlider(objCuiObj, parentElm);
                                break;
                            //ZwDwfUnderlayContrastSlider
                            //AcDwfUnderlayContrastSlider
                            case "AcDwfUnderlayContrastSlider":
                            case "ZwDwfUnderlayContrastSlider":
                                element = createDwfUnderlayContrastSlider(objCuiObj, parentElm);
                                break;
                            //ZwDwfUnderlayFadeSlider
                            //AcDwfUnderlayFadeSlider
                            case "AcDwfUnderlayFadeSlider":
                            case "ZwDwfUnderlayFadeSlider":
                                element = createDwfUnderlayFadeSlider(objCuiObj, parentElm);
                                break;
                            //create mtext ribbon controls
                            case "ZwMtextStyleGallery":
                                element = this.createMtextStyleGallery(objCuiObj, parentElm);
                                break;
                            case "ZwMtextObliqueScaleSpinner":
                                element = this.createMtextObliqueAngleSpinner(objCuiObj, parentElm);
                                break;
                            case "ZwMtextTrackingSpinner":
                                element = this.createMtextTrackingSpinner(objCuiObj, parentElm);
                                break;
                            case "ZwMtextWidthRatioSpinner":
                                element = this.createMtextXScaleSpinner(objCuiObj, parentElm);
                                break;
                            case "ZwMtextFontStyleCombo":
                                element = this.createMtextFontStyleCombo(objCuiObj, parentElm);
                                break;
                            case "ZwMtextFontColorCombo":
                                element = this.createMtextObjectColorCombo(objCuiObj, parentElm);
                                break;
                            case "ZwMtextFontSizeCombo":
                                element = this.createMtextFontSizeCombo(objCuiObj, parentElm);
                                break;
                            case "ZwMtextCaseCombo":
                                element = this.createMtextCaseCombo(objCuiObj, parentElm);
                                break;
                            case "ZwMtextHeightModeCombo":
                                element = this.createMtextHeightModeCombo(objCuiObj, parentElm);
                                break;
                            case "ZwMtextColumnSpinner":
                                element = this.createMtextColumnSpinner(objCuiObj, parentElm);
                                break;
                            case "ZwMtextTransparencyCombo":
                                element = this.createMtextTransparencyCombo(objCuiObj, parentElm);
                                break;
                        }
                    }
                    // Reached with element still null when the Id matched no case above.
                    break;
                // RibbonItem and RibbonCommandItem become labels only under a stack panel or the
                // quick access toolbar. Under any other parent these builders give null.
                case "RibbonItem":
                    element = createRibbonItem(objCuiObj, parentElm);
                    break;
                case "RibbonCommandItem":
                    element = createRibbonCommandItem(objCuiObj, parentElm);
                    break;
                // The generic combo builder fills its list from the RibbonCombo's own child items.
                case "RibbonCombo":
                    element = createCommonRibbonCombo(objCuiObj, parentElm);
                    break;
                // Quick access toolbar items are split three ways by Id: undo and redo become
                // split buttons, the workspace item becomes a custom control, and any other id
                // becomes a plain button. Both the AcQAT and ID_QT spellings are tested.
                case "QuickAccessToolbarStandardItem":
                    QuickAccessToolbarStandardItem quickaccesstoolbaritem = cuiObj as QuickAccessToolbarStandardItem;;
                    // Example: Id "AcQATUndo" fails this test and is not a workspace id, so it
                    // reaches the split button branch. Any id outside these six passes and becomes
                    // a button.
                    if(quickaccesstoolbaritem.Id != "AcQATUndo" 
                        && quickaccesstoolbaritem.Id != "AcQATRedo" 
                        && quickaccesstoolbaritem.Id != "AcQATWorkspace"
                        && quickaccesstoolbaritem.Id != "ID_QTUndo"
                        && quickaccesstoolbaritem.Id != "ID_QTRedo"
                        && quickaccesstoolbaritem.Id != "ID_QTWorkspace")
                    {             
                        element = createQuickAccessRibbonButton(quickaccesstoolbaritem, parentElm);
                    }
                    else if(quickaccesstoolbaritem.Id == "AcQATWorkspace" || quickaccesstoolbaritem.Id == "ID_QTWorkspace")
                    {
                        // Only the two workspace ids land here.
                        element = CreateQuickAccessCusCtrl(quickaccesstoolbaritem, parentElm);
                    }
                    else
                    {
                        // Only the four undo and redo ids remain at this point.
                        element = createQuickAccessSplitButton(quickaccesstoolbaritem, parentElm);
                    }
                    break;
            }
            // Null for every Name not listed in the outer switch.
            return element;
        }

        /// <summary>
        /// Builds a label for a RibbonItem entry. It returns null when data is not an ItemCuiObject
        /// or when the parent is neither a ZwStackPanel nor the quick access toolbar. The label
        /// shows a fixed string rather than text from data, and the wrapper keeps data.
        /// </summary>
        protected IWPFElement createRibbonItem(CuiObject data, IWPFElement parentElm)
        {
            ZwRibbonLabel mLabel = null;
            ItemCuiObject itemCuiObject = data as ItemCuiObject;
            // Data that is not an ItemCuiObject gives null before the parent is checked.
            if (null == itemCuiObject)
            {
                return mLabel;
            }
            // The UID, not the Id, identifies the wrapper.
            string id = itemCuiObject.UID;
            if (parentElm is ZwStackPanel || parentElm is ZwRibbonQuickAccessToolBar)
            {
                EvnoTec.Controls.ZwRibbon.RibbonLabel label = new EvnoTec.Controls.ZwRibbon.RibbonLabel();                             
                // Shows this fixed type string, not the item's Text.
                label.Content = "EvnoTec.Windows.RibbonItem";                
                // The enabled state is copied once at creation; later changes to data.IsEnabled
                // are not applied here.
                label.IsEnabled = data.IsEnabled;
                // Wrapped with control type ET_TEXTBOX even though the underlying control is a
                // label.
                mLabel = new ZwRibbonLabel(id, EnumControlType.ET_TEXTBOX, parentElm, label);
                mLabel.Data = data;
            }
            return mLabel;
        }

        /// <summary>
        /// Same as createRibbonItem, but it needs a CommandItemCuiObject and shows a different
        /// fixed string. It returns null for any other data type or parent.
        /// </summary>
        protected IWPFElement createRibbonCommandItem(CuiObject data, IWPFElement parentElm)
        {
            ZwRibbonLabel mLabel = null;
            CommandItemCuiObject commandItemCuiObject = data as CommandItemCuiObject;
            if (null == commandItemCuiObject)
            {
                return mLabel;
            }
            string id = commandItemCuiObject.UID;
            if (parentElm is ZwStackPanel || parentElm is ZwRibbonQuickAccessToolBar)
            {
                EvnoTec.Controls.ZwRibbon.RibbonLabel label = new EvnoTec.Controls.ZwRibbon.RibbonLabel();                             
                label.Content = "EvnoTec.Windows.RibbonCommandItem";                                
                label.IsEnabled = data.IsEnabled;
                mLabel = new ZwRibbonLabel(id, EnumControlType.ET_TEXTBOX, parentElm, label);
                mLabel.Data = data;
            }
            return mLabel;
        }

        /// <summary>
        /// Builds a generic combo for a RibbonCombo. The list comes from the RibbonCombo's child
        /// ItemCuiObjects, and the selected entry is the child whose tag equals Current. ShowText
        /// and ShowImage decide the outer control: a gallery with text and image, with a label, or
        /// with an image only, or else a bare combo box. Each variant gets the element command and
        /// a styled tooltip with the command's tooltip data and help hooks. Returns null for
        /// non-combo data or when the root ribbon control is not yet set.
        /// </summary>
        protected IWPFElement createCommonRibbonCombo(CuiObject data, IWPFElement parentElm)
        {
            if (data == null || !(data is RibbonCombo))
                return null;
            IWPFElement wpfCtrl = null;
            // uid identifies the wrapper. id, the combo's Id, goes to the help callback and, for
            // the bare combo box, into Tag.
            string name = data.Name, id = (data as RibbonCombo).Id, uid = data.UID;
            // width stays null in this method, so each branch uses its fallback: 150 for the
            // gallery variants and 120 for the bare combo box.
            string width = null;

            // The tooltip style lives in the root ribbon control's resources, so combos cannot be
            // built before that control is registered.
            FrameworkElement rootCtrl = UiCreator.sRibbonRootCtrl;
            if (rootCtrl == null)
                return null;
            // Reads the second merged dictionary by index, so the root control needs at least two
            // merged dictionaries. A missing key returns null, and the tooltip then keeps its
            // default style.
            object toolTipStyle = rootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            System.Windows.Controls.ToolTip toolTip = new System.Windows.Controls.ToolTip();
            if (toolTipStyle != null)
            {
                // OverridesDefaultStyle keeps the theme's default tooltip style from applying
                // beneath the custom one.
                toolTip.OverridesDefaultStyle = true;
                toolTip.Style = toolTipStyle as Style;
            }
            // DataCombo keeps a reference to the source RibbonCombo on the control.
            var commonCombo = new ZwRibbonControls.ZwCommonCombo();
            commonCombo.DataCombo = data as RibbonCombo;
            //set selected
            int iSelected = 0;
            // Children that are not ItemCuiObject are skipped, so a list index can differ from the
            // child index. Example: children [A, a non-item child, B] with B's tag equal to
            // Current gives B list index 1, not 2.
            if ((data as RibbonCombo).Items != null && (data as RibbonCombo).Items.ChildCount > 0)
            {
                for (int i = 0; i < (data as RibbonCombo).Items.ChildCount; ++i)
                {
                    var item = (data as RibbonCombo).Items[i] as ItemCuiObject;
                    if (item != null)
                    {
                        if (item.getTag() == (data as RibbonCombo).Current)
                        {
                            // Count before Add is the index the item is about to get. If several
                            // tags equal Current, the last one wins; if none does, index 0 stays
                            // selected.
                            iSelected = commonCombo.Items.Count; 
                        }
                        // Each list entry keeps the source item in mItem, along with its display
                        // text and image.
                        ZwRibbonBase.CommonComboInfo info = new ZwRibbonBase.CommonComboInfo();
                        info.mItem = item;
                        info.szShowName = item.Text;
                        info.mImageSource = item.ImageEx;
                        commonCombo.Items.Add(info);
                    }
                }
            }
            // Set before the handlers are attached, so choosing the initial entry does not run
            // combo_SelectionChanged.
            commonCombo.SelectedIndex = iSelected;
            // Selection and drop-down open and close events all go to handlers on this factory
            // instance.
            commonCombo.SelectionChanged += new SelectionChangedEventHandler(this.combo_SelectionChanged);
            commonCombo.DropDownClosed += new EventHandler(this.combo_DropDownClosed);
            commonCombo.DropDownOpened += new EventHandler(this.combo_DropDownOpened);
            // Can be null. Every branch below still builds the control, but then leaves the
            // tooltip without DataContext or help hooks.
            ZwRibbonBase.ICommand command = GetElementCommand(data as ItemCuiObject);
            // Only the two flags decide the wrapper: both true gives text and image, ShowText
            // alone gives a label, ShowImage alone gives an image, and neither gives a plain combo
            // box.
            if ((data as ItemCuiObject).ShowText && (data as ItemCuiObject).ShowImage)
            {
                ZwRibbonGalleryControlWithBoth galleryCtrl = new ZwRibbonGalleryControlWithBoth(uid, parentElm, commonCombo) { Data = data };
                // With width null this evaluates to 150, and Convert.ToInt32 is not reached.
                galleryCtrl.Width = (width == null ? 150 : Convert.ToInt32(width));
                // Every combo variant in this method has a fixed height of 22.
                galleryCtrl.Height = 22;
                galleryCtrl.Content = (data as ItemCuiObject).Text;
                galleryCtrl.Source = (data as ItemCuiObject).ImageEx;
                galleryCtrl.Margin = new Thickness(4);
                galleryCtrl.Command = command;
                if (command != null)
                {
                    // The tooltip binds to the command's Tooltip object through DataContext, so
                    // its content comes from that object.
                    toolTip.DataContext = command.Tooltip;
                    if (!string.IsNullOrEmpty(command.Tooltip.HelpTopic))
                    {
                        //for help
                        ZwRibbonControls.RibbonMenuHelpEventCallBack helpCallback = new ZwRibbonControls.RibbonMenuHelpEventCallBack(command.Tooltip.HelpTopic);
                        // pushHelp on Opened is paired with popHelp on Closed, so each push has a
                        // matching pop. loadFooterInfo is added to Opened after pushHelp.
                        toolTip.Opened += helpCallback.pushHelp;
                        toolTip.Closed += helpCallback.popHelp;
                        // m_sID gets the combo's Id, not its UID.
                        helpCallback.m_sID = id;
                        //for help footer 
                        toolTip.Opened += helpCallback.loadFooterInfo;
                    }
                }
                galleryCtrl.ToolTip = toolTip;
                // The gallery variants return their ZwGrid, not the gallery wrapper itself; only
                // the bare combo box branch returns the wrapper.
                wpfCtrl = galleryCtrl.ZwGrid;
            }
            else if ((data as ItemCuiObject).ShowText)
            {
                // Same settings as the branch above, minus the image source.
                ZwRibbonGalleryControlWithLabel galleryCtrl = new ZwRibbonGalleryControlWithLabel(uid, parentElm, commonCombo) { Data = data };
                galleryCtrl.Width = (width == null ? 150 : Convert.ToInt32(width));
                galleryCtrl.Height = 22;
                galleryCtrl.Content = (data as ItemCuiObject).Text;
                galleryCtrl.Margin = new Thickness(4);
                galleryCtrl.Command = command;
                if (command != null)
                {
                    toolTip.DataContext = command.Tooltip;
                    if (!string.IsNullOrEmpty(command.Tooltip.HelpTopic))
                    {
                        //for help
                        ZwRibbonControls.RibbonMenuHelpEventCallBack helpCallback = new ZwRibbonControls.RibbonMenuHelpEventCallBack(command.Tooltip.HelpTopic);
                        toolTip.Opened += helpCallback.pushHelp;
                        toolTip.Closed += helpCallback.popHelp;
                        helpCallback.m_sID = id;
                        //for help footer 
                        toolTip.Opened += helpCallback.loadFooterInfo;
                    }
                }
                galleryCtrl.ToolTip = toolTip;
                wpfCtrl = galleryCtrl.ZwGrid;
            }
            else if ((data as ItemCuiObject).ShowImage)
            {
                // Image-only gallery: unlike the two branches above, it sets no Content and no
                // Margin.
                ZwRibbonGalleryControl galleryCtrl = new ZwRibbonGalleryControl(uid, parentElm, commonCombo) { Data = data };
                galleryCtrl.Width = (width == null ? 150 : Convert.ToInt32(width));
                galleryCtrl.Height = 22;
                galleryCtrl.Source = (data as ItemCuiObject).ImageEx;
                galleryCtrl.Command = command;
                if (command != null)
                {
                    toolTip.DataContext = command.Tooltip;
                    if (!string.IsNullOrEmpty(command.Tooltip.HelpTopic))
                    {
                        //for help
                        ZwRibbonControls.RibbonMenuHelpEventCallBack helpCallback = new ZwRibbonControls.RibbonMenuHelpEventCallBack(command.Tooltip.HelpTopic);
                        toolTip.Opened += helpCallback.pushHelp;
                        toolTip.Closed += helpCallback.popHelp;
                        helpCallback.m_sID = id;
                        //for help footer 
                        toolTip.Opened += helpCallback.loadFooterInfo;
                    }
                }
                // Assigned even when command is null, in which case the tooltip carries only its
                // style.
                galleryCtrl.ToolTip = toolTip;
                wpfCtrl = galleryCtrl.ZwGrid;
            }
            else
            {
                // Bare combo box: it has a narrower fallback width, a margin of 1 and Tag set to
                // the combo's Id.
                ZwRibbonComboBoxBase comboBox = new ZwRibbonComboBoxBase(uid, parentElm, commonCombo) { Data = data, Tag = id };
                comboBox.Width = (width == null ? 120 : Convert.ToInt32(width));
                comboBox.Height = 22;
                comboBox.Margin = new Thickness(1);
                comboBox.Command = command;
                if (command != null)
                {
                    toolTip.DataContext = command.Tooltip;
                    if (!string.IsNullOrEmpty(command.Tooltip.HelpTopic))
                    {
                        //for help
                        ZwRibbonControls.RibbonMenuHelpEventCallBack helpCallback = new ZwRibbonControls.RibbonMenuHelpEventCallBack(command.Tooltip.HelpTopic);
                        toolTip.Opened += helpCallback.pushHelp;
                        toolTip.Closed += helpCallback.popHelp;
                        helpCallback.m_sID = id;
                        //for help footer 
                        toolTip.Opened += helpCallback.loadFooterInfo;
                    }
                }
                // As in the gallery branches, the tooltip is attached whether or not a command was
                // found.
                comboBox.ToolTip = toolTip;
                wpfCtrl = comboBox;
            }
            return wpfCtrl;
        }

        /// <summary>
        /// Builds a ribbon button wrapper. Buttons with certain Ids go to contextual tab builders.
        /// The rest become a RibbonButton under a stack panel or the quick access toolbar, or a
        /// context menu item under a split button, and null under any other parent. Command,
        /// images, tooltip text, help hooks and handlers are set only when an element command is
        /// found.
        /// </summary>
        protected IWPFElement createRibbonButton(CuiObject data, IWPFElement parentElm)
        {
            if (data == null)
                return null;
            // Three groups of Ids leave early. The DWG1 and DWG2 open buttons and
            // ZwCompareCloudColorButton go to the FCmp contextual tab builder. The hatch boundary,
            // origin, paper space and separate buttons go to the hatch builder. The listed Zw
            // mtext editing buttons go to the mtext builder, and only the Zw spelling is tested
            // for those.
            RibbonButton ribbonButton = data as RibbonButton;
            //for Contextual Tab in Ribbon Office
            if (ribbonButton.Id == "AcDWG1OpenButton" || ribbonButton.Id == "ZwDWG1OpenButton"
                || ribbonButton.Id == "AcDWG2OpenButton" || ribbonButton.Id == "ZwDWG2OpenButton"
                || ribbonButton.Id == "ZwCompareCloudColorButton")//ZwCloudColorButton in Contextual Tab in RibbonOffice
                return createRibbonCommandButtonForFCmpContextualTab(data, parentElm);
            //for Hatch
            if (ribbonButton.Id == "ZwHatchPickPointsButton" || ribbonButton.Id == "AcHatchPickPointsButton"
                || ribbonButton.Id == "ZwHatchSelectObjectsButton" || ribbonButton.Id == "AcHatchSelectObjectsButton"
                || ribbonButton.Id == "ZwHatchRemoveBoundariesButton" || ribbonButton.Id == "AcHatchRemoveBoundariesButton"
                || ribbonButton.Id == "ZwHatchRecreateBoundariesButton" || ribbonButton.Id == "AcHatchRecreateBoundariesButton"
                || ribbonButton.Id == "ZwHatchRelativeToPaperSpaceButton" || ribbonButton.Id == "AcHatchRelativeToPaperSpaceButton"
                || ribbonButton.Id == "ZwHatchSetOriginButton" || ribbonButton.Id == "AcHatchSetOriginButton"
                || ribbonButton.Id == "ZwHatchSeparateButton" || ribbonButton.Id == "AcHatchSeparateButton")
                return createRibbonCommandButtonForHatchContextualTab(data, parentElm);
            //for Mtext
            if (ribbonButton.Id == "ZwMtextBackgroundMaskButton"
                || ribbonButton.Id == "ZwMtextMergeParagraphButton"
                || ribbonButton.Id == "ZwMtextRestartNumberingButton"
                || ribbonButton.Id == "ZwMtextContinueNumberingButton"
                || ribbonButton.Id == "ZwMtextInsertColumnBreakButton"
                || ribbonButton.Id == "ZwMtextEditDictionaryButton"
                || ribbonButton.Id == "ZwMtextUndoTextButton"
                || ribbonButton.Id == "ZwMtextRedoTextButton"
                || ribbonButton.Id == "ZwMtextInsertFieldButton"
                || ribbonButton.Id == "ZwMtextInsertTextButton"
                || ribbonButton.Id == "ZwMtextFindAndReplaceButton"
                || ribbonButton.Id == "ZwMtextCopyTextButton"
                || ribbonButton.Id == "ZwMtextCutTextButton"
                || ribbonButton.Id == "ZwMtextTextOKButton"
                || ribbonButton.Id == "ZwMtextDecreaseIndentButton"
                || ribbonButton.Id == "ZwMtextIncreaseIndentButton")
                return createRibbonCommandButtonForMtextContextualTab(data, parentElm);

            // Ids outside those three groups continue to the generic building below.
            ZwRibbonCommandButton wpfElm = null;
            RibbonButton objRibbonButton = data as RibbonButton;
            if (objRibbonButton == null)
            {
                return wpfElm;
            }
            // UID names the wrapper.
            string id = objRibbonButton.UID;
            string fileName = GetCuiFileNameByObj(objRibbonButton);
            // The parent's type picks the control kind: a ribbon button here, a menu item under a
            // split button, and nothing otherwise.
            if (parentElm is ZwStackPanel || parentElm is ZwRibbonQuickAccessToolBar)
            {
                EvnoTec.Controls.ZwRibbon.RibbonButton button = new EvnoTec.Controls.ZwRibbon.RibbonButton();
                button.IsEnabled = data.IsEnabled;
                // Wrapped as ET_RIBBONCOMMANDBUTTON. The wrapper keeps data and refers to itself
                // through Tag.
                wpfElm = new ZwRibbonCommandButton(id, EnumControlType.ET_RIBBONCOMMANDBUTTON, parentElm, button);
                wpfElm.Data = data;
                wpfElm.Tag = wpfElm;
                // Null when no command is resolved. The button then gets no image, tooltip,
                // handlers or command, and only the label step below still runs.
                wpfElm.Command = GetElementCommand(objRibbonButton as ItemCuiObject);
                if (wpfElm.Command != null)
                {
                    // Images apply only with ShowImage, and the style picks the size. The three
                    // Large styles set the large image from LargeImageEx, the two Small styles set
                    // the small image from ImageEx, and any other style sets none.
                    if (objRibbonButton.ShowImage)
                    {
                        switch (objRibbonButton.ButtonStyle)
                        {
                            case "LargeWithText":
                            case "LargeWithoutText":
                            case "LargeWithHorizontalText":
                                wpfElm.LargeImageSource = objRibbonButton.LargeImageEx;
                                break;
                            case "SmallWithText":
                            case "SmallWithoutText":
                                wpfElm.SmallImageSource = objRibbonButton.ImageEx;
                                break;
                        }
                    }
                    // The tooltip title comes from the command's tooltip, the description from its
                    // help string and the footer title from a resource string.
                    wpfElm.TooltipTitle = wpfElm.Command.Tooltip.Title;
                    wpfElm.TooptipDescription = wpfElm.Command.HelpString;
                    wpfElm.TooltipFooterTitle = UiCreatorResUtil.GetString("ID_RB1043");
                    if (!string.IsNullOrEmpty(wpfElm.Command.Tooltip.HelpTopic))
                    {
                        //for help
                        ZwRibbonControls.RibbonMenuHelpEventCallBack helpCallback = new ZwRibbonControls.RibbonMenuHelpEventCallBack(wpfElm.Command.Tooltip.HelpTopic);
                        // Stored as handlers on the wrapper rather than attached to a tooltip
                        // here. With an empty help topic both stay unset.
                        wpfElm.ToolTipOpenedEvent = new EventHandler(helpCallback.pushHelp);
                        wpfElm.ToolTipClosedEvent = new EventHandler(helpCallback.popHelp);
                    }
                    // The command gets the WPF button itself as its parameter.
                    wpfElm.Command.CommandParameter = button;
                    button.Click += new RoutedEventHandler(this.rBtn_Click);
                    button.MouseEnter += new MouseEventHandler(this.rBtn_MouseEnter);
                    button.MouseLeave += new MouseEventHandler(this.rBtn_MouseLeave);
                    //for QuickAccess customization
                    if ((objRibbonButton as CommandItemCuiObject).CommandHandler != null)
                    {
                        // When the item carries its own CommandHandler, that handler becomes the
                        // button's WPF Command, with the item's tag as parameter. This is in
                        // addition to the Click handler added above.
                        button.Command = (objRibbonButton as CommandItemCuiObject).CommandHandler;
                        button.CommandParameter = (objRibbonButton as CuiObject).getTag();
                    }
                }
                // Only the three styles that show text get a label; the Without styles get none.
                if (objRibbonButton.ButtonStyle == "LargeWithText"
                    || objRibbonButton.ButtonStyle == "SmallWithText"
                    || objRibbonButton.ButtonStyle == "LargeWithHorizontalText")
                {
                    wpfElm.Label = (objRibbonButton as ItemCuiObject).Text;
                    // Example: style "SmallWithText" with empty Text and a resolved command shows
                    // the command's CommandName. With no command the label stays empty.
                    if (string.IsNullOrEmpty(wpfElm.Label) && wpfElm.Command != null)
                    {
                        wpfElm.Label = wpfElm.Command.CommandName;
                    }
                }
            }
            else if (parentElm is ZwRibbonSplitButton)
            {
                //for SplitButton
                RibbonApplicationContextMenuItem menuItem = new RibbonApplicationContextMenuItem();
                // Under a split button the item becomes a context menu item, wrapped as
                // ET_RIBBONITEMSPLITBUTTONITEM.
                wpfElm = new ZwRibbonCommandButton(id, EnumControlType.ET_RIBBONITEMSPLITBUTTONITEM, parentElm, menuItem);
                wpfElm.Data = data;
                // The header starts as the item's Text and may be replaced below.
                wpfElm.Header = (objRibbonButton as ItemCuiObject).Text;
                wpfElm.Tag = wpfElm;
                wpfElm.Command = GetElementCommand(objRibbonButton as ItemCuiObject);
                if (wpfElm.Command != null)
                {
                    //供面板按钮的菜单按钮<切换标注比例>使用
                    if (wpfElm.Header == null || string.IsNullOrEmpty(wpfElm.Header.ToString()))
                    {
                        wpfElm.Header = wpfElm.Command.CommandName;
                    }
                    // Menu items use the large image whatever the ButtonStyle or ShowImage.
                    wpfElm.ImageSource = (data as ItemCuiObject).LargeImageEx;
                    wpfElm.TooltipTitle = wpfElm.Command.Tooltip.Title;
                    wpfElm.TooptipDescription = wpfElm.Command.HelpString;
                    wpfElm.TooltipFooterTitle = UiCreatorResUtil.GetString("ID_RB1043");
                    if (!string.IsNullOrEmpty(wpfElm.Command.Tooltip.HelpTopic))
                    {
                        //for help
                        ZwRibbonControls.RibbonMenuHelpEventCallBack helpCallback = new ZwRibbonControls.RibbonMenuHelpEventCallBack(wpfElm.Command.Tooltip.HelpTopic);
                        wpfElm.ToolTipOpenedEvent = new EventHandler(helpCallback.pushHelp);
                        wpfElm.ToolTipClosedEvent = new EventHandler(helpCallback.popHelp);
                    }
                    // The command receives the menu item as its parameter, and clicks go to
                    // rBtn_Click2 rather than rBtn_Click.
                    wpfElm.Command.CommandParameter = menuItem;
                    menuItem.Click += new RoutedEventHandler(this.rBtn_Click2);
                    //for QuickAccess customization
                    if ((objRibbonButton as CommandItemCuiObject).CommandHandler != null)
                    {
                        menuItem.Command = (objRibbonButton as CommandItemCuiObject).CommandHandler;
                        menuItem.CommandParameter = (objRibbonButton as CuiObject).getTag();
                    }
                }
                // Runs after the command-name fallback and whether or not a command exists. An
                // "Icon" list style on the parent split button clears any header text, but only
                // when the parent's Data is a RibbonSplitButton.
                if ((parentElm.Data as RibbonSplitButton) != null
                    && (parentElm.Data as RibbonSplitButton).ListStyle == "Icon")
                {
                    wpfElm.Header = "";
                }
            }
            // Null when the parent is not a stack panel, the quick access toolbar or a split
            // button.
            return wpfElm;
        }
        #endregion
    }
}
