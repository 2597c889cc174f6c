/*
 * Runs the client login window: it merges theme dictionaries, applies SysType-specific branding
 * and input limits, loads saved account records into Userinfos, and selects the record marked for
 * automatic login, starting a login right away when asked to. Text and checkbox handlers keep the
 * record matching inputUserName in step with the controls and save through SetClientUserInfo. A
 * login click checks the captcha text, and Logining then sends DES-encoded credentials to the
 * passport service on a background delegate. On success the callback fills the static
 * ClientUserInfo, saves records in CompleteLogin, and closes with DialogResult true on the
 * dispatcher. The window is its own DataContext, and its bindable properties raise
 * PropertyChanged.
 */
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Client.WPF.Common.Services;
using Melrenia.BRISAVO.Client.WPF.Common.UserOperation;
using Melrenia.BRISAVO.Client.WPF.SysInfo;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
using PassportService = Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Linq.Expressions;
using System.Security.Cryptography;
using System.Windows.Media.Imaging;
using MelreNia.BRISAVO.Client.Login.Common;
using System.IO;
namespace MelreNia.BRISAVO.Client.Login
{
    /// <summary>
    /// ClientLogin.xaml 的交互逻辑：客户端的登录窗口
    /// </summary>
    public partial class ClientLogin : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing client for Services; it stays null until the getter first runs.
        /// </summary>
        private Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BRISAVOClient _services;

        public Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BRISAVOClient Services
        {
            // Builds the client on first use and builds a new one whenever the channel is Faulted,
            // Closed or Closing, because a WCF channel in those states cannot carry further calls.
            // Callers should read Services for each call rather than keep the returned object.
            get
            {
                if (_services == null)
                {
                    _services = new Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOReferences().BRISAVOService;
                }
                if (_services.InnerChannel.State == System.ServiceModel.CommunicationState.Faulted ||
                    _services.InnerChannel.State == System.ServiceModel.CommunicationState.Closed||
                     _services.InnerChannel.State == System.ServiceModel.CommunicationState.Closing)
                {
                    _services = new Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOReferences().BRISAVOService;
                }
                return _services;
            }
        }
        /// <summary>
        /// Reads and writes the saved account records; it is created in the constructor before any
        /// handler can run.
        /// </summary>
        private  MelreNia.BRISAVO.Client.Login.Common.ClientUserInfoIOFile iOFile;
        private List<MelreNia.BRISAVO.Client.Login.Common.LoginUserInfoList> userinfos;

        /// <summary>
        /// Some handlers replace the whole list and others change items in place. Only a
        /// replacement through this setter raises PropertyChanged.
        /// </summary>
        public List<MelreNia.BRISAVO.Client.Login.Common.LoginUserInfoList> Userinfos
        {
            get { return userinfos; }
            set
            {
                userinfos = value;
                OnPropertyChanged("Userinfos");
            }
        }
        private MelreNia.BRISAVO.Client.Login.Common.LoginUserInfoList selectedValue;

        /// <summary>
        /// Set by SelectPreUser to the auto-login record, or to the first record when none is
        /// flagged.
        /// </summary>
        public MelreNia.BRISAVO.Client.Login.Common.LoginUserInfoList SelectedValue
        {
            get { return selectedValue; }
            set
            {
                selectedValue = value;
                OnPropertyChanged("SelectedValue");
            }
        }

        /// <summary>
        /// Text of the captcha image now on screen. GenerateImageVCode writes it through an out
        /// parameter, and DoLogonClick compares the typed code against it.
        /// </summary>
        private string ImageVCode = "";
        private bool _isLoad = false;
        private string _busyText = "正在验证登录信息，请稍等！";

        /// <summary>
        /// True while a login request is pending, so the bound busy indicator can show BusyText.
        /// </summary>
        public bool IsLoad
        {
            get { return _isLoad; }
            set
            {
                _isLoad = value;
                OnPropertyChanged("IsLoad");
            }
        }
        public string BusyText
        {
            get { return _busyText; }
            set
            {
                _busyText = value;
                OnPropertyChanged("BusyText");
            }
        }

        /// <summary>
        /// Trimmed user name box text, kept by TextBox_TextChanged. It is the key that every
        /// handler uses to find the current record by UserName.
        /// </summary>
        private string inputUserName = "";

