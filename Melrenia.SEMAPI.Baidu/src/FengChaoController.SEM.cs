using System;
using System.Collections.Generic;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.SEMAPI;
using Melrenia.SEMAPI.Baidu.FengChaoCapturer;
using Melrenia.SEMAPI.Baidu.FengChaoCapturer.RequestData;
using Melrenia.SEMAPI.Baidu.FengChaoCapturer.ResponseData;

namespace Melrenia.SEMAPI.Baidu
{
    /// <summary>
    /// The ISEMController members the console's pieces can serve: the lists they capture, with the
    /// console's ids in the parent keys (planid in CampaignID, unitid in AdGroupID), grouped and
    /// filtered by those ids, and the keywords' prices. The console pieces hold no request that
    /// deletes, none that changes the account, adds whose replies carry no typed ids to fill the
    /// arrays, and updates of a few fields only, so those members stay unsupported (see the
    /// README).
    /// </summary>
    public partial class FengChaoController
    {
        public SearchEngineType SearchEngineType
        {
            get { return SearchEngineType.Baidu; }
        }

        public string GetRegionCodeByRegionId(long regionId)
        {
            return dicRegion.Where(r => r.Value == regionId).Select(r => r.Key).FirstOrDefault();
        }

        public long GetRegionIdByRegionCode(string regionCode)
        {
            long regionId;
            return dicRegion.TryGetValue(regionCode, out regionId) ? regionId : 0;
        }

        public Campaign[] GetAllCampaigns()
        {
            return GetFengchaoCampagign(AccountInfo.SEAccountID.Value, null).ToArray();
        }

        public long[] GetAllCampaignId()
        {
            return GetAllCampaigns().Select(c => c.SECampaignID.Value).ToArray();
        }

        public Campaign[] GetCampaignsByCampaignID(long[] seCampaignIds, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            return GetAllCampaigns().Where(c => seCampaignIds.Contains(c.SECampaignID.Value)).ToArray();
        }

        public Dictionary<long, AdGroup[]> GetAllAdGroups()
        {
            return GetFengchaoAdGroup(AccountInfo.SEAccountID.Value, null).GroupBy(a => a.CampaignID).ToDictionary(g => g.Key, g => g.ToArray());
        }

        public Dictionary<long, AdGroup[]> GetAdGroupsByCampaignId(long[] seCampaignIds, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            return GetAllAdGroups().Where(p => seCampaignIds.Contains(p.Key)).ToDictionary(p => p.Key, p => p.Value);
        }

        public AdGroup[] GetAdGroupsByAdGroupID(long[] seAdGroupIds, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            return GetFengchaoAdGroup(AccountInfo.SEAccountID.Value, null).Where(a => seAdGroupIds.Contains(a.SEAdGroupID.Value)).ToArray();
        }

        public Dictionary<long, long[]> GetAllAdGroupIdByCampaignId(long[] campaignIdArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            return GetAdGroupsByCampaignId(campaignIdArr, callBackError).ToDictionary(p => p.Key, p => p.Value.Select(a => a.SEAdGroupID.Value).ToArray());
        }

        public Dictionary<long, long[]> GetAllAdGroupId()
        {
            return GetAllAdGroups().ToDictionary(p => p.Key, p => p.Value.Select(a => a.SEAdGroupID.Value).ToArray());
        }

        public Keyword[] GetKeywordsByKeywordID(long[] seKeywordIds, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            return GetFengchaoKeyword(AccountInfo.SEAccountID.Value, null).Where(k => seKeywordIds.Contains(k.SEKeywordID.Value)).ToArray();
        }

        public Dictionary<long, Keyword[]> GetKeywordsByAdGroupId(long[] adGroupIds, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            return GetFengchaoKeyword(AccountInfo.SEAccountID.Value, null).Where(k => adGroupIds.Contains(k.AdGroupID)).GroupBy(k => k.AdGroupID).ToDictionary(g => g.Key, g => g.ToArray());
        }

        public Dictionary<long, long[]> GetKeywordIdByAdGroupId(long[] adGroupIdArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            return GetKeywordsByAdGroupId(adGroupIdArr, callBackError).ToDictionary(p => p.Key, p => p.Value.Select(k => k.SEKeywordID.Value).ToArray());
        }

