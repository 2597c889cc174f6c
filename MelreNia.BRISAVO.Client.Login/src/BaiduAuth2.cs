/*
 * A Windows Forms dialog fills itself with a web browser that opens the authorization URL from
 * UrlUtils and gives the page's script this form as its scripting object. When authcodeCallback
 * receives a code, the form posts it to the token URL and reads the JSON reply into a string
 * dictionary. A reply with access_token becomes a BaiduAuthInfo that a background thread stores
 * and, if IfAdd is set, registers remotely, recording SeAccountID. That thread then closes the
 * dialog as OK; any other reply is shown in a message box.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Net;
using System.IO;
using Newtonsoft.Json;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Business;
using MelreNia.BRISAVO.Client.Login;
using MelreNia.BRISAVO.Client.Login.Common;

namespace MelreNia.BRISAVO.Client.Login
{
    /// <summary>
    /// WebBrowser.ObjectForScripting only accepts a COM-visible object, so this attribute is what
    /// lets page script reach the public callbacks.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class BaiduAuth2 : System.Windows.Forms.Form, IOauthCallback
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser baiduauth;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.baiduauth = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // baiduauth
            // 
            this.baiduauth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baiduauth.Location = new System.Drawing.Point(0, 0);
            this.baiduauth.MinimumSize = new System.Drawing.Size(20, 20);
            this.baiduauth.Name = "baiduauth";
            this.baiduauth.Size = new System.Drawing.Size(834, 497);
            this.baiduauth.TabIndex = 0;
            // 
            // BaiduAuth2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 497);
            this.Controls.Add(this.baiduauth);
            this.Name = "BaiduAuth2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "百度授权";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }

        public BaiduAuth2()
        {
            InitializeComponent();
            // Set before Navigate so the callbacks are already reachable when the page's script
            // first runs.
            baiduauth.ObjectForScripting = this;
            string url_auth = UrlUtils.makeGetAuthcodeUrl(CLIENT_ID, STAGE_ID);
            baiduauth.Navigate(url_auth);

        }
        /// <summary>
        /// When false, AddAccount still stores the token locally but skips remote registration, so
        /// SeAccountID is left unchanged.
        /// </summary>
        public bool IfAdd=true;

        public string AccountName { get; set; }

        /// <summary>
        /// Written only on the background thread after remote registration succeeds, so it is
        /// meaningful only once the dialog has closed.
        /// </summary>
        public long SeAccountID { get; set; }
        string CLIENT_ID = "YOUR_CLIENT_ID";
        string CLIENT_SECRET = "YOUR_CLIENT_SECRET";
        string STAGE_ID = "317";


        Dictionary<String, String> tokenDic = new Dictionary<String, String>();
        public void cancelAuthCallback(String client_id)
        {
        }

        /// <summary>
        /// The token request runs on the calling thread and blocks until the reply arrives.
        /// </summary>
        public void authcodeCallback(String authcode)
         {
          
            HttpWebResponse response = HttpUtils.CreatePostHttpResponse(UrlUtils.makeGetTokenUrl(authcode
                , CLIENT_ID, CLIENT_SECRET),null, null, Encoding.UTF8);
            StreamReader reader=new StreamReader(response.GetResponseStream(),Encoding.UTF8);
            // Numeric JSON values such as expires_in arrive as strings in this dictionary.
            Dictionary<string, string> dic = JsonConvert.DeserializeObject<Dictionary<string, string>>(reader.ReadToEnd());           
            SetAuthedElemets(dic);
        }

        private void SetAuthedElemets(Dictionary<string, string> dic)
        {

            // The presence of access_token alone decides success; any other reply goes to the
            // error branch.
            if (dic.ContainsKey("access_token"))
            {
                BaiduAuthInfo bai = new BaiduAuthInfo();
            
                bai.AccessToken = dic["access_token"];
                // The token is published to ClientUserInfo at once, before the background thread
                // stores it.
                ClientUserInfo.AccessToken = bai.AccessToken;
                if (dic.ContainsKey("username"))
                {
                    bai.AccountName = dic["username"];
                    AccountName = bai.AccountName;
                }
                if (dic.ContainsKey("expires_in"))
                {
                    // A non-numeric expires_in leaves the field unset instead of failing the whole
                    // authorization.
                    try
                    {
                        bai.expires_in = long.Parse(dic["expires_in"]);
                    }
                    catch { }
                }
                // Storage and registration run off the UI thread, and that thread closes the
                // dialog when it finishes.
                Thread t = new Thread(AddAccount);
                t.Start(bai);
            }
            else
            {
                String errInfo = "";
                if (dic.ContainsKey("error"))
                {
                    // For example, error "invalid_grant" with description "x" shows
                    // "invalid_grant: x"; without a description only "invalid_grant" is shown.
                    errInfo = dic["error"] + (dic.ContainsKey("error_description") ? ": " + dic["error_description"] : "");
                }
                else
                {
                    errInfo = "error: 未知错误";
                }
                MessageBox.Show(errInfo);
            }
        }
        private void AddAccount(Object infoO)
        {
            try
            {
                BaiduAuthInfo bai = (BaiduAuthInfo)infoO;

                BaiduAuthInfo baiPrevious = new BaiduAuthInfoBusiness().GetBaiduAuthInfo(bai.AccountName);
                // Nothing is stored or registered when a record exists for this account with the
                // same token, yet the dialog still closes as OK.
                if (baiPrevious == null || baiPrevious.AccessToken != bai.AccessToken)
                {
                    new BaiduAuthInfoBusiness().AddBaiduAuthInfo(bai);
                    if (IfAdd)
                    {
                        var retAccount = new DataUploadDownloadBusiness().AddBaiduAccount(bai.AccountName, bai.AccessToken);
                        // If the returned ID has no value, .Value throws, the catch logs it, and
                        // SeAccountID keeps its previous value.
                        SeAccountID = retAccount.SEAccountID.Value;
                    }
                }
            }
            catch (Exception e)
            {
                MelreniaLogger.Log_Error(this, "增加账户错误！" + e.Message);
            }
            // Reached after the catch, so the dialog closes as OK even when storing or
            // registration failed. The result is set on the UI thread; a dialog the user has
            // already closed is left as it is.
            try
            {
                this.Invoke((MethodInvoker)delegate { this.DialogResult = DialogResult.OK; });
            }
            catch (InvalidOperationException)
            {
            }
        }
    }
}
