/*
 * Builds a query for campaign negative keywords by campaign ID. It reuses the campaign path, level
 * and Referer keys from the settings dictionary and takes its field list from a separate key.
 */
using System.Net;
using Melrenia.SEMAPI.Baidu.FengChaoCapturer.ResponseData;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Melrenia.SEMAPI.Baidu.FengChaoCapturer.RequestData
{
    /// <summary>
    /// 获取推广计划否定关键词请求数据
    /// </summary>
    public class CampaignNegativeRequestData : AbsFengChaoRequestDataBase
    {
        private Dictionary<string, string> Lockdictionary;
        public CampaignNegativeRequestData(string userName, string password, long[] CampaignIDs, long userId, CookieCollection loginCookies, Dictionary<string, string> lockdictionary,int flag = 0)
            : base(userName, password, userId, loginCookies)
        {
            Lockdictionary = lockdictionary;
            Path = lockdictionary["CapturerCampaignRequestPath"];
            // The initializer leaves fields unset; they are filled in below once flag is checked.
            Params = new FengChaoGetRequestParams()
            {
                level = lockdictionary["CapturerCampaignRequestlevel"],
                condition = new plancondition()
                {
                    planid = CampaignIDs
                }
            };
            // Params is read back as the type just assigned so fields can be set on it.
            var param = Params as FengChaoGetRequestParams;
            // Flag 0 and flag 1 both read the same key, and any other value leaves fields unset.
            if (flag == 0)
            {
                param.fields = lockdictionary["CopyCampaignNegativeeRequestfields"].Split(',');
            }
            else if(flag == 1)
            {
                param.fields = lockdictionary["CopyCampaignNegativeeRequestfields"].Split(',');
            }
        }

        public override string Referer
        {
            // Looked up on each read, so the dictionary must still hold this key then.
            get { return Lockdictionary["CapturerCampaignRequestReferer"]; }
        }
    }

}
