/*
 * Refreshes ribbon controls on the contextual tabs for hatch creation and editing, DGN, PDF and
 * DWF underlays, and the multiline text editor. Each method asks static helpers (HatchNet, DgnNet,
 * MtextNet, ZwDocNet, Utilities) for the current state and writes it onto control fields of the
 * partial CuiRibbon class as Visibility, IsEnabled, IsChecked, Label or small image. The hatch
 * methods branch mostly on HatchNet.inCreating(), which separates a hatch being created from
 * existing hatches being modified. Many helper queries also fill a ref flag that tells whether all
 * selected entities share one value. The underlay and Mtext methods first read
 * GetContextualTabType() and act only when it names one of the two accepted tab types.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ZwRibbonBase;
using EvnoTec.Controls.ZwRibbon;
using EvnoTec.ZaldeLix.DatabaseServices;
using System.Windows.Interop;
using ZwRibbonSupport;
using EvnoTec.ZaldeLix.ApplicationServices;

namespace ZwRibbonControls
{
    /// <summary>
    /// CuiRibbon.xaml 的交互逻辑
    /// </summary>
    public partial class CuiRibbon : UserControl, IRibbonUI, IZwWpfMsg
    {
        /// <summary>
        /// Syncs the hatch split and drop-down buttons with the hatch state. overallChecked is
        /// reused as a menu index in each section, and perEntityValuesAreSame is reset to false
        /// before each query so that a stale flag from an earlier section cannot leak into the next
        /// one.
        /// </summary>
        private void UpdateHatchSplitButton() {
            int overallChecked = 0;
            bool perEntityValuesAreSame = false;
            // Update transparency split button(①：new object, ②：transparency match)
            if (m_ribbonHatchTransparencyMethodSplitDropDown != null) {
                // The code indexes items 0 to 3 directly, so the drop-down is updated only when it
                // holds exactly four items. With any other count it keeps its previous state.
                if (m_ribbonHatchTransparencyMethodSplitDropDown.Items.Count == 4) {
                    RibbonMenuItem menuItem0 = m_ribbonHatchTransparencyMethodSplitDropDown.Items[0] as RibbonMenuItem;
                    // The first entry is offered only while a hatch is being created and is
                    // collapsed while existing hatches are edited.
                    if (menuItem0 != null) {
                        if (HatchNet.inCreating()) {
                            menuItem0.Visibility = Visibility.Visible;
                        }
                        else {
                            menuItem0.Visibility = Visibility.Collapsed;
                        }
                    }
                    int transparencyValue = -1;
                    // Maps the transparency type to a menu index: type 4 gives item 0, type 0
                    // gives item 1, type 1 gives item 2, and any other value gives item 3. For
                    // example, a returned type of 1 selects item 2.
                    int transparencyType = HatchNet.getTransparencyInfo(out transparencyValue);
                    if (transparencyType == 4) {
                        overallChecked = 0;
                    }
                    else if (transparencyType == 0) {
                        overallChecked = 1;
                    }
                    else if (transparencyType == 1) {
                        overallChecked = 2;
                    }
                    else {
                        overallChecked = 3;
                    }
                    RibbonMenuItem menuItem = m_ribbonHatchTransparencyMethodSplitDropDown.Items[overallChecked] as RibbonMenuItem;
                    // Marks the chosen item as the drop-down's current value. When the item has a
                    // large image, its small image is copied to the split button, falling back to
                    // the large image if no small one is set.
                    UpdateHatchSplitButtonCurrentValue(m_ribbonHatchTransparencyMethodSplitDropDown, menuItem);
                    if (menuItem.ImageSource != null) {
                        m_ribbonHatchTransparencyMethodSplitDropDown.SmallImageSource = menuItem.SmallImageSource != null ? menuItem.SmallImageSource : menuItem.ImageSource;
                    }
                }
            }

            // Update islandDetection split button(①：detect island, ②：island detect method)
            if (m_ribbonHatchIslandDetectionDropDown != null) {
                // Uses the same four-item guard as above. Here the creation-only entry is the last
                // item, index 3, rather than the first.
                if (m_ribbonHatchIslandDetectionDropDown.Items.Count == 4) {
                    RibbonMenuItem menuItem3 = m_ribbonHatchIslandDetectionDropDown.Items[3] as RibbonMenuItem;
                    if (menuItem3 != null) {
                        if (HatchNet.inCreating()) {
                            menuItem3.Visibility = Visibility.Visible;
                        }
                        else {
                            menuItem3.Visibility = Visibility.Collapsed;
                        }
                    }
                    overallChecked = 0;
                    perEntityValuesAreSame = false;
                    // The island detection mode is applied only when every selected hatch agrees
                    // and the index lies in 0 to 3. For example, a return of 2 with the flag set
                    // shows item 2's image and header. A mixed selection or an out-of-range index
                    // instead puts the resource string ID_RB4310 on the label.
                    overallChecked = HatchNet.getCurrentIslandDetection(ref perEntityValuesAreSame);
                    if (perEntityValuesAreSame && overallChecked >= 0 && overallChecked < 4) {
                        RibbonMenuItem menuItem2 = m_ribbonHatchIslandDetectionDropDown.Items[overallChecked] as RibbonMenuItem;
                        if (menuItem2.ImageSource != null) {
                            m_ribbonHatchIslandDetectionDropDown.SmallImageSource = menuItem2.SmallImageSource != null ? menuItem2.SmallImageSource : menuItem2.ImageSource;
                        }
                        // The label changes only when the header is a non-empty string. A
                        // non-string header leaves the old label in place, although the current
                        // value and image are still updated.
                        String strValue = menuItem2.Header as String;
                        UpdateHatchSplitButtonCurrentValue(m_ribbonHatchIslandDetectionDropDown, menuItem2);
                        if (!String.IsNullOrEmpty(strValue)) {
                            m_ribbonHatchIslandDetectionDropDown.Label = strValue;
                        }
                    }
                    else { //!perEntityValuesAreSame
                        m_ribbonHatchIslandDetectionDropDown.Label = RibbonControlResUtil.GetString("ID_RB4310");
                    }
                }
            }

            // Update draw order split button(①：new object, ②：draw order)
            if (m_ribbonHatchDrawOrderDropDown != null) {
                // This draw order drop-down exists only during creation and is collapsed
                // otherwise. Its index is checked against the real item count instead of a fixed
                // four.
                if (HatchNet.inCreating()) {
                    overallChecked = 0;
                    m_ribbonHatchDrawOrderDropDown.Visibility = Visibility.Visible;
                    perEntityValuesAreSame = false;
                    overallChecked = HatchNet.getCurrentDrawOrder(ref perEntityValuesAreSame);
                    if (perEntityValuesAreSame && overallChecked >= 0 && overallChecked < m_ribbonHatchDrawOrderDropDown.Items.Count) {
                        RibbonMenuItem menuItem3 = m_ribbonHatchDrawOrderDropDown.Items[overallChecked] as RibbonMenuItem;
                        if (menuItem3.ImageSource != null) {
                            m_ribbonHatchDrawOrderDropDown.SmallImageSource = menuItem3.SmallImageSource != null ? menuItem3.SmallImageSource : menuItem3.ImageSource;
                        }
                        String strValue = menuItem3.Header as String;
                        UpdateHatchSplitButtonCurrentValue(m_ribbonHatchDrawOrderDropDown, menuItem3);
                        if (!String.IsNullOrEmpty(strValue)) {
                            m_ribbonHatchDrawOrderDropDown.Label = strValue;
                        }
                    }
                }
                else {
                    m_ribbonHatchDrawOrderDropDown.Visibility = Visibility.Collapsed;
                }
            }

            perEntityValuesAreSame = false;
            // A single associativity query drives both edit-mode draw order drop-downs. While
            // modifying with agreeing values, exactly one of them is shown: the associative one
            // when isAssoc is true, the other one when it is false. During creation, or when the
            // selection is mixed, both are collapsed.
            bool isAssoc = HatchNet.isAssociative(ref perEntityValuesAreSame);
            // Update draw order split button of associative hatch
            if (m_ribbonAssocHatchEditDrawOrderDropDown != null) {
                if (!HatchNet.inCreating() && perEntityValuesAreSame && isAssoc) {
                    m_ribbonAssocHatchEditDrawOrderDropDown.Visibility = Visibility.Visible;
                }
                else {
                    m_ribbonAssocHatchEditDrawOrderDropDown.Visibility = Visibility.Collapsed;
                }
            }

            // Update draw order split button of non-associative hatch
            if (m_ribbonNoneAssocHatchEditDrawOrderDropDown != null) {
                if (!HatchNet.inCreating() && perEntityValuesAreSame && !isAssoc) {
                    m_ribbonNoneAssocHatchEditDrawOrderDropDown.Visibility = Visibility.Visible;
                }
                else {
                    m_ribbonNoneAssocHatchEditDrawOrderDropDown.Visibility = Visibility.Collapsed;
                }
            }
        }
        /// <summary>
        /// Sets the enabled and visible state of the hatch tab buttons. Boundary-related buttons
        /// are generally free during creation, while in edit mode they are enabled only when
        /// HatchNet.SelectedObjectNum() is exactly 1. For example, a selection of two hatches
        /// disables them.
        /// </summary>
        private void UpdateHatchTabButton() {
            // Update pick Points button(①：creating, ②：modifying)
            if (m_ribbonHatchPickPointsButton != null) {
                if (HatchNet.inCreating()) {
                    m_ribbonHatchPickPointsButton.IsEnabled = true;
                }
                else {
                    m_ribbonHatchPickPointsButton.IsEnabled = HatchNet.SelectedObjectNum() == 1 ? true : false;
                }
            }

            // Update pick Object button(①：creating, ②：modifying)
            if (m_ribbonHatchSelectObjectsButton != null) {
                if (HatchNet.inCreating()) {
                    m_ribbonHatchSelectObjectsButton.IsEnabled = true;
                }
                else {
                    m_ribbonHatchSelectObjectsButton.IsEnabled = HatchNet.SelectedObjectNum() == 1 ? true : false;
                }
            }

            // Update remove Boundary button(①：creating, ②：modifying)
            if (m_ribbonHatchRemoveBoundariesButton != null) {
                if (HatchNet.inCreating()) {
                    // During creation, removing boundaries is allowed only when
                    // Utilities.HaveCreatingHatch() reports a hatch in progress.
                    m_ribbonHatchRemoveBoundariesButton.IsEnabled = Utilities.HaveCreatingHatch() ? true : false;
                }
                else {
                    m_ribbonHatchRemoveBoundariesButton.IsEnabled = HatchNet.SelectedObjectNum() == 1 ? true : false;
                }
            }

            // Update double toggle(①：non-user-defined, ②：user-defined)
            if (m_ribbonHatchUserDefinedDoubleToggle != null) {
                // The double toggle is collapsed when there is no pattern type or when the pattern
                // is a gradient. Otherwise it is shown, enabled only for user-defined patterns,
                // and checked only when all selected hatches agree on a true value. A mixed
                // selection shows it unchecked.
                if (HatchNet.patternTypeExist()) {
                    if (HatchNet.isGradient()) {
                        m_ribbonHatchUserDefinedDoubleToggle.Visibility = Visibility.Collapsed;
                    }
                    else {
                        m_ribbonHatchUserDefinedDoubleToggle.Visibility = Visibility.Visible;
                        m_ribbonHatchUserDefinedDoubleToggle.IsEnabled = HatchNet.isUserDefined();
                        bool perEntityValuesAreSame = false;
                        bool bValue = HatchNet.getUserDefinedDouble(ref perEntityValuesAreSame);
                        m_ribbonHatchUserDefinedDoubleToggle.IsChecked = perEntityValuesAreSame ? bValue : false;
                    }
                }
                else {
                    m_ribbonHatchUserDefinedDoubleToggle.Visibility = Visibility.Collapsed;
                }
            }

            // Update recreate boundary button(①：creating, ②：modifying)
            if (m_ribbonHatchRecreateBoundariesButton != null) {
                // Recreating boundaries is never enabled while creating. It follows the
                // single-selection rule only when editing.
                if (HatchNet.inCreating()) {
                    m_ribbonHatchRecreateBoundariesButton.IsEnabled = false;
                }
                else {
                    m_ribbonHatchRecreateBoundariesButton.IsEnabled = HatchNet.SelectedObjectNum() == 1 ? true : false;
                }
            }

            // The button is visible only while modifying a non-gradient hatch and is always
            // collapsed during creation.
            if (m_ribbonHatchRelativeToPaperSpaceButton != null) {
                if (!HatchNet.inCreating()) {
                    if (HatchNet.isGradient()) {
                        m_ribbonHatchRelativeToPaperSpaceButton.Visibility = Visibility.Collapsed;
                    }
                    else {
                        m_ribbonHatchRelativeToPaperSpaceButton.Visibility = Visibility.Visible;
                    }
                    bool bNowIsTileMode = ZwDocNet.GetTileMode();
                    m_ribbonHatchRelativeToPaperSpaceButton.IsEnabled = !bNowIsTileMode;
                }
                else {
                    m_ribbonHatchRelativeToPaperSpaceButton.Visibility = Visibility.Collapsed;
                }

                // The enabled state is set again after both branches, so outside tile mode the
                // button is enabled and in tile mode it is disabled, whatever the creation state.
                // A user-defined selection then forces it off.
                bool nowIsTileMode = ZwDocNet.GetTileMode();
                m_ribbonHatchRelativeToPaperSpaceButton.IsEnabled = !nowIsTileMode;

                if (HatchNet.isSelectedUserDefined()) {
                    m_ribbonHatchRelativeToPaperSpaceButton.IsEnabled = false;
                }
            }

            // When there is no pattern type, the button stays visible but disabled. With a pattern
            // type, it is visible and enabled for non-gradient hatches and collapsed for
            // gradients.
            if (m_ribbonHatchSetOriginButton != null) {
                if (HatchNet.patternTypeExist()) {
                    if (!HatchNet.isGradient()) {
                        m_ribbonHatchSetOriginButton.Visibility = Visibility.Visible;
                        m_ribbonHatchSetOriginButton.IsEnabled = true;
                    }
                    else {
                        m_ribbonHatchSetOriginButton.Visibility = Visibility.Collapsed;
                    }
                }
                else {
                    m_ribbonHatchSetOriginButton.Visibility = Visibility.Visible;
                    m_ribbonHatchSetOriginButton.IsEnabled = false;
                }
            }

            // Update separate button(①：creating, ②：modifying)
            if (m_ribbonHatchSeparateButton != null) {
                // Separating is offered only in edit mode. The button is enabled only when
                // getSeparate sets its ref flag and returns false. If the flag is not set, the
                // button is disabled.
                if (!HatchNet.inCreating()) {
                    m_ribbonHatchSeparateButton.Visibility = Visibility.Visible;

                    bool bSelectedOne = false;
                    bool bResult = HatchNet.getSeparate(ref bSelectedOne);
                    if (bSelectedOne) {
                        m_ribbonHatchSeparateButton.IsEnabled = bResult ? false : true;
                    }
                    else {
                        m_ribbonHatchSeparateButton.IsEnabled = false;
                    }
                }
                else {
                    m_ribbonHatchSeparateButton.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Syncs the hatch tab toggles. perEntityValueIsSame is reset before each query. haveSame
        /// holds the enabled state that is computed for the associative and annotative toggles.
        /// </summary>
        private void UpdateHatchTabToggleButton() {
            bool perEntityValueIsSame = false;//是否相同
            bool haveSame = true;//是否指定值
            
            // Update gradientColorState toggle(①：gradient, ②：non-gradient)
            if (m_ribbonHatchGradientColorStateToggle1 != null) {
                // The two gradient color toggles form a pair that shows opposite states. This one
                // is checked when the one-color mode is false, and the next one is checked when it
                // is true. When the selection disagrees, IsChecked is not written, so both toggles
                // keep their previous check state.
                if (HatchNet.patternTypeExist()) {
                    if (HatchNet.isGradient()) {
                        m_ribbonHatchGradientColorStateToggle1.Visibility = Visibility.Visible;
                        perEntityValueIsSame = false;
                        bool bValue = HatchNet.getGradientOneColorMode(ref perEntityValueIsSame);
                        if (perEntityValueIsSame) {
                            m_ribbonHatchGradientColorStateToggle1.IsChecked = !bValue;
                        }
                    }
                    else {
                        m_ribbonHatchGradientColorStateToggle1.Visibility = Visibility.Collapsed;
                    }
                }
                else {
                    m_ribbonHatchGradientColorStateToggle1.Visibility = Visibility.Collapsed;
                }
            }
            // Update gradientColorState toggle(①：gradient, ②：non-gradient)
            if (m_ribbonHatchGradientColorStateToggle != null) {
                if (HatchNet.patternTypeExist()) {
                    if (HatchNet.isGradient()) {
                        m_ribbonHatchGradientColorStateToggle.Visibility = Visibility.Visible;
                        perEntityValueIsSame = false;
                        bool bValue = HatchNet.getGradientOneColorMode(ref perEntityValueIsSame);
                        if (perEntityValueIsSame) {
                            m_ribbonHatchGradientColorStateToggle.IsChecked = bValue;
                        }
                    }
                    else {
                        m_ribbonHatchGradientColorStateToggle.Visibility = Visibility.Collapsed;
                    }
                }
                else {
                    m_ribbonHatchGradientColorStateToggle.Visibility = Visibility.Collapsed;
                }
            }

            // Update solve relative to pspace toggle(①：creating, ②：modifying)
            if (m_ribbonHatchRelativeToPaperSpaceToggle != null) {
                // The toggle is visible only while creating a non-gradient hatch and is collapsed
                // while editing.
                if (HatchNet.inCreating()) {
                    if (HatchNet.isGradient()) {
                        m_ribbonHatchRelativeToPaperSpaceToggle.Visibility = Visibility.Collapsed;
                    }
                    else {
                        m_ribbonHatchRelativeToPaperSpaceToggle.Visibility = Visibility.Visible;
                    }
                    bool bNowIsTileMode = ZwDocNet.GetTileMode();
                    m_ribbonHatchRelativeToPaperSpaceToggle.IsEnabled = !bNowIsTileMode;
                }
                else {
                    m_ribbonHatchRelativeToPaperSpaceToggle.Visibility = Visibility.Collapsed;
                }

                // The enabled state is recomputed after both branches: it is true outside tile
                // mode. It then also reads the double toggle's IsEnabled as it stands when this
                // code runs, which UpdateHatchTabButton sets for user-defined patterns. Outside
                // tile mode with that toggle enabled, this toggle is disabled.
                bool nowIsTileMode = ZwDocNet.GetTileMode();
                m_ribbonHatchRelativeToPaperSpaceToggle.IsEnabled = !nowIsTileMode;

                if (m_ribbonHatchUserDefinedDoubleToggle.IsEnabled && !nowIsTileMode) {
                    m_ribbonHatchRelativeToPaperSpaceToggle.IsEnabled = false;
                }
            }

            // Update extend gradient toggle(①：non-gradient, ②：gradient)
            if (m_ribbonHatchGradientShiftToggle != null) {
                // The shift toggle is checked only when all selected hatches agree and
                // isGradientShift returns false, which is an inverted mapping. A mixed selection,
                // or a true shift value, leaves it unchecked.
                if (HatchNet.patternTypeExist()) {
                    if (HatchNet.isGradient()) {
                        m_ribbonHatchGradientShiftToggle.Visibility = Visibility.Visible;
                        perEntityValueIsSame = false;
                        bool isGradientShift = HatchNet.isGradientShift(ref perEntityValueIsSame);
                        if (perEntityValueIsSame && !isGradientShift) {
                            m_ribbonHatchGradientShiftToggle.IsChecked = true;
                        }
                        else {
                            m_ribbonHatchGradientShiftToggle.IsChecked = false;
                        }
                    }
                    else {
                        m_ribbonHatchGradientShiftToggle.Visibility = Visibility.Collapsed;
                    }
                }
                else {
                    m_ribbonHatchGradientShiftToggle.Visibility = Visibility.Collapsed;
                }
            }

            perEntityValueIsSame = false;
            // The associativity and annotativity queries are made once and shared by the two
            // toggles below. bIsHatchMatch is the agreement flag for annotativity. The local
            // isAnnotative is reused to hold the checked state of both toggles.
            bool isAssociative = HatchNet.isAssociative(ref perEntityValueIsSame);
            bool isAnnotative = false;
            bool bIsHatchMatch = false;
            bool bIsHatchAnnotative = HatchNet.isAnnotative(ref bIsHatchMatch);
            // Update associative toggle - Ribbon associative toggle(①：creating, ②：modifying)
            if (m_ribbonHatchAssociativeToggle != null) {
                isAnnotative = false;
                haveSame = true;
                // The associative toggle is disabled when the selection is uniformly annotative.
                // It is checked only when all hatches are associative. In edit mode a selection
                // that is not uniformly associative also disables it. For example, editing hatches
                // that are all associative and all annotative gives a checked but disabled toggle.
                if (bIsHatchMatch && bIsHatchAnnotative) {
                    haveSame = false;
                }
                else {
                    haveSame = true;
                }
                if (isAssociative && perEntityValueIsSame) {
                    isAnnotative = true;
                }
                else {
                    isAnnotative = false;
                    if (!HatchNet.inCreating()) {
                        haveSame = false;
                    }
                }
                m_ribbonHatchAssociativeToggle.IsChecked = isAnnotative;
                m_ribbonHatchAssociativeToggle.IsEnabled = haveSame;
            }

            // Update annotative toggle - Ribbon annotative toggle(①：creating, ②：modifying）
            if (m_ribbonHatchAnnotativeToggle != null) {
                // The annotative toggle is checked when all hatches are annotative. It is always
                // enabled during creation, while in edit mode it is enabled only for a uniformly
                // associative selection.
                isAnnotative = false;
                haveSame = true;
                if (bIsHatchMatch && bIsHatchAnnotative) {
                    isAnnotative = true;
                }
                else {
                    isAnnotative = false;
                }
                if (HatchNet.inCreating()) {
                    haveSame = true;
                }
                else {
                    if (isAssociative && perEntityValueIsSame) {
                        haveSame = true;
                    }
                    else {
                        haveSame = false;
                    }
                }
                m_ribbonHatchAnnotativeToggle.IsChecked = isAnnotative;
                m_ribbonHatchAnnotativeToggle.IsEnabled = haveSame;
            }

            // The separate toggle is shown only during creation. Its check state is taken from
            // getSeparate only when the ref flag is set, and otherwise the previous state is kept.
            if (m_ribbonHatchSeparateToggle != null) {
                if (HatchNet.inCreating()) {
                    m_ribbonHatchSeparateToggle.Visibility = Visibility.Visible;

                    bool bSelectedOne = false;
                    bool bResult = HatchNet.getSeparate(ref bSelectedOne);
                    if (bSelectedOne) {
                        m_ribbonHatchSeparateToggle.IsChecked = bResult;
                    }
                }
                else {
                    m_ribbonHatchSeparateToggle.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Refreshes the DGN underlay toggles only while the contextual tab is a DGN underlay
        /// selection tab. An empty tab type returns early.
        /// </summary>
        private void UpdateDgnTabElement() {
            string currentContextTab = "";
            currentContextTab = GetContextualTabType();
            if (String.IsNullOrEmpty(currentContextTab))
                return;
            if (currentContextTab == "ZwDgnUnderlaySelected" || currentContextTab == "AcDgnUnderlaySelected") {
                UpdateDgnTabToggleButton();
            }
        }

        /// <summary>
        /// Each toggle mirrors a DgnNet getter directly, with no per-entity agreement check.
        /// </summary>
        private void UpdateDgnTabToggleButton() {
            if (m_ribbonDgnUnderlayMonochromeToggleButton != null) {
                m_ribbonDgnUnderlayMonochromeToggleButton.IsChecked = DgnNet.getIsMonochrome();
            }
            if (m_ribbonDgnUnderlayOnToggleButton != null) {
                m_ribbonDgnUnderlayOnToggleButton.IsChecked = DgnNet.getIsOn();
            }
        }

        /// <summary>
        /// Refreshes the PDF monochrome toggle only on a PDF underlay tab. It reads
        /// DgnNet.getIsMonochrome(), the same query that the DGN and DWF tabs use.
        /// </summary>
        private void UpdatePdfTabElement() {
            string currentContextTab = "";
            currentContextTab = GetContextualTabType();
            if (String.IsNullOrEmpty(currentContextTab))
                return;
            if (currentContextTab == "ZwPdfUnderlaySelected" || currentContextTab == "AcPdfUnderlaySelected") {
                if (m_ribbonPdfUnderlayMonochromeToggleButton != null) {
                    m_ribbonPdfUnderlayMonochromeToggleButton.IsChecked = DgnNet.getIsMonochrome();
                }
            }
        }

        /// <summary>
        /// Refreshes the DWF monochrome toggle only on a DWF underlay tab, using the same
        /// monochrome query as above.
        /// </summary>
        private void UpdateDwfTabElement() {
            string currentContextTab = "";
            currentContextTab = GetContextualTabType();
            if (String.IsNullOrEmpty(currentContextTab))
                return;
            if (currentContextTab == "ZwDwfUnderlaySelected" || currentContextTab == "AcDwfUnderlaySelected") {
                if (m_ribbonDwfUnderlayMonochromeToggleButton != null) {
                    m_ribbonDwfUnderlayMonochromeToggleButton.IsChecked = DgnNet.getIsMonochrome();
                }
            }
        }

        /// <summary>
        /// Public entry point for refreshing the Mtext editor tab. It runs only on an Mtext editor
        /// tab and updates buttons, then toggle buttons, then split buttons, in that order.
        /// </summary>
        public void UpdateMtextTabElement() {
            string currentContextTab = "";
            currentContextTab = GetContextualTabType();
            if (String.IsNullOrEmpty(currentContextTab))
                return;
            if (currentContextTab == "ZwMtextEditor" || currentContextTab == "AcMtextEditor") {
                UpdateMtextTabButton();
                UpdateMtextTabToggleButton();
                UpdateMtextSplitButton();
            }
        }

        /// <summary>
        /// Opens the paragraph dialog only on the Mtext editor tab and only for simple Mtext.
        /// Otherwise the click is ignored.
        /// </summary>
        public void ClickMtextParagraph() {
            string currentContextTab = "";
            currentContextTab = GetContextualTabType();
            if (String.IsNullOrEmpty(currentContextTab))
                return;
            if (currentContextTab == "ZwMtextEditor" || currentContextTab == "AcMtextEditor") {
                if (MtextNet.isSimpleMtext()) {
                    MtextNet.OnParagraphDialog();
                }
            }
        }
        public void ClickMtextColumn() {
            string currentContextTab = "";
            currentContextTab = GetContextualTabType();
            if (String.IsNullOrEmpty(currentContextTab))
                return;
            if (currentContextTab == "ZwMtextEditor" || currentContextTab == "AcMtextEditor") {
                // Column handling runs only for simple Mtext when MtextNet.IsForbitColumn() is
                // false. Any other case does nothing.
                if (MtextNet.isSimpleMtext() && !(MtextNet.IsForbitColumn())) {
                    MtextNet.OnColumn(6, false, false);
                }
            }
        }
        public void ClickMtextSpellCheck() {
            string currentContextTab = "";
            currentContextTab = GetContextualTabType();
            if (String.IsNullOrEmpty(currentContextTab))
                return;
            // Switches the spelling rule whenever the Mtext editor tab is active, with no further
            // condition.
            if (currentContextTab == "ZwMtextEditor" || currentContextTab == "AcMtextEditor") {
                MtextNet.ChangeSpellingRule();
            }
        }
    }
}
