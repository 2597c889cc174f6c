/*
 * Builds a get request for keyword data on the given keyword ids, taking its path, field list,
 * level and referer from a string dictionary the caller supplies. Credentials, user id and login
 * cookies go to the base request class.
 */
using Melrenia.SEMAPI.Baidu.FengChaoCapturer.ResponseData;
using Melrenia.SEMAPI.Baidu.Model;
using System;
using System.Collections.Generic;
using System.Net;

namespace Melrenia.SEMAPI.Baidu.FengChaoCapturer.RequestData
{
    public class KeywordExtRequestData : AbsFengChaoRequestDataBase
    {
        private Dictionary<string, string> Lockdictionary;


        /// <summary>
        /// Each key read here must exist, or the Dictionary indexer throws KeyNotFoundException
        /// during construction.
        /// </summary>
        public KeywordExtRequestData(string userName, string password, long[] KeywordIDs, long userId, CookieCollection loginCookies,Dictionary<string,string> lockdictionary)
            : base(userName, password, userId, loginCookies)
        {
            Lockdictionary = lockdictionary;
            Path = lockdictionary["CapturerKeywordextRequestPath"];
            Params = new FengChaoGetRequestParams()
            {
                fields = lockdictionary["CapturerKeywordextRequestfields"].Split(new char[] { ',' }),
                level = lockdictionary["CapturerKeywordextRequestlevel"] ,
                condition = new winfcondition()
                {

                    winfoid = KeywordIDs
                }
            };
        }

        /// <summary>
        /// Read from the stored dictionary on every access, so a missing referer key fails only
        /// here, and later changes to that dictionary show through.
        /// </summary>
        public override string Referer
        {
            get { return Lockdictionary["CapturerKeywordextRequestReferer"]; }
        }
    }
}
