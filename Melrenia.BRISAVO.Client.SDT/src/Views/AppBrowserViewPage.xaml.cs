/*
 * Hosts an embedded WebBrowser (web_app) that opens one app chosen on the tile page, signed in as
 * the current user. The constructor reads the app name from the main window's frame Tag.
 * SetWebBrowserUrl maps that name to a link type and an address, and Init picks a sign-in routine
 * for that type. Remote redirect calls run on pool threads through delegate BeginInvoke, so every
 * navigation from their callbacks goes back through the browser's Dispatcher. The Navigating
 * handler catches some in-page addresses and hands them to the external client, another address or
 * a new window. Toolbar handlers drive history, swap button images and slide a top menu.
 */
#region using

using System;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using System.Windows.Threading;
using Melrenia.BRISAVO.Client.SDT.Service;
using Melrenia.BRISAVO.Client.SDT.ViewModels;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Services;
using Melrenia.BRISAVO.Client.WPF.Redirect;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
using BRISAVOService = Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
using MelreNia.BRISAVO.Client.Login.Common;
using mshtml;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;

#endregion

namespace Melrenia.BRISAVO.Client.SDT.Views
{
    #region  AppBrowserViewPage

    /// <summary>
    /// AppBrowserViewPage.xaml 的交互逻辑
    /// </summary>
    public partial class AppBrowserViewPage : Page
    {
        #region  构造函数

        /// <summary>
        /// Storyboards are looked up once in the constructor and reused; the start one opens the
        /// top menu and the end one closes it.
        /// </summary>
        Storyboard topMenuStoryBoardStart;
        Storyboard topMenuStoryBoardEnd;
        /// <summary>
        /// Set to true each time a document finishes loading in web_app_LoadCompleted.
        /// </summary>
        bool isload;

        /// <summary>
        /// Order matters: InitializeComponent must run before the page Resources and web_app are
        /// read, and Navigating is hooked before Init so the first navigation passes through the
        /// same filter.
        /// </summary>
        public AppBrowserViewPage()
        {
            this.InitializeComponent();

            DataContext = new AppBrowserViewPageModel();

            topMenuStoryBoardStart = (Storyboard)this.Resources["TopMenuStoryBoardStart"];
            topMenuStoryBoardEnd = (Storyboard)this.Resources["TopMenuStoryBoardEnd"];

            this.web_app.Navigating += web_app_Navigating;

            // 跳转网址
            Init();
        }

