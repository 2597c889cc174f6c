using System;

namespace Melrenia.BRISAVO.AsyncPipes
{
    /// <summary>
    /// 管道消息事件处理
    /// </summary>
    public delegate void MessageEventHandler(object sender, MessageEventArgs args);

    /// <summary>
    /// 管道消息事件参数：收到的一条完整消息（MessageSerializers 序列化的字节）
    /// </summary>
    public class MessageEventArgs : EventArgs
    {
        public MessageEventArgs(byte[] message)
        {
            Message = message;
        }

        /// <summary>
        /// 消息内容
        /// </summary>
        public byte[] Message { get; private set; }
    }
}
