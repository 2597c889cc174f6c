using System;
using System.Collections.Generic;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Business.EqualityComparer;

namespace Melrenia.BRISAVO.Client.WPF.Business
{
    /// <summary>
    /// The rank-lock settings, locked keywords, their time periods and policies, as the client
    /// edits them; each edit of a locked keyword is written to its log.
    /// </summary>
    public partial class LockKeywordBusiness : BaseBusiness
    {
        /// <summary>
        /// A setting by name, or null when it was never stored.
        /// </summary>
        public LockKeywordSetting GetLockKeywordSetting(string settingName)
        {
            return _objectContext.LockKeywordSettings.FirstOrDefault(s => s.SettingName == settingName);
        }

        /// <summary>
        /// Stores the setting, adding it when it is new.
        /// </summary>
        public void UpdateLockKeywordSetting(string settingName, string settingValue)
        {
            LockKeywordSetting setting = GetLockKeywordSetting(settingName);
            if (setting == null)
            {
                setting = new LockKeywordSetting { SettingName = settingName };
                _objectContext.LockKeywordSettings.AddObject(setting);
            }
            setting.SettingValue = settingValue;
            SaveChanges();
        }

        /// <summary>
        /// Marks the walkthrough named by the flag as shown.
        /// </summary>
        public void SetNvgShow(string nvgFlag)
        {
            UpdateLockKeywordSetting(nvgFlag, "1");
        }

        public V_LockKeywordsInfo GetVLockKeyWordsInfoBySEKeywordID(long seKeywordID)
        {
            return _objectContext.V_LockKeywordsInfo.FirstOrDefault(v => v.SEKeywordID == seKeywordID);
        }

        /// <summary>
        /// The locked keywords of the accounts' campaigns; a tag other than empty keeps only the
        /// keywords marked with it.
        /// </summary>
        public List<V_LockKeywordsInfo> GetLockKeywordInfo(List<long> accountIDs, string tag)
        {
            List<long> campaignIDs = GetCampaigns().Where(c => accountIDs.Contains(c.AccountID)).Select(c => c.ParentID).ToList();
            IQueryable<V_LockKeywordsInfo> query = _objectContext.V_LockKeywordsInfo.Where(v => campaignIDs.Contains(v.CampaignID));
            if (!string.IsNullOrEmpty(tag))
            {
                query = query.Where(v => v.LockKeyWordTag == tag);
            }
            return query.ToList();
        }

        /// <summary>
        /// The tags the locked keywords carry, each once.
        /// </summary>
        public List<string> getTag()
        {
            return _objectContext.LockKeyWordsInfoes.Where(l => l.LockKeyWordTag != null && l.LockKeyWordTag != "")
                .Select(l => l.LockKeyWordTag).Distinct().ToList();
        }

        public IQueryable<LockKeywordsPolicy> GetLockKeywordsPolicys()
        {
            return _objectContext.LockKeywordsPolicies;
        }

        public List<MonitorKeywordInfo> getMonitorKeywordInfo(long seAccountID)
        {
            List<MonitorKeywordInfo> infos = _objectContext.MonitorKeywordInfoes.Where(m => m.SEAccountID == seAccountID).ToList();
            List<long?> ids = infos.Select(m => (long?)m.SEKeywordID).ToList();
            Dictionary<long, string> names = _objectContext.Keywords.Where(k => ids.Contains(k.SEKeywordID))
                .ToList().GroupBy(k => k.SEKeywordID.Value).ToDictionary(g => g.Key, g => g.First().KeywordName);
            infos.ForEach(m => m.KeywordName = names.ContainsKey(m.SEKeywordID) ? names[m.SEKeywordID] : null);
            return infos;
        }

        /// <summary>
        /// Makes the account's monitored keywords those of seKeywordIDs: the new ones are added and
        /// those no longer chosen removed.
        /// </summary>
        public void SaveMonitorKeywordInfo(long seAccountID, List<long> seKeywordIDs)
        {
            List<MonitorKeywordInfo> stored = _objectContext.MonitorKeywordInfoes.Where(m => m.SEAccountID == seAccountID).ToList();
            List<MonitorKeywordInfo> chosen = seKeywordIDs.Select(id => new MonitorKeywordInfo { SEAccountID = seAccountID, SEKeywordID = id }).ToList();
            MonitorKeywordCompare compare = new MonitorKeywordCompare();
            stored.Except(chosen, compare).ToList().ForEach(m => _objectContext.MonitorKeywordInfoes.DeleteObject(m));
            chosen.Except(stored, compare).ToList().ForEach(m => _objectContext.MonitorKeywordInfoes.AddObject(m));
            SaveChanges();
        }

        /// <summary>
        /// The regions a campaign targeting every region may be locked in: the top-level ones.
        /// </summary>
        public List<RegionDetail> GetAccountRegionalDetails()
        {
            return _objectContext.RegionDetails.Where(r => r.RegoinLevel == 1).ToList();
        }

