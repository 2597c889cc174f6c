using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace Melrenia.BRISAVO.FengChaoCapturer
{
    /// <summary>
    /// The one POST to the FengChao web console that every capture request makes, with the
    /// account's login cookies.
    /// </summary>
    public static class FengChaoHttp
    {
        /// <summary>
        /// POSTs the parameters (JSON as given, with the user id; the callers encode what needs
        /// it) to the address and returns the reply's text. The tag names the call in a failure's
        /// message.
        /// </summary>
        public static string Post(string url, long userId, object parameters, string referer, CookieCollection loginCookies, string tag)
        {
            string body = "userid=" + userId + "&params=" + JsonConvert.SerializeObject(parameters);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
            request.Referer = referer;
            request.Headers.Add("x-requested-with", "XMLHttpRequest");
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            request.CookieContainer = new CookieContainer();
            if (loginCookies != null)
            {
                request.CookieContainer.Add(request.RequestUri, loginCookies);
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            try
            {
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (WebException ex)
            {
                throw new WebException(string.Format("FengChao request {0} to {1} failed: {2}", tag, url, ex.Message), ex, ex.Status, ex.Response);
            }
        }
    }
}
