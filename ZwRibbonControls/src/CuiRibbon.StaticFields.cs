/*
 * Holds the shared state of the CuiRibbon partial class as public static fields, so every
 * CuiRibbon instance and any other code in the process reads and writes the same single copy. Most
 * fields are references to individual ribbon buttons, toggles, split buttons, combo boxes and
 * tabs, grouped by the feature area their names suggest, and all of them start out null. A few
 * fields instead hold wrapper objects that are created eagerly during type initialization, so they
 * exist before any static member is first used. Two nested enums define the window-message codes
 * and the skin values.
 */
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Forms;
using ZwRibbonBase;
using CppInteropWrapper;
using ZwRibbonSupport;
using EvnoTec.Controls.ZwRibbon;

namespace ZwRibbonControls
{
    /// <summary>
    /// CuiRibbon.xaml 的交互逻辑
    /// </summary>
    public partial class CuiRibbon : System.Windows.Controls.UserControl, IRibbonUI, IZwWpfMsg
    {
        /// <summary>
        /// Typed as the base UserControl rather than CuiRibbon, so code that needs CuiRibbon
        /// members must cast it first; stays null until something assigns it.
        /// </summary>
        static public System.Windows.Controls.UserControl cuiRibbon = null;
        /// <summary>
        /// Created once, during type initialization, and shared by every caller; it is never
        /// reassigned in this file.
        /// </summary>
        static public CMCppWrapper wrapperObj = new CMCppWrapper();
        static public FrameworkElement frameworkElement = null;

        /// <summary>
        /// Undo and redo split buttons; like every control reference below, these are null until
        /// assigned, so readers must check for null before touching them.
        /// </summary>
        static public RibbonSplitButton m_qtUndo = null;
        static public RibbonSplitButton m_qtRedo = null;
        
        /// <summary>
        /// References to compare-related buttons and editors, kept static so state updates can
        /// reach them without holding a CuiRibbon instance.
        /// </summary>
        static public RibbonToggleButton m_ribbonTogBtnDrawOrder = null;
        static public RibbonButton m_ribbonButtonDWG1On = null;
        static public RibbonButton m_ribbonButtonDWG1Color = null;
        static public RibbonButton m_ribbonButtonDWG2On = null;
        static public RibbonButton m_ribbonButtonDWG2Color = null;
        static public RibbonButton m_ribbonButtonCommonOn = null;
        static public RibbonButton m_ribbonButtonCommonColor = null;
        static public RibbonToggleButton m_ribbonToggleButtonFCmpToggleReference = null;
        static public RibbonToggleButton m_ribbonToggleButtonFCmpShowContext = null;
        static public RibbonToggleButton m_ribbonToggleButtonXFCmpColorMode = null;
        static public ZwComboBox m_ribbonRCShapeCb = null;
        static public NumericSpinnerControl m_ribbonRCOffsetSpinner = null;
        static public ZwTextBoxControl m_ribbonTextBox = null;
        static public RibbonButton m_ribbonButtonCompareCloudColor = null;

        static public RibbonSplitButton m_ribbonPathArrayMethod = null;


        /// <summary>
        /// Starts null; the other controls in this document call RibbonControlResUtil through
        /// static methods instead of through this instance.
        /// </summary>
        static public RibbonControlResUtil mRbCtrlResDll = null;

        /// <summary>
        /// The only private field in this file, so it can be read or written only from inside
        /// CuiRibbon.
        /// </summary>
        static private ZwDocNet DocNet = null;

        #region tablecell imformation
        /// <summary>
        /// Table-cell wrapper created eagerly, unlike the control references beside it, which start
        /// null.
        /// </summary>
        static public ZwTableCellNet TableCellNet = new ZwTableCellNet();
        static public RibbonButton m_ribbonTableCellBorderCommandButton = null;
        /// <summary>
        /// Image kept at class level so it can be reused wherever table-cell UI needs it.
        /// </summary>
        static public System.Windows.Media.ImageSource m_imageDot = null;
        #endregion

        /// <summary>
        /// Hatch wrapper object, also created at type initialization and shared by all hatch
        /// controls below.
        /// </summary>
        static public ZwHatchNet HatchNet = new ZwHatchNet();
        static public RibbonButton m_ribbonHatchPickPointsButton = null;
        static public RibbonButton m_ribbonHatchSelectObjectsButton = null;
        static public RibbonButton m_ribbonHatchRemoveBoundariesButton = null;
        static public RibbonButton m_ribbonHatchRecreateBoundariesButton = null;

