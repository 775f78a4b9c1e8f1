/*
 * Switches the ribbon control between classic menu, ribbon and combined layouts, and keeps
 * contextual ribbon tabs in step with the current editor state. The notify methods read host
 * system variables such as MENUBAR, RIBBONSTATE and ZWRIBBONTABHIDE, store the chosen layout in
 * Ribbon.ZwIsClassic as "classic", "ribbon" or "both", and pass a layout code to
 * wrapperObj.SetRibbonMinimize. They then resize the application menu and its icon through
 * minimizeApplicationMenu and setApplicationMainIconSize. Layout elements are reached through
 * static fields on ZwUCHelp, each null-checked before use, and a tab row height stored by
 * notifyChangeRibbonTabPosition is reused later by notifyShowRibbonElements. The
 * Update...TabElement methods act only when GetContextualTabType returns a matching block editor,
 * point cloud or hatch tab id, and then copy current values from helper classes into buttons,
 * combo boxes and split buttons.
 */
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using EvnoTec.Controls.ZwRibbon;
using EvnoTec.ZaldeLix.ApplicationServices;

using EvnoTec.ZaldeLix.DatabaseServices;
using System.Windows.Interop;
using System.Windows.Threading;
using ZwRibbonBase;
using CppInteropWrapper;

using ZwRibbonSupport;

namespace ZwRibbonControls
{
    /// <summary>
    /// CuiRibbon.xaml 的交互逻辑
    /// </summary>
    public partial class CuiRibbon : UserControl, IRibbonUI, IZwWpfMsg
    {
        #region 接口实现

        #region zwcommandsforenu notify

        /// <summary>
        /// Chooses the layout from two inputs: bShowRibbon, and whether MENUBAR is 0. The branch
        /// sets ZwIsClassic, sends the matching code to wrapperObj and, except in the MENUBAR-0
        /// classic case, restores the full-height application menu with a 48-pixel icon.
        /// </summary>
        public void notifyShowRibbon(bool bShowRibbon)
        {
            bool bMenuBarOnly = false;
            // The unboxing casts below require MENUBAR to come back as a boxed short; a boxed
            // value of any other type throws InvalidCastException. A null result falls through to
            // the "else" branches, the same as a nonzero value.
            object sysvar = EvnoTec.ZaldeLix.ApplicationServices.Application.GetSystemVariable("MENUBAR");
            if (!bShowRibbon)//经典版
            {
                this.Ribbon.ZwIsClassic = "classic";
                // With the ribbon hidden and MENUBAR 0, minimizeRibbonDialogBar shrinks the bar
                // and sets a 32-pixel icon, and the flag records that this path was taken.
                if (sysvar != null && (short)sysvar == 0)//仅经典版
                {
                    bMenuBarOnly = true;
                    minimizeRibbonDialogBar();
                }
                else{ 
                    // In this case the ribbon is hidden but MENUBAR is nonzero, so the application
                    // menu keeps its full 50-pixel height.
                    wrapperObj.SetRibbonMinimize(65282);//只打开经典工具栏
                    minimizeApplicationMenu(false);
                }

            }
            else
            {
                if (sysvar != null && (short)sysvar == 0)
                {
                    // The code sent depends on whether the ribbon is currently minimized, so
                    // showing the ribbon keeps the user's collapsed or expanded state.
                    if (this.Ribbon.IsMinimized)
                        wrapperObj.SetRibbonMinimize(65282);
                    else
                        wrapperObj.SetRibbonMinimize((int)MsgType.ReDisplayRibbonRibbon);
                    this.Ribbon.ZwIsClassic = "ribbon";
                    if (ZwUCHelp.m_pGridRibbonMenu != null)
                    {
                        // A left margin of 51 leaves room beside the tab row for the application
                        // menu icon in ribbon-only mode; in the "both" layout below, the margin is
                        // 0.
                        ZwUCHelp.m_pGridRibbonMenu.Margin = new Thickness(51, 1, 1, 0);
                        ZwUCHelp.m_pGridRibbonMenu.Visibility = Visibility.Visible;
                    }
                }
                else
                {
                    this.Ribbon.ZwIsClassic = "both";
                    // The same minimized check as the ribbon-only branch, but with the code pair
                    // used for the combined layout.
                    if (this.Ribbon.IsMinimized)
                        wrapperObj.SetRibbonMinimize(65285);
                    else
                        wrapperObj.SetRibbonMinimize((int)MsgType.ReDisplayRibbonBoth);
                    if (ZwUCHelp.m_pGridRibbonMenu != null)
                    {
                        ZwUCHelp.m_pGridRibbonMenu.Margin = new Thickness(0, 1, 1, 0);
                        ZwUCHelp.m_pGridRibbonMenu.Visibility = Visibility.Visible;
                    }
                }
               
                minimizeApplicationMenu(false);
            }

            // Skipped after minimizeRibbonDialogBar so that its 32-pixel icon is not overwritten
            // with the 48-pixel one.
            if (!bMenuBarOnly)
            {
                setApplicationMainIconSize(48);
            }
        }

