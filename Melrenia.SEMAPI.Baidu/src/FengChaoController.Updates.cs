/*
 * Reads and edits Baidu FengChao ad entities through FengChaoDataCapturer. Each method builds a
 * request object from the controller's shared AccountInfo credentials, SEAccountID, loginCookie
 * and dicSetting. It then hands that object to a fresh capturer's GetData and receives a typed
 * response. The creative reader pages through a list response and passes every collected row to
 * GetAddCreative. Campaign and unit edits serialize a ModCampaignModel or ModUnitModel to JSON,
 * URL-encode it and send it as the body of an AddCampaignRequestData. Keyword edits split their id
 * lists into batches of 100 and send one request per batch.
 */
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.SEMAPI;
using Melrenia.SEMAPI.Baidu.FengChaoCapturer;
using Melrenia.SEMAPI.Baidu.FengChaoCapturer.RequestData;
using Melrenia.SEMAPI.Baidu.FengChaoCapturer.ResponseData;
using Melrenia.SEMAPI.Baidu.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Melrenia.SEMAPI.Baidu
{
    public partial class FengChaoController : IBaiduController, ISEMController
    {
        /// <summary>
        /// Collects the creatives of one campaign across all result pages, then converts the raw
        /// rows with GetAddCreative. A null SEAccountID makes .Value throw before any request is
        /// sent.
        /// </summary>
        public List<AddCreativeModel> GetFengchaoCreative(long campaignid)
        {
            FengChaoDataCapturer<CreativeListRequestData> captuer = new FengChaoDataCapturer<CreativeListRequestData>();
            // The first request asks for page 1; its response supplies both the first rows and
            // totalCount, which decides whether more pages are fetched.
            var requestdata = new CreativeListRequestData(this.AccountInfo.AccountName, this.AccountInfo.Password, this.AccountInfo.SEAccountID.Value, this.loginCookie, this.dicSetting, 1, 1, campaignid);
            var response = captuer.GetData<IFengChaoGetListResponseData>(requestdata);
            List<object> listdata = new List<object>();
            listdata.AddRange(response.Params.data.listData);
            int totalrows = response.Params.data.totalCount;
            // Page size is read back from the request's own params, so the page count below
            // matches the size the request actually asked for.
            int pagesize = (requestdata.Params as FengChaoGetListRequestParams).pageSize;
            if (totalrows > pagesize)
            {
                // Ceiling division, e.g. totalrows 250 and pagesize 100 give 2.5, rounded up to 3,
                // so the loop fetches pages 2 and 3. Page 1 is already in listdata.
                int totalpage = (int)Math.Ceiling((decimal)totalrows / pagesize);
                for (int i = 2; i <= totalpage; i++)
                {
                    // Each later page is a new request that differs from the first only in the
                    // page argument i. The other arguments are unchanged.
                    requestdata = new CreativeListRequestData(this.AccountInfo.AccountName, this.AccountInfo.Password, this.AccountInfo.SEAccountID.Value, this.loginCookie, this.dicSetting, i, 1, campaignid);
                    response = captuer.GetData<IFengChaoGetListResponseData>(requestdata);
                    listdata.AddRange(response.Params.data.listData);
                }
            }
            // The rows are handed on as untyped objects; GetAddCreative decides how to map them.
            return this.GetAddCreative(listdata);
        }

        /// <summary>
        /// Sends a single-field edit for one campaign, wrapping the value in CampaignCyc inside a
        /// ModCampaignModel whose planid list holds just that campaign.
        /// </summary>
        public bool UpdateCampaignCYC(string cyc, long campaignid)
        {
            ModCampaignModel model = new ModCampaignModel();
            model.planid = new List<long>() { campaignid };
            model.items = new CampaignCyc()
            {
                plancyc = cyc
            };
            string requestjsonbody = JsonConvert.SerializeObject(model);
            // The JSON is URL-encoded here, so braces and quotes reach AddCampaignRequestData
            // already percent-encoded.
            requestjsonbody = HttpUtility.UrlEncode(requestjsonbody);
            FengChaoDataCapturer<FengChaoCapture.RequestData.AddCampaignRequestData> captuer = new FengChaoDataCapturer<FengChaoCapture.RequestData.AddCampaignRequestData>();
            FengChaoCapture.RequestData.AddCampaignRequestData requestdata = new FengChaoCapture.RequestData.AddCampaignRequestData(this.AccountInfo.AccountName, this.AccountInfo.Password, requestjsonbody, this.AccountInfo.SEAccountID.Value, this.loginCookie, this.dicSetting, 4);
            IFengChaoUpdateResponseData responsedata = captuer.GetData<IFengChaoUpdateResponseData>(requestdata);
            // Returns true once GetData returns; the response status is not read in this method.
            return true;
        }

        /// <summary>
        /// Same request shape as UpdateCampaignCYC, with the budget string carried in a
        /// CampaignBudget item instead.
        /// </summary>
        public bool UpdateCampaignBudget(string wbudget, long campaignid)
        {
            ModCampaignModel model = new ModCampaignModel();
            model.planid = new List<long>() { campaignid };
            model.items = new CampaignBudget()
            {
                wbudget = wbudget
            };
            string requestjsonbody = JsonConvert.SerializeObject(model);
            requestjsonbody = HttpUtility.UrlEncode(requestjsonbody);
            FengChaoDataCapturer<FengChaoCapture.RequestData.AddCampaignRequestData> captuer = new FengChaoDataCapturer<FengChaoCapture.RequestData.AddCampaignRequestData>();
            FengChaoCapture.RequestData.AddCampaignRequestData requestdata = new FengChaoCapture.RequestData.AddCampaignRequestData(this.AccountInfo.AccountName, this.AccountInfo.Password, requestjsonbody, this.AccountInfo.SEAccountID.Value, this.loginCookie, this.dicSetting, 4);
            IFengChaoUpdateResponseData responsedata = captuer.GetData<IFengChaoUpdateResponseData>(requestdata);
            // As with the cycle edit, the result is true whenever GetData returns, whatever the
            // response status.
            return true;
        }

        /// <summary>
        /// Sends up to two requests for one campaign, the first for the negative list and the
        /// second for the accurate-negative list. Either list that is empty is skipped, and a null
        /// list throws at its .Count check.
        /// </summary>
        public bool UpdateCampaignNegative(List<string> nagative, List<string> accuratenegative, long campaignid)
        {
            bool result = true;
            if (nagative.Count > 0)
            {
                string nagativestr = "";
                foreach (var s in nagative)
                {
                    nagativestr += s + ",";
                }
                // Joining with trailing commas then trimming, e.g. ["a","b"] gives "a,b," and then
                // "a,b". Trim also strips commas at the very start or end of the first or last
                // word.
                nagativestr = nagativestr.Trim(',');
                ModCampaignModel model = new ModCampaignModel();
                model.planid = new List<long>() { campaignid };
                model.items = new CampaignNegative()
                {
                    negative = nagativestr
                };
                string requestjsonbody = JsonConvert.SerializeObject(model);
                requestjsonbody = HttpUtility.UrlEncode(requestjsonbody);
                FengChaoDataCapturer<FengChaoCapture.RequestData.AddCampaignRequestData> captuer = new FengChaoDataCapturer<FengChaoCapture.RequestData.AddCampaignRequestData>();
                FengChaoCapture.RequestData.AddCampaignRequestData requestdata = new FengChaoCapture.RequestData.AddCampaignRequestData(this.AccountInfo.AccountName, this.AccountInfo.Password, requestjsonbody, this.AccountInfo.SEAccountID.Value, this.loginCookie, this.dicSetting, 4);
                IFengChaoUpdateResponseData responsedata = captuer.GetData<IFengChaoUpdateResponseData>(requestdata);
                // Only status 200 counts as success; any other value makes the method return
                // false.
                if (responsedata.status != 200)
                {
                    result = false;
                }
            }
            if (accuratenegative.Count > 0)
            {
                // The accurate-negative request is sent only if the negative request succeeded or
                // was skipped, so a failed first request leaves the accurate-negative list unsent.
                if (result)
                {
                    string accuratenagativestr = "";
                    foreach (var s in accuratenegative)
                    {
                        accuratenagativestr += s + ",";
                    }
                    accuratenagativestr = accuratenagativestr.Trim(',');
                    ModCampaignModel model = new ModCampaignModel();
                    model.planid = new List<long>() { campaignid };
                    model.items = new CampaignAccuratenegative()
                    {
                        accuratenegative = accuratenagativestr
                    };
                    string requestjsonbody = JsonConvert.SerializeObject(model);
                    requestjsonbody = HttpUtility.UrlEncode(requestjsonbody);
                    FengChaoDataCapturer<FengChaoCapture.RequestData.AddCampaignRequestData> captuer = new FengChaoDataCapturer<FengChaoCapture.RequestData.AddCampaignRequestData>();
                    FengChaoCapture.RequestData.AddCampaignRequestData requestdata = new FengChaoCapture.RequestData.AddCampaignRequestData(this.AccountInfo.AccountName, this.AccountInfo.Password, requestjsonbody, this.AccountInfo.SEAccountID.Value, this.loginCookie, this.dicSetting, 4);
                    IFengChaoUpdateResponseData responsedata = captuer.GetData<IFengChaoUpdateResponseData>(requestdata);
                    if (responsedata.status != 200)
                    {
                        result = false;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Unit-level counterpart of UpdateCampaignNegative, with the same skip, join and success
        /// rules. The target is given through ModUnitModel.unitid instead of planid.
        /// </summary>
        public bool UpdateUnitNegative(List<string> nagative, List<string> accuratenegative, long unitid)
        {
            bool result = true;
            if (nagative.Count > 0)
            {
                string nagativestr = "";
                foreach (var s in nagative)
                {
                    nagativestr += s + ",";
                }
                nagativestr = nagativestr.Trim(',');
                ModUnitModel model = new ModUnitModel();
                model.unitid = new List<long>() { unitid };
                // The unit model carries the same CampaignNegative and CampaignAccuratenegative
                // item types as the campaign version.
                model.items = new CampaignNegative()
                {
                    negative = nagativestr
                };
                string requestjsonbody = JsonConvert.SerializeObject(model);
                requestjsonbody = HttpUtility.UrlEncode(requestjsonbody);
                FengChaoDataCapturer<FengChaoCapture.RequestData.AddCampaignRequestData> captuer = new FengChaoDataCapturer<FengChaoCapture.RequestData.AddCampaignRequestData>();
                // The trailing argument here is 5, where the campaign edits pass 4; it is the only
                // request-level difference from the campaign calls.
                FengChaoCapture.RequestData.AddCampaignRequestData requestdata = new FengChaoCapture.RequestData.AddCampaignRequestData(this.AccountInfo.AccountName, this.AccountInfo.Password, requestjsonbody, this.AccountInfo.SEAccountID.Value, this.loginCookie, this.dicSetting, 5);
                IFengChaoUpdateResponseData responsedata = captuer.GetData<IFengChaoUpdateResponseData>(requestdata);
                if (responsedata.status != 200)
                {
                    result = false;
                }
            }
            if (accuratenegative.Count > 0)
            {
                if (result)
                {
                    string accuratenagativestr = "";
                    foreach (var s in accuratenegative)
                    {
                        accuratenagativestr += s + ",";
                    }
                    accuratenagativestr = accuratenagativestr.Trim(',');
                    ModUnitModel model = new ModUnitModel();
                    model.unitid = new List<long>() { unitid };
                    model.items = new CampaignAccuratenegative()
                    {
                        accuratenegative = accuratenagativestr
                    };
                    string requestjsonbody = JsonConvert.SerializeObject(model);
                    requestjsonbody = HttpUtility.UrlEncode(requestjsonbody);
                    FengChaoDataCapturer<FengChaoCapture.RequestData.AddCampaignRequestData> captuer = new FengChaoDataCapturer<FengChaoCapture.RequestData.AddCampaignRequestData>();
                    FengChaoCapture.RequestData.AddCampaignRequestData requestdata = new FengChaoCapture.RequestData.AddCampaignRequestData(this.AccountInfo.AccountName, this.AccountInfo.Password, requestjsonbody, this.AccountInfo.SEAccountID.Value, this.loginCookie, this.dicSetting, 5);
                    IFengChaoUpdateResponseData responsedata = captuer.GetData<IFengChaoUpdateResponseData>(requestdata);
                    if (responsedata.status != 200)
                    {
                        result = false;
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Sends the same URL for every id, at most 100 ids per request. An empty list yields zero
        /// batches and no requests.
        /// </summary>
        public void UpdateKeywordMobileUrl(List<long> ids, string url)
        {
            int batch = 100;
            // E.g. 250 ids give ceiling(2.5) = 3 batches, covering indexes 0–99, 100–199 and
            // 200–249.
            int totalbatch = (int)Math.Ceiling((decimal)ids.Count / batch);
            for (int i = 0; i < totalbatch; i++)
            {
                // Skip and Take on the batch index give consecutive, non-overlapping slices; the
                // last slice may be shorter than 100.
                List<long> singlebatchids = ids.Skip(i * batch).Take(batch).ToList();
                FengChaoDataCapturer<UpdateUrlRequest> captuer = new FengChaoDataCapturer<UpdateUrlRequest>();
                UpdateUrlRequest drequestdata = new UpdateUrlRequest(this.AccountInfo.AccountName, this.AccountInfo.Password, this.AccountInfo.SEAccountID.Value, this.loginCookie, this.dicSetting, singlebatchids, url, 2);
                // The response is assigned but not inspected, so the method reports nothing about
                // per-batch outcomes.
                var responsedata = captuer.GetData<IFengChaoUpdateURLResponseData>(drequestdata);
            }
        }

        /// <summary>
        /// Same batching as UpdateKeywordMobileUrl. The request differs only in its final argument,
        /// 1 here and 2 there.
        /// </summary>
        public void UpdateKeywordPcUrl(List<long> ids, string url)
        {
            int batch = 100;
            int totalbatch = (int)Math.Ceiling((decimal)ids.Count / batch);
            for (int i = 0; i < totalbatch; i++)
            {
                List<long> singlebatchids = ids.Skip(i * batch).Take(batch).ToList();
                FengChaoDataCapturer<UpdateUrlRequest> captuer = new FengChaoDataCapturer<UpdateUrlRequest>();
                UpdateUrlRequest drequestdata = new UpdateUrlRequest(this.AccountInfo.AccountName, this.AccountInfo.Password, this.AccountInfo.SEAccountID.Value, this.loginCookie, this.dicSetting, singlebatchids, url, 1);
                var responsedata = captuer.GetData<IFengChaoUpdateURLResponseData>(drequestdata);
            }
        }

        /// <summary>
        /// Applies one bid string to every id in batches of 100, with the same slicing and
        /// empty-list behaviour as the URL updates.
        /// </summary>
        public void UpdateKeywordBid(List<long> ids, string bid)
        {
            int batch = 100;
            int totalbatch = (int)Math.Ceiling((decimal)ids.Count / batch);
            for (int i = 0; i < totalbatch; i++)
            {
                List<long> singlebatchids = ids.Skip(i * batch).Take(batch).ToList();
                FengChaoDataCapturer<UpdateKeywordBidRequest> captuer = new FengChaoDataCapturer<UpdateKeywordBidRequest>();
                UpdateKeywordBidRequest drequestdata = new UpdateKeywordBidRequest(this.AccountInfo.AccountName, this.AccountInfo.Password, this.AccountInfo.SEAccountID.Value, this.loginCookie, this.dicSetting, singlebatchids, bid);
                // The response is read through the same IFengChaoUpdateURLResponseData interface
                // as the URL edits and is likewise not inspected.
                var responsedata = captuer.GetData<IFengChaoUpdateURLResponseData>(drequestdata);
            }
        }
    }
}
