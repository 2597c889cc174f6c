using Melrenia.SEMAPI.Baidu.Common;
using System;

namespace Melrenia.SEMAPI.Baidu.Model
{
    /// <summary>
    /// A campaign as the campaign service sends and takes it.
    /// </summary>
    [BaiduCH(Type = "campaignTypes", Field = "campaignFields", Ids = "campaignIds")]
    public class CampaignModel
    {
        [BaiduVersion]
        public long? campaignId { get; set; }

        public bool? campaignIdSpecified { get; set; }

        [BaiduVersion]
        public string campaignName { get; set; }

        [BaiduVersion]
        public double? budget { get; set; }

        public bool? budgetSpecified { get; set; }

        [BaiduVersion]
        public int[] regionTarget { get; set; }

        [BaiduVersion]
        public string[] excludeIp { get; set; }

        [BaiduVersion]
        public string[] negativeWords { get; set; }

        [BaiduVersion]
        public string[] exactNegativeWords { get; set; }

        [BaiduVersion]
        public ScheduleType[] schedule { get; set; }

        [BaiduVersion(new BaiduOperation[] { BaiduOperation.select })]
        public OfflineTimeType[] budgetOfflineTime { get; set; }

        [BaiduVersion]
        public int? showProb { get; set; }

        public bool? showProbSpecified { get; set; }

        [BaiduVersion]
        public int? device { get; set; }

        public bool? deviceSpecified { get; set; }

        [BaiduVersion]
        public double? priceRatio { get; set; }

        public bool? priceRatioSpecified { get; set; }

        [BaiduVersion]
        public bool? pause { get; set; }

        public bool? pauseSpecified { get; set; }

        [BaiduVersion(new BaiduOperation[] { BaiduOperation.select })]
        public int? status { get; set; }

        public bool? statusSpecified { get; set; }

        [BaiduVersion]
        public bool? isDynamicCreative { get; set; }

        public bool? isDynamicCreativeSpecified { get; set; }

        [BaiduVersion]
        public int? campaignType { get; set; }

        public bool? campaignTypeSpecified { get; set; }
    }

    /// <summary>
    /// When a budget ran out (time) and of which kind it was (flag).
    /// </summary>
    public class OfflineTimeType
    {
        public int? flag { get; set; }

        public DateTime? time { get; set; }
    }
}
