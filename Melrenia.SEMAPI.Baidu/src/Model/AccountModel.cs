/*
 * Account data model: nullable values, most of them paired with a nullable *Specified flag, plus
 * arrays that have no flag. Every value property carries the default BaiduVersion tag, which
 * covers select, insert and update, while the flags and opt have no tag at all.
 */
using Melrenia.SEMAPI.Baidu.Common;
using System;

namespace Melrenia.SEMAPI.Baidu.Model
{
    /// <summary>
    /// Only Type and Field are set, so Ids, IdType and Temp stay null, unlike the attribute on
    /// KeywordModel.
    /// </summary>
    [BaiduCHAttribute(Type="accountInfo",Field="accountFields")]
    public class AccountModel
    {
        [BaiduVersion]
        public long? userId { get; set; }
        public bool? useridSpecified { get; set; }
        [BaiduVersion]
        public double? balance { get; set; }
        public bool? balanceSpecified { get; set; }
        [BaiduVersion]
        public double? cost { get; set; }
        public bool? costSpecified { get; set; }
        [BaiduVersion]
        public double? payment { get; set; }
        public bool? paymentSpecified { get; set; }
        [BaiduVersion]
        public int? budgetType { get; set; }
        public bool? budgetTypeSpecified { get; set; }
        [BaiduVersion]
        public double? budget { get; set; }
        public bool? budgetSpecified { get; set; }
        [BaiduVersion]
        public int[] regionTarget { get; set; }
        [BaiduVersion]
        public string[] excludeIp { get; set; }
        [BaiduVersion]
        public string[] openDomains { get; set; }
        [BaiduVersion]
        public string regDomain { get; set; }
        [BaiduVersion]
        public OfflineTimeType[] budgetOfflineTime { get; set; }
        [BaiduVersion]
        public double[] weeklyBudget { get; set; }
        [BaiduVersion]
        public int? userStat { get; set; }
        public bool? userStatSpecified { get; set; }
        [BaiduVersion]
        public bool? isDynamicCreative { get; set; }
        public bool? isDynamicCreativeSpecified { get; set; }
        [BaiduVersion]
        public string dynamicCreativeParam { get; set; }

        /// <summary>
        /// Has no BaiduVersion tag, so it sits outside the set of tagged properties.
        /// </summary>
        public OptType opt { get; set; }
    }
}
