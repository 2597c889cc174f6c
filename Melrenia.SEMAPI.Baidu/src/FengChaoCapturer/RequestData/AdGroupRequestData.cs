/*
 * Builds a query for ad groups by ID: the constructor takes the path, field list, level and
 * Referer keys from a settings dictionary and puts the given IDs into the request condition.
 */
using System.Net;
using Melrenia.SEMAPI.Baidu.FengChaoCapturer.ResponseData;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Melrenia.SEMAPI.Baidu.FengChaoCapturer.RequestData
{
    /// <summary>
    /// 获取推广单元请求数据
    /// </summary>
    public class AdGroupRequestData : AbsFengChaoRequestDataBase
    {
        private Dictionary<string, string> Lockdictionary;
        public AdGroupRequestData(string userName, string password,long[] AdGroupIDs, long userId, CookieCollection loginCookies, Dictionary<string, string> lockdictionary)
            : base(userName, password, userId, loginCookies)
        {
            Lockdictionary = lockdictionary;
            // Each lookup throws KeyNotFoundException if its key is absent, so all four keys must
            // be present.
            Path = lockdictionary["CapturerAdGrouptRequestPath"];
            Params = new FengChaoGetRequestParams()
            {
                fields = lockdictionary["CapturerAdGroupRequestfields"].Split(','),
                level = lockdictionary["CapturerAdGroupRequestlevel"],
                condition = new unitcondition()
                {
                    unitid = AdGroupIDs
                }
            };
        }

        public override string Referer
        {
            get { return Lockdictionary["CapturerAdGroupRequestReferer"]; }
        }
    }

}
