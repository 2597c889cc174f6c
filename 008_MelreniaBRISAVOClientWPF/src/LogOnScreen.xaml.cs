/*
 * Runs a borderless login window that checks the typed user name and password against the passport
 * service and restores or saves the remembered login fields. On construction it binds the window
 * to itself and loads the saved fields from an encrypted file next to the executable. On the logon
 * click the service call runs on a background delegate. Its callback fills the shared UserInfo
 * singleton and BRISAVOReferences.TokenId, then marshals back to the dispatcher to record the
 * login, save the fields and close with DialogResult true. The IsLoad and IsEnabledButton
 * properties drive the busy overlay and button state through PropertyChanged.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService;
using System.Security.Cryptography;
using System.IO;
using Melrenia.BRISAVO.Client.WPF.Common.UserOperation;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using System.ComponentModel;
using System.Windows.Threading;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Services;
using Melrenia.BRISAVO.Client.WPF.Common.Encrypt;
using Melrenia.BRISAVO.Client.WPF.Common.CommonException;
namespace Melrenia.BRISAVO.Client.WPF
{
    /// <summary>
    /// LogOnScreen.xaml 的交互逻辑
    /// </summary>
    public partial class LogOnScreen : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for IsLoad; it starts false, so no busy overlay shows until a logon is
        /// submitted.
        /// </summary>
        bool isLoad;
        string busyText = "正在校验登录信息";       
        /// <summary>
        /// Starts true so the logon button is usable before any attempt; each failure path sets it
        /// back to true.
        /// </summary>
        bool isEnabledButton = true;

        /// <summary>
        /// 构造函数
        /// </summary>
        public LogOnScreen()
        {
            InitializeComponent();
            // Makes the window its own binding source, so XAML bindings to IsLoad, BusyText and
            // IsEnabledButton resolve against the properties below.
            this.DataContext = this;
            //default focus
            txtUserName.Focus();
            // Runs after InitializeComponent because it writes to the named controls, which exist
            // only once the XAML is loaded.
            InitialControl();
        }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName
        {
            get { return txtUserName.Text; }
        }

        /// <summary>
        /// 记住密码
        /// </summary>
        public string RemenberPwd
        {
            get
            {
                // Returns one of two string constants rather than a bool, because
                // RemenberPasswordInfo writes these strings into the saved record and
                // InitialControl compares against them.
                if ((bool)ckbRemenberPwd.IsChecked)
                {
                    return CommonWordsOrPhrases.Ck_State_Checked;
                }
                else
                {
                    return CommonWordsOrPhrases.Ck_State_Nochecked;
                }
            }
        }

        /// <summary>
        /// 记住用户名
        /// </summary>
        public string RemenberUserName
        {
            get
            {
                if ((bool)ckbRemenberUserName.IsChecked)
                {
                    return CommonWordsOrPhrases.Ck_State_Checked;
                }
                else
                {
                    return CommonWordsOrPhrases.Ck_State_Nochecked;
                }
            }
        }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password
        {
            get { return txtPassword.Password; }
        }


        /// <summary>
        /// 点击按钮验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogon_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                IsEnabledButton = false;
                //开始加载状态
                IsLoad = true;
                //校验字段
                string userName = UserName;
                // The values are copied into locals here on the UI thread so the background lambda
                // never has to read the controls.
                string password = Password;

                // Only exact empty strings are rejected; whitespace-only input still goes to the
                // service.
                if (userName != "" && password != "")
                {
                    Func<LoginUserInfo> func = () =>
                    {
                        DateTime current = DateTime.Now;
                        BRISAVOReferences references = new BRISAVOReferences();
                        // The timestamp is taken on the worker thread just before the call and
                        // passed along with the credentials.
                        LoginUserInfo info = references.PassportService.LoginValidate(userName, password, current);
                        return info;
                    };
                    // BeginInvoke runs the lambda on a thread-pool thread; this callback also runs
                    // off the UI thread, so every touch of controls or DialogResult below goes
                    // through the dispatcher.
                    func.BeginInvoke((o) =>
                    {
                        try
                        {
                            // EndInvoke rethrows any exception raised inside the service call,
                            // which sends it to the catch blocks below instead of losing it on the
                            // worker thread.
                            var results = func.EndInvoke(o);
                            IsLoad = false;
                            if (results.IfLoginValid)
                            {
                                UserInfo.Instance.Sem_Id = results.UserID;
                                // new Guid throws if UserID is not in a GUID format, and that
                                // lands in the general catch, so UserInfo may be partly filled at
                                // that point.
                                UserInfo.Instance.UserID = new Guid(results.UserID);
                                UserInfo.Instance.UserName = userName;
                                UserInfo.Instance.RoleID = results.RoleID;
                                UserInfo.Instance.TokenID = results.TokenID;
                                // The token is stored on BRISAVOReferences as well as on UserInfo,
                                // and both are assigned before the window closes.
                                BRISAVOReferences.TokenId = results.TokenID;
                                Application.Current.Dispatcher.Invoke(new Action(() =>
                                {
                                    // Recording the login and saving the remembered fields happen
                                    // before DialogResult is set, because setting DialogResult
                                    // closes the window.
                                    UserOperationManager.RecordAction(new OperationAction(OperationType.LOGIN));
                                    RemenberPasswordInfo();//保存登录信息
                                    this.DialogResult = true;
                                    this.Close();
                                }));
                            }
                            else
                            {
                                IsEnabledButton = true;
                                Application.Current.Dispatcher.Invoke(new Action(delegate
                                {
                                    MessageBoxInDispatcher.Show(results.Message, CommonWordsOrPhrases.SystemHint);
                                    // Only the password is cleared and refocused, so the user name
                                    // stays for the next attempt.
                                    txtPassword.Password = "";
                                    txtPassword.Focus();
                                }));
                            }
                        }
                        catch (System.ServiceModel.FaultException<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage> fex)
                        {
                            IsLoad = false;
                            IsEnabledButton = true;
                            ExceptionCommon.ExceptionCatch(fex);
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
                            Application.Current.Dispatcher.Invoke(new Action(delegate
                            {
                                this.DialogResult = false;
                            }));
                        }
                    }, null);
                }
                else
                {
                    // This branch runs on the UI thread, so the message box is shown directly
                    // without going through the dispatcher.
                    IsLoad = false;
                    IsEnabledButton = true;
                    MessageBoxInDispatcher.Show(CommonWordsOrPhrases.ValidationFailuare);
                }
            }
            catch (Exception ex)
            {
                // Covers failures raised synchronously before or while starting the background
                // call; errors from the service call itself are handled inside the callback.
                IsLoad = false;
                IsEnabledButton = true;
                ExceptionCommon.ExceptionCatch(ex);
                Application.Current.Dispatcher.Invoke(new Action(delegate
                {
                    this.DialogResult = false;
                }));
            }

        }

        /// <summary>
        /// 是否加载密码提交等待框
        /// </summary>
        public bool IsLoad
        {
            get
            {
                return isLoad;
            }
            set
            {
                isLoad = value;
                OnPropertyChanged("IsLoad");
            }
        }

        /// <summary>
        /// 忙碌中文本提示
        /// </summary>
        public string BusyText
        {
            get
            {
                return busyText;
            }
            set
            {
                busyText = value;
                OnPropertyChanged("BusyText");
            }
        }

        /// <summary>
        /// 确定按钮可用否
        /// </summary>
        public bool IsEnabledButton
        {
            get { return isEnabledButton; }
            set
            {
                isEnabledButton = value;
                OnPropertyChanged("IsEnabledButton");
            }
        }

        /// <summary>
        /// 属性变更事件接口
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 属性变更通知方法
        /// </summary>
        /// <param name="prop">属性名</param>
        protected void OnPropertyChanged(string prop)
        {
            // When nothing is subscribed, PropertyChanged is null and the notification is skipped.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }

        void textbox_GotFocus(object sender, RoutedEventArgs e)
        {
            // PasswordBox does not derive from TextBoxBase, so a failed cast means the sender is
            // treated as the password box and its content is selected instead.
            TextBoxBase txtbox = sender as TextBoxBase;
            if (txtbox == null)
            {
                PasswordBox pwd = sender as PasswordBox;
                pwd.SelectAll();
            }
            else
            {
                txtbox.SelectAll();
            }
        }

        void win_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Lets the user drag the window by pressing anywhere on it.
            this.DragMove();
        }

        private void btnForgetPwd_Click(object sender, RoutedEventArgs e)
        {
            string url = "http://www.portal.example/LogonedMain/ForgetPassword.action";
            // The built-in address is only a fallback; a non-empty configured ForgetPasswordUrl
            // replaces it.
            if (!string.IsNullOrEmpty(CommonRedirectUrl.ForgetPasswordUrl))
            {
                url = CommonRedirectUrl.ForgetPasswordUrl;
            }
            OpenUrlService.OpenUrl(url);
        }

        /// <summary>
        /// 保存登录记录，并写入文件
        /// </summary>
        void RemenberPasswordInfo()
        {
            #region 写入文件
            try
            {
                StringBuilder resultSB = new StringBuilder();
                string userName = "";
                string password = "";
                // A field whose box is unchecked is saved as an empty string, so nothing
                // remembered for it is kept.
                if (this.RemenberUserName == CommonWordsOrPhrases.Ck_State_Checked)
                {
                    userName = this.UserName;
                }
                if (this.RemenberPwd == CommonWordsOrPhrases.Ck_State_Checked)
                {
                    password = this.Password;
                }
                // Builds one record of four fields in the order user name, password, password
                // flag, user name flag, ended by DivideChar_Semicolon; for example, remembering
                // only the user name gives the name, an empty password, the Ck_State_Nochecked
                // flag and the Ck_State_Checked flag.
                resultSB.Append(userName + CommonWordsOrPhrases.DivideChar_Conma + password + CommonWordsOrPhrases.DivideChar_Conma + this.RemenberPwd + CommonWordsOrPhrases.DivideChar_Conma + this.RemenberUserName + CommonWordsOrPhrases.DivideChar_Semicolon);
                string filePath = AppDomain.CurrentDomain.BaseDirectory + CommonWordsOrPhrases.FileName;
                CryptoHelp crypto = new CryptoHelp();
                // The record is passed to CryptoHelp.EncryptFile with the path, and InitialControl
                // reads the same path back through DecryptFile.
                crypto.EncryptFile(resultSB.ToString(), filePath);
            }
            catch
            {
                // Any failure while building or writing the record only shows an error message;
                // the login has already succeeded and the window still closes.
                MessageBoxInDispatcher.Show(LogonScreenMessage.CreateRegeditFileException + "\r\n" + LogonScreenMessage.OperationUnvalidationException
                    , CommonWordsOrPhrases.SystemHint, MessageBoxButton.OK, MessageBoxImage.Error);
            }

            #endregion
        }

        /// <summary>
        /// 读取用户登录信息
        /// </summary>
        void InitialControl()
        {
            #region 获取文件
            try
            {
                string filePath = AppDomain.CurrentDomain.BaseDirectory + CommonWordsOrPhrases.FileName;
                string strValue = "";
                if (File.Exists(filePath))
                {
                    // The content is trimmed before decryption, so trailing whitespace or line
                    // breaks in the file are dropped.
                    strValue = File.ReadAllText(filePath).Trim();
                }
                // With no file or an empty file, the remember-user-name box is checked by default.
                if (strValue.Length > 0)
                {
                    strValue = new CryptoHelp().DecryptFile(strValue);
                    string[] arr = strValue.Split(CommonWordsOrPhrases.DivideChar_Semicolon);
                    // The loop stops one short of the end because the saved text ends with a
                    // semicolon, so the last split segment is empty; if several records are
                    // present, each later one overwrites the controls set by an earlier one.
                    for (int i = 0; i < arr.Length - 1; i++)
                    {
                        string[] arr1 = arr[i].Split(CommonWordsOrPhrases.DivideChar_Conma);
                        // Records with fewer than four fields are skipped, leaving the controls
                        // unchanged.
                        if (arr1.Count() >= 4)
                        {
                            if (arr1[3].ToString() == CommonWordsOrPhrases.Ck_State_Checked)
                            {
                                this.txtUserName.Text = arr1[0].ToString();
                            }
                            // Field 2 is the remember-password flag and guards field 1, and field
                            // 3 is the remember-user-name flag and guards field 0, matching the
                            // order written by RemenberPasswordInfo.
                            if (arr1[2].ToString() == CommonWordsOrPhrases.Ck_State_Checked)
                            {
                                this.txtPassword.Password = arr1[1].ToString();
                            }
                            this.ckbRemenberPwd.IsChecked = (arr1[2].ToString() == CommonWordsOrPhrases.Ck_State_Checked);
                            this.ckbRemenberUserName.IsChecked = (arr1[3].ToString() == CommonWordsOrPhrases.Ck_State_Checked);
                        }
                    }
                }
                else
                {
                    ckbRemenberUserName.IsChecked = true;
                }
            }
            catch
            {
                // Any failure while reading or decrypting only shows an error message; controls
                // keep whatever values were set before the failure.
                MessageBoxInDispatcher.Show(LogonScreenMessage.LoadRegeditFileException, CommonWordsOrPhrases.SystemHint, MessageBoxButton.OK, MessageBoxImage.Error);               
            }
            #endregion
        }

        private void OpenRegisteUserUrl(object sender, RoutedEventArgs e)
        {
            string url = "http://www.portal.example/LogonedMain/RegisteUser.action";
            // As with the forgotten-password link, a non-empty configured RegisteUserUrl replaces
            // the built-in fallback address.
            if (!string.IsNullOrEmpty(CommonRedirectUrl.RegisteUserUrl))
            {
                url = CommonRedirectUrl.RegisteUserUrl;
            }
            OpenUrlService.OpenUrl(url);
        }
    }
}
