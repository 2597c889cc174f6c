using System.Configuration;
using System.Net;
using Melrenia.SEMAPI.Baidu.FengChaoCapturer.ResponseData;

namespace Melrenia.SEMAPI.Baidu.FengChaoCapturer.RequestData
{
    /// <summary>
    /// Base of the FengChao requests. The address is the console's base address (appSettings
    /// FengChaoUrl, by default the FengChao site) followed by the request's Path.
    /// </summary>
    public abstract class AbsFengChaoRequestDataBase : IFengChaoRequestData
    {
        /// <summary>
        /// The FengChao console's address when the FengChaoUrl setting is absent.
        /// </summary>
        public const string DefaultUrl = "http://fengchao.baidu.com";

        protected AbsFengChaoRequestDataBase(string userName, string password, long userId, CookieCollection loginCookies)
        {
            this.UserName = userName;
            this.Password = password;
            this.UserId = userId;
            this.LoginCookies = loginCookies;
            this.Url = ConfigurationManager.AppSettings["FengChaoUrl"] ?? DefaultUrl;
        }

        public string UserName { get; set; }

        public string Password { get; set; }

        public long UserId { get; set; }

        public string Url { get; set; }

        public string Path { get; set; }

        public abstract string Referer { get; }

        public CookieCollection LoginCookies { get; set; }

        public FengChaoRequestParams Params { get; set; }

        /// <summary>
        /// Reads the reply to a request for given objects; list and update requests override it.
        /// </summary>
        public virtual IFengChaoResponseData GetResponseData(string responseStr)
        {
            return new FengChaoResponseData { Params = FengChaoResponseParams.Parse(responseStr) };
        }
    }
}