        /// <summary>
        /// Each test uses Contains on the whole absolute URI, so the path piece may appear anywhere
        /// in it, and the first matching branch wins. Every matched branch cancels the request, so
        /// the embedded browser stays on its current page; any other address loads normally.
        /// </summary>
        private void web_app_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            if (e.Uri.AbsoluteUri.Contains("/sdt/tggl/keyword"))
            {
                if (!string.IsNullOrEmpty(e.Uri.Query))
                {
                    string kid = "";
                    // Query keeps its leading '?', which is stripped before splitting. Example:
                    // "?a=1&kId=42" becomes "a=1&kId=42", splits into "a=1" and "kId=42", and kid
                    // is "42". The key test is case-sensitive, the first "kId" pair wins through
                    // the break, and the value is passed on as it appears, without URL-decoding.
                    string param = e.Uri.Query.Replace("?", "");
                    var list = param.Split('&');
                    foreach (var item in list)
                    {
                        var strs = item.Split('=');
                        if (strs[0] == "kId")
                        {
                            kid = strs[1];
                            break;
                        }
                    }

                    if (!string.IsNullOrEmpty(kid))
                    {
                        LoginJingSuan(JingSuanModuleEnum.Keyword, kid);
                    }
                }

                // Cancelled even when no kId was found, so this address never loads in the
                // embedded page.
                e.Cancel = true;
            }
            else if (e.Uri.AbsoluteUri.Contains("/sdt/ssyxws"))
            {
                // Replaces the request with the same address the "搜索营销卫士" tile gets in
                // SetWebBrowserUrl: PreventClickUrl with the user's token appended.
                Action action = () =>
                {
                    this.web_app.Navigate(RedirectUrlClass.PreventClickUrl + ClientUserInfo.TokenID);
                };
                this.web_app.Dispatcher.Invoke(action);

                e.Cancel = true;
            }
            else if (e.Uri.AbsoluteUri.Contains("/sdt/ydz"))
            {
                // The true flag makes LoginDorraLia open the redirect result through
                // OpenUrlService instead of loading it in web_app.
                LoginDorraLia("/yidongzhan/theme", true);

                e.Cancel = true;
            }
            else if (e.Uri.AbsoluteUri.Contains("/sdt/jjpmsd"))
            {
                // Starts the external client on the LockKeyword module with an empty parameter.
                LoginJingSuan(JingSuanModuleEnum.LockKeyword, "");

                e.Cancel = true;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // 接收MetroViewPage传递过来的参数
            string app = (Application.Current.Windows[0] as MainWindow).frame.Tag.ToString();
            // The Tag is either "name" or "name,param". Example: "聚客,/back" gives app "聚客" and
            // param "/back"; a Tag with no comma leaves param empty, and parts after the second
            // are dropped. Only link type 3 uses param.
            string url = string.Empty;

            string[] apps = app.Split(',');
            string param = "";
            if (apps.Count() >= 2)
            {
                app = apps[0];
                param = apps[1];
            }

            // The open-outside button is shown by default and hidden for link types 3 and 4.
            this.btn_liulan.Visibility = Visibility.Visible;
            // 设置WebBrowser的url
            int linkType = SetWebBrowserUrl(app, out url);
            // Link types: 2 loads the address directly, 1 goes through LoginDorraLia, 3 through
            // LoginJuke, 4 through LoginSemWeb, and 5 through LoginDorraLiaOld. Any other value
            // leaves the browser unloaded.
            if (linkType == 2)
            {
                this.web_app.Navigate(url);
            }
            else if (linkType == 1)
            {
                LoginDorraLia(url);
            }
            else if (linkType == 3)
            {
                this.btn_liulan.Visibility = Visibility.Hidden;
                LoginJuke(url, param);
            }
            else if (linkType == 4)
            {
                this.btn_liulan.Visibility = Visibility.Hidden;
                LoginSemWeb(CommonRedirectUrl.SemWebUrl, url);
            }
            else if (linkType == 5)//本站
            {
                LoginDorraLiaOld(url);
            }
        }

        /// <summary>
        /// Calls DorraLiaInterface.RedirectDorralia on a pool thread with the user id, the
        /// destination and 2. The callback also runs off the UI thread, so each Navigate is
        /// marshalled through the Dispatcher. An empty or null result falls back to the default
        /// home address. When IfNewIE is true the result goes to OpenUrlService whether or not it
        /// is empty.
        /// </summary>
        private void LoginDorraLia(string dest, bool IfNewIE = false)
        {
            Func<string, string, int, string> func = DorraLiaInterface.RedirectDorralia;
            func.BeginInvoke(ClientUserInfo.UserID.ToString(), dest, 2, res =>
            {
                string url = func.EndInvoke(res);
                if (!IfNewIE)
                {
                    if (!string.IsNullOrEmpty(url))
                    {
                        Action action = () =>
                        {
                            this.web_app.Navigate(url);
                        };
                        this.web_app.Dispatcher.Invoke(action);
                    }
                    else
                    {
                        Action action = () =>
                        {
                            this.web_app.Navigate("http://www.dorralia.com");
                        };
                        this.web_app.Dispatcher.Invoke(action);
                    }
                }
                else
                {
                    OpenUrlService.OpenUrl(url);
                }
            }, null);
        }

        /// <summary>
        /// Same pattern as LoginDorraLia, but through the WCF service, keyed by the SEM id.
        /// Services is read here on the calling thread when the delegate is bound, so a faulted
        /// client is replaced before the call starts. A failed call yields null through
        /// EndRedirectToDorraLia and leaves the page unchanged.
        /// </summary>
        private void LoginDorraLiaOld(string dest, bool IfNewIE = false)
        {
            Func<DorraLiaRedirectInfo, DorraLiaRedirectInfoResponse> func = Services.RedirectToDorraLia;
            func.BeginInvoke(new DorraLiaRedirectInfo { sem_id = ClientUserInfo.Sem_Id, dest = dest }, res =>
            {
                DorraLiaRedirectInfoResponse info = EndRedirectToDorraLia(func, res);
                if (info == null) return;
                if (!IfNewIE)
                {
                    if (!string.IsNullOrEmpty(info.redirect_url))
                    {
                        Action action = () =>
                        {
                            this.web_app.Navigate(info.redirect_url);
                        };
                        this.web_app.Dispatcher.Invoke(action);
                    }
                    else
                    {
                        Action action = () =>
                        {
                            this.web_app.Navigate("http://www.dorralia.com");
                        };
                        this.web_app.Dispatcher.Invoke(action);
                    }
                }
                else
                {
                    OpenUrlService.OpenUrl(info.redirect_url);
                }
            }, null);
        }

