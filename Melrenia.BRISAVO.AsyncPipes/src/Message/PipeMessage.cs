using System;

namespace Melrenia.BRISAVO.AsyncPipes.Message
{
    /// <summary>
    /// 管道消息基类：PipeName 为发送方所用的管道名称
    /// </summary>
    [Serializable]
    public abstract class PipeMessage
    {
        protected PipeMessage(string pipeName)
        {
            PipeName = pipeName;
        }

        /// <summary>
        /// 管道名称
        /// </summary>
        public string PipeName { get; private set; }

        /// <summary>
        /// 序列化为可由 NamedPipeStreamClient.SendMessage 发送的字节
        /// </summary>
        public byte[] GetByteData()
        {
            return MessageSerializers.SerializeMessage(this);
        }
    }
}