        /// <summary>
        /// The fields with the suffix 1 and without it are two distinct controls; they do not share
        /// a reference.
        /// </summary>
        static public RibbonToggleButton m_ribbonHatchGradientColorStateToggle1 = null;
        static public RibbonToggleButton m_ribbonHatchGradientColorStateToggle = null;
        static public RibbonToggleButton m_ribbonHatchRelativeToPaperSpaceToggle = null;
        static public RibbonToggleButton m_ribbonHatchUserDefinedDoubleToggle = null;
        static public RibbonButton m_ribbonHatchRelativeToPaperSpaceButton = null;
        static public RibbonButton m_ribbonHatchSetOriginButton = null;
        static public RibbonToggleButton m_ribbonHatchGradientShiftToggle = null;

        static public RibbonToggleButton m_ribbonHatchAssociativeToggle = null;
        static public RibbonToggleButton m_ribbonHatchAnnotativeToggle = null;
        static public RibbonToggleButton m_ribbonHatchSeparateToggle = null;
        static public RibbonButton m_ribbonHatchSeparateButton = null;
        static public RibbonSplitButton m_ribbonHatchTransparencyMethodSplitDropDown = null;
        static public RibbonSplitButton m_ribbonHatchMatchPropertiesMenu = null;
        static public RibbonSplitButton m_ribbonHatchIslandDetectionDropDown = null;

        /// <summary>
        /// Three separate draw-order split buttons, one per hatch context, each of which must be
        /// assigned independently.
        /// </summary>
        static public RibbonSplitButton m_ribbonHatchDrawOrderDropDown = null;
        static public RibbonSplitButton m_ribbonAssocHatchEditDrawOrderDropDown = null;
        static public RibbonSplitButton m_ribbonNoneAssocHatchEditDrawOrderDropDown = null;



        /// <summary>
        /// Point-cloud wrapper created eagerly; the crop, boundary and colour controls that follow
        /// start null.
        /// </summary>
        static public ZwPointCloudExNet PointCloudExNet = new ZwPointCloudExNet();
        static public RibbonToggleButton m_ribbonPointCloudCropShowHideToggleButton = null;
        static public RibbonToggleButton m_ribbonPointCloudCropInverToggleButton = null;
        static public RibbonSplitButton m_ribbonPointCloudBoundaryDropDown = null;
        static public RibbonSplitButton m_ribbonPointCloudUncropDropDown = null;
        static public RibbonSplitButton m_ribbonPointCloudColorDropDown = null;
        static public RibbonSplitButton m_ribbonPointCloudCropDropDown = null;

        /// <summary>
        /// Typed as ZwComboBox4MtextAutoHeight even though it is grouped with the block-visibility
        /// controls.
        /// </summary>
        static public ZwComboBox4MtextAutoHeight m_ribbonBlockVisibilityStatesComboBox = null;
        static public RibbonButton m_ribbonBlockVisibilityStatesButton = null;
        static public RibbonButton m_ribbonBlockVisibilityModeButton = null;
        static public RibbonButton m_ribbonBlockVisibilityShowButton = null;
        static public RibbonButton m_ribbonBlockVisibilityHideButton = null;

        /// <summary>
        /// DGN wrapper created eagerly; the underlay toggles below, including the PDF and DWF ones,
        /// start null.
        /// </summary>
        static public ZwDgnNet DgnNet = new ZwDgnNet();
        static public RibbonToggleButton m_ribbonDgnUnderlayMonochromeToggleButton = null;
        static public RibbonToggleButton m_ribbonDgnUnderlayOnToggleButton = null;
        static public RibbonToggleButton m_ribbonPdfUnderlayMonochromeToggleButton = null;
        static public RibbonToggleButton m_ribbonDwfUnderlayMonochromeToggleButton = null;

        #region mtexeditor information
        /// <summary>
        /// Multiline-text wrapper created at type initialization and shared by every mtext control
        /// listed in this region.
        /// </summary>
        static public ZwMtextNet MtextNet =new ZwMtextNet();

        static public RibbonTab m_TabMtextEdited = null;
        /// <summary>
        /// Two font-type images, one for the TTF case and one for the SHX case, stored once for
        /// reuse.
        /// </summary>
        static public System.Windows.Media.ImageSource m_FontTTFimage=null;
        static public System.Windows.Media.ImageSource m_FontSHXimage=null;


        #region ribbonmtextinsertsymblo members

        static public RibbonToggleButton m_ribbonMtextAnnotativeToggle = null;

        static public RibbonButton m_ribbonMtextBackgroundMaskButton = null;
        static public RibbonSplitButton m_ribbonMtextChangeLayer = null;

