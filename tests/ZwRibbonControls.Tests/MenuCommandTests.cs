/*
 * Checks that ZwSysCommand.Execute sends ExecuteCommand through the shared ZwWpfHelp.m_MsgCenter.
 * With text it sends the text and -1, with only an ID it sends an empty string and the ID, and
 * with neither it sends nothing.
 */
using System.Collections.Generic;
using Xunit;
using ZwRibbonBase;

namespace ZwRibbonControls.Tests
{
    // WPF does not run under Mono: of ZwRibbonControls, the menu command runs here; the controls are followed
    // through the code.
    public class MenuCommandTests
    {
        private class Receiver : IZwWpfMsg
        {
            public List<object[]> Received = new List<object[]>();
            public void SendMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam) { }
            public void PostMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam) { }
            public void OnMessage(MsgType nId, object wParam, object lParam) { Received.Add(new object[] { wParam, lParam }); }
        }

        [Fact]
        public void Execute_SendsTextBeforeIdAndNothingWithNeither()
        {
            Receiver ribbon = new Receiver();
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(ribbon, MsgType.ExecuteCommand);
            try
            {
                // When both are set the text wins, and 57600 does not appear in the first message.
                new ZwSysCommand { CommandText = "^C^C_line", CommandID = 57600 }.Execute(null);
                new ZwSysCommand { CommandID = 57600 }.Execute(null);
                new ZwSysCommand().Execute(null);

                Assert.Equal(2, ribbon.Received.Count);
                Assert.Equal(new object[] { "^C^C_line", -1 }, ribbon.Received[0]);
                Assert.Equal(new object[] { "", 57600 }, ribbon.Received[1]);
            }
            finally
            {
                // Unsubscribing in finally keeps this receiver off the shared centre for later
                // tests.
                ZwWpfHelp.m_MsgCenter.UnRegist(ribbon);
            }
        }
    }
}