        private bool _isbuttonEnabled = true;

        /// <summary>
        /// Set false when a request starts and true again on each failure path.
        /// </summary>
        public bool IsEnabledButton
        {
            get { return _isbuttonEnabled; }
            set
            {
                _isbuttonEnabled = value;
                OnPropertyChanged("IsEnabledButton");
            }
        }

        /// <param name="autoLogin">true时按保存的"自动登录"用户直接登录</param>
        public ClientLogin(bool autoLogin)
        {
            // The theme dictionaries are merged before InitializeComponent so that resources the
            // XAML refers to already exist while it loads.
            LoadThemes();
            InitializeComponent();

            // Must follow InitializeComponent because it assigns imgVCode, which exists only after
            // the XAML is loaded.
            GenerateImageVCode();
            // The SDT branch allows 50 characters for the user name and 32 for the password, while
            // every other SysType allows 20 and 16.
            if (Melrenia.BRISAVO.Client.WPF.SysInfo.SysInfo.SysType == SystypeEnum.SDT)
            {
                this.Icon = new BitmapImage(new Uri(@"pack://application:,,,/MelreNia.BRISAVO.Client.Login;component/Images/SDTWindowsTitle.ico"));
                this.CB_UserName.MaxLength = 50;
                this.Title = "商道通登录";
                this.imglogin.ImageSource = new BitmapImage(new Uri(@"pack://application:,,,/MelreNia.BRISAVO.Client.Login;component/Images/SDTloginBg.png"));
                this.PB_Pwd.MaxLength = 32;
            }
            else
            {
                this.PB_Pwd.MaxLength = 16;
                this.Icon = new BitmapImage(new Uri(@"pack://application:,,,/MelreNia.BRISAVO.Client.Login;component/Images/WindowsTitle.ico"));
                this.Title = "SEM搜索营销精算师登录";
                this.CB_UserName.MaxLength = 20;
                this.imglogin.ImageSource = new BitmapImage(new Uri(@"pack://application:,,,/MelreNia.BRISAVO.Client.Login;component/Images/loginBg.png"));
            }
            this.DataContext = this;
          
            iOFile = new ClientUserInfoIOFile();

            Userinfos = iOFile.GetClientUserInfo();
            // Automatic login happens only when the caller passed true and the first saved record
            // has Automatic_login set. If record 0 is false and record 2 is true, record 2 is
            // selected but no login starts.
            bool login = false;
            if (autoLogin && Userinfos != null&&Userinfos.Count>0)
            {
                login = Userinfos[0].Automatic_login;
            }
            SelectPreUser(login);
        }

        /// <summary>
        /// Builds a fresh captcha. VCode.GetVCode returns the image stream and, through the out
        /// parameter, its text. StreamSource has to be set between BeginInit and EndInit for the
        /// BitmapImage to load it.
        /// </summary>
        private void GenerateImageVCode()
        {
            BitmapImage bmp = new BitmapImage();

            bmp.BeginInit();
            bmp.StreamSource = VCode.GetVCode(out ImageVCode);
            bmp.EndInit();

            imgVCode.Source = bmp;

        }
        /// <summary>
        /// The common dictionary is added before the SysType-specific one. For duplicate keys, WPF
        /// uses the merged dictionary added last, so the specific theme overrides the common one.
        /// </summary>
        private void LoadThemes()
        {
            ResourceDictionary dict0 = (ResourceDictionary)Application.LoadComponent(new Uri(@"/MelreNia.BRISAVO.Client.Login;component/Themes/ClientLoginResourceCommon.xaml", UriKind.Relative));

            ResourceDictionary dict;
            if (Melrenia.BRISAVO.Client.WPF.SysInfo.SysInfo.SysType == SystypeEnum.SDT)
            {
                dict = (ResourceDictionary)Application.LoadComponent(new Uri(@"/MelreNia.BRISAVO.Client.Login;component/Themes/SDTClientLoginResource.xaml", UriKind.Relative));
            }
            else
            {
                dict = (ResourceDictionary)Application.LoadComponent(new Uri(@"/MelreNia.BRISAVO.Client.Login;component/Themes/JSSClientLoginResource.xaml", UriKind.Relative));
            }
            Application.Current.Resources.MergedDictionaries.Add(dict0);
            Application.Current.Resources.MergedDictionaries.Add(dict);

        }
        /// <summary>
        /// Turns a null or empty list into a new empty one, then takes the first record with
        /// Automatic_login. That record is selected and, when login is true, logged in with its
        /// stored name and password. Without such a record, the first record is selected, or null
        /// on an empty list.
        /// </summary>
        private void SelectPreUser(bool login)
        {
            if (Userinfos == null || Userinfos.Count == 0)
            {
                Userinfos = new List<MelreNia.BRISAVO.Client.Login.Common.LoginUserInfoList>();
            }
            MelreNia.BRISAVO.Client.Login.Common.LoginUserInfoList preuserinfo = Userinfos.Where(o => o.Automatic_login == true).ToList().FirstOrDefault();
            if (preuserinfo != null)
            {
                SelectedValue = preuserinfo;
                if (login)
                {
                    Logining(preuserinfo.UserName, preuserinfo.UserPassword);
                    return;
                }
            }
            else
            {
                SelectedValue = Userinfos.FirstOrDefault();
            }
        }


