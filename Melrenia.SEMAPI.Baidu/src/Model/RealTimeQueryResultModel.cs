namespace Melrenia.SEMAPI.Baidu.Model
{
    /// <summary>
    /// 实时关键词报告返回结果
    /// </summary>
    public class RealTimeQueryResultModel
    {
        /// <summary>
        /// The search text for this row. keywordId and creativeId are nullable, so a row with no
        /// matching keyword or creative keeps null rather than 0. KPIs holds metric values as
        /// strings.
        /// </summary>
        public string query { get; set; }

        /// <summary>
        /// 关键词id
        /// </summary>
        public long? keywordId { get; set; }

        /// <summary>
        /// 创意id
        /// </summary>
        public long? creativeId { get; set; }

        /// <summary>
        /// 搜索词
        /// </summary>
        public string[] queryInfo { get; set; }

        /// <summary>
        /// 搜索日期
        /// </summary>
        public string Date { get; set; }

        /// <summary>
        /// 指标数据
        /// </summary>
        public string[] KPIs { get; set; }
    }
}
