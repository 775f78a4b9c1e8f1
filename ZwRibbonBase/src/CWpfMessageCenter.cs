using System;
using System.Collections.Generic;
using System.Windows.Threading;

namespace ZwRibbonBase
{
    /// <summary>
    /// The message bus of the ribbon. An object receives a message through IZwWpfMsg.OnMessage when
    /// the message is sent to it as the target, when its id lies in a range the object registered
    /// with RegistObject (both bounds included), or when the object subscribed to that id. A
    /// message without a target goes to every such receiver once, except its sender.
    /// </summary>
    public class CWpfMessageCenter
    {
        private class Registration
        {
            public IZwWpfMsg Receiver;
            public int Min;
            public int Max;
        }

        private readonly List<Registration> m_Ranges = new List<Registration>();
        private readonly Dictionary<MsgType, List<IZwWpfMsg>> m_Subscribers = new Dictionary<MsgType, List<IZwWpfMsg>>();
        private readonly object m_Lock = new object();

        /// <summary>
        /// Registers obj for the ids nMin to nMax. Registering the object again replaces its range.
        /// </summary>
        public void RegistObject(IZwWpfMsg obj, int nMin, int nMax)
        {
            if (obj == null)
                return;
            lock (m_Lock)
            {
                m_Ranges.RemoveAll(r => r.Receiver == obj);
                m_Ranges.Add(new Registration { Receiver = obj, Min = nMin, Max = nMax });
            }
        }

        /// <summary>
        /// Removes obj from the centre: its range and all its subscriptions.
        /// </summary>
        public void UnRegist(IZwWpfMsg obj)
        {
            lock (m_Lock)
            {
                m_Ranges.RemoveAll(r => r.Receiver == obj);
                foreach (List<IZwWpfMsg> list in m_Subscribers.Values)
                    list.Remove(obj);
            }
        }

        public void SubscribeMsg(IZwWpfMsg obj, MsgType nId)
        {
            if (obj == null)
                return;
            lock (m_Lock)
            {
                List<IZwWpfMsg> list;
                if (!m_Subscribers.TryGetValue(nId, out list))
                {
                    list = new List<IZwWpfMsg>();
                    m_Subscribers.Add(nId, list);
                }
                if (!list.Contains(obj))
                    list.Add(obj);
            }
        }

        public void UnSubscribeMsg(IZwWpfMsg obj, MsgType nId)
        {
            lock (m_Lock)
            {
                List<IZwWpfMsg> list;
                if (m_Subscribers.TryGetValue(nId, out list))
                    list.Remove(obj);
            }
        }

        /// <summary>
        /// Delivers the message at once and returns it. A receiver may register or unregister
        /// while it handles the message; the delivery goes on to the receivers found before.
        /// </summary>
        public ZwWpfMessage SendMessage(Object sender, Object oTarget, MsgType nId, Object wParam, Object lParam)
        {
            ZwWpfMessage msg = new ZwWpfMessage();
            msg.type = nId;
            msg.wParam = wParam;
            msg.lParam = lParam;
            foreach (IZwWpfMsg receiver in GetReceivers(sender, oTarget, nId))
                receiver.OnMessage(nId, wParam, lParam);
            return msg;
        }

        /// <summary>
        /// Queues the message on the calling thread's dispatcher and returns at once; it is sent
        /// when that dispatcher next runs.
        /// </summary>
        public void PostMessage(Object sender, Object oTarget, MsgType nId, Object wParam, Object lParam)
        {
            Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() => SendMessage(sender, oTarget, nId, wParam, lParam)));
        }

        private List<IZwWpfMsg> GetReceivers(Object sender, Object oTarget, MsgType nId)
        {
            List<IZwWpfMsg> receivers = new List<IZwWpfMsg>();
            if (oTarget != null)
            {
                IZwWpfMsg target = oTarget as IZwWpfMsg;
                if (target != null)
                    receivers.Add(target);
                return receivers;
            }
            lock (m_Lock)
            {
                int nValue = (int)nId;
                foreach (Registration r in m_Ranges)
                {
                    if (nValue >= r.Min && nValue <= r.Max && r.Receiver != sender && !receivers.Contains(r.Receiver))
                        receivers.Add(r.Receiver);
                }
                List<IZwWpfMsg> list;
                if (m_Subscribers.TryGetValue(nId, out list))
                {
                    foreach (IZwWpfMsg obj in list)
                    {
                        if (obj != sender && !receivers.Contains(obj))
                            receivers.Add(obj);
                    }
                }
            }
            return receivers;
        }
    }
}
