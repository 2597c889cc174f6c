/*
 * Starts the desktop client and lets only one copy per edition run its main window, using a named
 * mutex. The first copy loads the theme dictionaries, starts a background update check and shows
 * the login dialog unless credentials come on the command line. It then fills UserInfo, loads
 * authorisation data and clients, may start the keyword-lock service, backs up the local database,
 * runs the bootstrapper and opens a WCF host. A second copy instead brings the running window
 * forward, or stores quick-tick parameters for it, and then exits. OnExit and the two
 * unhandled-exception handlers close down and report on the state set up here.
 */
namespace Melrenia.BRISAVO.Client.WPF
{
    using Melrenia.BRISAVO.Client.DataModels;
    using Melrenia.BRISAVO.Client.WPF.Business;
    using Melrenia.BRISAVO.Client.WPF.Common;
    using Melrenia.BRISAVO.Client.WPF.Common.Controls;
    using Melrenia.BRISAVO.Client.WPF.Common.Services;
    using Melrenia.BRISAVO.Client.WPF.Common.Serialize;
    using Melrenia.BRISAVO.Client.WPF.Common.UserInfoIOFile;
    using Melrenia.BRISAVO.Client.WPF.Common.UserOperation;
    using Melrenia.BRISAVO.Client.WPF.KeywordLock.Common;
    using Melrenia.BRISAVO.Client.WPF.SysInfo;
    using System;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Security;
    using System.Security.Cryptography.X509Certificates;
    using System.ServiceModel;
    using System.Threading;
    using System.Windows;
    using System.Windows.Resources;
    using System.Windows.Threading;
    using MessageBox = Melrenia.BRISAVO.Client.WPF.Common.Controls.MessageBox;

    public partial class App : Application
    {
        /// <summary>
        /// Set once by the static constructor from the system type and read when OnStartup creates
        /// the mutex.
        /// </summary>
        private static string mutexName;

        /// <summary>
        /// Kept in a field so the named mutex handle stays open until OnExit closes it; while it is
        /// open, later copies get createdNew false.
        /// </summary>
        private Mutex mtx;
        /// <summary>
        /// True only in the copy that created the mutex; OnExit uses it to decide who releases
        /// shared resources.
        /// </summary>
        private bool mtxCreatedNew;
        /// <summary>
        /// Null until Open succeeds in OnStartup; OnExit closes it only when it is open.
        /// </summary>
        private ServiceHost host;
        private static RemoteCertificateValidationCallback certificateValidationCallback;
        /// <summary>
        /// Set when the arguments contain the exact "SDTToJSQuickTick" entry, then passed on to the
        /// bootstrapper.
        /// </summary>
        private bool IfSdtQuickTick;

        /// <summary>
        /// HYB gets its own mutex name, so one HYB copy and one copy of another edition can run
        /// side by side, each limited to a single instance.
        /// </summary>
        static App()
        {
            mutexName = "SEMAPIMTX";
            if (SysInfo.SysInfo.SysType == SystypeEnum.SDT)
                mutexName = "SEMAPIMTX";
            else if (SysInfo.SysInfo.SysType == SystypeEnum.HYB)
                mutexName = "HYBAPIMTX";
            else
                mutexName = "SEMAPIMTX";
        }

        public App()
        {
            // Registered in the constructor so it also covers failures on the background threads
            // that OnStartup starts later.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
        }

