using System.Collections.Generic;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.ClientRankingLock.Model;

namespace Melrenia.BRISAVO.ClientRankingLock.Business
{
    /// <summary>
    /// Reads the ranking lock's data through the client's entity context (MelreNia_Client.MN).
    /// </summary>
    public class RankAutoDataBusiness : IRankAutoDataBusiness
    {
        public Setting GetSetting()
        {
            Setting setting = new Setting();
            using (MelreNia_ClientEntities context = MelreNia_ClientEntities.GetEntityUseLocalDataSource())
            {
                foreach (LockKeywordSetting item in context.LockKeywordSettings.ToList())
                {
                    setting[item.SettingName] = item.SettingValue;
                }
            }
            return setting;
        }

        public IList<SnifKeyword> GetSnifKeywordsByKeywordID(long[] keywordIDs)
        {
            List<long?> ids = keywordIDs.Select(u => (long?)u).ToList();
            using (MelreNia_ClientEntities context = MelreNia_ClientEntities.GetEntityUseLocalDataSource())
            {
                var rows = (from l in context.LockKeyWordsInfoes
                            join k in context.Keywords on (long?)l.KeyWrodID equals k.SEKeywordID
                            where ids.Contains(k.SEKeywordID)
                            select new { Lock = l, Keyword = k, k.AdGroup, k.AdGroup.Campaign.Account }).ToList();
                return rows.Select(u =>
                {
                    SnifKeyword keyword = ToSnifKeyword(u.Keyword, u.AdGroup, u.Account);
                    keyword.RegionalID = u.Lock.RegionalID ?? 0;
                    keyword.Device = u.Lock.Device;
                    keyword.LeftHighRanking = u.Lock.LeftHighRanking;
                    keyword.LeftLowRanking = u.Lock.LeftLowRanking;
                    keyword.RightHighRanking = u.Lock.RightHighRanking;
                    keyword.RightLowRanking = u.Lock.RightLowRanking;
                    keyword.Maxprise = u.Lock.MaxPrice ?? 0;
                    if (!string.IsNullOrEmpty(u.Lock.URL))
                    {
                        keyword.Urls = new List<string> { u.Lock.URL };
                    }
                    return keyword;
                }).ToList();
            }
        }

        public IList<SnifKeyword> GetSnifKeywordsByID(long[] keywordIDs)
        {
            List<long?> ids = keywordIDs.Select(u => (long?)u).ToList();
            using (MelreNia_ClientEntities context = MelreNia_ClientEntities.GetEntityUseLocalDataSource())
            {
                var rows = (from k in context.Keywords
                            where ids.Contains(k.SEKeywordID)
                            select new { Keyword = k, k.AdGroup, k.AdGroup.Campaign.Account }).ToList();
                return rows.Select(u => ToSnifKeyword(u.Keyword, u.AdGroup, u.Account)).ToList();
            }
        }

        /// <summary>
        /// Urls stay null, so the rank check reads the display URLs of the ad group's creatives.
        /// </summary>
        private static SnifKeyword ToSnifKeyword(Keyword keyword, AdGroup adGroup, Account account)
        {
            return new SnifKeyword()
            {
                AccountName = account.AccountName,
                Password = account.Password,
                SEAccountID = account.SEAccountID ?? 0,
                SEAdgroupID = adGroup.SEAdGroupID ?? 0,
                SEKeywordID = keyword.SEKeywordID ?? 0,
                KeywordName = keyword.KeywordName,
                Quality = keyword.Quality,
                PriceAdjustState = new PriceAdjustState() { CurrentPrice = (float)keyword.Price }
            };
        }
    }
}
