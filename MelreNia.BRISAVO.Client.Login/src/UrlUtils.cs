/*
 * Builds the OAuth 2.0 addresses on OPEN2_DOMAIN that BaiduAuth uses. One is the login page that
 * starts authorization, and the other is the token endpoint that trades a code for an access
 * token. Both use the out-of-band redirect URN, under which the code is shown to the client
 * instead of being sent to a web server.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;

namespace MelreNia.BRISAVO.Client.Login
{
    public class UrlUtils
    {
        public const string OPEN2_DOMAIN = "https://open2.baidu.com";
        private const string REDIRECT_URL_OOB = "urn:ietf:wg:oauth:2.0:oob";

        /// <summary>
        /// 获取授权码Authorization Code的url
        /// </summary>
        /// <param name="client_id"></param>
        /// <param name="stage_id">业务线，正式环境不要传递此参数</param>
        /// <returns></returns>
        public static string makeGetAuthcodeUrl(String client_id, String stage_id)
        {
            // The authorize URL arrives already encoded, so its own & and = stay inside the
            // jumpUrl value instead of splitting the outer query.
            return OPEN2_DOMAIN + "/index/loginjump.do?jumpUrl=" + makeJumpUrl(client_id, stage_id);
        }

        private static String makeJumpUrl(String client_id, String stage_id)
        {
            var sb = new StringBuilder(OPEN2_DOMAIN);
            sb.Append("/oauth2/authorize?response_type=code")
              .Append("&redirect_uri=").Append(REDIRECT_URL_OOB)
              .Append("&client_id=").Append(client_id);
            // A null or empty stage_id omits stageid; BaiduAuth passes develop, which appends
            // &stageid=develop.
            if (!string.IsNullOrEmpty(stage_id))
            {
                sb.Append("&stageid=").Append(stage_id);
            }
            return HttpUtility.UrlEncode(sb.ToString(),Encoding.UTF8);
        }

        /// <summary>
        /// 获取access token的地址
        /// </summary>
        /// <param name="authcode">登录时返回的authcode</param>
        /// <returns></returns>
        public static String makeGetTokenUrl(String authcode, String client_id, String client_secret)
        {
            // Values are appended without encoding, so they go into the query exactly as given.
            var sb = new StringBuilder(OPEN2_DOMAIN);
            sb.Append("/oauth2/token?")
              .Append("&grant_type=authorization_code")
              .Append("&redirect_uri=").Append(REDIRECT_URL_OOB)
              .Append("&client_id=").Append(client_id)
              .Append("&client_secret=").Append(client_secret)
              .Append("&code=").Append(authcode);
            return sb.ToString();
        }

        public static string makeUnauthorizeUrl(string client_id)
        {
            // Returns the fixed toolbox address on OPEN2_DOMAIN.
            var sb = new StringBuilder(OPEN2_DOMAIN);
            sb.Append("/auth/tool/toolbox.do");
            return sb.ToString();
        }

    }
}
