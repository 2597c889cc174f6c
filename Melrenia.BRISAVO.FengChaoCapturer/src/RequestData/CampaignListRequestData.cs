/*
 * Builds the parameters of one paged campaign-list request from a settings dictionary. The base
 * receives the credentials and login cookies, and the path and the comma-separated field list come
 * from dictionary keys. The dictionary is kept so that Referer can read it later.
 */
using System;
using System.Collections.Generic;
using Melrenia.BRISAVO.ClientRankingLock.Common;

namespace Melrenia.BRISAVO.FengChaoCapturer.RequestData
{
    /// <summary>
    /// 封超蜘蛛请求的参数类
    /// </summary>
    public class CampaignListRequestData : AbsFengChaoRequestDataBase
    {
        Dictionary<string, string> Lockdictionary;

        public CampaignListRequestData(string userName, string password, long userId, System.Net.CookieCollection loginCookies, Dictionary<string, string> lockdictionary,int pageNo)
            : base(userName, password, userId, loginCookies)
        {
            this.Lockdictionary = lockdictionary;
            // Each key read here and in Referer must be present, or the indexer throws
            // KeyNotFoundException.
            this.Path = lockdictionary["CapturerCampaignListRequestListPath"];
            this.Params = 
                new FengChaoGetListRequestParams()
                {
                    fields = lockdictionary["CapturerCampaignRequestfields"].Split(','),
                    levelCond = new userCondition() { userid = userId },
                    pageNo = pageNo
                };
        }

        /// <summary>
        /// 封超请求的Referer
        /// </summary>
        public override string Referer
        {
            get
            {
                return Lockdictionary["CapturerKeywordRequestReferer"];
            }
        }
    }
}
