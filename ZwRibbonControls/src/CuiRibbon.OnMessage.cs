/*
 * Handles the messages that the host and other ribbon parts send to the ribbon control. OnMessage
 * picks a branch by message type. Each branch reads wParam and lParam in its own way. It then
 * changes ribbon elements directly, reads or writes system variables through ZwDocNet or
 * ZwNetBase, or passes a command on to wrapperObj. Some cases work in pairs across calls:
 * AddTileModeButton and AddToggleButton fill lists that UpdateTileModeButtons and
 * UpdateToggleButtons later walk, so a button must be registered before an update can reach it.
 * The static m_toggleButtonSysVars table ties each registered toggle button to the system variable
 * that drives it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using EvnoTec.Controls.ZwRibbon;
using ZwRibbonBase;
using ZwRibbonSupport;
using System.Linq;
using System.Drawing;
using System.Windows.Shapes;
using Image = System.Drawing.Image;
using Color = System.Windows.Media.Color;
using EvnoTec.ZaldeLix.ApplicationServices;
using EvnoTec.ZaldeLix.DatabaseServices;
using System.Xml.Linq;
using System.Windows.Interop;
namespace ZwRibbonControls
{
    public partial class CuiRibbon : UserControl, IRibbonUI, IZwWpfMsg
    {
        /// <summary>
        /// Maps a ribbon toggle button Id to the system variable that decides its checked state.
        /// Lookup ignores case. Ac and Zenvelix ids for the same panel share one variable, so either
        /// button stays in step with the host. A null value is kept on purpose: UpdateToggleButtons
        /// then always shows that button as unchecked. An Id not in the map is skipped and its
        /// state is left alone.
        /// </summary>
        private static readonly Dictionary<string, string> m_toggleButtonSysVars = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "AcPropertiesCommandToggleButton", "OPMSTATE" },
            { "ZwPropertiesToggleButton", "OPMSTATE" },
            { "AcSheetSetManagerCommandToggleButton", "SSMSTATE" },
            { "ZwSheetSetManagerToggleButton", "SSMSTATE" },
            { "AcSmartMouseToggleButton", "SMARTMOUSESTATUS" },
            { "ZwSmartMouseToggleButton", "SMARTMOUSESTATUS" },
            { "AcLayerManagerToggleButton", "LAYERMANAGERSTATE" },
            { "ZwLayerManagerToggleButton", "LAYERMANAGERSTATE" },
            { "AcSmartVoiceManagerToggleButton", "SMARTVOICEMANAGERSTATE" },
            { "ZwSmartVoiceManagerToggleButton", "SMARTVOICEMANAGERSTATE" },
            { "AcToolPaletteCommandToggleButton", "TPSTATE" },
            { "ZwToolPalettesToggleButton", "TPSTATE" },
            { "AcCommandLineCommandToggleButton", "CLISTATE" },
            { "ZwCommandLineToggleButton", "CLISTATE" },
            { "AcQuickCalcCommandToggleButton", "QCSTATE" },
            { "ZwQuickCalcToggleButton", "QCSTATE" },
            { "AcDesignCenterCommandToggleButton", "ADCSTATE" },
            { "ZwDesignCenterToggleButton", "ADCSTATE" },
            { "AcExternalReferencesCommandToggleButton", "XREFPANELSTATE" },
            { "ZwExternalReferencesToggleButton", "XREFPANELSTATE" },
            { "ZwExternalReferencesCommandToggleButton", "XREFPANELSTATE" },
            { "ZwDgnUnderlayExternalReferenceToggleButton", "XREFPANELSTATE" },
            { "AcDgnUnderlayExternalReferenceToggleButton", "XREFPANELSTATE" },
            { "ZwPdfUnderlayExternalReferenceToggleButton", "XREFPANELSTATE" },
            { "AcPdfUnderlayExternalReferenceToggleButton", "XREFPANELSTATE" },
            { "ZwDwfUnderlayExternalReferenceToggleButton", "XREFPANELSTATE" },
            { "AcDwfUnderlayExternalReferenceToggleButton", "XREFPANELSTATE" },
            { "AcAuthorPaletteCommandToggleButton", "APSTATE" },
            { "ZwAuthorPaletteToggleButton", "APSTATE" },
            { "ZwFielddisplayToggleButton", "FIELDDISPLAY" },
            { "AcPdfOsnapToggleButton", "PDFOSNAP" },
            { "ZwPdfOsnapToggleButton", "PDFOSNAP" },
            { "AcDwfOsnapToggleButton", "DWFOSNAP" },
            { "ZwDwfOsnapToggleButton", "DWFOSNAP" },
            { "AcDgnUnderlayOsnapToggleButton", "DGNOSNAP" },
            { "ZwDgnUnderlayOsnapToggleButton", "DGNOSNAP" },
            { "AcDrawOrderRibbonToggleButton", null },
            { "ZwDrawOrderRibbonToggleButton", null },
            { "AcCompareIncludeTextToggleButton", "FCMPTEXT" },
            { "ZwCompareIncludeTextToggleButton", "FCMPTEXT" },
            { "AcCompareIncludeHatchToggleButton", "FCMPHATCH" },
            { "ZwCompareIncludeHatchToggleButton", "FCMPHATCH" },
            { "AcAutoRevCloudToggleButton", "FCMPSHOWRC" },
            { "ZwAutoRevCloudToggleButton", "FCMPSHOWRC" },
            { "ZwFCmpToggleReference", "FCMPSHOWREFERENCE" },
            { "ZwFCmpShowContext", "FCMPSHOWCONTEXT" },
            { "ZwXFCmpColorMode", "XFCMPCOLORMODE" },
            { "AcRectArrayAssociativeToggle", "ARRAYASSOCIATIVITY" },
            { "ZwRectArrayAssociativeToggle", "ARRAYASSOCIATIVITY" },
            { "AcPathArrayAssociativeToggle", "ARRAYASSOCIATIVITY" },
            { "ZwPathArrayAssociativeToggle", "ARRAYASSOCIATIVITY" },
            { "AcPolarArrayAssociativeToggle", "ARRAYASSOCIATIVITY" },
            { "ZwPolarArrayAssociativeToggle", "ARRAYASSOCIATIVITY" },
            { "ZwPointCloudVisibleToggleButton", "POINTCLOUDDISPLAY" },
            { "ZwPointCloudManagerToggleButton", "PCMSTATE" },
        };

        /// <summary>
        /// Entry point for every message sent to the ribbon. nId picks the branch. The meaning and
        /// type of wParam and lParam depend on that branch: several cases unbox them directly as
        /// int or bool, so a sender must pass exactly that type. Message types with no case here
        /// fall through the switch and have no effect.
        /// </summary>
        public void OnMessage(MsgType nId, object wParam, object lParam)
        {
            // Each case ends with break; no case falls into the next, except the paired labels
            // that share one body.
            switch (nId)
            {
                case MsgType.REF_RIBBONTAB:
                    // Hands keyboard focus back to the host's main frame.
                    wrapperObj.ReturnFocusToMainframe();
                    break;
                case MsgType.ShowOrHiddenRibbon:
                case MsgType.ZWCAD_BDI_AUTOHIDE:
                    // Toggles between minimized and expanded. The dialog bar size and
                    // ZWRIBBONTABHIDE are then written from the new state, so the host and the
                    // saved setting match what is shown, and the collapse button is told it.
                    Ribbon.IsMinimized = !Ribbon.IsMinimized;
                    // Runs after the flip, so the host's dialog bar size follows the new state,
                    // not the old one.
                    setRibbonDialogBarSize(Ribbon.IsMinimized ? 1 : 0);
                    if (Ribbon.IsMinimized)
                    {
                        ZwNetBase.SetSysVarValue("ZWRIBBONTABHIDE", 1);
                    }
                    else
                    {
                        ZwNetBase.SetSysVarValue("ZWRIBBONTABHIDE", 0);
                    }
                    // Sends the new minimized flag so the collapse button can redraw itself.
                    m_MsgCenter.SendMessage(this, null, MsgType.MSG_COLLAPSEDSTATUSCHANGE, Ribbon.IsMinimized, null);
                    break;
                case MsgType.MSG_QUERYCOLLAPSEDSTATUS:
                    // Answers a status query by resending the current minimized flag in the same
                    // message that the toggle above sends, so listeners need only one handler for
                    // both.
                    m_MsgCenter.SendMessage(this, null, MsgType.MSG_COLLAPSEDSTATUSCHANGE, Ribbon.IsMinimized, null);
                    break;
                case MsgType.ShowRibbon://显示ribbon
                    //这里如果最小化了功能区需要还原回去
                    if (Ribbon.IsMinimized)
                    {
                        // Expands the ribbon before the display mode is restored below, so a
                        // minimized ribbon does not stay collapsed after being shown again.
                        Ribbon.IsMinimized = false;
                    }

                    // ZwIsClassic is compared without regard to case. Only "ribbon" and "both"
                    // lead to a SetRibbonMinimize call. Any other value skips this step, and the
                    // rest of the case still runs.
                    if (string.Compare(Ribbon.ZwIsClassic, "ribbon", true) == 0)
                    {
                        wrapperObj.SetRibbonMinimize((int)MsgType.ReDisplayRibbonRibbon);
                    }
                    else if (string.Compare(Ribbon.ZwIsClassic, "both", true) == 0)
                    {
                        wrapperObj.SetRibbonMinimize((int)MsgType.ReDisplayRibbonBoth);
                    }

                    // The auth value carries a flag in its high bit. Only when that bit is set are
                    // the low 28 bits taken as the product type. For example, 0x80000005 is masked
                    // to 5.
                    int d = wrapperObj.GetCurrentAuthType();
                    if (Convert.ToBoolean(d & 0x80000000))
                    {
                        d = d & 0xfffffff;
                        // Updates the product type only when it differs from the cached
                        // ZwUCHelp.m_ProdType. SetProductType runs before the cache is written.
                        if (d != (int)ZwUCHelp.m_ProdType)
                        {
                            SetProductType((ProdType)d);
                            ZwUCHelp.m_ProdType = (ProdType)d;
                        }
                    }
                    // Called for its side effects; the bool it returns is not used here.
                    RibbonTabCountIsZero();
                    if (DocNet != null)
                    {
                        DocNet.SetNeedActivateAllCC();//*插件需要更新上下文选项卡*
                    }
                    // Makes every tab visible again, so tabs hidden while the ribbon was hidden
                    // come back.
                    foreach (var tab in GetTabs(_ribbon))//还原选项卡
                    {
                        tab.Visibility = Visibility.Visible;
                    }
                    // Reselects the tab recorded as current. If none was saved, the selection is
                    // left as it is.
                    var lastTab = GetCurrentTabInSaved();
                    if (lastTab != null)
                    {
                        lastTab.IsSelected = true;
                    }
                    if (ZwUCHelp.m_pCollapsedBtn != null)//还原折叠选项卡按钮
                    {
                        ZwUCHelp.m_pCollapsedBtn.Visibility = Visibility.Visible;
                    }
                    if (ZwUCHelp.m_SysMenuBtn != null)//还原应用程序菜单
                    {
                        ZwUCHelp.m_SysMenuBtn.Visibility = Visibility.Visible;
                    }
                    if (ZwUCHelp.m_pSkinButton != null)//还原关联下拉菜单
                    {
                        ZwUCHelp.m_pSkinButton.Visibility = Visibility.Visible;
                    }
                    if (_ribbon.QuickAccessToolBar != null)//快捷访问工具条
                    {
                        // Each quick access toolbar item is cast to FrameworkElement. Visibility
                        // is written only for items not already visible.
                        foreach (FrameworkElement item in _ribbon.QuickAccessToolBar.Items)
                        {
                            if (item.Visibility != Visibility.Visible)
                            {
                                item.Visibility = Visibility.Visible;
                            }
                        }
                    }
                    SetApplicationMenuOnRibbonVisibleEvent(true);
                    ReRegMessage();
                    // Recorded last, after all restore steps above have run.
                    ZwWpfHelp.m_RibbonHasDoc = true;//Set m_RibbonHasDoc true
                    break;
                case MsgType.UpdateApplicationMenuState:
                    {
                        // CLICKAPPBTN is unboxed as a short. The application menu is disabled only
                        // when the variable exists and equals 0. A missing variable, or any other
                        // value, leaves the menu enabled.
                        object clickAppButton = ZwDocNet.GetSysVar("CLICKAPPBTN");
                        if (clickAppButton != null && (short)clickAppButton == 0)
                        {
                            Ribbon.ApplicationMenu.IsEnabled = false;
                        }
                        else
                        {
                            Ribbon.ApplicationMenu.IsEnabled = true;
                        }
                    }
                    break;
                case MsgType.UpdateProductType:
                    {
                        // Uses the same high-bit test and 28-bit mask as the ShowRibbon case.
                        // Unlike that case, it calls SetProductType even when the type has not
                        // changed.
                        int authType = wrapperObj.GetCurrentAuthType();
                        if (Convert.ToBoolean(authType & 0x80000000))
                        {
                            authType = authType & 0xfffffff;
                            SetProductType((ProdType)authType);
                            ZwUCHelp.m_ProdType = (ProdType)authType;
                        }
                    }
                    break;

                case MsgType.RIBBONCONTEXTTAB2:
                    {
                        try
                        {
                            // Finds the first tab whose header, upper-cased, starts with "APP+".
                            // If no tab matches, First throws and the empty catch ends the case
                            // with nothing changed.
                            RibbonTab tab = GetTabs(_ribbon).First(s => s.Header != null && s.Header.ToString().ToUpper().StartsWith("APP+"));
                            if (tab != null)
                            {
                                // wParam must be a boxed int. A value of 1 collapses the tab; any
                                // other value shows it.
                                if ((int)wParam == 1)
                                {
                                    tab.Visibility = Visibility.Collapsed;
                                }
                                else
                                {
                                    tab.Visibility = Visibility.Visible;
                                }
                            }
                        }
                        catch { }
                    }
                    break;
                case MsgType.RIBBONVISIBLE:
                    {
                        // wParam must be a boxed int. A value of 1 passes 1 to ZwDataExchange;
                        // anything else passes 0.
                        if ((int)wParam == 1)
                        {
                            ZwDataExchange(106, 1);
                        }
                        else
                        {
                            ZwDataExchange(106, 0);
                        }
                    }
                    break;
                case MsgType.RetFCmp1Color:
                case MsgType.RetFCmp2Color:
                    {
                        // All three compare-view controls must exist before the refresh. If any is
                        // null, the message is dropped.
                        if (m_ribbonButtonDWG2On == null || m_ribbonButtonDWG1On == null || m_ribbonTogBtnDrawOrder == null)
                        {
                            break;
                        }
                        // Refreshes both drawing-on buttons together with the draw order toggle in
                        // one call.
                        UpdateCtrl.UpdateDWGOnRibbonButton(m_ribbonButtonDWG2On, m_ribbonButtonDWG1On, m_ribbonTogBtnDrawOrder);
                    }
                    break;
                case MsgType.RetXFCmpShowContext:
                    {
                        if (m_ribbonButtonCommonOn == null)
                        {
                            break;
                        }
                        // Runs only once the common-on button has been created. Otherwise the
                        // message is dropped.
                        UpdateCtrl.UpdateCommonOnRibbonButton(m_ribbonButtonCommonOn);
                    }
                    break;
                case MsgType.RetFCmp1ColorColor:
                    {
                        if (m_ribbonButtonDWG1Color == null)
                        {
                            break;
                        }
                        // The first compare color button is refreshed from FCMPCOLOR1. The draw
                        // order toggle is passed along even if null, because only the color button
                        // is checked.
                        UpdateCtrl.UpdateDWGColorRibbonButton(m_ribbonButtonDWG1Color, m_ribbonTogBtnDrawOrder, "FCMPCOLOR1");

                    }
                    break;
                case MsgType.RetFCmp2ColorColor:
                    {
                        if (m_ribbonButtonDWG2Color == null)
                        {
                            break;
                        }
                        // Same as the first color case, but for the second button and FCMPCOLOR2.
                        UpdateCtrl.UpdateDWGColorRibbonButton(m_ribbonButtonDWG2Color, m_ribbonTogBtnDrawOrder, "FCMPCOLOR2");
                    }
                    break;
                case MsgType.RetFCmpCloudColorColor:
                    {
                        if (m_ribbonButtonCompareCloudColor == null)
                        {
                            break;
                        }
                        // Refreshes the revision cloud color button once it exists.
                        UpdateCtrl.UpdateCompareRevColorRibbonButton(m_ribbonButtonCompareCloudColor);
                    }
                    break;
                case MsgType.RetXCmpColorColor:
                    {
                        if (m_ribbonButtonCommonColor == null)
                        {
                            break;
                        }
                        // Refreshes the common color button once it exists.
                        UpdateCtrl.UpdateCommonColorRibbonButton(m_ribbonButtonCommonColor);
                    }
                    break;
                case MsgType.RetXFCmpDiff:
                    {
                        if (m_ribbonTextBox == null)
                        {
                            break;
                        }
                        // Updates the difference index shown in the ribbon text box.
                        UpdateCtrl.UpdateDiffIndex(m_ribbonTextBox);
                    }
                    break;
                case MsgType.RetFCmpDrawOrderButtonMouseEnter:
                    {
                        if (m_ribbonTogBtnDrawOrder == null)
                        {
                            break;
                        }
                        // Picks the draw order image by whether the mouse is over the toggle now,
                        // so the same message serves both enter and leave.
                        m_ribbonTogBtnDrawOrder.LargeImageSource = ZwNetBase.getBitmapImageForDrawOrder(m_ribbonTogBtnDrawOrder.IsMouseOver);
                    }
                    break;
                case MsgType.UpdateContextualTabElement://更新上下文选项卡文字
                    UpdateContextualTabElement();
                    break;
                case MsgType.UpdateCollapsedButton:
                    // When no tabs exist, the collapse button is hidden and the host is given
                    // state 0. Otherwise it is shown and given state 1. ZwUCHelp.m_pCollapsedBtn
                    // is used with no null check here.
                    if (RibbonTabCountIsZero())
                    {
                        ZwUCHelp.m_pCollapsedBtn.Visibility = Visibility.Hidden;
                        wrapperObj.setCollapsedBtnState(0);
                    }
                    else
                    {
                        ZwUCHelp.m_pCollapsedBtn.Visibility = Visibility.Visible;
                        wrapperObj.setCollapsedBtnState(1);
                    }
                    break;
                case MsgType.SHOWTIPS1:
                    // Handled the same way as UpdateContextualTabElement.
                    UpdateContextualTabElement();
                    break;
                case MsgType.SHOWTIPS2:
                    // Runs the multiline text spell check action.
                    ClickMtextSpellCheck();
                    break;
                case MsgType.UpdateRedoState:
                    {
                        // wParam must be a boxed bool. The quick access redo button is written
                        // only when it exists and its state differs.
                        bool isRedoEnabled = (bool)wParam;
                        if (m_qtRedo != null && isRedoEnabled != m_qtRedo.IsEnabled)
                        {
                            m_qtRedo.IsEnabled = isRedoEnabled;
                        }
                    }
                    break;
                case MsgType.UpdateUndoState:
                    {
                        // Same rule as redo, applied to the quick access undo button.
                        bool isUndoEnabled = (bool)wParam;
                        if (m_qtUndo != null && isUndoEnabled != m_qtUndo.IsEnabled)
                        {
                            m_qtUndo.IsEnabled = isUndoEnabled;
                        }
                    }
                    break;
                case MsgType.AddTileModeButton:
                    // The list is created on first use. Any object is accepted, and adding the
                    // same button twice stores it twice.
                    if (m_tilemodeButtons == null)
                    {
                        m_tilemodeButtons = new List<object>();
                    }
                    m_tilemodeButtons.Add(wParam);
                    break;
                case MsgType.UpdateToolTipSettings:
                    {
                        // Tooltip settings live in the first merged resource dictionary. Both
                        // values below are read from system variables unboxed as short.
                        ResourceDictionary dictionary = this.Resources.MergedDictionaries[0];
                        if (dictionary == null)
                        {
                            break;
                        }
                        object showDelay = ZwDocNet.GetSysVar("TOOLTIPSHOWDELAY");
                        if (showDelay != null)
                        {
                            // The delay is written only when TOOLTIPSHOWDELAY exists. A missing
                            // value leaves the old delay and still lets TOOLTIPS be checked.
                            dictionary["ToolTipShowDelay"] = (int)(short)showDelay;
                        }
                        object toolTips = ZwDocNet.GetSysVar("TOOLTIPS");
                        if (toolTips == null)
                        {
                            break;
                        }
                        // Any nonzero TOOLTIPS enables tooltips. If the variable is missing, the
                        // case stops above and ToolTipEnable keeps its old value.
                        dictionary["ToolTipEnable"] = (short)toolTips != 0;
                    }
                    break;
                case MsgType.UpdateTileModeButtons:
                    {
                        // Nothing to do until at least one button has been registered through
                        // AddTileModeButton.
                        if (m_tilemodeButtons == null || m_tilemodeButtons.Count <= 0)
                        {
                            break;
                        }
                        // The tile mode is read once and used for every button in the loop.
                        bool isTileMode = ZwDocNet.GetTileMode();
                        foreach (object button in m_tilemodeButtons)
                        {
                            if (button is RibbonSplitButton)
                            {
                                RibbonSplitButton splitButton = button as RibbonSplitButton;
                                if (splitButton.Items.Count <= 0)
                                {
                                    continue;
                                }
                                // For a split button, the command data comes from the Tag of its
                                // first item, not from the split button itself. Buttons with no
                                // items, no Tag or no command data are skipped.
                                FrameworkElement firstItem = splitButton.Items[0] as FrameworkElement;
                                if (firstItem == null || firstItem.Tag == null)
                                {
                                    continue;
                                }
                                IWPFElement element = firstItem.Tag as IWPFElement;
                                if (element == null || element.Data == null)
                                {
                                    continue;
                                }
                                RaltaRen.RibbonCommandButton command = element.Data as RaltaRen.RibbonCommandButton;
                                // Only a split button whose first item runs ID_Vports is changed:
                                // it is enabled outside tile mode. Other split buttons are left
                                // untouched.
                                if (command != null && !string.IsNullOrEmpty(command.MenuMacroID) && string.Compare(command.MenuMacroID, "ID_Vports", true) == 0)
                                {
                                    bool isEnabled = !isTileMode;
                                    if (splitButton.IsEnabled != isEnabled)
                                    {
                                        splitButton.IsEnabled = isEnabled;
                                    }
                                }
                            }
                            else if (button is RibbonButton)
                            {
                                RibbonButton ribbonButton = button as RibbonButton;
                                IWPFElement element = ribbonButton.Tag as IWPFElement;
                                if (element == null || element.Data == null)
                                {
                                    continue;
                                }
                                RaltaRen.RibbonCommandButton command = element.Data as RaltaRen.RibbonCommandButton;
                                if (command == null || string.IsNullOrEmpty(command.MenuMacroID))
                                {
                                    continue;
                                }
                                // Starts as false. A registered plain button whose macro id
                                // matches none of the checks below ends up disabled.
                                bool isEnabled = false;
                                if (string.Compare(command.MenuMacroID, "ID_Vpclip", true) == 0 || string.Compare(command.MenuMacroID, "ID_VportClip", true) == 0)
                                {
                                    // The viewport clip commands are enabled only outside tile
                                    // mode. For example, with tile mode on, isEnabled becomes
                                    // false.
                                    isEnabled = !isTileMode;
                                }
                                else if (string.Compare(command.MenuMacroID, "ID_Vports_J", true) == 0)
                                {
                                    // ID_Vports_J is the reverse: it is enabled only while tile
                                    // mode is on.
                                    isEnabled = isTileMode;
                                }
                                // Writes IsEnabled only on a change, so repeated updates do not
                                // reassign it.
                                if (ribbonButton.IsEnabled != isEnabled)
                                {
                                    ribbonButton.IsEnabled = isEnabled;
                                }
                            }
                        }
                    }
                    break;
                case MsgType.AddToggleButton:
                    // The list is created even when wParam is not a toggle button. Only
                    // RibbonToggleButton values are added.
                    if (m_toggleButtons == null)
                    {
                        m_toggleButtons = new List<RibbonToggleButton>();
                    }
                    if (wParam is RibbonToggleButton)
                    {
                        m_toggleButtons.Add(wParam as RibbonToggleButton);
                    }
                    break;
                case MsgType.UpdateToggleButtons:
                    {
                        // Nothing to do until AddToggleButton has registered buttons.
                        if (m_toggleButtons == null || m_toggleButtons.Count <= 0)
                        {
                            break;
                        }
                        foreach (RibbonToggleButton toggleButton in m_toggleButtons)
                        {
                            IWPFElement element = toggleButton.Tag as IWPFElement;
                            if (element == null || element.Data == null)
                            {
                                continue;
                            }
                            RaltaRen.RibbonToggleButton data = element.Data as RaltaRen.RibbonToggleButton;
                            // Hidden buttons are skipped and keep their checked state until a
                            // later update finds them visible.
                            if (data == null || string.IsNullOrEmpty(data.Id) || !toggleButton.IsVisible)
                            {
                                continue;
                            }
                            string sysVarName;
                            // Ids missing from the table are skipped. The lookup ignores case
                            // because of the table's comparer.
                            if (!m_toggleButtonSysVars.TryGetValue(data.Id, out sysVarName))
                            {
                                continue;
                            }
                            // A null variable name gives false without reading anything. Otherwise
                            // the variable is converted to an int, and any nonzero value checks
                            // the button.
                            bool isOn = sysVarName != null && Convert.ToInt32(ZwDocNet.GetSysVar(sysVarName)) != 0;
                            if (toggleButton.IsChecked != isOn)
                            {
                                toggleButton.IsChecked = isOn;
                                // Only on a change to FCMPSHOWRC does the revision cloud shape
                                // combo and offset spinner follow the toggle's new state. Each is
                                // set only if it exists.
                                if (string.Compare(sysVarName, "FCMPSHOWRC", true) == 0)
                                {
                                    if (m_ribbonRCShapeCb != null)
                                    {
                                        m_ribbonRCShapeCb.IsEnabled = isOn;
                                    }
                                    if (m_ribbonRCOffsetSpinner != null)
                                    {
                                        m_ribbonRCOffsetSpinner.IsEnabled = isOn;
                                    }
                                }
                            }
                        }
                    }
                    break;
                case MsgType.ZCRXDEmbed_ExecuteCommand:
                case MsgType.ExecuteCommand:
                    // A non-empty string command runs unless it equals "CUI", ignoring case. For a
                    // string command, lParam goes through Convert.ToInt32.
                    if (wParam is string && !string.IsNullOrEmpty(wParam.ToString()))
                    {
                        if (string.Compare(wParam.ToString(), "CUI", true) != 0)
                        {
                            wrapperObj.ExecuteCommand(wParam.ToString(), Convert.ToInt32(lParam));
                        }
                    }
                    else if ((int)lParam != -1)
                    {
                        wrapperObj.ExecuteCommand(wParam.ToString(), Convert.ToInt32(lParam));
                    }
                    break;
                case MsgType.ExecuteMenuCommand:
                    {
                        if (!(wParam is string))
                        {
                            break;
                        }
                        string command = wParam.ToString();
                        // Only macros containing WINSWITCH (with a non-null lParam) or
                        // SHOWMAINMENU are acted on. Any other string does nothing.
                        if (command.ToUpper().Contains("WINSWITCH") && lParam != null)
                        {
                            RibbonButton button = lParam as RibbonButton;
                            // Takes the screen point of the button's bottom-left corner, just
                            // below the button.
                            System.Windows.Point point = button.PointToScreen(new System.Windows.Point(0d, button.ActualHeight));
                            // Packs Y into the high 16 bits and X into the low 16 bits. For
                            // example, X 300 and Y 200 give 200 * 65536 + 300 = 13107500.
                            int position = ((int)point.Y << 16) | (int)point.X;
                            wrapperObj.ExecuteCommand(command, 61601, 0, position);
                        }
                        else if (command.ToUpper().Contains("SHOWMAINMENU"))
                        {
                            // Here lParam is cast without a null check, unlike the WINSWITCH
                            // branch above.
                            RibbonButton button = lParam as RibbonButton;
                            System.Windows.Point point = button.PointToScreen(new System.Windows.Point(0d, button.ActualHeight));
                            int position = ((int)point.Y << 16) | (int)point.X;
                            wrapperObj.ExecuteCommand(command, 57664, 0, position);
                        }
                    }
                    break;
                case MsgType.SwitchRibbonMode:
                    {
                        if (wParam == null)
                        {
                            break;
                        }
                        string mode = wParam.ToString();
                        // Mode names are compared without regard to case. A mode other than
                        // ribbon, classic or both does nothing.
                        if (string.Compare(mode, "ribbon", true) == 0)
                        {
                            // ZWRIBBONTABHIDE is unboxed as a short. A value of 1 selects a
                            // different SetRibbonMinimize code than the normal ribbon display, so
                            // the saved hidden state is kept.
                            if ((short)EvnoTec.ZaldeLix.ApplicationServices.Application.GetSystemVariable("ZWRIBBONTABHIDE") == 1)
                            {
                                wrapperObj.SetRibbonMinimize(65282);
                            }
                            else
                            {
                                wrapperObj.SetRibbonMinimize((int)MsgType.ReDisplayRibbonRibbon);
                            }
                        }
                        else if (string.Compare(mode, "classic", true) == 0)
                        {
                            wrapperObj.SetRibbonMinimize(65283);
                        }
                        else if (string.Compare(mode, "both", true) == 0)
                        {
                            wrapperObj.SetRibbonMinimize((int)MsgType.ReDisplayRibbonBoth);
                        }
                    }
                    break;
                case MsgType.EnableCustomControls:
                    {
                        // wParam must be a boxed bool. When it matches the cached
                        // m_bIsCustomControlsEnabled, the loop is skipped.
                        bool isEnabled = (bool)wParam;
                        if (m_bIsCustomControlsEnabled == isEnabled)
                        {
                            break;
                        }
                        List<Control> controls = GetCustomControls();
                        if (controls != null)
                        {
                            foreach (Control control in controls)
                            {
                                // Viewport lists are changed only while tile mode is on. Outside
                                // tile mode they keep their current state, and every other custom
                                // control is updated.
                                if (!(control is ZwViewportList) || ZwDocNet.GetTileMode())
                                {
                                    control.IsEnabled = isEnabled;
                                }
                            }
                        }
                        // The cache is written after the loop, even when GetCustomControls
                        // returned null.
                        m_bIsCustomControlsEnabled = isEnabled;
                    }
                    break;
                case MsgType.ReRegisterMessage:
                    // Re-registration runs only while m_bIsRibbon is set.
                    if (m_bIsRibbon)
                    {
                        ReRegMessage();
                    }
                    break;
                case MsgType.ExecuteAppMenuCommand:
                    {
                        string macro = wParam as string;
                        if (macro == null)
                        {
                            break;
                        }
                        // The macro is matched upper-cased. The checks run in order and the first
                        // match wins; with no match, commandId stays -1. The original macro, not
                        // the upper-cased copy, is passed on.
                        string upperMacro = macro.ToUpper();
                        int commandId = -1;
                        if (upperMacro.Contains("^C^C_NEW"))
                        {
                            commandId = 57600;
                        }
                        else if (upperMacro.Contains("^C^C_OPEN"))
                        {
                            commandId = 57601;
                        }
                        else if (upperMacro.Contains("^C^C_QUIT"))
                        {
                            commandId = 57665;
                        }
                        else if (upperMacro.Contains("^C^C_SYSWINDOWS _CASCADE"))
                        {
                            commandId = 57650;
                        }
                        else if (upperMacro.Contains("^C^C_SYSWINDOWS _HOR"))
                        {
                            commandId = 57651;
                        }
                        else if (upperMacro.Contains("^C^C_SYSWINDOWS _VERT"))
                        {
                            commandId = 57652;
                        }
                        else if (upperMacro.Contains("^C^C_RECOVER"))
                        {
                            commandId = -4;
                        }
                        else if (upperMacro.Contains("^C^C_FCMP"))
                        {
                            commandId = -5;
                        }
                        // Runs for every string macro, with or without a recognized command id.
                        wrapperObj.ExecuteCommand(macro, commandId);
                    }
                    break;
                case MsgType.AddSeparator:
                    {
                        FrameworkElement parent = wParam as FrameworkElement;
                        if (parent == null)
                        {
                            break;
                        }
                        // An items control gets the bare rectangle. Only a panel parent gets the
                        // sized and colored rectangle, 1 wide and 60 high with a margin of 2 on
                        // each side. Any other parent gets nothing.
                        System.Windows.Shapes.Rectangle separator = new System.Windows.Shapes.Rectangle();
                        if (parent is ItemsControl)
                        {
                            (parent as ItemsControl).Items.Add(separator);
                        }
                        else if (parent is Panel)
                        {
                            separator.Width = 1d;
                            separator.Height = 60d;
                            separator.Fill = new SolidColorBrush(Color.FromArgb(255, 185, 201, 218));
                            separator.Margin = new Thickness(2d);
                            separator.VerticalAlignment = VerticalAlignment.Center;
                            (parent as Panel).Children.Add(separator);
                        }
                    }
                    break;
                case MsgType.LoadTempImage:
                    {
                        if (wParam == null || !(lParam is string))
                        {
                            break;
                        }
                        // wParam is the edge length of a square target size. lParam must be the
                        // file path string.
                        int imageSize = Convert.ToInt32(wParam);
                        // Cleared first, so if loading fails or throws, no image from an earlier
                        // load stays in place.
                        ZwWpfHelp.G_TempImage = null;
                        ZwWpfHelp.G_TempImage = GetImageFromFile2(lParam.ToString(), new System.Drawing.Size(imageSize, imageSize));
                        if (ZwWpfHelp.G_TempImage == null)
                        {
                            // Falls back to loading the file with no target size when the sized
                            // load returns null.
                            ZwWpfHelp.G_TempImage = GetImageFromFile(lParam.ToString());
                        }
                    }
                    break;
                case MsgType.UpdateHatchTab:
                    // Each of the following cases delegates to a matching update or click method
                    // of this control, with no use of wParam or lParam.
                    UpdateHatchTabElement();
                    break;
                case MsgType.UpdatePointCloudTab:
                    UpdatePointCloudTabElement();
                    break;
                case MsgType.UpdateBEditTab:
                    UpdateBEditTabElement();
                    break;
                case MsgType.UpdateDgnTab:
                    UpdateDgnTabElement();
                    break;
                case MsgType.UpdatePdfTab:
                    UpdatePdfTabElement();
                    break;
                case MsgType.UpdateDwfTab:
                    UpdateDwfTabElement();
                    break;
                case MsgType.UpdateMtextTab:
                    UpdateMtextTabElement();
                    break;
                case MsgType.ClickMtextParagraph:
                    ClickMtextParagraph();
                    break;
                case MsgType.ClickMtextColumn:
                    ClickMtextColumn();
                    break;
            }
        }
    }
}
