using System;
using System.Collections.Generic;
using System.Linq;
using GoogleAdService;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.SEMAPI;

namespace Melrenia.SEMAPI.Google
{
    /// <summary>
    /// The Google adapter: the account's campaigns, ad groups, keywords and creatives on the Google
    /// ad service, whose customer is the account's name.
    /// </summary>
    public class GoogleAdapter : ISEMController
    {
        private List<RegionMap> _regionMaps;

        /// <summary>
        /// Loads the region map (local region id and Google region code) from the local store's rows
        /// for search engine 2.
        /// </summary>
        public GoogleAdapter()
        {
            using (MelreNia_ClientEntities entities = MelreNia_ClientEntities.GetEntityUseLocalDataSource())
            {
                _regionMaps = entities.RegionSearchEngines.Where(o => o.SearchEngineID == (long)SearchEngineType.Google).ToList()
                    .Select(o => new RegionMap { RegionID = o.RegionID, RegionCode = o.RegionCode, SearchEngine = o.SearchEngineID }).ToList();
            }
        }

        public SearchEngineType SearchEngineType
        {
            get { return SearchEngineType.Google; }
        }

        public Account AccountInfo { get; set; }

        private AdServiceClient Service
        {
            get
            {
                if (AccountInfo == null)
                {
                    throw new NoAccountInfoException(this);
                }
                return new AdServiceClient(AccountInfo.AccountName);
            }
        }

        public string GetRegionCodeByRegionId(long regionId)
        {
            RegionMap map = _regionMaps.FirstOrDefault(r => r.RegionID == regionId);
            if (map == null)
            {
                throw new InvalidRegionIdException(this, regionId);
            }
            return map.RegionCode;
        }

        public long GetRegionIdByRegionCode(string regionCode)
        {
            RegionMap map = _regionMaps.FirstOrDefault(r => r.RegionCode == regionCode);
            if (map == null)
            {
                throw new InvalidRegionCodeException(this, regionCode);
            }
            return map.RegionID;
        }

        public Account GetAccountInfo()
        {
            GoogleAccount googleAccount = Service.GetAccount();
            return new Account
            {
                AccountName = AccountInfo.AccountName,
                SEAccountID = googleAccount.AccountId,
                SearchEngineID = (long)SearchEngineType.Google,
                DailyBudget = googleAccount.DailyBudget,
                Cost = googleAccount.Cost,
                Balance = googleAccount.Balance
            };
        }

        public void UpdateAccountInfo(Account account, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            Service.SetAccount(new GoogleAccount { DailyBudget = account.DailyBudget });
            Report(new List<ApiError>(), callBackError);
        }

        #region Campaigns

        public void AddCampaigns(ref Campaign[] campaignArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            GoogleCampaign[] items = campaignArr.Select(ToGoogle).ToArray();
            List<ApiError> errors = Service.Add(items);
            for (int i = 0; i < items.Length; i++)
            {
                if (items[i].Id != 0)
                {
                    campaignArr[i].SECampaignID = items[i].Id;
                }
            }
            Report(errors, callBackError);
        }

        public void UpdateCampaigns(ref Campaign[] campaignArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            Report(Service.Set(campaignArr.Select(ToGoogle).ToArray()), callBackError);
        }

        public void DeleteCampaigns(Campaign[] campaignArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            Report(Service.Remove<GoogleCampaign>(campaignArr.Select(c => c.SECampaignID ?? 0).ToArray()), callBackError);
        }

        public Campaign[] GetCampaignsByCampaignID(long[] seCampaignIds, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            Campaign[] result = Service.Get<GoogleCampaign>(c => seCampaignIds.Contains(c.Id)).Select(ToLocal).ToArray();
            Report(NotFound(seCampaignIds, result.Select(c => c.SECampaignID ?? 0)), callBackError);
            return result;
        }

        public Campaign[] GetAllCampaigns()
        {
            return Service.Get<GoogleCampaign>(c => true).Select(ToLocal).ToArray();
        }

        public long[] GetAllCampaignId()
        {
            return Service.Get<GoogleCampaign>(c => true).Select(c => c.Id).ToArray();
        }

        #endregion

        #region Ad groups

        public void AddAdGroups(ref AdGroup[] adGroupArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            GoogleAdGroup[] items = adGroupArr.Select(ToGoogle).ToArray();
            List<ApiError> errors = Service.Add(items);
            for (int i = 0; i < items.Length; i++)
            {
                if (items[i].Id != 0)
                {
                    adGroupArr[i].SEAdGroupID = items[i].Id;
                }
            }
            Report(errors, callBackError);
        }

        public void UpdateAdGroups(ref AdGroup[] adGroupArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            Report(Service.Set(adGroupArr.Select(ToGoogle).ToArray()), callBackError);
        }

        public void DeleteAdGroups(AdGroup[] adGroupArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            Report(Service.Remove<GoogleAdGroup>(adGroupArr.Select(g => g.SEAdGroupID ?? 0).ToArray()), callBackError);
        }

