/*
 * Boots the Prism MEF application while a splash window runs on its own STA thread with its own
 * dispatcher loop. Run queues the real bootstrapping on the application dispatcher. Once base.Run
 * has built the container and shell, it asks the splash's dispatcher to close the splash. It then
 * makes the shell the main window, hands it the quick-tick flag and arguments when set, and shows
 * it. The MEF catalog is assembled from the client and feature-module assemblies, and further
 * modules come from the configuration file.
 */
using System;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.Windows;
using Melrenia.BRISAVO.Client.WPF.AccountPage;
using Melrenia.BRISAVO.Client.WPF.Common.PrismExtend;
using Melrenia.BRISAVO.Client.WPF.HomePage;
using Melrenia.BRISAVO.Client.WPF.KeywordLock;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.MefExtensions;
using System.Windows.Threading;
using Melrenia.BRISAVO.Client.WPF.Monitor;
using Melrenia.BRISAVO.Client.WPF.MainMenu;
using Melrenia.BRISAVO.Client.WPF.SysInfo;
using Melrenia.BRISAVO.Client.WPF.Redirect;
using Melrenia.BRISAVO.Client.WPF.HomePage.Common;
using System.Threading;

namespace Melrenia.BRISAVO.Client.WPF
{
    public class BRISAVOBootstrapper : MefBootstrapper
    {
        public String[] args { get; set; }


        /// <summary>
        /// When true at the time the queued startup work runs, the shell gets this flag and args
        /// before it is shown.
        /// </summary>
        public bool IfSdtQuickTick = false;


        /// <summary>
        /// Assigned on the splash thread and read on the application dispatcher, so the null check
        /// below skips closing if the splash was never created.
        /// </summary>
        LoginSplash splash;
        LoginSplashModel splashModel;
        public override void Run(bool runWithDefaultConfiguration)
        {

            // A WPF window needs an STA thread. Making it a background thread means it does not
            // keep the process alive after the application exits.
            Thread splashThread = new Thread(ShowLoadingWindow);
            splashThread.SetApartmentState(ApartmentState.STA);
            splashThread.IsBackground = true;
            splashThread.Start();

            Activity activity = Activity.ActivityInstance;
            // Cleared so no window counts as the main window until the shell is assigned further
            // down.
            Application.Current.MainWindow = null;
            // Queued rather than run inline, so Run returns at once and bootstrapping happens when
            // the application dispatcher processes this delegate.
            Application.Current.Dispatcher.BeginInvoke(new Action(
                delegate
                {
                    base.Run(runWithDefaultConfiguration);
                    try
                    {
                        if (RedirectUrlClass.dic != null)
                        {
                        }
                    }
                    catch
                    {

                    }
                    

                    if (splash != null)
                    {
                        // The splash belongs to the splash thread, so Close must be marshalled to
                        // that thread's dispatcher; calling it from here would throw a
                        // cross-thread exception.
                        splash.Dispatcher.BeginInvoke(new Action(() => { 
                            splash.Close();
                        }));
                    }
                    

                    // From here the application ends when the shell window closes.
                    Application.Current.ShutdownMode = ShutdownMode.OnMainWindowClose;
                    Application.Current.MainWindow = (Window)Shell;

                    if (IfSdtQuickTick)
                    {   
                        ((Shell)Shell).IfSdtQuickTick = true;
                        ((Shell)Shell).args = this.args;
                    }

                    Application.Current.MainWindow.Show();
                    
                })
                , null);

            
        }

        /// <summary>
        /// Entry point of the splash thread. Dispatcher.Run pumps this thread's messages so the
        /// splash stays responsive, and it blocks until that dispatcher is shut down.
        /// </summary>
        private void ShowLoadingWindow()
        {
            try
            {
                splash = new LoginSplash();
                splashModel = new LoginSplashModel();
                splash.DataContext = splashModel;

                splash.Show();
                System.Windows.Threading.Dispatcher.Run();
                
            }
            catch
            {
            }
        }

        protected override DependencyObject CreateShell()
        {
            // The shell comes from the MEF container, so Shell must be exported from one of the
            // catalogs added in ConfigureAggregateCatalog.
            return this.Container.GetExportedValue<Shell>();

        }

        protected override void InitializeShell()
        {
            base.InitializeShell();

            
        }

        protected override void ConfigureAggregateCatalog()
        {
            base.ConfigureAggregateCatalog();

            this.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(BRISAVOBootstrapper).Assembly));
            this.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(PrismNavigation).Assembly));

            this.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(KeywordLockModule).Assembly));
            this.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(MainMenuModule).Assembly));
            this.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(HomePageModule).Assembly));
            // On SMT systems the account and monitor module assemblies are left out, so their
            // exports are not available in the container.
            if (SysInfo.SysInfo.SysType != SystypeEnum.SMT)
            {
                this.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(AccountPageModule).Assembly));
                this.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(MonitorModule).Assembly));
            }
        }

        protected override IModuleCatalog CreateModuleCatalog()
        {
            return new ConfigurationModuleCatalog();
        }
    }
}
