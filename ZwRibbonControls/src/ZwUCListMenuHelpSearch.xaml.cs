/*
 * Shows search results from the host ribbon in a list and reports the item the user clicks. Search
 * writes the query after a fixed prefix into the header, then fills LstMenuSearch from the parent
 * CuiRibbon's Search result. A left-button release on a selected item raises ItemChangedEvent with
 * that item. The message-interface methods are empty, so this control neither forwards nor reacts
 * to messages.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using ZwRibbonBase;

namespace ZwRibbonControls
{
    /// <summary>
    /// ZwUCListMenuHelpSearch.xaml 的交互逻辑
    /// </summary>
    public partial class ZwUCListMenuHelpSearch : System.Windows.Controls.UserControl, IZwWpfMsg
    {
        #region 事件及事件处理函数 
        public event ItemChangedHandle ItemChangedEvent;
        public delegate void ItemChangedHandle(object sender, ZwWpfEventArgs e);
        #endregion
        private string m_strHead;
        /// <summary>
        /// Has to be set to a CuiRibbon before Search can fill the list; any other value makes
        /// Search clear it.
        /// </summary>
        public object parent;
        public ZwUCListMenuHelpSearch()
        {
            InitializeComponent();
            // The header prefix is read once here, so later searches reuse the same string.
            m_strHead = RibbonControlResUtil.GetString("ID_RB2205");
        }
        #region  引发事件

        /// <summary>
        ///引发元素按钮的点击事件
        /// </summary>
        protected void OnItemChanged(ZwWpfEventArgs e)
        {
            if (ItemChangedEvent != null) 
            {
                ItemChangedEvent(this, e);
            }
        }
        #endregion

        public void Search(string s)
        {
            // The header is updated even when no results can be fetched, so it always reflects the
            // last query, for example the prefix followed by "line".
            lHeader.Content =m_strHead+ s;
            if (parent != null && parent is CuiRibbon)
            {
               CuiRibbon znet= parent as CuiRibbon;
               if (znet!=null)
               {
                   LstMenuSearch.UpdateSearchList(znet.Search(s));
               }
            }
            else
            {
                // With no CuiRibbon parent, the stale results are removed rather than left beside
                // the new header text.
                LstMenuSearch.Items.Clear();
            }
        }
        #region IZwWpfMsg 成员
        /// <summary>
        /// Left empty so that this control satisfies IZwWpfMsg without handling or relaying any
        /// messages.
        /// </summary>
        public void SendMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
        }

        public void PostMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
        }

        public void OnMessage(MsgType nId, object wParam, object lParam)
        {

        }
        #endregion

        private void LstMenuSearch_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ZwWpfEventArgs Args = new ZwWpfEventArgs(LstMenuSearch.SelectedItem);
            // The event fires only when an item is really selected, and marking the event handled
            // stops further handling of this mouse release once an item has been reported.
            if (LstMenuSearch.SelectedItem != null && LstMenuSearch.IsItemSelected)
            {
                OnItemChanged(Args);
                e.Handled = true;
            }
        }

    }
}
