/*
 * Child window with a button that opens the online shopping page and passes the user's token and a
 * token lifetime in the query string.
 */
using System.Windows;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using Melrenia.BRISAVO.Client.WPF.Common.Services;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.Views
{
    public partial class AlertShopping : ChildWindow
    {
        public AlertShopping()
        {
            this.InitializeComponent();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            var url = CommonRedirectUrl.OnlineShoppingUrl + "?token=" + UserInfo.Instance.TokenID;

            if (!string.IsNullOrEmpty(CommonRedirectUrl.OnlineShoppingUrl))
            {
                // The default value, 7*24*60 = 10080, applies when TokenTime is empty.
                double timedo = 7 * 24 * 60;
                if (!string.IsNullOrEmpty(CommonRedirectUrl.TokenTime))
                {
                    // double.Parse reads the text using the current culture and throws
                    // FormatException on text that is not a number.
                    timedo = double.Parse(CommonRedirectUrl.TokenTime);
                }
                // For example, token "T" with the default lifetime produces
                // "?token=T&token_lose_time=10080".
                url = string.Format("{0}?token={1}&token_lose_time={2}", CommonRedirectUrl.OnlineShoppingUrl,
                                    UserInfo.Instance.TokenID, timedo);
            }

            OpenUrlService.OpenUrl(url);
        }
    }
}
