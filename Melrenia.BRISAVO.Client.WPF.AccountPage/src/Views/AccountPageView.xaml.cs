/*
 * Code-behind for the account home page. MEF injects the AccountPageViewModel, and the view makes
 * it the DataContext. The first Loaded event sets the view model's IsLoad flag. The splitter
 * button collapses or restores the left tree column. The shopping button builds a URL that carries
 * the user's token and opens it through OpenUrlService.
 */
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels;
using System;
using System.Windows;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views
{
    /// <summary>
    /// 账户首页视图
    /// </summary>
    [Export]
    [Export("AccountPageView")]
    public partial class AccountPageView : UserControl
    {
        /// <summary>
        /// The pixel width that the tree column is restored to when it is shown again.
        /// </summary>
        private const int LeftWidth = 265;
        private AccountPageViewModel _viewModel;
        /// <summary>
        /// 账户首页视图模型
        /// </summary>
        [Import]
        public AccountPageViewModel ViewModel
        {
            set
            {
                _viewModel = value;
                // Setting DataContext here means bindings point at the imported view model as soon
                // as MEF injects it.
                DataContext = value;
            }
            get
            {
                return _viewModel;
            }
        }

        /// <summary>
        /// 创建了<see cref="AccountPageView"/>的新实例
        /// </summary>
        public AccountPageView()
        {
            this.InitializeComponent();
            this.Loaded += this.AccountPageView_Loaded;
        }

        private void AccountPageView_Loaded(object sender, RoutedEventArgs e)
        {
            // IsLoad is set only on the first Loaded event. Later Loaded events, when the view is
            // attached again, change nothing.
            if (ViewModel != null && (!ViewModel.IsLoad))
            {
                ViewModel.IsLoad = true;
            }
        }

        /// <summary>
        /// 树状目录显示，隐藏
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void GridSplitterButton_OnSplitterButtonClick(object sender, EventArgs e)
        {
            // Only a width of exactly 0 counts as hidden. Any other width, including one set by
            // dragging, is collapsed to 0 on click.
            if (this.LayoutRoot.ColumnDefinitions[0].Width.Equals(new GridLength(0)))
            {
                this.LayoutRoot.ColumnDefinitions[0].Width = new GridLength(LeftWidth);
            }
            else
            {
                this.LayoutRoot.ColumnDefinitions[0].Width = new GridLength(0);
            }
        }

        /// <summary>
        /// 在线购物按钮事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // This is the fallback when no online shopping URL is configured. It carries only the
            // token, with no timeout.
            string url = "http://localhost:16481/StoreHome/index?token=" + UserInfo.Instance.TokenID;
            if (!string.IsNullOrEmpty(CommonRedirectUrl.OnlineShoppingUrl))
            {
                // The timeout defaults to 10080.0 when TokenTime is empty.
                var dTime = 10080.0;
                if (!String.IsNullOrEmpty(CommonRedirectUrl.TokenTime))
                {
                    // Double.Parse uses the current culture and throws a FormatException if
                    // TokenTime is not numeric.
                    dTime = Double.Parse(CommonRedirectUrl.TokenTime);
                }
                // With base X, token T and timeout 60, this builds "X?token=T&timeOut=60". The
                // base must not already contain a query string, or a second "?" is added.
                url = String.Format("{0}?{1}={2}&{3}={4}",
                    CommonRedirectUrl.OnlineShoppingUrl, "token", UserInfo.Instance.TokenID, "timeOut", dTime);
            }
            //控制打开方式为新窗口
            Melrenia.BRISAVO.Client.WPF.Common.Services.OpenUrlService.OpenUrl(url);
        }

    }
}