        /// <summary>
        /// Acts only when the menu bar is hidden and the ribbon is about to show. In that case it
        /// switches to ribbon mode with the 51-pixel tab margin and picks the code from the current
        /// minimized state; any other combination does nothing.
        /// </summary>
        public void notifyWillShowRibbon(bool bRibbonMenuBarVisible, bool bWillShowRibbon)
        {
            if (!bRibbonMenuBarVisible && bWillShowRibbon)
            {
                this.Ribbon.ZwIsClassic = "ribbon";
                if (ZwUCHelp.m_pGridRibbonMenu != null)
                {
                    ZwUCHelp.m_pGridRibbonMenu.Margin = new Thickness(51, 1, 1, 0);
                }

                if (this.Ribbon.IsMinimized)
                    wrapperObj.SetRibbonMinimize(65288);
                else
                    wrapperObj.SetRibbonMinimize(65287);
                minimizeApplicationMenu(false);
            }
            
        }

        /// <summary>
        /// Shows or collapses the caption panel, the custom application icon border and the first
        /// template grid row together. If either flag is false, all of them collapse, the row
        /// height becomes 0 and the tab margin becomes 0. Otherwise the row takes the stored
        /// increased height.
        /// </summary>
        public void notifyShowRibbonElements(bool bRibbonMenuBarVisible, bool bShowRibbonElements)
        {
            Visibility visType = Visibility.Visible;
            Thickness marginType = new Thickness(51, 1, 1, 0);
            GridLength height=new GridLength(20,GridUnitType.Pixel);
            if (!bRibbonMenuBarVisible || !bShowRibbonElements)
            {
                visType = Visibility.Collapsed;
                height = new GridLength(0, GridUnitType.Pixel);
                marginType = new Thickness(0, 1, 1, 0);//左边距为0
            }
            else
            {
                visType = Visibility.Visible;
                height = new GridLength(getIncreasedHeight(), GridUnitType.Pixel);
                
                object sysvar = EvnoTec.ZaldeLix.ApplicationServices.Application.GetSystemVariable("MENUBAR");
                // With the elements visible, MENUBAR 1 gives a tab margin of 0 and any other
                // value, or a missing variable, gives 51. For example, MENUBAR 1 with
                // m_nIncreasedHeight 20 leaves row 0 at 20 pixels and the tabs flush left.
                if (sysvar != null && 1 == (short)sysvar)
                {
                    marginType = new Thickness(0, 1, 1, 0); 
                }
                else
                {
                    marginType = new Thickness(51, 1, 1, 0);
                }
            }
            
            if (ZwUCHelp.m_pWindowCaptionDockPanel != null)//中间文档名及按钮窗口
            {
                ZwUCHelp.m_pWindowCaptionDockPanel.Visibility = visType;
            }
           
            if (ZwUCHelp.m_pBorderRibbonAppMainIconEx != null)//自定义应用程序菜单图标那一块
            {
                ZwUCHelp.m_pBorderRibbonAppMainIconEx.Visibility = visType;
            }
            if (ZwUCHelp.m_pGridRibbonMenu != null)//功能选项卡
            {
                ZwUCHelp.m_pGridRibbonMenu.Margin = marginType;
            }
            // Only the first row definition of the template grid is resized; a grid with no rows
            // is left alone.
            if (ZwUCHelp.m_pGridRibbonTemplate != null && ZwUCHelp.m_pGridRibbonTemplate.RowDefinitions != null && ZwUCHelp.m_pGridRibbonTemplate.RowDefinitions.Count > 0)
            {
                ZwUCHelp.m_pGridRibbonTemplate.RowDefinitions[0].Height = height;   
            }      
        }

