using System;

namespace Melrenia.BRISAVO.AsyncPipes.Message
{
    public interface IErrorMessage
    {
        string ErrorInfo { get; }
    }

    /// <summary>
    /// 错误消息
    /// </summary>
    [Serializable]
    public class ErrorMsg : PipeMessage, IErrorMessage
    {
        public ErrorMsg(string pipeName)
            : base(pipeName)
        {
        }

        public string ErrorInfo { get; set; }
    }
}
