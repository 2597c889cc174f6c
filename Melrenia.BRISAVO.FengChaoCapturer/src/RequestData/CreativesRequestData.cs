using System.Collections.Generic;
using System.Net;

namespace Melrenia.BRISAVO.FengChaoCapturer.RequestData
{
    /// <summary>
    /// Request for the creatives of the given ad groups; path, fields, level and referer come from
    /// the settings table.
    /// </summary>
    public class CreativesRequestData : AbsFengChaoRequestDataBase
    {
        private Dictionary<string, string> Lockdictionary;

        public CreativesRequestData(string userName, string password, long[] AdGroupIDs, long userId, CookieCollection loginCookies, Dictionary<string, string> lockdictionary)
            : base(userName, password, userId, loginCookies)
        {
            Lockdictionary = lockdictionary;
            Path = lockdictionary["CapturerCreativeRequestPath"];
            Params = new FengChaoGetRequestParams()
            {
                fields = lockdictionary["CapturerCreativeRequestfields"].Split(','),
                level = lockdictionary["CapturerCreativeRequestlevel"],
                condition = new unitcondition()
                {
                    unitid = AdGroupIDs
                }
            };
        }

        public override string Referer
        {
            get { return Lockdictionary["CapturerCreativeRequestReferer"]; }
        }
    }
}
