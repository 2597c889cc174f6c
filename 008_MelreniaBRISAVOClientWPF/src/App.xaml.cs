/*
 * Boots the WPF client. Before any window appears it swaps in the resource dictionaries for the
 * build type, installs a process-wide server certificate check and starts an update check on a
 * background thread. It then uses a named mutex to decide whether this process is the first
 * instance. The first instance shows the login dialog, and only on success does it conditionally
 * start the SEM service, start the lock log cleaner and run the bootstrapper. A later instance
 * calls ActivateWindow with a title chosen by build type and exits with code 1. OnExit reads the
 * mutex flag saved at startup to decide whether to release the mutex, the form position state and
 * the SEM services.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using Melrenia.BRISAVO.Client.WPF.SysInfo;
using Melrenia.BRISAVO.Client.WPF.Common.Services;

namespace Melrenia.BRISAVO.Client.WPF
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        private static string mutexName;  //互斥信号量名称

        Melrenia.BRISAVO.Client.WPF.Common.Controls.QQFormPosition qform = new Melrenia.BRISAVO.Client.WPF.Common.Controls.QQFormPosition();

        /// <summary>
        /// Held in a field so the handle stays open for the app's lifetime; if it were only a
        /// local, the object could be collected and the name freed for another instance.
        /// </summary>
        private System.Threading.Mutex mutex;

        private bool mutexCreatedNew;

        /// <summary>
        /// Cached in a static so that every OnStartup call assigns the same delegate instance to
        /// ServicePointManager.
        /// </summary>
        private static System.Net.Security.RemoteCertificateValidationCallback _ServerCertificateValidationCallback;

        /// <summary>
        /// Runs before any App instance exists, so the mutex name is fixed by the build type before
        /// OnStartup uses it; SEM and other builds get different names and so do not block each
        /// other.
        /// </summary>
        static App()
        {
            mutexName = "Zenmerex SEMT Client";
            if (SysInfo.SysInfo.SysType == SystypeEnum.SEM)
            {
                mutexName = "SEMT Client";
            }
            else
            {
                mutexName = "EBM Traffic Client";
            }
        }

        public App()
        {
            // Subscribed in the constructor so exceptions from startup onward, including those on
            // the background update thread, reach the handler.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(UnhandledException);
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            // Runs first so the build-specific styles are in application resources before the
            // login window is constructed below.
            SelectRes();

            if (_ServerCertificateValidationCallback == null)
                _ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(
                    ValidateServerCertificate);
            // Replaces the global callback, so every HTTPS request made through the
            // ServicePointManager stack in this process is checked by ValidateServerCertificate.
            System.Net.ServicePointManager.ServerCertificateValidationCallback = _ServerCertificateValidationCallback;

            // With the default OnLastWindowClose, closing the login dialog would end the app
            // before the bootstrapper opens its main window; here the app ends only through an
            // explicit Shutdown call, as on a failed login.
            this.ShutdownMode = System.Windows.ShutdownMode.OnExplicitShutdown;
            // The update check runs on a background thread so startup does not wait for it, and
            // the thread cannot keep the process alive on exit.
            new System.Threading.Thread(new System.Threading.ThreadStart(() => Common.VersionInfo.CheckUpdate(false)))
            { IsBackground = true }.Start();
            LoginOnScreen login = new LoginOnScreen();
            bool? result = false;
            bool IsNew;
            // initiallyOwned is false, so nothing is acquired; IsNew alone tells whether this
            // process created the named mutex or another instance already has it open.
            mutex = new System.Threading.Mutex(false, mutexName, out IsNew);
            mutexCreatedNew = IsNew;
            if (IsNew)
            {
                qform.Clear();
                qform.ReadTest((int)login.Width, (int)login.Height);
                result = login.ShowDialog();
            }
            else
            {
                #region  SEND MESSAGE TO OTHER APPLiCATION
                // A later instance never shows the login dialog, so result stays false and the
                // check below shuts it down with code 1.
                if (SysInfo.SysInfo.SysType == SystypeEnum.SEM)
                {
                    Melrenia.BRISAVO.Client.WPF.Common.Controls.QQFormPosition.ActivateWindow("ESEM服务客户端正在运行");
                }
                else
                {
                    Melrenia.BRISAVO.Client.WPF.Common.Controls.QQFormPosition.ActivateWindow("EBM服务客户端正在运行");
                }
                #endregion
            }

            // ShowDialog returns bool?; any result other than true ends the app with exit code 1
            // before any services start.
            if (result == null || result == false)
            {
                this.Shutdown(1);
                return;
            }

            //根据Key判断是否启动
            Melrenia.BRISAVO.Client.DataModels.LockKeywordSetting setting =
                new Melrenia.BRISAVO.Client.WPF.Business.LockKeywordBusiness().GetLockKeywordSetting("SemLockboot");
            // The SEM service starts only when the SemLockboot setting exists and its value is 1;
            // a missing setting or any other value skips it.
            if (setting != null)
            {
                if (setting.SettingValue.Value == 1)
                    Melrenia.BRISAVO.Client.WPF.Common.Services.SEMServicesOperation.Instance.Start();
            }

            Melrenia.BRISAVO.Client.WPF.KeywordLock.Common.LockLogCleaner.Instance.Start();
            // Bootstrapping comes last, after login succeeded and the background services started.
            BRISAVOBootstrapper bootstrapper = new BRISAVOBootstrapper();
            bootstrapper.Run();
        }

        protected override void OnExit(ExitEventArgs e)
        {
            bool IsNew;
            // Cleanup runs only when startup created the named mutex fresh.
            IsNew = mutexCreatedNew;
            if (IsNew)
            {
                mutex.Close();
                qform.Clear();
                SEMServicesOperation.Dispose();
            }
        }

        private void SelectRes()
        {
            // Clearing first drops any dictionaries merged earlier, so only the ten chosen here
            // stay in effect.
            Application.Current.Resources.MergedDictionaries.Clear();
            ResourceDictionary controlStyle;
            ResourceDictionary dataGridStyle;
            ResourceDictionary busyIndicator;
            ResourceDictionary treeView;
            ResourceDictionary tableManager;
            ResourceDictionary common;
            ResourceDictionary controls;
            ResourceDictionary dataGridStartAccount;
            ResourceDictionary commonControls;
            ResourceDictionary commonEbM;
            // Both branches load the same ten file names, differing only in the ResourceSEM or
            // ResourceEbM folder, so a resource key must exist in both folders to resolve in
            // either build.
            if (SysInfo.SysInfo.SysType == SystypeEnum.SEM)
            {
                controlStyle = (ResourceDictionary)Application.LoadComponent(new Uri("/ESEM;component/ResourceSEM/ControlStyle.xaml", UriKind.Relative));
                dataGridStyle = (ResourceDictionary)Application.LoadComponent(new Uri("/ESEM;component/ResourceSEM/DataGridStyle.xaml", UriKind.Relative));
                busyIndicator = (ResourceDictionary)Application.LoadComponent(new Uri("/ESEM;component/ResourceSEM/BusyIndicator.xaml", UriKind.Relative));
                treeView = (ResourceDictionary)Application.LoadComponent(new Uri("/ESEM;component/ResourceSEM/TreeView.xaml", UriKind.Relative));
                tableManager = (ResourceDictionary)Application.LoadComponent(new Uri("/ESEM;component/ResourceSEM/TableManager.xaml", UriKind.Relative));
                common = (ResourceDictionary)Application.LoadComponent(new Uri("/ESEM;component/ResourceSEM/Common.xaml", UriKind.Relative));
                commonControls = (ResourceDictionary)Application.LoadComponent(new Uri("/ESEM;component/ResourceSEM/Common_Controls.xaml", UriKind.Relative));
                commonEbM= (ResourceDictionary)Application.LoadComponent(new Uri("/ESEM;component/ResourceSEM/CommonEbM.xaml", UriKind.Relative));
                controls = (ResourceDictionary)Application.LoadComponent(new Uri("/ESEM;component/ResourceSEM/Controls.xaml", UriKind.Relative));
                dataGridStartAccount = (ResourceDictionary)Application.LoadComponent(new Uri("/ESEM;component/ResourceSEM/DataGridStartAccount.xaml", UriKind.Relative));
            }
            else
            {
                controlStyle = (ResourceDictionary)Application.LoadComponent(new Uri("/ESEM;component/ResourceEbM/ControlStyle.xaml", UriKind.Relative));
                dataGridStyle = (ResourceDictionary)Application.LoadComponent(new Uri("/ESEM;component/ResourceEbM/DataGridStyle.xaml", UriKind.Relative));
                busyIndicator = (ResourceDictionary)Application.LoadComponent(new Uri("/ESEM;component/ResourceEbM/BusyIndicator.xaml", UriKind.Relative));
                treeView = (ResourceDictionary)Application.LoadComponent(new Uri("/ESEM;component/ResourceEbM/TreeView.xaml", UriKind.Relative));
                tableManager = (ResourceDictionary)Application.LoadComponent(new Uri("/ESEM;component/ResourceEbM/TableManager.xaml", UriKind.Relative));
                common = (ResourceDictionary)Application.LoadComponent(new Uri("/ESEM;component/ResourceEbM/Common.xaml", UriKind.Relative));
                commonControls = (ResourceDictionary)Application.LoadComponent(new Uri("/ESEM;component/ResourceEbM/Common_Controls.xaml", UriKind.Relative));
                commonEbM= (ResourceDictionary)Application.LoadComponent(new Uri("/ESEM;component/ResourceEbM/CommonEbM.xaml", UriKind.Relative));
                controls = (ResourceDictionary)Application.LoadComponent(new Uri("/ESEM;component/ResourceEbM/Controls.xaml", UriKind.Relative));
                dataGridStartAccount = (ResourceDictionary)Application.LoadComponent(new Uri("/ESEM;component/ResourceEbM/DataGridStartAccount.xaml", UriKind.Relative));
            }
            // Add order matters: for a key defined in more than one merged dictionary WPF uses the
            // one added last, so Controls.xaml overrides all others and ControlStyle.xaml yields
            // to all; DataGridStartAccount is added before Common_Controls, unlike the load order
            // above.
            Application.Current.Resources.MergedDictionaries.Add(controlStyle);
            Application.Current.Resources.MergedDictionaries.Add(dataGridStyle);
            Application.Current.Resources.MergedDictionaries.Add(busyIndicator);
            Application.Current.Resources.MergedDictionaries.Add(treeView);
            Application.Current.Resources.MergedDictionaries.Add(tableManager);
            Application.Current.Resources.MergedDictionaries.Add(common);
            Application.Current.Resources.MergedDictionaries.Add(dataGridStartAccount);
            Application.Current.Resources.MergedDictionaries.Add(commonControls);
            Application.Current.Resources.MergedDictionaries.Add(commonEbM);
            Application.Current.Resources.MergedDictionaries.Add(controls);
        }
        private void AzureDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {

            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                try
                {
                    if (e.Exception is OutOfMemoryException)
                    {
                        Melrenia.BRISAVO.Client.WPF.Common.Controls.MessageBox.Show("您的电脑内存太少，启动过程中发生错误，请关闭电脑中非必要的应用程序后重新启动客户端，若多次启动不成功，建议您卸载程序重新安装。"
                            , "提示", MessageBoxButton.OK, MessageBoxImage.Question, Visibility.Visible, "错误信息："+e.Exception.Message + "\r\n" + e.Exception.StackTrace.ToString());
                    }
                    else
                    {
                        Melrenia.BRISAVO.Client.WPF.Common.Controls.MessageBox.Show("软件启动过程中发生错误，请将错误报告给我们来帮助修正这个问题。"
                            , "提示", MessageBoxButton.OK, MessageBoxImage.Question, Visibility.Visible, "错误信息：" + e.Exception.Message + "\r\n" + e.Exception.StackTrace.ToString());
                    }
                    MelreniaLogger.Log_Error(this, e.Exception);
                }
                catch
                { }
                e.Handled = true;
            }));
        }

        /// <summary>
        /// Handles exceptions that no other handler caught, on any thread; the process still
        /// terminates after it returns.
        /// </summary>
        private void UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // ExceptionObject need not be an Exception; then ex is null, ex.ToString() throws,
                // and the empty catch swallows it, so nothing is shown or logged.
                Exception ex = e.ExceptionObject as Exception;
                MessageBox.Show("程序出现致命的错误：" + ex.ToString());
                MelreniaLogger.Log_Error(this, ex);
            }
            catch { }
        }

        /// <summary>
        /// Invoked by the .NET networking stack to judge server certificates once OnStartup has
        /// installed it on ServicePointManager.
        /// </summary>
        private static bool ValidateServerCertificate(object sender,
           System.Security.Cryptography.X509Certificates.X509Certificate cert,
           System.Security.Cryptography.X509Certificates.X509Chain chain,
           System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // For web requests, accept only a certificate that passed validation
            if (sender is System.Net.WebRequest) return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;

            // Any sender that is not a WebRequest is rejected, whatever sslPolicyErrors holds.
            return false;
        }
    }
}
