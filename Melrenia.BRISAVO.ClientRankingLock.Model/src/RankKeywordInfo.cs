namespace Melrenia.BRISAVO.ClientRankingLock.Model
{
      /// <summary>
      /// 排名信息
      /// </summary>
    public class RankKeyWordInfo
    {
        /// <summary>
        /// 账户搜索引擎ID
        /// </summary>
        public long AccountID;
        /// <summary>
        /// 关键词搜索引擎ID
        /// </summary>
        public long KeyWordID;
        /// <summary>
        /// 关键词名称
        /// </summary>
        public string KeyWordName;
        /// <summary>
        /// 是否被锁住
        /// </summary>
        public bool Flag;//是否被锁住
    }
}