        /// <summary>
        /// The regions the search engine (Baidu) names.
        /// </summary>
        public List<RegionDetail> GetBaiduRegionalDetails()
        {
            List<long> regionIDs = _objectContext.RegionSearchEngines.Where(r => r.SearchEngineID == (long)SearchEngineType.Baidu).Select(r => r.RegionID).ToList();
            return _objectContext.RegionDetails.Where(r => regionIDs.Contains(r.RegionID)).ToList();
        }

        private void AddLog(long seKeywordID, string logText)
        {
            _objectContext.LockKeyWordsLogs.AddObject(new LockKeyWordsLog { LockKeyWordID = seKeywordID, Info = logText, UpdateTime = DateTime.Now });
        }

        /// <summary>
        /// Changes a locked keyword: the columns set on info (0 included) are written over the
        /// stored row of info.KeyWrodID, and logText goes to its log.
        /// </summary>
        public OperationResult UpdateLockKeyword(LockKeyWordsInfo info, string logText)
        {
            try
            {
                long id = info.KeyWrodID;
                LockKeyWordsInfo stored = _objectContext.LockKeyWordsInfoes.FirstOrDefault(l => l.KeyWrodID == id);
                if (stored == null)
                {
                    return new OperationResult("锁定关键词不存在");
                }
                foreach (var property in typeof(LockKeyWordsInfo).GetProperties())
                {
                    if (property.Name == "KeyWrodID" || !property.CanWrite || property.GetIndexParameters().Length > 0
                        || !(property.PropertyType.IsValueType || property.PropertyType == typeof(string)))
                    {
                        continue;
                    }
                    if (info.IsSet(property.Name))
                    {
                        property.SetValue(stored, property.GetValue(info, null), null);
                    }
                }
                AddLog(id, logText);
                SaveChanges();
                return new OperationResult();
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("修改锁定关键词时出错", ex));
                return new OperationResult("修改锁定关键词时出错：" + ex.Message);
            }
        }

        /// <summary>
        /// Writes the edited settings of the locked keywords back to their rows.
        /// </summary>
        public void BatchUpdate(List<V_LockKeywordsInfo> infos)
        {
            foreach (V_LockKeywordsInfo info in infos)
            {
                long id = info.SEKeywordID;
                LockKeyWordsInfo stored = _objectContext.LockKeyWordsInfoes.FirstOrDefault(l => l.KeyWrodID == id);
                if (stored == null)
                {
                    continue;
                }
                stored.BiddingPolicy = info.BiddingPolicy;
                stored.Device = info.Device;
                stored.PriceSetPolicy = info.PriceSetPolicy;
                stored.RankingPolicy = info.RankingPolicy;
                stored.priority = info.priority;
                stored.LeftHighRanking = info.LeftHighRanking;
                stored.LeftLowRanking = info.LeftLowRanking;
                stored.RightHighRanking = info.RightHighRanking;
                stored.RightLowRanking = info.RightLowRanking;
                stored.LockKeyWordTag = info.LockKeyWordTag;
                stored.MaxPrice = info.MaxPrice;
                stored.MinPrice = info.MinPrice;
                stored.URL = info.URL;
            }
            SaveChanges();
        }

        public void AddLockKeywordsTimeInfo(List<LockKeywordsTimeInfo> timeInfos)
        {
            foreach (LockKeywordsTimeInfo timeInfo in timeInfos)
            {
                if (string.IsNullOrEmpty(timeInfo.LockKeywordsTimeInfoId))
                {
                    timeInfo.LockKeywordsTimeInfoId = Guid.NewGuid().ToString();
                }
                _objectContext.LockKeywordsTimeInfoes.AddObject(timeInfo);
            }
            SaveChanges();
        }

        /// <summary>
        /// Removes every time period of the keywords.
        /// </summary>
        public void DelLockKeywordsTimeInfo(List<long> seKeywordIDs)
        {
            foreach (LockKeywordsTimeInfo timeInfo in _objectContext.LockKeywordsTimeInfoes.Where(t => seKeywordIDs.Contains(t.SeKeywordId)).ToList())
            {
                _objectContext.LockKeywordsTimeInfoes.DeleteObject(timeInfo);
            }
            SaveChanges();
        }

        /// <summary>
        /// Writes the time period over its stored row (found by ID) and logs logText for its
        /// keyword.
        /// </summary>
        public OperationResult UpdateLockKeywordsTimeInfo(LockKeywordsTimeInfo timeInfo, string logText)
        {
            try
            {
                long id = timeInfo.ID;
                // The stored row is loaded first, so that the values can be applied over it.
                if (_objectContext.LockKeywordsTimeInfoes.FirstOrDefault(t => t.ID == id) == null)
                {
                    return new OperationResult("时段信息不存在");
                }
                _objectContext.LockKeywordsTimeInfoes.ApplyCurrentValues(timeInfo);
                AddLog(timeInfo.SeKeywordId, logText);
                SaveChanges();
                return new OperationResult();
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("修改锁定时段时出错", ex));
                return new OperationResult("修改锁定时段时出错：" + ex.Message);
            }
        }
    }
}
