/*
 * Holds the parameters of a real-time query request as a model with plain settable properties,
 * plus a small key-to-integers attribute type. Each property carries a BaiduVersion attribute and
 * the class carries a BaiduCH attribute.
 */
using Melrenia.SEMAPI.Baidu.Common;
using System;

namespace Melrenia.SEMAPI.Baidu.Model
{
    /// <summary>
    /// Every property is a nullable value type, an array or a class, so each one can be left null
    /// rather than defaulting to zero or an empty value.
    /// </summary>
    [BaiduCH(Type = "realTimeQueryRequestType")]
    public class RealTimeQueryRequestModel
    {
        /// <summary>
        /// 等级，如：展现量|点击量
        /// </summary>
        [BaiduVersion]
        public string[] performanceData { set; get; }
        /// <summary>
        /// 开始日期
        /// </summary>
        [BaiduVersion]
        public DateTime? startDate { get; set; }
        /// <summary>
        /// 结束日期
        /// </summary>
        [BaiduVersion]
        public DateTime? endDate { get; set; }
        /// <summary>
        /// 解析度
        /// </summary>
        [BaiduVersion]
        public int? levelOfDetails { get; set; }
        /// <summary>
        /// 附加信息
        /// </summary>
        [BaiduVersion]
        public AttributeType attributes { get; set; }

        /// <summary>
        /// This and the other integer codes below have no range checks here, so any int value is
        /// accepted.
        /// </summary>
        [BaiduVersion]
        public int? reportType { get; set; }
        /// <summary>
        /// 账户／计划／单元／关键词／创意ID
        /// </summary>
        [BaiduVersion]
        public long[] statIds { get; set; }
        /// <summary>
        /// 统计的范围(1：账户 2：推广计划 3：推广组 4：关键词)
        /// </summary>
        [BaiduVersion]
        public int? statRange { get; set; }
        ///<summary>
        ///1:今日，2:昨日，3:近7日，4:近30日
        /// </summary>
        [BaiduVersion]
        public int? unitOfTime { get; set; }
        [BaiduVersion]
        public int? number { get; set; }
        [BaiduVersion]
        public int? device { get; set; }
    }

    /// <summary>
    /// Pairs one string key with an array of integer values, and is the type of the attributes
    /// property above.
    /// </summary>
    public class AttributeType
    {
        public String key { set; get; }
        public int[] value { set; get; }
    }
}
