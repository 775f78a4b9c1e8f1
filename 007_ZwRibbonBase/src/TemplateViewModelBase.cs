namespace ZwRibbonBase
{
    public enum ProdType
    {
        kProdNone = -1,
        /// <summary>
        /// The editions count up from 1, so no edition has the value 0, and kProdNone is -1.
        /// Inserting a member above kZWCAD_LIT shifts every later value.
        /// </summary>
        kZWCAD_TRIAL = 1,
        kZWCAD_STD,
        kZWCAD_PRO,
        kZWCAD_EDU,
        kZWCAD_DEV,
        kZWCAD_OEM,
        kZWCAD_LIT
    }

    public enum RibbonContextTab
    {
        /// <summary>
        /// Values are implicit from 0 upward, so adding a tab anywhere but the end renumbers every
        /// later tab.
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
        kMtextEditorTab
    }
}