        public Creative[] GetCreativesByCreativeID(long[] seCreativeIds, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            return GetFengchaoCreative(AccountInfo.SEAccountID.Value, null).Where(c => seCreativeIds.Contains(c.SECreativeID.Value)).ToArray();
        }

        public Dictionary<long, Creative[]> GetCreativesByAdGroupId(long[] adGroupIds, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            return GetFengchaoCreative(AccountInfo.SEAccountID.Value, null).Where(c => adGroupIds.Contains(c.AdGroupID)).GroupBy(c => c.AdGroupID).ToDictionary(g => g.Key, g => g.ToArray());
        }

        public Dictionary<long, long[]> GetCreativeIdByAdGroupId(long[] adGroupIdArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            return GetCreativesByAdGroupId(adGroupIdArr, callBackError).ToDictionary(p => p.Key, p => p.Value.Select(c => c.SECreativeID.Value).ToArray());
        }

        void ISEMController.UpdateAccountInfo(Account account, Action<List<SEMRemoteErrorInfo>> callBackError) { throw new NotSupportedException(); }

        void ISEMController.AddCampaigns(ref Campaign[] campaignArr, Action<List<SEMRemoteErrorInfo>> callBackError) { throw new NotSupportedException(); }

        void ISEMController.DeleteCampaigns(Campaign[] campaignArr, Action<List<SEMRemoteErrorInfo>> callBackError) { throw new NotSupportedException(); }

        void ISEMController.UpdateCampaigns(ref Campaign[] campaignArr, Action<List<SEMRemoteErrorInfo>> callBackError) { throw new NotSupportedException(); }

        void ISEMController.AddAdGroups(ref AdGroup[] adGroupArr, Action<List<SEMRemoteErrorInfo>> callBackError) { throw new NotSupportedException(); }

        void ISEMController.UpdateAdGroups(ref AdGroup[] adGroupArr, Action<List<SEMRemoteErrorInfo>> callBackError) { throw new NotSupportedException(); }

        void ISEMController.DeleteAdGroups(AdGroup[] adGroupArr, Action<List<SEMRemoteErrorInfo>> callBackError) { throw new NotSupportedException(); }

        void ISEMController.AddKeywords(ref Keyword[] keywordArr, Action<List<SEMRemoteErrorInfo>> callBackError) { throw new NotSupportedException(); }

        void ISEMController.UpdateKeywords(ref Keyword[] keywordArr, Action<List<SEMRemoteErrorInfo>> callBackError) { throw new NotSupportedException(); }

        /// <summary>
        /// Sets the keywords' prices through the console's keyword update (UpdateKeywordRequestData),
        /// one request per price; a reply other than 200 goes to callBackError.
        /// </summary>
        public void UpdateKeywordPrice(Keyword[] keywordArr, Action<List<SEMRemoteErrorInfo>> callBackError)
        {
            foreach (var samePrice in keywordArr.Where(k => k.SEKeywordID.HasValue).GroupBy(k => k.Price))
            {
                UpdateKeywordRequestData request = new UpdateKeywordRequestData(AccountInfo.AccountName, AccountInfo.Password, samePrice.Select(k => k.SEKeywordID.Value).ToArray(), (float)samePrice.Key, AccountInfo.SEAccountID.Value, loginCookie, dicSetting);
                IFengChaoUpdateResponseData response = new FengChaoDataCapturer<UpdateKeywordRequestData>().GetData<IFengChaoUpdateResponseData>(request);
                if (response.status != 200 && callBackError != null)
                {
                    callBackError(new List<SEMRemoteErrorInfo> { new SEMRemoteErrorInfo { Code = response.errorCode, Message = "修改关键词出价失败" } });
                }
            }
        }

        void ISEMController.DeleteKeywords(Keyword[] keywordArr, Action<List<SEMRemoteErrorInfo>> callBackError) { throw new NotSupportedException(); }

        void ISEMController.AddCreatives(ref Creative[] creativeArr, Action<List<SEMRemoteErrorInfo>> callBackError) { throw new NotSupportedException(); }

        void ISEMController.UpdateCreatives(ref Creative[] creativeArr, Action<List<SEMRemoteErrorInfo>> callBackError) { throw new NotSupportedException(); }

        void ISEMController.DeleteCreatives(Creative[] creativeArr, Action<List<SEMRemoteErrorInfo>> callBackError) { throw new NotSupportedException(); }
    }
}
