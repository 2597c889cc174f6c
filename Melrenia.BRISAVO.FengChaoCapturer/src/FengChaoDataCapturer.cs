using Melrenia.BRISAVO.FengChaoCapturer.RequestData;
using Melrenia.BRISAVO.FengChaoCapturer.ResponseData;

namespace Melrenia.BRISAVO.FengChaoCapturer
{
    /// <summary>
    /// Sends a request to the FengChao web console with the account's login cookies and hands the
    /// reply to the request, which reads it into its response type.
    /// </summary>
    public class FengChaoDataCapturer<T> where T : IFengChaoRequestData
    {
        /// <summary>
        /// POSTs the request's parameters to Url + Path (FengChaoHttp.Post) and returns the reply
        /// read by the request. The tag names the call in a failure's message.
        /// </summary>
        public TResp GetData<TResp>(T requestData, string tag = "") where TResp : IFengChaoResponseData
        {
            string reply = Melrenia.BRISAVO.FengChaoCapturer.FengChaoHttp.Post(requestData.Url + requestData.Path, requestData.UserId,
                requestData.Params, requestData.Referer, requestData.LoginCookies, tag);
            return (TResp)requestData.GetResponseData(reply);
        }
    }
}
