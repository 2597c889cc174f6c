/*
 * Starts the WPF client: it loads an XP or non-XP skin set, installs a process-wide server
 * certificate check and starts a background update check. A named mutex then tells a first
 * instance from a later one. A first instance shows the login dialog, or skips it when launch
 * arguments or stored auth info exist, fills the UserInfo singleton from the arguments and hands
 * control to BRISAVOBootstrapper. A later instance only signals the running one and shuts itself
 * down with exit code 1. Unhandled exceptions on any thread of the AppDomain go to
 * OnUnhandledException, which shows, logs and mails them.
 */
using System.Windows;
using Microsoft.Win32;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Diagnostics;
using System;
using MelreNia.BRISAVO.Client.Login;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using Melrenia.BRISAVO.Client.WPF.SysInfo;
using System.Windows.Media;
using Melrenia.BRISAVO.Client.WPF.Common;
using System.Net;
using Melrenia.BRISAVO.Client.WPF.Business;
using System.ServiceModel;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;

namespace Melrenia.BRISAVO.Client.WPF
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Set once by the static constructor and read by both OnStartup and OnExit, so both open
        /// the same named mutex.
        /// </summary>
        private static string mutexName;
        /// <summary>
        /// Kept in a field so the mutex object stays referenced while the app runs. It is created
        /// with initiallyOwned false, so only whether the name already existed marks the first
        /// instance.
        /// </summary>
        private Mutex instanceMutex;
        /// <summary>
        /// Becomes true only when the launch arguments contain the literal token SdtQuick, and is
        /// then passed on to the bootstrapper.
        /// </summary>
        private bool ifSdtQuickTick;
        /// <summary>
        /// Static and created at most once, so every startup assigns the same delegate instance to
        /// ServicePointManager.
        /// </summary>
        private static RemoteCertificateValidationCallback callbackInstance;

        static App()
        {
            // The suffix is _1 on XP and _2 otherwise, so the two system types use separate mutex
            // names.
            mutexName = "仅限一个程序实例运行" + (Melrenia.BRISAVO.Client.WPF.SysInfo.SysInfo.SysType == SystypeEnum.XP ? "_1" : "_2");
        }

        public App()
        {
            AppDomain currentDomain = AppDomain.CurrentDomain;
            // Subscribed in the constructor so it is active before OnStartup runs, and it covers
            // exceptions from every thread in the AppDomain, not only the UI thread.
            currentDomain.UnhandledException += new UnhandledExceptionEventHandler(this.OnUnhandledException);
        }

        private void LoadSkinResources()
        {
            // Clearing first replaces whatever App.xaml merged and keeps a repeated call from
            // stacking duplicate dictionaries.
            System.Windows.Application.Current.Resources.MergedDictionaries.Clear();

            // The XP branch loads two extra .NET 3.5 skin dictionaries and a fifth theme
            // dictionary. The non-XP branch loads six dictionaries in all.
            if (Melrenia.BRISAVO.Client.WPF.SysInfo.SysInfo.SysType == SystypeEnum.XP)
            {
                System.Windows.ResourceDictionary dict = System.Windows.Application.LoadComponent(new Uri("/商道通Lite版;component/MonitorListNumerationSkinXP.xaml", UriKind.Relative)) as System.Windows.ResourceDictionary;

                System.Windows.ResourceDictionary dict1 = System.Windows.Application.LoadComponent(new Uri("/商道通Lite版;component/MainMenusSkinXP.xaml", UriKind.Relative)) as System.Windows.ResourceDictionary;

                System.Windows.ResourceDictionary dictDotnet35 = System.Windows.Application.LoadComponent(new Uri("/商道通Lite版;component/MonitorListNumerationSkinForDotnet35.xaml", UriKind.Relative)) as System.Windows.ResourceDictionary;

                System.Windows.ResourceDictionary dict1Dotnet35 = System.Windows.Application.LoadComponent(new Uri("/商道通Lite版;component/MainMenusSkinForDotnet35.xaml", UriKind.Relative)) as System.Windows.ResourceDictionary;

                System.Windows.ResourceDictionary resourceTheme = System.Windows.Application.LoadComponent(new Uri("/商道通Lite版;component/Themes/XP/Colors.xaml", UriKind.Relative)) as System.Windows.ResourceDictionary;
                System.Windows.ResourceDictionary resourceTheme1 = System.Windows.Application.LoadComponent(new Uri("/商道通Lite版;component/Themes/XP/ControlTemplatesDark.xaml", UriKind.Relative)) as System.Windows.ResourceDictionary;
                System.Windows.ResourceDictionary resourceTheme2 = System.Windows.Application.LoadComponent(new Uri("/商道通Lite版;component/Themes/XP/ControlTemplatesLight.xaml", UriKind.Relative)) as System.Windows.ResourceDictionary;
                System.Windows.ResourceDictionary resourceTheme3 = System.Windows.Application.LoadComponent(new Uri("/商道通Lite版;component/Themes/XP/ShareResources.xaml", UriKind.Relative)) as System.Windows.ResourceDictionary;
                System.Windows.ResourceDictionary resourceTheme4 = System.Windows.Application.LoadComponent(new Uri("/商道通Lite版;component/Themes/XP/ShareResourcesDotnet35.xaml", UriKind.Relative)) as System.Windows.ResourceDictionary;

                Application.Current.Resources.MergedDictionaries.Add(dict);
                Application.Current.Resources.MergedDictionaries.Add(dict1);
                Application.Current.Resources.MergedDictionaries.Add(dictDotnet35);
                Application.Current.Resources.MergedDictionaries.Add(dict1Dotnet35);

               
                // Theme dictionaries are merged after the skin dictionaries. On a duplicate key
                // the later merged dictionary wins, so changing this order can change which styles
                // apply.
                Application.Current.Resources.MergedDictionaries.Add(resourceTheme);
                Application.Current.Resources.MergedDictionaries.Add(resourceTheme1);
                Application.Current.Resources.MergedDictionaries.Add(resourceTheme2);
                Application.Current.Resources.MergedDictionaries.Add(resourceTheme3);
                Application.Current.Resources.MergedDictionaries.Add(resourceTheme4);
            }
            else
            {
                // Same pattern as the XP branch but with the VISTA theme folder and no .NET 3.5
                // extras.
                System.Windows.ResourceDictionary dict = System.Windows.Application.LoadComponent(new Uri("/商道通Lite版;component/MonitorListNumerationSkin.xaml", UriKind.Relative)) as System.Windows.ResourceDictionary;

                System.Windows.ResourceDictionary dict1 = System.Windows.Application.LoadComponent(new Uri("/商道通Lite版;component/MainMenusSkin.xaml", UriKind.Relative)) as System.Windows.ResourceDictionary;

                System.Windows.ResourceDictionary resourceTheme = System.Windows.Application.LoadComponent(new Uri("/商道通Lite版;component/Themes/VISTA/Colors.xaml", UriKind.Relative)) as System.Windows.ResourceDictionary;
                System.Windows.ResourceDictionary resourceTheme1 = System.Windows.Application.LoadComponent(new Uri("/商道通Lite版;component/Themes/VISTA/ControlTemplatesDark.xaml", UriKind.Relative)) as System.Windows.ResourceDictionary;
                System.Windows.ResourceDictionary resourceTheme2 = System.Windows.Application.LoadComponent(new Uri("/商道通Lite版;component/Themes/VISTA/ControlTemplatesLight.xaml", UriKind.Relative)) as System.Windows.ResourceDictionary;
                System.Windows.ResourceDictionary resourceTheme3 = System.Windows.Application.LoadComponent(new Uri("/商道通Lite版;component/Themes/VISTA/ShareResources.xaml", UriKind.Relative)) as System.Windows.ResourceDictionary;

                Application.Current.Resources.MergedDictionaries.Add(dict);
                Application.Current.Resources.MergedDictionaries.Add(dict1);
                Application.Current.Resources.MergedDictionaries.Add(resourceTheme);
                Application.Current.Resources.MergedDictionaries.Add(resourceTheme1);
                Application.Current.Resources.MergedDictionaries.Add(resourceTheme2);
                Application.Current.Resources.MergedDictionaries.Add(resourceTheme3);
            }
        }

        protected override void OnStartup(System.Windows.StartupEventArgs e)
        {
            try
            {
                // Opening an HKLM key for writing can fail without elevation, and OpenSubKey
                // returns null when the key is missing. Either failure is swallowed by the empty
                // catch and startup continues.
                RegistryKey localKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer", true);
                localKey.SetValue(Melrenia.BRISAVO.Client.WPF.SysInfo.SysInfo.ProductName, 9999, RegistryValueKind.DWord);
            }
            catch
            { }

            // Resources must be merged before the login dialog is created so its resource lookups
            // resolve.
            LoadSkinResources();

            if (callbackInstance == null)
            {
                callbackInstance = new System.Net.Security.RemoteCertificateValidationCallback(ValidateServerCertificate);
            }
            // The callback is process-wide. It affects every later HTTPS call made through
            // ServicePointManager, not just this class.
            System.Net.ServicePointManager.ServerCertificateValidationCallback = callbackInstance;
            
            
            // Without explicit shutdown, closing the login dialog as the only window would end the
            // application before the bootstrapper opens the main window.
            System.Windows.Application.Current.ShutdownMode = ShutdownMode.OnExplicitShutdown;
            // A background thread does not keep the process alive, so the update check cannot
            // block exit.
            Thread versionCheckThread = new Thread(CheckForUpdates);

            versionCheckThread.IsBackground = true;
            versionCheckThread.Start();

            // Stays null for a second instance and when an exception is thrown below. Both cases
            // end in Shutdown(1).
            bool? showLogin = null;
            try
            {
                //判断程序是不是多开
                bool createdNew;
                // createdNew is true only when no other handle with this name exists.
                instanceMutex = new Mutex(false, mutexName, out createdNew);
                if (createdNew)
                {
                    // Any launch argument means the session data arrives on the command line, so
                    // the login dialog is skipped.
                    if (e.Args.Count() > 0)
                    {
                        showLogin = true;
                    }
                    else
                    {

                        BaiduAuthInfoBusiness baiduAuthInfoBusiness = new BaiduAuthInfoBusiness();
                        List<Melrenia.BRISAVO.Client.DataModels.BaiduAuthInfo> baiduAuthInfos = baiduAuthInfoBusiness.GetBaiduAuthInfo();

                        // Stored auth entries also skip the dialog and go straight on with
                        // showLogin true.
                        if (baiduAuthInfos.Count > 0)
                        {
                            showLogin = true;
                        }
                        else
                        {
                            ClientLogin clientLogin = new ClientLogin(true);
                            // ShowDialog returns true, false or null, and only true lets startup
                            // continue.
                            showLogin = clientLogin.ShowDialog();
                        }
                    }
                }
                else// 程序多开,主窗口激活
                {
                    if (Melrenia.BRISAVO.Client.WPF.SysInfo.SysInfo.SysType == SystypeEnum.XP)
                    {
                        // Arguments that lack the QQ token make the running window activate with
                        // the finish message. Otherwise the tick parameters are parsed and
                        // forwarded.
                        if (e.Args.Count() > 0 && !e.Args.Contains("QQ"))
                        {
                            QQFormPosition.ActivateWindow("finish");
                        }
                        else
                        {
                            string TickEnum = string.Empty; ;
                            string TickId = string.Empty ;

                            // Each argument is tested against both prefixes, and a later match
                            // overwrites an earlier one. Prefixes that never match leave the
                            // values as empty strings.
                            foreach (string str in e.Args)
                            {
                                if (str.StartsWith("/TickEnum"))
                                {
                                    TickEnum = str.Replace("/TickEnum:\"", "");
                                }
                                if (str.StartsWith("/TickId"))
                                {
                                    TickId = str.Replace("/TickId:\"", "");
                                }

                            }

                            SdtQuickModel sm = new SdtQuickModel();
                            sm.TickId = TickId;
                            sm.TickEnum = TickEnum;

                            // The model is saved before the message is sent, so the data is in
                            // place by the time the running instance handles that message.
                            SdtQuickTickParams.SaveTickModel(sm);
                            QQFormPosition.SendMessage("loginWindowActive", 0x0112, 0x9999, 0x0584);
                        }
                    }
                    else
                    {
                        // On non-XP systems a second instance only asks the running one to
                        // activate and passes none of its arguments along.
                        QQFormPosition.ActivateWindow("loginWindowActive");                                                       
                    }   
                }             
            }
            catch (Exception ex)
            {
                // After logging, showLogin is still null or holds its last value, and the check
                // below decides between shutdown and continuing.
                MelreniaLogger.Log_Error(this, ex.ToString());
            }

            if (showLogin == null || !showLogin.Value)
            {                
                Shutdown(1);
            }
            else
            {

                // Launch arguments are read by position: 0 session id, 1 user id (must parse as a
                // Guid), 2 user name, 3 role, 4 token, 5 to 7 login details with 6 and 7 parsed as
                // bools, 8 display name. With fewer than nine arguments or a bad Guid or bool the
                // error is logged and the application shuts down with exit code 1.
                try
                {
                // With no arguments, reached through the dialog or stored auth info, UserInfo is
                // not filled here.
                if (e.Args.Count() != 0)
                {
                    UserInfo.Instance.Sem_Id = e.Args[0];
                    UserInfo.Instance.UserID = new Guid(e.Args[1]);
                    UserInfo.Instance.UserName = e.Args[2];
                    UserInfo.Instance.RoleID = e.Args[3];
                    UserInfo.Instance.TokenID = e.Args[4];
                    UserInfo.Instance.DorraliaName = e.Args[8];

                    // The token is also handed to the service reference layer, which passes it on
                    // later service calls.
                    BRISAVOReferences.TokenId = e.Args[4];
                    bool? canSpare = null;
                    // Index 9 is optional. When it is missing or fails to parse, canSpare stays
                    // null instead of aborting startup.
                    if (e.Args.Count() > 9)
                    {
                        try
                        {
                            canSpare = bool.Parse(e.Args[9]);
                        }
                        catch
                        {

                        }
                    }                   
                    // bool.Parse accepts only True or False, ignoring case. Anything else throws,
                    // and the outer catch then shuts the app down.
                    UserInfo.Instance.CurrentUser = new UserInfoIOFile.LoginUserInfos(e.Args[2], e.Args[5], bool.Parse(e.Args[6]), bool.Parse(e.Args[7]), canSpare);

                    // Indices 10 and 11 are optional, and a missing one throws an exception that
                    // the empty catch swallows. With 11 arguments, Company_id is set and
                    // Vanity_name keeps its previous value.
                    try
                    {
                        UserInfo.Instance.Company_id = e.Args[10];
                        UserInfo.Instance.Vanity_name = e.Args[11];
                    }
                    catch
                    {

                    }

                    //如果登录账户直接从SdtQuick进入的话则直接进入SdtQuick
                    if (e.Args.Contains("SdtQuick"))
                    {
                        ifSdtQuickTick = true;
                    }
                }
                }
                catch (Exception ex)
                {
                    // Returning right after Shutdown(1) keeps the bootstrapper from running with
                    // half-filled user data.
                    MelreniaLogger.Log_Error(this, ex.ToString());
                    Shutdown(1);
                    return;
                }
                BRISAVOBootstrapper bootstrapper = new BRISAVOBootstrapper();
                // The bootstrapper receives the raw argument array as well as the values already
                // copied into UserInfo.
                bootstrapper.@args = e.Args;
                bootstrapper.IfSdtQuickTick = ifSdtQuickTick;
                bootstrapper.Run();
            }
        }

        /// <summary>
        /// Opens the named mutex again and closes the newly created object only when createNew
        /// reports that no handle with that name existed at that moment.
        /// </summary>
        protected override void OnExit(ExitEventArgs e)
        {
            bool createNew;
            instanceMutex = new Mutex(false, mutexName, out createNew);
            if (createNew)
            {
                instanceMutex.Close();
            }
        }

        private void CheckForUpdates()
        {
            // Runs on the background thread started in OnStartup and passes false to the update
            // check.
            VersionInfo.CheckUpdate(false);
        }

        private void OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            if (Application.Current != null)
            {
                // Invoke runs the handling on the UI thread, so the custom MessageBox can create
                // its window there.
                Application.Current.Dispatcher.Invoke(new Action(delegate
               {
                   try
                   {
                       // Out-of-memory errors always show the restart message. So does any other
                       // exception, unless it is an InvalidOperationException whose message
                       // contains 账号, which is only logged.
                       if (e.Exception is OutOfMemoryException)
                       {
                           Common.Controls.MessageBox.Show("为了避免系统数据无法恢复，请重新启动商道通!", "商道通错误", MessageBoxButton.OK, MessageBoxImage.Question, Visibility.Visible,
                                                           "关键错误信息：" + e.Exception.Message + "错误详细：" + e.Exception.StackTrace.ToString());
                       }
                       else if (!(e.Exception is InvalidOperationException) || !e.Exception.Message.Contains("账号"))
                       {
                           Common.Controls.MessageBox.Show("为了避免系统数据无法恢复，请重新启动商道通!", "商道通错误", MessageBoxButton.OK, MessageBoxImage.Question, Visibility.Visible,
                                                           "关键错误信息：" + e.Exception.Message + "错误详细：" +
                                                           (e.Exception.StackTrace == null
                                                               ? ""
                                                               : e.Exception.StackTrace.ToString()));
                       }
                       // Logging runs for every exception, including the ones whose dialog is
                       // suppressed.
                       MelreniaLogger.Log_Error(this, e.Exception);
                   }
                   catch
                   {
                   }
                   // Set outside the try, so the dispatcher treats the exception as handled even
                   // when showing or logging it fails.
                   e.Handled = true;
               }));
            }
        }

        /// <summary>
        /// Accepts only requests made through WebRequest that report no SSL policy errors. Every
        /// other sender is rejected, whatever its certificate.
        /// </summary>
        private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            if (sender is System.Net.WebRequest)
            {
                return sslPolicyErrors == SslPolicyErrors.None;
            }
            return false;
        }

        private void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // ExceptionObject need not be an Exception. In that case it becomes null, the
                // ToString call below throws, and the empty catch ends the handler.
                Exception exception = e.ExceptionObject as Exception;

                System.Windows.MessageBox.Show("Unhandle error:" + exception.ToString());

                MelreniaLogger.Log_Error(this, exception);

                // The error report carries the logged-in user id, the client version and the App
                // error type, and is mailed together with the exception.
                Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.CommonError error = new Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.CommonError();

                error.ClientUserId = MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.UserID.ToString();
                error.ClientVersion = VersionInfo.Version;
                error.ErrorType = Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.ErrorTypeEnum.App;

                new Melrenia.BRISAVO.Client.WPF.Common.UserOperation.MailErrorOperator().MaiErrorOperate(error, exception);
            }
            catch { }
        }
    }
}