        /// <summary>
        /// Rebuilds the application's merged dictionaries for the current system type; a dictionary
        /// merged later overrides keys from earlier ones, so the common resources go first.
        /// </summary>
        private void LoadThemes()
        {
            // Cleared first so that loading the themes again does not stack duplicate
            // dictionaries.
            Current.Resources.MergedDictionaries.Clear();
            ResourceDictionary common = Application.LoadComponent(new Uri(@"/Melrenia.BRISAVO.Client.WPF.Resource;component/Themes/JSS/GrayGreenCommonResource.xaml", UriKind.Relative)) as ResourceDictionary;

            ResourceDictionary menu;
            ResourceDictionary accountpage;
            ResourceDictionary keywordlock;
            ResourceDictionary accessTheme = null;
            ResourceDictionary homepageTheme;
            ResourceDictionary accountpageop = null;
            ResourceDictionary accountoptimization = null;
            ResourceDictionary dataanysis = null;
            ResourceDictionary operationActionTheme;

            // SDT and HYB share a menu theme and an operation-action dictionary of their own and
            // skip the four extra dictionaries.
            if (SysInfo.SysInfo.SysType == SystypeEnum.SDT || SysInfo.SysInfo.SysType == SystypeEnum.HYB)
            {
                menu = Application.LoadComponent(new Uri(@"/Melrenia.BRISAVO.Client.WPF.Resource;component/Themes/JSS/SDTGrayGreenMenuTheme.xaml", UriKind.Relative)) as ResourceDictionary;
                accountpage = Application.LoadComponent(new Uri(@"/Melrenia.BRISAVO.Client.WPF.Resource;component/Themes/JSS/GrayGreenAccountPageTheme.xaml", UriKind.Relative)) as ResourceDictionary;
                keywordlock =Application.LoadComponent(new Uri(@"/Melrenia.BRISAVO.Client.WPF.Resource;component/Themes/JSS/GrayGreenKeywordLockTheme.xaml", UriKind.Relative)) as ResourceDictionary;
                homepageTheme = Application.LoadComponent(new Uri(@"/Melrenia.BRISAVO.Client.WPF.Resource;component/Themes/JSS/GrayGreenHomePageTheme.xaml", UriKind.Relative)) as ResourceDictionary;
                operationActionTheme = Application.LoadComponent(new Uri(@"/Melrenia.BRISAVO.Client.WPF.Resource;component/Themes/SDT/OperationActionDictionary.xaml", UriKind.Relative)) as ResourceDictionary;
            }
            else
            {
                menu = Application.LoadComponent(new Uri(@"/Melrenia.BRISAVO.Client.WPF.Resource;component/Themes/JSS/GrayGreenMenuTheme.xaml", UriKind.Relative)) as ResourceDictionary;
                accountpage = Application.LoadComponent(new Uri(@"/Melrenia.BRISAVO.Client.WPF.Resource;component/Themes/JSS/GrayGreenAccountPageTheme.xaml", UriKind.Relative)) as ResourceDictionary;
                keywordlock = Application.LoadComponent(new Uri(@"/Melrenia.BRISAVO.Client.WPF.Resource;component/Themes/JSS/GrayGreenKeywordLockTheme.xaml", UriKind.Relative)) as ResourceDictionary;
                accessTheme = Application.LoadComponent(new Uri(@"/Melrenia.BRISAVO.Client.WPF.Resource;component/Themes/JSS/GrayGreenPhysicalTheme.xaml", UriKind.Relative)) as ResourceDictionary;
                homepageTheme = Application.LoadComponent(new Uri(@"/Melrenia.BRISAVO.Client.WPF.Resource;component/Themes/JSS/GrayGreenHomePageTheme.xaml", UriKind.Relative)) as ResourceDictionary;
                accountpageop = Application.LoadComponent(new Uri(@"/Melrenia.BRISAVO.Client.WPF.Resource;component/Themes/JSS/GrayGreenUserCenterTheme.xaml", UriKind.Relative)) as ResourceDictionary;
                accountoptimization = Application.LoadComponent(new Uri(@"/Melrenia.BRISAVO.Client.WPF.Resource;component/Themes/JSS/GrayGreenAccountOptimizationTheme.xaml", UriKind.Relative)) as ResourceDictionary;
                dataanysis = Application.LoadComponent(new Uri(@"/Melrenia.BRISAVO.Client.WPF.Resource;component/Themes/JSS/GrayGreenDataAnalysisTheme.xaml", UriKind.Relative)) as ResourceDictionary;
                operationActionTheme = Application.LoadComponent(new Uri(@"/Melrenia.BRISAVO.Client.WPF.Resource;component/Themes/JSS/OperationActionDictionary.xaml", UriKind.Relative)) as ResourceDictionary;
            }

            Current.Resources.MergedDictionaries.Add(common);
            Current.Resources.MergedDictionaries.Add(menu);
            Current.Resources.MergedDictionaries.Add(accountpage);
            Current.Resources.MergedDictionaries.Add(keywordlock);
          
            Current.Resources.MergedDictionaries.Add(homepageTheme);
            
            Current.Resources.MergedDictionaries.Add(operationActionTheme);

            // The four extra dictionaries are loaded for every type other than SDT and HYB, but
            // they are merged only for JSS.
            if (SysInfo.SysInfo.SysType == SystypeEnum.JSS)
            {
                Current.Resources.MergedDictionaries.Add(accessTheme);
                Current.Resources.MergedDictionaries.Add(accountpageop);
                Current.Resources.MergedDictionaries.Add(accountoptimization);
                Current.Resources.MergedDictionaries.Add(dataanysis);
            }
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            this.LoadThemes();
            // Accepts a server certificate only for WebRequest-based connections with no SSL
            // policy errors; every other sender is rejected.
            ServicePointManager.ServerCertificateValidationCallback = ((MySender, MyCertificate, MyChain, MyErrors) =>
            {
                if (MySender is WebRequest) return MyErrors == SslPolicyErrors.None;
                return false;
            }
                );
            // Without this, closing the login dialog, the first window, would end the application
            // before the shell opens; the app now ends only through explicit Shutdown calls.
            Current.ShutdownMode = ShutdownMode.OnExplicitShutdown;

            //自动更新
            CheckVersionInfo();
            // Marked as a background thread so a slow update check cannot keep the process alive
            // after shutdown.
            Thread thread = new Thread(CheckUpdate)
            {
                IsBackground = true,
            };
            thread.Start();
            try
            {
                // For SDT, the message manager executable is started from the base directory if it
                // is not running; any failure is ignored and startup goes on.
                if (SysInfo.SysInfo.SysType == SystypeEnum.SDT )
                {
                    if (!ProcessOperation.FindProcess("新竞价大师消息管理器.exe"))
                    {
                        ProcessOperation.StartProcess(AppDomain.CurrentDomain.BaseDirectory + "新竞价大师消息管理器.exe", "", "新竞价大师消息管理器.exe");
                    }
                }
            }
            catch
            {
            }

            bool? dialogResult = false;

            try
            {
                bool createdNew = false;
                // The mutex is not owned, only opened; createdNew alone tells whether this process
                // is the first copy for this name.
                mtx = new Mutex(false, mutexName, out createdNew);
                mtxCreatedNew = createdNew;

                if (createdNew)
                {
                    // When arguments are present, login is skipped because the credentials come on
                    // the command line.
                    if (e.Args.Count() > 0)
                        dialogResult = true;
                    else
                    {
                        MelreNia.BRISAVO.Client.Login.ClientLogin winLogin = new MelreNia.BRISAVO.Client.Login.ClientLogin(true);
                        dialogResult = winLogin.ShowDialog();
                    }

                }
                //已经运行了一个主界面并准备弹出来
                else
                {
                    if (SysInfo.SysInfo.SysType == SystypeEnum.SDT)
                    {
                        // SDT arguments without the quick-tick marker only activate the running
                        // window; otherwise the tick parameters are taken from prefixed arguments.
                        if (e.Args.Count() > 0 && !e.Args.Contains("SDTToJSQuickTick"))
                        {
                            QQFormPosition.ActivateWindow("商道通 · 新竞价大师");
                        }
                        else
                        {
                            string tickEnum = "";
                            string tickId = "";
                            foreach (var item in e.Args)
                            {
                                if (item.StartsWith("SDTToJSQuickTickEnum:"))
                                {
                                    // For example, "SDTToJSQuickTickEnum:3" gives tickEnum "3"; a
                                    // missing prefix leaves the value empty.
                                    tickEnum = item.Replace("SDTToJSQuickTickEnum:", "");
                                }
                                if (item.StartsWith("SDTToJSQuickTickId:"))
                                {
                                    tickId = item.Replace("SDTToJSQuickTickId:", "");
                                }
                            }

                            // The model is saved before the window message is sent, so it is
                            // stored by the time the running copy is notified.
                            SdtQuickTickParams.SaveTickModel(new SdtQuickModel() { TickId = tickId, TickEnum = tickEnum });

                            QQFormPosition.SendMessage("商道通 · 新竞价大师", 274, 39321, 1412);
                        }
                    }
                    else if (SysInfo.SysInfo.SysType == SystypeEnum.HYB)
                    {
                        QQFormPosition.ActivateWindow("商道通 · 新竞价大师 - 行业版");
                    }
                    else
                    {
                        QQFormPosition.ActivateWindow("SEM搜索营销精算师");
                    }
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, ex.ToString());
            }

            // The lifted ! keeps null as null: true goes on, while false (a cancelled login or a
            // second copy) and null both end with exit code 1.
            if (!dialogResult ?? true)
            {
                ///退出程序
                Shutdown(1);
                return;
            }

            // Argument layout: 0 sem id, 1 user GUID, 2 user name, 3 role, 4 token, 5 password, 6
            // and 7 booleans, 8 DorraliaName, optional 9 download flag ("null" or unparsable means
            // null), optional 10 company id and 11 vanity name. Fewer than 9 arguments, or a bad
            // GUID or boolean, is logged and ends the program with exit code 1.
            try
            {
            if (e.Args.Count() != 0)
            {
                UserInfo.Instance.Sem_Id = e.Args[0];
                UserInfo.Instance.UserID = new Guid(e.Args[1]);
                UserInfo.Instance.UserName = e.Args[2];
                UserInfo.Instance.RoleID = e.Args[3];
                UserInfo.Instance.TokenID = e.Args[4];
                UserInfo.Instance.DorraliaName = e.Args[8];
                // The token is also set on the service references so WCF calls made from here on
                // carry it.
                Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOReferences.TokenId = e.Args[4];
                bool? downlaod;
                downlaod = null;
                // The flag stays null when argument 9 is missing, is "null" or fails bool.Parse.
                if (e.Args.Count() > 9)
                {
                    if (e.Args[9] != "null")
                    {
                        try
                        {
                            downlaod = bool.Parse(e.Args[9]);
                        }
                        catch
                        {
                        }
                    }
                }

                UserInfo.Instance.CurrentUser = new LoginUserInfos(e.Args[2], e.Args[5], bool.Parse(e.Args[6]), bool.Parse(e.Args[7]), downlaod);

                //企业账户体系新增字段
                try
                {
                    // When arguments 10 or 11 are missing, the index error is swallowed and the
                    // company fields keep whatever values they had.
                    UserInfo.Instance.Company_id = e.Args[10];
                    UserInfo.Instance.Vanity_name = e.Args[11];
                }
                catch
                {
                }

                if (e.Args.Contains("SDTToJSQuickTick"))
                {
                    IfSdtQuickTick = true;
                }
            }
            else
            {
                // Without arguments, the user data comes from the static info filled by the login
                // dialog.
                UserInfo.Instance.Sem_Id = MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.Sem_Id;
                UserInfo.Instance.UserID = MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.UserID;
                UserInfo.Instance.UserName = MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.UserName;
                UserInfo.Instance.RoleID = MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.RoleID;
                UserInfo.Instance.TokenID = MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.TokenID;
                UserInfo.Instance.Company_id = MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.Company_id;
                UserInfo.Instance.Vanity_name = MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.Vanity_name;
                // Falls back to the user name when DorraliaName is empty.
                UserInfo.Instance.DorraliaName=string.IsNullOrEmpty(MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.DorraliaName)?MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.UserName:MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.DorraliaName;
                Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOReferences.TokenId = MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.TokenID;
                UserInfo.Instance.CurrentUser = new LoginUserInfos(MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.UserName,
                    MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.CurrentUser.UserPassword,
                    MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.CurrentUser.RmbPassword,
                    MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.CurrentUser.Automatic_login,
                    MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.CurrentUser.Quit_Alert);
            }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, ex.ToString());
                Shutdown(1);
                return;
            }


