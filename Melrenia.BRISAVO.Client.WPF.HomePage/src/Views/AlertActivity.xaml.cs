/*
 * Child window with a button that opens the activity page in an external browser and passes the
 * user's token in the query string.
 */
using System.Windows;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using Melrenia.BRISAVO.Client.WPF.Common.Services;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.Views
{
    public partial class AlertActivity : ChildWindow
    {
        public AlertActivity()
        {
            InitializeComponent();
        }

        private void ActivityInterface_Click(object sender, RoutedEventArgs e)
        {
            var url = CommonRedirectUrl.ExchangeFormUrlForActivityUrl + "?token=" + UserInfo.Instance.TokenID;

            if (!string.IsNullOrEmpty(CommonRedirectUrl.ExchangeFormUrlForActivityUrl))
            {
                url = CommonRedirectUrl.ExchangeFormUrlForActivityUrl + "?flag=open&token=" + UserInfo.Instance.TokenID;
            }

            OpenUrlService.OpenUrl(url);
        }
    }
}