        /// <summary>
        /// Returns the value last stored by notifyChangeRibbonTabPosition, so that call must come
        /// first for notifyShowRibbonElements to use the new height.
        /// </summary>
        public int getIncreasedHeight()
        {
            return m_nIncreasedHeight;
        }

        /// <summary>
        /// Stores the height for later calls and applies it at once to row 0 of the template grid.
        /// The stored value is kept even when the row is set to 0.
        /// </summary>
        public void notifyChangeRibbonTabPosition(int nIncreasedHeight)
        {
            m_nIncreasedHeight = nIncreasedHeight;
    
            var height = new GridLength(getIncreasedHeight(), GridUnitType.Pixel);
            // Outside the ribbon workspace the row is always collapsed to 0, whatever height was
            // passed in.
            if (!Utilities.IsRibbonWorkspace())
            {
                height = new GridLength(0, GridUnitType.Pixel);
            }
            if (ZwUCHelp.m_pGridRibbonTemplate != null && ZwUCHelp.m_pGridRibbonTemplate.RowDefinitions != null && ZwUCHelp.m_pGridRibbonTemplate.RowDefinitions.Count > 0)
            {
                RowDefinition rd = ZwUCHelp.m_pGridRibbonTemplate.RowDefinitions[0];
                if (rd != null)
                {
                    rd.Height = height;
                }
            }
        }


