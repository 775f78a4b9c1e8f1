/*
 * Handles the ribbon's mouse gestures, builds and toggles the application menu, and provides
 * registry, resource and tab/group helpers for CuiRibbon. Left clicks and double clicks in the
 * strip to the right of the application menu and quick access toolbar are turned into window move
 * and max/restore messages through wrapperObj, and a fast double click on the menu button runs a
 * quit command. Menu items get their text, images, command tags and tooltips from rows of
 * m_priMenuConfig, and CustomizationApMenu sets m_b3dOpenDisable, which
 * SetApplicationMenuOnRibbonVisibleEvent then honours. Child controls in the three control lists
 * are unregistered or re-registered for messages together with this control's RibbonVersionChanged
 * subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using ZwRibbonBase;
using EvnoTec.Controls.ZwRibbon;
using System.Windows.Input;
using System.Collections;
using ZwRibbonSupport;


namespace ZwRibbonControls
{
    public partial class CuiRibbon : System.Windows.Controls.UserControl, IRibbonUI, IZwWpfMsg
    {
        void ApplicationMenu_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Two button-ups less than 500 ms apart count as a double click; for example ups at
            // ticks 1000 and 1300 differ by 300, so the second one is handled here.
            int tickCount = System.Environment.TickCount;
            if (tickCount - m_iTickCount < 500)
            {
                // in this way can insure user click AppMenuButton
                Rect rect = new Rect(0, 0, ((FrameworkElement)Ribbon.ApplicationMenu).ActualWidth, ((FrameworkElement)Ribbon.ApplicationMenu).ActualHeight);
                // The hit rectangle has the application menu's size and is measured from the
                // ribbon's top-left corner, and an open drop-down is skipped so a double click
                // inside the menu list does not quit.
                if (rect.Contains(e.GetPosition((IInputElement)Ribbon)) && !((EvnoTec.Controls.ZwRibbon.RibbonMenuButton)Ribbon.ApplicationMenu).IsDropDownOpen) 
                    wrapperObj.ExecuteCommand("^C^C_quit", 57665);
                // The second click of the pair is marked handled even when it falls outside the
                // rectangle or the drop-down is open.
                e.Handled = true;
            }
            // Each button-up is stored, so three quick clicks count as two pairs.
            m_iTickCount = tickCount;
        }

        void CuiRibbon_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {// use double click to simlulate max/restore command
            // A double click with the right button held down is ignored.
            if (e.RightButton == MouseButtonState.Pressed)
                return;

            Point p = e.GetPosition(this);
            Rect rect = new Rect();//This area is the textbox area in quick access tool bar
            rect.X = rect.Y = 0;
            // The caption strip starts right after the application menu and the quick access
            // toolbar; for example widths of 50 and 200 put its left edge at x = 250.
            rect.X = Ribbon.QuickAccessToolBar.ActualWidth + Ribbon.ApplicationMenu.ActualWidth;
            // Continuing the example, an ActualWidth of 1200 gives a width of 1200 - 250 - 150 =
            // 800, so the strip spans x from 250 to 1050.
            double width = ActualWidth - rect.X - 150;//that 150 means width of the control button.
            double dHeight = Ribbon.QuickAccessToolBar.ActualHeight + 3; //The bigger one in the two height.
            double dTempW = 0;
            double dTempH = 0;
            // Each value is written as text and parsed back; if either parse fails, the method
            // returns without handling the event.
            if (double.TryParse(width.ToString(), out dTempW) &&
            double.TryParse(dHeight.ToString(), out dTempH))
            {
                // A negative width means the control is too narrow to have a caption strip, so no
                // message is sent and the event stays unhandled.
                if (dTempW < 0 || dTempH < 0) return;
                rect.Size = new Size(dTempW, dTempH);
                if (!rect.Contains(p))
                {
                    // Double clicks outside the strip are swallowed without sending a message,
                    // unlike single clicks in CuiRibbon_MouseLeftButtonDown, which are left
                    // unhandled.
                    e.Handled = true;
                    return;
                }
            }
            else
                return;
            // The host window gets the max/restore message; the event is marked handled so no
            // other element reacts to the double click.
            wrapperObj.SendRibbonMsg(Convert.ToInt32(EnumRibbonMsg.EnumRibbonMsg_SysMax));
            e.Handled = true;
        }

        //Capture this message to avoid popup contexment menu.
        void CuiRibbon_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        void CuiRibbon_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Same strip test as CuiRibbon_MouseDoubleClick, except that its height comes from the
            // application menu when the toolbar is collapsed.
            if (e.RightButton == MouseButtonState.Pressed)
                return;

            Point p = e.GetPosition(this);
            Rect rect = new Rect();//This area is the textbox area in quick access tool bar
            rect.X = rect.Y = 0;
            rect.X = Ribbon.QuickAccessToolBar.ActualWidth + Ribbon.ApplicationMenu.ActualWidth;
            double height = 0;
            double width = ActualWidth - rect.X - 150;//that 150 means width of the control button.
            // A toolbar with an ActualHeight of 0 is not laid out, so the application menu height
            // minus 25 is used instead; with a 60-high menu the strip is 35 high.
            if (Ribbon.QuickAccessToolBar.ActualHeight == 0)
                height = Ribbon.ApplicationMenu.ActualHeight - 25;
            else
                height = Ribbon.QuickAccessToolBar.ActualHeight + 3;

            double dTempW = 0;
            double dTempH = 0;
            if (double.TryParse(width.ToString(), out dTempW) &&
             double.TryParse(height.ToString(), out dTempH))
            {
                if (dTempW < 0 || dTempH < 0) return;
                rect.Size = new Size(dTempW, dTempH);
                // Presses outside the strip are left unhandled, so ribbon buttons and tabs still
                // get them.
                if (!rect.Contains(p))
                    return;
            }
            else
                return;
            // Asks the host to start moving the window, which lets the user drag the frame by the
            // ribbon caption area.
            wrapperObj.SendRibbonMsg(Convert.ToInt32(EnumRibbonMsg.EnumRibbonMsg_SysWindowMove));
            e.Handled = true;
        }

        void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Only the stack trace text is forwarded to the host's exception log, and nothing is
            // logged when the trace is null.
            string trace = (e.ExceptionObject as Exception).StackTrace; 
            if (trace != null)
                wrapperObj.recordRibbonException(trace); 
        }
       
        /// <summary>
        /// Gives helpers such as RibbonTabCountIsZero and GetCurrentTabInSaved access to the Ribbon
        /// element.
        /// </summary>
        public Ribbon _ribbon
        {
            get
            {
                return Ribbon;
            }
        }

#region Init
        private void LoadImage() 
        {
            // The logo is loaded at 48 and 32 pixels; the 48-pixel image is placed on AppMenuBtn
            // and the 32-pixel one is kept in m_applicationMenu32.
            m_applicationMenu48 = GetImage("ZWRC_APPMENULOGO", EnumResourceType.EnumResource_Bitmap, 48);
            m_applicationMenu32 = GetImage("ZWRC_APPMENULOGO", EnumResourceType.EnumResource_Bitmap, 32);
            AppMenuBtn.SmallImageSource = m_applicationMenu48;
            // The check mark and the TTF/SHX font glyphs use GetImage's default size of 32.
            m_imageDot=GetImage("ZWRC_TBED_CHECK", EnumResourceType.EnumResource_Bitmap);
            m_FontTTFimage=GetImage("ZWRC_MTEXT_TTF", EnumResourceType.EnumResource_Bitmap);
            m_FontSHXimage=GetImage("ZWRC_MTEXT_SHX", EnumResourceType.EnumResource_Bitmap);
        }

        /// <summary>
        /// Each call copies one row of m_priMenuConfig onto an item. ID_OPTIONS and ID_Quit are set
        /// more than once, so rows 18 and 19 give their final header, image and tag.
        /// </summary>
        private void InitApplicationMenu()
        {
            SetControlData(ID_New, 0);
            SetControlData(ID_Open, 1);
            SetControlData(ID_Save, 2);
            SetControlData(ID_Saveas, 3);
            SetControlData(ID_Print, 4);
            SetControlData(ID_Preview, 5);
            SetControlData(ID_Close, 6);
            SetControlData(ID_DWG_CLOSE, 7);
            SetControlData(ID_WINDOW_CLOSEALL, 8);
            SetControlData(ID_OPTIONS, 9);
            SetControlData(ID_Quit, 9);
            SetControlData(ID_OPTIONS, 10);
            SetControlData(ID_ETRANSMIT, 11);
            SetControlData(ID_DrawingUtilities, 12);
            SetControlData(ID_Dwgprops, 13);       
            SetControlData(ID_Units, 14);
            SetControlData(ID_Audit, 15);
            SetControlData(ID_Purge, 16);
            SetControlData(ID_Recover, 17);
            SetControlData(ID_OPTIONS, 18);
            SetControlData(ID_Quit, 19);
            SetControlData(ID_Recover2, 17);
            SetControlData(ID_DrawingRecover, 20); 
            SetControlData(ID_3DOPEN, 21); 
            SetControlData(ID_Fcmp, 22);
            SetControlData(ID_Fcmp2, 22);
            SetControlData(ID_Saveall, 23);
            SetControlData(ID_NewDrawing, 24);
            SetControlData(ID_NewSheetSet, 25);
            SetControlData(ID_OpenDrawing, 26);
            SetControlData(ID_OpenSheetSet, 27);
            SetControlData(ID_Email, 28);
            // Runs last so that the 3D open item can be hidden after all items are filled.
            CustomizationApMenu();
        }

        public void CustomizationApMenu()
        {   
            //Hide the 3D open item when the custom resource library defines its string.
            if (ZwWpfHelp.m_ResCenter != null)
            {
                // Nothing happens when the host has no custom resource file name or the library
                // cannot be created.
                string str = wrapperObj.getCustomResFileName();
                IResource pRes = null;
                if (!string.IsNullOrEmpty(str))
                    pRes = ZwWpfHelp.m_ResCenter.CreateResourceLibrary(str, false, "");
                if (pRes != null)
                {
                    try
                    {
                        // Only a string with resource ID 5071 that exists and is not empty hides
                        // the item; any exception thrown by the lookup is swallowed and the item
                        // keeps its visibility.
                        string strText = pRes.getResourceString(5071.ToString());
                        if (strText != null && strText.Length != 0)
                        {
                            ID_3DOPEN.Visibility = Visibility.Collapsed;
                            // This flag stops SetApplicationMenuOnRibbonVisibleEvent from showing
                            // ID_3DOPEN again later.
                            m_b3dOpenDisable = true;
                        }
                    }
                    catch (Exception e) { }
                }
            }
        }

        /// <summary>
        /// When visible is true, the full document menu is shown. When it is false, only the New
        /// and Open families, Quit and the alternate Recover2/Fcmp2 items remain. Recover/Recover2
        /// and Fcmp/Fcmp2 swap visibility, so exactly one of each pair shows.
        /// </summary>
        public void SetApplicationMenuOnRibbonVisibleEvent(bool visible)
        {
            if (visible)
            {
                ID_New.Visibility = Visibility.Visible;
                ID_NewDrawing.Visibility = Visibility.Visible;
                ID_NewSheetSet.Visibility = Visibility.Visible;
                ID_Open.Visibility = Visibility.Visible;
                ID_OpenDrawing.Visibility = Visibility.Visible;
                ID_OpenSheetSet.Visibility = Visibility.Visible;
                ID_Save.Visibility = Visibility.Visible;
                ID_Saveas.Visibility = Visibility.Visible;
                ID_Saveall.Visibility = Visibility.Visible;
                ID_Print.Visibility = Visibility.Visible;
                ID_Preview.Visibility = Visibility.Visible;
                ID_Close.Visibility = Visibility.Visible;
                ID_DWG_CLOSE.Visibility = Visibility.Visible;
                ID_WINDOW_CLOSEALL.Visibility = Visibility.Visible;
                ID_OPTIONS.Visibility = Visibility.Visible;
                ID_Quit.Visibility = Visibility.Visible;
                ID_ETRANSMIT.Visibility = Visibility.Visible;
                ID_DrawingUtilities.Visibility = Visibility.Visible;
                ID_Dwgprops.Visibility = Visibility.Visible;
                ID_Units.Visibility = Visibility.Visible;
                ID_Audit.Visibility = Visibility.Visible;
                ID_Purge.Visibility = Visibility.Visible;
                ID_Recover.Visibility = Visibility.Visible;
                ID_Recover2.Visibility = Visibility.Collapsed;
                ID_DrawingRecover.Visibility = Visibility.Visible;
                // If CustomizationApMenu has hidden the 3D open item, it stays collapsed.
                if (!m_b3dOpenDisable)
                 ID_3DOPEN.Visibility = Visibility.Visible;
                ID_Fcmp.Visibility = Visibility.Visible;
                ID_Fcmp2.Visibility = Visibility.Collapsed;
            }
            else
            {
                ID_New.Visibility = Visibility.Visible;
                ID_NewDrawing.Visibility = Visibility.Visible;
                ID_NewSheetSet.Visibility = Visibility.Visible;
                ID_Open.Visibility = Visibility.Visible;
                ID_OpenDrawing.Visibility = Visibility.Visible;
                ID_OpenSheetSet.Visibility = Visibility.Visible;
                ID_Save.Visibility = Visibility.Collapsed;
                ID_Saveas.Visibility = Visibility.Collapsed;
                ID_Saveall.Visibility = Visibility.Collapsed;
                ID_Print.Visibility = Visibility.Collapsed;
                ID_Preview.Visibility = Visibility.Collapsed;
                ID_Close.Visibility = Visibility.Collapsed;
                ID_DWG_CLOSE.Visibility = Visibility.Collapsed;
                ID_WINDOW_CLOSEALL.Visibility = Visibility.Collapsed;
                ID_OPTIONS.Visibility = Visibility.Collapsed;
                ID_Quit.Visibility = Visibility.Visible;
                ID_ETRANSMIT.Visibility = Visibility.Collapsed;
                ID_DrawingUtilities.Visibility = Visibility.Collapsed;
                ID_Dwgprops.Visibility = Visibility.Collapsed;
                ID_Units.Visibility = Visibility.Collapsed;
                ID_Audit.Visibility = Visibility.Collapsed;
                ID_Purge.Visibility = Visibility.Collapsed;
                ID_Recover.Visibility = Visibility.Collapsed;
                ID_Recover2.Visibility = Visibility.Visible;
                ID_DrawingRecover.Visibility = Visibility.Collapsed;
                ID_3DOPEN.Visibility = Visibility.Collapsed;
                ID_Fcmp.Visibility = Visibility.Collapsed;
                ID_Fcmp2.Visibility = Visibility.Visible;
                // Fcmp2 is enabled only when the FCMPSTATE system variable converts to a nonzero
                // integer.
                ID_Fcmp2.IsEnabled = (Convert.ToInt32(ZwDocNet.GetSysVar("FCMPSTATE")) == 0) ? false : true;
            }
        }

        /// <summary>
        /// UnRegMessage runs before the lists are cleared, because it walks those lists; clearing
        /// first would leave the controls subscribed.
        /// </summary>
        private void UnInitControls()
        {
            UnRegMessage();
            m_ComboBoxControls.Clear();
            m_ListControls.Clear();
            m_OtherCustomControls.Clear();
        }

        #region MessageSocket
        /// <summary>
        /// This undoes ReRegMessage. Combo boxes and lists are all unregistered, but in
        /// m_OtherCustomControls only NumericSpinnerControl instances are unregistered.
        /// </summary>
        public void UnRegMessage()
        {
            foreach (var v in m_ComboBoxControls)
            {
                v.UnRegMessage();
            }
            foreach (var v in m_ListControls)
            {
                v.UnRegMessage();
            }
            foreach (var v in m_OtherCustomControls)
            {
                if (v is NumericSpinnerControl)
                    (v as NumericSpinnerControl).UnRegMessage();
            }
            m_MsgCenter.UnSubscribeMsg(this, MsgType.RibbonVersionChanged);
        }

        /// <summary>
        /// Re-subscribes the same set of controls that UnRegMessage releases, and also subscribes
        /// this control to RibbonVersionChanged again.
        /// </summary>
        public void ReRegMessage()
        {
            foreach (var v in m_ComboBoxControls)
            {
                v.ReRegistObject();
            }
            foreach (var v in m_ListControls)
            {
                v.ReRegistObject();
            }
            foreach (var v in m_OtherCustomControls)
            {//some control may registed.    
                if (v is NumericSpinnerControl)
                    (v as NumericSpinnerControl).ReRegistObject();
            }
            m_MsgCenter.SubscribeMsg(this, MsgType.RibbonVersionChanged);
        }
        #endregion
        #endregion

        #region Init control place
        private void InitRibbon(ICUIWorkSpace pCurSpace, Boolean bFirst)
        {
        }
        private void InitSystemButton()
        {
        }

        #endregion

        #region  Resource support function
        /// <summary>
        /// Strings come from the resource utility. Bitmaps and icons are returned at 16 pixels, and
        /// any other type gives null.
        /// </summary>
        private Object GetResource(String sID, EnumResourceType eType)
        {
            if (eType == EnumResourceType.EnumResource_String)
                return RibbonControlResUtil.GetString(sID);
            else if(eType == EnumResourceType.EnumResource_Bitmap || eType == EnumResourceType.EnumResource_Icon)
                return RibbonControlResUtil.GetImageSource(sID, eType, 16);
            return null;
        }

        private ImageSource GetImage(String sID, EnumResourceType type, int n = 32)
        {
            return RibbonControlResUtil.GetImageSource(sID, type, n);
        }

        /// <summary>
        /// The frame of the given size of the icon sName.ico; null when the file or such a frame
        /// is missing.
        /// </summary>
        private ImageSource GetImageFromFile2(String sName, System.Drawing.Size size)
        {
            String strIconFile = String.Concat(sName, ".ico");
            if (!System.IO.File.Exists(strIconFile))
                return null;
            // The URI is absolute, so sName must give an absolute path. OnLoad reads the whole
            // file at once, and IgnoreImageCache decodes it again on every call.
            return new IconBitmapDecoder(new Uri(strIconFile, UriKind.Absolute), BitmapCreateOptions.IgnoreImageCache, BitmapCacheOption.OnLoad).Frames
                .FirstOrDefault(f => f.Width == size.Width && f.Height == size.Height);
        }

        private ImageSource GetImageFromFile(String sName)
        {
            String strIconFile = String.Concat(sName, ".bmp");
            // Returns null when sName plus ".bmp" does not exist; the URI is absolute, as in
            // GetImageFromFile2.
            return System.IO.File.Exists(strIconFile) ? new BitmapImage(new Uri(strIconFile, UriKind.Absolute)) : null;
        }

        #endregion

        #region Some util function
        /// <summary>
        /// Columns of the row used here: 1 header string ID, 2 image ID, 3 command tag, 4 to 6
        /// tooltip title, description and footer IDs. Column 0 is not read.
        /// </summary>
        private void SetControlData(RibbonApplicationMenuItem item, int nIndex)
        {
            item.Header = RibbonControlResUtil.GetString(m_priMenuConfig[nIndex, 1]);
            item.ImageSource = this.GetImage(m_priMenuConfig[nIndex, 2], EnumResourceType.EnumResource_Bitmap);
            item.Tag = m_priMenuConfig[nIndex, 3];
            // Only rows with a tooltip title get tooltips, the click handler and the right-click
            // handler, so items whose title is null or empty run no command when clicked.
            if (string.Empty != m_priMenuConfig[nIndex, 4] && m_priMenuConfig[nIndex, 4] != null)
            {
                item.ToolTipTitle = RibbonControlResUtil.GetString(m_priMenuConfig[nIndex, 4]);
                item.ToolTipDescription = RibbonControlResUtil.GetString(m_priMenuConfig[nIndex, 5]);
                item.ToolTipFooterTitle = RibbonControlResUtil.GetString(m_priMenuConfig[nIndex, 6]);
                item.Click += new RoutedEventHandler(item_Click);
                item.MouseRightButtonDown += new MouseButtonEventHandler(ZwUCHelp.Element_MouseRightButtonDown);
            }
        }
        #region TempWork
        private void item_Click(object sender, RoutedEventArgs e)
        {
            // The Tag holds the command string from column 3 of the menu table; an empty tag runs
            // nothing, but the click is still marked handled.
            if (!string.IsNullOrEmpty((sender as FrameworkElement).Tag.ToString()))
                ZwNetBase.ExecuteCommand((sender as FrameworkElement).Tag.ToString());
            e.Handled = true;
        }
        #endregion

        /// <summary>
        /// The child goes into Items for an ItemsControl or into Children for a Panel; for any
        /// other parent type nothing is added.
        /// </summary>
        private void AddSubElement(FrameworkElement pParent, FrameworkElement pChild)
        {
            if (pParent is ItemsControl)
                (pParent as ItemsControl).Items.Add(pChild);
            else if (pParent is Panel)
                (pParent as Panel).Children.Add(pChild);
        }

        /// <summary>
        /// The default value of HKCU\sPath names the profile, with "Default" as the fallback. For
        /// example, with a profile of P1 the value is read from sPath\P1\CommonSettings. The name
        /// sID is matched without regard to case. Returns an empty string when no value matches and
        /// null on any exception, such as a missing CommonSettings key.
        /// </summary>
        private string GetConfigStringValue(string sPath, string sID)
        {
            try
            {
                string sConfigValue = "";
                var hLMSoftWare = Microsoft.Win32.Registry.CurrentUser;
                var hCur = hLMSoftWare.OpenSubKey(sPath);
                string sDefault = "Default";
                if (hCur != null)
                {
                    sDefault = hCur.GetValue("") as string;
                    if (string.IsNullOrEmpty(sDefault))
                        sDefault = "Default";
                }
                string sConfigPath = sPath + "\\" + sDefault + "\\CommonSettings";
                var hKey = hLMSoftWare.OpenSubKey(sConfigPath);
                string[] sValues = hKey.GetValueNames();
                if (sValues.Count() > 0)
                {
                    string sConfig = null;
                    foreach(var v in sValues)
                    {
                        if (!string.IsNullOrEmpty(v) && string.Compare(v, sID, true) == 0)
                        {
                            sConfig = v;
                            break;
                        }
                    }
                    if (!string.IsNullOrEmpty(sConfig))
                    {
                        // A value that is not a string gives null through the as cast.
                        sConfigValue = hKey.GetValue(sConfig) as string;
                    }
                }
                return sConfigValue;
            }
            catch { return null; }
        }

        /// <summary>
        /// Reads AppPlusFile from the same CommonSettings key that GetConfigStringValue uses. The
        /// key is opened for writing so that a missing value can be added.
        /// </summary>
        private string GetCustomMenuFileString(string sPath)
        {
            try
            {
                string sConfigValue = "";
                var hLMSoftWare = Microsoft.Win32.Registry.CurrentUser;
                var hCur = hLMSoftWare.OpenSubKey(sPath);
                string sDefault = "Default";
                if (hCur != null)
                {
                    sDefault = hCur.GetValue("") as string;
                    if (string.IsNullOrEmpty(sDefault))
                        sDefault = "Default";
                }
                string sConfigPath = sPath + "\\" + sDefault + "\\CommonSettings";
                var hKey = hLMSoftWare.OpenSubKey(sConfigPath, true);
                // When the key is missing, the default path is returned without anything being
                // written.
                if (hKey == null)
                    return wrapperObj.GetRoamableSupportFolder()+"ZALDELIX";
                string[] sValues = hKey.GetValueNames();
                bool bFound = false;
                foreach (var v in sValues)
                {
                    if (!string.IsNullOrEmpty(v) && string.Compare(v, "AppPlusFile", true) == 0)
                    {
                        sConfigValue = hKey.GetValue(v) as string;
                        bFound = true;  
                        break;
                    }
                }
                // When no AppPlusFile value exists, the default roamable path plus "ZALDELIX" is
                // saved and returned, so later calls find it.
                if (!bFound)
                {
                    string sValue = wrapperObj.GetRoamableSupportFolder() + "ZALDELIX";
                    hKey.SetValue("AppPlusFile", sValue, Microsoft.Win32.RegistryValueKind.String);
                    sConfigValue = sValue;
                }
                return sConfigValue;
            }
            catch { return null; }
        }

        /// <summary>
        /// Writes under the profile's Config key, not CommonSettings, and uses the profile name
        /// with no "Default" fallback; any failure is silently ignored.
        /// </summary>
        private void SetConfigStringValue(string sPath, string sID, string sValue)
        {
            try
            {
                var hLMSoftWare = Microsoft.Win32.Registry.CurrentUser;
                var hCur = hLMSoftWare.OpenSubKey(sPath, true);
                string sDefault = hCur.GetValue("") as string;           
                string sConfigPath = sPath + "\\" + sDefault + "\\Config";
                var hKey = hLMSoftWare.OpenSubKey(sConfigPath, true);
                hKey.SetValue(sID, sValue, Microsoft.Win32.RegistryValueKind.String);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Uses the same profile resolution as GetConfigStringValue, and creates the CommonSettings
        /// key when it does not exist, so the write also works for a new profile.
        /// </summary>
        private void SetCommonSettingsStringValue(string sPath, string sID, string sValue)
        {
            try
            {
                var hLMSoftWare = Microsoft.Win32.Registry.CurrentUser;
                var hCur = hLMSoftWare.OpenSubKey(sPath, true);
                string sDefault = "Default";
                if (hCur != null)
                {
                    sDefault = hCur.GetValue("") as string;
                    if (string.IsNullOrEmpty(sDefault))
                        sDefault = "Default";
                }
                string sConfigPath = sPath + "\\" + sDefault + "\\CommonSettings";
                var hKey = hLMSoftWare.OpenSubKey(sConfigPath, true);
                if (hKey == null)
                    hKey = hLMSoftWare.CreateSubKey(sConfigPath);
                hKey.SetValue(sID, sValue, Microsoft.Win32.RegistryValueKind.String);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Flattens a tab into its controls: each group's items are taken in order, and a
        /// StackPanel contributes its children (one level deep) in place of itself. A null tab
        /// gives an empty list.
        /// </summary>
        private List<FrameworkElement> GetContextTabButtons(EvnoTec.Controls.ZwRibbon.RibbonTab tab)
        {
            List<FrameworkElement> items = new List<FrameworkElement>();
            if (tab == null)
                return items;
            IList pGroups = tab.Items;
            foreach (var group in pGroups)
            {
                IList pButtons = (group as RibbonGroup).Items;
                foreach (FrameworkElement element in pButtons)
                {
                    if (element is StackPanel)
                    {
                        foreach (FrameworkElement child in (element as StackPanel).Children)
                        {
                            if (child != null)
                                items.Add(child);
                        }
                    }
                    else if (element != null)
                        items.Add(element as RibbonButton);
                }
            }
            return items;
        }

        /// <summary>
        /// Returns true when the ribbon has no tabs or when every tab belongs to a contextual
        /// group. The loop stops at the first normal tab found.
        /// </summary>
        private bool RibbonTabCountIsZero()
        {
            if (_ribbon.Items.Count == 0) return true;
            int nCount = 0;
            foreach (var tab in _ribbon.Items)
            {
                if ((tab as RibbonTab).ContextualTabGroupHeader == null)
                { nCount++; break; }
            }
            if (nCount > 0) return false;
            else return true;
        }

        /// <summary>
        /// Type equality means instances of RibbonTab subclasses are not returned.
        /// </summary>
        public List<RibbonTab> GetTabs(Ribbon ribbon)
        {
            List<RibbonTab> pTab = new List<RibbonTab>();
            IList pCols = ribbon.Items;
            foreach (var item in pCols)
            {
                if (item.GetType() == typeof(RibbonTab))
                    pTab.Add(item as RibbonTab);
            }
            return pTab;
        }

        /// <summary>
        /// Only the first group whose header text matches without regard to case is removed; an
        /// empty name does nothing.
        /// </summary>
        private void RemoveGroupFromTab(string sGroupName, RibbonTab tab)
        {
            if (string.IsNullOrEmpty(sGroupName)) return;

            List<RibbonGroup> pCol = GetGroups(tab);
            RibbonGroup gp = null;
            foreach (var group in pCol)
            {
                if (group.Header != null && string.Compare(group.Header.ToString(), sGroupName, true) == 0)
                {
                    gp = group;  break;
                }
            }
            if (gp != null)
                tab.Items.Remove(gp);
        }

        private void AddEditGroupToTab(RibbonTab tab)
        {
            if (tab == null) return;

            // The contextual group style is taken from the second merged resource dictionary, so
            // that dictionary must define RibbonGroupContextual.
            Style style = this.Resources.MergedDictionaries[1]["RibbonGroupContextual"] as Style;

            RibbonGroup gpRef = new RibbonGroup();
            gpRef.Style = style;
            gpRef.Header = RibbonControlResUtil.GetString("ID_RB2248");
            // Four buttons are added in order: save and discard for the reference edit session,
            // then add and remove objects of the working set, each running its own command string.
            AddButtonToGroup(
                        "ID_RB2249",     // 0
                        "^C^C_refclose _sav", //command    1
                        "ZWRC_REFED_SAVE",      //largetimagesource   2
                        "ZWRC_REFED_SAVE",      //smallimagesource    3
                        "ID_RB2250",      //tottip description     4
                        ref gpRef);

            AddButtonToGroup(
                    "ID_RB2251",   // 0
                    "^C^C_refclose _disc", //command    1
                    "ZWRC_REFED_DISC",      //largetimagesource   2
                    "ZWRC_REFED_DISC",      //smallimagesource    3
                    "ID_RB2252",      //tottip description     4
                    ref gpRef);

            AddButtonToGroup(
                   "ID_RB2253",   // 0
                   "^C^C_refset _add", //command    1
                    "ZWRC_REFED_ADD",      //largetimagesource   2
                    "ZWRC_REFED_ADD",      //smallimagesource    3
                    "ID_RB2254",      //tottip description     4
                    ref gpRef);

            AddButtonToGroup(
                    "ID_RB2255",   // 0
                    "^C^C_refset _rem", //command    1
                    "ZWRC_REFED_RMV",      //largetimagesource   2
                    "ZWRC_REFED_RMV",      //smallimagesource    3
                    "ID_RB2256",      //tottip description     4
                    ref gpRef);

            gpRef.LargeImageSource = RibbonControlResUtil.GetImageSource("ZWRC_REFED_SAVE", EnumResourceType.EnumResource_Bitmap, new System.Drawing.Size(32, 32));
            // AddGroupToTab skips the group when one with the same header already exists, so
            // repeated calls do not add duplicate groups.
            AddGroupToTab(gpRef, tab);
        }

        /// <summary>
        /// Groups with a null header are never added, and header comparison ignores case.
        /// </summary>
        private void AddGroupToTab(RibbonGroup gp, RibbonTab tab)
        {
            if (gp.Header == null) return;
            List<RibbonGroup> pCol = GetGroups(tab);
            foreach (var group in pCol)
            {
                if (group.Header != null && string.Compare(group.Header.ToString(), gp.Header.ToString(), true) == 0) return;
            }

            tab.Items.Add(gp);
        }
        /// <summary>
        /// As in GetTabs, only items whose type is exactly RibbonGroup are returned, in tab order.
        /// </summary>
        private List<RibbonGroup> GetGroups(RibbonTab rtab)
        {
            List<RibbonGroup> pGroups = new List<RibbonGroup>();
            IList pCols = rtab.Items;
            foreach (var item in pCols)
            {
                if (item.GetType() == typeof(RibbonGroup))
                    pGroups.Add(item as RibbonGroup);
            }
            return pGroups;
        }
        /// <summary>
        /// Large images are 32 by 32 and small images are 16 by 16. All these buttons share the
        /// ID_RB1043 tooltip footer, and clicking runs the Tag command through Element_Click.
        /// </summary>
        private void AddButtonToGroup(string sName, string sCommand, string sLargeImage, string sSmallImage, string sToolTipDes, ref RibbonGroup gp)
        {
            RibbonButton button = new RibbonButton();
            button.Label = RibbonControlResUtil.GetString(sName);
            button.Tag = sCommand;
            button.LargeImageSource = RibbonControlResUtil.GetImageSource(sLargeImage, EnumResourceType.EnumResource_Bitmap, new System.Drawing.Size(32, 32));
            button.SmallImageSource = RibbonControlResUtil.GetImageSource(sSmallImage, EnumResourceType.EnumResource_Bitmap, new System.Drawing.Size(16, 16));
            button.ToolTipTitle = button.Label;
            button.ToolTipDescription = RibbonControlResUtil.GetString(sToolTipDes);
            button.ToolTipFooterTitle = RibbonControlResUtil.GetString("ID_RB1043");

            button.Click += new RoutedEventHandler(Element_Click);
            gp.Items.Add(button);
        }

        private void Element_Click(Object sender, RoutedEventArgs e)
        {
            // Runs the button's command through wrapperObj with -1 as the second argument, unlike
            // item_Click, which goes through ZwNetBase.
            wrapperObj.ExecuteCommand((sender as RibbonButton).Tag.ToString(), -1);
            e.Handled = true;

        }

        private RibbonMenuItem GetContextMenu()
        {
            RibbonMenuItem pContextMenu = new RibbonMenuItem();   //Context Menu 
            // The item passes itself as its command parameter, so a bound command receives the
            // menu item that raised it.
            pContextMenu.CommandParameter = pContextMenu;
            return pContextMenu;
        }



        /// <summary>
        /// Until SaveCurrentTab is called, the first non-contextual tab is chosen once and cached
        /// in m_pCurTab. Returns null when the ribbon has no tabs or has only contextual tabs.
        /// </summary>
        private RibbonTab GetCurrentTabInSaved()
        {
            if (m_pCurTab == null && _ribbon.Items.Count > 0)
            {
                foreach (var tab in _ribbon.Items)
                {//find fist one normal tab
                    if ((tab as RibbonTab).ContextualTabGroupHeader == null)
                    {
                        m_pCurTab = tab as RibbonTab;
                        break;
                    }
                }
            }
            return m_pCurTab;
        }

        private void SaveCurrentTab(RibbonTab pTab)
        {
            // Replaces the cached tab that GetCurrentTabInSaved returns; passing null makes the
            // next call pick the first normal tab again.
            m_pCurTab = pTab;
        }
        #endregion
    }
}
