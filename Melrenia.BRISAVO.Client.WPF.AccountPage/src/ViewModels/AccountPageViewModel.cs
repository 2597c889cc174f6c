using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;
using Microsoft.Practices.Prism.ViewModel;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels
{
    /// <summary>
    /// 账户首页视图模型: the page of the selected account (tree on the left, the account's pages on
    /// the right). LoadRight takes the account the tree selected.
    /// </summary>
    [Export]
    public class AccountPageViewModel : NotificationObject
    {
        private bool isLoad;
        private Account currentAccount;

        public AccountPageViewModel()
        {
            new AccountPageViewModelService(this);
        }

        /// <summary>
        /// The tree on the left (account list, campaigns and ad groups, monitor folders).
        /// </summary>
        [Import]
        public AccordingPageViewModel AccordingPageViewModel { get; set; }

        /// <summary>
        /// Set once the page has been shown.
        /// </summary>
        public bool IsLoad
        {
            get { return isLoad; }
            set
            {
                isLoad = value;
                RaisePropertyChanged("IsLoad");
            }
        }

        /// <summary>
        /// The account whose data the right side shows.
        /// </summary>
        public Account CurrentAccount
        {
            get { return currentAccount; }
            private set
            {
                currentAccount = value;
                RaisePropertyChanged("CurrentAccount");
            }
        }

        /// <summary>
        /// 左侧点击一行数据，右侧区域的加载
        /// </summary>
        public void LoadRight(Account account)
        {
            CurrentAccount = account;
        }
    }
}