        /// <summary>
        /// Reapplies the saved layout after the ribbon UI is rebuilt, then broadcasts the tab-hide
        /// setting. Outside the ribbon workspace, only RIBBONSTATE 1 has an effect: it hides the
        /// ribbon elements. Inside the workspace, RIBBONSTATE 1 shows the ribbon and any other
        /// value selects the classic path.
        /// </summary>
        public void notifyRibbonUIRecreated()
        {
            object ribbonState = EvnoTec.ZaldeLix.ApplicationServices.Application.GetSystemVariable("RIBBONSTATE");
	        if (ribbonState != null)
	        {
                if (!EvnoTec.ZaldeLix.ApplicationServices.Utilities.IsRibbonWorkspace())
                {
                    if (1 == (short)ribbonState)
                    {
                        notifyShowRibbonElements(false, false);
                    }
                }
                else
                {
                    notifyShowRibbon(1 == (short)ribbonState);
                }
	        }
            object zwTabHideSys = EvnoTec.ZaldeLix.ApplicationServices.Application.GetSystemVariable("ZWRIBBONTABHIDE");
            if (zwTabHideSys != null)
            {
                // ZWRIBBONTABHIDE 1 sends 1 through the message center; every other value,
                // including 2, sends 0. Nothing is sent if the variable is missing.
                if (1 == (short)zwTabHideSys)
                {
                    ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.ZW_MSG_RIBBON_MEESAGE, 1, null);
                }
                else
                {
                    ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.ZW_MSG_RIBBON_MEESAGE, 0, null);
                }
            }
        }

        #endregion


        #region 修改窗口 被notifyShowRibbon等3个接口调用

        /// <summary>
        /// With bCheckRibbonTabVisible false, this returns the raw tab count, nulls included. With
        /// it true, it counts only non-null tabs whose Visibility is Visible, so Hidden and
        /// Collapsed tabs are both excluded.
        /// </summary>
        public int numbOfRibbonTabs(bool bCheckRibbonTabVisible)
        {
            var tabs = GetTabs(this._ribbon);
            if (!bCheckRibbonTabVisible)
                return tabs.Count;
            int count = 0;
            if (tabs.Count > 0)
            {
                foreach (var tab in tabs)
                {
                    if (tab != null && tab.Visibility == Visibility.Visible)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Applies the tab-hide value by setting Ribbon.IsMinimized and sending a matching code.
        /// Only the value 1 minimizes; any other value restores. In the ribbon workspace the code
        /// depends on ZwIsClassic, compared case-insensitively, and a "classic" layout matches
        /// neither branch, so nothing is changed.
        /// </summary>
        public void setRibbonDialogBarSize(int iZwRibbonTabHideValue)
        {
            // Outside the ribbon workspace, one fixed pair of codes is used, whatever ZwIsClassic
            // holds.
            if (!EvnoTec.ZaldeLix.ApplicationServices.Utilities.IsRibbonWorkspace())//传统模式
            {
                if (iZwRibbonTabHideValue == 1)
                {
                    this.Ribbon.IsMinimized = true;
                    wrapperObj.SetRibbonMinimize(65288);
                    return;
                }
                this.Ribbon.IsMinimized = false;
                wrapperObj.SetRibbonMinimize(65287);
                return;

            }
            else
            {
                if (string.Compare(this.Ribbon.ZwIsClassic, "ribbon", true) == 0)//功能区
                {
                    if (iZwRibbonTabHideValue == 1)
                    {
                        this.Ribbon.IsMinimized = true;
                        wrapperObj.SetRibbonMinimize(65282);
                        return;
                    }
                    this.Ribbon.IsMinimized = false;
                    wrapperObj.SetRibbonMinimize((int)MsgType.ReDisplayRibbonRibbon);
                    return;

                }
                else if (string.Compare(this.Ribbon.ZwIsClassic, "both", true) == 0)//经典版
                {
                    // The "both" layout uses its own pair of codes, the same pair that
                    // notifyShowRibbon sends for that layout.
                    if (iZwRibbonTabHideValue == 1)
                    {
                        this.Ribbon.IsMinimized = true;
                        wrapperObj.SetRibbonMinimize(65285);
                        return;
                    }
                    this.Ribbon.IsMinimized = false;
                    wrapperObj.SetRibbonMinimize((int)MsgType.ReDisplayRibbonBoth);
                }
            }
        }

        /// <summary>
        /// Depth-first search that returns the first descendant of type childItem. Each child is
        /// tested and then searched into before the next sibling. So an Image nested under child 0
        /// is found ahead of an Image that is child 1. It returns null when nothing matches.
        /// </summary>
        childItem FindVisualChild<childItem>(DependencyObject obj)
    where childItem : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is childItem)
                    return (childItem)child;
                else
                {
                    // Recursing on a child with no children runs zero loop iterations and returns
                    // null, which ends that branch of the search.
                    childItem childOfChild = FindVisualChild<childItem>(child);
                    if (childOfChild != null)
                        return childOfChild;
                }
            }
            return null;
        }

        /// <summary>
        /// Accepts only 32 or 48; any other size is ignored. It resizes the first Image found under
        /// the application menu grid and swaps the menu's SmallImageSource for the custom or
        /// default bitmap of that size. If the grid or the Image is missing, neither the size nor
        /// the image source changes.
        /// </summary>
        public void setApplicationMainIconSize(int nSize)
        {
            if (nSize == 32 || nSize == 48)
            {
                Image image = null;
                if (ZwUCHelp.m_pGridRibbonApplicationMenu != null)
                    image = FindVisualChild<Image>(ZwUCHelp.m_pGridRibbonApplicationMenu);
                if (image != null)
                {
                    image.Height = nSize;
                    image.Width = nSize;
                    // m_bAppIconCustomized selects between the custom and default image fields for
                    // the chosen size.
                    if (nSize == 32)
                    {
                        ((RibbonMenuButton)this.Ribbon.ApplicationMenu).SmallImageSource = m_bAppIconCustomized ? m_applicationMenuCustom32 : m_applicationMenu32;
                    }
                    else
                    {
                        ((RibbonMenuButton)this.Ribbon.ApplicationMenu).SmallImageSource = m_bAppIconCustomized ? m_applicationMenuCustom48 : m_applicationMenu48;
                    }
                }
            }
        }

        // parameter bMinimize specify if minimize the dialog bar
        public void minimizeApplicationMenu(bool bMinimize)
        {
            // Minimized sizes are 26 for the menu and 27 for both borders. Full sizes are 50, 50
            // and 48, so the inner border stays two pixels shorter than the outer one when
            // expanded.
            this.Ribbon.ApplicationMenu.Height = bMinimize ? 26 : 50;
            if (ZwUCHelp.m_pBorderRibbonAppMainIconEx != null)
            {
                ZwUCHelp.m_pBorderRibbonAppMainIconEx.Height = bMinimize ? 27 : 50;
            }
            if (ZwUCHelp.m_pBorderRibbonAppMainIconIn != null)
            {
                ZwUCHelp.m_pBorderRibbonAppMainIconIn.Height = bMinimize ? 27 : 48;
            }
        }

        /// <summary>
        /// Puts the layout into classic mode with a compact bar: it sends its own code, shrinks the
        /// application menu and drops the icon to 32 pixels. Callers that later set the icon to 48
        /// undo the last step.
        /// </summary>
        public void minimizeRibbonDialogBar()
        {
            this.Ribbon.ZwIsClassic = "classic";
            wrapperObj.SetRibbonMinimize(65286);
            minimizeApplicationMenu(true);
            setApplicationMainIconSize(32);
        }

        public void restoreRibbonDialogBar()
        {
            // Defaults used when a system variable is missing: no menu bar, ribbon shown and tabs
            // not hidden. With all three missing, the ribbon-only case runs with its redisplay
            // code.
            int nSysVarMenuBar = 0;    //经典菜单
            int nSysVarRibbonState = 1;    //功能区
            int nZwTabHideVal = 0;
            object sysvar = EvnoTec.ZaldeLix.ApplicationServices.Application.GetSystemVariable("MENUBAR");
            object sysvarRibbonState = EvnoTec.ZaldeLix.ApplicationServices.Application.GetSystemVariable("RIBBONSTATE");
            object sysRibbonTabHide = EvnoTec.ZaldeLix.ApplicationServices.Application.GetSystemVariable("ZWRIBBONTABHIDE");
            if (sysvar != null)
                nSysVarMenuBar = (short)sysvar;
            if (sysvarRibbonState != null)
                nSysVarRibbonState = (short)sysvarRibbonState;
            if (sysRibbonTabHide != null)
                nZwTabHideVal = (short)sysRibbonTabHide;
            // Tab-hide 0 uses the redisplay codes for the ribbon and "both" layouts, while any
            // nonzero tab-hide value, not just 1, uses the else branch's codes. The classic cases
            // are the same in both branches. A MENUBAR or RIBBONSTATE value other than 0 or 1
            // matches no case, so nothing changes.
            if (nZwTabHideVal == 0)
            {
                if (nSysVarMenuBar == 0 && nSysVarRibbonState == 0)
                {
                    minimizeRibbonDialogBar();
                    return;
                }
                else if (1 == nSysVarMenuBar && nSysVarRibbonState == 0)//只勾选经典
                {
                    this.Ribbon.ZwIsClassic = "classic";
                    wrapperObj.SetRibbonMinimize(65282);
                    minimizeApplicationMenu(false); //经典菜单恢复大图标
                    setApplicationMainIconSize(48);
                    return;
                }
                else if (nSysVarMenuBar == 0 && 1 == nSysVarRibbonState)//只勾选Ribbon
                {
                    this.Ribbon.ZwIsClassic = "ribbon";
                    wrapperObj.SetRibbonMinimize((int)MsgType.ReDisplayRibbonRibbon);
                    minimizeApplicationMenu(false);
                    setApplicationMainIconSize(48);
                    return;
                }
                else if (1 == nSysVarMenuBar && 1 == nSysVarRibbonState)
                {
                    this.Ribbon.ZwIsClassic = "both";
                    wrapperObj.SetRibbonMinimize((int)MsgType.ReDisplayRibbonBoth);
                    minimizeApplicationMenu(false);
                    setApplicationMainIconSize(48);
                    return;
                }
            }
            else
            {
                // This mirrors the branch above case for case; only the codes sent for the ribbon
                // and "both" layouts differ.
                if (nSysVarMenuBar == 0 && nSysVarRibbonState == 0)
                {
                    minimizeRibbonDialogBar();
                    return;
                }
                else if (1 == nSysVarMenuBar && nSysVarRibbonState == 0)//只勾选经典
                {
                    this.Ribbon.ZwIsClassic = "classic";
                    wrapperObj.SetRibbonMinimize(65282);
                    minimizeApplicationMenu(false); //经典菜单恢复大图标
                    setApplicationMainIconSize(48);
                    return;
                }
                else if (nSysVarMenuBar == 0 && 1 == nSysVarRibbonState)//只勾选Ribbon
                {
                    this.Ribbon.ZwIsClassic = "ribbon";
                    wrapperObj.SetRibbonMinimize(65282);
                    minimizeApplicationMenu(false);
                    setApplicationMainIconSize(48);
                    return;
                }
                else if (1 == nSysVarMenuBar && 1 == nSysVarRibbonState)
                {
                    this.Ribbon.ZwIsClassic = "both";
                    wrapperObj.SetRibbonMinimize(65285);
                    minimizeApplicationMenu(false);
                    setApplicationMainIconSize(48);
                    return;
                }
            }
        }
        #endregion


        #region BEdit
        /// <summary>
        /// Runs only while a block editor contextual tab is active. It enables the visibility-state
        /// controls according to whether the edited block has a visibility parameter, and refills
        /// the state combo box from the current block data.
        /// </summary>
        public void UpdateBEditTabElement()
         {
             string strContextualTabId = GetContextualTabType();
             if (string.IsNullOrEmpty(strContextualTabId))
                 return;
             if (strContextualTabId == "AcBlockEditorInProgress" || strContextualTabId == "ZwBlockEditorInProgress")
             {
                 if (CuiRibbon.m_ribbonBlockVisibilityStatesButton != null)
                 {
                     var data = Utilities.GetBEditorVisibilityData();
                     CuiRibbon.m_ribbonBlockVisibilityStatesButton.IsEnabled = data.m_bHasVisibilityParameter;
                     if (data.m_bHasVisibilityParameter && CuiRibbon.m_ribbonBlockVisibilityStatesComboBox != null)
                     {
                         // CanSendMsg is turned off while items are cleared, added and selected,
                         // and turned back on afterwards. This brackets the whole repopulation.
                         CuiRibbon.m_ribbonBlockVisibilityStatesComboBox.CanSendMsg = false;
                         CuiRibbon.m_ribbonBlockVisibilityStatesComboBox.Items.Clear();
                         if (data.m_bHasVisibilityParameter && data.m_listStates != null && data.m_listStates.Count > 0)
                         {
                             // Null or empty state names are left out, and SelectedIndex is then
                             // set straight from m_nCurrentState.
                             foreach (var state in data.m_listStates)
                             {
                                 if (!string.IsNullOrEmpty(state))
                                 {
                                     CuiRibbon.m_ribbonBlockVisibilityStatesComboBox.Items.Add(state);
                                 }

                             }
                             CuiRibbon.m_ribbonBlockVisibilityStatesComboBox.SelectedIndex = data.m_nCurrentState;
                         }
                         else
                         {
                             // With a visibility parameter but no states, a single resource string
                             // is added and selected, so the combo box is never left empty.
                             CuiRibbon.m_ribbonBlockVisibilityStatesComboBox.Items.Add(RibbonControlResUtil.GetString("ID_RB4264"));
                             CuiRibbon.m_ribbonBlockVisibilityStatesComboBox.SelectedIndex = 0;
                         }
                         CuiRibbon.m_ribbonBlockVisibilityStatesComboBox.CanSendMsg = true;
                     }
                 }
                 if (CuiRibbon.m_ribbonBlockVisibilityModeButton != null)
                 {
                     // The mode, show and hide buttons copy the enabled state just set on the
                     // states button.
                     CuiRibbon.m_ribbonBlockVisibilityModeButton.IsEnabled = CuiRibbon.m_ribbonBlockVisibilityStatesButton.IsEnabled;
                 }
                 if (CuiRibbon.m_ribbonBlockVisibilityShowButton != null)
                 {
                     CuiRibbon.m_ribbonBlockVisibilityShowButton.IsEnabled = CuiRibbon.m_ribbonBlockVisibilityStatesButton.IsEnabled;
                 }
                 if (CuiRibbon.m_ribbonBlockVisibilityHideButton != null)
                 {
                     CuiRibbon.m_ribbonBlockVisibilityHideButton.IsEnabled = CuiRibbon.m_ribbonBlockVisibilityStatesButton.IsEnabled;
                 }
             }
         }
        #endregion
        #region PointCloud
        /// <summary>
        /// Runs only while a point cloud contextual tab is active. It refreshes the uncrop, color,
        /// boundary, crop-invert, crop show/hide and crop controls from PointCloudExNet queries.
        /// </summary>
        public void UpdatePointCloudTabElement()
        {
            string strContextualTabId = GetContextualTabType();
            if (string.IsNullOrEmpty(strContextualTabId))
                return;
            if (strContextualTabId == "AcPointCloudExSelected" || strContextualTabId == "ZwPointCloudExSelected")
            {
                if (m_ribbonPointCloudUncropDropDown != null)
                {
                    // Uncrop, crop-invert and crop show/hide are enabled only when findCurrentCrop
                    // reports a current crop.
                    m_ribbonPointCloudUncropDropDown.IsEnabled = PointCloudExNet.findCurrentCrop();
                }
                if (m_ribbonPointCloudColorDropDown != null)
                {
                    int primaryColoringType = PointCloudExNet.getStylizationType();
                    // Stylization types 1 to 3 map to items 0 to 2; for example, type 2 selects
                    // Items[1], copies its tooltip and Tag, and uses its header as the label.
                    if (primaryColoringType >= 1 && primaryColoringType <= 3)
                    {
                        var item = m_ribbonPointCloudColorDropDown.Items[primaryColoringType - 1] as RibbonMenuItem;
                        UpdateHatchSplitButtonCurrentValue(m_ribbonPointCloudColorDropDown, item);
                        m_ribbonPointCloudColorDropDown.Label = (string)item.Header;
                        if (item.ImageSource != null)
                        {
                            m_ribbonPointCloudColorDropDown.LargeImageSource = item.ImageSource;
                        }
                    }
                    else if (primaryColoringType == 0)
                    {
                        
                        // Type 0 uses no single item. The tooltip title, description and footer
                        // title come from resource strings, and the footer fields and Tag are
                        // cleared. The label and large image are also fixed resources. Only the
                        // open and close tooltip handlers are borrowed from item 0.
                        var item = m_ribbonPointCloudColorDropDown.Items[0] as RibbonMenuItem;
                        m_ribbonPointCloudColorDropDown.ToolTipTitle = RibbonControlResUtil.GetString("ID_RB4412");
                        m_ribbonPointCloudColorDropDown.ToolTipDescription = RibbonControlResUtil.GetString("ID_RB4413");
                        m_ribbonPointCloudColorDropDown.ToolTipFooterTitle = RibbonControlResUtil.GetString("ID_RB1043");
                        m_ribbonPointCloudColorDropDown.ToolTipOpenedEvent = item.ToolTipOpenedEvent;
                        m_ribbonPointCloudColorDropDown.ToolTipClosedEvent = item.ToolTipClosedEvent;
                        m_ribbonPointCloudColorDropDown.ToolTipLoadFooterInfoEvent = null;
                        m_ribbonPointCloudColorDropDown.ToolTipFooterDescription = null;
                        m_ribbonPointCloudColorDropDown.ToolTipFooterImageSource = null;
                        m_ribbonPointCloudColorDropDown.Tag = null;
                        m_ribbonPointCloudColorDropDown.LargeImageSource = RibbonControlResUtil.GetImageSource("ZWRC_POINTCLOUDSTYLIZE_VARIOUS", EnumResourceType.EnumResourceBitmap, 32);
                        m_ribbonPointCloudColorDropDown.Label = RibbonControlResUtil.GetString("ID_RB4310");
                    }
                    else
                    {
                        // Any other stylization type, such as a negative value or one above 3,
                        // falls back to item 0.
                        var item = m_ribbonPointCloudColorDropDown.Items[0] as RibbonMenuItem;
                        UpdateHatchSplitButtonCurrentValue(m_ribbonPointCloudColorDropDown, item);
                        m_ribbonPointCloudColorDropDown.Label = (string)item.Header;
                        if (item.ImageSource != null)
                        {
                            m_ribbonPointCloudColorDropDown.LargeImageSource = item.ImageSource;
                        }
                    }
                }
                if (m_ribbonPointCloudBoundaryDropDown != null)
                {
                    int  array = m_ribbonPointCloudBoundaryDropDown.Items.Count;
                    // The boundary button is updated only when it has exactly three items,
                    // matching the three indexes used below.
                    if (3 == array)
                    {
                        int index = 0;
                        ZwPointCloudExNet.PointCloudBoundary nPointCloudBoundary = PointCloudExNet.getPointCloudBoundary();
                        // NONE maps to 0, OBB to 1 and CONVEXHULL to 2; any other enum value keeps
                        // index 0.
                        switch (nPointCloudBoundary)
                        {
                            case ZwPointCloudExNet.PointCloudBoundary.PCBM_CONVEXHULL:
                                index = 2;
                                break;
                            case ZwPointCloudExNet.PointCloudBoundary.PCBM_OBB:
                                index = 1;
                                break;
                            case ZwPointCloudExNet.PointCloudBoundary.PCBM_NONE:
                                index = 0;
                                break;
                        }
                         var item = m_ribbonPointCloudBoundaryDropDown.Items[index] as RibbonMenuItem;  
                         UpdateHatchSplitButtonCurrentValue(m_ribbonPointCloudBoundaryDropDown, item);    
                        if (item.ImageSource != null)
                        {
                            // Prefers the item's small image and falls back to its regular image.
                            // This runs only when the regular image is set, so an item with only a
                            // small image leaves the button image unchanged.
                            m_ribbonPointCloudBoundaryDropDown.SmallImageSource = item.SmallImageSource == null ? item.ImageSource : item.SmallImageSource;
                        }
                        m_ribbonPointCloudBoundaryDropDown.Label = (string)item.Header;  
                    }
                    
                }
                if (m_ribbonPointCloudCropInverToggleButton != null)
                {
                    // IsChecked reflects the stored invert flag even while the button is disabled
                    // for lack of a crop.
                    m_ribbonPointCloudCropInverToggleButton.IsEnabled = PointCloudExNet.findCurrentCrop();
                    m_ribbonPointCloudCropInverToggleButton.IsChecked = PointCloudExNet.getCroppingInvert();
                }
                if (m_ribbonPointCloudCropShowHideToggleButton != null)
                {
                    m_ribbonPointCloudCropShowHideToggleButton.IsEnabled = PointCloudExNet.findCurrentCrop();
                    m_ribbonPointCloudCropShowHideToggleButton.IsChecked = PointCloudExNet.getCropShow();
                }
                if (m_ribbonPointCloudCropDropDown != null)
                {
                    // The crop dropdown is disabled while the current view is in perspective mode.
                    m_ribbonPointCloudCropDropDown.IsEnabled = !PointCloudExNet.IsCurrentInPerspectiveMode();
                }

            }
        }
        #endregion
        
        #region Hatch/Gradient
        /// <summary>
        /// Runs only for the four hatch creation or selection contextual tab ids. It recalculates
        /// hatch information first and then refreshes the tab's buttons, toggle buttons and split
        /// buttons in that order.
        /// </summary>
        public void UpdateHatchTabElement()
        {
            string strContextualTabId = GetContextualTabType();
            if (string.IsNullOrEmpty(strContextualTabId))
                return;
            if (strContextualTabId == "ZwHatchSelected" || strContextualTabId == "ZwHatchCreation" ||
                strContextualTabId == "AcHatchCreation" || strContextualTabId == "AcHatchSelected")
            {

                // isDirty is set before calcHatchInfo so the recalculation runs with the flag
                // already set; the three update calls then read the recalculated data.
                HatchNet.isDirty = true;
                HatchNet.calcHatchInfo();
                UpdateHatchTabButton();
                UpdateHatchTabToggleButton();
                UpdateHatchSplitButton();


            }

        }

        /// <summary>
        /// Makes a split button show the chosen item's tooltip and Tag; a null button or item makes
        /// this a no-op. The label and images are not copied, so callers set them separately, as
        /// the point cloud code does.
        /// </summary>
        private void UpdateHatchSplitButtonCurrentValue(RibbonSplitButton ribbonSplitBtn, RibbonMenuItem item)
        {
            if (ribbonSplitBtn == null || item == null)
            {
                return;
            }
            // The tooltip events and the footer loader are copied along with the text, so opening
            // the button's tooltip uses the item's handlers.
            ribbonSplitBtn.ToolTipTitle = item.ToolTipTitle;
            ribbonSplitBtn.ToolTipDescription = item.ToolTipDescription;
            ribbonSplitBtn.ToolTipFooterTitle = item.ToolTipFooterTitle;
            ribbonSplitBtn.ToolTipOpenedEvent = item.ToolTipOpenedEvent;
            ribbonSplitBtn.ToolTipClosedEvent = item.ToolTipClosedEvent;
            ribbonSplitBtn.ToolTipLoadFooterInfoEvent = item.ToolTipLoadFooterInfoEvent;
            ribbonSplitBtn.ToolTipFooterDescription = item.ToolTipFooterDescription;
            ribbonSplitBtn.ToolTipFooterImageSource = item.ToolTipFooterImageSource;
            ribbonSplitBtn.Tag = item.Tag;
        }

        #endregion
        #endregion
    }
}
