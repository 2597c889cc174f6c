using System;

namespace Melrenia.BRISAVO.Client.AutoUpdater.Common
{
    /// <summary>
    /// 完成事件参数: whether a download, unzip, update or clean-up ran to its end, the exception
    /// that stopped it, and how long it took.
    /// </summary>
    public class FinishedArgs : EventArgs
    {
        public bool IsSuccess { get; private set; }

        public Exception Error { get; private set; }

        public TimeSpan Span { get; private set; }

        public FinishedArgs(bool isSuccess, Exception error, TimeSpan span)
        {
            IsSuccess = isSuccess;
            Error = error;
            Span = span;
        }
    }
}