            // The Baidu tokens stored by the account authorisation, which the API header takes from
            // AuthHeaderInfo; then the user's clients, whom the fee notice
            // (ShellViewModel.CheckIfShowFee) and the account downloads ask about; without the
            // service the list stays empty.
            try
            {
                new BaiduAuthInfoBusiness().GetBaiduAuthInfo();
                UserInfo.Instance.LoadClients();
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, ex.ToString());
            }

            try
            {
                // The keyword-lock service starts only when the stored "IsRun" setting is exactly
                // "1"; a missing setting leaves it off.
                var setting = new LockKeywordBusiness().GetLockKeywordSetting("IsRun");
                if (setting != null && setting.SettingValue == "1")
                {
                    SEMServicesOperation.Instance.Start();
                }

                // The backup runs on a thread of its own, so startup does not wait for the copy.
                BackUpDateBase();
            }
            catch (EntityCommandExecutionException ex)
            {
                MessageBoxInDispatcher.Show("您的数据库可能已经损坏！请恢复数据库！\r\n" + ex.Message);
                Current.Shutdown();
            }

            ///启动bootstrapper
            try
            {
                // The bootstrapper receives the quick-tick flag and the raw arguments, so it can
                // act on the parameters passed from SDT.
                BRISAVOBootstrapper bootstrapper = new BRISAVOBootstrapper()
                {
                    IfSdtQuickTick = this.IfSdtQuickTick,
                    args = e.Args
                };
                bootstrapper.Run();
            }
            catch (Exception ex)
            {
                MessageBoxInDispatcher.Show("程序启动失败！\r\n" + ex.Message);
                Current.Shutdown();
            }

