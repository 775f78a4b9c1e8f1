using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZwRibbonBase
{
    /// <summary>
    /// Base of the ribbon combo boxes: a combo box that takes part in the message centre (the
    /// range and the messages it registers again with ReRegistObject) and raises the data events
    /// of its entries.
    /// </summary>
    public class ComboBoxBase : ComboBox, IZwWpfMsg
    {
        public enum EnumEvent
        {
            DataUpdateEvent,
            DataManageEvent
        }

        public delegate void DataUpdateHandle(object sender, ZwWpfEventArgs e);
        public delegate void DataManageHandle(object sender, ZwWpfEventArgs e);

        public event DataUpdateHandle DataUpdateEvent;
        public event DataManageHandle DataManageEvent;

        public delegate void MessageProcudureHandle(object sender, ZwWpfEventArgs e);
        public delegate void DestroyHandle(object sender, ZwWpfEventArgs e);

        public event MessageProcudureHandle MessageProcudureEvent;
        public event DestroyHandle DestroyEvent;

        protected CWpfMessageCenter m_MsgCenter = ZwWpfHelp.m_MsgCenter;
        protected List<MsgType> m_subMessages = new List<MsgType>();
        protected int iMinRegMessage = -1;
        protected int iMaxRegMessage = -1;

        /// <summary>
        /// Cleared while the items are filled in code, so that handlers of the selection can tell
        /// a refill from a choice of the user.
        /// </summary>
        protected bool bCanSendMsg = true;

        public bool CanSendMsg
        {
            get { return bCanSendMsg; }
            set { bCanSendMsg = value; }
        }

        /// <summary>
        /// The range ReRegistObject registers; both bounds stay -1 until set.
        /// </summary>
        public void SetRegMessage(int iMin, int iMax)
        {
            iMinRegMessage = iMin;
            iMaxRegMessage = iMax;
        }

        public void AddSubMessage(MsgType msg)
        {
            m_subMessages.Add(msg);
        }

        public void UnRegMessage()
        {
            foreach (MsgType iter in m_subMessages)
            {
                m_MsgCenter.UnSubscribeMsg(this, iter);
            }
            m_MsgCenter.UnRegist(this);
        }

        public void ReRegistObject()
        {
            foreach (MsgType iter in m_subMessages)
            {
                m_MsgCenter.SubscribeMsg(this, iter);
            }
            m_MsgCenter.RegistObject(this, iMinRegMessage, iMaxRegMessage);
        }

        protected void SendMessage(MsgType nId, Object wParam = null, Object lParam = null)
        {
            SendMessage(this, null, nId, wParam, lParam);
        }

        public virtual void SendMessage(Object sender, Object oTarget, MsgType nId, Object wParam, Object lParam)
        {
            m_MsgCenter.SendMessage(sender, oTarget, nId, wParam, lParam);
        }

        public virtual void PostMessage(Object sender, Object oTarget, MsgType nId, Object wParam, Object lParam)
        {
            m_MsgCenter.PostMessage(sender, oTarget, nId, wParam, lParam);
        }

        /// <summary>
        /// DESTROY raises DestroyEvent; any other message is packed into a ZwWpfMessage and raised
        /// as MessageProcudureEvent.
        /// </summary>
        public virtual void OnMessage(MsgType nId, Object wParam, Object lParam)
        {
            if (nId == MsgType.DESTROY)
            {
                if (DestroyEvent != null)
                    DestroyEvent(this, new ZwWpfEventArgs(null));
                return;
            }
            ZwWpfMessage msg = new ZwWpfMessage();
            msg.type = nId;
            msg.wParam = wParam;
            msg.lParam = lParam;
            if (MessageProcudureEvent != null)
                MessageProcudureEvent(this, new ZwWpfEventArgs(msg));
        }

        /// <summary>
        /// A marker the owner sets while it changes the selection in code.
        /// </summary>
        public string strTag { get; set; }

        /// <summary>
        /// When set, the keyboard focus leaves the box as its drop-down closes.
        /// </summary>
        protected bool m_bDropDownClosedLostFocus = true;

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            if (m_bDropDownClosedLostFocus)
                Keyboard.ClearFocus();
        }

        protected void RaiseEvent(EnumEvent eEvent, ZwWpfEventArgs e)
        {
            if (eEvent == EnumEvent.DataUpdateEvent)
            {
                if (DataUpdateEvent != null)
                    DataUpdateEvent(this, e);
            }
            else if (DataManageEvent != null)
            {
                DataManageEvent(this, e);
            }
        }
    }

    /// <summary>
    /// Base of the ribbon list boxes and galleries: a list box that takes part in the message
    /// centre like ComboBoxBase.
    /// </summary>
    public class ListBoxBase : ListBox, IZwWpfMsg
    {
        public delegate void MessageProcudureHandle(object sender, ZwWpfEventArgs e);
        public delegate void DestroyHandle(object sender, ZwWpfEventArgs e);

        public event MessageProcudureHandle MessageProcudureEvent;
        public event DestroyHandle DestroyEvent;

        protected CWpfMessageCenter m_MsgCenter = ZwWpfHelp.m_MsgCenter;
        protected List<MsgType> m_subMessages = new List<MsgType>();
        protected int iMinRegMessage = -1;
        protected int iMaxRegMessage = -1;

        /// <summary>
        /// Cleared while the items are filled in code, so that handlers of the selection can tell
        /// a refill from a choice of the user.
        /// </summary>
        protected bool bCanSendMsg = true;

        public bool CanSendMsg
        {
            get { return bCanSendMsg; }
            set { bCanSendMsg = value; }
        }

        /// <summary>
        /// The range ReRegistObject registers; both bounds stay -1 until set.
        /// </summary>
        public void SetRegMessage(int iMin, int iMax)
        {
            iMinRegMessage = iMin;
            iMaxRegMessage = iMax;
        }

        public void AddSubMessage(MsgType msg)
        {
            m_subMessages.Add(msg);
        }

        public void UnRegMessage()
        {
            foreach (MsgType iter in m_subMessages)
            {
                m_MsgCenter.UnSubscribeMsg(this, iter);
            }
            m_MsgCenter.UnRegist(this);
        }

        public void ReRegistObject()
        {
            foreach (MsgType iter in m_subMessages)
            {
                m_MsgCenter.SubscribeMsg(this, iter);
            }
            m_MsgCenter.RegistObject(this, iMinRegMessage, iMaxRegMessage);
        }

        protected void SendMessage(MsgType nId, Object wParam = null, Object lParam = null)
        {
            SendMessage(this, null, nId, wParam, lParam);
        }

        public virtual void SendMessage(Object sender, Object oTarget, MsgType nId, Object wParam, Object lParam)
        {
            m_MsgCenter.SendMessage(sender, oTarget, nId, wParam, lParam);
        }

        public virtual void PostMessage(Object sender, Object oTarget, MsgType nId, Object wParam, Object lParam)
        {
            m_MsgCenter.PostMessage(sender, oTarget, nId, wParam, lParam);
        }

        /// <summary>
        /// DESTROY raises DestroyEvent; any other message is packed into a ZwWpfMessage and raised
        /// as MessageProcudureEvent.
        /// </summary>
        public virtual void OnMessage(MsgType nId, Object wParam, Object lParam)
        {
            if (nId == MsgType.DESTROY)
            {
                if (DestroyEvent != null)
                    DestroyEvent(this, new ZwWpfEventArgs(null));
                return;
            }
            ZwWpfMessage msg = new ZwWpfMessage();
            msg.type = nId;
            msg.wParam = wParam;
            msg.lParam = lParam;
            if (MessageProcudureEvent != null)
                MessageProcudureEvent(this, new ZwWpfEventArgs(msg));
        }
    }
}
