/*
 * Holds one result keyed by optional keyword and creative ids, with a date string and string
 * arrays of pair info and KPIs.
 */
using Melrenia.SEMAPI.Baidu.Common;
using Melrenia.SEMAPI.Baidu.Model;

namespace Melrenia.SEMAPI.Baidu.Model
{
    public class RealTimePairResultModel
    {
        public long? keywordId { get; set; }

        public long? creativeId { get; set; }

        public string[] pairInfo { get; set; }

        public string date { get; set; }

        public string[] KPIs { get; set; }
    }
}
