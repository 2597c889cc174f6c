using System;

namespace Melrenia.BRISAVO.Client.AutoUpdater.Common
{
    /// <summary>
    /// 获取文件大小事件参数: the size of the file to download, in bytes, when the server gave it.
    /// </summary>
    public class GetFileSizeArgs : EventArgs
    {
        public bool IsSuccess { get; private set; }

        public long FileSize { get; private set; }

        public GetFileSizeArgs(bool isSuccess, long fileSize)
        {
            IsSuccess = isSuccess;
            FileSize = fileSize;
        }
    }
}