            // The ranking-lock engine hands the FengChao cookies over through this service
            // (IService.ValidateCookie, endpoint in App.config); opened on the UI thread, so its
            // calls run there.
            try
            {
                host = new ServiceHost(typeof(Service));
                host.Open();
            }
            catch (Exception ex)
            {
                // A failed Open is only logged; the client runs without the host, and OnExit's
                // state check skips closing it.
                MelreniaLogger.Log_Error(this, ex.ToString());
            }

        }

        /// <summary>
        /// 检测关键词锁线程
        /// </summary>
        private void LockKeywordThread()
        {

            LockKeywordSetting setting = new LockKeywordBusiness().GetLockKeywordSetting("IsRun");
            if (setting != null && setting.SettingValue == "1")
            {
                SEMServicesOperation.Instance.Start();
            }

            //锁定历史记录刷转化状态
            LockLogCleaner.Instance.Start();


        }

        /// <summary>
        /// Only the first copy, the one that created the mutex at start, closes it and releases the
        /// services.
        /// </summary>
        protected override void OnExit(ExitEventArgs e)
        {
            if (mtxCreatedNew)
            {
                mtx.Close();
                SEMServicesOperation.Dispose();
            }

            // A host whose Open failed is not in the Opened state, so it is not closed.
            if (host != null && host.State == CommunicationState.Opened)
            {
                host.Close();
            }

            try
            {
                // Failures while saving the display order are swallowed so they cannot interrupt
                // exit.
                KeywordLock.KeywordLockModuleService.SaveDisplayIndex();
            }
            catch
            {
            }
        }

        private void CheckUpdate()
        {
            VersionInfo.CheckUpdate(false);
        }

        /// <summary>
        /// Runs its handling through Dispatcher.Invoke on the UI thread, so the message boxes have
        /// a working UI thread and Handled is set before the handler returns.
        /// </summary>
        private void Application_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            Action action = () =>
            {
                try
                {
                    if (e.Exception is OutOfMemoryException)
                    {
                        MessageBox.Show("您机器的内存不足！无法完成所需操作！", "内存错误", MessageBoxButton.OK,
                                    MessageBoxImage.Question, Visibility.Visible,
                                    "异常消息:" + e.Exception.Message + "\r\n异常堆栈：" + e.Exception.StackTrace.ToString());
                    }
                    else if (e.Exception is InvalidOperationException && e.Exception.Message.Contains("无法关闭撤消单元"))//无法关闭撤消单元
                    {
                        //不提示用户
                    }
                    else
                    {
                        MessageBox.Show("系统出现无法预知的错误！如果频繁出现此类错误，请重新登录！", "系统错误", MessageBoxButton.OK,
                                 MessageBoxImage.Question, Visibility.Visible,
                                 "异常消息:" + e.Exception.Message + "\r\n异常堆栈：" + (e.Exception.StackTrace == null ? "" : e.Exception.StackTrace));
                    }
                    // Reached in every branch, including the silent one, so each caught exception
                    // is logged.
                    MelreniaLogger.Log_Error(this, e.Exception);
                }
                catch
                {
                }

                e.Handled = true;//BUG：如果处理了此异常，不再在全局的CurrentDomain_UnhandledException事件中处理，否则可能由于未知的线程异常导致软件无响应。
            };

            // With no Application instance the exception is only logged and Handled stays false.
            if (Current != null)
            {
                Dispatcher dispatcher = Current.Dispatcher;
                dispatcher.Invoke(action);
            }
            else
            {
                MelreniaLogger.Log_Error(this, e.Exception);
            }
        }

        /// <summary>
        /// Last-chance handler for any thread: shows the error, logs it and sends a crash report;
        /// any failure inside is swallowed so reporting cannot raise a second error.
        /// </summary>
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {

            try
            {
                //此事件一般不会被调用，CurrentDomain_UnhandledException是一个全局事件，用于处理系统无法预知的顶层事件，
                //发生后应用程序挂掉，没有任何可挽回的余地
                //BUG：如果在应用程序的Application_DispatcherUnhandledException事件中已经处理了此异常(e.Handled=true)，不再执行下面的代码

                Exception ex = e.ExceptionObject as Exception;
                // The standard WPF MessageBox is used here, not the custom one, since the app's
                // own controls may no longer be usable.
                System.Windows.MessageBox.Show("系统出现无法恢复的错误,即将关闭！具体原因如下：" + ex.ToString());
                MelreniaLogger.Log_Error(this, ex);

                // The crash report carries the login user's id, the client version and the Crash
                // error type, and is sent together with the exception.
                MailErrorOperator eoperator = new MailErrorOperator();
                Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.CommonError error = new Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.CommonError();
                error.ClientUserId = MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.UserID.ToString();
                error.ClientVersion = VersionInfo.Version;
                error.ErrorType = Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.ErrorTypeEnum.Crash;
                eoperator.MaiErrorOperate(error, ex);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Logs the start and starts the copy on a new thread; it is a foreground thread by
        /// default, so the process waits for the copy before exiting.
        /// </summary>
        private void BackUpDateBase()
        {
            MelreniaLogger.Log_Error(this, "开始备份数据库！");
            Thread thread = new Thread(RealBackUpDateBase);
            thread.Start();
        }

        private void RealBackUpDateBase()
        {
            try {
                string BaseDirectory = AppDomain.CurrentDomain.BaseDirectory;
                string fileName = BaseDirectory + "\\MelreNia_Client.MN";
                MelreniaLogger.Log_Error(this, BaseDirectory);
                // Only an existing database file is backed up; the old backup is deleted first,
                // and any error is logged with its message.
                if (File.Exists(fileName))
                {
                    string desFileName = BaseDirectory + "\\MelreNia_ClientBak.MN";
                    if (File.Exists(desFileName))
                    {
                        File.Delete(desFileName);
                    }
                    File.Copy(fileName, desFileName, true);
                }
            } catch (Exception ex) {
                MelreniaLogger.Log_Error(this, "备份数据库出错！" + ex.Message);
            }
        }

        /// <summary>
        /// Only warns when the version file check fails; startup goes on regardless.
        /// </summary>
        private void CheckVersionInfo()
        {
            if (Updater.GetLatestVisionInfo.CheckVersionFile() == false)
            {
                MessageBox.Show("您的软件版本信息丢失！建议您下载安装包进行修复，否则可能会影响后续的升级！");
            }
        }
    }
}
