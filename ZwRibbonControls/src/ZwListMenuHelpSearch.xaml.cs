/*
 * Shows menu search results as a list, switching between a normal template and a no-match template
 * that shows a localized message. UpdateSearchList refills the items from a MenuMacro list. The
 * item mouse handlers remember which item got the mouse-down and set IsItemSelected on mouse-up; a
 * mouse-up on a different item is stopped there.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Controls;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.DatabaseServices;
using HWND = System.IntPtr;
using EvnoTec.ZaldeLix.Internal;
using RaltaRen;

namespace ZwRibbonControls
{
    public partial class ZwListMenuHelpSearch
    {
        /// <summary>
        /// True after a mouse-up on an item, and false again after the next mouse-down on one.
        /// </summary>
        public bool IsItemSelected
        {
            get { return m_bIsItemSeleted; }
        }

        ControlTemplate cNormal = null;
        ControlTemplate cNoItems = null;
        object m_oSelObj = null;
        bool m_bIsItemSeleted = false;
        string m_txtNoItem = "";
        ZwRibbonBase.ProdType m_curProdType = ZwRibbonBase.ProdType.B_CAD;

        public ZwListMenuHelpSearch()
        {
            this.InitializeComponent();
            cNormal = this.Resources["ListNormalTmp"] as ControlTemplate;
            cNoItems = this.Resources["ListNoItemTmp"] as ControlTemplate;
        }
        
        public void Search(string s)
        {

        }

        // add 20181219 更新搜索列表，是否无匹配
        public void UpdateSearchList(List<MenuMacro> lstResult)
        {
            // Items are cleared first, so a null or empty result leaves an empty list under the
            // no-match template.
            this.Items.Clear();

            if( null == lstResult || lstResult.Count == 0 )
            {
                this.Template = cNoItems;
                return;
            }

            foreach(MenuMacro mm in lstResult)
            {
                this.Items.Add(mm);
            }

            this.Template = cNormal;
        }
        // add 20181219
        public void ListItem_PreviewMouseLeftDown(object sender, RoutedEventArgs e)
        {
            m_oSelObj = sender;
            m_bIsItemSeleted = false;
        }

        /// <summary>
        /// A mouse-up on an item other than the one pressed is marked handled so it goes no
        /// further, but IsItemSelected is still set.
        /// </summary>
        public void ListItem_MouseLeftUp(object sender, RoutedEventArgs e)
        {
            if (sender != m_oSelObj)
            {
                e.Handled = true; // 不再继续处理
            }
            m_bIsItemSeleted = true;
        }

        private void TxtNoItem_Loaded(object sender, RoutedEventArgs e) // 显示文本
        {
            // The message is looked up once by resource key and kept in m_txtNoItem, so later
            // loads reuse it.
            if( string.IsNullOrEmpty(m_txtNoItem) )
                m_txtNoItem = RibbonControlResUtil.GetString("ID_RB2343");

            (sender as TextBlock).Text = m_txtNoItem;
        }

        public override void OnMessage(ZwRibbonBase.MsgType nId, object wParam, object lParam)
        {
            base.OnMessage(nId, wParam, lParam);
        }
    }
}