        /// <summary>
        /// Runs on every change to the user name text. An exact match on the trimmed text restores
        /// that record's checkboxes, and its password only when RmbPassword is set. Any other text
        /// clears the password and both boxes.
        /// </summary>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            inputUserName = tb.Text.Trim();
            if (Userinfos == null || Userinfos.Count == 0)
            {
                Userinfos = new List<MelreNia.BRISAVO.Client.Login.Common.LoginUserInfoList>();
            }
            MelreNia.BRISAVO.Client.Login.Common.LoginUserInfoList preuserinfo = Userinfos.Where(o => o.UserName == tb.Text.Trim()).ToList().FirstOrDefault();
            if (preuserinfo != null)
            {
                PB_Pwd.Password = preuserinfo.RmbPassword ? preuserinfo.UserPassword : "";
                CB_RmbPassword.IsChecked = preuserinfo.RmbPassword;
                CB_Rutomatic_login.IsChecked = preuserinfo.Automatic_login;
            }
            else
            {
                PB_Pwd.Password = "";
                CB_RmbPassword.IsChecked = false;
                CB_Rutomatic_login.IsChecked = false;

            }
        }
        /// <summary>
        /// The button's Tag carries the user name. Every record with that name is filtered out, the
        /// new list is assigned through Userinfos, and the result is saved at once.
        /// </summary>
        private void Delete_Click(object sender, RoutedEventArgs e)
        {
            Button bt = sender as Button;
            if (Userinfos == null || Userinfos.Count == 0)
            {
                Userinfos = new List<MelreNia.BRISAVO.Client.Login.Common.LoginUserInfoList>();
            }

            Userinfos = Userinfos.Where(o => o.UserName != bt.Tag.ToString().Trim()).ToList();
            SetClientUserInfo();
        }
        /// <summary>
        /// Hands the iOFile the record matching inputUserName, which is null when none matches,
        /// together with the whole list. Callers make sure Userinfos is not null first.
        /// </summary>
        private void SetClientUserInfo()
        {
            MelreNia.BRISAVO.Client.Login.Common.LoginUserInfoList currentuserinfo = Userinfos.Where(o => o.UserName == inputUserName).ToList().FirstOrDefault();
            iOFile.SetClientUserInfo(currentuserinfo, Userinfos);
        }

        /// <summary>
        /// Keeps the rule that automatic login implies a remembered password. Unchecking "remember"
        /// also unchecks automatic login and, for a known record, clears its flag. Changes here
        /// stay in memory until CompleteLogin or Delete_Click saves them.
        /// </summary>
        private void CB_RmbPassword_Click(object sender, RoutedEventArgs e)
        {
            if (Userinfos == null || Userinfos.Count == 0)
            {
                Userinfos = new List<MelreNia.BRISAVO.Client.Login.Common.LoginUserInfoList>();
            }
            MelreNia.BRISAVO.Client.Login.Common.LoginUserInfoList currentuserinfo = Userinfos.Where(o => o.UserName == inputUserName).ToList().FirstOrDefault();
            if (currentuserinfo != null)
            {
                currentuserinfo.RmbPassword = CB_RmbPassword.IsChecked == true;
                if (currentuserinfo.RmbPassword == false)
                {
                    if (CB_Rutomatic_login.IsChecked == true)
                    {
                        CB_Rutomatic_login.IsChecked = false;
                        currentuserinfo.Automatic_login = false;
                    }
                }
            }
            else
            {
                if (CB_RmbPassword.IsChecked == false)
                {
                    if (CB_Rutomatic_login.IsChecked == true)
                    {
                        CB_Rutomatic_login.IsChecked = false;
                    }
                }
            }

        }

        /// <summary>
        /// Checking automatic login forces "remember" on and clears Automatic_login on all records,
        /// then sets it on the current record if there is one. At most one record is flagged
        /// afterwards. Unchecking changes no record.
        /// </summary>
        private void CB_Rutomatic_login_Click(object sender, RoutedEventArgs e)
        {
            if (CB_Rutomatic_login.IsChecked == true)
            {
                CB_RmbPassword.IsChecked = true;
                if (Userinfos == null || Userinfos.Count == 0)
                {
                    Userinfos = new List<MelreNia.BRISAVO.Client.Login.Common.LoginUserInfoList>();
                }
                List<MelreNia.BRISAVO.Client.Login.Common.LoginUserInfoList> ainfo = Userinfos.Where(o => o.Automatic_login == true).ToList();
                if (ainfo != null && ainfo.Count > 0)
                {
                    foreach (MelreNia.BRISAVO.Client.Login.Common.LoginUserInfoList item in ainfo)
                    {
                        item.Automatic_login = false;
                    }
                }
                MelreNia.BRISAVO.Client.Login.Common.LoginUserInfoList currentuserinfo = Userinfos.Where(o => o.UserName == inputUserName).ToList().FirstOrDefault();
                if (currentuserinfo != null)
                {
                    currentuserinfo.Automatic_login = true;

                }
            }
        }

        /// <summary>
        /// Both captcha checks come before the credential checks. An empty code only shows a
        /// prompt, while a wrong code also draws a new image. The comparison is an exact,
        /// case-sensitive match of the trimmed input.
        /// </summary>
        private void DoLogonClick(object sender, RoutedEventArgs e)
        {
            if (txtImage.Text.Trim() == "")
            {
                MessageBoxInDispatcher.Show("请输入验证码！");
                return;
            }
            if (txtImage.Text.Trim() != ImageVCode)
            {
                MessageBoxInDispatcher.Show("验证码输入不正确！请重新输入！");
                GenerateImageVCode();
                return;
            }
            UserOperationManager.RecordAction(new OperationAction(1000124));
            string userName = inputUserName;
            // The user name has already been trimmed, but the password is used exactly as typed.
            string password = PB_Pwd.Password;

            if (userName != "" && password != "")
            {
                Logining(userName, password);
            }
            else
            {
                if (Melrenia.BRISAVO.Client.WPF.SysInfo.SysInfo.SysType == SystypeEnum.SDT)
                {
                    MessageBoxInDispatcher.Show("邮箱、密码不能为空！");
                }
                else
                {
                    MessageBoxInDispatcher.Show("用户名、密码不能为空！");
                }

            }
        }
        /// <summary>
        /// DES 加密数据 
        /// </summary>
        /// <param name="pToEncrypt">加密的string</param>
        /// <param name="sKey">密钥</param>
        /// <returns>加密后的string</returns>
        private string DESEncrypt(string pToEncrypt, string sKey)
        {
            // Both key and IV are the ASCII bytes of sKey, and DES needs exactly 8 bytes, so sKey
            // must be 8 ASCII characters, as the keys passed by Logining are. The provider's
            // default CBC mode with PKCS7 padding applies. A 5-byte input pads to one 8-byte block
            // and gives 12 Base64 characters, and an 8-byte input gives 16 bytes and 24
            // characters.
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                byte[] inputByteArray = System.Text.Encoding.UTF8.GetBytes(pToEncrypt);
                des.Key = System.Text.Encoding.ASCII.GetBytes(sKey);
                des.IV = System.Text.Encoding.ASCII.GetBytes(sKey);
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(inputByteArray, 0, inputByteArray.Length);
                    cs.FlushFinalBlock();
                    cs.Close();
                }
                // MemoryStream.ToArray still returns the data after the CryptoStream has closed
                // ms.
                string str = Convert.ToBase64String(ms.ToArray());
                ms.Close();
                return str;
            }
        }
        /// <summary>
        /// The outer try covers failures before the request is queued, such as in encryption. The
        /// callback runs on a thread-pool thread, so work on controls, DialogResult and Close goes
        /// through Application.Current.Dispatcher.Invoke.
        /// </summary>
        private void Logining(string userName, string password)
        {
            try
            {
                
            string desUserName = DESEncrypt(userName, "USERKEY0");
            string desPassword = DESEncrypt(password, "PASSKEY0");

            IsEnabledButton = false;

            IsLoad = true;
            // Each call creates its own BRISAVOReferences passport client instead of using
            // Services. The client's local time is sent with the credentials, and the server can
            // answer with the "adjust system time" message handled below.
            Func<PassportService.LoginUserInfo> func;
            if (Melrenia.BRISAVO.Client.WPF.SysInfo.SysInfo.SysType == SystypeEnum.SDT)
            {
                func = () =>
                {
                    DateTime clientTime = DateTime.Now;
                    return new Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOReferences().PassportService.SDTLoginValidate(desUserName, desPassword, clientTime);
                };
            }
            else
            {
                func = () =>
                {
                    DateTime clientTime = DateTime.Now;
                    return new Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOReferences().PassportService.LoginValidate(desUserName, desPassword, clientTime);
                };
            }
            // Asynchronous delegate invocation: func runs on the thread pool. EndInvoke rethrows
            // any exception from the service call, and the catch blocks below handle it.
            func.BeginInvoke(res =>
            {
                IsLoad = false;
                try
                {
                    PassportService.LoginUserInfo userInfo = func.EndInvoke(res);
                    IsLoad = false;
                    // On success the results go into the static ClientUserInfo. new Guid throws on
                    // a UserID that is not a GUID, and the general catch then handles it.
                    if (userInfo.IfLoginValid == true)
                    {
                        ClientUserInfo.Sem_Id = userInfo.UserID;
                        ClientUserInfo.UserID = new Guid(userInfo.UserID);
                        // The plain user name is stored here, not the encoded one sent to the
                        // service.
                        ClientUserInfo.UserName = userName;
                        ClientUserInfo.RoleID = userInfo.RoleID;
                        ClientUserInfo.TokenID = userInfo.TokenID;
                        ClientUserInfo.DorraliaID = userInfo.DorraliaID;
                        ClientUserInfo.Company_id = userInfo.Company_id;
                        ClientUserInfo.Vanity_name = userInfo.Vanity_name;
                        Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            // CurrentUser is built from the current control state, and Quit_Alert
                            // is carried over when a saved record exists.
                            var currentuserinfo = Userinfos.Where(u => u.UserName == inputUserName).ToList().FirstOrDefault();
                            if (currentuserinfo != null)
                            {
                                ClientUserInfo.CurrentUser = new MelreNia.BRISAVO.Client.Login.Common.LoginUserInfoList(inputUserName, PB_Pwd.Password, CB_RmbPassword.IsChecked == true, CB_Rutomatic_login.IsChecked == true, currentuserinfo.Quit_Alert);
                            }
                            else
                            {
                                ClientUserInfo.CurrentUser = new MelreNia.BRISAVO.Client.Login.Common.LoginUserInfoList(inputUserName, PB_Pwd.Password, CB_RmbPassword.IsChecked == true, CB_Rutomatic_login.IsChecked == true);
                            }
                            // CompleteLogin runs before DialogResult is set, so the records are
                            // saved before the window closes.
                            CompleteLogin();
                            DialogResult = true;
                            Close();
                        }));
                    }
                    else
                    {
                        // On a rejected login the server's message is shown first. The time
                        // message ends handling there, and a "password too simple" message opens
                        // the password change flow. For the two listed passwords an extra notice
                        // appears and the box is kept. Otherwise the password box is cleared and
                        // focused.
                        IsEnabledButton = true;
                        Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                MessageBoxInDispatcher.Show(userInfo.Message, "提示");
                                if (userInfo.Message == "请调整系统时间！")
                                {
                                    return;
                                }
                                if (userInfo.Message.Contains("密码过于简单"))
                                {
                                    ModifyPassword(userInfo.TokenID, userInfo.UserID, userName);
                                    return;
                                }
                                if (password == "188188" || password == "123456")
                                {
                                    MessageBoxInDispatcher.Show("您的密码已经泄漏！请手动更改密码以后再登陆系统！");
                                    return;
                                }
                                PB_Pwd.Password = "";
                                PB_Pwd.Focus();
                            }));
                    }
                }
                catch (System.ServiceModel.FaultException<PassportService.FaultMessage> faultEx)
                {
                    IsLoad = false;
                    IsEnabledButton = true;
                    ExceptionCommon.ExceptionCatch(faultEx);
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            // Setting DialogResult closes a window shown with ShowDialog, so an
                            // exception ends the dialog with false.
                            DialogResult = false;
                        }));
                }
                catch (Exception ex)
                {
                    IsLoad = false;
                    IsEnabledButton = true;
                    ExceptionCommon.ExceptionCatch(ex);
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            DialogResult = false;
                        }));
                }

            }, null);
            }
            catch (Exception ex)
            {
                IsLoad = false;
                IsEnabledButton = true;
                ExceptionCommon.ExceptionCatch(ex);
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    DialogResult = false;
                }));
            }
        }
        /// <summary>
        /// CommonRedirectUrl supplies the password page and an isDorralia flag. Dorralia accounts
        /// take the service redirect. Otherwise the page gets token and timeOut query parameters,
        /// where timeOut is 10080 unless TokenTime is set. The fixed fallback page is opened
        /// without parameters when no URL is configured. With page u and token t the result is
        /// "u?token=t&amp;timeOut=10080".
        /// </summary>
        private void ModifyPassword(string tokenid, string userid, string username)
        {
            bool isDorralia = false;
            string updatepasswrodurl = CommonRedirectUrl.GetSDTUpdatePasswordUrl(username, out isDorralia);
            if (isDorralia)
            {
                GoDorraliaModifyPassword(updatepasswrodurl, userid);
                return;
            }
            string url = "http://account.portal.example/Account/UpdatePassword";
            double timeout = 10080;
            if (!string.IsNullOrEmpty(CommonRedirectUrl.TokenTime))
            {
                // double.Parse throws on text that is not numeric.
                timeout = double.Parse(CommonRedirectUrl.TokenTime);
            }
            OpenUrlService.OpenUrl(string.IsNullOrEmpty(updatepasswrodurl) ? url : string.Format("{0}?{1}={2}&{3}={4}", updatepasswrodurl, "token", tokenid, "timeOut", timeout));
        }
        /// <summary>
        /// Asks the service through Services for a redirect URL for this user and destination, on a
        /// background delegate. It opens redirect_url, or the fixed home page when that is empty.
        /// Exceptions inside the callback go to ExceptionCommon, while the outer catch only sees
        /// failures that happen before the call is queued.
        /// </summary>
        private void GoDorraliaModifyPassword(string url, string userid)
        {
            try
            {
                Func<DorraLiaRedirectInfo, DorraLiaRedirectInfoResponse> method = Services.RedirectToDorraLia;
                DorraLiaRedirectInfo info = new DorraLiaRedirectInfo();
                info.sem_id = userid;
                info.dest = url;
                method.BeginInvoke(info, (res) =>
                {
                    try
                    {
                        DorraLiaRedirectInfoResponse dorraLiaRedirectInfoResponse = method.EndInvoke(res);

                        if (!string.IsNullOrEmpty(dorraLiaRedirectInfoResponse.redirect_url))
                        {
                            OpenUrlService.OpenUrl(dorraLiaRedirectInfoResponse.redirect_url);
                        }
                        else
                        {
                            OpenUrlService.OpenUrl("http://www.partner.example/");
                        }
                    }
                    catch (System.ServiceModel.FaultException<PassportService.FaultMessage> fexp)
                    {
                        ExceptionCommon.ExceptionCatch(fexp);
                            
                    }
                    catch (Exception ex)
                    {
                        ExceptionCommon.ExceptionCatch(ex);
                            
                    }

                }, null);
            }
            catch (Exception exp)
            {
                MessageBoxInDispatcher.Show("出错啦！" + exp.Message);
            }
        }
        /// <summary>
        /// Clears the first record flagged for automatic login, then adds or updates the current
        /// record from the controls and saves the list. Example: A is flagged and B logs in with
        /// automatic login checked, so A ends false and B true. If A logs in the same way, A is
        /// cleared and then set true again.
        /// </summary>
        private void CompleteLogin()
        {

            if (Userinfos == null || Userinfos.Count == 0)
            {
                Userinfos = new List<MelreNia.BRISAVO.Client.Login.Common.LoginUserInfoList>();
            }
            MelreNia.BRISAVO.Client.Login.Common.LoginUserInfoList preuserinfo = Userinfos.Where(o => o.Automatic_login == true).ToList().FirstOrDefault();
            if (preuserinfo != null)
            {
                preuserinfo.Automatic_login = false;
            }

            MelreNia.BRISAVO.Client.Login.Common.LoginUserInfoList currentuserinfo = Userinfos.Where(o => o.UserName == inputUserName).ToList().FirstOrDefault();
            if (currentuserinfo == null)
            {
                // The new record keeps the typed password even when "remember" is unchecked.
                // TextBox_TextChanged only restores it when RmbPassword is true.
                Userinfos.Add(new MelreNia.BRISAVO.Client.Login.Common.LoginUserInfoList(inputUserName, PB_Pwd.Password, CB_RmbPassword.IsChecked == true, CB_Rutomatic_login.IsChecked == true));
            }
            else
            {
                currentuserinfo.UserPassword = PB_Pwd.Password;
                currentuserinfo.RmbPassword = CB_RmbPassword.IsChecked == true;
                currentuserinfo.Automatic_login = CB_Rutomatic_login.IsChecked == true;
            }

            SetClientUserInfo();



        }
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only a single click starts a drag of the borderless window; double clicks are
            // ignored.
            if (e.ClickCount == 1)
            {
                DragMove();
            }
        }

        /// <summary>
        /// Opens the configured registration page, or the fixed default. For JSS a fixed query
        /// string is added to whichever URL was chosen.
        /// </summary>
        private void Reg_Click(object sender, RoutedEventArgs e)
        {
            string url = "http://register.portal.example/RegisteForm.aspx";
            if (!string.IsNullOrEmpty(CommonRedirectUrl.RegisteUserUrl))
            {
                url = CommonRedirectUrl.RegisteUserUrl;
            }
            if (Melrenia.BRISAVO.Client.WPF.SysInfo.SysInfo.SysType == SystypeEnum.JSS)
            {
                url += "?SysType=1&KeyCode=00000000-0000-0000-0000-000000000000";
            }
            OpenUrlService.OpenUrl(url);

        }

        /// <summary>
        /// Opens the configured password recovery page, or the fixed default.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            string url = "http://recovery.portal.example/PasswordRecovery.aspx";
            if (!string.IsNullOrEmpty(CommonRedirectUrl.ForgetPasswordUrl))
            {
                url = CommonRedirectUrl.ForgetPasswordUrl;
            }
            OpenUrlService.OpenUrl(url);
        }

        /// <summary>
        /// Closes the user name drop-down and selects the whole content. PasswordBox does not
        /// derive from TextBoxBase, so the password box takes the second branch.
        /// </summary>
        private void inputtxt_GotFocus(object sender, RoutedEventArgs e)
        {
            CB_UserName.IsDropDownOpen = false;
            TextBoxBase tbase = sender as TextBoxBase;
            if (tbase == null)
            {
                PasswordBox pbase = sender as PasswordBox;
                pbase.Focus();
                pbase.SelectAll();
            }
            else
            {
                tbase.Focus();
                tbase.SelectAll();
            }
        }

        #region
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check lets the call run when nothing has subscribed.
        /// </summary>
        protected void OnPropertyChanged(string prop)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
        #endregion
        //最小化按钮--单击事件
        private void minBtn_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        /// <summary>
        /// Opens a fixed home page in the browser through OpenUrlService.
        /// </summary>
        private void Home_Click(object sender, RoutedEventArgs e)
        {
            string url = "http://www.partner.example/tuiguang/shangdaotong";
            OpenUrlService.OpenUrl(url);
        }
    }
}
