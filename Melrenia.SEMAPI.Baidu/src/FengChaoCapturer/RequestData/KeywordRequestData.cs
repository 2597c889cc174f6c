/*
 * Builds the request for keyword details by keyword id. The path, requested fields, level and
 * referer are all read from the supplied dictionary, and user name, password, user id and cookies
 * go to the base class.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace Melrenia.SEMAPI.Baidu.FengChaoCapturer.RequestData
{
    /// <summary>
    /// 获取指定关键词信息的请求数据包
    /// </summary>
    public class KeywordRequestData : AbsFengChaoRequestDataBase
    {
        private Dictionary<string, string> Lockdictionary;

        /// <summary>
        /// The constructor throws KeyNotFoundException if any of its three keys is missing. The
        /// referer key is looked up only when Referer is read, which is why the dictionary is kept.
        /// The fields value is split on commas, so "a,b" gives two fields.
        /// </summary>
        public KeywordRequestData(string userName, string password, long[] KeywordIDs, long userId, CookieCollection loginCookies, Dictionary<string, string> lockdictionary)
            : base(userName, password, userId, loginCookies)
        {
            this.Lockdictionary = lockdictionary;
            this.Path = lockdictionary["CapturerKeywordextRequestPath"];
            this.Params = new FengChaoGetRequestParams
            {
                fields = lockdictionary["CapturerKeywordRequestfields"].Split(','),
                level = lockdictionary["CapturerKeywordRequestlevel"],
                condition = new winfcondition
                {
                    winfoid = KeywordIDs
                }
            };
        }

        public override string Referer
        {
            get
            {
                return Lockdictionary["CapturerKeywordRequestReferer"];
            }
        }
    }
}
