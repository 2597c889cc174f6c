/*
 * Runs the login dialog. It picks the theme and branding by SysInfo.SysType and keeps a list of
 * saved accounts (Userinfos). The user-name box, the remember-password and auto-login check boxes
 * and the delete buttons edit that list in memory, and it is written out through
 * ClientUserInfoIOFile. Logining encrypts the name and password with DESEncrypt, calls one of two
 * PassportService validation methods on a thread-pool thread, and hands UI work back through the
 * dispatcher. On success it fills the static ClientUserInfo fields, saves the account and closes
 * with DialogResult true; on failure it shows the server message.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using MelreNia.BRISAVO.Client.Login.Common;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using System.IO;
using Melrenia.BRISAVO.Client.WPF.Common.Services;
using Melrenia.BRISAVO.Client.WPF.SysInfo;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService;

#endregion

namespace MelreNia.BRISAVO.Client.Login
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : INotifyPropertyChanged
    {
        /// <summary>
        /// Writes the saved-account list and current entry; created at the end of the constructor,
        /// so no handler may use it before InitializeComponent has run.
        /// </summary>
        private ClientUserInfoIOFile iOFile;

        /// <summary>
        /// Backing list of saved accounts; handlers replace a null or empty list with a new one
        /// before querying, so LINQ calls never run on null.
        /// </summary>
        private List<LoginUserInfoList> userinfos;

        public MainWindow()
        {
            // Runs before InitializeComponent so the merged theme dictionaries already exist when
            // the XAML resolves its resource references.
            LoadThemes();
            InitializeComponent();
            // The SDT branch shows the two extra labels and hides lblUserName; the other branch
            // shows lblUserName with its text and hides them. Both branches cap the name at 50 and
            // the password at 32 characters.
            if (SysInfo.SysType == SystypeEnum.SDT)
            {
                Icon = new BitmapImage(new Uri("pack://application:,,,/MelreNia.BRISAVO.Client.Login;component/Images/SDTWindowsTitle.ico"));
                CB_UserName.MaxLength = 50;
                Title = "商道通登录";
                lblUserName.Visibility = Visibility.Hidden;
                lbSDTYou.Visibility = Visibility.Visible;
                lbSDTXiang.Visibility = Visibility.Visible;
                lblUserName.FontSize = 12.5;
                //窗体登录背景
                imglogin.ImageSource = new BitmapImage(new Uri("pack://application:,,,/MelreNia.BRISAVO.Client.Login;component/Images/SDTloginBg.png"));

                PB_Pwd.MaxLength = 32;
            }
            else
            {
                PB_Pwd.MaxLength = 32;
                Icon = new BitmapImage(new Uri("pack://application:,,,/MelreNia.BRISAVO.Client.Login;component/Images/WindowsTitle.ico"));
                Title = "商道通登录";
                CB_UserName.MaxLength = 50;
                lblUserName.Content = "用户名：";
                lbSDTYou.Visibility = Visibility.Hidden;
                lbSDTXiang.Visibility = Visibility.Hidden;

                //窗体登录背景
                imglogin.ImageSource = new BitmapImage(new Uri("pack://application:,,,/MelreNia.BRISAVO.Client.Login;component/Images/loginBg.png"));
            }    
            // The XAML binds to this window's own properties (IsLoad, BusyText, IsEnabledButton,
            // Userinfos, SelectedValue), which is why the class implements INotifyPropertyChanged.
            DataContext = this;
            iOFile = new ClientUserInfoIOFile();
        }

        public List<LoginUserInfoList> Userinfos
        {
            get { return userinfos; }
            // Assigning a new list raises PropertyChanged, so bound controls refresh; changing
            // items inside the existing list does not.
            set { userinfos = value;OnPropertyChanged("Userinfos"); }
        }

        private LoginUserInfoList selectedValue;
        public LoginUserInfoList SelectedValue { get { return selectedValue; } set { selectedValue = value; OnPropertyChanged("SelectedValue"); } }
        
        private bool _isLoad;
        public bool IsLoad
        {
            get { return _isLoad; }
            set { _isLoad = value; OnPropertyChanged("IsLoad"); }
        }
        /// <summary>
        /// Default busy text, a request to wait while the login is verified.
        /// </summary>
        private string _busyText = "正在验证登录信息，请稍等！";
        public string BusyText
        {
            get { return _busyText; }
            set { _busyText = value; OnPropertyChanged("BusyText"); }
        }

        private bool _isbuttonEnabled = true;
        public bool IsEnabledButton
        {
            get { return _isbuttonEnabled; }
            set { _isbuttonEnabled = value; OnPropertyChanged("IsEnabledButton"); }
        }
        /// <summary>
        /// 生成验证码
        /// </summary>
        string ImageVCode = "";
        /// <summary>
        /// GetVCode returns the image stream and writes the code's text into ImageVCode through the
        /// out argument. StreamSource must be set between BeginInit and EndInit for the bitmap to
        /// load it.
        /// </summary>
        private void GenerateImageVCode()
        {
            BitmapImage bitImage = new BitmapImage();
            bitImage.BeginInit();
            bitImage.StreamSource = VCode.GetVCode(out ImageVCode);
            bitImage.EndInit();
            imgVCode.Source = bitImage;
        }

        //加载皮肤，根据功能模块加载
        private void LoadThemes()
        {
            // The common dictionary is added first and the system-specific one second, so for a
            // key defined in both, the later (system-specific) entry wins in lookups.
            ResourceDictionary dictionary = Application.LoadComponent(new Uri("/MelreNia.BRISAVO.Client.Login;component/Themes/ClientLoginResourceCommon.xaml", UriKind.Relative)) as ResourceDictionary;
            ResourceDictionary dictSys;
            if (SysInfo.SysType == SystypeEnum.SDT)
            {
                dictSys = Application.LoadComponent(new Uri("/MelreNia.BRISAVO.Client.Login;component/Themes/SDTClientLoginResource.xaml", UriKind.Relative)) as ResourceDictionary;
            }
            else
            {
                dictSys = Application.LoadComponent(new Uri("/MelreNia.BRISAVO.Client.Login;component/Themes/JSSClientLoginResource.xaml", UriKind.Relative)) as ResourceDictionary;
            }
            Application.Current.Resources.MergedDictionaries.Add(dictionary);
            Application.Current.Resources.MergedDictionaries.Add(dictSys);
        }

        /// <summary>
        /// 默认加载最近使用的列表’
        /// </summary>
        /// <param name="login">是否加载默认用户自动登录</param>
        private void SelectPreUser(bool login)
        {
            // An empty list is replaced too, which raises PropertyChanged again; the effect is
            // only that Userinfos is never null below.
            if (Userinfos == null || Userinfos.Count == 0)
            {
                Userinfos = new System.Collections.Generic.List<LoginUserInfoList>();
            }
            // Takes the first entry flagged for automatic login. With login true, it starts
            // Logining with that entry's stored name and password without user input.
            LoginUserInfoList autoLoginUser = Userinfos.Where(o => o.Automatic_login).ToList().FirstOrDefault();
            if (autoLoginUser != null)
            {
                SelectedValue = autoLoginUser;
                if (login)
                {
                    Logining(autoLoginUser.UserName, autoLoginUser.UserPassword);
                }
            }
            else
            {
                // With no auto-login entry the first saved account is selected, or null when the
                // list is empty.
                SelectedValue = Userinfos.FirstOrDefault();
            }
        }

        /// <summary>
        /// Trimmed text of the user-name box. It is the key that the check-box handlers,
        /// SetClientUserInfo, CompleteLogin and the login callback use to find the saved entry, so
        /// it must be updated before them.
        /// </summary>
        private string inputUserName="";

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            // The trimmed text is kept so an entry saved as "abc" still matches when the box holds
            // " abc ".
            inputUserName = tb.Text.Trim();
            if (Userinfos == null || Userinfos.Count == 0)
            {
                Userinfos = new System.Collections.Generic.List<LoginUserInfoList>();
            }

            LoginUserInfoList savedUser = Userinfos.Where(o => o.UserName==tb.Text.Trim()).ToList().FirstOrDefault();
            if (savedUser == null)
            {
                PB_Pwd.Password = "";
                CB_RmbPassword.IsChecked = false;
                CB_Rutomatic_login.IsChecked = false;
            }
            else
            {
                // A saved password fills the box only when that entry has RmbPassword set;
                // otherwise the box is cleared while the check boxes still mirror the entry.
                PB_Pwd.Password = savedUser.RmbPassword ? savedUser.UserPassword : "";
                CB_RmbPassword.IsChecked = savedUser.RmbPassword;
                CB_Rutomatic_login.IsChecked = savedUser.Automatic_login;
            }
        }
        private void Delete_Click(object sender, RoutedEventArgs e)
        {
            Button bt = sender as Button;

            if (Userinfos == null || Userinfos.Count == 0)
            {
                Userinfos = new System.Collections.Generic.List<LoginUserInfoList>();
            }
            // The clicked button's Tag carries the user name of the row to drop; every entry with
            // that name is removed and a new list is assigned, which refreshes the binding.
            Userinfos = Userinfos.Where(o => o.UserName != bt.Tag.ToString().Trim()).ToList();

            // Writes the shortened list at once, so a deletion survives even if no login follows.
            SetClientUserInfo();
        }
        
        private void SetClientUserInfo()
        {
            // CurrentUser is null when inputUserName has no saved entry; the list is still
            // written.
            LoginUserInfoList CurrentUser = Userinfos.Where(o => o.UserName == inputUserName).ToList().FirstOrDefault();
            iOFile.SetClientUserInfo(CurrentUser, Userinfos);
        }

        /// <summary>
        /// Unchecking remember-password also unchecks auto-login, because auto-login needs a stored
        /// password. For a saved account the flags change only in memory; they are written on the
        /// next SetClientUserInfo call.
        /// </summary>
        private void CB_RmbPassword_Click(object sender, RoutedEventArgs e)
        {
            if (Userinfos == null || Userinfos.Count == 0)
            {
                Userinfos = new System.Collections.Generic.List<LoginUserInfoList>();
            }
            LoginUserInfoList savedUser = Userinfos.Where(o => o.UserName == inputUserName).ToList().FirstOrDefault();
            if (savedUser != null)
            {
                savedUser.RmbPassword = CB_RmbPassword.IsChecked == true;
                if (savedUser.RmbPassword == false && CB_Rutomatic_login.IsChecked == true)
                {
                    CB_Rutomatic_login.IsChecked = false;
                    savedUser.Automatic_login = false;
                }
            }
            else
            {
                if (CB_RmbPassword.IsChecked == false && CB_Rutomatic_login.IsChecked == true)
                {
                    CB_Rutomatic_login.IsChecked = false;
                }
            }
        }

        /// <summary>
        /// Checking auto-login forces remember-password on and clears the flag on every other saved
        /// entry, leaving at most the current user flagged. Unchecking changes no saved entry here;
        /// CompleteLogin copies the box state later.
        /// </summary>
        private void CB_Rutomatic_login_Click(object sender, RoutedEventArgs e)
        {
            if (CB_Rutomatic_login.IsChecked == true)
            {
                CB_RmbPassword.IsChecked = true;
                if (Userinfos == null || Userinfos.Count == 0)
                {
                    Userinfos = new System.Collections.Generic.List<LoginUserInfoList>();
                }
                List<LoginUserInfoList> autoLoginUsers = Userinfos.Where(o => o.Automatic_login).ToList();
                if (autoLoginUsers != null && autoLoginUsers.Count>0)
                {
                    foreach (LoginUserInfoList item in autoLoginUsers)
                    {
                        item.Automatic_login = false;
                    }
                }
                LoginUserInfoList savedUser = Userinfos.Where(o => o.UserName == inputUserName).ToList().FirstOrDefault();
                if (savedUser != null)
                {
                    savedUser.Automatic_login = true;
                }
            }
        }

        /// <summary>
        /// Shows the BaiduAuth2 Windows Forms dialog modally; only an OK result closes this window
        /// with DialogResult true, skipping Logining and CompleteLogin.
        /// </summary>
        private void DoLogonClick(object sender, RoutedEventArgs e)
        {
            BaiduAuth2 authForm = new BaiduAuth2();
            if (authForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.DialogResult = true;
            }
        }

        /// <summary>   
        /// DES加密字符串   
        /// </summary>   
        /// <param name="pToEncrypt">待加密的字符串</param>   
        /// <param name="sKey">密钥,要求为8位</param>   
        /// <returns>加密后的Base64字符串</returns>   
        private string DESEncrypt(string pToEncrypt, string sKey)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                byte[] inputByteArray = Encoding.UTF8.GetBytes(pToEncrypt);
                des.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
                des.IV = ASCIIEncoding.ASCII.GetBytes(sKey);
                MemoryStream ms = new MemoryStream();
                using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(inputByteArray, 0, inputByteArray.Length);
                    // FlushFinalBlock writes the padded last block; without it the output would
                    // lack its final bytes.
                    cs.FlushFinalBlock();
                    cs.Close();
                }
                // ToArray still returns the bytes after the CryptoStream has closed the
                // MemoryStream.
                string str = Convert.ToBase64String(ms.ToArray());
                ms.Close();
                return str;
            }
        }

        /// <summary>
        /// Encryption runs on the calling thread; the service call runs on a thread-pool thread
        /// through the delegate's BeginInvoke, and the callback continues there. Failures before
        /// the call starts land in the outer catch, failures of the call itself in the callback's
        /// catches.
        /// </summary>
        private void Logining(string userName, string password)
        {
            try
            {
                string desUserName = DESEncrypt(userName, "USERKEY1");
                string desPassword = DESEncrypt(password, "PASSKEY2");
                IsEnabledButton = false;

                IsLoad = true;

                Func<LoginUserInfo> func;
                bool checkEmail = Regex.IsMatch(userName, @"^[\w-]+(\.[\w-]+)*@[\w-]+(\.[\w-]+)+$");
                if (checkEmail)
                {
                    func = () =>
                    {
                        // The timestamp is taken inside the lambda, so it is the time on the
                        // worker thread when the request is made.
                        DateTime si = DateTime.Now;
                        BRISAVOReferences brisavoRef = new BRISAVOReferences();
                        return brisavoRef.PassportService.SDTLoginValidate(desUserName, desPassword, si);
                    };
                }
                else
                {
                    func = () =>
                    {
                        DateTime si = DateTime.Now;
                        BRISAVOReferences brisavoRef = new BRISAVOReferences();
                        return brisavoRef.PassportService.LoginValidate(desUserName, desPassword, si);
                    };
                }
                func.BeginInvoke(o =>
                {
                    IsLoad = false;
                    try
                    {
                        // EndInvoke returns the service result or rethrows the exception raised by
                        // the service call, which the catch blocks below handle.
                        LoginUserInfo userInfo = func.EndInvoke(o);
                        IsLoad = false;
                        if (userInfo.IfLoginValid) //成功
                        {
                            ClientUserInfo.Sem_Id = userInfo.UserID;
                            // The service returns the ID as a string; a value that is not a GUID
                            // makes this constructor throw, sending control to the general catch.
                            ClientUserInfo.UserID = new Guid(userInfo.UserID);
                            ClientUserInfo.UserName = userName;
                            ClientUserInfo.RoleID = userInfo.RoleID;
                            ClientUserInfo.TokenID = userInfo.TokenID;
                            ClientUserInfo.DorraliaID = userInfo.DorraliaID;
                            ClientUserInfo.Company_id = userInfo.Company_id;
                            ClientUserInfo.Vanity_name = userInfo.Vanity_name;
                            // Control access must happen on the UI thread, so the remaining work
                            // is marshalled through the dispatcher and blocks the worker until it
                            // finishes.
                            Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                LoginUserInfoList savedUser = Userinfos.Where(u => u.UserName == inputUserName).ToList().FirstOrDefault();
                                if (savedUser != null)
                                {
                                    // For an existing saved account its Quit_Alert setting is
                                    // carried over; a new account uses the constructor without it.
                                    ClientUserInfo.CurrentUser = new LoginUserInfoList(inputUserName, PB_Pwd.Password, CB_RmbPassword.IsChecked == true, CB_Rutomatic_login.IsChecked == true, savedUser.Quit_Alert);
                                }
                                else
                                {
                                    ClientUserInfo.CurrentUser = new LoginUserInfoList(inputUserName, PB_Pwd.Password, CB_RmbPassword.IsChecked == true, CB_Rutomatic_login.IsChecked == true);
                                }
                                CompleteLogin();
                                // Setting DialogResult on a window opened with ShowDialog ends the
                                // dialog and returns true to the caller.
                                this.DialogResult = true;
                                this.Close();
                            }));
                        }
                        else
                        {
                            IsEnabledButton = true;
                            Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                MessageBoxInDispatcher.Show(userInfo.Message, "提示");
                                // The server message was already shown. For the time-adjustment
                                // message nothing else happens; a message containing the "password
                                // too simple" text opens the change-password page with the
                                // returned token.
                                if (userInfo.Message == "请调整系统时间！")
                                {

                                }
                                else if (userInfo.Message.Contains("密码过于简单"))    //跳转到修改密码
                                {
                                    NavigatUpdatePassword(userInfo.TokenID);
                                }
                                else
                                {
                                    // If the password is one of these two fixed values, a second
                                    // message asks the user to change the password first and the
                                    // box is kept; otherwise the password box is cleared and
                                    // focused for another try.
                                    if (password == "188188" || password == "123456")
                                    {
                                        MessageBoxInDispatcher.Show("您的密码已经泄漏！请手动更改密码以后再登陆系统！");
                                    }
                                    else
                                    {
                                        PB_Pwd.Password = "";
                                        PB_Pwd.Focus();
                                    }
                                }
                            }));
                        }
                    }
                    catch (FaultException<FaultMessage> ex)
                    {
                        IsLoad = false;
                        IsEnabledButton = true;
                        ExceptionCommon.ExceptionCatch(ex);
                        Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            // Any failure ends the dialog with DialogResult false after
                            // ExceptionCommon has handled the exception.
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

        public void NavigatUpdatePassword(string token)
        {
            string url = "http://account.example/Account/UpdatePassword";
            // Default timeout of 7 days expressed as 7 × 24 × 60 = 10080, replaced by
            // CommonRedirectUrl.TokenTime when set; a non-numeric setting makes double.Parse
            // throw.
            double tokenTime = 7 * 24 * 60;
            if (!string.IsNullOrEmpty(CommonRedirectUrl.TokenTime))
            {
                tokenTime = double.Parse(CommonRedirectUrl.TokenTime);
            }
            // With a configured address "U" and token "t1" the result is
            // "U?token=t1&timeOut=10080"; without a configured address the fixed default is opened
            // and no token is passed.
            OpenUrlService.OpenUrl(string.IsNullOrEmpty(CommonRedirectUrl.UpdatePasswordUrl) ? url : string.Format("{0}?{1}={2}&{3}={4}", CommonRedirectUrl.UpdatePasswordUrl, "token", token, "timeOut", tokenTime));
        }

        private void CompleteLogin()
        {
            if (Userinfos == null || Userinfos.Count == 0)
            {
                Userinfos = new System.Collections.Generic.List<LoginUserInfoList>();
            }
            // Only the first auto-login entry found is cleared. If it belongs to the current user,
            // the update below sets the flag again when the box is still checked.
            LoginUserInfoList autoLoginUser = Userinfos.Where(o => o.Automatic_login).ToList().FirstOrDefault();
            if (autoLoginUser !=null)
            {
                autoLoginUser.Automatic_login = false;
            }
            
            LoginUserInfoList savedUser = Userinfos.Where(o => o.UserName == inputUserName).ToList().FirstOrDefault();
            if (savedUser == null)
            {
                // A new account is added with the current box states; an existing one has its
                // password and both flags overwritten, so the saved file mirrors the last
                // successful login.
                Userinfos.Add(new LoginUserInfoList(inputUserName, PB_Pwd.Password, CB_RmbPassword.IsChecked == true, CB_Rutomatic_login.IsChecked == true));
            }
            else
            {
                savedUser.UserPassword = PB_Pwd.Password;
                savedUser.RmbPassword = CB_RmbPassword.IsChecked == true;
                savedUser.Automatic_login = CB_Rutomatic_login.IsChecked == true;
            }
            
            SetClientUserInfo();
        }

        #region 事件
        
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove works only while the left button is down, so it is called here on the first
            // click and not on double clicks.
            if (e.ClickCount == 1) this.DragMove();
        }

        private void Reg_Click(object sender, RoutedEventArgs e)
        {
            string url = "http://register.example/RegisteForm.aspx";
            // A configured registration address replaces the default; for JSS a fixed query string
            // is appended to whichever address is used.
            if (!string.IsNullOrEmpty(CommonRedirectUrl.RegisteUserUrl)) { url = CommonRedirectUrl.RegisteUserUrl; }

            if (SysInfo.SysType == SystypeEnum.JSS)
            {
                url += "?SysType=1&KeyCode=KEY_CODE_PLACEHOLDER";
            }

            OpenUrlService.OpenUrl(url);
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            string url = "http://recovery.example/PasswordRecovery.aspx";
            // A configured address replaces the default recovery page.
            if (!string.IsNullOrEmpty(CommonRedirectUrl.ForgetPasswordUrl)) { url = CommonRedirectUrl.ForgetPasswordUrl; }
            OpenUrlService.OpenUrl(url);
        }

        private void inputtxt_GotFocus(object sender, RoutedEventArgs e)
        {
            // Closes the user-name drop-down, then selects all text in the box that received
            // focus. A sender that is not a TextBox is assumed to be a PasswordBox.
            CB_UserName.IsDropDownOpen = false;
            TextBox tb = sender as TextBox;
            if (tb == null)
            {
                PasswordBox passwordbox = sender as PasswordBox;
                passwordbox.Focus();
                passwordbox.SelectAll();
            }
            else
            {
                tb.Focus();
                tb.SelectAll();
            }
            
        }
        #endregion

        #region INotify 成员

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged on the calling thread; the login callback calls the IsLoad and
        /// IsEnabledButton setters from the worker thread, so bound handlers can run there.
        /// </summary>
        protected void OnPropertyChanged(string prop)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(prop));
        }

        #endregion
    }
}
