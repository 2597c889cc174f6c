using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using Melrenia.BRISAVO.FengChaoCapturer.RequestData;
using Melrenia.BRISAVO.FengChaoCapturer.ResponseData;
using Newtonsoft.Json;

namespace Melrenia.BRISAVO.FengChaoCapturer
{
    /// <summary>
    /// Sends a request to the FengChao web console with the account's login cookies and hands the
    /// reply to the request, which reads it into its response type.
    /// </summary>
    public class FengChaoDataCapturer<T> where T : IFengChaoRequestData
    {
        /// <summary>
        /// POSTs the request's parameters (JSON, form-encoded with the user id) to Url + Path and
        /// returns the reply read by the request. The tag names the call in a failure's message.
        /// </summary>
        public TResp GetData<TResp>(T requestData, string tag = "") where TResp : IFengChaoResponseData
        {
            string url = requestData.Url + requestData.Path;
            string body = "userid=" + requestData.UserId + "&params=" + HttpUtility.UrlEncode(JsonConvert.SerializeObject(requestData.Params));
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
            request.Referer = requestData.Referer;
            request.Headers.Add("x-requested-with", "XMLHttpRequest");
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            request.CookieContainer = new CookieContainer();
            if (requestData.LoginCookies != null)
            {
                request.CookieContainer.Add(request.RequestUri, requestData.LoginCookies);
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
                    return (TResp)requestData.GetResponseData(reader.ReadToEnd());
                }
            }
            catch (WebException ex)
            {
                throw new WebException(string.Format("FengChao request {0} to {1} failed: {2}", tag, url, ex.Message), ex, ex.Status, ex.Response);
            }
        }
    }
}
