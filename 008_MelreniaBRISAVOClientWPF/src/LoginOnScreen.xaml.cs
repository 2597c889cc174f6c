/*
 * Login window that loads saved accounts through UserIOFileInfo, binds them to its own properties,
 * and tries an automatic login when the first saved entry is flagged for it. Login queues the
 * passport validation call on a worker thread with delegate BeginInvoke. The callback stores the
 * returned identity, then goes back to the UI dispatcher to record the current user, save the
 * remembered credentials and close with DialogResult true. The private userName field, set by the
 * text-changed handler, is the key every other handler uses to find the saved entry. The two
 * checkbox handlers keep "remember password" and "automatic login" in step: automatic login forces
 * remember on, and turning remember off clears automatic login.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Client.WPF.Common.Services;
using Melrenia.BRISAVO.Client.WPF.Common.UserInfoIOFile;
using Melrenia.BRISAVO.Client.WPF.Common.UserOperation;
using Melrenia.BRISAVO.Client.WPF.SysInfo;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService;

namespace Melrenia.BRISAVO.Client.WPF
{
    public partial class LoginOnScreen : Window, INotifyPropertyChanged
    {
        #region 实例变量
        /// <summary>
        /// Reads and writes the saved account list; created in the constructor and used by
        /// SaveUserInfos to persist changes.
        /// </summary>
        private UserIOFileInfo userInfo = null;
        /// <summary>
        /// Saved accounts; can be null after loading, so each handler first replaces null or an
        /// empty list with a new empty list before querying it.
        /// </summary>
        private List<LoginUserInfos> _Userinfos;
        private LoginUserInfos _SelectedValue;
        private bool _IsLoad = false;
        private string _BusyText = "正在登录...";
        /// <summary>
        /// Trimmed account text, set only in txtpwd_TextChanged; starts empty, so LoginButton_Click
        /// refuses to log in until a name has been entered.
        /// </summary>
        private string userName;
        /// <summary>
        /// Bound to the login button's enabled state; false while a validation request is in
        /// flight.
        /// </summary>
        private bool _IsEnabledButton = true;
        #endregion

        #region 构造函数
        public LoginOnScreen()
        {
            userName = "";
            InitializeComponent();
            //教师端与学生端TAB标题与登录客户端LOGO区别显示。
            if (SysInfo.SysInfo.SysType == SystypeEnum.顺达通)
            {
                // For the 顺达通 system type the account is a phone number, so the field allows 50
                // characters instead of the 20 used in the other branch.
                Icon = new System.Windows.Media.Imaging.BitmapImage(new Uri("/Melrenia.BRISAVO.Client.WPF;component/Images/Student16_16.ico", UriKind.Relative));
                //账号改为手机号登录
                this.CB_UserName.MaxLength = 50;
                Title = "顺达学考登录";
                lblUserName.Visibility = Visibility.Collapsed;
                PhoneTitleLabel.Visibility = Visibility.Visible;
                lbSDTXiang.Visibility = Visibility.Visible;
                #region 修改手机号显示UI
                lblUserName.FontSize = 12.5;
                #endregion
                imglogin.ImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri("./Images/SunDaLoginBag.png", UriKind.Relative));
            }
            else
            {
                Icon = new System.Windows.Media.Imaging.BitmapImage(new Uri("/Melrenia.BRISAVO.Client.WPF;component/Images/Teacher16_16.ico", UriKind.Relative));
                Title = "俄邦教考系统";
                CB_UserName.MaxLength = 20;
                lblUserName.Content = "账号";
                PhoneTitleLabel.Visibility = Visibility.Collapsed;
                lbSDTXiang.Visibility = Visibility.Collapsed;
                imglogin.ImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri("./Images/LoginBackGround.png", UriKind.Relative));
            }
            // The window is its own binding source, so XAML bindings resolve to Userinfos,
            // SelectedValue, IsLoad, BusyText and IsEnabledButton here.
            this.DataContext = this;
            userInfo = new UserIOFileInfo();
            Userinfos = userInfo.GetClientUserInfo();
            // Only the first stored entry's flag decides whether to log in at once. If entry 0 is
            // not flagged but entry 2 is, entry 2 is selected but no login starts.
            bool loadFirst = false;
            //是否首先登陆
            if (_Userinfos != null && _Userinfos.Count > 0)
            {
                loadFirst = _Userinfos[0].Automatic_login;
            }
            LoadUserInfo(loadFirst);
        }

        private void LoadUserInfo(bool loadFirst)
        {
            // Where on a null list would throw ArgumentNullException, so null is replaced before
            // the query.
            if (Userinfos == null || Userinfos.Count == 0) { Userinfos = new List<LoginUserInfos>(); }
            /*获取自动登录用户信息（用户名、密码）*/
            LoginUserInfos loginUserInfo = Userinfos.Where(o => o.Automatic_login == true).ToList().FirstOrDefault();
            if (loginUserInfo != null)
            {
                SelectedValue = loginUserInfo;
                // Login only queues the request and returns, so the constructor finishes and the
                // result arrives later on a worker thread.
                if (loadFirst)
                {
                    Login(loginUserInfo.UserName, loginUserInfo.UserPassword);
                }
            }
            else
            {
                // Without an automatic-login entry the first saved account is preselected, or null
                // when nothing is saved.
                SelectedValue = Userinfos.FirstOrDefault();
            }
        }

        /// <summary>
        /// 登录用户信息集合
        /// </summary>
        public List<LoginUserInfos> Userinfos
        {
            get { return _Userinfos; }
            set
            {
                _Userinfos = value;
                OnPropertyChanged("Userinfos");
            }
        }

        /// <summary>
        /// 当前登录用户信息
        /// </summary>
        public LoginUserInfos SelectedValue
        {
            get
            {
                return _SelectedValue;
            }
            set
            {
                _SelectedValue = value;
                OnPropertyChanged("SelectedValue");
            }
        }

        /// <summary>
        /// 是否开启等待条
        /// </summary>
        public bool IsLoad
        {
            get
            {
                return _IsLoad;
            }
            set
            {
                _IsLoad = value;
                OnPropertyChanged("IsLoad");
            }
        }

        /// <summary>
        /// 等待条说明
        /// </summary>
        public string BusyText
        {
            get
            {
                return _BusyText;
            }
            set
            {
                _BusyText = value;
                OnPropertyChanged("BusyText");
            }
        }

        #endregion

        #region 事件处理

        private void txtpwd_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            // The sender's trimmed text becomes the current account name used by the other
            // handlers.
            userName = tb.Text.ToString().Trim();
            if (Userinfos == null || Userinfos.Count == 0) { Userinfos = new List<LoginUserInfos>(); }
            LoginUserInfos loginUserInfo = Userinfos.Where(u => u.UserName == tb.Text.ToString().Trim()).ToList().FirstOrDefault();
            // An unknown name clears the password and both checkboxes, so a previously selected
            // account's password is not left in the box.
            if (loginUserInfo == null)
            {
                PasswordInput.Password = "";
                CB_RmbPassword.IsChecked = false;
                CB_Rutomatic_login.IsChecked = false;
            }
            else
            {
                PasswordInput.Password = loginUserInfo.UserPassword;

                CB_RmbPassword.IsChecked = loginUserInfo.RmbPassword;
                CB_Rutomatic_login.IsChecked = loginUserInfo.Automatic_login;
            }




        }


        private void button1_Click(object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            if (Userinfos == null || Userinfos.Count == 0) { Userinfos = new List<LoginUserInfos>(); }
            // Drops every entry whose UserName equals the button's Tag text, then saves the
            // shorter list at once.
            Userinfos = Userinfos.Where(u => u.UserName != btn.Tag.ToString().Trim()).ToList();
            SaveUserInfos();
        }

        /// <summary>
        /// Blanks the stored password of every entry whose RmbPassword is false, changing the
        /// in-memory objects too. It then passes the entry matching userName (null if none) and the
        /// whole list to SetClientUserInfo.
        /// </summary>
        private void SaveUserInfos()
        {
            foreach (LoginUserInfos item in Userinfos)
            {
                if (!item.RmbPassword)
                {
                    item.UserPassword = "";
                }
            }
            LoginUserInfos loginUser = Userinfos.Where(u => u.UserName == userName).ToList().FirstOrDefault();
            userInfo.SetClientUserInfo(loginUser, Userinfos);
        }

        /// <summary>
        /// Only changes the in-memory entry and the checkboxes; nothing is written until
        /// RememberUser runs after a successful login.
        /// </summary>
        private void RmbNamePsw_Click(object sender, RoutedEventArgs e)
        {
            if (Userinfos == null || Userinfos.Count == 0) { Userinfos = new List<LoginUserInfos>(); }
            LoginUserInfos loginUserInfo = Userinfos.Where(u => u.UserName == userName).ToList().FirstOrDefault();
            if (loginUserInfo != null)
            {
                loginUserInfo.RmbPassword = CB_RmbPassword.IsChecked == true;
                if (loginUserInfo.RmbPassword == false)
                {
                    if (CB_Rutomatic_login.IsChecked == true)
                    {
                        this.CB_Rutomatic_login.IsChecked = false;
                        loginUserInfo.Automatic_login = false;
                    }
                }
            }
            else
            {
                // For a name not yet saved there is no entry to update, so only the
                // automatic-login checkbox is cleared.
                if (CB_RmbPassword.IsChecked == false)
                {
                    if (CB_Rutomatic_login.IsChecked == true)
                    {
                        this.CB_Rutomatic_login.IsChecked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Checking automatic login forces remember-password on and clears the flag on all entries
        /// before setting it on the current one, so at most one entry is flagged. Unchecking
        /// changes nothing here; RememberUser later copies the checkbox state.
        /// </summary>
        private void AutomaticLogin_Click(object sender, RoutedEventArgs e)
        {
            if (CB_Rutomatic_login.IsChecked == true)
            {
                CB_RmbPassword.IsChecked = true;
                if (Userinfos == null || Userinfos.Count == 0) { Userinfos = new List<LoginUserInfos>(); }
                // After the normalization above this is true only when the list has entries.
                if (Userinfos != null && Userinfos.Count > 0)
                {
                    List<LoginUserInfos> automatics = Userinfos.Where(o => o.Automatic_login == true).ToList();
                    if (automatics != null && automatics.Count > 0)
                    {
                        foreach (var item in automatics)
                        {
                            item.Automatic_login = false;
                        }
                    }
                }
                if (Userinfos != null)
                {
                    LoginUserInfos loginUserInfo = Userinfos.Where(u => u.UserName == userName).ToList().FirstOrDefault();
                    if (loginUserInfo != null)
                    {
                        loginUserInfo.Automatic_login = true;
                    }
                }
            }
        }

        private void LoginButton_Click(object sender, RoutedEventArgs e)
        {
            // This local shadows the field, so the login uses the name captured when the button
            // was clicked.
            string userName = this.userName;
            string password = PasswordInput.Password.ToString();
            // Both fields must be non-empty. The password is not trimmed, so a password of only
            // spaces passes this check.
            if (userName != "" && password != "")
            {
                Login(userName, password);
            }
            else
            {
                if (SysInfo.SysInfo.SysType == SystypeEnum.顺达通)
                {
                    MessageBoxInDispatcher.Show("账号和密码不能为空。");
                }
                else
                {
                    MessageBoxInDispatcher.Show("用户名和密码不能为空。");
                }
            }
        }


        private void Login(string userName, string password)
        {
            try
            {
                //打开忙碌条
                IsEnabledButton = false;
                // The busy bar and the disabled button are set before the request is queued and
                // are reset in every callback and catch path.
                IsLoad = true;
                // The service method depends on the system type. DateTime.Now is read when the
                // delegate runs on the worker thread, not when Login is called.
                Func<LoginUserInfo> func;
                if (SysInfo.SysInfo.SysType == SystypeEnum.顺达通)
                {
                    func = delegate()
                    {
                        DateTime loginDateTime = DateTime.Now;
                        return new BRISAVOReferences().PassportService.SDTLoginValidate(userName, password, loginDateTime);
                    };
                }
                else
                {
                    func = delegate()
                    {
                        DateTime loginDateTime = DateTime.Now;
                        return new BRISAVOReferences().PassportService.LoginValidate(userName, password, loginDateTime);
                    };
                }
                // BeginInvoke runs func on a thread-pool thread and also runs this callback there,
                // so every access to window controls below goes through
                // Application.Current.Dispatcher.Invoke.
                func.BeginInvoke(ar =>
                {
                    IsLoad = false;
                    try
                    {
                        // EndInvoke returns func's result or rethrows its exception, which the
                        // catch blocks below handle.
                        LoginUserInfo userInfo = func.EndInvoke(ar);
                        IsLoad = false;
                        if (userInfo.IfLoginValid)
                        {
                            Melrenia.BRISAVO.Client.WPF.Common.UserInfo.Instance.Sem_Id = userInfo.UserID;
                            // new Guid throws FormatException if UserID is not GUID-formatted; the
                            // general catch below would then report it and set DialogResult false.
                            Melrenia.BRISAVO.Client.WPF.Common.UserInfo.Instance.UserID = new Guid(userInfo.UserID);
                            Melrenia.BRISAVO.Client.WPF.Common.UserInfo.Instance.UserName = userName;
                            Melrenia.BRISAVO.Client.WPF.Common.UserInfo.Instance.RoleID = userInfo.RoleID;
                            Melrenia.BRISAVO.Client.WPF.Common.UserInfo.Instance.TokenID = userInfo.TokenID;

                            //设置service token，保证服务调用时的token一致性
                            BRISAVOReferences.TokenId = userInfo.TokenID;

                            Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                // An existing saved entry keeps its Quit_Alert setting in the new
                                // current-user record; a new account uses the constructor without
                                // it.
                                LoginUserInfos user = Userinfos.Where(u => u.UserName == this.userName).ToList().FirstOrDefault();
                                if (user != null)
                                {
                                    UserInfo.Instance.CurrentUser = new LoginUserInfos(this.userName, PasswordInput.Password.ToString(),
                                    CB_RmbPassword.IsChecked == true, CB_Rutomatic_login.IsChecked == true, user.Quit_Alert);
                                }
                                else
                                {
                                    UserInfo.Instance.CurrentUser = new LoginUserInfos(this.userName, PasswordInput.Password.ToString(),
                                   CB_RmbPassword.IsChecked == true, CB_Rutomatic_login.IsChecked == true);
                                }

                                //记录登陆动作
                                UserOperationManager.RecordAction(new OperationAction(1000124));

                                //记忆用户登录信息
                                this.RememberUser();
                                // DialogResult true tells the code that opened the window with
                                // ShowDialog that the login succeeded.
                                this.DialogResult = true;
                                this.Close();
                            }));
                        }
                        else
                        {
                            IsEnabledButton = true;
                            Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                // When the message equals CommonMessage.旧密码错误 the early return
                                // keeps the typed password; any other failure clears it and
                                // refocuses the box.
                                MessageBoxInDispatcher.Show(userInfo.Message, "提示"); if (userInfo.Message == CommonMessage.旧密码错误) { return; }

                                this.PasswordInput.Password = ""; this.PasswordInput.Focus();//只有验证不通过才清空密码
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
                                this.DialogResult = false;
                            }));
                    }
                    catch (Exception ex)
                    {
                        IsLoad = false;
                        IsEnabledButton = true;
                        ExceptionCommon.ExceptionCatch(ex);
                        Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                this.DialogResult = false;
                            }));
                    }
                }, null);
            }
            catch (Exception ex)
            {
                IsLoad = false;
                //关闭忙碌条
                IsEnabledButton = true;
                ExceptionCommon.ExceptionCatch(ex);

                Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        this.DialogResult = false;
                    }));
            }
        }

        /// <summary>
        /// Clears the first entry flagged for automatic login, then adds or updates the current
        /// account from the checkboxes. With remember unchecked the stored password is "", e.g. a
        /// new entry becomes (name, "", false, false).
        /// </summary>
        private void RememberUser()
        {
            if (Userinfos == null || Userinfos.Count == 0) { Userinfos = new List<LoginUserInfos>(); }
            LoginUserInfos automaticUser = Userinfos.Where(o => o.Automatic_login == true).ToList().FirstOrDefault();
            if (automaticUser != null)
            {
                automaticUser.Automatic_login = false;
            }
            LoginUserInfos loginUserInfo = Userinfos.Where(u => u.UserName == this.userName).ToList().FirstOrDefault();
            bool rmbPassword = CB_RmbPassword.IsChecked == true;
            string storedPassword = rmbPassword ? PasswordInput.Password.ToString() : "";
            if (loginUserInfo == null)
            {

                Userinfos.Add(new LoginUserInfos(userName, storedPassword, rmbPassword, CB_Rutomatic_login.IsChecked == true));
            }
            else
            {
                loginUserInfo.UserPassword = storedPassword;
                loginUserInfo.RmbPassword = rmbPassword;
                loginUserInfo.Automatic_login = CB_Rutomatic_login.IsChecked == true;
            }
            SaveUserInfos();
        }

        /// <summary>
        /// Only single clicks start DragMove, so the window can be dragged from its background.
        /// </summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount == 1) { DragMove(); }
        }


        #endregion


        #region 属性
        public bool IsEnabledButton
        {
            get
            {
                return _IsEnabledButton;
            }
            set
            {
                _IsEnabledButton = value;
                OnPropertyChanged("IsEnabledButton");
            }
        }

        #endregion

        #region 界面绑定方法

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the property name so the bindings on this window refresh.
        /// </summary>
        protected void OnPropertyChanged(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
        #endregion

        /// <summary>
        /// RegisteUserUrl is used in both branches. For the 顺达通 system type the query string
        /// "?sys=sdt" is appended before the link is opened.
        /// </summary>
        private void HyperlinkRegiste_Click(object sender, RoutedEventArgs e)
        {
            string url = CommonRedirectUrl.RegisteUserUrl;
            if (!string.IsNullOrEmpty(CommonRedirectUrl.RegisteUserUrl))
            {
                url = CommonRedirectUrl.RegisteUserUrl;
            }
            if (SysInfo.SysInfo.SysType == SystypeEnum.顺达通)
            {
                url = url + "?sys=sdt";
            }
            OpenUrlService.OpenUrl(url);
        }

        /// <summary>
        /// Opens the configured forgot-password address; unlike registration, no system-type
        /// parameter is added.
        /// </summary>
        private void HyperlinkForgetPassword_Click(object sender, RoutedEventArgs e)
        {
            
            string url = CommonRedirectUrl.ForgetPasswordUrl;
            if (!string.IsNullOrEmpty(CommonRedirectUrl.ForgetPasswordUrl))
            {
                url = CommonRedirectUrl.ForgetPasswordUrl;
            }
            OpenUrlService.OpenUrl(url);
        }


        /// <summary>
        /// 文本获得焦点文本全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Closes the account dropdown so its list does not stay open over the field that now
            // has focus.
            this.CB_UserName.IsDropDownOpen = false;

            System.Windows.Controls.Primitives.TextBoxBase tb = sender as System.Windows.Controls.Primitives.TextBoxBase;
            // PasswordBox does not derive from TextBoxBase, so a null cast means the password box
            // sent the event and is handled separately.
            if (tb == null)
            {
                System.Windows.Controls.PasswordBox txt=sender as PasswordBox;
                txt.Focus();
                (sender as PasswordBox).SelectAll();
                return;
            }
            tb.Focus();
            tb.SelectAll();
        }
    }
}
