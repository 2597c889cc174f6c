using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Melrenia.BRISAVO.AsyncPipes.Message
{
    /// <summary>
    /// 管道消息的二进制序列化
    /// </summary>
    public static class MessageSerializers
    {
        public static byte[] SerializeMessage(PipeMessage message)
        {
            using (var stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, message);
                return stream.ToArray();
            }
        }

        public static PipeMessage DeserializeMessage(byte[] data)
        {
            using (var stream = new MemoryStream(data))
            {
                return (PipeMessage)new BinaryFormatter().Deserialize(stream);
            }
        }
    }
}
