/*
 * Hosts the account page: the imported view model becomes the data context, and loading the page
 * sets the view model's IsLoad flag once. A splitter button collapses or restores the left column.
 * A click handler builds a shopping address that carries the user's token and opens it. Until the
 * import is satisfied, ViewModel is null and the Loaded handler does nothing.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Views.InfoPage;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Services;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views
{
    [Export]
    public partial class AccountPageView : UserControl
    {
        /// <summary>
        /// Width, in device-independent pixels, given back to the left column when the splitter
        /// button reopens it.
        /// </summary>
        const int LeftWidth = 265;
        AccountPageViewModel _ViewModel;
        [Import]
        public AccountPageViewModel ViewModel
        {
            get { return _ViewModel; }
            set {
                _ViewModel = value;
                // Setting DataContext in the setter makes bindings follow whichever view model the
                // import supplies.
                this.DataContext = value;
            }
        }

        public AccountPageView()
        {
            InitializeComponent();
            this.Loaded += (a, b) =>
                {
                        if (ViewModel != null && !ViewModel.IsLoad)
                        {
                            ViewModel.IsLoad = true;
                        }

 
                };
        }
        private void GridSplitterButton_OnSplitterButtonClick(object sender, EventArgs e)
        {
            // Only a width of exactly zero counts as collapsed, so any other width, including one
            // left by dragging, collapses the column on click.
            if (LayoutRoot.ColumnDefinitions[0].Width.Equals(new GridLength(0)))
            {
                LayoutRoot.ColumnDefinitions[0].Width = new GridLength(LeftWidth);
            }
            else
            {
                LayoutRoot.ColumnDefinitions[0].Width = new GridLength(0);
            }
        }

        private void onlineShopping_Click(object sender, RoutedEventArgs e)
        {
            // Fallback used when no shopping address is configured; it carries only the token and
            // no validity time.
            string url = "http://online.shopping.example/login.html?TokenID=" + UserInfo.Instance.TokenID;
            if (!String.IsNullOrEmpty(CommonRedirectUrl.OnlineShoppingUrl))
            {
                double ValidityTime = 24 * 7 * 60;//默认一个星期
                if (!String.IsNullOrEmpty(CommonRedirectUrl.TokenTime))
                {
                    // Replaces the default with the configured token time, whose text must parse
                    // as a number.
                    ValidityTime = Double.Parse(CommonRedirectUrl.TokenTime);
                }
                // With the default in place, the query ends in "&ValidityTime=10080".
                url = CommonRedirectUrl.OnlineShoppingUrl + "?TokenID=" + UserInfo.Instance.TokenID + "&ValidityTime=" + ValidityTime;
            }
            OpenUrlService.OpenUrl(url);
        }
    }
}
