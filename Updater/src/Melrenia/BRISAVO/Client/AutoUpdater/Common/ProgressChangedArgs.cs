using System;

namespace Melrenia.BRISAVO.Client.AutoUpdater.Common
{
    /// <summary>
    /// 下载进度事件参数: the bytes received so far and the average rate, in KB/s.
    /// </summary>
    public class ProgressChangedArgs : EventArgs
    {
        public long TransferLength { get; private set; }

        public long Rate { get; private set; }

        public ProgressChangedArgs(long transferLength, long rate)
        {
            TransferLength = transferLength;
            Rate = rate;
        }
    }
}
