/*
 * Wraps a text box in a user control that can join the shared WPF message center. Text reads and
 * writes the inner box, and PreviousText writes the box while keeping the value it set. The
 * registration members keep the subscribed message types and a min/max range, so UnRegMessage and
 * ReRegistObject can drop and restore the control's registration. OnMessage turns each message it
 * receives into a MessageProcudureEvent.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using ZwRibbonBase;

namespace ZwRibbonControls
{
    /// <summary>
    /// Interaction logic for ZwTextBoxControl.xaml
    /// </summary>
    public partial class ZwTextBoxControl : UserControl, IZwWpfMsg
    {

        public delegate void MessageProcudureHandle(object sender, ZwWpfEventArgs e);
        CWpfMessageCenter m_MsgCenter = ZwWpfHelp.m_MsgCenter;
        // 消息系统
        protected List<MsgType> m_subMessages = new List<MsgType>();
        protected int iMinRegMessage = -1;
        protected int iMaxRegMessage = -1;
        /// <summary>
        /// Last value written through PreviousText; typing in the box does not change it, so Text
        /// and PreviousText differ once the user edits.
        /// </summary>
        private string mPreviousText;
        public ZwTextBoxControl()
        {
            InitializeComponent();
        }
        public System.Windows.Controls.TextBox _TextBox
        {
            get { return this._ZwTextBox; }
        }

        public String Text
        {
            get
            {
                // When _ZwTextBox is null, reads return null and writes are dropped.
                if (_ZwTextBox != null)
                {
                    return _ZwTextBox.Text;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (_ZwTextBox != null)
                {
                    _ZwTextBox.Text = value;
                }
            }
        }

        public String PreviousText
        {
            get
            {
                return mPreviousText;
            }

            // When the box is missing, neither the box nor the stored value changes, so
            // PreviousText keeps its old value.
            set
            {
                if (_ZwTextBox != null)
                {
                    _ZwTextBox.Text = value;
                    mPreviousText = value;
                }
            }
        }

        public event MessageProcudureHandle MessageProcudureEvent;
        /// <summary>
        /// Stores the range that ReRegistObject passes to RegistObject; both ends stay -1 until
        /// this is called.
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

        /// <summary>
        /// Only records the type for ReRegistObject to subscribe and UnRegMessage to unsubscribe;
        /// nothing is subscribed here.
        /// </summary>
        public void AddSubMessage(MsgType msg)
        {
            m_subMessages.Add(msg);
        }

        public List<MsgType> SubMessages
        {
            get { return m_subMessages; }
        }

        /// <summary>
        /// Unsubscribes each recorded type, then unregisters the object. The list and range are
        /// kept, so ReRegistObject can restore them.
        /// </summary>
        public void UnRegMessage()
        {
            foreach (MsgType iter in m_subMessages)
            {
                ZwWpfHelp.m_MsgCenter.UnSubscribeMsg(this, iter);
            }
            ZwWpfHelp.m_MsgCenter.UnRegist(this);
        }

        public void ReRegistObject()
        {
            foreach (MsgType iter in m_subMessages)
            {
                ZwWpfHelp.m_MsgCenter.SubscribeMsg(this, iter);
            }
            ZwWpfHelp.m_MsgCenter.RegistObject(this, iMinRegMessage, iMaxRegMessage);
        }

        /// <summary>
        /// Overloads without a sender send as this control, and those without a target pass null.
        /// Each chain ends in the virtual form that calls m_MsgCenter, so overriding that one form
        /// reroutes all sending.
        /// </summary>
        protected void SendMessage(Object oTarget, MsgType nId,
          Object wParam, Object lParam)
        {
            this.SendMessage(this, oTarget, nId, wParam, lParam);
        }
        protected void PostMessage(Object oTarget, MsgType nId,
          Object wParam, Object lParam)
        {
            this.PostMessage(this, oTarget, nId, wParam, lParam);
        }

        protected void SendMessage(MsgType nId, Object wParam, Object lParam)
        {
            this.SendMessage(null, nId, wParam, lParam);
        }
        protected void PostMessage(MsgType nId, Object wParam, Object lParam)
        {
            this.PostMessage(null, nId, wParam, lParam);
        }


        public virtual void SendMessage(Object sender, Object oTarget, MsgType nId,
          Object wParam, Object lParam)
        {
            m_MsgCenter.SendMessage(sender, oTarget, nId, wParam, lParam);
        }

        public virtual void PostMessage(Object sender, Object oTarget, MsgType nId,
          Object wParam, Object lParam)
        {
            m_MsgCenter.PostMessage(sender, oTarget, nId, wParam, lParam);
        }

        /// <summary>
        /// Packs the id and both parameters into a ZwWpfMessage and raises MessageProcudureEvent;
        /// with no subscribers, the message goes nowhere.
        /// </summary>
        public virtual void OnMessage(MsgType nId, Object wParam, Object lParam)
        {
            ZwWpfMessage msg = new ZwWpfMessage();
            msg.type = nId;
            msg.wParam = wParam;
            msg.lParam = lParam;
            this.OnMessageProcudure(new ZwWpfEventArgs(msg));
        }

        protected virtual void OnMessageProcudure(ZwWpfEventArgs e)
        {
            if (MessageProcudureEvent != null)
            {
                MessageProcudureEvent(this, e);
            }
        }

    }
}
