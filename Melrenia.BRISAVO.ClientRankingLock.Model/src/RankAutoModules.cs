namespace Melrenia.BRISAVO.ClientRankingLock.Model
{
    /// <summary>
    /// Bidding state for one keyword: the rank last seen, the rank wanted, and the price limits for
    /// adjusting the bid. Prices are float, so values such as 0.1 are inexact; compare with a
    /// tolerance.
    /// </summary>
    public class RankAutoModules
     {
        /// <summary>
        /// 词库中关键词ID
        /// </summary>
        public long KeyWordID;
        /// <summary>
        /// 词库中关键词内容
        /// </summary>
        public string KeyWordName;
        /// <summary>
        /// 当前httpwatch排名地址
        /// </summary>
        public string Url;
        /// <summary>
        /// 结果集中的排名
        /// </summary>
        public long CurrentRank;
        /// <summary>
        /// 结果集中的排名
        /// </summary>
        public long TargetRank;
        /// <summary>
        /// 查询次数
        /// </summary>
        public int Counts;
        /// <summary>
        /// 设置的排名
        /// </summary>
        public long Ranks;
        /// <summary>
        /// 竞价结果价格
        /// </summary>
        public float ActPrice;
        /// <summary>
        /// 竞价封顶限价价格
        /// </summary>
        public float MaxPrice;
        /// <summary>
        /// 竞价波动范围设置
        /// </summary>
        public float PriceFluciuations;
        /// <summary>
        /// 0.当前jspindowid没有返回结果集
        /// 1.当前jspindowid返回了结果集
        /// </summary>
        public int flag;
    }
}
