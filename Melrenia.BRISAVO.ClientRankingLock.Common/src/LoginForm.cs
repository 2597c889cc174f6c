using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Windows.Forms;
using Melrenia.BRISAVO.ClientRankingLock.Common.Log;

namespace Melrenia.BRISAVO.ClientRankingLock.Common
{
    /// <summary>
    /// Signs a FengChao account in and keeps the login cookies. Stand-in for the sign-in window
    /// (its captcha dialog is not rebuilt): Login posts the account name and password to the login
    /// address (appSettings FengChaoLoginUrl, else FengChaoUrl + "/login") and succeeds when the
    /// reply sets cookies. The cookies stay readable after the form is disposed.
    /// </summary>
    public class LoginForm : Form
    {
        public string AccountName { get; set; }

        public string Password { get; set; }

        public long SEAccountID { get; set; }

        public CookieCollection Cookies { get; private set; }

        public DialogResult Login()
        {
            string url = ConfigurationManager.AppSettings["FengChaoLoginUrl"]
                ?? (ConfigurationManager.AppSettings["FengChaoUrl"] ?? "http://fengchao.baidu.com") + "/login";
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
                request.CookieContainer = new CookieContainer();
                byte[] body = Encoding.UTF8.GetBytes("username=" + HttpUtility.UrlEncode(AccountName) + "&password=" + HttpUtility.UrlEncode(Password) + "&userid=" + SEAccountID);
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    CookieCollection cookies = request.CookieContainer.GetCookies(response.ResponseUri);
                    if (cookies.Count == 0)
                    {
                        return DialogResult.Cancel;
                    }
                    Cookies = cookies;
                    return DialogResult.OK;
                }
            }
            catch (WebException ex)
            {
                LogCreator.Error(new Exception("风巢登录失败:" + AccountName, ex));
                return DialogResult.Cancel;
            }
        }
    }
}
