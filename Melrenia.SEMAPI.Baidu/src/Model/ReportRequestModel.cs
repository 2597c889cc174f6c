using Melrenia.SEMAPI.Baidu.Common;
using System;

namespace Melrenia.SEMAPI.Baidu.Model
{
    /// <summary>
    /// Request of a professional (file) report: which data, of which report type and level, per
    /// which time unit and device, for which dates.
    /// </summary>
    [BaiduCH(Type = "reportRequestType")]
    public class ReportRequestModel
    {
        [BaiduVersion]
        public string[] performanceData { get; set; }

        [BaiduVersion]
        public DateTime? startDate { get; set; }

        [BaiduVersion]
        public DateTime? endDate { get; set; }

        [BaiduVersion]
        public bool? idOnly { get; set; }

        [BaiduVersion]
        public int? levelOfDetails { get; set; }

        public bool levelOfDetailsSpecified { get; set; }

        [BaiduVersion]
        public int? reportType { get; set; }

        [BaiduVersion]
        public int? unitOfTime { get; set; }

        [BaiduVersion]
        public int? device { get; set; }

        public bool deviceSpecified { get; set; }
    }

    /// <summary>
    /// Request of real-time report data.
    /// </summary>
    [BaiduCH(Type = "realTimeRequestType")]
    public class RealTimeRequestModel
    {
        [BaiduVersion]
        public string[] performanceData { get; set; }

        [BaiduVersion]
        public DateTime? startDate { get; set; }

        [BaiduVersion]
        public DateTime? endDate { get; set; }

        [BaiduVersion]
        public int? levelOfDetails { get; set; }

        public bool levelOfDetailsSpecified { get; set; }

        [BaiduVersion]
        public int? reportType { get; set; }

        [BaiduVersion]
        public long[] statIds { get; set; }

        [BaiduVersion]
        public AttributeType[] attributes { get; set; }

        [BaiduVersion]
        public int? statRange { get; set; }

        public bool statRangeSpecified { get; set; }

        [BaiduVersion]
        public int? device { get; set; }

        public bool deviceSpecified { get; set; }

        [BaiduVersion]
        public int? unitOfTime { get; set; }

        public bool unitOfTimeSpecified { get; set; }

        [BaiduVersion]
        public int? number { get; set; }

        public bool numberSpecified { get; set; }

        [BaiduVersion]
        public bool? order { get; set; }

        public bool orderSpecified { get; set; }
    }

    /// <summary>
    /// One row of real-time report data: the object, its name path, the date and the values.
    /// </summary>
    public class RealTimeResultModel
    {
        public long? ID { get; set; }

        public string[] name { get; set; }

        public string date { get; set; }

        public string[] KPIs { get; set; }
    }

    /// <summary>
    /// Request of real-time data per keyword and creative pair.
    /// </summary>
    [BaiduCH(Type = "realTimePairRequestType")]
    public class RealTimePairRequestModel
    {
        [BaiduVersion]
        public string[] performanceData { get; set; }

        [BaiduVersion]
        public DateTime? startDate { get; set; }

        [BaiduVersion]
        public DateTime? endDate { get; set; }

        [BaiduVersion]
        public int? levelOfDetails { get; set; }

        [BaiduVersion]
        public int? reportType { get; set; }

        [BaiduVersion]
        public int? unitOfTime { get; set; }

        [BaiduVersion]
        public int? number { get; set; }

        [BaiduVersion]
        public int? device { get; set; }
    }
}
