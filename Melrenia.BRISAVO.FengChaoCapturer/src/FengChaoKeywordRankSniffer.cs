using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Melrenia.BRISAVO.FengChaoCapturer.RequestData;
using Melrenia.BRISAVO.FengChaoCapturer.ResponseData;
using SEM.PSO.QueryKeyword.ResponseData;
using SEM.Sniffer;

namespace Melrenia.BRISAVO.FengChaoCapturer
{
    /// <summary>
    /// Finds a keyword's ads on the result page through the FengChao console's rank preview, with
    /// the login cookies of the keyword's account. Regions are sent as the FengChao codes of the
    /// region file (see FengChaoHelper); a region the file lacks is sent as its ID.
    /// </summary>
    public class FengChaoKeywordRankSniffer
    {
        private readonly Dictionary<long, string[]> regions;
        private readonly Dictionary<string, string> rankKeyWordConfigDictionary;

        public FengChaoKeywordRankSniffer(string regionFile, Dictionary<string, string> rankKeyWordConfigDictionary)
        {
            this.regions = FengChaoHelper.ReadRegionFile(regionFile);
            this.rankKeyWordConfigDictionary = rankKeyWordConfigDictionary;
        }

        /// <summary>
        /// The cookies (and account) each search is made with.
        /// </summary>
        public FengChaoLoginCookie LoginCookies { get; set; }

        /// <summary>
        /// When true, the result page of each search is saved at GetSnapPath(SnapType.Rank, ...).
        /// </summary>
        public bool SaveSnapshot { get; set; }

        /// <summary>
        /// Searches the keyword and returns its ads ranked top first, then left, then right.
        /// </summary>
        public SnifKeywordResponseState SnifKeyword(string keywordName, long seKeywordID, long regionalID, int device, int baiduhui)
        {
            string[] region;
            string area = regions.TryGetValue(regionalID, out region) && region.Length > 2 ? region[2] : regionalID.ToString();
            RankRequestData requestData = new RankRequestData(keywordName, area, device, baiduhui, LoginCookies.SEAccountID, LoginCookies.CookieCollection, rankKeyWordConfigDictionary);
            FengChaoRankResponseParams reply = new FengChaoDataCapturer<RankRequestData>().GetData<FengChaoRankResponseData>(requestData, "rank").Params;
            if (reply == null || reply.data == null)
            {
                throw new InvalidOperationException(string.Format("FengChao rank preview of \"{0}\" failed: {1}", keywordName, reply == null ? null : reply.error));
            }

            Encoding encoding = Encoding.UTF8;
            if (!string.IsNullOrEmpty(reply.data.charset))
            {
                try { encoding = Encoding.GetEncoding(reply.data.charset); }
                catch (ArgumentException) { }
            }
            IEnumerable<rankad> ads = reply.data.ads ?? new rankad[0];
            List<RankInfo> ranks = ads.Select(u => new RankInfo { RankType = GetRankType(u.area), DisplayUrl = u.showurl ?? string.Empty })
                .OrderBy(u => u.RankType).ToList();
            for (int i = 0; i < ranks.Count; i++)
            {
                ranks[i].Rank = i + 1;
            }

            if (SaveSnapshot && reply.data.html != null)
            {
                string path = GetSnapPath(SnapType.Rank, keywordName, seKeywordID);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, reply.data.html, encoding);
            }
            return new SnifKeywordResponseState { Ranks = ranks, Html = reply.data.html, Encoding = encoding };
        }

        /// <summary>
        /// Snap\&lt;type&gt;\&lt;keyword id&gt;_&lt;keyword&gt;.html in the program folder.
        /// </summary>
        public string GetSnapPath(SnapType snapType, string keywordName, long seKeywordID)
        {
            string name = string.Concat(string.Format("{0}_{1}", seKeywordID, keywordName).Split(Path.GetInvalidFileNameChars()));
            return Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Snap"), Path.Combine(snapType.ToString(), name + ".html"));
        }

        private static RankType GetRankType(string area)
        {
            switch ((area ?? string.Empty).ToLowerInvariant())
            {
                case "top":
                    return RankType.LeftTopRank;
                case "right":
                    return RankType.RightRank;
                default:
                    return RankType.LeftRank;
            }
        }
    }
}
