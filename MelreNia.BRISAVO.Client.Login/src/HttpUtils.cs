using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;

namespace MelreNia.BRISAVO.Client.Login
{
    public class HttpUtils
    {
        /// <summary>
        /// 以POST方式提交表单（application/x-www-form-urlencoded），返回服务器的响应
        /// </summary>
        /// <param name="url">地址，可带查询串</param>
        /// <param name="parameters">表单参数，可为null</param>
        /// <param name="cookies">随请求发送的Cookie，可为null</param>
        /// <param name="requestEncoding">表单参数的编码</param>
        public static HttpWebResponse CreatePostHttpResponse(string url, IDictionary<string, string> parameters, CookieCollection cookies, Encoding requestEncoding)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            if (cookies != null)
            {
                request.CookieContainer = new CookieContainer();
                request.CookieContainer.Add(cookies);
            }
            string body = parameters == null ? "" : string.Join("&", parameters.Select(p => p.Key + "=" + HttpUtility.UrlEncode(p.Value, requestEncoding)).ToArray());
            byte[] data = requestEncoding.GetBytes(body);
            request.ContentLength = data.Length;
            using (var stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
            return (HttpWebResponse)request.GetResponse();
        }
    }
}
