using System;

namespace Melrenia.BRISAVO.AsyncPipes.Message
{
    /// <summary>
    /// 锁定日志：一个关键词一次探测/调价的结果
    /// </summary>
    [Serializable]
    public class LockLog
    {
        /// <summary>
        /// 日志ID
        /// </summary>
        public long ID { get; set; }

        public NotifyState State { get; set; }

        public string Info { get; set; }

        public DateTime UpdateTime { get; set; }

        /// <summary>
        /// 1 带原始出价和质量度，2 只带提示信息
        /// </summary>
        public int Flag { get; set; }

        public int CurrentRanking { get; set; }

        /// <summary>
        /// 左侧推广位数
        /// </summary>
        public int LeftRankNum { get; set; }

        /// <summary>
        /// 右侧推广位数
        /// </summary>
        public int RightRankNum { get; set; }

        public float OriginalPrice { get; set; }

        public float CurrentPrice { get; set; }

        public float NewPrice { get; set; }

        /// <summary>
        /// 计算机质量度
        /// </summary>
        public int? PCQuality { get; set; }

        /// <summary>
        /// 移动质量度
        /// </summary>
        public int? MQuality { get; set; }

        public string PreviousUrl { get; set; }

        public string NextUrl { get; set; }
    }
}
