/*
 * Checks CWpfMessageCenter, which routes a message to objects registered for a range of message
 * IDs and to objects subscribed to one ID, calling each one's OnMessage with the ID and both
 * parameters. A named target gets the message alone, and the sender is left out. UnRegist ends
 * both kinds of listening, and registering again replaces a range. A receiver that unregisters
 * others during delivery does not cut the current round short. The last test uses the shared
 * ZwWpfHelp.m_MsgCenter to show what ExecuteCmd and ZwCommand send.
 */
using System;
using System.Collections.Generic;
using Xunit;
using ZwRibbonBase;

namespace ZwRibbonBase.Tests
{
    public class MessageCenterTests
    {
        /// <summary>
        /// Records what the centre delivers to it.
        /// </summary>
        private class Receiver : IZwWpfMsg
        {
            /// <summary>
            /// Each entry keeps the ID and both parameters as OnMessage got them. SendMessage and
            /// PostMessage do nothing, so a receiver only records and never forwards.
            /// </summary>
            public readonly List<Tuple<MsgType, object, object>> Received = new List<Tuple<MsgType, object, object>>();

            public void SendMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam) { }
            public void PostMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam) { }

            public void OnMessage(MsgType nId, object wParam, object lParam)
            {
                Received.Add(Tuple.Create(nId, wParam, lParam));
            }
        }

        [Fact]
        public void SendMessage_ReachesRangeAndSubscribers_UntilTheyLeave()
        {
            CWpfMessageCenter center = new CWpfMessageCenter();
            Receiver ranged = new Receiver();
            Receiver subscriber = new Receiver();
            Receiver other = new Receiver();
            // 2018003 is the upper end of this range and is still delivered. other's range does
            // not hold it, so other gets nothing.
            center.RegistObject(ranged, 2018000, 2018003);
            center.SubscribeMsg(subscriber, MsgType.CodeProvoke);
            center.RegistObject(other, 2013000, 2013005);

            // SendMessage returns the message it built, carrying the type and parameters it was
            // given.
            ZwWpfMessage msg = center.SendMessage(null, null, (MsgType)2018003, "w", 7);
            center.SendMessage(null, null, MsgType.CodeProvoke, null, null);

            Assert.Equal((MsgType)2018003, msg.type);
            Assert.Equal("w", msg.wParam);
            Assert.Single(ranged.Received);
            Assert.Equal(Tuple.Create((MsgType)2018003, (object)"w", (object)7), ranged.Received[0]);
            Assert.Single(subscriber.Received);
            Assert.Equal(MsgType.CodeProvoke, subscriber.Received[0].Item1);
            Assert.Empty(other.Received);

            // After UnSubscribeMsg and UnRegist, neither receiver hears the next messages, so both
            // counts stay at one.
            center.UnSubscribeMsg(subscriber, MsgType.CodeProvoke);
            center.UnRegist(ranged);
            center.SendMessage(null, null, (MsgType)2018000, null, null);
            center.SendMessage(null, null, MsgType.CodeProvoke, null, null);
            Assert.Single(ranged.Received);
            Assert.Single(subscriber.Received);
        }

        [Fact]
        public void SendMessage_Target_Sender_AndDoubleRegistration()
        {
            CWpfMessageCenter center = new CWpfMessageCenter();
            Receiver a = new Receiver();
            Receiver b = new Receiver();
            center.RegistObject(a, 100, 200);
            center.SubscribeMsg(a, MsgType.Msg_Undo_Enable);
            center.RegistObject(b, 100, 200);

            // In range and subscribed: one delivery. The sender does not get its own message.
            center.SendMessage(b, null, MsgType.Msg_Undo_Enable, null, null);
            Assert.Single(a.Received);
            Assert.Empty(b.Received);

            // A target gets the message alone, registered or not.
            Receiver target = new Receiver();
            center.SendMessage(null, target, MsgType.Msg_Undo_Enable, null, null);
            Assert.Single(target.Received);
            Assert.Single(a.Received);

            // Registering again replaces the range.
            center.RegistObject(a, 300, 301);
            // 150 lies only in a's old range, so only 301 reaches a; the old range no longer
            // applies. b still holds 100 to 200, but its record is not checked here.
            center.SendMessage(null, null, (MsgType)150, null, null);
            center.SendMessage(null, null, (MsgType)301, null, null);
            // a.Received[0] is the Msg_Undo_Enable sent earlier, and the second entry is 301.
            Assert.Equal((MsgType)301, a.Received[1].Item1);
            Assert.Equal(2, a.Received.Count);
        }

        [Fact]
        public void UnRegist_DuringDelivery_FinishesTheRound()
        {
            CWpfMessageCenter center = new CWpfMessageCenter();
            Receiver later = new Receiver();
            Leaver leaver = new Leaver(center, later);
            // Whatever the delivery order, later gets exactly one DESTROY. The first round reaches
            // it even after Leaver removes it, and the second round reaches neither.
            center.SubscribeMsg(leaver, MsgType.DESTROY);
            center.SubscribeMsg(later, MsgType.DESTROY);

            center.SendMessage(null, null, MsgType.DESTROY, null, null);
            center.SendMessage(null, null, MsgType.DESTROY, null, null);

            Assert.Equal(1, leaver.Count);
            Assert.Single(later.Received);
        }

        /// <summary>
        /// Leaver re-implements IZwWpfMsg.OnMessage, so the centre calls this method instead of
        /// Receiver's. Only Count records what Leaver is delivered.
        /// </summary>
        private class Leaver : Receiver, IZwWpfMsg
        {
            private readonly CWpfMessageCenter m_center;
            private readonly Receiver m_other;
            public int Count;

            public Leaver(CWpfMessageCenter center, Receiver other)
            {
                m_center = center;
                m_other = other;
            }

            void IZwWpfMsg.OnMessage(MsgType nId, object wParam, object lParam)
            {
                Count++;
                m_center.UnRegist(this);
                m_center.UnRegist(m_other);
            }
        }

        [Fact]
        public void RegisteredRanges_HoldTheMessagesTheirControlsHandle()
        {
            CWpfMessageCenter center = new CWpfMessageCenter();
            Receiver spinner = new Receiver();
            Receiver combo = new Receiver();
            Receiver cui = new Receiver();
            // The spinner's range takes four of the six messages sent below, and the combo's and
            // the CUI's ranges take one each.
            center.RegistObject(spinner, ZwWpfMsgID.Msg_PropertyChanged, ZwWpfMsgID.Msg_InitialUpdate);
            center.RegistObject(combo, (int)MsgType.MTypeReWriteXmlCuiEvents, (int)MsgType.MTypeUpdateMtextState);
            center.RegistObject(cui, (int)MsgType.MESSAGE_CUINOTIFY, (int)MsgType.MESSAGE_DATAUPDATE);

            foreach (MsgType m in new[] { MsgType.MsgType_UpdateState, MsgType.MsgType_ConfigModeStateUpdated,
                MsgType.MsgType_NewDocumentCreated, MsgType.MsgType_DocumentToBeDestroyed,
                MsgType.MTypeUpdateUIState, MsgType.MESSAGE_DATAUPDATE })
                center.SendMessage(null, null, m, null, null);

            Assert.Equal(4, spinner.Received.Count);
            Assert.Equal(MsgType.MTypeUpdateUIState, Assert.Single(combo.Received).Item1);
            Assert.Equal(MsgType.MESSAGE_DATAUPDATE, Assert.Single(cui.Received).Item1);
        }

        [Fact]
        public void ExecuteCmd_SendsTheCommandToTheRibbon()
        {
            Receiver ribbon = new Receiver();
            // The global centre is shared by all tests, so the subscription is removed in finally
            // even if a call throws.
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(ribbon, MsgType.ExecuteCommand);
            try
            {
                // A text command goes out as ExecuteCommand with the text as wParam and -1 as
                // lParam. A command by ID goes out with an empty text and the ID as lParam.
                ExecuteCmd.ExecuteCommand("^C^C_PointCloudCropState _S", null);
                ExecuteCmd.ExecuteCommandById(57600);
                new ZwCommand { CommandText = "^C^C_LINE" }.Execute();
                // A ZwCommand with no text sends nothing, so four calls give three messages.
                new ZwCommand().Execute();
            }
            finally
            {
                ZwWpfHelp.m_MsgCenter.UnRegist(ribbon);
            }

            Assert.Equal(3, ribbon.Received.Count);
            Assert.Equal(Tuple.Create(MsgType.ExecuteCommand, (object)"^C^C_PointCloudCropState _S", (object)(-1)), ribbon.Received[0]);
            Assert.Equal(Tuple.Create(MsgType.ExecuteCommand, (object)"", (object)57600), ribbon.Received[1]);
            Assert.Equal("^C^C_LINE", ribbon.Received[2].Item2);
        }
    }
}
