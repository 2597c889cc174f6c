using System;
using System.Collections.Generic;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.DataModels.EntityExtend;

namespace Melrenia.BRISAVO.Client.WPF.Business
{
    /// <summary>
    /// Estimated ranking range of one keyword over a period.
    /// </summary>
    public class KeywordRankInterval
    {
        public long? SEKeywordID { get; set; }

        /// <summary>
        /// Best to worst average ranking in the period, e.g. "1.5-3.2"; empty when no report row
        /// holds a ranking.
        /// </summary>
        public string RankInterval { get; set; }
    }

    /// <summary>
    /// 关键词相关操作: reads and writes the local keywords. Every change is stored with the
    /// OperationStatus the caller gives, and goes to the search engine with the next upload.
    /// </summary>
    public class KeywordBusiness : BaseBusiness
    {
        /// <summary>
        /// Most keywords, deny keywords included, that an ad group may hold.
        /// </summary>
        public const int MaxKeywordsPerAdGroup = 5000;

        private int CountAdGroupWords(long adGroupID)
        {
            return GetKeywords().Count(k => k.AdGroupID == adGroupID && k.OperationStatus != MelreniaOperationStatus.Delete && k.OperationStatus != MelreniaOperationStatus.Syn)
                + GetDenyKeywords().Count(d => d.ParentID == adGroupID && d.OperationStatus != MelreniaOperationStatus.Delete && d.OperationStatus != MelreniaOperationStatus.Syn);
        }

        /// <summary>
        /// [0]: another keyword of the ad group has this name; [1]: the ad group is full.
        /// </summary>
        public List<bool> GetKeywordValidateDataByAdGroupID(string keywordName, long keywordID, long adGroupID, int searchEngineID)
        {
            try
            {
                bool nameExists = GetKeywords().Any(k => k.AdGroupID == adGroupID && k.KeywordID != keywordID
                    && k.KeywordName == keywordName && k.OperationStatus != MelreniaOperationStatus.Delete && k.OperationStatus != MelreniaOperationStatus.Syn);
                bool full = CountAdGroupWords(adGroupID) >= MaxKeywordsPerAdGroup;
                return new List<bool> { nameExists, full };
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("验证关键词时出错", ex));
                throw new Exception("验证关键词时出错", ex);
            }
        }

        /// <summary>
        /// One flag per keyword, in the order given: true when another keyword of the same ad group
        /// already has its name.
        /// </summary>
        public List<bool> GetKeywordValidateData(List<Keyword> keywords)
        {
            List<bool> result = new List<bool>();
            foreach (Keyword keyword in keywords)
            {
                long adGroupID = keyword.AdGroupID;
                long keywordID = keyword.KeywordID;
                string name = keyword.KeywordName;
                result.Add(GetKeywords().Any(k => k.AdGroupID == adGroupID && k.KeywordID != keywordID
                    && k.KeywordName == name && k.OperationStatus != MelreniaOperationStatus.Delete && k.OperationStatus != MelreniaOperationStatus.Syn));
            }
            return result;
        }

        /// <summary>
        /// Words the ad group holds, deny keywords included, plus the count about to be added.
        /// </summary>
        public int GetKeywordGoogleValidate(long adGroupID, int addCount)
        {
            return CountAdGroupWords(adGroupID) + addCount;
        }

        public OperationResult AddKeywordModel(Keyword keyword)
        {
            return AddKeywordsModel(new List<Keyword> { keyword });
        }

