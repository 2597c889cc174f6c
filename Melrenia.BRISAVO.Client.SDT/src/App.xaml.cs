/*
 * Runs the client as a single instance. Startup begins a background update check, loads the theme
 * dictionaries, starts a companion executable if none is running, and then uses a named mutex to
 * learn whether this process is the first copy. The first copy shows a login dialog. A later copy
 * passes its command-line arguments to the running instance as messages, and because its login
 * result stays false it then shuts down with exit code 1. After a successful login the token goes
 * to the service layer and the main window is built on the dispatcher. Unhandled exceptions are
 * shown to the user and logged.
 */
using System;
using System.Linq;
using System.Windows;
using System.Diagnostics;

using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Services;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using MelreNia.BRISAVO.Client.Login;
using System.Threading;
using System.Diagnostics.CodeAnalysis;
using Melrenia.BRISAVO.Client.SDT.Common;
using MessageBox = Melrenia.BRISAVO.Client.WPF.Common.Controls.MessageBox;

namespace Melrenia.BRISAVO.Client.SDT
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        public App()
           : base()
        {
            // The domain-level handler sees exceptions from any thread, including the update
            // thread. It only reports and logs them; it cannot keep the process running.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            // No App.xaml hooks the dispatcher's handler, so it is hooked here.
            DispatcherUnhandledException += Application_DispatcherUnhandledException;
        }

        /// <summary>
        /// Clears every merged dictionary, including any from App.xaml, and adds five in a fixed
        /// order. For a key defined in more than one dictionary, WPF uses the one added last, so
        /// Generic.xaml wins over the theme files.
        /// </summary>
        private void LoadThemes()
        {
            Application.Current.Resources.MergedDictionaries.Clear();

           //样式加载顺序不要更改
            ResourceDictionary resourceTheme = (ResourceDictionary)Application.LoadComponent(
                         new Uri("/" + "Melrenia.BRISAVO.Client.WPF.Resource;" + "component/" + "Themes/SDT/SDTMetroDictionary.xaml", UriKind.Relative));

            ResourceDictionary resourceTheme1 = (ResourceDictionary)Application.LoadComponent(
                 new Uri("/" + "Melrenia.BRISAVO.Client.WPF.Resource;" + "component/" + "Themes/SDT/GrayGreenUserCenterTheme.xaml", UriKind.Relative));

            ResourceDictionary resourceTheme2 = (ResourceDictionary)Application.LoadComponent(
                 new Uri("/" + "Melrenia.BRISAVO.Client.WPF.Resource;" + "component/" + "Themes/SDT/OperationActionDictionary.xaml", UriKind.Relative));

            ResourceDictionary resourceCommon = (ResourceDictionary)Application.LoadComponent(
                        new Uri("/" + "Melrenia.BRISAVO.Client.WPF.Resource;" + "component/" + "Themes/JSS/GrayGreenCommonResource.xaml", UriKind.Relative));

            ResourceDictionary resourceCommon1 = (ResourceDictionary)Application.LoadComponent(
                        new Uri("/" + "Melrenia.BRISAVO.Client.WPF;" + "component/" + "Themes/Generic.xaml", UriKind.Relative));

            Application.Current.Resources.MergedDictionaries.Add(resourceTheme);

            Application.Current.Resources.MergedDictionaries.Add(resourceTheme1);

            Application.Current.Resources.MergedDictionaries.Add(resourceTheme2);

            Application.Current.Resources.MergedDictionaries.Add(resourceCommon);
            
            Application.Current.Resources.MergedDictionaries.Add(resourceCommon1);
        }

        /// <summary>
        /// Shared by OnStartup and OnExit, which open the mutex by the same name.
        /// </summary>
        private static string mutexName = "MAINSDTMTX";
        private System.Threading.Mutex mtx;

        /// <summary>
        /// Static flag set only in a process that handed its work to an already running instance;
        /// OnExit reads it to skip disposing the services.
        /// </summary>
        private static bool isCallOther = false;
        protected override void OnStartup(StartupEventArgs e)
        {

            // As a background thread, the update check neither delays startup nor keeps the
            // process alive after shutdown.
            Thread thread = new Thread(CheckUpdate) { IsBackground = true };
            thread.Start();

            LoadThemes();

            // The login dialog is the only window at first. Under the default OnLastWindowClose
            // mode, closing it would end the application before the main window exists, so from
            // here on the app ends only on an explicit Shutdown call.
            Application.Current.ShutdownMode = ShutdownMode.OnExplicitShutdown;
            try
            {
                // Any exception from finding or starting the companion executable is swallowed so
                // that startup continues.
                if (!ProcessOperation.FindProcess("商道通消息管理器.exe"))
                    ProcessOperation.StartProcess(AppDomain.CurrentDomain.BaseDirectory + "商道通消息管理器.exe", "", "商道通消息管理器.exe");
            }
            catch
            { }

            // Starts as false so that the branch for a second instance, which never shows the
            // login dialog, ends in Shutdown(1).
            bool? logined = false;
            bool createdNew;
            // createdNew is true only when this process created the named mutex, that is, when it is the
            // first copy. The field keeps the mutex referenced for the app's lifetime.
            mtx = new Mutex(false, mutexName, out createdNew);
            if (createdNew)
            {
                //启动登录窗口
                ClientLogin loginWindow = new MelreNia.BRISAVO.Client.Login.ClientLogin(true);
                logined = loginWindow.ShowDialog();
            }
            else
            {
                isCallOther = true;
                //调用其他实例
                QQFormPosition.SendMessage("看道商道通软件  v" + VersionInfo.Version, 274, 61728, 1212);
                if (e.Args != null && e.Args.Length == 1)
                    QQFormPosition.SendMessage("看道商道通软件  v" + VersionInfo.Version, 274, Convert.ToInt32(e.Args[0]), 1312);  //WM_SYSCOMMAND
                else if (e.Args != null && e.Args.Length == 2 && e.Args[0] == "15")
                {
                    //协议信息保存
                    try
                    {
                        Melrenia.BRISAVO.Client.SDT.Common.RalneRioUrl.SaveRalneRioUrl(e.Args[1]);
                        QQFormPosition.SendMessage("看道商道通软件  v" + VersionInfo.Version, 274, Convert.ToInt32(e.Args[0]), 1412);
                    }
                    catch
                    {
                        QQFormPosition.SendMessage("看道商道通软件  v" + VersionInfo.Version, 274, Convert.ToInt32(e.Args[0]), 1312);
                    }
                }
               

            }
            // ShowDialog returns bool?. Both false and null lead to exit code 1, so only an
            // explicit true continues.
            if (logined == false || !logined.HasValue)
            {
                Shutdown(1);
                return;
            }
            // The token is copied before the main window is created, so the service references
            // have it from the first call.
            Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOReferences.TokenId = MelreNia.BRISAVO.Client.Login.Common.ClientUserInfo.TokenID;
            // BeginInvoke queues the window creation, so it runs on the dispatcher after OnStartup
            // has returned.
            System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(
                    new Action(() =>
                        {
                            // The argument count selects the constructor: two or more pass the
                            // first two, exactly one passes it alone, and none uses the default.
                            // For example, args {"5"} gives MainWindow("5").
                            if (e.Args != null && e.Args.Length >= 2)
                            {
                                Application.Current.MainWindow = new MainWindow(e.Args[0], e.Args[1]);
                            }
                            else if (e.Args != null && e.Args.Length > 0)
                            {
                                Application.Current.MainWindow = new MainWindow(e.Args[0]);
                            }
                            else
                            {
                                Application.Current.MainWindow = new MainWindow();
                            }

                            // Because the mode is OnExplicitShutdown, closing this window does not
                            // by itself end the process.
                            Application.Current.MainWindow.Show();
                        }));
        }

        /// <summary>
        /// 检测更新
        /// </summary>
        private void CheckUpdate()
        {
            VersionInfo.CheckUpdate(false);
        }

        protected override void OnExit(ExitEventArgs e)
        {


            bool createdNew;
            // In the first instance the startup mutex is still referenced, so opening the name
            // again gives createdNew false, and the handle just obtained is closed.
            mtx = new Mutex(false, mutexName, out createdNew);
            if (!createdNew)
                mtx.Close();  //程序退出时关闭锁监听

            // Services are disposed only by the instance that did its own login, not by one that
            // passed its work to another.
            if (isCallOther == false)
                SEMServicesOperation.Dispose();
        }

        /// <summary>
        /// WPF UI objects need a single-threaded apartment. Run starts the dispatcher loop and
        /// returns only after Shutdown.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            App app = new Melrenia.BRISAVO.Client.SDT.App();
            app.Run();

        }

        /// <summary>
        /// Marshals the reporting onto the application dispatcher. It sets Handled to true on every
        /// path, so the app keeps running. Failures while showing or logging are swallowed, and the
        /// undo-unit case returns early without a message or a log entry.
        /// </summary>
        private void Application_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(
            ((Action)delegate()
            {
                try
                {
                    if (e.Exception is OutOfMemoryException)  //内存溢出异常
                        MessageBox.Show("您机器的内存不足！无法完成所需操作！", "内存错误", MessageBoxButton.OK, MessageBoxImage.Question, Visibility.Visible, "异常消息:" + e.Exception.Message + "\r\n异常堆栈：" + e.Exception.StackTrace.ToString());
                    else
                    {
                        // The match is on the message text, so it applies only when the
                        // framework's message contains this exact phrase.
                        if (e.Exception is InvalidOperationException && e.Exception.Message.Contains("无法关闭撤消单元"))
                        {
                            e.Handled = true;
                            return;
                        }
                        MessageBox.Show("系统出现无法预知的错误！如果频繁出现此类错误，请重新登录！", "系统错误", MessageBoxButton.OK, MessageBoxImage.Question, Visibility.Visible, "异常消息:" + e.Exception.Message + "\r\n异常堆栈：" + e.Exception.StackTrace.ToString());
                    }
                    MelreniaLogger.Log_Error(this, e.Exception);
                }
                catch { }
                e.Handled = true;
            }));
        }

        /// <summary>
        /// Shows the error and logs it. The empty catch ensures that nothing thrown while reporting
        /// escapes from the handler.
        /// </summary>
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                var exception = e.ExceptionObject as Exception;
                MessageBox.Show("系统出现无法恢复的错误,即将关闭！具体原因如下：" + exception.ToString());
                MelreniaLogger.Log_Error(this, exception);

            }
            catch { }
        }


    }
}
