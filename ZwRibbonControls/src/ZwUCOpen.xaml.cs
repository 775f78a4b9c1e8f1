/*
 * Lists files in a panel with a header, an icon-style selector and a file list, and reports the
 * file the user clicks. Assigning Data replaces the list contents with the given ZwFileInfo items,
 * while CmbIcon switches the list's icon mode by index. The constructor loads the header and the
 * four icon-mode labels from resources in a fixed order, and SendMessage and PostMessage pass
 * straight through to the shared message center.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using ZwRibbonBase;

namespace ZwRibbonControls
{
    /// <summary>
    /// ZwUCOpen.xaml 的交互逻辑
    /// </summary>
    public partial class ZwUCOpen : System.Windows.Controls.UserControl, IZwWpfMsg
    {
        #region 事件及事件处理函数 
        public event ItemChangedHandle ItemChangedEvent;
        public delegate void ItemChangedHandle(object sender, ZwWpfEventArgs e);
        #endregion

        #region 成员变量与属性
        /// <summary>
        /// Holds the last list assigned through Data; null means nothing was assigned or the value
        /// was not a List of ZwFileInfo.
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
                // A value of any other type turns into null here, and Refresh then returns early,
                // so the items already shown stay in place.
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
            // Returning early on null keeps the previous items instead of clearing the list.
            if (m_Data == null)
            {
                return;
            }
            LstOpen.Items.Clear();
            foreach (ZwFileInfo fileInfo in m_Data)
            {
                LstOpen.Items.Add(fileInfo);
            }
        }

        #region 成员变量
        /// <summary>
        /// The shared message center is captured when the control is constructed, so a later change
        /// to ZwWpfHelp.m_MsgCenter does not affect this instance.
        /// </summary>
        private CWpfMessageCenter m_MsgCenter = ZwWpfHelp.m_MsgCenter;
        private List<string> m_strResources = new List<string>();
        #endregion

        public ZwUCOpen()
        {
            InitializeComponent();
            LoadImage();
            // Order matters: index 0 is the header text and indexes 1 to 4 are the icon-mode
            // labels read by the loop below.
            m_strResources.Add(RibbonControlResUtil.GetString("ID_RB2190"));
            m_strResources.Add(RibbonControlResUtil.GetString("ID_RB2195"));
            m_strResources.Add(RibbonControlResUtil.GetString("ID_RB2196"));
            m_strResources.Add(RibbonControlResUtil.GetString("ID_RB2197"));
            m_strResources.Add(RibbonControlResUtil.GetString("ID_RB2198"));

            THeader.Text = m_strResources[0];
            // The loop fills the combo from i + 1, so i = 0 adds entry 1 and i = 3 adds entry 4,
            // giving four icon modes numbered 0 to 3.
            for (int i = 0; i < 4; i++)
            {
                CmbIcon.Items.Add(m_strResources[i+1]);
            }
            // Starts on the first icon mode so the combo never shows an empty selection.
            CmbIcon.SelectedIndex = 0;
        }

        #region 窗体内部函数
        private void LoadImage()
        {
            //加载Image图标
            ImageOpen.Source = RibbonControlResUtil.GetImageSource("ZWRC_OPEN", EnumResourceType.EnumResourceType_Img, 16);
        }
        #endregion

        #region IZwWpfMsg 成员

        public void SendMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
            // Forwards unchanged to the shared center; this control adds no routing of its own.
            m_MsgCenter.SendMessage(sender, oTarget, nId, wParam, lParam);
        }

        public void PostMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
            m_MsgCenter.PostMessage(sender, oTarget, nId, wParam, lParam);
        }

        /// <summary>
        /// Incoming messages are ignored.
        /// </summary>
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
            // Both child controls are restyled together so that they keep a matching look.
            LstOpen.UpdateUIStyle();
            CmbIcon.UpdateUIStyle();
        }
        #endregion
        #endregion

        #region 控件事件
        private void LstOpen_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ZwWpfEventArgs Args = new ZwWpfEventArgs(LstOpen.SelectedItem);
            // The event fires only when an item is actually selected, and the release is then
            // marked handled.
            if (LstOpen.SelectedItem != null && LstOpen.IsItemSelected)
            {
                OnItemChanged(Args);
                e.Handled = true;
            }
        }

        private void CmbIcon_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The combo index is passed through unchanged as the list's icon mode, so the order of
            // the combo entries must match the icon modes the list expects.
            LstOpen.IconIndex = CmbIcon.SelectedIndex;
        }
        #endregion
    }
}