        public AdGroup[] GetAdGroupsByAdGroupID(long[] seAdGroupIds, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            AdGroup[] result = Service.Get<GoogleAdGroup>(g => seAdGroupIds.Contains(g.Id)).Select(ToLocal).ToArray();
            Report(NotFound(seAdGroupIds, result.Select(g => g.SEAdGroupID ?? 0)), callBackError);
            return result;
        }

        public Dictionary<long, AdGroup[]> GetAllAdGroups()
        {
            return GetAllCampaignId().ToDictionary(id => id, id => Service.Get<GoogleAdGroup>(g => g.CampaignId == id).Select(ToLocal).ToArray());
        }

        public Dictionary<long, AdGroup[]> GetAdGroupsByCampaignId(long[] seCampaignIds, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            Report(new List<ApiError>(), callBackError);
            return seCampaignIds.Distinct().ToDictionary(id => id, id => Service.Get<GoogleAdGroup>(g => g.CampaignId == id).Select(ToLocal).ToArray());
        }

        public Dictionary<long, long[]> GetAllAdGroupIdByCampaignId(long[] campaignIdArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            Report(new List<ApiError>(), callBackError);
            return campaignIdArr.Distinct().ToDictionary(id => id, id => Service.Get<GoogleAdGroup>(g => g.CampaignId == id).Select(g => g.Id).ToArray());
        }

        public Dictionary<long, long[]> GetAllAdGroupId()
        {
            return GetAllAdGroupIdByCampaignId(GetAllCampaignId(), null);
        }

        #endregion

        #region Keywords

        public void AddKeywords(ref Keyword[] keywordArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            GoogleKeyword[] items = keywordArr.Select(ToGoogle).ToArray();
            List<ApiError> errors = Service.Add(items);
            for (int i = 0; i < items.Length; i++)
            {
                if (items[i].Id != 0)
                {
                    keywordArr[i].SEKeywordID = items[i].Id;
                }
            }
            Report(errors, callBackError);
        }

        public void UpdateKeywords(ref Keyword[] keywordArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            Report(Service.Set(keywordArr.Select(ToGoogle).ToArray()), callBackError);
        }

        /// <summary>
        /// Sets only the bids: every other value stays as the service has it.
        /// </summary>
        public void UpdateKeywordPrice(Keyword[] keywordArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            AdServiceClient service = Service;
            List<GoogleKeyword> stored = service.Get<GoogleKeyword>(k => keywordArr.Any(l => l.SEKeywordID == k.Id));
            List<ApiError> errors = NotFound(keywordArr.Select(k => k.SEKeywordID ?? 0).ToArray(), stored.Select(k => k.Id));
            foreach (GoogleKeyword keyword in stored)
            {
                keyword.MaxCpc = keywordArr.First(l => l.SEKeywordID == keyword.Id).Price;
            }
            errors.AddRange(service.Set(stored.ToArray()));
            Report(errors, callBackError);
        }

        public void DeleteKeywords(Keyword[] keywordArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            Report(Service.Remove<GoogleKeyword>(keywordArr.Select(k => k.SEKeywordID ?? 0).ToArray()), callBackError);
        }

        public Keyword[] GetKeywordsByKeywordID(long[] seKeywordIds, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            Keyword[] result = Service.Get<GoogleKeyword>(k => seKeywordIds.Contains(k.Id)).Select(ToLocal).ToArray();
            Report(NotFound(seKeywordIds, result.Select(k => k.SEKeywordID ?? 0)), callBackError);
            return result;
        }

        public Dictionary<long, Keyword[]> GetKeywordsByAdGroupId(long[] adGroupIds, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            Report(new List<ApiError>(), callBackError);
            return adGroupIds.Distinct().ToDictionary(id => id, id => Service.Get<GoogleKeyword>(k => k.AdGroupId == id).Select(ToLocal).ToArray());
        }

        public Dictionary<long, long[]> GetKeywordIdByAdGroupId(long[] adGroupIdArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            Report(new List<ApiError>(), callBackError);
            return adGroupIdArr.Distinct().ToDictionary(id => id, id => Service.Get<GoogleKeyword>(k => k.AdGroupId == id).Select(k => k.Id).ToArray());
        }

        #endregion

        #region Creatives

        public void AddCreatives(ref Creative[] creativeArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            GoogleAd[] items = creativeArr.Select(ToGoogle).ToArray();
            List<ApiError> errors = Service.Add(items);
            for (int i = 0; i < items.Length; i++)
            {
                if (items[i].Id != 0)
                {
                    creativeArr[i].SECreativeID = items[i].Id;
                }
            }
            Report(errors, callBackError);
        }

        public void UpdateCreatives(ref Creative[] creativeArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            Report(Service.Set(creativeArr.Select(ToGoogle).ToArray()), callBackError);
        }

        public void DeleteCreatives(Creative[] creativeArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            Report(Service.Remove<GoogleAd>(creativeArr.Select(c => c.SECreativeID ?? 0).ToArray()), callBackError);
        }

