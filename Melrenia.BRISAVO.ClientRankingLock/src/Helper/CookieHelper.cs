/*
 * Builds a CookieCollection from a text file that holds one name:value pair per line.
 */
using System;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.FengChaoCapturer;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
using System.IO;
using System.Net;

namespace Melrenia.BRISAVO.ClientRankingLock.Helper
{
    public class CookieHelper
    {
        /// <summary>
        /// 获取风巢Cookies
        /// </summary>
        public static CookieCollection GetFengChaoCookies(string cookieFile)
        {
            CookieCollection myCookies = new CookieCollection();

            using (FileStream fs = File.OpenRead(cookieFile))
            {
                using (StreamReader sr = new StreamReader(fs))
                {
                    while (sr.Peek() >= 0)
                    {
                        // Only the first two colon-separated parts are used, so a value is cut at
                        // its first colon, and a line with no colon throws
                        // IndexOutOfRangeException.
                        string[] item = sr.ReadLine().Split(':');

                        // Each cookie gets only a name and a value; no domain or path is set.
                        myCookies.Add(new Cookie(item[0], item[1]));
                    }
                }
            }

            return myCookies;
        }
    }
}
