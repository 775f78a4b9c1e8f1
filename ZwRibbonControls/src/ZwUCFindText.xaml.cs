/*
 * User control with a text box and a find button that raises FindTextClickEvent, passing the
 * current text, when the button is clicked or when the left mouse button is pressed on the image.
 * It implements IZwWpfMsg by relaying send and post calls to the shared message center from
 * ZwWpfHelp. Incoming messages are ignored.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using ZwRibbonBase;

namespace ZwRibbonControls {
    /// <summary>
    /// Interaction logic for ZwUCFindText.xaml
    /// </summary>
    public partial class ZwUCFindText : UserControl, IZwWpfMsg {

        #region 消息机制
        /// <summary>
        /// Takes the shared center once, when the control is constructed.
        /// </summary>
        CWpfMessageCenter m_MsgCenter = ZwWpfHelp.m_MsgCenter;
        public void SendMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam) {
            m_MsgCenter.SendMessage(sender, oTarget, nId, wParam, lParam);
        }
        public void PostMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam) {
            m_MsgCenter.PostMessage(sender, oTarget, nId, wParam, lParam);
        }
        public void OnMessage(MsgType nId, object wParam, object lParam) {
        }
        #endregion
        public delegate void FindTextClickHandle(object sender, ZwWpfEventArgs e);
        public event FindTextClickHandle FindTextClickEvent;
        public ZwUCFindText() {
            InitializeComponent();
            // Loads the button icon from the resources by key at 16 by 16 pixels.
            BtnFind.SmallImageSource = RibbonControlResUtil.GetImageSource("ZWRC_TEXTFIND", EnumResourceType.Image, new System.Drawing.Size(16, 16));

        }

        /// <summary>
        /// Read-only, and it reads the text box each time, so it always returns the current text.
        /// </summary>
        public string Text {
            get {
                return TxtFind.Text;
            }
        }
        private void ImgFind_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            // The args are built even when there are no subscribers.
            ZwWpfEventArgs _ZwEvent = new ZwWpfEventArgs(TxtFind.Text);
            if (FindTextClickEvent != null) {
                this.FindTextClickEvent.Invoke(this, _ZwEvent);
            }
            // Marking the event handled stops it from routing on to other handlers.
            e.Handled = true;
        }

        private void BtnFind_Click(object sender, RoutedEventArgs e) {
            ZwWpfEventArgs _ZwEvent = new ZwWpfEventArgs(TxtFind.Text);
            if (FindTextClickEvent != null) {
                this.FindTextClickEvent.Invoke(this, _ZwEvent);
            }
            e.Handled = true;
        }

    }
}
