/*
 * Sets up the updater window: the link button's caption and the window icon are picked from the
 * system type and, in the argument constructor, from the command-line arguments, and an UpdaterVM
 * becomes the data context. The click handler repeats the same tests to choose which address to
 * open, so both places must be kept in step when the cases change.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Updater.ViewModel;
using Melrenia.BRISAVO.Client.WPF.Common.Services;
using Melrenia.BRISAVO.Client.WPF.SysInfo;

namespace Updater
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Set only by the argument constructor; it stays null when the parameterless constructor
        /// is used.
        /// </summary>
        string[] args;
        public MainWindow()
        {
            InitializeComponent();

            // Insert code required on object creation below this point.
            this.DataContext = new UpdaterVM();
            if (SysInfo.SysType == SystypeEnum.NTShell)
            {
                this.btnUrl.Content = "进入示例门户主页";
                this.Icon = new BitmapImage(new Uri(@"/SymeRo;component/Resources/SymeRo.ico", UriKind.Relative));
            }
            else
            {
                this.btnUrl.Content = "进入示例住房网上申报系统";
                this.Icon = new BitmapImage(new Uri(@"/Updater;component/Resources/Online.ico", UriKind.Relative));
            }
        }

        public MainWindow(string[] args)
        {
            InitializeComponent();

            // Insert code required on object creation below this point.
            this.args = args;

            if (SysInfo.SysType == SystypeEnum.NTShell)
            {
                this.btnUrl.Content = "进入示例门户主页";
                this.Icon = new BitmapImage(new Uri(@"/SymeRo;component/Resources/SymeRo.ico", UriKind.Relative));
            }
            else
            {
                try
                {
                    string[] isSoft = args;
                    // Example: {"Install", x}, or eight arguments whose eighth parses as true,
                    // give the SEM caption; a non-boolean eighth argument makes bool.Parse throw
                    // and lands in the catch, which shows the third caption and the print icon.
                    if ((args.Count() == 2 && args[0] == "Install") || (isSoft.Count() == 8 && bool.Parse(isSoft[7])))
                    {
                        this.btnUrl.Content = "进入示例工程质量安全管理系统";
                        this.Icon = new BitmapImage(new Uri(@"/Updater;component/Resources/SEM.ico", UriKind.Relative));
                    }
                    else
                    {
                        this.btnUrl.Content = "进入示例住房网上申报系统";
                        this.Icon = new BitmapImage(new Uri(@"/Updater;component/Resources/Online.ico", UriKind.Relative));
                    }
                }
                catch
                {
                    this.btnUrl.Content = "实体中心建设主页";
                    this.Icon = new BitmapImage(new Uri(@"/Updater;component/Resources/Print.ico", UriKind.Relative));
                }
            }

            // Created after the caption logic and given the same args, whereas the parameterless
            // constructor passes none.
            this.DataContext = new UpdaterVM(args);
        }

        private void btnUrl_Click(object sender, RoutedEventArgs e)
        {
            if (SysInfo.SysType == SystypeEnum.NTShell)
            {
                OpenUrlService.OpenUrl("http://www.symero.example");
                return;
            }

            try
            {
                // With null args (parameterless constructor) Count throws, so the catch opens the
                // EportalUrl setting; unlike the constructor, an exception here never selects a
                // third target.
                if (args.Count() == 2 && args[0] == "Install")
                {
                    OpenUrlService.OpenUrl("http://www.symero.example");
                    return;
                }
                string[] isSoft = args;
                // An eighth argument that is not a boolean string also throws here and falls back
                // to EportalUrl.
                if (isSoft.Count() == 8 && bool.Parse(isSoft[7]))
                {
                    OpenUrlService.OpenUrl("http://www.symero.example");
                }
                else
                { OpenUrlService.OpenUrl(System.Configuration.ConfigurationManager.AppSettings["EportalUrl"]); }
            }
            catch
            { OpenUrlService.OpenUrl(System.Configuration.ConfigurationManager.AppSettings["EportalUrl"]); }
        }
    }
}
