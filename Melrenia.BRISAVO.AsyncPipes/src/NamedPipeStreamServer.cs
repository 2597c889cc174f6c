using System;
using System.IO;
using System.IO.Pipes;
using System.Threading.Tasks;

namespace Melrenia.BRISAVO.AsyncPipes
{
    /// <summary>
    /// 命名管道服务端：创建即开始监听，可同时接受多个客户端；
    /// 每收到一条消息（4 字节长度 + 内容）就在线程池线程上引发 MessageReceived。
    /// </summary>
    public class NamedPipeStreamServer
    {
        /// <summary>
        /// 收到消息
        /// </summary>
        public event MessageEventHandler MessageReceived;

        /// <summary>
        /// 管道名称
        /// </summary>
        public string PipeName { get; private set; }

        public NamedPipeStreamServer(string pipeName)
        {
            PipeName = pipeName;
            // 管道在构造时即已建立，客户端随即可以连接
            var pipe = CreatePipe();
            Task.Run(() => Listen(pipe));
        }

        private NamedPipeServerStream CreatePipe()
        {
            return new NamedPipeServerStream(PipeName, PipeDirection.In, NamedPipeServerStream.MaxAllowedServerInstances,
                PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
        }

        /// <summary>
        /// 在线程池上等待客户端连接，每个连接由 ReadMessages 异步读取
        /// </summary>
        private async Task Listen(NamedPipeServerStream pipe)
        {
            while (true)
            {
                try
                {
                    await pipe.WaitForConnectionAsync().ConfigureAwait(false);
                }
                catch (Exception)
                {
                    pipe.Dispose();
                    return;
                }
                ReadMessages(pipe);
                pipe = CreatePipe();
            }
        }

        private async Task ReadMessages(PipeStream pipe)
        {
            using (pipe)
            {
                try
                {
                    var header = new byte[4];
                    while (await ReadFully(pipe, header).ConfigureAwait(false))
                    {
                        var message = new byte[BitConverter.ToInt32(header, 0)];
                        if (!await ReadFully(pipe, message).ConfigureAwait(false))
                        {
                            break;
                        }
                        var handler = MessageReceived;
                        if (handler != null)
                        {
                            handler(this, new MessageEventArgs(message));
                        }
                    }
                }
                catch (IOException)
                {
                    // 客户端断开
                }
            }
        }

        /// <summary>
        /// 读满缓冲区；连接在读完前关闭时返回 false
        /// </summary>
        private static async Task<bool> ReadFully(Stream stream, byte[] buffer)
        {
            int read = 0;
            while (read < buffer.Length)
            {
                int n = await stream.ReadAsync(buffer, read, buffer.Length - read).ConfigureAwait(false);
                if (n == 0)
                {
                    return false;
                }
                read += n;
            }
            return true;
        }
    }
}
