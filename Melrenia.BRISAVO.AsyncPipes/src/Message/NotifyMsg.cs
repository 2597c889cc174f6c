using System;

namespace Melrenia.BRISAVO.AsyncPipes.Message
{
    public interface INotifyMessage
    {
        LockLog Log { get; }
    }

    /// <summary>
    /// 通知消息：携带一条锁定日志
    /// </summary>
    [Serializable]
    public class NotifyMsg : PipeMessage, INotifyMessage
    {
        public NotifyMsg(string pipeName, LockLog log)
            : base(pipeName)
        {
            Log = log;
        }

        public LockLog Log { get; private set; }
    }
}
