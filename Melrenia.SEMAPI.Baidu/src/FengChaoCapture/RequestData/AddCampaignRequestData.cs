/*
 * Builds a request whose endpoint is picked from a supplied settings dictionary by a numeric flag
 * and whose only parameter is the caller's string. The constructor sets Path and Params, the
 * Referer property reads the dictionary again on each access, and GetResponseData turns the reply
 * text into an UpdateKeywordResponseData.
 */
using System.Net;
using Melrenia.SEMAPI.Baidu.FengChaoCapturer.ResponseData;
using Newtonsoft.Json;
using System.Collections.Generic;
using Melrenia.SEMAPI.Baidu.FengChaoCapturer.RequestData;

namespace Melrenia.SEMAPI.Baidu.FengChaoCapture.RequestData
{
    /// <summary>
    /// 添加推广计划、单元、关键词、创意请求数据
    /// </summary>
    public class AddCampaignRequestData : AbsFengChaoRequestDataBase
    {
        /// <summary>
        /// Holds the caller's dictionary itself, not a copy, so Referer sees any later change to
        /// it.
        /// </summary>
        private Dictionary<string, string> Lockdictionary;
        public AddCampaignRequestData(string userName, string password, string param, long userId, CookieCollection loginCookies, Dictionary<string, string> lockdictionary,int flag = 0)
            : base(userName, password, userId, loginCookies)
        {
            Lockdictionary = lockdictionary;
            // Flags 0 to 5 each select one path key, and any other value assigns no Path here; a
            // key absent from the dictionary throws KeyNotFoundException.
            if (flag == 0)
            {
                Path = lockdictionary["AddCampaignPath"];
            }
            else if(flag == 1)
            {
                Path = lockdictionary["AddGroupPath"];
            }
            else if (flag == 2)
            {
                Path = lockdictionary["AddkeywordPath"];
            }
            else if (flag == 3)
            {
                Path = lockdictionary["AddCreativePath"];
            }
            else if(flag == 4)
            {
                Path = lockdictionary["CopyModCampaignPath"];
            }
            else if (flag == 5)
            {
                Path = lockdictionary["CopyModAdgroupPath"];
            }
                  
            // The string is passed on as given, without parsing.
            Params = new FengchaoAddRequestParams()
            {
                param= param 
            };
        }

        public override IFengChaoResponseData GetResponseData(string responseStr)
        {
            return JsonConvert.DeserializeObject(responseStr, typeof(UpdateKeywordResponseData))
                as UpdateKeywordResponseData;
        }

        /// <summary>
        /// Reads the same Referer key that UpdateKeywordRequestData uses.
        /// </summary>
        public override string Referer
        {
            get { return Lockdictionary["CapturerUpdateKeywordReferer"]; }
        }
    }

}
