/*
 * Builds a bid-change request for keywords: the given IDs and a single price go into the
 * parameters, and GetResponseData turns the reply text into an UpdateKeywordResponseData.
 */
using System.Net;
using Melrenia.SEMAPI.Baidu.FengChaoCapturer.ResponseData;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Melrenia.SEMAPI.Baidu.FengChaoCapturer.RequestData
{
    /// <summary>
    /// 修改关键词请求数据
    /// </summary>
    public class UpdateKeywordRequestData : AbsFengChaoRequestDataBase
    {
        private Dictionary<string, string> Lockdictionary;
        public UpdateKeywordRequestData(string userName, string password, long[] KeywordIDs, float price, long userId, CookieCollection loginCookies, Dictionary<string, string> lockdictionary)
            : base(userName, password, userId, loginCookies)
        {
            Lockdictionary = lockdictionary;
            // Both this key and the Referer key must be present, or the lookup throws
            // KeyNotFoundException.
            Path = lockdictionary["CapturerUpdateKeywordPath"];
            // For example, a price of 1.5 with IDs {7, 8} yields winfoid {7, 8} and items.bid 1.5,
            // so one price is sent for all the IDs.
            Params = new FengChaoUpdataRequestParams()
            {
                winfoid = KeywordIDs,
                items = new priceitems() { bid = price }
            };
        }

        public override IFengChaoResponseData GetResponseData(string responseStr)
        {
            return JsonConvert.DeserializeObject(responseStr, typeof(UpdateKeywordResponseData))
                as UpdateKeywordResponseData;
        }

        public override string Referer
        {
            get { return Lockdictionary["CapturerUpdateKeywordReferer"]; }
        }
    }

}
