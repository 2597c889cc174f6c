/*
 * Reads campaigns, ad groups, keywords and creatives from the Baidu FengChao API for the account
 * in AccountInfo, and maps each result into local models. Each list method sends a request for
 * page 1, reads totalCount from the response, and requests pages 2 onward when there are more
 * records than one page holds. loginCookie, dicSetting and AccountInfo are passed into every
 * request, so they must be set before any fetch method runs. The campaign list maps each page as
 * it arrives. The other list methods collect the raw listData from all pages and map them once at
 * the end.
 */
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.SEMAPI;
using Melrenia.SEMAPI.Baidu.FengChaoCapturer;
using Melrenia.SEMAPI.Baidu.FengChaoCapturer.RequestData;
using Melrenia.SEMAPI.Baidu.FengChaoCapturer.ResponseData;
using Melrenia.SEMAPI.Baidu.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;


namespace Melrenia.SEMAPI.Baidu
{
    public partial class FengChaoController : IBaiduController, ISEMController
    {
        /// <summary>
        /// Fills the static dicRegion the first time an instance is created, if it is still null.
        /// Later instances reuse it. The entity context is created on every construction but is
        /// only queried while dicRegion is null.
        /// </summary>
        public FengChaoController()
        {
            MelreNia_ClientEntities entities = MelreNia_ClientEntities.GetEntityUseLocalDataSource();
            if (dicRegion == null)
            {
                // Loads only the region rows tied to the Baidu search engine ID, so the map covers
                // FengChao region codes alone.
                List<RegionSearchEngine> regions = entities.RegionSearchEngines.Where(o => o.SearchEngineID == (long)SearchEngineType.Baidu).ToList();
                dicRegion = new Dictionary<string, long>();
                foreach (RegionSearchEngine region in regions)
                {
                    // When several rows share a FengchaoRegionCode, the first row read keeps its
                    // RegionID and the rest are skipped, so Add never throws on a duplicate key.
                    if (!dicRegion.ContainsKey(region.FengchaoRegionCode))
                    {
                        dicRegion.Add(region.FengchaoRegionCode, region.RegionID);
                    }
                }
            }
        }

        /// <summary>
        /// Session cookies passed into every request built by the fetch methods.
        /// </summary>
        public CookieCollection loginCookie { get; set; }

        /// <summary>
        /// Settings passed unchanged into every request constructor.
        /// </summary>
        public Dictionary<string, string> dicSetting { get; set; }

        /// <summary>
        /// Maps a FengChao region code to a local RegionID. It is static, so all instances share
        /// it.
        /// </summary>
        public static Dictionary<string, long> dicRegion { get; set; }

        /// <summary>
        /// Supplies the account name, password and SEAccountID for every request. Reading
        /// SEAccountID.Value throws InvalidOperationException when the ID is null.
        /// </summary>
        public Account AccountInfo { get; set; }

