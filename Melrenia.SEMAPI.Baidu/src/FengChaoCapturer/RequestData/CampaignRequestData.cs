/*
 * Builds a query for campaigns by ID from a settings dictionary: the path, level and Referer come
 * from fixed keys, while the flag picks which field list is requested.
 */
using System.Net;
using Melrenia.SEMAPI.Baidu.FengChaoCapturer.ResponseData;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Melrenia.SEMAPI.Baidu.FengChaoCapturer.RequestData
{
    /// <summary>
    /// 获取推广计划请求数据
    /// </summary>
    public class CampaignRequestData : AbsFengChaoRequestDataBase
    {
        private Dictionary<string, string> Lockdictionary;
        public CampaignRequestData(string userName, string password, long[] CampaignIDs, long userId, CookieCollection loginCookies, Dictionary<string, string> lockdictionary,int flag = 0)
            : base(userName, password, userId, loginCookies)
        {
            Lockdictionary = lockdictionary;
            Path = lockdictionary["CapturerCampaignRequestPath"];
            Params = new FengChaoGetRequestParams()
            {
                level = lockdictionary["CapturerCampaignRequestlevel"],
                condition = new plancondition()
                {
                    planid = CampaignIDs
                }
            };
            // fields is set after construction so that flag can choose between the two key sets.
            var param = Params as FengChaoGetRequestParams;
            // Flag 0 selects the normal field list and flag 1 the copy field list; any other value
            // leaves fields unset.
            if (flag == 0)
            {
                param.fields = lockdictionary["CapturerCampaignRequestfields"].Split(',');
            }
            else if(flag == 1)
            {
                param.fields = lockdictionary["CopyCampaignRequestfields"].Split(',');
            }
        }

        public override string Referer
        {
            // Looked up on each read, so the dictionary must still hold this key then.
            get { return Lockdictionary["CapturerCampaignRequestReferer"]; }
        }
    }

}
