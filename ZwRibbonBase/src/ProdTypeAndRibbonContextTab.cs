/*
 * Gives numeric codes to product editions and to ribbon context tabs. Each enum declares two sets
 * of names that share the same underlying values, so code written against either naming gets
 * identical numbers.
 */
namespace ZwRibbonBase
{
    public enum ProdType
    {
        /// <summary>
        /// Only this member is negative; no member has the value 0, and the editions below count up
        /// from 1.
        /// </summary>
        kProdNone = -1,
        kZWCAD_TRIAL = 1,
        /// <summary>
        /// Values continue from TRIAL, so STD is 2, PRO is 3 and so on up to LIT at 7.
        /// </summary>
        kZWCAD_STD,
        kZWCAD_PRO,
        kZWCAD_EDU,
        kZWCAD_DEV,
        kZWCAD_OEM,
        kZWCAD_LIT,

        /// <summary>
        /// The names the ribbon controls use for the same editions.
        /// </summary>
        PRODUCT_TYPE_UNDEFINED = kProdNone,
        /// <summary>
        /// B_CAD carries the same -1 as kProdNone and PRODUCT_TYPE_UNDEFINED.
        /// </summary>
        B_CAD = kProdNone,
        /// <summary>
        /// Several names share one value here, so Enum.ToString on 1 may return TRIAL, TRI or
        /// kZWCAD_TRIAL.
        /// </summary>
        TRIAL = kZWCAD_TRIAL,
        TRI = kZWCAD_TRIAL,
        STD = kZWCAD_STD,
        PRO = kZWCAD_PRO,
        EDU = kZWCAD_EDU,
        DEV = kZWCAD_DEV,
        OEM = kZWCAD_OEM,
        LIT = kZWCAD_LIT
    }

    public enum RibbonContextTab
    {
        /// <summary>
        /// Values run from 0 to 20 in declaration order; for example, kHatchCreationTab is 16.
        /// Inserting a member shifts every later value, along with the alias that refers to it.
        /// </summary>
        XrefTab = 0,
        TableTab,
        RefEditTab,
        MTextEditTab,
        BEditTab,
        kPdfReferenceTab,
        kDwfReferenceTab,
        kFileCompareTab,
        kXRefFileCompareTab,
        kAssocArrayEditInProgressTab,
        kRectangularAssociativeArraySelectedTab,
        kPathAssociativeArraySelectedTab,
        kPolarAssociativeArraySelectedTab,
        kRectangularAssociativeArrayCreationTab,
        kPathAssociativeArrayCreationTab,
        kPolarAssociativeArrayCreationTab,
        kHatchCreationTab,
        kHatchSelectedTab,
        kPointCloudExSelectedTab,
        kDgnReferenceTab,
        kMtextEditorTab,

        /// <summary>
        /// The names the ribbon menu uses for the same tabs.
        /// </summary>
        EnumXrefMenuBrowser = XrefTab,
        /// <summary>
        /// Each alias maps to exactly one member above, so EnumCreateHatchGradient is also 16.
        /// </summary>
        EnumTableCellMenubrowser = TableTab,
        EnumRefEditMenuBrowser = RefEditTab,
        EnumTextEditorMenuBrowser = MTextEditTab,
        EnumBlockEditorMenuBrowser = BEditTab,
        EnumPdfUnderlayMenuBrowser = kPdfReferenceTab,
        EnumDwfUnderlayMenuBrowser = kDwfReferenceTab,
        EnumDWGCompareMenuBrowser = kFileCompareTab,
        EnumXRefCompareMenuBrowser = kXRefFileCompareTab,
        EnumAssocArrayEditInProgress = kAssocArrayEditInProgressTab,
        EnumRectangularAssocArraySel = kRectangularAssociativeArraySelectedTab,
        EnumPathAssocArraySel = kPathAssociativeArraySelectedTab,
        EnumPolarAssocArraySel = kPolarAssociativeArraySelectedTab,
        EnumRectangularAssocArrayCreate = kRectangularAssociativeArrayCreationTab,
        EnumPathAssocArrayCreate = kPathAssociativeArrayCreationTab,
        EnumPolarAssocArrayCreate = kPolarAssociativeArrayCreationTab,
        EnumCreateHatchGradient = kHatchCreationTab,
        EnumHatchGradientSel = kHatchSelectedTab,
        EnumPointCloudExSel = kPointCloudExSelectedTab,
        EnumDgnUnderlayMenuBrowser = kDgnReferenceTab,
        EnumMtextEditor = kMtextEditorTab
    }
}
