using System;
using System.Windows;
using System.Windows.Interop;
using Melrenia.BRISAVO.Client.SDT.Common;
using Melrenia.BRISAVO.Client.SDT.Service;
using Melrenia.BRISAVO.Client.WPF.Common;

namespace Melrenia.BRISAVO.Client.SDT
{
    /// <summary>
    /// The SDT's window: a frame that shows the tile page, or the application named by the start
    /// arguments (a number of AppModuleEnum, then an optional parameter) in the browser page.
    /// </summary>
    public partial class MainWindow : Window
    {
        private const int WM_SYSCOMMAND = 274;

        public MainWindow()
        {
            InitializeComponent();
            // A second start finds this window by its title (App.OnStartup).
            Title = "看道商道通软件  v" + VersionInfo.Version;
            frame.Navigate(new Uri("Views/MetroViewPage.xaml", UriKind.Relative));
        }

        public MainWindow(string appModule)
            : this(appModule, null)
        {
        }

        public MainWindow(string appModule, string param)
            : this()
        {
            OpenApp(appModule, param);
        }

        /// <summary>
        /// Opens the application in the browser page, which reads "app[,param]" from the frame's Tag.
        /// </summary>
        internal void OpenApp(string appModule, string param)
        {
            int number;
            string app = int.TryParse(appModule, out number) ? ((AppModuleEnum)number).ToString() : appModule;
            NavigatService.Instance.Navigate(new Uri("Views/AppBrowserViewPage.xaml", UriKind.Relative),
                string.IsNullOrEmpty(param) ? app : app + "," + param);
        }

        /// <summary>
        /// The application runs until it is shut down (App.OnStartup): closing this window ends it.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            Application.Current.Shutdown();
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            HwndSource source = PresentationSource.FromVisual(this) as HwndSource;
            if (source != null)
                source.AddHook(WndProc);
        }

        /// <summary>
        /// A second start sends WM_SYSCOMMAND with the application's number: lParam 1312 opens it,
        /// 1412 opens it with the address saved in RalneRioUrl.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == WM_SYSCOMMAND && ((int)lParam == 1312 || (int)lParam == 1412))
            {
                try
                {
                    OpenApp(((int)wParam).ToString(), (int)lParam == 1412 ? RalneRioUrl.GetRalneRioUrl() : null);
                }
                catch (Exception ex)
                {
                    MelreniaLogger.Log_Error(this, ex);
                }
                handled = true;
            }
            return IntPtr.Zero;
        }
    }
}