        public Creative[] GetCreativesByCreativeID(long[] seCreativeIds, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            Creative[] result = Service.Get<GoogleAd>(a => seCreativeIds.Contains(a.Id)).Select(ToLocal).ToArray();
            Report(NotFound(seCreativeIds, result.Select(c => c.SECreativeID ?? 0)), callBackError);
            return result;
        }

        public Dictionary<long, Creative[]> GetCreativesByAdGroupId(long[] adGroupIds, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            Report(new List<ApiError>(), callBackError);
            return adGroupIds.Distinct().ToDictionary(id => id, id => Service.Get<GoogleAd>(a => a.AdGroupId == id).Select(ToLocal).ToArray());
        }

        public Dictionary<long, long[]> GetCreativeIdByAdGroupId(long[] adGroupIdArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            Report(new List<ApiError>(), callBackError);
            return adGroupIdArr.Distinct().ToDictionary(id => id, id => Service.Get<GoogleAd>(a => a.AdGroupId == id).Select(a => a.Id).ToArray());
        }

        #endregion

        #region Conversion and errors

        private static GoogleCampaign ToGoogle(Campaign c)
        {
            return new GoogleCampaign { Id = c.SECampaignID ?? 0, Name = c.CampaignName, DailyBudget = c.DailyBudget, Paused = !c.IsEnable, Status = c.CampaignState };
        }

        private static Campaign ToLocal(GoogleCampaign c)
        {
            return new Campaign { SECampaignID = c.Id, CampaignName = c.Name, DailyBudget = c.DailyBudget, IsEnable = !c.Paused, CampaignState = c.Status, SearchEngineID = (long)SearchEngineType.Google, CreatDateTime = DateTime.Now };
        }

        private static GoogleAdGroup ToGoogle(AdGroup g)
        {
            return new GoogleAdGroup { Id = g.SEAdGroupID ?? 0, CampaignId = g.Campaign == null ? 0 : g.Campaign.SECampaignID ?? 0, Name = g.AdGroupName, MaxCpc = g.DefaultPrice, Paused = !g.IsEnabled, Status = g.AdGroupState };
        }

        private static AdGroup ToLocal(GoogleAdGroup g)
        {
            return new AdGroup { SEAdGroupID = g.Id, AdGroupName = g.Name, DefaultPrice = g.MaxCpc, IsEnabled = !g.Paused, AdGroupState = g.Status, SearchEngineID = (long)SearchEngineType.Google, CreatDateTime = DateTime.Now };
        }

        private static GoogleKeyword ToGoogle(Keyword k)
        {
            return new GoogleKeyword { Id = k.SEKeywordID ?? 0, AdGroupId = k.AdGroup == null ? 0 : k.AdGroup.SEAdGroupID ?? 0, Text = k.KeywordName, MatchType = k.MatchType, MaxCpc = k.Price, DestinationUrl = k.URL, Paused = !k.IsEnabled, Status = k.KeywordState };
        }

        private static Keyword ToLocal(GoogleKeyword k)
        {
            return new Keyword { SEKeywordID = k.Id, KeywordName = k.Text, MatchType = k.MatchType, Price = k.MaxCpc, URL = k.DestinationUrl, IsEnabled = !k.Paused, KeywordState = k.Status, SearchEngineID = (long)SearchEngineType.Google, CreatDateTime = DateTime.Now };
        }

        private static GoogleAd ToGoogle(Creative c)
        {
            return new GoogleAd { Id = c.SECreativeID ?? 0, AdGroupId = c.AdGroup == null ? 0 : c.AdGroup.SEAdGroupID ?? 0, Headline = c.CreativeTitle, Description1 = c.Description1, Description2 = c.Description2, DisplayUrl = c.ShowURL, DestinationUrl = c.URL, Paused = !c.IsEnabled, Status = c.CreativeState ?? 0 };
        }

        private static Creative ToLocal(GoogleAd a)
        {
            return new Creative { SECreativeID = a.Id, CreativeTitle = a.Headline, Description1 = a.Description1, Description2 = a.Description2, ShowURL = a.DisplayUrl, URL = a.DestinationUrl, IsEnabled = !a.Paused, CreativeState = a.Status, SearchEngineID = (long)SearchEngineType.Google, CreatDateTime = DateTime.Now };
        }

        /// <summary>
        /// One error for each asked id that did not come back.
        /// </summary>
        private static List<ApiError> NotFound(long[] askedIds, IEnumerable<long> foundIds)
        {
            List<long> found = foundIds.ToList();
            return askedIds.Select((id, i) => new { id, i }).Where(x => !found.Contains(x.id))
                .Select(x => new ApiError { Index = x.i, Code = "ENTITY_NOT_FOUND", Message = "The object does not exist." }).ToList();
        }

        /// <summary>
        /// Hands the service's errors to the caller as the error list (empty on success).
        /// </summary>
        private static void Report(List<ApiError> errors, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            if (callBackError != null)
            {
                callBackError(errors.Select(e => new SEMRemoteErrorInfo { Code = e.Code, Message = e.Message, Position = e.Index, Type = SEMRemoteErrorType.ParameterError }).ToList());
            }
        }

        #endregion
    }
}
