using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.SEMAPI;
using Melrenia.SEMAPI.Baidu;
using Melrenia.SEMAPI.Baidu.Model;

namespace Melrenia.BRISAVO.Client.WPF.Business
{
    public partial class DataUploadDownloadBusiness : BaseBusiness
    {
        /// <summary>
        /// Names of the campaign, ad group and keyword download files (appSettings
        /// CampaignFileName, AdGroupFileName, KeywordFileName), set by the constructor.
        /// </summary>
        private string campaignFileName;
        private string adGroupFileName;
        private string keywordFileName;

        /// <summary>
        /// The account a download works on (with the context that tracks it), by the id its
        /// SynAccountResult carries.
        /// </summary>
        private static readonly Dictionary<Guid, DataUploadDownloadModel> speInfoCache = new Dictionary<Guid, DataUploadDownloadModel>();

        private static void AddSpeInfo(Guid cacheId, DataUploadDownloadModel model)
        {
            lock (speInfoCache)
            {
                speInfoCache[cacheId] = model;
            }
        }

        /// <summary>
        /// Stores the campaigns the engine gave for the download's account, merged with the local
        /// ones by SECampaignID, then their ad groups (by SEAdGroupID), keywords and creatives
        /// (by their engine ids): a local one takes the fields the engines give and keeps its own
        /// (creation time, quality, marks); what the engine no longer has stays local.
        /// </summary>
        private void SetSEMCampaignList(Guid cacheId, Campaign[] campaigns)
        {
            DataUploadDownloadModel model;
            lock (speInfoCache)
            {
                model = speInfoCache[cacheId];
            }
            Account account = model.Account;
            ISEMController adapter = getAdapterBySearchEngineId(account.SearchEngineID, account);
            List<Campaign> localCampaigns = GetCampaigns().Where(c => c.AccountID == account.ParentID).ToList();
            List<Campaign> storedCampaigns = new List<Campaign>();
            foreach (Campaign campaign in campaigns.Where(c => c.SECampaignID.HasValue))
            {
                campaign.AccountID = account.ParentID;
                campaign.SearchEngineID = account.SearchEngineID;
                campaign.OperationStatus = MelreniaOperationStatus.Normal;
                campaign.UpdateTime = DateTime.Now;
                Campaign stored = MergeEntityParent(localCampaigns.FirstOrDefault(c => c.SECampaignID == campaign.SECampaignID), campaign);
                stored.OperationStatus = MelreniaOperationStatus.Normal;
                stored.UpdateTime = campaign.UpdateTime;
                stored.CampaignName = campaign.CampaignName;
                stored.DailyBudget = campaign.DailyBudget;
                stored.IsEnable = campaign.IsEnable;
                stored.CampaignState = campaign.CampaignState;
                stored.CreativeExpression = campaign.CreativeExpression;
                storedCampaigns.Add(stored);
            }
            SaveChanges();

            List<AdGroup> storedAdGroups = new List<AdGroup>();
            var adGroupsByCampaign = adapter.GetAdGroupsByCampaignId(storedCampaigns.Select(c => c.SECampaignID.Value).ToArray(), null);
            foreach (Campaign campaign in storedCampaigns.Where(c => adGroupsByCampaign.ContainsKey(c.SECampaignID.Value)))
            {
                long campaignID = campaign.ParentID;
                List<AdGroup> localAdGroups = GetAdGroups().Where(a => a.CampaignID == campaignID).ToList();
                foreach (AdGroup adGroup in adGroupsByCampaign[campaign.SECampaignID.Value].Where(a => a.SEAdGroupID.HasValue))
                {
                    adGroup.CampaignID = campaignID;
                    adGroup.SearchEngineID = account.SearchEngineID;
                    adGroup.OperationStatus = MelreniaOperationStatus.Normal;
                    adGroup.UpdateTime = DateTime.Now;
                    AdGroup stored = MergeEntityParent(localAdGroups.FirstOrDefault(a => a.SEAdGroupID == adGroup.SEAdGroupID), adGroup);
                    stored.OperationStatus = MelreniaOperationStatus.Normal;
                    stored.UpdateTime = adGroup.UpdateTime;
                    stored.AdGroupName = adGroup.AdGroupName;
                    stored.DefaultPrice = adGroup.DefaultPrice;
                    stored.IsEnabled = adGroup.IsEnabled;
                    stored.AdGroupState = adGroup.AdGroupState;
                    storedAdGroups.Add(stored);
                }
            }
            SaveChanges();

            long[] seAdGroupIds = storedAdGroups.Select(a => a.SEAdGroupID.Value).ToArray();
            var keywordsByAdGroup = adapter.GetKeywordsByAdGroupId(seAdGroupIds, null);
            var creativesByAdGroup = adapter.GetCreativesByAdGroupId(seAdGroupIds, null);
            foreach (AdGroup adGroup in storedAdGroups)
            {
                long adGroupID = adGroup.ParentID;
                Keyword[] keywords;
                if (keywordsByAdGroup.TryGetValue(adGroup.SEAdGroupID.Value, out keywords))
                {
                    List<Keyword> localKeywords = GetKeywords().Where(k => k.AdGroupID == adGroupID).ToList();
                    foreach (Keyword keyword in keywords.Where(k => k.SEKeywordID.HasValue))
                    {
                        Keyword stored = localKeywords.FirstOrDefault(k => k.SEKeywordID == keyword.SEKeywordID);
                        keyword.AdGroupID = adGroupID;
                        keyword.SearchEngineID = account.SearchEngineID;
                        keyword.OperationStatus = MelreniaOperationStatus.Normal;
                        if (stored == null)
                        {
                            AddKeyword(keyword);
                        }
                        else
                        {
                            stored.KeywordName = keyword.KeywordName;
                            stored.MatchType = keyword.MatchType;
                            stored.Price = keyword.Price;
                            stored.URL = keyword.URL;
                            stored.IsEnabled = keyword.IsEnabled;
                            stored.KeywordState = keyword.KeywordState;
                            stored.OperationStatus = MelreniaOperationStatus.Normal;
                            stored.UpdateTime = DateTime.Now;
                        }
                    }
                }
                Creative[] creatives;
                if (creativesByAdGroup.TryGetValue(adGroup.SEAdGroupID.Value, out creatives))
                {
                    List<Creative> localCreatives = GetCreatives().Where(c => c.AdGroupID == adGroupID).ToList();
                    foreach (Creative creative in creatives.Where(c => c.SECreativeID.HasValue))
                    {
                        Creative stored = localCreatives.FirstOrDefault(c => c.SECreativeID == creative.SECreativeID);
                        creative.AdGroupID = adGroupID;
                        creative.SearchEngineID = account.SearchEngineID;
                        creative.OperationStatus = MelreniaOperationStatus.Normal;
                        if (stored == null)
                        {
                            AddCreative(creative);
                        }
                        else
                        {
                            stored.CreativeTitle = creative.CreativeTitle;
                            stored.Description1 = creative.Description1;
                            stored.Description2 = creative.Description2;
                            stored.ShowURL = creative.ShowURL;
                            stored.URL = creative.URL;
                            stored.IsEnabled = creative.IsEnabled;
                            stored.CreativeState = creative.CreativeState;
                            stored.OperationStatus = MelreniaOperationStatus.Normal;
                            stored.UpdateTime = DateTime.Now;
                        }
                    }
                }
            }
            SaveChanges();
        }

