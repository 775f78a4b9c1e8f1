/*
 * Shows recently used files with a header, a sort-order selector, an icon-style selector and the
 * file list, and reports the file the user clicks. Assigning Data refills LstRecent and then
 * applies the current CmbDate choice as the list's order. The constructor reads nine resource
 * strings in a fixed order: the header, then four sort-order labels, then four icon-mode labels.
 * The two combo handlers copy their selected index straight into the list and mark the event
 * handled. SendMessage and PostMessage pass through to the shared message center, while OnMessage
 * does nothing.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using ZwRibbonBase;

namespace ZwRibbonControls
{
    /// <summary>
    /// ZwUCRecent.xaml 的交互逻辑
    /// </summary>
    public partial class ZwUCRecent : System.Windows.Controls.UserControl, IZwWpfMsg
    {
        #region 事件及事件处理函数 
        public event ItemChangedHandle ItemChangedEvent;
        public delegate void ItemChangedHandle(object sender, ZwWpfEventArgs e);
        #endregion

        #region 成员变量与属性
        /// <summary>
        /// Holds the last list assigned through Data; a value of any other type turns into null.
        /// </summary>
        private List<ZwFileInfo> m_Data = null;
        /// <summary>
        /// //文件集合
        /// </summary>
        public object Data
        {
            get
            {
                return m_Data;
            }
            set
            {
                m_Data = value as List<ZwFileInfo>;
                Refresh();
            }
        }
        #endregion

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

        private void Refresh()
        {
            // A null list leaves the current items and order as they are.
            if (m_Data == null)
            {
                return;
            }
            LstRecent.Items.Clear();
            foreach (ZwFileInfo fileInfo in m_Data)
            {
                LstRecent.Items.Add(fileInfo);
            }
            // The order is applied again after each refill so that the new items appear sorted the
            // way the date combo currently shows.
            LstRecent.OrderIndex = CmbDate.SelectedIndex;
        }

        #region 成员变量
        /// <summary>
        /// Captured at construction time from the shared static, like the other controls that
        /// forward messages.
        /// </summary>
        private CWpfMessageCenter m_MsgCenter = ZwWpfHelp.m_MsgCenter;
        private List<string> m_strResources = new List<string>();
        #endregion

        public ZwUCRecent()
        {
            InitializeComponent();
            LoadImage();
            // The order of these entries fixes the indexes: 0 is the header, 1 to 4 are the
            // date-order labels and 5 to 8 are the icon-mode labels.
            m_strResources.Add(RibbonControlResUtil.GetString("ID_RB2189"));
            m_strResources.Add(RibbonControlResUtil.GetString("ID_RB2191"));
            m_strResources.Add(RibbonControlResUtil.GetString("ID_RB2192"));
            m_strResources.Add(RibbonControlResUtil.GetString("ID_RB2193"));
            m_strResources.Add(RibbonControlResUtil.GetString("ID_RB2194"));
            m_strResources.Add(RibbonControlResUtil.GetString("ID_RB2195"));
            m_strResources.Add(RibbonControlResUtil.GetString("ID_RB2196"));
            m_strResources.Add(RibbonControlResUtil.GetString("ID_RB2197"));
            m_strResources.Add(RibbonControlResUtil.GetString("ID_RB2198"));
            THeader.Text=m_strResources[0];
            // i + 1 maps i = 0 to 3 onto entries 1 to 4, so the date combo holds order indexes 0
            // to 3.
            for (int i =0;i<4 ;i++)
            {
                CmbDate.Items.Add(m_strResources[i + 1]);
            }
            // Gives the date combo a selection before any Data arrives, so the first Refresh has
            // an order index to apply.
            CmbDate.SelectedIndex = 0;
            for (int i = 0; i < 4; i++)
            {
                // i + 5 maps i = 0 to 3 onto entries 5 to 8; changing the resource list above
                // without changing this offset would put the wrong labels here.
                CmbIcon.Items.Add(m_strResources[i + 5]);
            }
            CmbIcon.SelectedIndex = 0;
        }

        #region 窗体内部函数
        private void LoadImage()
        {
            //加载Image图标
            ImageRecent.Source = RibbonControlResUtil.GetImageSource("ZWRC_RECENT", EnumResourceType.EnumResourceType_Img, 16);
        }
        #endregion

        #region IZwWpfMsg 成员

        public void SendMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
            m_MsgCenter.SendMessage(sender, oTarget, nId, wParam, lParam);
        }

        public void PostMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
            m_MsgCenter.PostMessage(sender, oTarget, nId, wParam, lParam);
        }

        public void OnMessage(MsgType nId, object wParam, object lParam)
        {
        }
        #endregion

        #region 容器内部函数
      
        #region 容器互操作
        /// <summary>
        /// 更新.NET容器当前风格
        /// </summary>
        public void UpdateUIStyle()
        {
            // All three child controls are restyled together so that they keep a matching look.
            CmbDate.UpdateUIStyle();
            CmbIcon.UpdateUIStyle();
            LstRecent.UpdateUIStyle();
        }
        #endregion
        #endregion

        #region 控件事件
        private void LstRecent_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ZwWpfEventArgs Args = new ZwWpfEventArgs(LstRecent.SelectedItem);
            // The event fires only for a real selection; the Args object is built beforehand but
            // used only when that check passes.
            if (LstRecent.SelectedItem != null && LstRecent.IsItemSelected)
            {
                OnItemChanged(Args);
                e.Handled = true;
            }
        }

        private void CmbIcon_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            LstRecent.IconIndex = CmbIcon.SelectedIndex;
            // Marking the event handled stops SelectionChanged from bubbling up to ancestors.
            e.Handled = true;
        }

        private void CmbDate_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The combo index is used directly as the list's order mode, so the combo entries must
            // stay in the list's expected order.
            LstRecent.OrderIndex = CmbDate.SelectedIndex;
            e.Handled = true;
        }
        #endregion
    }
}
