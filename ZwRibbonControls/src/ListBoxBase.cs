using System;
using System.Collections.Generic;
using System.Windows.Controls;
using ZwRibbonBase;

namespace ZwRibbonControls
{
    /// <summary>
    /// Base of the ribbon's list boxes and galleries: a ListBox that takes part in the message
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
        /// Cleared while the list is filled or selected in code, so handlers can tell a user pick.
        /// </summary>
        protected bool bCanSendMsg = true;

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
            OnMessageProcudure(new ZwWpfEventArgs(msg));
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
