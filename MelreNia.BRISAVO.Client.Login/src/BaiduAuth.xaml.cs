/*
 * Runs the sign-in window. The embedded browser baiduauth opens the authorization page. When an
 * authorization code reaches authcodeCallback, it is exchanged for a token by a POST to the token
 * URL. The JSON reply is read into a string dictionary. SetAuthedElemets then either stores the
 * access token and optional user name in Common.ClientUserInfo and closes the dialog with success,
 * or shows the error text.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace MelreNia.BRISAVO.Client.Login
{
    [System.Runtime.InteropServices.ComVisible(true)]
    /// <summary>
    /// BaiduAuth.xaml 的交互逻辑
    /// </summary>
    public partial class BaiduAuth : Window, IOauthCallback
    {
        private string CLIENT_ID = "YOUR_CLIENT_ID";

        private string CLIENT_SECRET = "YOUR_CLIENT_SECRET";

        private string STAGE_ID = "develop";

        private Dictionary<string, string> tokenDic = new Dictionary<string, string>();

        public BaiduAuth()
        {
            InitializeComponent();

            // The helper becomes the browser's scripting object, so script in the loaded page can
            // call its public methods; it is set before Navigate so it is in place when the first
            // page loads.
            ObjectForScriptingHelper hepler = new ObjectForScriptingHelper(this);
            this.baiduauth.ObjectForScripting = hepler;

            var url = UrlUtils.makeGetAuthcodeUrl(CLIENT_ID, STAGE_ID);
            this.baiduauth.Navigate(url);
        }

        public void cancelAuthCallback(string client_id)
        {
        }

        public void authcodeCallback(string authcode)
        {
            //访问请求url，获取token
            var strUrl = UrlUtils.makeGetTokenUrl(authcode, CLIENT_ID, CLIENT_SECRET);
            var response = HttpUtils.CreatePostHttpResponse(strUrl, null, null, Encoding.UTF8);

            var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);

            var result = reader.ReadToEnd();
            // Each top-level JSON value becomes one string entry keyed by its property name.
            var dic = JsonConvert.DeserializeObject<Dictionary<string, string>>(result);
            SetAuthedElemets(dic);
        }

        private void SetAuthedElemets(Dictionary<string, string> dic)
        {
            if (dic.ContainsKey("access_token"))
            {
                Common.ClientUserInfo.AccessToken = dic["access_token"];
                // The user name is optional; without it only the token is stored.
                if (dic.ContainsKey("username"))
                {
                    Common.ClientUserInfo.UserName = dic["username"];
                }
                // Setting DialogResult closes a window opened with ShowDialog and makes that call
                // return true.
                DialogResult = true;
            }
            else
            {
                var msg = "";
                if (dic.ContainsKey("error"))
                {
                    string description;
                    // A missing description leaves it null, which concatenates as empty, so
                    // {"error":"invalid_grant"} shows "invalid_grant: ".
                    dic.TryGetValue("error_description", out description);
                    msg = dic["error"] + ": " + description;
                }
                else
                {
                    msg = "error: 未知错误";
                }
                MessageBox.Show(msg);
            }
        }
    }
}
