using Melrenia.SEMAPI.Baidu.Common;

namespace Melrenia.SEMAPI.Baidu.Model
{
    /// <summary>
    /// A creative as the creative service sends and takes it.
    /// </summary>
    [BaiduCH(Type = "creativeTypes", Field = "creativeFields", Ids = "ids", IdType = "idType", Temp = "getTemp")]
    public class CreativeModel
    {
        [BaiduVersion]
        public long? creativeId { get; set; }

        public bool? creativeIdSpecified { get; set; }

        [BaiduVersion]
        public long? adgroupId { get; set; }

        public bool? adgroupIdSpecified { get; set; }

        [BaiduVersion(new BaiduOperation[] { BaiduOperation.select })]
        public long? campaignId { get; set; }

        [BaiduVersion]
        public string title { get; set; }

        [BaiduVersion]
        public string description1 { get; set; }

        [BaiduVersion]
        public string description2 { get; set; }

        [BaiduVersion]
        public string pcDestinationUrl { get; set; }

        [BaiduVersion]
        public string pcDisplayUrl { get; set; }

        [BaiduVersion]
        public string mobileDestinationUrl { get; set; }

        [BaiduVersion]
        public string mobileDisplayUrl { get; set; }

        [BaiduVersion]
        public bool? pause { get; set; }

        public bool? pauseSpecified { get; set; }

        [BaiduVersion(new BaiduOperation[] { BaiduOperation.select })]
        public int? status { get; set; }

        [BaiduVersion]
        public int? devicePreference { get; set; }
    }

    /// <summary>
    /// The creatives of one ad group.
    /// </summary>
    public class GroupCreative
    {
        public long? adgroupId { get; set; }

        public CreativeModel[] creativeTypes { get; set; }
    }

    /// <summary>
    /// The creative ids of one ad group.
    /// </summary>
    public class GroupCreativeId
    {
        public long? adgroupId { get; set; }

        public long[] creativeIds { get; set; }
    }

    /// <summary>
    /// Which creatives a query returns: those in use, or those the account has locked (temp).
    /// </summary>
    public static class Creative_idTypes
    {
        public const int Unlocked = 0;

        public const int Locked = 1;
    }

    /// <summary>
    /// Which keywords a query returns; Zip asks for their status only.
    /// </summary>
    public static class Keyword_idTypes
    {
        public const int Included_Unlocked = 0;

        public const int Included_Locked = 1;

        public const int Zip = 11;
    }
}