        /// <summary>
        /// Ends a redirect call in its pool-thread callback: a failed or timed-out call is logged
        /// and gives null, so the page stays as it is.
        /// </summary>
        private DorraLiaRedirectInfoResponse EndRedirectToDorraLia(Func<DorraLiaRedirectInfo, DorraLiaRedirectInfoResponse> func, IAsyncResult res)
        {
            try
            {
                return func.EndInvoke(res);
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, ex);
                return null;
            }
        }

        /// <summary>
        /// Starts the client (Melrenia.BRISAVO.Client.WPF.exe) signed in as the SDT's user, on the
        /// given page; the tile page starts 竞价排名锁定 through it too.
        /// </summary>
        internal static void LoginJingSuan(JingSuanModuleEnum module, string param)
        {
            // Runs through the application Dispatcher, so the Navigating handler or a pool thread
            // can call it; the process starts on the UI thread.
            App.Current.Dispatcher.Invoke(new Action(() =>
            {
                // The executable is resolved in the application base directory, and the arguments
                // come from ClientLaunchArguments.Join with the module and parameter.
                string programPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Melrenia.BRISAVO.Client.WPF.exe");
                System.Diagnostics.Process.Start(programPath, ClientLaunchArguments.Join(module, param));
            }));
        }

        /// <summary>
        /// Called from Init on the UI thread, so the user-info fetch below is a blocking remote
        /// call. Any exception is logged and the browser stays where it was.
        /// </summary>
        private void LoginJuke(string url, string returnUrl)
        {
            try
            {
                string raramString = string.Empty;

                // Only the return address is URL-encoded, for example "/a?b=1" becomes
                // "%2fa%3fb%3d1", so its own '?', '&' and '=' can't split the outer query. The
                // other values are joined as they are.
                returnUrl = HttpUtility.UrlEncode(returnUrl);

                // The cached DorraliaUser is later read by Button_Click's type-3 branch without a
                // fetch of its own.
                var kdid = MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.DorraliaID;
                // The login leaves the platform user unset: it is fetched here, once.
                if (ClientUserInfo.DorraliaUser == null)
                    ClientUserInfo.DorraliaUser = new BRISAVOReferences().PassportService.GetDorraliaUserInfo(kdid);
                var real_name = MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.DorraliaUser.real_name;
                var user_name = MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.DorraliaUser.user_name;
                var usertoken = MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.TokenID;
                var sem_id = MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.Sem_Id;
                var sem_name = MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.UserName;
                var dorralia_backurl = returnUrl;

                // Parameters go in a fixed order: KDID, KDName, KDRealName, Token, SemID, SemName,
                // ReturnUrl.
                raramString = "KDID=" + kdid + "&KDName=" + user_name + "&KDRealName=" + real_name + "&Token=" + usertoken + "&SemID=" + sem_id +
                                "&SemName=" + sem_name + "&ReturnUrl=" + dorralia_backurl;

                url = url + "?" + raramString;

                Action action = () =>
                {
                    this.web_app.Navigate(url);
                };
                
                this.web_app.Dispatcher.Invoke(action);
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, ex);
            }
        }

        /// <summary>
        /// url is the SEM web base address and returnUrl is the tile's own address (TiJianUrl or
        /// DataCenterUrl), passed without encoding. Init calls this with ifIE false to load in
        /// place; Button_Click passes true, and the "_blank" target opens the result in a new
        /// window. Exceptions are logged and nothing else happens.
        /// </summary>
        private void LoginSemWeb(string url, string returnUrl, bool ifIE = false)
        {
            try
            {
                string raramString = string.Empty;

                var company_id = MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.Company_id;
                var vanity_name = MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.Vanity_name;
                var dorraliaName = MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.DorraliaName;
                var usertoken = MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.TokenID;
                var dorralia_backurl = returnUrl;

                // Parameters go in a fixed order: Token, company_id, vanity_name, dorraliaName,
                // returnUrl.
                raramString = "Token=" + usertoken + "&company_id=" + company_id + "&vanity_name=" + vanity_name +
                                "&dorraliaName=" + dorraliaName + "&returnUrl=" + dorralia_backurl;

                url = url + "?" + raramString;

                if (ifIE)
                {
                    Action action = () =>
                    {
                        this.web_app.Navigate(url, "_blank", null, "");
                    };
                    this.web_app.Dispatcher.Invoke(action);
                }
                else
                {
                    Action action = () =>
                    {
                        this.web_app.Navigate(url);
                    };

                    this.web_app.Dispatcher.Invoke(action);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, ex);
            }
        }

        #endregion

        #region 公共方法

        BRISAVOService.BRISAVOClient _services;

        /// <summary>
        /// 服务对象
        /// </summary>
        public BRISAVOService.BRISAVOClient Services
        {
            // Created on first use, and created again when the channel is Faulted, Closed or
            // Closing, because a WCF channel in those states can't carry more calls. Created,
            // Opening and Opened channels are reused.
            get
            {
                if (_services == null)
                {
                    _services = new BRISAVOReferences().BRISAVOService;
                }
                if (_services.InnerChannel.State == CommunicationState.Faulted ||
                        _services.InnerChannel.State == CommunicationState.Closed ||
                        _services.InnerChannel.State == CommunicationState.Closing)
                {
                    _services = new BRISAVOReferences().BRISAVOService;
                }
                return _services;
            }
        }

        /// <summary>
        /// Also writes the app name into tb_app, so it must run on the UI thread, and each call,
        /// including the one in Button_Click, resets the title. Returns the link type and gives the
        /// address through url: type 5 gives a relative destination for the redirect service, type
        /// 2 an absolute address, and types 3 and 4 a CommonRedirectUrl value.
        /// </summary>
        public int SetWebBrowserUrl(string app, out string url)
        {
            tb_app.Text = app;

            switch (app)
            {
                case "记账":
                    url = "/jizhang";
                    return 5;
                case "营销锦囊":
                    url = "/wendang";
                    return 5;
                case "商业资讯":
                    url = "/zixun";
                    return 5;
                case "移动门店":
                    url = "/yidongmendian";
                    return 5;
                case "移动站":
                    url = "http://www.dorralia.com/zmIndex.htm";
                    return 2;
                case "企业站":
                    url = "http://www.dorralia.com/zmIndex.htm";
                    return 2;
                case "搜索营销卫士":
                    url = RedirectUrlClass.PreventClickUrl + ClientUserInfo.TokenID;
                    return 2;
                case "企宣宝":
                    url = "/qixuan";
                    return 5;
                case "看道商机":
                    // An empty destination is sent to the redirect service as is.
                    url = "";
                    return 5;
                case "企业名录":
                    url = "/qiye";
                    return 5;
                case "黄金行情":
                    url = "http://huangjinhangqing.com/app/index?from=dorralia";
                    return 2;
                case "货币基金":
                    url = "http://kaifangjijin.com/webapp/qplus?from=dorralia";
                    return 2;
                case "开放基金":
                    url = "http://kaifangjijin.com/webapp/qplus?from=dorralia";
                    return 2;
                case "常用软件":
                    url = "/dorralia/changyongruanjian";
                    return 5;
                case "看道相册":
                    // Built from the user's id. Example: DorraliaID 123 gives "/ta/123/xiangce".
                    url = "/ta/" + ClientUserInfo.DorraliaID + "/xiangce";
                    return 5;
                case "看道日志":
                    url = "/ta/" + ClientUserInfo.DorraliaID + "/rizhi";
                    return 5;
                case "聚客":
                    url = CommonRedirectUrl.JuKeLoginUrl;
                    return 3;
                case "一键群发":
                    url = "/qiyezhan?target=tuiguangchuangyi";
                    return 5;
                case "体检中心":
                    url = CommonRedirectUrl.TiJianUrl;
                    return 4;
                case "数据中心":
                    url = CommonRedirectUrl.DataCenterUrl;
                    return 4;
                // Any unknown name, including an empty Tag, loads the default home address
                // directly as type 2.
                default:
                    url = "http://www.dorralia.com";
                    return 2;
            }
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// Back and forward follow the browser history after each navigation, and refresh is
        /// enabled once anything has navigated; BtnIsEnabled then matches the images to these
        /// states.
        /// </summary>
        private void web_app_Navigated(object sender, NavigationEventArgs e)
        {
            this.btn_houtui.IsEnabled = this.web_app.CanGoBack;
            this.btn_qianjin.IsEnabled = this.web_app.CanGoForward;
            this.btn_shuaxin.IsEnabled = true;
            BtnIsEnabled();
        }

        private void web_app_LoadCompleted(object sender, NavigationEventArgs e)
        {
            isload = true;
            // Document is null when no HTML document is loaded, and then nothing is injected.
            IHTMLDocument2 doc = web_app.Document as IHTMLDocument2;
            if (doc == null)
                return;
            IHTMLWindow2  win2= doc.parentWindow;
            // Every navigation gives a fresh document, so focus and the injected scripts are
            // applied again on each load. The second script cancels the context menu by setting
            // returnValue to false.
            win2.focus();
            win2.execScript("document.ready=function(e) {window.focus();}", "javascript");
            win2.execScript("document.oncontextmenu=function(e) {event.returnValue=false;}", "javascript");

            var doc2 = doc as HTMLDocument;
            // Appends a global Setfocus function to the first head element, so page script can
            // call it to take window focus.
            var head = doc2.getElementsByTagName("head").Cast<HTMLHeadElement>().First();
            var script = (IHTMLScriptElement)doc2.createElement("script");
            script.text = @"function Setfocus(){window.focus();}";
            head.appendChild((IHTMLDOMNode)script);
        }

        /// <summary>
        /// 返回主页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_zhuye_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Returns to the tile page through NavigatService, only once the browser control has
            // loaded.
            if (this.web_app.IsLoaded)
            {
                NavigatService.Instance.Navigate(new Uri("Views/MetroViewPage.xaml", UriKind.Relative));
            }
        }

        /// <summary>
        /// 返回上一页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_houtui_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // CanGoBack is checked again, because the button state is refreshed only on Navigated.
            if (this.web_app.IsLoaded && this.web_app.CanGoBack)
            {
                this.web_app.GoBack();
            }
        }

        /// <summary>
        /// 前进下一个页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_qianjin_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (this.web_app.IsLoaded && this.web_app.CanGoForward)
            {
                this.web_app.GoForward();
            }
        }

        private void btn_shuaxin_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (this.web_app.IsLoaded)
            {
                this.web_app.Refresh();
            }
        }

        /// <summary>
        /// 按钮是否可用颜色改变
        /// </summary>
        private void BtnIsEnabled()
        {
            //按钮后退是否可用
            if (!btn_houtui.IsEnabled)
            {
                btn_houtui.Source = new System.Windows.Media.Imaging.BitmapImage
                                                (
                                                    new Uri(@"/Melrenia.BRISAVO.Client.WPF.Resource;component/Images/SDT/houtui2.png", UriKind.Relative)
                                                );
            }
            else
            {
                btn_houtui.Source = new System.Windows.Media.Imaging.BitmapImage
                                                (
                                                    new Uri(@"/Melrenia.BRISAVO.Client.WPF.Resource;component/Images/SDT/f_houtui.png", UriKind.Relative)
                                                );
            }

            //按钮前进是否可用
            if (!btn_qianjin.IsEnabled)
            {
                btn_qianjin.Source = new System.Windows.Media.Imaging.BitmapImage
                                               (
                                                   new Uri(@"/Melrenia.BRISAVO.Client.WPF.Resource;component/Images/SDT/qianjin2.png", UriKind.Relative)
                                               );

            }
            else
            {
                btn_qianjin.Source = new System.Windows.Media.Imaging.BitmapImage
                                               (
                                                   new Uri(@"/Melrenia.BRISAVO.Client.WPF.Resource;component/Images/SDT/f_qianjin.png", UriKind.Relative)
                                               );
            }

            //按钮刷新是否可用
            if (!btn_shuaxin.IsEnabled)
            {
                btn_shuaxin.Source = new System.Windows.Media.Imaging.BitmapImage
                                              (
                                                  new Uri(@"/Melrenia.BRISAVO.Client.WPF.Resource;component/Images/SDT/shuaxin2.png", UriKind.Relative)
                                              );

            }
            else
            {
                btn_shuaxin.Source = new System.Windows.Media.Imaging.BitmapImage
                                                (
                                                    new Uri(@"/Melrenia.BRISAVO.Client.WPF.Resource;component/Images/SDT/f_shuaxin.png", UriKind.Relative)
                                                );
            }
        }

        /// <summary>
        /// The home button has no disabled state, so it only switches between its hover and rest
        /// images.
        /// </summary>
        private void btn_zhuye_MouseEnter(object sender, MouseEventArgs e)
        {
            btn_zhuye.Source = new System.Windows.Media.Imaging.BitmapImage
                                                (
                                                    new Uri(@"/Melrenia.BRISAVO.Client.WPF.Resource;component/Images/SDT/f_zhuye.png", UriKind.Relative)
                                                );
        }

        private void btn_zhuye_MouseLeave(object sender, MouseEventArgs e)
        {
            btn_zhuye.Source = new System.Windows.Media.Imaging.BitmapImage
                                                (
                                                    new Uri(@"/Melrenia.BRISAVO.Client.WPF.Resource;component/Images/SDT/zhuye.png", UriKind.Relative)
                                                );
        }

        private void btn_houtui_MouseEnter(object sender, MouseEventArgs e)
        {
            btn_houtui.Source = new System.Windows.Media.Imaging.BitmapImage
                                                (
                                                    new Uri(@"/Melrenia.BRISAVO.Client.WPF.Resource;component/Images/SDT/houtui.png", UriKind.Relative)
                                                );
        }

        /// <summary>
        /// On leave the image goes back to the disabled or the at-rest version, depending on
        /// IsEnabled.
        /// </summary>
        private void btn_houtui_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!btn_houtui.IsEnabled)
            {
                btn_houtui.Source = new System.Windows.Media.Imaging.BitmapImage
                                                (
                                                    new Uri(@"/Melrenia.BRISAVO.Client.WPF.Resource;component/Images/SDT/houtui2.png", UriKind.Relative)
                                                );
            }
            else
            {
                btn_houtui.Source = new System.Windows.Media.Imaging.BitmapImage
                                                (
                                                    new Uri(@"/Melrenia.BRISAVO.Client.WPF.Resource;component/Images/SDT/f_houtui.png", UriKind.Relative)
                                                );
            }

        }

        private void btn_qianjin_MouseEnter(object sender, MouseEventArgs e)
        {
            btn_qianjin.Source = new System.Windows.Media.Imaging.BitmapImage
                                                (
                                                    new Uri(@"/Melrenia.BRISAVO.Client.WPF.Resource;component/Images/SDT/qianjin.png", UriKind.Relative)
                                                );
        }

        private void btn_qianjin_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!btn_qianjin.IsEnabled)
            {
                btn_qianjin.Source = new System.Windows.Media.Imaging.BitmapImage
                                                (
                                                    new Uri(@"/Melrenia.BRISAVO.Client.WPF.Resource;component/Images/SDT/qianjin2.png", UriKind.Relative)
                                                );
            }
            else
            {
                btn_qianjin.Source = new System.Windows.Media.Imaging.BitmapImage
                                                (
                                                    new Uri(@"/Melrenia.BRISAVO.Client.WPF.Resource;component/Images/SDT/f_qianjin.png", UriKind.Relative)
                                                );
            }
        }

        private void btn_shuaxin_MouseEnter(object sender, MouseEventArgs e)
        {
            btn_shuaxin.Source = new System.Windows.Media.Imaging.BitmapImage
                                                (
                                                    new Uri(@"/Melrenia.BRISAVO.Client.WPF.Resource;component/Images/SDT/shuaxin.png", UriKind.Relative)
                                                );
        }

        /// <summary>
        /// Unlike back and forward, refresh always goes back to its enabled image on leave.
        /// </summary>
        private void btn_shuaxin_MouseLeave(object sender, MouseEventArgs e)
        {
            btn_shuaxin.Source = new System.Windows.Media.Imaging.BitmapImage
                                                (
                                                    new Uri(@"/Melrenia.BRISAVO.Client.WPF.Resource;component/Images/SDT/f_shuaxin.png", UriKind.Relative)
                                                );
        }

        /// <summary>
        /// Only opening is tied to this button; the menu closes on a click in the grid or when the
        /// pointer leaves the bottom menu, so this leave handler does nothing.
        /// </summary>
        private void btn_liulan_MouseEnter(object sender, MouseEventArgs e)
        {
            topMenuStoryBoardStart.Begin();
        }

        private void btn_liulan_MouseLeave(object sender, MouseEventArgs e)
        {
        }

        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            topMenuStoryBoardEnd.Begin();
            // Marked handled so the click doesn't bubble up to parent elements.
            e.Handled = true;
        }

        private void Grid_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            topMenuStoryBoardEnd.Begin();
            e.Handled = true;
        }

        /// <summary>
        /// Opens the current app outside the embedded view. It reads the Tag again and gets the
        /// link type from SetWebBrowserUrl, and it does nothing until the browser control has
        /// loaded. Type 5 runs the redirect call and hands redirect_url to the shell, and type 2
        /// hands the address over directly. Type 3 builds the sign-in query and opens it in a new
        /// window, and type 4 uses LoginSemWeb with a new window. Type 1 and other values do
        /// nothing.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (this.web_app.IsLoaded)
            {
                // 接收MetroViewPage传递过来的参数
                string app = (Application.Current.Windows[0] as MainWindow).frame.Tag.ToString();
                string url = string.Empty;
                int linkType = SetWebBrowserUrl(app, out url);
                if (linkType == 5)
                {
                    Func<DorraLiaRedirectInfo, DorraLiaRedirectInfoResponse> func = Services.RedirectToDorraLia;
                    func.BeginInvoke(new DorraLiaRedirectInfo { sem_id = ClientUserInfo.Sem_Id, dest = url }, res =>
                    {
                        DorraLiaRedirectInfoResponse info = EndRedirectToDorraLia(func, res);
                        if (info == null) return;
                        if (!string.IsNullOrEmpty(info.redirect_url))
                        {
                            // Process.Start with an address opens it through the shell's default
                            // handler; this runs in the pool-thread callback and doesn't touch
                            // web_app.
                            Process.Start(info.redirect_url);
                        }
                    }, null);
                }
                else if (linkType == 2)
                {
                    Process.Start(url);
                }
                else if (linkType == 3)//聚客
                {
                    var kdid = MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.DorraliaID;
                    var user_name = MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.DorraliaUser.user_name;
                    // The user name is turned into bytes with the system default code page and
                    // decoded back as GB2312 before it is placed in the query. Unlike LoginJuke,
                    // no value is URL-encoded and ReturnUrl is empty.
                    user_name = System.Text.Encoding.GetEncoding("gb2312").GetString(System.Text.Encoding.Default.GetBytes(user_name));
                    var real_name = MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.DorraliaUser.real_name;
                    var usertoken = MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.TokenID;
                    var sem_id = MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.Sem_Id;
                    var sem_name = MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.UserName;
                    var dorralia_backurl = "";

                    var raramString = "KDID=" + kdid + "&KDName=" + user_name + "&KDRealName=" + real_name + "&Token=" + usertoken + "&SemID=" + sem_id +
                                    "&SemName=" + sem_name + "&ReturnUrl=" + dorralia_backurl;

                    url = url + "?" + raramString;

                    Action action = () =>
                    {
                        this.web_app.Navigate(url, "_blank", null, "");
                    };
                    this.web_app.Dispatcher.Invoke(action);
                }
                else if (linkType == 4)//体检中心 ,数据中心
                {
                    LoginSemWeb(CommonRedirectUrl.SemWebUrl, url, true);
                }
            }
        }

        /// <summary>
        /// Closes the top menu whenever the pointer leaves the bottom menu, without changing how
        /// the event is routed.
        /// </summary>
        private void BottomMenu_MouseLeave(object sender, MouseEventArgs e)
        {
            topMenuStoryBoardEnd.Begin();
        }
        #endregion
    }

    #endregion
}
