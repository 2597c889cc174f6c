/*
 * Starts the WPF client by showing a login splash on its own STA background thread with its own
 * dispatcher loop, while the Prism MEF bootstrapping is queued on the main application dispatcher.
 * Once base.Run has built the container, catalogs and shell, the splash is closed through its own
 * dispatcher and the Shell becomes the main window. The aggregate catalog gathers exports from the
 * client assembly and the feature module assemblies, and the FunctionCollections assembly is added
 * only when the system type is SAAS.
 */
using System;
using Microsoft.Practices.Prism.MefExtensions.Modularity;
using System.ComponentModel.Composition.Hosting;
using System.Reflection;
using Microsoft.Practices.Prism.Modularity;
using Melrenia.BRISAVO.Client.WPF.SysInfo;
using Microsoft.Practices.Prism.MefExtensions;
using System.Windows;
using System.Threading;
using System.Windows.Threading;
using Notification;

namespace Melrenia.BRISAVO.Client.WPF
{
    /// <summary>
    /// Esemt客户端应用程序入口
    /// </summary>
    public class BRISAVOBootstrapper : MefBootstrapper
    {
        /// <summary>
        /// Assigned on the splash thread and read on the main dispatcher, so Run checks it for null
        /// before closing it.
        /// </summary>
        LoginSplash waitSplash;
        ObservableModel userDlg;

        /// <summary>
        /// 启动应用程序
        /// </summary>
        /// <param name="runWithDefaultConfiguration">
        /// 如果为true，不使用配置文件即可运行单元，适用于使用默认配置进行应用程序
        /// 否则，一定要有配置文件的存在 
        /// </param>
        public override void Run(bool runWithDefaultConfiguration)
        {
            //读取登录图片，准备登录界面
            Thread th = new Thread(new ThreadStart(BeginShowLogin));
            // WPF windows need an STA thread, so the apartment state has to be set before Start.
            th.SetApartmentState(ApartmentState.STA);
            // A background thread does not keep the process alive once the application has shut
            // down.
            th.IsBackground = true;
            th.Start();

            Application.Current.MainWindow = null;

            // Queuing the bootstrapping lets Run return at once; the work runs when the
            // application's dispatcher processes the queue.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                base.Run(runWithDefaultConfiguration);

                if (waitSplash != null)
                {
                    // The splash belongs to the other thread's dispatcher, so Close has to be
                    // marshalled there; calling it from this thread would throw.
                    waitSplash.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        waitSplash.Close();
                    }));
                }

                //避免强关的BUG.
                Application.Current.ShutdownMode = ShutdownMode.OnMainWindowClose;
                // ShutdownMode is set to OnMainWindowClose just above, so closing the Shell
                // assigned here ends the application.
                Application.Current.MainWindow = this.Shell as Shell;
                Application.Current.MainWindow.Show();
            }));
        }

        /// <summary>
        /// Show 登录 Splash.
        /// </summary>
        private void BeginShowLogin()
        {
            try
            {
                // Created on this thread, so the window is bound to this thread's dispatcher.
                waitSplash = new LoginSplash();

                this.userDlg = new ObservableModel();
                waitSplash.DataContext = this.userDlg;

                waitSplash.Show();

                // Pumps this thread's message loop so the splash renders and responds; the call
                // blocks until that dispatcher shuts down. An exception on this thread is caught
                // and ignored, so it does not end the process.
                Dispatcher.Run();
            }
            catch
            {
            }
        }

        
        /// <summary>
        /// 创建Shell的Visual Tree 树
        /// </summary>
        /// <returns>
        /// Shell本身就是在WPF应用程序中的Window窗口
        /// </returns>
        protected override DependencyObject CreateShell()
        {
            // Shell is resolved from the MEF container, so it has to be exported by an assembly in
            // the aggregate catalog.
            return Container.GetExportedValue<Shell>();
        }

        /// <summary>
        /// 初始化Shell窗体
        /// </summary>
        protected override void InitializeShell()
        {
            base.InitializeShell();
        }

        /// <summary>
        /// 配置命名空间，用于生成Shell本身的封闭生命周期
        /// </summary>
        protected override void ConfigureAggregateCatalog()
        {
            base.ConfigureAggregateCatalog();

            //bootstrapper.
            base.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(BRISAVOBootstrapper).Assembly));

            //Common.PrismExtend.
            base.AggregateCatalog.Catalogs.Add(
                new AssemblyCatalog(typeof(Common.PrismExtend.PrismNavigation).Assembly));

            //账户页面
            base.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(AccountPage.AccountPageModule).Assembly));

            // FunctionCollections is loaded only in SAAS mode.
            if(SysInfo.SysInfo.SysType == SystypeEnum.SAAS)
            {
                //常用功能.
                base.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(FunctionCollections.FunctionCollectionsModule).Assembly));
            }
            
            //关键词锁定.
            base.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(KeywordLock.KeywordLockModule).Assembly));

            //数据分析.
            base.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(DataAnalysis.DataAnalysisModule).Assembly));

            //账户优化.
            base.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(AccountOptimization.AccountOptimizationModule).Assembly));

            //个人中心.
            base.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(UserCenter.UserCenterModule).Assembly));

            base.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(HomePage.HomePageModule).Assembly));

            base.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(Physical.PhysicalModule).Assembly));
            base.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(MainMenu.MainMenuModule).Assembly));
        }

        /// <summary>
        /// Creates the <see cref="IModuleCatalog"/> used by Prism.
        /// </summary>
        protected override IModuleCatalog CreateModuleCatalog()
        {
            // Module definitions are read from the modules section of the application
            // configuration file.
            return new ConfigurationModuleCatalog();
        }
    }
}