        /// <summary>
        /// Adds what the engine gave when nothing local stands for it and returns it, else returns
        /// the local one (the caller copies the engine's fields onto it).
        /// </summary>
        private T MergeEntityParent<T>(T stored, T fetched) where T : EntityParent
        {
            if (stored == null)
            {
                AddEntityParent(fetched);
                return fetched;
            }
            return stored;
        }

        /// <summary>
        /// A downloaded file marks a keyword inserted into the text as {keyword:default}; the client
        /// keeps it in the search engine's braces, {default}.
        /// </summary>
        private static string DynamicKRWordReplace(string text)
        {
            return text == null ? null : Regex.Replace(text, @"\{keyword:([^{}]*)\}", "{$1}", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Takes off the blanks and the quotes a downloaded file puts around a cell; a doubled
        /// quote inside it becomes one.
        /// </summary>
        private static string CleanText(string text)
        {
            if (text == null)
            {
                return null;
            }
            text = text.Trim();
            if (text.Length >= 2 && text.StartsWith("\"") && text.EndsWith("\""))
            {
                text = text.Substring(1, text.Length - 2).Replace("\"\"", "\"");
            }
            return text;
        }

        /// <summary>
        /// The deny keywords of a downloaded cell, which lists them separated by semicolons.
        /// </summary>
        private static System.Data.Objects.DataClasses.EntityCollection<DenyKeyword> GetDenyKeywords(string cell)
        {
            var denyKeywords = new System.Data.Objects.DataClasses.EntityCollection<DenyKeyword>();
            foreach (string word in (CleanText(cell) ?? "").Split(new[] { ';', '；' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (word.Trim().Length > 0)
                {
                    denyKeywords.Add(new DenyKeyword
                    {
                        KeywordName = DynamicKRWordReplace(word.Trim()),
                        CreatDateTime = DateTime.Now,
                        OperationStatus = MelreniaOperationStatus.Normal
                    });
                }
            }
            return denyKeywords;
        }

        /// <summary>
        /// Sends the account's settings and stored excluded IPs to the search engine. Returns one
        /// line per error the engine gave; an empty list means it took them.
        /// </summary>
        public List<SychroResultInfo> UploadAccount(Account account)
        {
            List<SychroResultInfo> results = new List<SychroResultInfo>();
            try
            {
                long id = account.ParentID;
                // IPs removed locally go now, as the engine is given every stored one.
                foreach (IPExcluded ip in GetIPExcludeds().Where(i => i.ParentID == id && i.OperationStatus == MelreniaOperationStatus.Delete).ToList())
                {
                    DeleteIPExcluded(ip);
                }
                SaveChanges();

                ISEMController adapter = getAdapterBySearchEngineId(account.SearchEngineID, account);
                if (adapter == null)
                {
                    results.Add(new SychroResultInfo { EntityType = (int)SynEntityType.Account, ParentID = id, AccountName = account.AccountName, Message = "不支持此搜索引擎" });
                    return results;
                }
                adapter.UpdateAccountInfo(account, errors =>
                {
                    foreach (SEMRemoteErrorInfo error in errors ?? new List<SEMRemoteErrorInfo>())
                    {
                        results.Add(new SychroResultInfo { EntityType = (int)SynEntityType.Account, ParentID = id, AccountName = account.AccountName, Message = error.Message, SeErrorCode = error.Code });
                    }
                });
                if (results.Count == 0)
                {
                    foreach (IPExcluded ip in GetIPExcludeds().Where(i => i.ParentID == id && i.OperationStatus != MelreniaOperationStatus.Normal).ToList())
                    {
                        ip.OperationStatus = MelreniaOperationStatus.Normal;
                    }
                    SaveChanges();
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("上传账户信息出错", ex));
                results.Add(new SychroResultInfo { EntityType = (int)SynEntityType.Account, ParentID = account.ParentID, AccountName = account.AccountName, Message = "上传账户信息出错：" + ex.Message });
            }
            return results;
        }

        /// <summary>
        /// Copies campaigns of the account, as the FengChao console shows them, once into each
        /// region: a copy is named "campaign-region" (with a number when the name is taken), targets
        /// only that region, and carries the ad groups, keywords and creatives. Each step is
        /// reported through reportResult; the copies are stored locally as well.
        /// </summary>
        public OperationResult CopyCampaignByRegion(long seAccountID, List<long> seCampaignIDs, List<RegionDetail> regions,
            List<string> campaignNames, List<string> allCampaignNames, Action<SychroResultInfo> reportResult,
            bool twoLevelRegion, CookieCollection loginCookie, Dictionary<string, string> dicSetting)
        {
            try
            {
                Account account = GetAccounts().FirstOrDefault(a => a.SEAccountID == seAccountID);
                if (account == null)
                {
                    return new OperationResult("账户不存在！");
                }
                BaiduAdapter adapter = getAdapterBySearchEngineId(account.SearchEngineID, account) as BaiduAdapter;
                if (adapter == null)
                {
                    return new OperationResult("只能复制百度账户的计划！");
                }
                FengChaoController fengChao = new FengChaoController { AccountInfo = account, loginCookie = loginCookie, dicSetting = dicSetting };
                List<string> usedNames = new List<string>(allCampaignNames);
                int failures = 0;

                for (int i = 0; i < seCampaignIDs.Count; i++)
                {
                    long seCampaignID = seCampaignIDs[i];
                    string sourceName = campaignNames[i];
                    AddCampaign source = fengChao.GetFengchaoCampagign(seCampaignID);
                    if (source == null)
                    {
                        failures++;
                        reportResult(new SychroResultInfo { EntityType = (int)SynEntityType.Campaign, AccountName = account.AccountName, CampaignName = sourceName, Message = "读取计划失败" });
                        continue;
                    }
                    List<AddAdGroup> units = fengChao.GetFengchaoAdGroup(seCampaignID) ?? new List<AddAdGroup>();
                    List<AddKeyword> words = fengChao.GetFengchaoKeyword(seCampaignID) ?? new List<AddKeyword>();
                    List<AddCreativeModel> ideas = fengChao.GetFengchaoCreative(seCampaignID) ?? new List<AddCreativeModel>();

                    foreach (RegionDetail region in regions)
                    {
                        string name = GetCopyName(sourceName + "-" + region.RegionName, usedNames);
                        usedNames.Add(name);
                        if (!CopyCampaignToRegion(adapter, fengChao, account, source, units, words, ideas, name, region, twoLevelRegion, reportResult))
                        {
                            failures++;
                        }
                    }
                }
                return failures == 0 ? new OperationResult() : new OperationResult("有" + failures + "个计划复制失败！");
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("按地域复制计划出错", ex));
                return new OperationResult("按地域复制计划出错：" + ex.Message);
            }
        }

        /// <summary>
        /// The name itself when it is free, else the name with the lowest free number appended.
        /// </summary>
        private static string GetCopyName(string name, List<string> usedNames)
        {
            if (!usedNames.Contains(name))
            {
                return name;
            }
            int index = 1;
            while (usedNames.Contains(name + index))
            {
                index++;
            }
            return name + index;
        }

        private static double ParseDouble(string text)
        {
            double value;
            return double.TryParse(text, out value) ? value : 0;
        }

        private bool CopyCampaignToRegion(BaiduAdapter adapter, FengChaoController fengChao, Account account, AddCampaign source,
            List<AddAdGroup> units, List<AddKeyword> words, List<AddCreativeModel> ideas, string name, RegionDetail region,
            bool twoLevelRegion, Action<SychroResultInfo> reportResult)
        {
            List<SEMRemoteErrorInfo> errors = new List<SEMRemoteErrorInfo>();
            Action<List<SEMRemoteErrorInfo>> collect = list => errors.AddRange(list ?? new List<SEMRemoteErrorInfo>());

            int showProb;
            int.TryParse(source.showprob, out showProb);
            Campaign campaign = new Campaign
            {
                CampaignName = name,
                AccountID = account.ParentID,
                DailyBudget = source.wbudget,
                IsEnable = true,
                CreativeExpression = showProb,
                SearchEngineID = (long)SearchEngineType.Baidu,
                CreatDateTime = DateTime.Now,
                OperationStatus = MelreniaOperationStatus.Add
            };
            string regionCode = _objectContext.RegionSearchEngines.Where(r => r.RegionID == region.RegionID && r.SearchEngineID == (long)SearchEngineType.Baidu)
                .Select(r => r.RegionCode).FirstOrDefault();
            campaign.Regional.Add(new Regional { RegionID = region.RegionID, Code = regionCode });
            foreach (string word in source.negative)
            {
                campaign.DenyKeyword.Add(new DenyKeyword { KeywordName = word, CreatDateTime = DateTime.Now });
            }
            Campaign[] campaigns = new[] { campaign };
            if (twoLevelRegion)
            {
                adapter.AddCampaignsForTwoRegion(ref campaigns, collect);
            }
            else
            {
                adapter.AddCampaigns(ref campaigns, collect);
            }
            campaign = campaigns[0];
            if (errors.Count > 0 || !campaign.SECampaignID.HasValue)
            {
                reportResult(new SychroResultInfo
                {
                    EntityType = (int)SynEntityType.Campaign,
                    AccountName = account.AccountName,
                    CampaignName = name,
                    Message = errors.Count > 0 ? errors[0].Message : "添加计划失败",
                    SeErrorCode = errors.Count > 0 ? errors[0].Code : null
                });
                return false;
            }
            long newCampaignID = campaign.SECampaignID.Value;
            if (source.plancyc != null)
            {
                fengChao.UpdateCampaignCYC(source.plancyc.ToString(), newCampaignID);
            }
            if (source.accuratenegative.Count > 0)
            {
                fengChao.UpdateCampaignNegative(source.negative, source.accuratenegative, newCampaignID);
            }
            campaign.OperationStatus = MelreniaOperationStatus.Normal;
            reportResult(new SychroResultInfo { EntityType = (int)SynEntityType.Campaign, AccountName = account.AccountName, CampaignName = name, Message = "添加计划成功" });

            foreach (AddAdGroup unit in units)
            {
                errors.Clear();
                AdGroup adGroup = new AdGroup
                {
                    AdGroupName = unit.unitname,
                    DefaultPrice = ParseDouble(unit.unitbid),
                    IsEnabled = true,
                    SearchEngineID = (long)SearchEngineType.Baidu,
                    CreatDateTime = DateTime.Now,
                    OperationStatus = MelreniaOperationStatus.Add,
                    Campaign = campaign
                };
                foreach (string word in unit.negative)
                {
                    adGroup.DenyKeyword.Add(new DenyKeyword { KeywordName = word, CreatDateTime = DateTime.Now });
                }
                AdGroup[] adGroups = new[] { adGroup };
                adapter.AddAdGroups(ref adGroups, collect);
                adGroup = adGroups[0];
                if (errors.Count > 0 || !adGroup.SEAdGroupID.HasValue)
                {
                    reportResult(new SychroResultInfo
                    {
                        EntityType = (int)SynEntityType.AdGroup,
                        AccountName = account.AccountName,
                        CampaignName = name,
                        AdGroupName = unit.unitname,
                        Message = errors.Count > 0 ? errors[0].Message : "添加单元失败",
                        SeErrorCode = errors.Count > 0 ? errors[0].Code : null
                    });
                    continue;
                }
                if (unit.accuratenegative.Count > 0)
                {
                    fengChao.UpdateUnitNegative(unit.negative, unit.accuratenegative, adGroup.SEAdGroupID.Value);
                }
                adGroup.OperationStatus = MelreniaOperationStatus.Normal;

                errors.Clear();
                Keyword[] keywords = words.Where(w => w.unitid == unit.unitid).Select(w => new Keyword
                {
                    KeywordName = w.showword,
                    Price = w.bid,
                    // The console's match codes: 63 exact, 15 broad, anything else phrase.
                    MatchType = w.wmatch == "63" ? 1 : (w.wmatch == "15" ? 3 : 2),
                    URL = w.wurl,
                    IsEnabled = true,
                    SearchEngineID = (long)SearchEngineType.Baidu,
                    CreatDateTime = DateTime.Now,
                    OperationStatus = MelreniaOperationStatus.Add,
                    AdGroup = adGroup
                }).ToArray();
                if (keywords.Length > 0)
                {
                    adapter.AddKeywords(ref keywords, collect);
                }
                Creative[] creatives = ideas.Where(c => c.unitid == unit.unitid).Select(c => new Creative
                {
                    CreativeTitle = c.title,
                    Description1 = c.desc1,
                    Description2 = c.desc2,
                    URL = c.url,
                    ShowURL = c.showurl,
                    IsEnabled = true,
                    SearchEngineID = (long)SearchEngineType.Baidu,
                    CreatDateTime = DateTime.Now,
                    UpdateTime = DateTime.Now,
                    OperationStatus = MelreniaOperationStatus.Add,
                    AdGroup = adGroup
                }).ToArray();
                if (creatives.Length > 0)
                {
                    adapter.AddCreatives(ref creatives, collect);
                }
                foreach (Keyword keyword in keywords.Where(k => k.SEKeywordID.HasValue))
                {
                    keyword.OperationStatus = MelreniaOperationStatus.Normal;
                }
                foreach (Creative creative in creatives.Where(c => c.SECreativeID.HasValue))
                {
                    creative.OperationStatus = MelreniaOperationStatus.Normal;
                }
                reportResult(new SychroResultInfo
                {
                    EntityType = (int)SynEntityType.AdGroup,
                    AccountName = account.AccountName,
                    CampaignName = name,
                    AdGroupName = unit.unitname,
                    Message = errors.Count > 0 ? "添加单元成功，部分关键词或创意失败：" + errors[0].Message : "添加单元成功",
                    SeErrorCode = errors.Count > 0 ? errors[0].Code : null
                });
            }

            // The copy, with everything the engine took (and what it refused, to be uploaded
            // again), goes into the local store.
            AddEntityParent(campaign);
            SaveChanges();
            return true;
        }
    }
}
