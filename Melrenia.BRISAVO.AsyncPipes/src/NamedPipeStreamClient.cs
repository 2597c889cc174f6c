using System;
using System.IO;
using System.IO.Pipes;

namespace Melrenia.BRISAVO.AsyncPipes
{
    /// <summary>
    /// 命名管道客户端：第一次发送时连接到同名的 NamedPipeStreamServer，
    /// 连接断开后下一次发送重新连接。
    /// </summary>
    public class NamedPipeStreamClient
    {
        /// <summary>
        /// 连接服务端的超时（毫秒）
        /// </summary>
        private const int ConnectTimeout = 5000;

        private readonly object sync = new object();

        private NamedPipeClientStream pipe;

        /// <summary>
        /// 管道名称
        /// </summary>
        public string PipeName { get; private set; }

        public NamedPipeStreamClient(string pipeName)
        {
            PipeName = pipeName;
        }

        /// <summary>
        /// 发送一条消息（4 字节长度 + 内容）
        /// </summary>
        public void SendMessage(byte[] message)
        {
            var frame = new byte[4 + message.Length];
            BitConverter.GetBytes(message.Length).CopyTo(frame, 0);
            message.CopyTo(frame, 4);
            lock (sync)
            {
                try
                {
                    if (pipe == null || !pipe.IsConnected)
                    {
                        if (pipe != null)
                        {
                            pipe.Dispose();
                        }
                        pipe = new NamedPipeClientStream(".", PipeName, PipeDirection.Out, PipeOptions.Asynchronous);
                        pipe.Connect(ConnectTimeout);
                    }
                    pipe.Write(frame, 0, frame.Length);
                    pipe.Flush();
                }
                catch (Exception)
                {
                    // 连接失败或已断开：丢弃连接，下次发送重新连接
                    if (pipe != null)
                    {
                        pipe.Dispose();
                        pipe = null;
                    }
                    throw;
                }
            }
        }
    }
}
