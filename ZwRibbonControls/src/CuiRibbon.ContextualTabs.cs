/*
 * Refreshes the ribbon's contextual tabs and related menu state for this control. When the
 * selected tab is contextual, GetContextualTabType maps its UID to a selector rule from the first
 * CUI database in the control's Tag, and UpdateContextualTabElement sends that rule to routines
 * that refresh path-array, polar-array or table-cell controls. Those routines find toggle buttons
 * through GetToggleButton and read flags that TableCellNet computes in CalcCurrTableCell. Other
 * members load per-product command exclusion lists from XML into static lists on ZwUCHelp, search
 * menu macros across loaded menu groups, read integer settings from the current profile's registry
 * Config key, and switch the ribbon between ribbon, classic and both layouts according to
 * RIBBONSTATE.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Markup;
using System.Xml;
using System.IO;
using ZwRibbonBase;
using System.Windows.Interop;
using EvnoTec.Controls.ZwRibbon;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.Runtime.ExceptionServices;
using RaltaRen;
using EvnoTec.ZaldeLix.ApplicationServices;
using ZwRibbonSupport;
using EvnoTec.ZaldeLix.DatabaseServices;
using RibbonTab = EvnoTec.Controls.ZwRibbon.RibbonTab;
using RibbonToggleButton = EvnoTec.Controls.ZwRibbon.RibbonToggleButton;
using RibbonButton = EvnoTec.Controls.ZwRibbon.RibbonButton;
using RibbonSplitButton = EvnoTec.Controls.ZwRibbon.RibbonSplitButton;
using RibbonGroup = EvnoTec.Controls.ZwRibbon.RibbonGroup;
using RibbonMenuItem = EvnoTec.Controls.ZwRibbon.RibbonMenuItem;
namespace ZwRibbonControls
{
    /// <summary>
    /// CuiRibbon.xaml 的交互逻辑
    /// </summary>
    public partial class CuiRibbon : UserControl, IRibbonUI, IZwWpfMsg
    {
        #region Attributes

        #region 按钮变化事件
        private void combo_ItemClickEvent(object sender, ZwWpfEventArgs e)
        {
            
        }
        private void viewport_ItemClickEvent(object sender, ZwWpfEventArgs e)
        {
              
        }

        private void InitBackground()
        {

        }     
        #endregion

        #region 初始化各种产品功能

        /// <summary>
        /// Fills the static exclusion lists on ZwUCHelp from ProductUnSupportCMD.xml in the program
        /// directory. Each child of the root picks a list by its first attribute, compared without
        /// regard to case against TRIAL, STD, PRO, EDU, DEV, OEM and LIT. Each of that child's own
        /// children adds its first attribute value as one command name. Nothing here clears the
        /// lists first, so names are only appended. A missing file or a document without a root
        /// returns quietly, and any exception raised while loading or parsing is swallowed, which
        /// keeps whatever was already added.
        /// </summary>
        private void InitProductExcludeItemINI()
        {
            string strProductFile = wrapperObj.ReturnProgramDir() + "ProductUnSupportCMD.xml";
            if (!File.Exists(strProductFile))
            {
                return;
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, the load does not fetch external entities or DTDs that the
                // file references.
                doc.XmlResolver = null;
                doc.Load(strProductFile);
                XmlElement root = doc.DocumentElement;
                if (root == null)
                {
                    return;
                }
                // Holds the list chosen by a product node's attribute while that node's command
                // children are read.
                List<string> lst = null;
                foreach (XmlNode node in root.ChildNodes)
                {
                    if (node.Attributes != null)
                    {
                        if (string.Compare(node.Attributes[0].Value.ToString(), "TRIAL", true) == 0)
                        {
                            lst = ZwUCHelp.m_TRIExcludeCMD;
                        }
                        else if (string.Compare(node.Attributes[0].Value.ToString(), "STD", true) == 0)
                        {
                            lst = ZwUCHelp.m_STDExcludeCMD;
                        }
                        else if (string.Compare(node.Attributes[0].Value.ToString(), "PRO", true) == 0)
                        {
                            lst = ZwUCHelp.m_PROExcludeCMD;
                        }
                        else if (string.Compare(node.Attributes[0].Value.ToString(), "EDU", true) == 0)
                        {
                            lst = ZwUCHelp.m_EDUExcludeCMD;
                        }
                        else if (string.Compare(node.Attributes[0].Value.ToString(), "DEV", true) == 0)
                        {
                            lst = ZwUCHelp.m_DEVExcludeCMD;
                        }
                        else if (string.Compare(node.Attributes[0].Value.ToString(), "OEM", true) == 0)
                        {
                            lst = ZwUCHelp.m_OEMExcludeCMD;
                        }
                        else if (string.Compare(node.Attributes[0].Value.ToString(), "LIT", true) == 0)
                        {
                            lst = ZwUCHelp.m_LITExcludeCMD;
                        }
                    }
                    foreach (XmlNode commandNode in node.ChildNodes)
                    {
                        if (commandNode.Attributes != null)
                        {
                            // Only the first attribute's value is added, and any further
                            // attributes on the command element are ignored.
                            lst.Add(commandNode.Attributes[0].Value.ToString());
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Picks the exclusion list for the given product type and passes it by reference to the
        /// list overload. STD, LIT, undefined and any value not listed make no call.
        /// </summary>
        private void SetProductType(ProdType eType)
        {
            switch (eType)
            {
                default:
                case ProdType.PRODUCT_TYPE_UNDEFINED:
                    break;
                case ProdType.TRIAL:
                    SetProductType(ref ZwUCHelp.m_TRIExcludeCMD);
                    break;
                case ProdType.STD:
                    break;
                case ProdType.PRO:
                    SetProductType(ref ZwUCHelp.m_PROExcludeCMD);
                    break;
                case ProdType.EDU:
                    SetProductType(ref ZwUCHelp.m_EDUExcludeCMD);
                    break;
                case ProdType.DEV:
                    SetProductType(ref ZwUCHelp.m_DEVExcludeCMD);
                    break;
                case ProdType.OEM:
                    SetProductType(ref ZwUCHelp.m_OEMExcludeCMD);
                    break;
                case ProdType.LIT:
                    break;
            }
            return;
        }
        private void SetProductType(ref List<string> lst)
        {
           
        }
        /// <summary>
        /// Returns true as soon as the group holds a direct item that is not a StackPanel, or a
        /// StackPanel for which bHideStackPanel returns true. A group with no items, or one whose
        /// panels all return false, gives false. The list is passed by reference so nested calls
        /// share it, and this method does not modify it.
        /// </summary>
        private bool bHideGroup(RibbonGroup gp, ref List<FrameworkElement> lst)
        {
            bool isHide = false;
            foreach (FrameworkElement item in gp.Items)
            {
                if (item is StackPanel)
                {
                    if (bHideStackPanel(item as StackPanel, ref lst))
                    {
                        isHide = true;
                        break;
                    }
                }
                else
                {
                    isHide = true;
                    break;
                }
            }
            return isHide;
        }
        /// <summary>
        /// Scans the children in order and stops at the first child that decides the result. A
        /// nested StackPanel ends the scan with that panel's own result, even when later children
        /// remain. A child not found in lst by reference returns true. Children that are in lst are
        /// skipped, so an empty panel, or one whose children are all in lst, gives false. Example:
        /// children A and B with only A in lst give true, because B is missing.
        /// </summary>
        private bool bHideStackPanel(StackPanel panel, ref List<FrameworkElement> lst)
        {
            bool result = false;
            foreach (FrameworkElement item in panel.Children)
            {
                if (item is StackPanel)
                {
                    result = bHideStackPanel(item as StackPanel, ref lst);
                    break;
                }
                else if (lst.Find(delegate(FrameworkElement s) { return s == item; }) == null)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }
        #endregion

        #region Ribbon 按钮添加
        public bool LoadPartCuiMenu(string sFile)
        {
            return false;
        }
        public bool UnloadPartCuiMenu(string sFile)
        {
            return false;
        }
        /// <summary>
        /// Collects menu macros matching s from every named menu group in the database set held in
        /// the control's Tag, in the order getMenuGroupNames returns them. A null or
        /// non-IDatabaseSet Tag, an empty search string or an empty set gives an empty list rather
        /// than null. Empty group names, missing databases, databases without a menu group, and
        /// groups that return null or no matches are skipped.
        /// </summary>
        public List<RaltaRen.MenuMacro> Search(string s)
        {
            List<RaltaRen.MenuMacro> ret = new List<RaltaRen.MenuMacro>();
            if (this.Tag == null || !(this.Tag is IDatabaseSet) || string.IsNullOrEmpty(s))
            {
                return ret;
            }
            IDatabaseSet databases = this.Tag as IDatabaseSet;
            if (databases == null || databases.Count == 0)
            {
                return ret;
            }
            foreach (string str in databases.getMenuGroupNames())
            {
                if (!string.IsNullOrEmpty(str))
                {
                    RaltaRen.Database database = databases.getDatabaseByName(str);
                    if (database != null && database.MenuGroup != null)
                    {
                        List<RaltaRen.MenuMacro> rethere = database.MenuGroup.Search(s);
                        if (rethere != null && rethere.Count > 0)
                        {
                            ret.AddRange(rethere);
                        }
                    }
                }
            }
            return ret;
        }
        #region 获取Configuration的整数值
        //获取Configuration的整数值
        [HandleProcessCorruptedStateExceptions]
        public static int GetConfigIntValue(string sID)
        {
            // Reads value sID from the Config key of the active profile under the application's
            // registry root in HKEY_CURRENT_USER. The profile name comes from the CPROFILE system
            // variable and falls back to Default when that converts to an empty string. Returns 0
            // when the key or value is missing, and also when any step throws. The
            // HandleProcessCorruptedStateExceptions attribute on this method lets the catch below
            // receive corrupted-state exceptions as well.
            try
            {
                string sCDName = EvnoTec.ZaldeLix.ApplicationServices.Utilities.getRegistryRootKey();
                sCDName = sCDName + "\\\\Profiles";
                RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser;
                if (regKey == null)
                {
                    return 0;
                }
                RegistryKey Key_Root = regKey.OpenSubKey(sCDName);
                string sProfile = "Default";
                string sProfileVar = Convert.ToString(ZwDocNet.GetSysVar("CPROFILE"));
                if (!string.IsNullOrEmpty(sProfileVar))
                {
                    sProfile = sProfileVar;
                }
                string Key_Path_str = sCDName + "\\" + sProfile + "\\Config";
                RegistryKey Key_Path = regKey.OpenSubKey(Key_Path_str);
                if (Key_Path == null)
                {
                    return 0;
                }
                object keyValue = Key_Path.GetValue(sID);
                int Value = 0;
                if (keyValue != null)
                {
                    // A DWORD value arrives as an int, and a numeric string such as "3" becomes 3.
                    // A non-numeric string throws, which ends in the catch's 0.
                    Value = Convert.ToInt32(keyValue);
                }
                return Value;
            }
            catch
            {
                return 0;
            }
        }
        #endregion
        #region 向应用程序抛出文本
        /// <summary>
        /// Passes non-empty exception text to the static wrapper object. The call is dropped
        /// silently while wrapperObj is not set, or when the text is null or empty.
        /// </summary>
        public static void recordRibbonException(string strExp)
        {
            if (wrapperObj == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(strExp))
            {
                return;
            }
            wrapperObj.recordRibbonException(strExp);
        }
        #endregion
        #region 当用户选择的对象类型发生变化，修改相应的上下文选项卡
        /// <summary>
        /// Refreshes the controls of the active contextual tab. The rule from GetContextualTabType
        /// picks the routine. The Zw and Ac forms of the path and polar array rules, in both their
        /// Selected and Creation forms, share one routine each. Only the Zw table-cell rule
        /// refreshes the table tab. Any other rule, or none, changes nothing.
        /// </summary>
        private void UpdateContextualTabElement()
        {
            string strTabType = GetContextualTabType();
            if (string.IsNullOrEmpty(strTabType))
            {
                return;
            }

            switch (strTabType)
            {
                case "ZwPathAssociativeArraySelected":
                case "AcPathAssociativeArraySelected":
                case "ZwPathAssociativeArrayCreation":
                case "AcPathAssociativeArrayCreation":
                    UpdatePathAssociativeArray();
                    break;

                case "ZwPolarAssociativeArraySelected":
                case "AcPolarAssociativeArraySelected":
                case "ZwPolarAssociativeArrayCreation":
                case "AcPolarAssociativeArrayCreation":
                    UpdatePolarAssociativeArray();
                    break;

                case "ZwTableCellSelected":
                    UpdateTableCellSelectTab();
                    break;
            }
        }

        /// <summary>
        /// Refreshes the path-array method control through UpdateCtrl, then the align-items,
        /// Z-direction and item-count toggles. A toggle that neither id finds is skipped, so a
        /// missing button does not stop the later updates.
        /// </summary>
        private void UpdatePathAssociativeArray()
        {
            //更新 m_ribbonPathArrayMethod 按钮
            UpdateCtrl.UpdatePathArrayMethod(m_ribbonPathArrayMethod);

            //更新 AlignItems_Toggle 按钮
            RibbonToggleButton rbToggleBtn = null;
            // The Zenvelix id is tried first. The Ac id is used only when no visible Zenvelix button
            // matches.
            rbToggleBtn = GetToggleButton("ZwPathArrayAlignItemsToggle");
            if (rbToggleBtn == null)
            {
                rbToggleBtn = GetToggleButton("AcPathArrayAlignItemsToggle");
            }
            if (rbToggleBtn != null)
            {
                UpdateCtrl.UpdatePathArrayAlignItems(rbToggleBtn);
            }

            //更新 ZDirection_Toggle 按钮
            rbToggleBtn = GetToggleButton("ZwPathArrayZDirectionToggle");
            if (rbToggleBtn == null)
            {
                rbToggleBtn = GetToggleButton("AcPathArrayZDirectionToggle");
            }
            if (rbToggleBtn != null)
            {
                UpdateCtrl.UpdatePathArrayZDirection(rbToggleBtn);
            }

            //更新 ItemCount 按钮
            rbToggleBtn = GetToggleButton("ZwPathArrayItemCount");
            if (rbToggleBtn == null)
            {
                rbToggleBtn = GetToggleButton("AcPathArrayItemCount");
            }
            if (rbToggleBtn != null)
            {
                UpdateCtrl.UpdatePathArrayItemCount(rbToggleBtn);
            }
        }

        /// <summary>
        /// Uses the same Zw-then-Ac lookup as the path array, here for the rotate-items and
        /// direction toggles of a polar array.
        /// </summary>
        private void UpdatePolarAssociativeArray()
        {
            //更新 RotateItems_Toggle 按钮
            RibbonToggleButton rbToggleBtn = null;
            rbToggleBtn = GetToggleButton("ZwPolarArrayRotateItemsToggle");
            if (rbToggleBtn == null)
            {
                rbToggleBtn = GetToggleButton("AcPolarArrayRotateItemsToggle");
            }
            if (rbToggleBtn != null)
            {
                UpdateCtrl.UpdatePolarArrayRotateItems(rbToggleBtn);
            }

            //更新 Direction_Toggle 按钮
            rbToggleBtn = GetToggleButton("ZwPolarArrayDirectionToggle");
            if (rbToggleBtn == null)
            {
                rbToggleBtn = GetToggleButton("AcPolarArrayDirectionToggle");
            }
            if (rbToggleBtn != null)
            {
                UpdateCtrl.UpdatePolarArrayDirection(rbToggleBtn);
            }
        }

        /// <summary>
        /// Enables or disables one table-cell command button from the flags that TableCellNet set
        /// in CalcCurrTableCell. The command id is read from the CUI object in the button's
        /// IWPFElement Tag. UpdateTableCellSelectTab passes every panel child through an as-cast,
        /// so null is the usual case for other control types and returns at once. Data that is not
        /// a RibbonCommandButton also leaves the button untouched. Ids not listed below stay
        /// enabled, because bEnable starts true.
        /// </summary>
        private void UpdateTableCellRibbonButton(RibbonButton ribbonBtn)
        {
            if (ribbonBtn == null)
            {
                return;
            }
            IWPFElement wpfEle = ribbonBtn.Tag as IWPFElement;
            if (wpfEle == null || wpfEle.Data == null)
            {
                return;
            }
            RaltaRen.RibbonCommandButton rect = wpfEle.Data as RaltaRen.RibbonCommandButton;
            if (rect == null)
            {
                return;
            }
            bool bEnable = true;
            string strDynBtnId = rect.Id;
            if (strDynBtnId == "ZwTableRowInsAboveCommandButton" || strDynBtnId == "AcTableRowInsAboveCommandButton")
            {
                bEnable = TableCellNet.m_bCanTopInsert;
            }
            else if (strDynBtnId == "ZwTableRowInsBelowCommandButton" || strDynBtnId == "AcTableRowInsBelowCommandButton")
            {
                bEnable = TableCellNet.m_bCanBottomInsert;
            }
            else if (strDynBtnId == "ZwTableRowDeleteCommandButton" || strDynBtnId == "AcTableRowDeleteCommandButton")
            {
                bEnable = TableCellNet.m_bCanRowDelete;
            }
            else if (strDynBtnId == "ZwTableColumnInsLeftCommandButton" || strDynBtnId == "AcTableColumnInsLeftCommandButton")
            {
                bEnable = TableCellNet.m_bCanLeftInsert;
            }
            else if (strDynBtnId == "ZwTableColumnInsRightCommandButton" || strDynBtnId == "AcTableColumnInsRightCommandButton")
            {
                bEnable = TableCellNet.m_bCanRightInsert;
            }
            else if (strDynBtnId == "ZwTableColumnDeleteCommandButton" || strDynBtnId == "AcTableColumnDeleteCommandButton")
            {
                bEnable = TableCellNet.m_bCanColumnDelete;
            }
            else if (strDynBtnId == "ZwTableUnMergeCommandButton" || strDynBtnId == "AcTableUnMergeCommandButton")
            {
                bEnable = TableCellNet.m_bCanUnMergeCells;
            }
            else if (strDynBtnId == "ZwTableCellMatchCommandButton" || strDynBtnId == "AcTableCellMatchCommandButton")
            {
                bEnable = TableCellNet.m_bIsSelectSingleCell;
            }
            else if (strDynBtnId == "ZwTableCellBorderCommandButton" || strDynBtnId == "AcTableCellBorderCommandButton")
            {
                bEnable = TableCellNet.m_bFormatEditable;
            }
            else if (strDynBtnId == "ZwTableInsertBlockCommandButton" || strDynBtnId == "AcTableInsertBlockCommandButton")
            {
                bEnable = TableCellNet.m_bContentEditable;
            }
            else if (strDynBtnId == "ZwTableInsertFieldCommandButton" || strDynBtnId == "AcTableInsertFieldCommandButton")
            {
                bEnable = TableCellNet.m_bContentEditable;
            }
            else if (strDynBtnId == "ZwTableManageCellContentsCommandButton" || strDynBtnId == "AcTableManageCellContentsCommandButton")
            {
                bEnable = TableCellNet.m_bCanManageContent;
            }
            else if (strDynBtnId == "ZwTableCellLinkCommandButton" || strDynBtnId == "AcTableCellLinkCommandButton")
            {
                // When data linking is possible, the button follows content editability. Otherwise
                // it is enabled only when there is exactly one data link. For a multi-cell
                // selection that result is then replaced: the button is enabled exactly when the
                // content is not locked. Example: linking not possible, one link and a single cell
                // gives enabled; the same with several cells and locked content gives disabled.
                if (TableCellNet.m_bCanDataLink)
                {
                    if (!TableCellNet.m_bContentEditable)
                    {
                        bEnable = false;
                    }
                    else
                    {
                        bEnable = true;
                    }
                }
                else
                {
                    if (TableCellNet.m_nDataLinkCount == 1)
                    {
                        bEnable = true;
                    }
                    else
                    {
                        bEnable = false;
                    }
                }
                if (!TableCellNet.m_bIsSelectSingleCell)
                {
                    bEnable = !TableCellNet.m_bIsLockedContent;
                }
            }
            else if (strDynBtnId == "ZwTableCellUpdateLinkCommandButton" || strDynBtnId == "AcTableCellUpdateLinkCommandButton")
            {
                bEnable = TableCellNet.m_bCanDownloadChange;
            }
            ribbonBtn.IsEnabled = bEnable;
        }

        /// <summary>
        /// Updates one table-cell split button. It sets the enabled state, and for the formula,
        /// alignment, lock and data-format menus it also sets which item is hidden, which image and
        /// label the button shows, and which item carries the dot marker. The CUI RibbonSplitButton
        /// comes from the Tag's data, or from the parent element's data when the Tag's own data is
        /// of another type. With neither, the button is left untouched. Split buttons whose id is
        /// not listed stay enabled.
        /// </summary>
        private void UpdateTableCellRibbonSplitButton(RibbonSplitButton rbSplitButton)
        {
            if (rbSplitButton == null)
            {
                return;
            }
            IWPFElement wpfEle = rbSplitButton.Tag as IWPFElement;
            if (wpfEle == null || wpfEle.Data == null)
            {
                return;
            }
            // 菜单使用 tag
            RaltaRen.RibbonSplitButton ribbonSplitBtn = wpfEle.Data as RaltaRen.RibbonSplitButton;
            string strDynBtnId = null;
            if (ribbonSplitBtn == null)
            {
                wpfEle = wpfEle.Parent;
                if (wpfEle == null)
                {
                    return;
                }
                ribbonSplitBtn = wpfEle.Data as RaltaRen.RibbonSplitButton;
                if (ribbonSplitBtn == null)
                {
                    return;
                }
            }
            strDynBtnId = ribbonSplitBtn.Id;
            bool bEnable = true;
            // These copies of the two editability flags are used by the alignment, lock and
            // data-format branches.
            bool bContentEditable = TableCellNet.m_bContentEditable;
            bool bFormatEditable = TableCellNet.m_bFormatEditable;
            if (strDynBtnId == "ZwTableMergeSplitButton" || strDynBtnId == "AcTableMergeSplitButton")
            {
                bEnable = TableCellNet.m_bCanMergeCells;
            }
            else if (strDynBtnId == "ZwTableInsertFormulaMenu" || strDynBtnId == "AcTableInsertFormulaMenu")
            {
                bEnable = TableCellNet.m_bContentEditable;
                // The menu control is taken from the element's FrameworkElm. After the parent
                // fallback this belongs to the parent element, so it may differ from
                // rbSplitButton.
                RibbonSplitButton splitButton = wpfEle.FrameworkElm as RibbonSplitButton;
                if (splitButton != null && splitButton.Items.Count > 0)
                {
                    // 更新普通菜单［编辑公式］
                    RibbonMenuItem item = splitButton.Items[0] as RibbonMenuItem;
                    if (item != null)
                    {
                        item.Visibility = Visibility.Collapsed;
                    }
                }
            }
            else if (strDynBtnId == "ZwTableAlignmentMenu" || strDynBtnId == "AcTableAlignmentMenu")
            {
                bEnable = bFormatEditable;
                RibbonSplitButton splitButton = wpfEle.FrameworkElm as RibbonSplitButton;
                // The alignment menu is updated only when it has exactly 10 items: a first item
                // plus nine alignments. With any other count, its items, image and label are left
                // as they are, but the enabled state is still set at the end.
                if (splitButton != null && splitButton.Items.Count == 10)
                {
                    // 更新普通菜单
                    RibbonMenuItem item = splitButton.Items[0] as RibbonMenuItem;
                    if (item != null)
                    {
                        item.Visibility = Visibility.Collapsed;
                    }
                    bool bCurValid = false;
                    CellAlignment curAlignment = TableCellNet.getCellAlignment(ref bCurValid);
                    if (bCurValid)
                    {
                        // 提取当前单元对齐方式值
                        int nIndex = 0;
                        // The nine alignments map row by row to items 1 to 9, starting at
                        // top-left; for example, MiddleRight gives 6. An alignment that matches
                        // none of them keeps index 0, so the hidden first item supplies the image
                        // and label.
                        if (curAlignment == CellAlignment.TopLeft)
                        {
                            nIndex = 1;
                        }
                        else if (curAlignment == CellAlignment.TopCenter)
                        {
                            nIndex = 2;
                        }
                        else if (curAlignment == CellAlignment.TopRight)
                        {
                            nIndex = 3;
                        }
                        else if (curAlignment == CellAlignment.MiddleLeft)
                        {
                            nIndex = 4;
                        }
                        else if (curAlignment == CellAlignment.MiddleCenter)
                        {
                            nIndex = 5;
                        }
                        else if (curAlignment == CellAlignment.MiddleRight)
                        {
                            nIndex = 6;
                        }
                        else if (curAlignment == CellAlignment.BottomLeft)
                        {
                            nIndex = 7;
                        }
                        else if (curAlignment == CellAlignment.BottomCenter)
                        {
                            nIndex = 8;
                        }
                        else if (curAlignment == CellAlignment.BottomRight)
                        {
                            nIndex = 9;
                        }
                        RibbonMenuItem ribbonMenuitem = splitButton.Items[nIndex] as RibbonMenuItem;
                        // The button copies the chosen item's image for both sizes and uses its
                        // header as the label, so it shows the current cell alignment.
                        splitButton.SmallImageSource = ribbonMenuitem.ImageSource;
                        splitButton.LargeImageSource = ribbonMenuitem.ImageSource;
                        rbSplitButton.Label = ribbonMenuitem.Header as string;
                    }
                    else
                    {
                        // 更新分割菜单
                        splitButton.SmallImageSource = item.ImageSource;
                        splitButton.LargeImageSource = item.ImageSource;
                        rbSplitButton.Label = item.Header as string;
                    }
                    // Here the command is cleared on the outer button. In the lock and data-format
                    // branches it is cleared on splitButton instead.
                    rbSplitButton.Command = null;
                }
            }
            else if (strDynBtnId == "ZwTableCellLockMenu" || strDynBtnId == "AcTableCellLockMenu")
            {
                RibbonSplitButton splitButton = wpfEle.FrameworkElm as RibbonSplitButton;
                // The lock menu is handled only when it has exactly 5 items: the hidden first item
                // plus four states. Its enabled state is never changed, so it stays enabled.
                if (splitButton != null && splitButton.Items.Count == 5)
                {
                    // 更新普通菜单
                    RibbonMenuItem item = splitButton.Items[0] as RibbonMenuItem;
                    if (item != null)
                    {
                        item.Visibility = Visibility.Collapsed;
                    }
                    // Every state item loses its image first, so that only the current state
                    // carries the dot set below.
                    for (int i = 1; i < splitButton.Items.Count; i++)
                    {
                        RibbonMenuItem ribbonMenuitem = splitButton.Items[i] as RibbonMenuItem;
                        if (ribbonMenuitem != null)
                        {
                            ribbonMenuitem.ImageSource = null;
                        }
                    }
                    // Chooses the item for the current lock state: both editable gives 1, only
                    // format editable gives 2, only content editable gives 3, and neither gives 4.
                    int nIndex = 1;
                    if (bContentEditable && bFormatEditable)
                    {
                        nIndex = 1;
                    }
                    else if (bFormatEditable)
                    {
                        nIndex = 2;
                    }
                    else if (bContentEditable)
                    {
                        nIndex = 3;
                    }
                    else
                    {
                        nIndex = 4;
                    }
                    (splitButton.Items[nIndex] as RibbonMenuItem).ImageSource = m_imageDot;
                    splitButton.Command = null;
                }
            }
            else if (strDynBtnId == "ZwTableCellDataFormatMenu" || strDynBtnId == "AcTableCellDataFormatMenu")
            {
                bEnable = bFormatEditable;
                RibbonSplitButton splitButton = wpfEle.FrameworkElm as RibbonSplitButton;
                // The data-format menu is handled only when it has exactly 11 items. The mapping
                // below marks one of items 1 to 9.
                if (splitButton != null && splitButton.Items.Count == 11)
                {
                    // 更新普通菜单
                    RibbonMenuItem item = splitButton.Items[0] as RibbonMenuItem;
                    if (item != null)
                    {
                        item.Visibility = Visibility.Collapsed;
                    }
                    for (int i = 1; i < splitButton.Items.Count; i++)
                    {
                        RibbonMenuItem ribbonMenuitem = splitButton.Items[i] as RibbonMenuItem;
                        if (ribbonMenuitem != null)
                        {
                            ribbonMenuitem.ImageSource = null;
                        }
                    }
                    ZwTableCellNet.TableCellDataFormat eDataFormat = TableCellNet.getTableCellDataFormat();
                    // With an Invalid format, no item gets a dot. Otherwise General through Custom
                    // map in order to items 1 to 9; for example, Percent gives 4. A format that
                    // matches none of them marks item 1, because nIndex starts at 1.
                    if (eDataFormat != ZwTableCellNet.TableCellDataFormat.Invalid)
                    {
                        int nIndex = 1;
                        if (eDataFormat == ZwTableCellNet.TableCellDataFormat.General)
                        {
                            nIndex = 1;
                        }
                        else if (eDataFormat == ZwTableCellNet.TableCellDataFormat.DateTime)
                        {
                            nIndex = 2;
                        }
                        else if (eDataFormat == ZwTableCellNet.TableCellDataFormat.Time)
                        {
                            nIndex = 3;
                        }
                        else if (eDataFormat == ZwTableCellNet.TableCellDataFormat.Percent)
                        {
                            nIndex = 4;
                        }
                        else if (eDataFormat == ZwTableCellNet.TableCellDataFormat.Scientific)
                        {
                            nIndex = 5;
                        }
                        else if (eDataFormat == ZwTableCellNet.TableCellDataFormat.Decimal)
                        {
                            nIndex = 6;
                        }
                        else if (eDataFormat == ZwTableCellNet.TableCellDataFormat.Fraction)
                        {
                            nIndex = 7;
                        }
                        else if (eDataFormat == ZwTableCellNet.TableCellDataFormat.SecondaryUnit)
                        {
                            nIndex = 8;
                        }
                        else if (eDataFormat == ZwTableCellNet.TableCellDataFormat.Custom)
                        {
                            nIndex = 9;
                        }
                        (splitButton.Items[nIndex] as RibbonMenuItem).ImageSource = m_imageDot;
                    }
                    splitButton.Command = null;
                }
            }
            rbSplitButton.IsEnabled = bEnable;
        }
        /// <summary>
        /// Refreshes the table-cell contextual tab. CalcCurrTableCell must run first, because every
        /// flag read by the button and split-button routines comes from it. If it finds no valid
        /// cell, nothing is changed and the previous states remain. The border button is set here
        /// directly, and again by its id in the loop if it sits in a panel. Only controls inside a
        /// StackPanel directly under a group are visited. Each control is passed to both routines,
        /// and the as-casts make the routine that does not apply return at once.
        /// </summary>
        private void UpdateTableCellSelectTab()
        {
            if (m_TabTableCell == null)
            {
                return;
            }
            TableCellNet.CalcCurrTableCell();
            if (!TableCellNet.IsTableCellValid)
            {
                return;
            }
            if (m_ribbonTableCellBorderCommandButton != null)
            {
                m_ribbonTableCellBorderCommandButton.IsEnabled = TableCellNet.m_bFormatEditable;
            }
            foreach (RibbonGroup groupItem in m_TabTableCell.Items)
            {
                foreach (FrameworkElement items in groupItem.Items)
                {
                    if (items is StackPanel)
                    {
                        foreach (FrameworkElement ele in (items as StackPanel).Children)
                        {
                            UpdateTableCellRibbonButton(ele as RibbonButton);
                            UpdateTableCellRibbonSplitButton(ele as RibbonSplitButton);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns the selector rule for the selected ribbon tab, or null. The tab's Tag must be a
        /// RibbonTabSource with a non-empty UID, and the control's Tag must be a non-empty
        /// IDatabaseSet. Only the tab selectors of its FirstDatabase are searched. The first
        /// selector whose Tabs equals the UID, ignoring case, and whose Rule is non-empty wins. For
        /// example, such a selector with Rule ZwTableCellSelected yields that rule, which
        /// UpdateContextualTabElement then handles.
        /// </summary>
        private string GetContextualTabType()
        {
            RibbonTab tab = null;
            if (Ribbon.SelectedItem != null && Ribbon.SelectedItem is RibbonTab)
            {
                tab = Ribbon.SelectedItem as RibbonTab;
            }
            if (tab == null || tab.Tag == null)
            {
                return null;
            }

            string sCtxTabId = string.Empty;
            RibbonTabSource tabSource = null;
            if (tab.Tag is RibbonTabSource)
            {
                tabSource = tab.Tag as RibbonTabSource;
            }
            if (tabSource != null)
            {
                sCtxTabId = tabSource.UID;
            }
            if (string.IsNullOrEmpty(sCtxTabId))
            {
                return null;
            }

            if (this.Tag == null || !(this.Tag is IDatabaseSet))
            {
                return null;
            }

            IDatabaseSet databases = this.Tag as IDatabaseSet;

            if (databases == null || databases.Count == 0 || databases.FirstDatabase == null)
            {
                return null;
            }

            RaltaRen.Database db = databases.FirstDatabase;
            RibbonRoot rr = db.RibbonRoot;
            if (rr == null)
            {
                return null;
            }
            RibbonTabSelectors tabSelectors = rr.RibbonTabSelectors;
            if (tabSelectors == null)
            {
                return null;
            }
            if (tabSelectors.RibbonTabSelectorss == null)
            {
                return null;
            }
            // Entries that are null or not a RibbonTabSelector are skipped. Tabs is compared as
            // one whole string, so a value that holds several tab ids matches only if it equals
            // the UID exactly.
            foreach (CuiObject o in db.RibbonRoot.RibbonTabSelectors.RibbonTabSelectorss)
            {
                if (o != null)
                {
                    RibbonTabSelector tabSelector = o as RibbonTabSelector;
                    if (tabSelector != null)
                    {
                        string rule = tabSelector.Rule;
                        string tabs = tabSelector.Tabs;
                        if (!string.IsNullOrEmpty(rule) && !string.IsNullOrEmpty(tabs) && string.Compare(tabs, sCtxTabId, true) == 0)
                        {
                            return rule;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Finds a registered toggle button whose CUI RibbonToggleButton id equals the given id,
        /// ignoring case, and returns the first match in m_toggleButtons order. Buttons are found
        /// only through that list, not by walking the visual tree. Returns null for an empty id, a
        /// null or empty list, or no match.
        /// </summary>
        public RibbonToggleButton GetToggleButton(string strToggleButtonId)
        {
            if (string.IsNullOrEmpty(strToggleButtonId))
            {
                return null;
            }

            if (m_toggleButtons == null || m_toggleButtons.Count == 0)
            {
                return null;
            }

            foreach (RibbonToggleButton rbToggleButton in m_toggleButtons)
            {
                // Hidden buttons are skipped, so a Zenvelix button that is not visible lets the
                // caller fall back to the Ac id.
                if (rbToggleButton == null || rbToggleButton.Tag == null ||
                    !(rbToggleButton.Tag is IWPFElement) || !rbToggleButton.IsVisible)
                {
                    continue;
                }

                IWPFElement wpfele = rbToggleButton.Tag as IWPFElement;
                if (wpfele == null || wpfele.Data == null)
                {
                    continue;
                }

                RaltaRen.RibbonToggleButton rib = wpfele.Data as RaltaRen.RibbonToggleButton;
                if (rib == null || string.IsNullOrEmpty(rib.Id))
                {
                    continue;
                }
                if (string.Compare(rib.Id, strToggleButtonId, true) == 0)
                {
                    return rbToggleButton;
                }
            }

            return null;
        }
        #endregion

        #region CAD菜单，隔离菜单，Ribbon切换
        /// <summary>
        /// Switches the ribbon layout when the menu bar is shown or hidden, based on the
        /// RIBBONSTATE system variable. Hiding the bar with RIBBONSTATE 0 minimizes the dialog bar;
        /// this is the only path that skips resetting the main icon size to 48. Otherwise, hiding
        /// selects the ribbon layout, showing with RIBBONSTATE 0 selects classic, and showing with
        /// any other value selects both. The menu grid margin, the wrapper's minimize message and
        /// the application menu are then set to match.
        /// </summary>
        public void notifyShowMenubar(bool bShowMenubar)
        {
            bool dialogBarMinimized = false;
            object objribState = EvnoTec.ZaldeLix.ApplicationServices.Application.GetSystemVariable("RIBBONSTATE");
            if (bShowMenubar == false)
            {
                // The unboxing cast requires RIBBONSTATE to come back as a boxed Int16; a boxed
                // value of any other type throws InvalidCastException.
                if (objribState != null && (Int16)objribState == 0)
                {
                    dialogBarMinimized = true;
                    minimizeRibbonDialogBar();
                }
                else
                {
                    Ribbon.ZwIsClassic = "ribbon";
                    // The menu grid gets a left margin of 51 in the ribbon and classic layouts,
                    // and 0 in the both layout.
                    if (ZwUCHelp.m_pGridRibbonMenu != null)
                        ZwUCHelp.m_pGridRibbonMenu.Margin = new Thickness(51, 1, 1, 0);
                    // A minimized ribbon sends 65282 to the wrapper; otherwise
                    // ReDisplayRibbonRibbon is sent.
                    if (Ribbon.IsMinimized)
                    {
                        wrapperObj.SetRibbonMinimize(65282);  //others 满足即可
                    }
                    else
                    {
                        wrapperObj.SetRibbonMinimize((int)MsgType.ReDisplayRibbonRibbon);  //classic 文字，绘图，工具，修改
                    }
                    minimizeApplicationMenu(false);
                }
            }
            else
            {
                if (objribState != null && (Int16)objribState == 0)  //AE为0只展示CAD菜单
                {
                    wrapperObj.SetRibbonMinimize(65282);  //others 满足即可
                    Ribbon.ZwIsClassic = "classic";
                    if (ZwUCHelp.m_pGridRibbonMenu != null)
                        ZwUCHelp.m_pGridRibbonMenu.Margin = new Thickness(51, 1, 1, 0);
                }
                else                                      //AE为2，143隔离菜单
                {
                    Ribbon.ZwIsClassic = "both";
                    if (ZwUCHelp.m_pGridRibbonMenu != null)
                        ZwUCHelp.m_pGridRibbonMenu.Margin = new Thickness(0, 1, 1, 0);
                    // In the both layout, a minimized ribbon sends 65285; otherwise
                    // ReDisplayRibbonBoth is sent.
                    if (Ribbon.IsMinimized)
                    {
                        wrapperObj.SetRibbonMinimize(65285);   //both minimize展示隔离菜单用
                    }
                    else
                    {
                        wrapperObj.SetRibbonMinimize((int)MsgType.ReDisplayRibbonBoth);   //isolation展示隔离菜单用
                    }
                }
                minimizeApplicationMenu(false);
            }
            if (dialogBarMinimized == false)
            {
                setApplicationMainIconSize(48);
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