        /// <summary>
        /// Fetches every campaign in the account, page by page, mapping each page as it arrives.
        /// The seAccountId and campaignIds arguments are not used; the account comes from
        /// AccountInfo.
        /// </summary>
        public List<Campaign> GetFengchaoCampagign(long seAccountId, List<long> campaignIds)
        {
            List<Campaign> list = new List<Campaign>();
            FengChaoDataCapturer<CampaignListRequestData> client = new FengChaoDataCapturer<CampaignListRequestData>();
            // The last argument is the page number. Page 1 is always requested, even if the
            // account has no campaigns.
            CampaignListRequestData rd = new CampaignListRequestData(AccountInfo.AccountName, AccountInfo.Password, AccountInfo.SEAccountID.Value, loginCookie, dicSetting, 1);
            var response = client.GetData<IFengChaoGetListResponseData>(rd);
            list = GetLocalCampaign(response);
            var totalCount = response.Params.data.totalCount;
            // The page size comes from the request's own parameters, not from the response. Paging
            // therefore assumes the server used the same size.
            var pagesize = ((FengChaoGetListRequestParams)rd.Params).pageSize;
            if (totalCount > pagesize)
            {
                // The decimal cast keeps the fractional part so Ceiling can round up. For example,
                // totalCount 250 with pageSize 100 gives 2.5, which becomes 3, and the loop
                // requests pages 2 and 3. When totalCount equals pageSize, this branch is skipped
                // and only page 1 is read.
                var pages = Math.Ceiling((decimal)totalCount / pagesize);
                for (int i = 2; i <= pages; i++)
                {
                    rd = new CampaignListRequestData(AccountInfo.AccountName, AccountInfo.Password, AccountInfo.SEAccountID.Value, loginCookie, dicSetting, i);
                    response = client.GetData<IFengChaoGetListResponseData>(rd);
                    list.AddRange(GetLocalCampaign(response));
                }

            }
            return list;
        }
        /// <summary>
        /// Fetches one campaign by ID. Any exception, including a failed request or a failed
        /// mapping, is swallowed, and the method returns null.
        /// </summary>
        public AddCampaign GetFengchaoCampagign(long campaignid)
        {
            AddCampaign campaign = null;
            try
            {
                FengChaoDataCapturer<CampaignRequestData> client = new FengChaoDataCapturer<CampaignRequestData>();
                CampaignRequestData rd = new CampaignRequestData(AccountInfo.AccountName, AccountInfo.Password, new long[] { campaignid }, AccountInfo.SEAccountID.Value, loginCookie, dicSetting, 1);
                var response = client.GetData<IFengChaoGetResponseData>(rd);
                campaign = GetAddCampaign(response);
            }
            catch
            {
                campaign = null;
            }
            return campaign;
        }
        /// <summary>
        /// Fetches all ad groups in the account with the same paging as the campaign list. The raw
        /// listData from every page is collected before mapping.
        /// </summary>
        public List<AdGroup> GetFengchaoAdGroup(long seAccountId, List<long> campaignIds)
        {
            FengChaoDataCapturer<AdGroupListRequestData> client = new FengChaoDataCapturer<AdGroupListRequestData>();
            // The final two arguments are 0 and 0 here, where the campaign overload passes 1 and
            // the campaign ID. The two overloads differ only in these arguments.
            AdGroupListRequestData rd = new AdGroupListRequestData(AccountInfo.AccountName, AccountInfo.Password, AccountInfo.SEAccountID.Value, loginCookie, dicSetting, 1, 0, 0);
            var response = client.GetData<IFengChaoGetListResponseData>(rd);
            List<object> ilist = new List<object>();
            // The items are kept as untyped objects, so one mapping call can handle rows from
            // every page.
            ilist.AddRange(response.Params.data.listData);
            var totalCount = response.Params.data.totalCount;
            var pagesize = ((FengChaoGetListRequestParams)rd.Params).pageSize;
            if (totalCount > pagesize)
            {
                var pages = Math.Ceiling((decimal)totalCount / pagesize);
                for (int i = 2; i <= pages; i++)
                {
                    rd = new AdGroupListRequestData(AccountInfo.AccountName, AccountInfo.Password, AccountInfo.SEAccountID.Value, loginCookie, dicSetting, i, 0, 0);
                    response = client.GetData<IFengChaoGetListResponseData>(rd);
                    ilist.AddRange(response.Params.data.listData);
                }

            }
            // Mapping runs once, after the last page is added, so a failure while fetching any
            // page means nothing is returned.
            return GetLocalAdGroup(ilist);
        }
        /// <summary>
        /// Fetches the ad groups for one campaign, paging the same way, and maps them to AddAdGroup
        /// instead of AdGroup.
        /// </summary>
        public List<AddAdGroup> GetFengchaoAdGroup(long campaignid)
        {
            FengChaoDataCapturer<AdGroupListRequestData> client = new FengChaoDataCapturer<AdGroupListRequestData>();
            // Every page request, including the one inside the loop, repeats the arguments 1 and
            // campaignid, so each page is requested with the same campaign ID.
            AdGroupListRequestData rd = new AdGroupListRequestData(AccountInfo.AccountName, AccountInfo.Password, AccountInfo.SEAccountID.Value, loginCookie, dicSetting, 1, 1, campaignid);
            var response = client.GetData<IFengChaoGetListResponseData>(rd);
            List<object> ilist = new List<object>();
            ilist.AddRange(response.Params.data.listData);
            var totalCount = response.Params.data.totalCount;
            var pagesize = ((FengChaoGetListRequestParams)rd.Params).pageSize;
            if (totalCount > pagesize)
            {
                var pages = Math.Ceiling((decimal)totalCount / pagesize);
                for (int i = 2; i <= pages; i++)
                {
                    rd = new AdGroupListRequestData(AccountInfo.AccountName, AccountInfo.Password, AccountInfo.SEAccountID.Value, loginCookie, dicSetting, i, 1, campaignid);
                    response = client.GetData<IFengChaoGetListResponseData>(rd);
                    ilist.AddRange(response.Params.data.listData);
                }

            }
            // The same raw page items as the account-wide overload, passed through GetAddGroup
            // instead.
            return GetAddGroup(ilist);
        }
        /// <summary>
        /// Account-wide keyword fetch with the same page-1-then-remaining-pages pattern. The data
        /// is requested with 0 and 0 as the final arguments.
        /// </summary>
        public List<Keyword> GetFengchaoKeyword(long seAccountId, List<long> campaignIds)
        {
            FengChaoDataCapturer<KeywordListRequestData> client = new FengChaoDataCapturer<KeywordListRequestData>();
            KeywordListRequestData rd = new KeywordListRequestData(AccountInfo.AccountName, AccountInfo.Password, AccountInfo.SEAccountID.Value, loginCookie, dicSetting, 1, 0, 0);
            var response = client.GetData<IFengChaoGetListResponseData>(rd);
            List<object> ilist = new List<object>();
            ilist.AddRange(response.Params.data.listData);
            var totalCount = response.Params.data.totalCount;
            var pagesize = ((FengChaoGetListRequestParams)rd.Params).pageSize;
            if (totalCount > pagesize)
            {
                var pages = Math.Ceiling((decimal)totalCount / pagesize);
                for (int i = 2; i <= pages; i++)
                {
                    rd = new KeywordListRequestData(AccountInfo.AccountName, AccountInfo.Password, AccountInfo.SEAccountID.Value, loginCookie, dicSetting, i, 0, 0);
                    response = client.GetData<IFengChaoGetListResponseData>(rd);
                    ilist.AddRange(response.Params.data.listData);
                }

            }
            // The items from all pages are mapped to Keyword in a single pass.
            return GetLocalKeyword(ilist);
        }
        /// <summary>
        /// Fetches the keywords for one campaign and passes 1 and the campaign ID on every page
        /// request.
        /// </summary>
        public List<AddKeyword> GetFengchaoKeyword(long campaignid)
        {
            FengChaoDataCapturer<KeywordListRequestData> client = new FengChaoDataCapturer<KeywordListRequestData>();
            KeywordListRequestData rd = new KeywordListRequestData(AccountInfo.AccountName, AccountInfo.Password, AccountInfo.SEAccountID.Value, loginCookie, dicSetting, 1, 1, campaignid);
            var response = client.GetData<IFengChaoGetListResponseData>(rd);
            List<object> ilist = new List<object>();
            ilist.AddRange(response.Params.data.listData);
            var totalCount = response.Params.data.totalCount;
            var pagesize = ((FengChaoGetListRequestParams)rd.Params).pageSize;
            if (totalCount > pagesize)
            {
                var pages = Math.Ceiling((decimal)totalCount / pagesize);
                for (int i = 2; i <= pages; i++)
                {
                    rd = new KeywordListRequestData(AccountInfo.AccountName, AccountInfo.Password, AccountInfo.SEAccountID.Value, loginCookie, dicSetting, i, 1, campaignid);
                    response = client.GetData<IFengChaoGetListResponseData>(rd);
                    ilist.AddRange(response.Params.data.listData);
                }

            }
            // The collected raw keyword rows are mapped to AddKeyword.
            return GetAddKeyword(ilist);
        }
        /// <summary>
        /// Account-wide creative fetch, using the same paging: page 1 always, then pages 2 through
        /// Ceiling(totalCount / pageSize).
        /// </summary>
        public List<Creative> GetFengchaoCreative(long seAccountId, List<long> campaignIds)
        {
            FengChaoDataCapturer<CreativeListRequestData> client = new FengChaoDataCapturer<CreativeListRequestData>();
            CreativeListRequestData rd = new CreativeListRequestData(AccountInfo.AccountName, AccountInfo.Password, AccountInfo.SEAccountID.Value, loginCookie, dicSetting, 1, 0, 0);
            var response = client.GetData<IFengChaoGetListResponseData>(rd);
            List<object> ilist = new List<object>();
            ilist.AddRange(response.Params.data.listData);
            var totalCount = response.Params.data.totalCount;
            var pagesize = ((FengChaoGetListRequestParams)rd.Params).pageSize;
            if (totalCount > pagesize)
            {
                var pages = Math.Ceiling((decimal)totalCount / pagesize);
                for (int i = 2; i <= pages; i++)
                {
                    rd = new CreativeListRequestData(AccountInfo.AccountName, AccountInfo.Password, AccountInfo.SEAccountID.Value, loginCookie, dicSetting, i, 0, 0);
                    response = client.GetData<IFengChaoGetListResponseData>(rd);
                    ilist.AddRange(response.Params.data.listData);
                }

            }
            // All creatives gathered from every page are mapped to Creative together.
            return GetLocalCreative(ilist);
        }
    }
}
