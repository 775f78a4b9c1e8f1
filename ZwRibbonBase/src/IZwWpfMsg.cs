using System;

namespace ZwRibbonBase
{
    /// <summary>
    /// Message contract. SendMessage and PostMessage both take a sender, a target, an ID and two
    /// parameters. OnMessage receives a message and is not called by the WPF interface.
    /// </summary>
    public interface IZwWpfMsg
    {
        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="nId">消息的ID</param>
        /// <param name="wParam">消息参数</param>
        /// <param name="lParam">消息参数</param>
        void SendMessage(Object sender, Object oTarget, MsgType nId, Object wParam, Object lParam);

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="nId">消息的ID</param>
        /// <param name="wParam">消息参数</param>
        /// <param name="lParam">消息参数</param>
        void PostMessage(Object sender, Object oTarget, MsgType nId, Object wParam, Object lParam);

        /// <summary>
        /// 接收消息:不是由WPF界面进行调用
        /// </summary>
        /// <param name="nId">消息ID</param>
        /// <param name="wParam">消息参数</param>
        /// <param name="lParam">消息参数</param>
        void OnMessage(MsgType nId, Object wParam, Object lParam);
    }
}
