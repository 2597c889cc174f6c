/*
 * Describes one HTTP request to the FengChao endpoints: login credentials, target address, login
 * cookies and extra parameters, along with a method that turns the raw response body into a typed
 * response.
 */
using System.Net;
using Melrenia.SEMAPI.Baidu.FengChaoCapturer.ResponseData;

namespace Melrenia.SEMAPI.Baidu.FengChaoCapturer.RequestData
{
    /// <summary>
    /// 封超HttpWebRequest请求访问数据类
    /// </summary>
    public interface IFengChaoRequestData
    {
        string UserName { get; set; }           // 用户名
        string Password { get; set; }           // 密码
        long UserId { get; set; }               // 用户id
        string Url { get; set; }                // 请求链接地址
        string Path { get; set; }               // 请求虚拟地址
        string Referer { get; }                 // Referer
        CookieCollection LoginCookies { get; set; } // 访问接口链接cookie数组(用于访问登录接口、查询推广组、添加推广组、修改推广组)
        FengChaoRequestParams Params { get; set; }  // 请求附加参数
        /// <summary>
        /// Callers pass the full response text; each implementation decides which response type
        /// that text becomes.
        /// </summary>
        IFengChaoResponseData GetResponseData(string responseStr);
    }
}
