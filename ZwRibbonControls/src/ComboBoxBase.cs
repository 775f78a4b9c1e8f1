using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using ZwRibbonBase;

namespace ZwRibbonControls
{
    /// <summary>
    /// Base of the ribbon's combo boxes: a ComboBox that takes part in the message centre (the
    /// messages it subscribes and the id range it is registered for) and raises the data events
    /// its buttons ask for.
    /// </summary>
    public class ComboBoxBase : ComboBox, IZwWpfMsg
    {
        public enum EnumEvent
        {
            DataUpdateEvent,
            DataManageEvent,
        }

        public delegate void MessageProcudureHandle(object sender, ZwWpfEventArgs e);
        public delegate void DataUpdateHandle(object sender, ZwWpfEventArgs e);
        public delegate void DataManageHandle(object sender, ZwWpfEventArgs e);
        public delegate void DestroyHandle(object sender, ZwWpfEventArgs e);

        public event MessageProcudureHandle MessageProcudureEvent;
        public event DataUpdateHandle DataUpdateEvent;
        public event DataManageHandle DataManageEvent;
        public event DestroyHandle DestroyEvent;
        /// <summary>
        /// Asked for the tooltip text each time the tooltip opens.
        /// </summary>
        public event Func<string> QueryToolTip;

        protected CWpfMessageCenter m_MsgCenter = ZwWpfHelp.m_MsgCenter;
        protected List<MsgType> m_subMessages = new List<MsgType>();
        protected int iMinRegMessage = -1;
        protected int iMaxRegMessage = -1;

        /// <summary>
        /// Cleared while the list is filled or selected in code, so handlers can tell a user pick.
        /// </summary>
        protected bool bCanSendMsg = true;
        /// <summary>
        /// When set, closing the drop-down hands the focus back to the drawing.
        /// </summary>
        protected bool m_bDropDownClosedLostFocus = true;
        private bool m_bTextBoxFocusable = true;
        public string strTag;

        public bool CanSendMsg
        {
            get { return bCanSendMsg; }
            set { bCanSendMsg = value; }
        }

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

        protected void SendMessage(MsgType nId, Object wParam = null)
        {
            SendMessage(this, null, nId, wParam, null);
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

        public void RaiseEvent(EnumEvent eEvent, ZwWpfEventArgs e)
        {
            switch (eEvent)
            {
                case EnumEvent.DataUpdateEvent:
                    if (DataUpdateEvent != null)
                        DataUpdateEvent(this, e);
                    break;
                case EnumEvent.DataManageEvent:
                    if (DataManageEvent != null)
                        DataManageEvent(this, e);
                    break;
            }
        }

        /// <summary>
        /// Whether the editable text box of the template can take the focus.
        /// </summary>
        public void IsFocusedTextBox(bool bFocusable)
        {
            m_bTextBoxFocusable = bFocusable;
            TextBox box = GetTemplateChild("PART_EditableTextBox") as TextBox;
            if (box != null)
            {
                box.Focusable = bFocusable;
            }
        }

        /// <summary>
        /// Typing selects the first item whose text starts with what was typed.
        /// </summary>
        public void SetAutoCompleAndWatermartk()
        {
            IsTextSearchEnabled = true;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            IsFocusedTextBox(m_bTextBoxFocusable);
        }

        protected override void OnToolTipOpening(ToolTipEventArgs e)
        {
            if (QueryToolTip != null)
            {
                ToolTip = QueryToolTip();
            }
            base.OnToolTipOpening(e);
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            if (m_bDropDownClosedLostFocus)
            {
                EvnoTec.ZaldeLix.Internal.Utils.SetFocusToDwgView();
            }
        }
    }
}
