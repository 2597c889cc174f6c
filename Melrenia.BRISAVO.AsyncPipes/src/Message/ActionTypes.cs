namespace Melrenia.BRISAVO.AsyncPipes.Message
{
    /// <summary>
    /// 客户端发给调价服务的操作
    /// </summary>
    public enum ActionTypes
    {
        关键词预先锁定,
        取消关键词预先锁定,
        /// <summary>
        /// 中止锁定（参数为关键词搜索引擎ID数组）
        /// </summary>
        AbortLock,
    }
}
