using System.Net;
using Melrenia.BRISAVO.FengChaoCapturer.ResponseData;

namespace Melrenia.BRISAVO.FengChaoCapturer.RequestData
{
    /// <summary>
    /// One request to the FengChao web console: where it goes, whose login it carries, what it
    /// sends and how its reply is read.
    /// </summary>
    public interface IFengChaoRequestData
    {
        string UserName { get; set; }
        string Password { get; set; }
        long UserId { get; set; }
        string Url { get; set; }
        string Path { get; set; }
        string Referer { get; }
        CookieCollection LoginCookies { get; set; }
        FengChaoRequestParams Params { get; set; }
        IFengChaoResponseData GetResponseData(string responseStr);
    }
}