        /// <summary>
        /// Adds the keywords as new rows (status 1), whatever ids they carry.
        /// </summary>
        public OperationResult AddKeywordsModel(List<Keyword> keywords)
        {
            try
            {
                foreach (Keyword keyword in keywords)
                {
                    Keyword newKeyword = new Keyword
                    {
                        AdGroupID = keyword.AdGroupID,
                        KeywordName = keyword.KeywordName,
                        Price = keyword.Price,
                        URL = keyword.URL,
                        MatchType = keyword.MatchType,
                        IsEnabled = keyword.IsEnabled,
                        IsCompetitive = keyword.IsCompetitive,
                        IsEmphasis = keyword.IsEmphasis,
                        Quality = keyword.Quality,
                        KeywordRanking = keyword.KeywordRanking,
                        KeywordState = keyword.KeywordState,
                        SearchEngineID = keyword.SearchEngineID,
                        CreatDateTime = DateTime.Now,
                        OperationStatus = MelreniaOperationStatus.Add
                    };
                    AddKeyword(newKeyword);
                }
                SaveChanges();
                return new OperationResult();
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("添加关键词时出错", ex));
                return new OperationResult("添加关键词时出错：" + ex.Message);
            }
        }

        /// <summary>
        /// Writes the edited values of each keyword over its stored row.
        /// </summary>
        public OperationResult UpdateKeyWord(List<Keyword> keywords)
        {
            try
            {
                foreach (Keyword keyword in keywords)
                {
                    long id = keyword.KeywordID;
                    Keyword stored = GetKeywords().FirstOrDefault(k => k.KeywordID == id);
                    if (stored == null)
                    {
                        continue;
                    }
                    stored.KeywordName = keyword.KeywordName;
                    stored.Price = keyword.Price;
                    stored.URL = keyword.URL;
                    stored.MatchType = keyword.MatchType;
                    stored.IsEnabled = keyword.IsEnabled;
                    stored.OperationStatus = keyword.OperationStatus;
                    stored.UpdateTime = DateTime.Now;
                }
                SaveChanges();
                return new OperationResult();
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("修改关键词时出错", ex));
                return new OperationResult("修改关键词时出错：" + ex.Message);
            }
        }

        public OperationResult BatchUpdateKeyword(List<Keyword> keywords)
        {
            return UpdateKeyWord(keywords);
        }

        /// <summary>
        /// Sets one property (KeywordName, IsEnabled, Price, MatchType or URL) of a keyword.
        /// </summary>
        public OperationResult ModifyKeywordProperty(long keywordID, string propertyName, object value, int operationStatus)
        {
            try
            {
                Keyword keyword = GetKeywords().FirstOrDefault(k => k.KeywordID == keywordID);
                if (keyword == null)
                {
                    return new OperationResult("关键词不存在");
                }
                var property = typeof(Keyword).GetProperty(propertyName);
                if (property == null)
                {
                    return new OperationResult("关键词没有属性" + propertyName);
                }
                property.SetValue(keyword, Convert.ChangeType(value, property.PropertyType), null);
                keyword.OperationStatus = operationStatus;
                keyword.UpdateTime = DateTime.Now;
                SaveChanges();
                return new OperationResult();
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("修改关键词时出错", ex));
                return new OperationResult("修改关键词时出错：" + ex.Message);
            }
        }

        /// <summary>
        /// Sets the price that an optimisation suggestion gave; the keyword is then marked changed.
        /// </summary>
        public OperationResult UpdateKeywordFromKPI(long keywordID, double price)
        {
            return ModifyKeywordProperty(keywordID, "Price", price, MelreniaOperationStatus.Update);
        }

        public List<Keyword> GetKeywordBySEKeywordID(List<long?> seKeywordIDs)
        {
            return GetKeywords().Where(k => seKeywordIDs.Contains(k.SEKeywordID)).ToList();
        }

        /// <summary>
        /// The keywords of the ad groups, to check a batch against.
        /// </summary>
        public List<Keyword> BatchInputKeyword(List<long> adGroupIDs)
        {
            return GetKeywords().Where(k => adGroupIDs.Contains(k.AdGroupID) && k.OperationStatus != MelreniaOperationStatus.Syn).ToList();
        }

        /// <summary>
        /// Adds the first list and writes the second over the stored keywords.
        /// </summary>
        public OperationResult BatchOperateKeyword(List<Keyword> addList, List<Keyword> updateList)
        {
            OperationResult result = AddKeywordsModel(addList ?? new List<Keyword>());
            if (!result.IfOk)
            {
                return result;
            }
            return UpdateKeyWord(updateList ?? new List<Keyword>());
        }

        /// <summary>
        /// Share of one-, two- and three-star keywords of an account.
        /// </summary>
        public KeywordQualityRate GetQualityRate(long accountID)
        {
            List<int> qualities = (from k in GetKeywords()
                                   join g in GetAdGroups() on k.AdGroupID equals g.ParentID
                                   join c in GetCampaigns() on g.CampaignID equals c.ParentID
                                   where c.AccountID == accountID && k.OperationStatus != MelreniaOperationStatus.Syn
                                   select k.Quality).ToList();
            KeywordQualityRate rate = new KeywordQualityRate { TotalCount = qualities.Count };
            if (qualities.Count > 0)
            {
                rate.OnePercent = qualities.Count(q => q == 1) * 100.0 / qualities.Count;
                rate.TwoPercent = qualities.Count(q => q == 2) * 100.0 / qualities.Count;
                rate.ThreePercent = qualities.Count(q => q == 3) * 100.0 / qualities.Count;
            }
            return rate;
        }

        /// <summary>
        /// Ranking range of each keyword in the downloaded keyword reports of the period.
        /// unitOfTime is the period's unit as the caller chose it; the range spans the whole period.
        /// </summary>
        public List<KeywordRankInterval> DownLoadKeywordReport(List<long> keywordIDs, DateTime startDate, DateTime endDate, int unitOfTime)
        {
            List<KeywordRankInterval> result = new List<KeywordRankInterval>();
            var seKeywordIDs = GetKeywords().Where(k => keywordIDs.Contains(k.KeywordID) && k.SEKeywordID.HasValue)
                .Select(k => k.SEKeywordID.Value).ToList();
            // Report rows are dated at midnight, so the period starts at the first day's start.
            DateTime firstDay = startDate.Date;
            foreach (long seKeywordID in seKeywordIDs)
            {
                long id = seKeywordID;
                List<double> rankings = _objectContext.SEMReportDataInfo
                    .Where(r => r.SEKeywordID == id && r.ScheduleDate >= firstDay && r.ScheduleDate <= endDate && r.AveRanking.HasValue)
                    .Select(r => r.AveRanking.Value).ToList();
                result.Add(new KeywordRankInterval
                {
                    SEKeywordID = id,
                    RankInterval = rankings.Count == 0 ? "" : rankings.Min().ToString("0.#") + "-" + rankings.Max().ToString("0.#")
                });
            }
            return result;
        }
    }
}
