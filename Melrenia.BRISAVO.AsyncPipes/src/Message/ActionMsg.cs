using System;

namespace Melrenia.BRISAVO.AsyncPipes.Message
{
    /// <summary>
    /// 操作消息：操作类型及其参数（如关键词ID数组）
    /// </summary>
    [Serializable]
    public class ActionMsg : PipeMessage
    {
        public ActionMsg(string pipeName)
            : base(pipeName)
        {
        }

        public ActionTypes ActionType { get; set; }

        /// <summary>
        /// 操作参数，须可序列化
        /// </summary>
        public object Parameters { get; set; }
    }
}