        static public RibbonToggleButton m_ribbonMtextBoldToggle = null;
        static public RibbonToggleButton m_ribbonMtextItalicToggle = null;
        static public RibbonToggleButton m_ribbonMtextStackingToggle = null;
        static public RibbonToggleButton m_ribbonMtextOverlineToggle = null;
        static public RibbonToggleButton m_ribbonMtextUnderlineToggle = null;
        static public RibbonToggleButton m_ribbonMtextStrikethroughToggle = null;
        static public RibbonToggleButton m_ribbonMtextSuperscriptToggle = null;
        static public RibbonToggleButton m_ribbonMtextSubscriptToggle = null;

        static public RibbonSplitButton m_ribbonMtextCaseConversionDropDown = null;
        static public RibbonSplitButton m_ribbonMtextAdjustMenu = null;

        static public RibbonSplitButton m_ribbonMtextRowSpacingDropDown = null;
        static public RibbonButton m_ribbonMtextMergeParagraphButton = null;
        static public RibbonToggleButton m_ribbonMtextAlignLeftToggle = null;
        static public RibbonToggleButton m_ribbonMtextAlignCenterToggle = null;
        static public RibbonToggleButton m_ribbonMtextAlignRightToggle = null;
        static public RibbonToggleButton m_ribbonMtextAlignDistributeToggle = null;
        static public RibbonToggleButton m_ribbonMtextAlignJustifyToggle = null;

        static public RibbonSplitButton m_ribbonMtextNumberMenu = null;
        static public RibbonButton m_ribbonMtextRestartNumberingButton = null;
        static public RibbonButton m_ribbonMtextContinueNumberingButton = null;

        static public RibbonSplitButton m_ribbonMtextColumnarMenu = null;
        static public RibbonButton m_ribbonMtextInsertColumnBreakButton = null;


        static public RibbonSplitButton m_ribbonMtextFormatPasteMenu = null;
        static public RibbonToggleButton m_ribbonMtextFormatBrushToggle = null;
        static public RibbonSplitButton m_ribbonMtextDeleteAllFormatDropDown = null;

        static public RibbonButton m_ribbonMtextCopyTextButton = null;
        static public RibbonButton m_ribbonMtextCutTextButton = null;
        static public RibbonButton m_ribbonMtextUndoTextButton = null;
        static public RibbonButton m_ribbonMtextRedoTextButton = null;

        static public RibbonToggleButton m_ribbonMtextSpellExamineToggle = null;
        static public RibbonButton m_ribbonMtextEditDictionaryButton = null;
        static public RibbonToggleButton m_ribbonMtextAutoCapsToggle = null;
        static public RibbonSplitButton m_ribbonMtextSymbolMenu = null;
        static public RibbonSplitButton m_ribbonMtextEditorDropDown = null;
        static public RibbonSplitButton m_ribbonMtextCharacterSetDropDown = null;
        static public RibbonToggleButton m_ribbonMtextRulerToggle = null;

        static public RibbonButton m_ribbonMtextInsertFieldButton = null;
        static public RibbonButton m_ribbonMtextInsertTextButton = null;
        static public RibbonButton m_ribbonMtextFindAndReplaceButton = null;
        static public RibbonButton m_ribbonMtextTextOKButton = null;
        static public RibbonButton m_ribbonMtextDecreaseIndentButton = null;
        static public RibbonButton m_ribbonMtextIncreaseIndentButton = null;
        #endregion
        #endregion

        #region support messages for bin class
        /// <summary>
        /// Members carry no explicit values, so they number 0 through 7 in declaration order;
        /// inserting or reordering a member shifts the number of every member after it.
        /// </summary>
        public enum EnumRibbonMsg
        {
            EnumRibbonMsg_SysMin,
            EnumRibbonMsg_SysMax,
            EnumRibbonMsg_SysClose,
            EnumRibbonMsg_MdiSysMin,
            EnumRibbonMsg_MdiSysMax,
            EnumRibbonMsg_MdiSysClose,
            EnumRibbonMsg_SysWindowMove,
            EnumRibbonMsg_SysNormal,
        };

        #endregion

        #region tablecell member

        /// <summary>
        /// Table-cell tab reference, separate from the mtext tab above and null until assigned.
        /// </summary>
        static public RibbonTab m_TabTableCell = null;
        #endregion

        /// <summary>
        /// Values are explicit, so reordering is safe: -1 selects the current style, while 0 and 1
        /// select the two skins.
        /// </summary>
        public enum SkinValues
        {
            ZWCADSTYLE_CURRENT = -1,
            BLACK_INI = 0,
            SILVER_INI = 1,

        };

    }
}
