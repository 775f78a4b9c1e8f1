/*
 * Shows a recent-files list in a ribbon menu that can be reordered, grouped, collapsed and pinned.
 * Setting OrderIndex removes the header rows and keeps a copy of the file rows in stored order. It
 * then rebuilds Items as a flat list (stored order or smallest first), or with MenuFileSeparator
 * headers: one per date bucket from GetDayIndex (newest first) or one per file extension. Header
 * labels come by position from the localized strings loaded in the constructor. A header click
 * flips its arrow's Tag, and Refresh hides or shows the rows under that header, while press and
 * release handlers track the pressed row so a pin toggle can write that row's pinned flag to the
 * current user's registry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Microsoft.Win32;
using System.Windows;
using System.Media;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.ApplicationServices;
using ZwRibbonBase;

namespace ZwRibbonControls
{
    /// <summary>
    /// Interaction logic for ZwListBox4MenuRecent.xaml
    /// </summary>
    public partial class ZwListBox4MenuRecent : ListBoxBase
    {
        #region private array
        /// <summary>
        /// File rows from the last rebuild, in stored order. OrderIndex refills this from Items
        /// when the list was in stored order or its file rows have changed.
        /// </summary>
        private List<ZwFileInfo> m_lstData = new List<ZwFileInfo>();
        /// <summary>
        /// Current sort mode as last set through OrderIndex; the next set reads it to decide
        /// whether m_lstData must be refreshed.
        /// </summary>
        private int m_iOrderIndex = 0;
        /// <summary>
        /// Last value given to IconIndex.
        /// </summary>
        private int m_iIconIndex = 0;
        /// <summary>
        /// Localized labels read by fixed position: 0-3 are the type labels for .dwg, .dwt, .dxf
        /// and .dws, and 4-19 are the date labels for day indexes 0-15 from GetDayIndex.
        /// </summary>
        private List<string> m_lstResource = new List<string>();
        /// <summary>
        /// Extension grouping built the last time mode 3 was applied.
        /// </summary>
        private IEnumerable<IGrouping<string, ZwFileInfo>> m_TypeGroup;
        /// <summary>
        /// Row that received the last left press, set by ListItem_PreviewMouseLeftDown and read by
        /// TB_PreviewMouseDown.
        /// </summary>
        private object m_oSelObj;
        /// <summary>
        /// False from a left press on a row until that button is released.
        /// </summary>
        private bool m_bSelected;
        #endregion

        /// <summary>
        /// True once the left button has been released after a press on a row, false while it is
        /// held down.
        /// </summary>
        public bool IsItemSelected
        {
            get { return m_bSelected; }
        }

        /// <summary>
        /// Loads the labels into m_lstResource. The first four are formatted with the product name
        /// and added only when non-empty, so the fixed positions hold only when all four are
        /// present.
        /// </summary>
        public ZwListBox4MenuRecent()
        {
            InitializeComponent();

            // The product name comes from the ribbon wrapper when one exists; a null or empty
            // result falls back to a fixed default, so the type labels never get an empty name.
            string strProductName = ""; 
            if (CuiRibbon.wrapperObj != null)
            {
                strProductName = CuiRibbon.wrapperObj.getOemProductName();
            }
            if (string.IsNullOrEmpty(strProductName))
            {
                strProductName = "ZWCAD";
            }
            string strRes = string.Format(RibbonControlResUtil.GetString("ID_RB2006"), strProductName);
            if (!string.IsNullOrEmpty(strRes))
            {
                m_lstResource.Add(strRes);
            }

            strRes = string.Format(RibbonControlResUtil.GetString("ID_RB2007"), strProductName);
            if (!string.IsNullOrEmpty(strRes))
            {
                m_lstResource.Add(strRes);
            }

            strRes = string.Format(RibbonControlResUtil.GetString("ID_RB2008"), strProductName);
            if (!string.IsNullOrEmpty(strRes))
            {
                m_lstResource.Add(strRes);
            }

            strRes = string.Format(RibbonControlResUtil.GetString("ID_RB2009"), strProductName);
            if (!string.IsNullOrEmpty(strRes))
            {
                m_lstResource.Add(strRes);
            }

            // These sixteen date labels are stored unformatted; CreateSeparatorDateObject later
            // appends a count placeholder that OrderIndex fills in.
            m_lstResource.Add(RibbonControlResUtil.GetString("ID_RB2010"));
            m_lstResource.Add(RibbonControlResUtil.GetString("ID_RB2011"));
            m_lstResource.Add(RibbonControlResUtil.GetString("ID_RB2012"));
            m_lstResource.Add(RibbonControlResUtil.GetString("ID_RB2013"));
            m_lstResource.Add(RibbonControlResUtil.GetString("ID_RB2014"));
            m_lstResource.Add(RibbonControlResUtil.GetString("ID_RB2221"));
            m_lstResource.Add(RibbonControlResUtil.GetString("ID_RB2222"));
            m_lstResource.Add(RibbonControlResUtil.GetString("ID_RB2223"));
            m_lstResource.Add(RibbonControlResUtil.GetString("ID_RB2224"));
            m_lstResource.Add(RibbonControlResUtil.GetString("ID_RB2225"));
            m_lstResource.Add(RibbonControlResUtil.GetString("ID_RB2226"));
            m_lstResource.Add(RibbonControlResUtil.GetString("ID_RB2227"));
            m_lstResource.Add(RibbonControlResUtil.GetString("ID_RB2228"));
            m_lstResource.Add(RibbonControlResUtil.GetString("ID_RB2229"));
            m_lstResource.Add(RibbonControlResUtil.GetString("ID_RB2230"));
            m_lstResource.Add(RibbonControlResUtil.GetString("ID_RB2231"));
        }

        /// <summary>
        /// Write-only sort mode: 0 stored order, 1 newest first with date headers, 2 smallest
        /// first, 3 grouped by extension with type headers. Any other value removes the header rows
        /// and leaves the file rows in their current order. With no items, only the index is
        /// recorded.
        /// </summary>
        public int OrderIndex
        {
            set
            {
                // Any exception during the rebuild is swallowed, so a failure partway leaves Items
                // as far as the rebuild had got.
                try
                {
                    int iPrevOrder = m_iOrderIndex;
                    m_iOrderIndex = value;

                    if (this.Items.Count > 0)
                    {
                        // Items is split into file rows and everything else; the other rows are
                        // headers from an earlier grouping and are removed before the rebuild.
                        List<ZwFileInfo> files = new List<ZwFileInfo>();
                        List<object> items = new List<object>();
                        foreach (object item in this.Items)
                        {
                            if (item is ZwFileInfo)
                            {
                                files.Add(item as ZwFileInfo);
                            }
                            else
                            {
                                items.Add(item);
                            }
                        }

                        // m_lstData keeps the stored order across re-sorts. It is refreshed only
                        // when the list was last in stored order, or when the file rows differ in
                        // count or contain one not already held (Except uses ZwFileInfo's default
                        // equality). Example: switching from 1 to 2 with the same files sorts from
                        // the saved stored order, not from the newest-first order now in Items.
                        if (iPrevOrder == 0 || files.Count != m_lstData.Count || files.Except(m_lstData).Any())
                        {
                            m_lstData.Clear();
                            m_lstData.AddRange(files);
                        }

                        foreach (object item in items)
                        {
                            this.Items.Remove(item);
                        }

                        // Each mode sets at most one of these. Both are lazy queries over
                        // m_lstData, not Items, so clearing Items below does not disturb them.
                        IEnumerable<ZwFileInfo> data = null;
                        IEnumerable<IGrouping<string, ZwFileInfo>> typeGroup = null;
                        switch (value)
                        {
                            case 0:
                                data = m_lstData;
                                break;
                            case 1:
                                // A missing file takes the current time as its key, which places
                                // it ahead of files with earlier write times.
                                data = m_lstData.OrderByDescending(s => s.Information.Exists ? s.Information.LastWriteTime : DateTime.Now);
                                break;
                            case 2:
                                // A missing file counts as zero bytes and sorts among the empty
                                // files at the start.
                                data = m_lstData.OrderBy(s => s.Information.Exists ? s.Information.Length : 0);
                                break;
                            case 3:
                                // Extensions are upper-cased so .dwg and .DWG share a group;
                                // GroupBy yields the groups in the order their first file appears
                                // in m_lstData.
                                typeGroup = m_lstData.GroupBy(s => s.Information.Extension.ToUpper());
                                break;
                        }

                        if (null != data)
                        {
                            if (1 == value)
                            {
                                this.Items.Clear();

                                Dictionary<int, int> separatorTmpDic = new Dictionary<int, int>();
                                // One header per day index 0-15, labeled from m_lstResource[4 +
                                // index], each still holding a {0:d} placeholder for its file
                                // count. Only headers that receive at least one file are added to
                                // Items.
                                MenuFileSeparator menuSeparator0 = CreateSeparatorDateObject(0, m_lstResource[4]);
                                MenuFileSeparator menuSeparator1 = CreateSeparatorDateObject(1, m_lstResource[5]);
                                MenuFileSeparator menuSeparator2 = CreateSeparatorDateObject(2, m_lstResource[6]);
                                MenuFileSeparator menuSeparator3 = CreateSeparatorDateObject(3, m_lstResource[7]);
                                MenuFileSeparator menuSeparator4 = CreateSeparatorDateObject(4, m_lstResource[8]);
                                MenuFileSeparator menuSeparator5 = CreateSeparatorDateObject(5, m_lstResource[9]);
                                MenuFileSeparator menuSeparator6 = CreateSeparatorDateObject(6, m_lstResource[10]);
                                MenuFileSeparator menuSeparator7 = CreateSeparatorDateObject(7, m_lstResource[11]);
                                MenuFileSeparator menuSeparator8 = CreateSeparatorDateObject(8, m_lstResource[12]);
                                MenuFileSeparator menuSeparator9 = CreateSeparatorDateObject(9, m_lstResource[13]);
                                MenuFileSeparator menuSeparator10 = CreateSeparatorDateObject(10, m_lstResource[14]);
                                MenuFileSeparator menuSeparator11 = CreateSeparatorDateObject(11, m_lstResource[15]);
                                MenuFileSeparator menuSeparator12 = CreateSeparatorDateObject(12, m_lstResource[16]);
                                MenuFileSeparator menuSeparator13 = CreateSeparatorDateObject(13, m_lstResource[17]);
                                MenuFileSeparator menuSeparator14 = CreateSeparatorDateObject(14, m_lstResource[18]);
                                MenuFileSeparator menuSeparator15 = CreateSeparatorDateObject(15, m_lstResource[19]);
                                // Files arrive newest first. The first file with a given day index
                                // adds that index's header, and separatorTmpDic counts the files
                                // per index. Example: two files today and one yesterday give
                                // header 0, two files, header 1, one file.
                                foreach (ZwFileInfo info in data)
                                {
                                    int iDayIndex = GetDayIndex(info);

                                    if (!separatorTmpDic.Keys.Contains(iDayIndex))
                                    {
                                        separatorTmpDic.Add(iDayIndex, 0);

                                        switch (iDayIndex)
                                        {
                                            case 0:
                                                this.Items.Add(menuSeparator0);
                                                break;
                                            case 1:
                                                this.Items.Add(menuSeparator1);
                                                break;
                                            case 2:
                                                this.Items.Add(menuSeparator2);
                                                break;
                                            case 3:
                                                this.Items.Add(menuSeparator3);
                                                break;
                                            case 4:
                                                this.Items.Add(menuSeparator4);
                                                break;
                                            case 5:
                                                this.Items.Add(menuSeparator5);
                                                break;
                                            case 6:
                                                this.Items.Add(menuSeparator6);
                                                break;
                                            case 7:
                                                this.Items.Add(menuSeparator7);
                                                break;
                                            case 8:
                                                this.Items.Add(menuSeparator8);
                                                break;
                                            case 9:
                                                this.Items.Add(menuSeparator9);
                                                break;
                                            case 10:
                                                this.Items.Add(menuSeparator10);
                                                break;
                                            case 11:
                                                this.Items.Add(menuSeparator11);
                                                break;
                                            case 12:
                                                this.Items.Add(menuSeparator12);
                                                break;
                                            case 13:
                                                this.Items.Add(menuSeparator13);
                                                break;
                                            case 14:
                                                this.Items.Add(menuSeparator14);
                                                break;
                                            case 15:
                                                this.Items.Add(menuSeparator15);
                                                break;
                                            default:
                                                this.Items.Add(menuSeparator0);
                                                break;
                                        }
                                    }
                                    
                                    separatorTmpDic[iDayIndex] = separatorTmpDic[iDayIndex] + 1;
                                    this.Items.Add(info);
                                }

                                // After all rows are placed, each used header's placeholder is
                                // replaced by its count, so the header over three of today's files
                                // ends in (3). Headers never added keep the raw placeholder but
                                // are not shown.
                                foreach (KeyValuePair<int, int> info in separatorTmpDic)
                                {
                                    switch (info.Key)
                                    {
                                        case 0:
                                            menuSeparator0.TypeName = string.Format(menuSeparator0.TypeName, info.Value);
                                            break; 
                                        case 1:
                                            menuSeparator1.TypeName = string.Format(menuSeparator1.TypeName, info.Value);
                                            break;
                                        case 2:
                                            menuSeparator2.TypeName = string.Format(menuSeparator2.TypeName, info.Value);
                                            break;
                                        case 3:
                                            menuSeparator3.TypeName = string.Format(menuSeparator3.TypeName, info.Value);
                                            break;
                                        case 4:
                                            menuSeparator4.TypeName = string.Format(menuSeparator4.TypeName, info.Value);
                                            break;
                                        case 5:
                                            menuSeparator5.TypeName = string.Format(menuSeparator5.TypeName, info.Value);
                                            break;
                                        case 6:
                                            menuSeparator6.TypeName = string.Format(menuSeparator6.TypeName, info.Value);
                                            break;
                                        case 7:
                                            menuSeparator7.TypeName = string.Format(menuSeparator7.TypeName, info.Value);
                                            break;
                                        case 8:
                                            menuSeparator8.TypeName = string.Format(menuSeparator8.TypeName, info.Value);
                                            break;
                                        case 9:
                                            menuSeparator9.TypeName = string.Format(menuSeparator9.TypeName, info.Value);
                                            break;
                                        case 10:
                                            menuSeparator10.TypeName = string.Format(menuSeparator10.TypeName, info.Value);
                                            break;
                                        case 11:
                                            menuSeparator11.TypeName = string.Format(menuSeparator11.TypeName, info.Value);
                                            break;
                                        case 12:
                                            menuSeparator12.TypeName = string.Format(menuSeparator12.TypeName, info.Value);
                                            break;
                                        case 13:
                                            menuSeparator13.TypeName = string.Format(menuSeparator13.TypeName, info.Value);
                                            break;
                                        case 14:
                                            menuSeparator14.TypeName = string.Format(menuSeparator14.TypeName, info.Value);
                                            break;
                                        case 15:
                                            menuSeparator15.TypeName = string.Format(menuSeparator15.TypeName, info.Value);
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                // Modes 0 and 2 list the files without headers.
                                this.Items.Clear();

                                foreach (ZwFileInfo info in data)
                                {
                                    this.Items.Add(info);
                                }
                            }

                        }

                        if (null != typeGroup)
                        {
                            // Mode 3 adds one header per extension, numbered in group order and
                            // labeled with GetResoucesString's type name plus the group size. An
                            // extension other than the four known ones gets an empty name, so its
                            // header shows only the count, such as (2).
                            this.Items.Clear();
                            int iGroupIndex = 0;
                            foreach (var types in typeGroup)
                            {
                                MenuFileSeparator menuSeparator = new MenuFileSeparator();
                                menuSeparator.Index = iGroupIndex++;
                                menuSeparator.TypeName = string.Format(GetResoucesString(types.Key) + "({0:d})", types.Count());
                                this.Items.Add(menuSeparator);
                                foreach (ZwFileInfo info in types)
                                {
                                    this.Items.Add(info);
                                }
                            }
                            // The kept grouping is the lazy query itself, so enumerating it again
                            // re-reads m_lstData at that time.
                            m_TypeGroup = typeGroup;
                        }
                    }
                }
                catch
                {

                }

            }
        }

        /// <summary>
        /// Maps a file's last write date to a header index by whole calendar days before today: 0
        /// today, 1 yesterday, 5-11 for an earlier weekday of the current Sunday-based week (Sunday
        /// 5 to Saturday 11), 4 for the rest of the past 13 days, 12 for 14-20 days, 13 for 21-27
        /// days, 14 for the previous calendar month within 59 days, and 15 otherwise.
        /// </summary>
        private int GetDayIndex(ZwFileInfo info)
        {
            /* Today */
            DateTime now = DateTime.Now.Date;
            // A file that does not exist keeps a zero span and is grouped as today.
            TimeSpan span = new TimeSpan(0);

            if (info.Information.Exists)
            {
                // Both sides are dates without a time of day, so a file saved late yesterday gives
                // a span of exactly one day.
                span = now.Subtract(info.Information.LastWriteTime.Date);
            }

            // A write date later than today gives a negative span and also lands here.
            if (span.Days < 1)
            {
                return 0;
            }
            else if(span.Days >=1 && span.Days < 2)
            { /* Yesterday */
                return 1;
            }
            else if (span.Days <= 7)
            {/* less than 7 */
                // DayOfWeek runs from Sunday 0 to Saturday 6, so this checks whether the file's
                // weekday falls earlier in the current week. Example: today Friday (5), file
                // written Tuesday three days ago (2), result 2 + 5 = 7. A file from the same or a
                // later weekday belongs to an earlier week and gets 4, like files 8-13 days old.
                if (now.DayOfWeek > info.Information.LastWriteTime.DayOfWeek)
                {
                    return (int)info.Information.LastWriteTime.DayOfWeek + 5;
                }
                else
                {
                    return 4;
                }
            }
            else if(span.Days < 14)
            {/* last week */
                return 4;
            }
            else if(span.Days < 21)
            {/* two weeks ago */
                return 12;
            }
            else if(span.Days < 28)
            {/* three weeks ago */
                return 13;
            }
            else if (span.Days < 60)
            {
                // Between 28 and 59 days, only a write in the previous calendar month, including
                // December when today is in January, gives 14. Example: today 10 March, file 5
                // February, span 33 days, month difference 1, result 14; a file from January 58
                // days back falls through to 15.
                if (now.Month - info.Information.LastWriteTime.Month == 1 || (now.Month == 1 && info.Information.LastWriteTime.Month == 12))
                {/* last month */
                    return 14;
                }
            }
            return 15;/*earlier*/
            
        }

        /// <summary>
        /// Write-only view style: values 0-3 switch ItemTemplate to the resource keyed Type0-Type3.
        /// Other values are stored but leave the template unchanged. FindResource throws if the key
        /// cannot be found.
        /// </summary>
        public int IconIndex
        {
            set
            {
                m_iIconIndex = value;
                switch (value)
                {
                    case 0:
                        this.ItemTemplate = this.FindResource("Type0") as DataTemplate;
                        break;
                    case 1:
                        this.ItemTemplate = this.FindResource("Type1") as DataTemplate;
                        break;
                    case 2:
                        this.ItemTemplate = this.FindResource("Type2") as DataTemplate;
                        break;
                    case 3:
                        this.ItemTemplate = this.FindResource("Type3") as DataTemplate;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the label for one of the four known extensions, compared case-insensitively so
        /// the upper-cased keys from OrderIndex match; any other extension yields an empty string.
        /// </summary>
        private string GetResoucesString(string strExtend)
        {
            if (string.Compare(strExtend, ".dwg", true) == 0)
            {
                return m_lstResource[0];
            }
            else if (string.Compare(strExtend, ".dwt", true) == 0)
            {
                return m_lstResource[1];
            }
            else if (string.Compare(strExtend, ".dxf", true) == 0)
            {
                return m_lstResource[2];
            }
            else if (string.Compare(strExtend, ".dws", true) == 0)
            {
                return m_lstResource[3];
            }
            return "";
        }

        /// <summary>
        /// Header click handler. PathSep0 is looked up in the clicked Border's name scope, and its
        /// Tag holds the state: null means expanded and "Collapsed" means collapsed. Each click
        /// flips the state, and Refresh hides or shows the rows under that header.
        /// </summary>
        private void SP_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            FrameworkElement fe = (sender as Border).FindName("PathSep0") as FrameworkElement;

            if (null != fe)
            {
                if (null == fe.Tag)
                {
                    //Collapsed
                    fe.Tag = "Collapsed";
                    Refresh(fe as System.Windows.Shapes.Path, false);
                }
                else
                {
                    //Pin
                    fe.Tag = null;
                    Refresh(fe as System.Windows.Shapes.Path, true);
                }
            }

            // Marking the press handled stops later mouse-down handlers on the row and list from
            // acting on it, unless they are registered for handled events.
            e.Handled = true;
        }

        /// <summary>
        /// Depth-first search that returns the first visual descendant of the requested type. It
        /// checks children in index order and each child before its own descendants, and returns
        /// null when none is found.
        /// </summary>
        private childItem FindVisualChild<childItem>(DependencyObject obj)
         where childItem : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is childItem)
                    return (childItem)child;
                else
                {
                    childItem childOfChild = FindVisualChild<childItem>(child);
                    if (childOfChild != null)
                        return childOfChild;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a date header whose TypeName is the label followed by a {0:d} placeholder;
        /// OrderIndex fills in the file count after the rows are placed.
        /// </summary>
        private MenuFileSeparator CreateSeparatorDateObject(int nIndex, string sFormat)
        {
            MenuFileSeparator tmpMenu = new MenuFileSeparator();
            tmpMenu.Index = nIndex;
            tmpMenu.TypeName = sFormat + "({0:d})";

            return tmpMenu;
        }

        /// <summary>
        /// Walks the generated rows in order. A row whose TxtItem is not visible counts as a header
        /// and turns bOperator on only when its PathSep0 is the clicked one. Rows with a visible
        /// TxtItem are shown or collapsed only while bOperator is on, so only the rows between the
        /// clicked header and the next header change. The walk stops at the first row that lacks
        /// either named element.
        /// </summary>
        private void Refresh(System.Windows.Shapes.Path source, bool bVisible)
        {
            bool bOperator = false;
            for (int i = 0; i < this.Items.Count; i++)
            {
                ListBoxItem item = this.ItemContainerGenerator.ContainerFromIndex(i) as ListBoxItem;
                //visualTree traversal/recursive algorithm method 
                ContentPresenter contentPresenter = FindVisualChild<ContentPresenter>(item);
                DataTemplate datatemplate = contentPresenter.ContentTemplate;
                TextBlock txt = (TextBlock)datatemplate.FindName("TxtItem", contentPresenter);
                System.Windows.Shapes.Path path = (System.Windows.Shapes.Path)datatemplate.FindName("PathSep0", contentPresenter);
                if ((null == path) || (null == txt))
                    return;

                if (txt.Visibility != Visibility.Visible)
                {
                    if (source == path)
                    {
                        //Update to Visible
                        bOperator = true;
                    }
                    else
                    {
                        //Update to Collapsed
                        bOperator = false;
                    }
                }
                else if (bOperator)
                {
                    if (!bVisible)
                    {
                        item.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        item.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// Passes every message on to the base class unchanged.
        /// </summary>
        public override void OnMessage(MsgType nId, object wParam, object lParam)
        {
            base.OnMessage(nId, wParam, lParam);
        }

        /// <summary>
        /// Records the row that received the press and clears the selected flag, so IsItemSelected
        /// stays false until the release. TB_PreviewMouseDown also reads the recorded row.
        /// </summary>
        public void ListItem_PreviewMouseLeftDown(object sender, RoutedEventArgs e)
        {
            m_oSelObj = sender;
            m_bSelected = false;
        }

        /// <summary>
        /// A release over a different row than the pressed one is marked handled, so later handlers
        /// that skip handled events ignore it. The selected flag is set either way.
        /// </summary>
        public void ListItem_MouseLeftUp(object sender, RoutedEventArgs e)
        {
            if (sender != m_oSelObj)
            {
                e.Handled = true;
            }
            m_bSelected = true;
        }

        /// <summary>
        /// Flips the pinned state of the pressed row and needs m_oSelObj to hold that row's
        /// ListBoxItem with a ZwFileInfo as its content. The new state is written as 1 or 0 under
        /// FilePinned plus the file's order number, in the Recent File List key below the root from
        /// Utilities.getRegistryRootKey in the current user's hive.
        /// </summary>
        public void TB_PreviewMouseDown(object sender, RoutedEventArgs e)
        {
            ToggleButton toggle =sender as ToggleButton;
            ListBoxItem item = m_oSelObj as ListBoxItem;
            //Pinned bit changed
            ZwFileInfo obj = new ZwFileInfo();
            obj = item.Content as ZwFileInfo;
            RegistryKey regKey = Registry.CurrentUser;
            string strKey = Utilities.getRegistryRootKey();
            strKey += "\\Recent File List";
            // The key is opened for writing; if it does not exist, nothing changes, including the
            // toggle.
            RegistryKey root = regKey.OpenSubKey(strKey, true);
            if (null == root)
            {
                return;
            }
            string pinKey = "FilePinned" + Convert.ToString(obj.iOrderNum);
            if (string.IsNullOrEmpty(pinKey))
            {
                return;
            }
            // Both the stored value and the toggle take the opposite of obj.Pinned, which itself
            // is not changed here. Example: an unpinned file writes 1 and checks the toggle.
            int iValue = obj.Pinned == false ? 1 : 0;
            toggle.IsChecked = obj.Pinned == false ? true : false;

            root.SetValue(pinKey, iValue);

            // Handling the preview press keeps the ToggleButton from running its own press
            // handling, so its checked state is only what is set above.
            e.Handled = true;
        }

        /// <summary>
        /// Applies the current theme colors from ZwWpfHelp to the control's own brushes and to
        /// resources the XAML can look up by key. ListCtrlBkgColor, ListCtrlBorderColor and
        /// ListCtrlBorderHoverColor hold Color values, while the two ListItem entries hold brushes,
        /// so each key must be used where that type is expected. FromRgb gives fully opaque colors.
        /// </summary>
        public void UpdateUIStyle()
        {
            this.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonListCtrlBkgColor.R, ZwWpfHelp.mRibbonListCtrlBkgColor.G, ZwWpfHelp.mRibbonListCtrlBkgColor.B));
            this.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonListCtrlForgColor.R, ZwWpfHelp.mRibbonListCtrlForgColor.G, ZwWpfHelp.mRibbonListCtrlForgColor.B));

            this.Resources["ListCtrlBkgColor"] = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonListCtrlBkgColor.R, ZwWpfHelp.mRibbonListCtrlBkgColor.G, ZwWpfHelp.mRibbonListCtrlBkgColor.B);

            this.Resources["ListCtrlBorderColor"] = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonListCtrlBorderColor.R, ZwWpfHelp.mRibbonListCtrlBorderColor.G, ZwWpfHelp.mRibbonListCtrlBorderColor.B);
            this.Resources["ListCtrlBorderHoverColor"] = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonListCtrlBorderHoverColor.R, ZwWpfHelp.mRibbonListCtrlBorderHoverColor.G, ZwWpfHelp.mRibbonListCtrlBorderHoverColor.B);
            this.Resources["ListItemBkgHoverBrush"] = new SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonListCtrlItemBkgHoverColor.R, ZwWpfHelp.mRibbonListCtrlItemBkgHoverColor.G, ZwWpfHelp.mRibbonListCtrlItemBkgHoverColor.B));
            this.Resources["ListItemBorderHoverBrush"] = new SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonListCtrlItemBorderHoverColor.R, ZwWpfHelp.mRibbonListCtrlItemBorderHoverColor.G, ZwWpfHelp.mRibbonListCtrlItemBorderHoverColor.B));

            // Layout and redraw are forced so the new colors show at once.
            this.UpdateLayout();
            this.InvalidateVisual();
        }
    }
}
