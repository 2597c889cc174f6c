using System.Collections.Generic;
using System.Net;
using Melrenia.BRISAVO.FengChaoCapturer.ResponseData;
using Newtonsoft.Json;

namespace Melrenia.BRISAVO.FengChaoCapturer.RequestData
{
    /// <summary>
    /// Request for the live result page of a keyword in a region on a device (the console's rank
    /// preview); path and referer come from the settings table.
    /// </summary>
    public class RankRequestData : AbsFengChaoRequestDataBase
    {
        private Dictionary<string, string> Lockdictionary;

        public RankRequestData(string keywordName, string area, int device, int baiduhui, long userId, CookieCollection loginCookies, Dictionary<string, string> lockdictionary)
            : base(null, null, userId, loginCookies)
        {
            Lockdictionary = lockdictionary;
            Path = lockdictionary["CapturerRankRequestPath"];
            Params = new FengChaoRankRequestParams()
            {
                query = keywordName,
                area = area,
                device = device,
                baiduhui = baiduhui
            };
        }

        public override string Referer
        {
            get { return Lockdictionary["CapturerRankRequestReferer"]; }
        }

        public override IFengChaoResponseData GetResponseData(string responseStr)
        {
            return new FengChaoRankResponseData { Params = JsonConvert.DeserializeObject<FengChaoRankResponseParams>(responseStr) };
        }
    }

    /// <summary>
    /// The keyword, its region's FengChao code and the device (0 computer, 1 mobile).
    /// </summary>
    public class FengChaoRankRequestParams : FengChaoRequestParams
    {
        public string query { get; set; }

        public string area { get; set; }

        public int device { get; set; }

        public int baiduhui { get; set; }
    }
}
