using System.Collections.Generic;

namespace Melrenia.BRISAVO.ClientRankingLock.Model
{
    /// <summary>
    /// 待探测的锁定关键词：账户、目标排名、出价上下限及本轮的调价状态
    /// (members as SnifStateExtend and the ranking-lock engine read them).
    /// </summary>
    public class SnifKeyword
    {
        /// <summary>
        /// 账户名称
        /// </summary>
        public string AccountName { get; set; }
        /// <summary>
        /// 账户密码
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// 账户搜索引擎ID
        /// </summary>
        public long SEAccountID { get; set; }
        /// <summary>
        /// 推广组搜索引擎ID
        /// </summary>
        public long SEAdgroupID { get; set; }
        /// <summary>
        /// 关键词搜索引擎ID
        /// </summary>
        public long SEKeywordID { get; set; }
        /// <summary>
        /// 关键词名称
        /// </summary>
        public string KeywordName { get; set; }
        /// <summary>
        /// 地域ID
        /// </summary>
        public long RegionalID { get; set; }
        /// <summary>
        /// 设备：0 计算机，1 移动
        /// </summary>
        public int Device { get; set; }
        public int Baiduhui { get; set; }
        /// <summary>
        /// 创意显示URL
        /// </summary>
        public List<string> Urls { get; set; }
        /// <summary>
        /// 当前排名
        /// </summary>
        public int CurrentRank { get; set; }
        /// <summary>
        /// 目标排名
        /// </summary>
        public int TargetRanking { get; set; }
        /// <summary>
        /// 左侧推广位数
        /// </summary>
        public int LeftRankNum { get; set; }
        /// <summary>
        /// 右侧推广位数
        /// </summary>
        public int RightRankNum { get; set; }
        public int LeftHighRanking { get; set; }
        public int LeftLowRanking { get; set; }
        public int RightHighRanking { get; set; }
        public int RightLowRanking { get; set; }
        /// <summary>
        /// 最高出价
        /// </summary>
        public double Maxprise { get; set; }
        /// <summary>
        /// 原始出价
        /// </summary>
        public float? OriginalPrice { get; set; }
        public float AverageAdjustMaxPrice { get; set; }
        public float AverageAdjustMinPrice { get; set; }
        /// <summary>
        /// 质量度
        /// </summary>
        public int Quality { get; set; }
        /// <summary>
        /// 对手排名区间
        /// </summary>
        public int? LowInterval { get; set; }
        /// <summary>
        /// 运行标记（见 SnifKeywordflagConstant）
        /// </summary>
        public int flag { get; set; }
        /// <summary>
        /// 加减价状态
        /// </summary>
        public PriceAdjustState PriceAdjustState { get; set; }
        public string PreviousUrl { get; set; }
        public string NextUrl { get; set; }
    }
}
