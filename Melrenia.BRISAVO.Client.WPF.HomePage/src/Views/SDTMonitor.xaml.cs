/*
 * Code-behind for the monitor view. On each Loaded it sets a newly constructed SDTMonitorViewModel
 * as DataContext, which starts both data loads. It also opens a single-sign-on URL built from the
 * user's token, and it leaves scroll and wheel events unhandled so they keep routing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.HomePage.ViewModels;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.Views
{
    /// <summary>
    /// SDTMonitor.xaml 的交互逻辑
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class SDTMonitor : UserControl
    {
        public SDTMonitor()
        {
            InitializeComponent();
            this.Loaded += SDTMonitor_Loaded;
        }

        private void SDTMonitor_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control re-enters the visual tree; each time, a new
            // view model replaces the old one and reloads both queries.
            this.DataContext = new SDTMonitorViewModel();
        }

        private void 点击查看更多竞价记录1_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Exchanges the current user's TokenID for a link id through the passport service,
            // synchronously on the UI thread, before the URL is built.
            string token = new BRISAVOReferences().PassportService.GetLinkIDByTokenID(UserInfo.Instance.TokenID);
            // Only the return path is URL-encoded; the token is appended exactly as returned.
            string url = Redirect.RedirectUrlClass.ShangDaoTongHome + "Home/SSOLinkUrl?token=" + token + "&retUrl=" + System.Web.HttpUtility.UrlEncode("/semapp/SemApp?flag=sem");
            Melrenia.BRISAVO.Client.WPF.Common.Services.OpenUrlService.OpenUrl(url);

        }

        private void DataGridExt_Scroll(object sender, System.Windows.Controls.Primitives.ScrollEventArgs e)
        {
            // Leaves the event unhandled so it keeps bubbling to parent elements.
            e.Handled = false;
        }

        private void DataGridExt_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            e.Handled = false;
        }
    }
}
