/*
 * Label control that joins the shared WPF message center: it paints its text in the ribbon menu
 * foreground colour, sends and posts messages through the center, and turns incoming messages into
 * C# events. OnMessage routes DESTROY to DestroyEvent and every other type, wrapped in a
 * ZwWpfMessage, to MessageProcudureEvent. The subscribed message types and the registered id range
 * are stored on the control so UnRegMessage can detach it and ReRegistObject can attach it again.
 * Nothing is subscribed in the constructor, so AddSubMessage and SetRegMessage must be called
 * before ReRegistObject, or it registers the range -1 to -1 with no subscriptions.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using ZwRibbonBase;

namespace ZwRibbonControls
{
    /// <summary>
    /// ZwLabelControl.xaml 的交互逻辑
    /// </summary>
    public partial class ZwLabelControl : UserControl, IZwWpfMsg
    {
        /// <summary>
        /// Captured once at construction; sending and posting go through this field, while
        /// UnRegMessage and ReRegistObject read ZwWpfHelp.m_MsgCenter directly, so both refer to
        /// the same center only while that static is not replaced.
        /// </summary>
        private CWpfMessageCenter m_MsgCenter = ZwWpfHelp.m_MsgCenter;
        protected List<MsgType> m_subMessages = new List<MsgType>();
        /// <summary>
        /// -1 means no range has been set; the values are passed to RegistObject unchanged.
        /// </summary>
        protected int iMinRegMessage = -1;
        protected int iMaxRegMessage = -1;
        public ZwLabelControl()
        {
            InitializeComponent();
            SolidColorBrush brush = new SolidColorBrush();
            // Only R, G and B are copied and FromRgb sets alpha to 255, so the label text is
            // always fully opaque whatever alpha the source colour has.
            Color color = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonMenuForgColor.R, ZwWpfHelp.mRibbonMenuForgColor.G, ZwWpfHelp.mRibbonMenuForgColor.B);
            brush.Color = color;
            this._ZwLabelControl.Foreground = brush;
        }
        /// <summary>
        /// Typed object because it maps straight to the inner _ZwLabelControl's Content, so any
        /// object, not just a string, can be shown.
        /// </summary>
        public object Text
        {
            get
            {
                return this._ZwLabelControl.Content;
            }
            set
            {
                this._ZwLabelControl.Content = value;
            }
        }

        protected virtual void OnDestroy(ZwWpfEventArgs e)
        {
            // With no subscribers the destroy notification is simply dropped.
            if (this.DestroyEvent != null)
                this.DestroyEvent(this, e);
        }

        protected virtual void OnMessageProcudure(ZwWpfEventArgs e)
        {
            if (this.MessageProcudureEvent != null)
            {
                MessageProcudureEvent(this, e);
            }
        }

        /// <summary>
        /// SendMsg
        /// </summary>
        /// <param name="nId"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        protected void SendMessage(object oTarget, MsgType nId, object wParam, object lParam)
        {
            ((IZwWpfMsg)this).SendMessage(this, oTarget, nId, wParam, lParam);
        }
        /// <summary>
        /// SendMsg
        /// </summary>
        /// <param name="nId"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        protected void SendMessage(MsgType nId, object wParam, object lParam)
        {
            // Passes a null target, forwarding to the overload that adds this control as sender.
            this.SendMessage(null, nId, wParam, lParam);
        }

        public void SendMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
            m_MsgCenter.SendMessage(sender, oTarget, nId, wParam, lParam);
        }

        public void PostMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
            m_MsgCenter.PostMessage(sender, oTarget, nId, wParam, lParam);
        }

        /// <summary>
        /// OnMsg
        /// </summary>
        /// <param name="nId"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        public void OnMessage(MsgType nId, object wParam, object lParam)
        {
            // DESTROY never reaches MessageProcudureEvent; it is reported only through
            // DestroyEvent with null event data.
            if (MsgType.DESTROY == nId)
            {
                this.OnDestroy(
                    new ZwWpfEventArgs(null));
            }
            else
            {
                // Packs the type and both parameters into one ZwWpfMessage so
                // MessageProcudureEvent handlers receive them together.
                ZwWpfMessage msg = new ZwWpfMessage();
                msg.type = nId;
                msg.wParam = wParam;
                msg.lParam = lParam;
                OnMessageProcudure(
                    new ZwWpfEventArgs(msg));
            }
        }

        /// <summary>
        /// Only stores the range; it takes effect with the center on the next ReRegistObject call.
        /// </summary>
        public void SetRegMessage(int iMin, int iMax)
        {
            iMinRegMessage = iMin;
            iMaxRegMessage = iMax;
        }

        public void GetRegMessage(out int iMin, out int iMax)
        {
            iMin = iMinRegMessage;
            iMax = iMaxRegMessage;
        }

        public void AddSubMessage(MsgType msg)
        {
            // Duplicates are not filtered, so adding a type twice makes ReRegistObject subscribe
            // it twice.
            m_subMessages.Add(msg);
        }

        /// <summary>
        /// Returns the live list, so changes made by callers alter what UnRegMessage and
        /// ReRegistObject iterate.
        /// </summary>
        public List<MsgType> SubMessages
        {
            get
            {
                return m_subMessages;
            }
        }

        public void UnRegMessage()
        {
            // Every stored subscription is removed before the control itself is unregistered.
            foreach (MsgType msg in m_subMessages)
            {
                ZwWpfHelp.m_MsgCenter.UnSubscribeMsg(this, msg);
            }
            ZwWpfHelp.m_MsgCenter.UnRegist(this);
        }

        public void ReRegistObject()
        {
            //订阅消息
            foreach (MsgType msg in m_subMessages)
            {
                ZwWpfHelp.m_MsgCenter.SubscribeMsg(this, msg);
            }
            //注册消息接口
            ZwWpfHelp.m_MsgCenter.RegistObject(this, iMinRegMessage, iMaxRegMessage);
        }

        public delegate void DestroyHandle(object sender, ZwWpfEventArgs e);
        public event DestroyHandle DestroyEvent;

        public delegate void MessageProcudureHandle(object sender, ZwWpfEventArgs e);
        public event MessageProcudureHandle MessageProcudureEvent;
    }
}
