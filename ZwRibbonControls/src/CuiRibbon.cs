/*
 * Implements the ribbon side of the IRibbonUI contract: callers push titles, skins, window states
 * and numeric messages in, and the control updates WPF ribbon elements in response. The title
 * members share m_sMainTitle. SetCaptionHead changes it, SetChildTitle builds the shown caption
 * from it, and GetCaptionHead returns it, so the main title should be set before child titles are
 * composed. ZwDataExchange(int, int) is the main dispatcher. It casts the id to MsgType and then
 * does one of three things: updates buttons held on ZwUCHelp, shows and configures the
 * external-reference or table-cell contextual tabs from bit flags, or forwards a message through
 * SendMessage. Document and context reactor registration, the CUI load dialog and workspace
 * queries round out the interface, several of them with empty bodies or fixed return values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using EvnoTec.Controls.ZwRibbon;
using ZwRibbonBase;
using ZwStructure;
using EvnoTec.ZaldeLix.ApplicationServices;
using ZCUI;
using System.Windows.Interop;
using System.Windows.Markup;

namespace ZwRibbonControls
{
    /// <summary>
    /// CuiRibbon class implement IRibbonUI interface
    /// </summary>
    public partial class CuiRibbon : UserControl, IRibbonUI
    {
        #region RibbonUI

        /// <summary>
        /// Set the button state when the main windows change to max
        /// </summary>
        public void SetWindowMax()
        {
            RibbonControlResUtil.GetImageSource("ZWRIBBON_16_Restore", EnumResourceType.IMAGE, 16);
        }

        /// <summary>
        /// Set the button state when main windows change to min
        /// </summary>
        public void SetWindowMin()
        {
        }

        /// <summary>
        /// Set the button state when main windows change to normal
        /// </summary>
        public void SetWindowNormal()
        {
        }

        /// <summary>
        /// Set the skin of ribbon
        /// </summary>
        /// <param name="nIndex">Skin index</param>
        public void SETRibbonSkin(int nIndex)
        {
            // Maps a skin index to a component resource path. Index 1 gives Silver; index 0 and
            // every other value give Black, so any integer still loads a valid dictionary.
            Uri uriRes = null;
            string sSourceString = "";
            switch (nIndex)
            {
                case 0:
                    sSourceString = "/ZaldelixRibbonStyle;component/Resources/Skins/Black.xaml";
                    break;
                case 1:
                    sSourceString = "/ZaldelixRibbonStyle;component/Resources/Skins/Silver.xaml";
                    break;
                default:
                    sSourceString = "/ZaldelixRibbonStyle;component/Resources/Skins/Black.xaml";
                    break;
            }
            // The path names an assembly component, so it is built as a relative URI that WPF
            // resolves when Source is assigned below.
            uriRes = new Uri(sSourceString, UriKind.Relative);
            ResourceDictionary dictionary = new ResourceDictionary();
            dictionary.Source = uriRes;
            // Adding the new skin and then removing position 2 swaps skins in place. With the
            // current skin at index 2, the new one is appended at index 3, and RemoveAt(2) drops
            // the old skin and shifts the new one down to index 2, ready for the next call. Adding
            // before removing means a skin dictionary is present at every moment. The dictionaries
            // ahead of that slot must keep their order for this to hold.
            this.Resources.MergedDictionaries.Add(dictionary);
            this.Resources.MergedDictionaries.RemoveAt(2);

            // Keeps the skin menu in step with the applied skin. Every item is unchecked, then the
            // item at position nIndex is checked. The menu order must therefore match the index
            // mapping above, and nIndex must lie within the menu's item count.
            if (null != ZwUCHelp.m_pSkinButton)
            {
                foreach (RibbonApplicationMenuItem item in ZwUCHelp.m_pSkinButton.Items)
                {
                    item.IsChecked = false;
                }
                (ZwUCHelp.m_pSkinButton.Items[nIndex] as RibbonApplicationMenuItem).IsChecked = true;
            }
        }

        /// <summary>
        /// Set the header of ribbon.
        /// </summary>
        /// <param name="sHeader">Header string</param>
        public void SetHeader(string sHeader)
        {
        }

        /// <summary>
        /// Set the image displayed by OAM button.
        /// </summary>
        /// <param name="sImagePath">Image path</param>
        public void SetOemAppIcon(string sImagePath)
        {

        }

        /// <summary>
        /// Get the header of ribbon.
        /// </summary>
        /// <returns>String of header.</returns>
        public string GetHeader()
        {
            // Always empty: no header is stored, and SetHeader does nothing with its argument.
            return "";
        }

        /// <summary>
        /// Show or hide the MDI sys button.
        /// </summary>
        /// <param name="iShow">The value for MDI sys button</param>
        public void ShowMDISysBtn(bool bShow)
        {

        }

        /// <summary>
        /// Set the title string of ribbon. 
        /// </summary>
        /// <param name="sHead">The content of title.</param>
        [HandleProcessCorruptedStateExceptions]
        public void SetCaptionHead(string sHead)
        {
            // Every exception is swallowed. The HandleProcessCorruptedStateExceptions attribute
            // lets this catch also take corrupted-state exceptions on .NET Framework, so a failure
            // partway through returns silently to the caller.
            try
            {
                // Null or empty input, and a title equal to the stored one, are ignored, so
                // repeating the same text sends no resize message.
                if (!string.IsNullOrEmpty(sHead))
                {
                    string rCaption = "";
                    if (m_sMainTitle != sHead)
                    {
                        if (Ribbon != null && Ribbon.Title != null)
                        {
                            // The shown caption can hold more than the main title, such as the
                            // child suffix from SetChildTitle, and only the old main-title text
                            // inside it is replaced. Example: caption "Main - [a]" with old title
                            // "Main" and new title "Next" becomes "Next - [a]".
                            rCaption = Ribbon.Title.ToString();
                            if (!string.IsNullOrEmpty(rCaption))
                            {
                                rCaption = rCaption.Replace(m_sMainTitle, sHead);
                            }
                        }
                        // The stored title changes even when there is no caption to rewrite, so a
                        // later SetChildTitle builds on the new text.
                        m_sMainTitle = sHead;
                        if (Ribbon != null && Ribbon.Title != null && !string.IsNullOrEmpty(rCaption))
                        {
                            // Only a non-empty rewritten caption is written back and announced
                            // with MSG_RESIZE. With an empty caption the ribbon title is left as
                            // it was.
                            Ribbon.Title = rCaption;
                            SendMessage(null, null, MsgType.MSG_RESIZE, rCaption, null);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Composes the ribbon title from the main title and a child title, shortens it to fit the
        /// width left beside the quick-access toolbar, and announces the shown text with
        /// MSG_RESIZE. sTitle must not be null, because Trim is called on it.
        /// </summary>
        public void SetChildTitle(string sTitle)
        {
            // The child title is kept as given, before any shortening, so the full text survives
            // even when the shown title is cut.
            m_sTempTitle = sTitle;
            // A blank or whitespace-only child title shows the main title alone. Any other child
            // title is appended in the form " - [child]".
            if (sTitle.Trim().Length == 0)
            {
                Ribbon.Title = m_sMainTitle;
            }
            else
            {
                Ribbon.Title = m_sMainTitle + " - [" + sTitle + "]";
            }
            string str;
            str = Ribbon.Title.ToString();
            double len;
            if (Ribbon.QuickAccessToolBar == null)
            {
                // A fixed 256 is reserved out of the ribbon's actual width. The quick-access
                // toolbar's width is also taken off when a toolbar exists.
                len = Ribbon.ActualWidth - 256;
            }
            else
            {
                len = Ribbon.ActualWidth - 256 - Ribbon.QuickAccessToolBar.ActualWidth;
            }

            // Character capacity is estimated by treating half the font size as the average glyph
            // width. The cut length is that capacity minus 3, leaving room for the "..." suffix.
            // Example: ActualWidth 1000, toolbar 200 and FontSize 12 give len 544, a capacity of
            // 544/6+1 ≈ 91.7, and nPixesEachWord of (int)88.7 = 88.
            int nPixesEachWord = (int)(len / (this.FontSize / 2) + 1 - 3);
            // Only titles longer than the capacity are shortened. With the numbers above, a
            // 100-character title is cut to 88 characters plus "...", 91 in all. The title is
            // longer than the capacity and the cut length sits at least 2 below it, so the
            // Substring calls below stay in range.
            if ((Ribbon.Title.ToString().Length) > len / (FontSize / 2) + 1)
            {
                int firstBackslash = -1;
                int lastBackslash = -1;
                firstBackslash = str.IndexOf('\\');
                lastBackslash = str.LastIndexOf('\\');
                // Paths with two or more backslashes keep their start up to the first backslash
                // and their tail from the last one, hiding the middle folders. Example: "Main -
                // [C:\a\b\c.dwg]" becomes "Main - [C:\...\c.dwg]". A backslash at position 0 does
                // not count, a single backslash falls through to plain truncation, and the result
                // is not measured again.
                if (firstBackslash > 0 && lastBackslash > 0 && firstBackslash != lastBackslash)
                {
                    str = str.Substring(0, firstBackslash + 1) + "..." + str.Substring(lastBackslash);
                }
                else
                    if (nPixesEachWord > 0)
                    {
                        str = Ribbon.Title.ToString().Substring(0, nPixesEachWord) + "...";
                    }
                    else
                    {
                        // When the width leaves room for no characters before the ellipsis, the
                        // title becomes just "...".
                        str = "...";
                    }

                Ribbon.Title = str;
            }
            // The message goes out on every call, carrying either the full title or its shortened
            // form, so titles that needed no cutting are announced too.
            SendMessage(null, null, MsgType.MSG_RESIZE, str, null);
        }

        /// <summary>
        /// Get Ribbon Title
        /// </summary>
        /// <returns></returns>
        public string GetRibbonTitle()
        {
            // Returns null rather than an empty string when there is no ribbon or no title, so
            // callers can tell "no title" from an empty one.
            if (Ribbon != null && Ribbon.Title != null)
            {
                return Ribbon.Title.ToString();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Set Ribbon Title
        /// </summary>
        /// <param name="sRbnTitle"></param>
        public void SetRibbonTitle(string sRbnTitle)
        {
            // Writes the title exactly as given: no shortening and no MSG_RESIZE, unlike
            // SetChildTitle. Without a ribbon the call does nothing.
            if (Ribbon != null)
            {
                Ribbon.Title = sRbnTitle;
            }
        }

        /// <summary>
        /// Exchange data with the caption bar of RibbonUI 
        /// </summary>
        /// <param name="iId">Id value</param>
        /// <param name="sVal">Parameter value</param>
        public void ZwDataExchange(int nId, string sVal)
        {

        }

        /// <summary>
        /// Exchange data with the caption bar of RibbonUI 
        /// </summary>
        /// <param name="iId">Id value</param>
        /// <param name="sVal">Parameter value</param>
        public void ZwDataExchange(int nId, double sVal)
        {

        }

        /// <summary>
        /// Exchange data with the caption bar of RibbonUI 
        /// </summary>
        /// <param name="iId">Id value</param>
        /// <param name="sVal">Parameter value</param>
        public void ZwDataExchange(int nId, int iVal)
        {
            // The id is a MsgType value passed as an int, and ids that match no case fall to the
            // default and are ignored. The meaning of iVal depends on the message: a menu index, a
            // bit mask, a size or a boolean.
            MsgType eMsgType = (MsgType)nId;
            switch (eMsgType)
            {
                case MsgType.MSG_RIBBONSKIN:
                    {
                        // Updates only the skin menu's check marks and loads no skin, unlike
                        // SETRibbonSkin. iVal is the menu position to check and must be within the
                        // item count.
                        RibbonSplitButton btn = ZwUCHelp.m_pSkinButton;
                        if (btn == null)
                            return;
                        foreach (RibbonApplicationMenuItem item in btn.Items)
                        {
                            item.IsChecked = false;
                        }
                        ((RibbonApplicationMenuItem)btn.Items[iVal]).IsChecked = true;
                        break;
                    }
                case MsgType.MSG_MAX_WINSIZE:
                    {
                        // Gives the maximize button its restore image and tooltip. Without that
                        // button the message is ignored.
                        if (ZwUCHelp.m_pMaxButton == null)
                            break;
                        ImageSource imgRestore = RibbonControlResUtil.GetImageSource("ZWRC_RESTORE", EnumResourceType.IMAGE, new System.Drawing.Size(16, 16));
                        ZwUCHelp.m_pMaxButton.SmallImageSource = imgRestore;
                        object sTip = RibbonControlResUtil.GetString("ID_RB2220");
                        // A missing localized string falls back to the fixed English tooltip, so
                        // this path sets tooltip text either way.
                        if (sTip != null)
                        {
                            ZwUCHelp.m_pMaxButton.ToolTip = sTip.ToString();
                        }
                        else
                        {
                            ZwUCHelp.m_pMaxButton.ToolTip = "Restore";
                        }
                        break;
                    }
                case MsgType.MSG_MAXRECOVER_WINSIZE:
                    {
                        // The reverse of MSG_MAX_WINSIZE: the button gets back its maximize image
                        // and tooltip, with the same English fallback.
                        if (ZwUCHelp.m_pMaxButton == null)
                            break;
                        ImageSource imgMax = RibbonControlResUtil.GetImageSource("ZWRC_MaxSize", EnumResourceType.IMAGE, new System.Drawing.Size(16, 16));
                        ZwUCHelp.m_pMaxButton.SmallImageSource = imgMax;
                        object sTip = RibbonControlResUtil.GetString("ID_RB1964");
                        if (sTip != null)
                        {
                            ZwUCHelp.m_pMaxButton.ToolTip = sTip.ToString();
                        }
                        else
                        {
                            ZwUCHelp.m_pMaxButton.ToolTip = "Maximize";
                        }
                        break;
                    }
                case MsgType.MSG_EXTREFERENCEGROUP:
                    {
                        // Shows the external-reference contextual group and selects its tab before
                        // reading the tab's buttons. Nothing happens when that tab was never
                        // created.
                        if (m_TabExreference != null)
                        {
                            m_RefGroup.Visibility = Visibility.Visible;
                            m_TabExreference.IsSelected = true;
                            // Buttons are found by a case-insensitive Name match within the tab's
                            // element list. A button missing from the list, or renamed, is skipped
                            // without error, and its state then stays as it was.
                            List<FrameworkElement> lstElement = GetContextTabButtons(m_TabExreference);
                            if (lstElement == null)
                                break;
                            //edit in place button can be enabled
                            FrameworkElement fEle = lstElement.Find(s => (!string.IsNullOrEmpty(s.Name) && string.Compare(s.Name, "ID_ExtRefEditInPlace", true) == 0));
                            if (fEle != null)
                            {
                                // Here a set bit enables: each button's IsEnabled is true exactly
                                // when its WindReferenceActionEnum flag is present in iVal,
                                // because any nonzero AND result converts to true.
                                fEle.IsEnabled = Convert.ToBoolean((int)(WindReferenceActionEnum.ENABLE_EDITINPLACE) & iVal);
                            }
                            //open button can be enabled
                            fEle = lstElement.Find(s => (!string.IsNullOrEmpty(s.Name) && string.Compare(s.Name, "ID_ExtRefOpen", true) == 0));
                            if (fEle != null)
                            {
                                fEle.IsEnabled = Convert.ToBoolean((int)(WindReferenceActionEnum.ENABLE_OPEN_REFERENCE) & iVal);
                            }
                            //clipExtref button can be enabled
                            fEle = lstElement.Find(s => (!string.IsNullOrEmpty(s.Name) && string.Compare(s.Name, "ID_ExtRefClipNew", true) == 0));
                            if (fEle != null)
                            {
                                fEle.IsEnabled = Convert.ToBoolean((int)(WindReferenceActionEnum.ENABLE_CLIPNEW_REFERENCE) & iVal);
                            }
                            //remove button can be enabled
                            fEle = lstElement.Find(s => (!string.IsNullOrEmpty(s.Name) && string.Compare(s.Name, "ID_ExtRefRemove", true) == 0));
                            if (fEle != null)
                            {
                                fEle.IsEnabled = Convert.ToBoolean((int)(WindReferenceActionEnum.ENABLE_REMOVE_REFERENCE) & iVal);
                            }
                            //options button can be enabled
                            fEle = lstElement.Find(s => (!string.IsNullOrEmpty(s.Name) && string.Compare(s.Name, "ID_ExtRefOptions", true) == 0));
                            if (fEle != null)
                            {
                                fEle.IsEnabled = Convert.ToBoolean((int)(WindReferenceActionEnum.ENABLE_OPTIONS_REFERENCE) & iVal);
                            }
                        }
                        break;
                    }
                case MsgType.MSG_CHECKEXTREFERENCEGROUP:
                    {
                        RibbonTab tab = null;
                        // Looks for a selected ordinary tab, skipping contextual ones, then hides
                        // the reference group. If no ordinary tab is selected, the first tab is
                        // selected, so the ribbon still has an ordinary tab in view.
                        List<RibbonTab> lstRtab = GetTabs(_ribbon);
                        foreach (RibbonTab t in lstRtab)
                        {
                            if (t.IsSelected && t.ContextualTabGroupHeader == null)
                            {
                                tab = t;
                                break;
                            }
                        }
                        if (m_RefGroup != null)
                        {
                            m_RefGroup.Visibility = Visibility.Hidden;
                        }
                        if (tab == null && lstRtab.Count > 0)
                        {
                            lstRtab[0].IsSelected = true;
                        }
                        break;
                    }
                case MsgType.MSG_ADDEDITGROUPTOTAB:
                    {
                        // AddEditGroupToTab is applied to every tab that GetTabs returns, and no
                        // check is made here for a group already present.
                        List<RibbonTab> lstRtab = GetTabs(Ribbon);
                        foreach (RibbonTab t in lstRtab)
                        {
                            AddEditGroupToTab(t);
                        }
                        break;
                    }
                case MsgType.MSG_REMOVEEDITGROUPFROMTAB:
                    {
                        // The edit group is matched by its localized header text, looked up once
                        // and then used for every tab.
                        string sEditHeader = RibbonControlResUtil.GetString("ID_RB2248");
                        List<RibbonTab> lstRtab = GetTabs(Ribbon);
                        foreach (RibbonTab t in lstRtab)
                        {
                            RemoveGroupFromTab(sEditHeader, t);
                        }
                        break;
                    }
                case MsgType.MSG_TABLECELLGROUP:
                    {
                        // Table-cell counterpart of the external-reference case, with the flag
                        // sense inverted. Each TableActionEnum bit set in iVal disables its button
                        // and a clear bit enables it, so an iVal of 0 enables every button found.
                        if (m_TabTableCell != null)
                        {
                            this.m_TableGroup.Visibility = Visibility.Visible;
                            m_TabTableCell.IsSelected = true;
                            List<FrameworkElement> lstElement = GetContextTabButtons(m_TabTableCell);
                            if (lstElement == null)
                                break;
                            FrameworkElement fEle = lstElement.Find(s => (!string.IsNullOrEmpty(s.Name) && string.Compare(s.Name, "ID_TBEDInsertAbove", true) == 0));
                            if (fEle != null)
                            {
                                // Example: if iVal holds only the UNENABLE_MERGE_ACTION bit, the
                                // merge button is disabled and the other ten buttons found here
                                // are enabled.
                                fEle.IsEnabled = !Convert.ToBoolean((int)(TableActionEnum.UNENABLE_INSROW_ABOVE_ACTION) & iVal);
                            }
                            fEle = lstElement.Find(s => (!string.IsNullOrEmpty(s.Name) && string.Compare(s.Name, "ID_TBEDInsertBelow", true) == 0));
                            if (fEle != null)
                            {
                                fEle.IsEnabled = !Convert.ToBoolean((int)(TableActionEnum.UNENABLE_INSROW_BELOW_ACTION) & iVal);
                            }
                            fEle = lstElement.Find(s => (!string.IsNullOrEmpty(s.Name) && string.Compare(s.Name, "ID_TBEDDeleteRows", true) == 0));
                            if (fEle != null)
                            {
                                fEle.IsEnabled = !Convert.ToBoolean((int)(TableActionEnum.UNENABLE_DELETEROW_ACTION) & iVal);
                            }
                            fEle = lstElement.Find(s => (!string.IsNullOrEmpty(s.Name) && string.Compare(s.Name, "ID_TBEDInsertLeft", true) == 0));
                            if (fEle != null)
                            {
                                fEle.IsEnabled = !Convert.ToBoolean((int)(TableActionEnum.UNENABLE_INSCOL_LEFT_ACTION) & iVal);
                            }
                            fEle = lstElement.Find(s => (!string.IsNullOrEmpty(s.Name) && string.Compare(s.Name, "ID_TBEDInsertRight", true) == 0));
                            if (fEle != null)
                            {
                                fEle.IsEnabled = !Convert.ToBoolean((int)(TableActionEnum.UNENABLE_INSCOL_RIGHT_ACTION) & iVal);
                            }
                            fEle = lstElement.Find(s => (!string.IsNullOrEmpty(s.Name) && string.Compare(s.Name, "ID_TBEDDeleteDeleteColumns", true) == 0));
                            if (fEle != null)
                            {
                                fEle.IsEnabled = !Convert.ToBoolean((int)(TableActionEnum.UNENABLE_DELETECOL_ACTION) & iVal);
                            }
                            fEle = lstElement.Find(s => (!string.IsNullOrEmpty(s.Name) && string.Compare(s.Name, "ID_TBEDMergCell", true) == 0));
                            if (fEle != null)
                            {
                                fEle.IsEnabled = !Convert.ToBoolean((int)(TableActionEnum.UNENABLE_MERGE_ACTION) & iVal);
                            }
                            fEle = lstElement.Find(s => (!string.IsNullOrEmpty(s.Name) && string.Compare(s.Name, "ID_TBEDUnMergCell", true) == 0));
                            if (fEle != null)
                            {
                                fEle.IsEnabled = !Convert.ToBoolean((int)(TableActionEnum.UNENABLE_UNMERGE_ACTION) & iVal);
                            }
                            fEle = lstElement.Find(s => (!string.IsNullOrEmpty(s.Name) && string.Compare(s.Name, "ID_TBEDMatchCell", true) == 0));
                            if (fEle != null)
                            {
                                fEle.IsEnabled = !Convert.ToBoolean((int)(TableActionEnum.UNENABLE_MATCH_ACTION) & iVal);
                            }
                            fEle = lstElement.Find(s => (!string.IsNullOrEmpty(s.Name) && string.Compare(s.Name, "ID_TBEDAlignment", true) == 0));
                            if (fEle != null)
                            {
                                fEle.IsEnabled = !Convert.ToBoolean((int)(TableActionEnum.UNENABLE_ALIGNMENT_ACTION) & iVal);
                            }
                            fEle = lstElement.Find(s => (!string.IsNullOrEmpty(s.Name) && string.Compare(s.Name, "ID_TBEDCellBorders", true) == 0));
                            if (fEle != null)
                            {
                                fEle.IsEnabled = !Convert.ToBoolean((int)(TableActionEnum.UNENABLE_BORDER_ACTION) & iVal);
                            }
                        }
                        break;
                    }
                case MsgType.MSG_CHECKTABLECELLGROUP:
                    {
                        // Mirrors MSG_CHECKEXTREFERENCEGROUP for the table group: it hides the
                        // group and falls back to the first tab when no ordinary tab is selected.
                        RibbonTab tab = null;
                        List<RibbonTab> lstRtab = GetTabs(Ribbon);
                        foreach (RibbonTab t in lstRtab)
                        {
                            if (t.IsSelected && t.ContextualTabGroupHeader == null)
                            {
                                tab = t;
                                break;
                            }
                        }
                        this.m_TableGroup.Visibility = Visibility.Hidden;
                        if (tab == null && lstRtab.Count > 0)
                        {
                            lstRtab[0].IsSelected = true;
                        }
                        break;
                    }
                case MsgType.MSG_UPDATETBLESTATUS:
                    {
                        // Does exactly what MSG_TABLECELLGROUP does, so an update also shows the
                        // table group and selects its tab again. A change to one case's button
                        // list should be made to both.
                        if (m_TabTableCell != null)
                        {
                            this.m_TableGroup.Visibility = Visibility.Visible;
                            m_TabTableCell.IsSelected = true;
                            List<FrameworkElement> lstElement = GetContextTabButtons(m_TabTableCell);
                            if (lstElement == null)
                                break;
                            FrameworkElement fEle = lstElement.Find(s => (!string.IsNullOrEmpty(s.Name) && string.Compare(s.Name, "ID_TBEDInsertAbove", true) == 0));
                            if (fEle != null)
                            {
                                fEle.IsEnabled = !Convert.ToBoolean((int)(TableActionEnum.UNENABLE_INSROW_ABOVE_ACTION) & iVal);
                            }
                            fEle = lstElement.Find(s => (!string.IsNullOrEmpty(s.Name) && string.Compare(s.Name, "ID_TBEDInsertBelow", true) == 0));
                            if (fEle != null)
                            {
                                fEle.IsEnabled = !Convert.ToBoolean((int)(TableActionEnum.UNENABLE_INSROW_BELOW_ACTION) & iVal);
                            }
                            fEle = lstElement.Find(s => (!string.IsNullOrEmpty(s.Name) && string.Compare(s.Name, "ID_TBEDDeleteRows", true) == 0));
                            if (fEle != null)
                            {
                                fEle.IsEnabled = !Convert.ToBoolean((int)(TableActionEnum.UNENABLE_DELETEROW_ACTION) & iVal);
                            }
                            fEle = lstElement.Find(s => (!string.IsNullOrEmpty(s.Name) && string.Compare(s.Name, "ID_TBEDInsertLeft", true) == 0));
                            if (fEle != null)
                            {
                                fEle.IsEnabled = !Convert.ToBoolean((int)(TableActionEnum.UNENABLE_INSCOL_LEFT_ACTION) & iVal);
                            }
                            fEle = lstElement.Find(s => (!string.IsNullOrEmpty(s.Name) && string.Compare(s.Name, "ID_TBEDInsertRight", true) == 0));
                            if (fEle != null)
                            {
                                fEle.IsEnabled = !Convert.ToBoolean((int)(TableActionEnum.UNENABLE_INSCOL_RIGHT_ACTION) & iVal);
                            }
                            fEle = lstElement.Find(s => (!string.IsNullOrEmpty(s.Name) && string.Compare(s.Name, "ID_TBEDDeleteDeleteColumns", true) == 0));
                            if (fEle != null)
                            {
                                fEle.IsEnabled = !Convert.ToBoolean((int)(TableActionEnum.UNENABLE_DELETECOL_ACTION) & iVal);
                            }
                            fEle = lstElement.Find(s => (!string.IsNullOrEmpty(s.Name) && string.Compare(s.Name, "ID_TBEDMergCell", true) == 0));
                            if (fEle != null)
                            {
                                fEle.IsEnabled = !Convert.ToBoolean((int)(TableActionEnum.UNENABLE_MERGE_ACTION) & iVal);
                            }
                            fEle = lstElement.Find(s => (!string.IsNullOrEmpty(s.Name) && string.Compare(s.Name, "ID_TBEDUnMergCell", true) == 0));
                            if (fEle != null)
                            {
                                fEle.IsEnabled = !Convert.ToBoolean((int)(TableActionEnum.UNENABLE_UNMERGE_ACTION) & iVal);
                            }
                            fEle = lstElement.Find(s => (!string.IsNullOrEmpty(s.Name) && string.Compare(s.Name, "ID_TBEDMatchCell", true) == 0));
                            if (fEle != null)
                            {
                                fEle.IsEnabled = !Convert.ToBoolean((int)(TableActionEnum.UNENABLE_MATCH_ACTION) & iVal);
                            }
                            fEle = lstElement.Find(s => (!string.IsNullOrEmpty(s.Name) && string.Compare(s.Name, "ID_TBEDAlignment", true) == 0));
                            if (fEle != null)
                            {
                                fEle.IsEnabled = !Convert.ToBoolean((int)(TableActionEnum.UNENABLE_ALIGNMENT_ACTION) & iVal);
                            }
                            fEle = lstElement.Find(s => (!string.IsNullOrEmpty(s.Name) && string.Compare(s.Name, "ID_TBEDCellBorders", true) == 0));
                            if (fEle != null)
                            {
                                fEle.IsEnabled = !Convert.ToBoolean((int)(TableActionEnum.UNENABLE_BORDER_ACTION) & iVal);
                            }
                        }
                        break;
                    }
                case MsgType.MSG_SETCELLALIGNMENTBUTTON:
                    {
                        if (m_TabTableCell != null)
                        {
                            this.m_TableGroup.Visibility = Visibility.Visible;
                            m_TabTableCell.IsSelected = true;
                            List<FrameworkElement> lstElement = GetContextTabButtons(m_TabTableCell);
                            if (lstElement == null)
                                break;
                            FrameworkElement fEle = lstElement.Find(s => (!string.IsNullOrEmpty(s.Name) && string.Compare(s.Name, "ID_TBEDAlignment", true) == 0));
                            if (fEle == null)
                                break;
                            // An iVal of 0 restores the split button's default alignment image,
                            // label and tooltips from resources, clears its Tag, and ends the call
                            // at once.
                            if (iVal == 0)
                            {
                                (fEle as RibbonSplitButton).LargeImageSource = RibbonControlResUtil.GetImageSource("ZWRC_CELLALIGN", EnumResourceType.IMAGE, new System.Drawing.Size(32, 32));
                                (fEle as RibbonSplitButton).Tag = string.Empty;
                                (fEle as RibbonSplitButton).Label = RibbonControlResUtil.GetString("ID_RB2417");
                                (fEle as RibbonSplitButton).ToolTipTitle = (fEle as RibbonSplitButton).Label;
                                (fEle as RibbonSplitButton).ToolTipDescription = (fEle as RibbonSplitButton).Label;
                                (fEle as RibbonSplitButton).ToolTipFooterDescription = RibbonControlResUtil.GetString("ID_RB1043");
                                return;
                            }
                            // Any other iVal is read as a bit mask, and the menu index is the
                            // position of its highest set bit. Example: iVal 4 gives log2 4 = 2,
                            // and iVal 6 gives 2.58, truncated to 2. An index outside the item
                            // list leaves the button unchanged.
                            int iIdex = (int)Math.Log(iVal, 2);
                            if (iIdex < 0 || iIdex >= (fEle as RibbonSplitButton).Items.Count)
                                break;
                            // The split button takes on the chosen item's image, Tag, label,
                            // tooltips and tooltip event handlers, so it shows the alignment last
                            // picked.
                            RibbonApplicationMenuItem btn = (fEle as RibbonSplitButton).Items[iIdex] as RibbonApplicationMenuItem;
                            (fEle as RibbonSplitButton).LargeImageSource = btn.ImageSource;
                            (fEle as RibbonSplitButton).Tag = btn.Tag;
                            (fEle as RibbonSplitButton).Label = btn.Header.ToString();
                            (fEle as RibbonSplitButton).ToolTipTitle = btn.ToolTipTitle;
                            (fEle as RibbonSplitButton).ToolTipDescription = btn.ToolTipDescription;
                            (fEle as RibbonSplitButton).ToolTipFooterDescription = btn.ToolTipFooterDescription;
                            (fEle as RibbonSplitButton).ToolTipOpenedEvent = btn.ToolTipOpenedEvent;
                            (fEle as RibbonSplitButton).ToolTipClosedEvent = btn.ToolTipClosedEvent;
                            (fEle as RibbonSplitButton).ToolTipLoadFooterInfoEvent = btn.ToolTipLoadFooterInfoEvent;
                        }
                        break;
                    }
                case MsgType.MSG_SETRIBBONDIALOGBARSIZE:
                    {
                        // iVal is passed through unchanged as the size value.
                        setRibbonDialogBarSize(iVal);
                        break;
                    }
                case MsgType.MSG_CUISHEEPCLEAN://cui module special use message send it to application to decide whether loaded zrb.
                    {
                        // Instead of acting itself, this case sends MSG_SETACTIVERBH with "CUI"
                        // outward. When that same message arrives here, the case below ignores it.
                        SendMessage(null, null, MsgType.MSG_SETACTIVERBH, "CUI", null);
                        break;
                    }
                case MsgType.MSG_SETACTIVERBH:
                    {

                        break;
                    }
                case MsgType.MSG_SETSYNCSTATUS:
                    {
                        // Any nonzero iVal checks the sync button and zero unchecks it. Without
                        // the button the message is ignored.
                        if (m_syncBtn != null)
                        {
                            m_syncBtn.IsChecked = Convert.ToBoolean(iVal);
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Get the caption bar string of ribbon
        /// </summary>
        /// <returns></returns>
        public string GetCaptionHead()
        {
            // Returns the stored main title, not the shown caption, so any child suffix or
            // shortening is absent from the result.
            return m_sMainTitle;
        }

        /// <summary>
        /// Uninitialize ribbon resource
        /// </summary>
        public void UnInitialize()
        {
            UnInitControls();
            // All the ribbon's subscriptions go with it, so a ribbon made again does not run each
            // command twice. UnRegMessage keeps them: it also runs while the ribbon is hidden for
            // want of a drawing, when the quick-access New and Open still send ExecuteCommand.
            m_MsgCenter.UnRegist(this);
        }

        /// <summary>
        /// Registering ribbon's document reactor 
        /// </summary>
        public void RegRibbonDocReactor()
        {
            // Both reactors are removed before being added again, so each call starts from no
            // registration. The document reactor is bound to whichever document is active at call
            // time.
            DocNet.unRegDocReactor(EvnoTec.ZaldeLix.ApplicationServices.Application.DocumentManager.MdiActiveDocument);
            DocNet.unRegCtxReactor();
            DocNet.regCtxReactor();
            DocNet.regDocReactor(EvnoTec.ZaldeLix.ApplicationServices.Application.DocumentManager.MdiActiveDocument);
        }

        /// <summary>
        /// Unregistering ribbon's document reactor 
        /// </summary>
        public void UnRegRibbonDocReactor()
        {
            // Uses the document that is active at call time, so it pairs with RegRibbonDocReactor
            // only when the same document is active for both calls.
            DocNet.unRegDocReactor(EvnoTec.ZaldeLix.ApplicationServices.Application.DocumentManager.MdiActiveDocument);
            DocNet.unRegCtxReactor();
        }

        #endregion

        /// <summary>
        /// Load or unload CUI button function
        /// </summary>
        public void CuiLoadUnLoad()
        {
            // ShowDialog blocks, so this call returns only after the dialog is closed.
            ZwFrmCuiLoad form = new ZwFrmCuiLoad();
            form.ShowDialog();
        }

        /// <summary>
        /// 获取当前激活的工作空间名
        /// </summary>
        /// <returns></returns>
        public string GetCurrentWorkspaceName()
        {
            // No workspace state is read, so the name returned is always empty.
            return "";
        }

        /// <summary>
        /// 获取所有的工作空间名列表
        /// </summary>
        /// <returns></returns>
        public List<string> GetAllWorkspaceNames()
        {
            // A fresh empty list on each call, so a caller that fills it affects nothing else.
            return new List<string>();
        }

        /// <summary>
        /// 获取所有Ribbon状态栏或者界面控制元素上的工作空间列表
        /// </summary>
        /// <returns></returns>
        public List<string> GetDisplayWorkspaceNames()
        {
            // Also a fresh empty list on each call, with nothing read from the ribbon or status
            // bar.
            return new List<string>();
        }

        /// <summary>
        /// 获取制定工作空间是否存在
        /// </summary>
        /// <param name="sWSName"></param>
        /// <returns></returns>
        public bool IsWSNameExist(string sWSName)
        {
            // Null or empty names return false early, and every other name returns false as well.
            if (string.IsNullOrEmpty(sWSName))
                return false;
            return false;
        }

        /// <summary>
        /// 通过消息处理Ribbon工作空间改变
        /// </summary>
        /// <param name="iParam"></param>
        /// <param name="sWsName"></param>
        /// <param name="sWsNewName"></param>
        /// <returns></returns>
        public int NotifyExeWorkspace(int iParam, ref string sWsName, ref string sWsNewName)
        {
            // Returns 0 without reading iParam and without changing either ref argument.
            return 0;
        }
    }
}
