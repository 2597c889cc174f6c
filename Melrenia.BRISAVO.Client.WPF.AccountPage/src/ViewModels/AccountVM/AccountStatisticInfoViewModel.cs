/*
 * Shows the daily budget and balance of the account behind the navigation node the user has
 * selected, in a view region that Prism navigates to. The selected node arrives through
 * SeletedNodeChangedEvent or, if none has arrived yet, from AccordingPageService at navigation
 * time. OnNavigatedTo then resolves the node to an Account and copies DailyBudget and Balance into
 * bindable properties. RefreshAccountEvent later overwrites those values when an updated account
 * with the same ParentID is published. Each MEF import gets its own instance, so each instance
 * keeps its own node and account.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Regions;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;

using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.AccountVM
{
    /// <summary>
    /// AccountStatisticInfoViewModel
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export]
    public class AccountStatisticInfoViewModel : ViewModelBase, INavigationAware
    {
        #region Property

        /// <summary>
        /// CurrentAccount
        /// </summary>
        private Account currentAccount;
        /// <summary>
        /// CurrentAccount
        /// </summary>
        public Account CurrentAccount
        {
            // The getter never returns null. After the field is cleared, either by assigning null
            // or by an `as` cast that fails, the next read creates an empty Account, so the
            // DailyBudget and Balance reads after each assignment in OnNavigatedTo do not throw.
            get
            {
                if (this.currentAccount == null)
                {
                    this.currentAccount = new Account();
                }
                return currentAccount;
            }
            set
            {
                currentAccount = value;
                this.RaisePropertyChanged("CurrentAccount");
            }
        }

        /// <summary>
        /// AccordingNode
        /// </summary>
        private INode accordingNode;
        /// <summary>
        /// AccordingNode
        /// </summary>
        public INode AccordingNode
        {
            get { return accordingNode; }
            set
            {
                accordingNode = value;
                this.RaisePropertyChanged("AccordingNode");
            }
        }

        /// <summary>
        /// Balance
        /// </summary>
        private string balance;
        /// <summary>
        /// Balance
        /// </summary>
        public string Balance
        {
            get { return balance; }
            set
            {
                balance = value;
                this.RaisePropertyChanged("Balance");
            }
        }

        /// <summary>
        /// DailyBudget
        /// </summary>
        private double dailyBudget;
        /// <summary>
        /// DailyBudget
        /// </summary>
        public double DailyBudget
        {
            get { return dailyBudget; }
            set
            {
                dailyBudget = value;
                this.RaisePropertyChanged("DailyBudget");
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the AccountStatisticInfoViewModel class.
        /// </summary>
        public AccountStatisticInfoViewModel()
        {
            //订阅Repo账户实体信息更新事件
            this.EventAggregator.GetEvent<RefreshAccountEvent>().Subscribe(RefreshAccountEventHandle);

            // A node change only stores the node; the displayed figures follow it at the next
            // OnNavigatedTo.
            this.EventAggregator.GetEvent<SeletedNodeChangedEvent>().Subscribe(this.SeletedNodeChangedEventHandle);
        }

        #endregion

        #region Eventhandle

        /// <summary>
        /// SeletedNodeChangedEventHandle
        /// </summary>
        /// <param name="node"></param>
        public void SeletedNodeChangedEventHandle(INode node)
        {
            AccordingNode = node;
        }

        /// <summary>
        /// 更新账户信息事件
        /// </summary>
        /// <param name="account"></param>
        public void RefreshAccountEventHandle(Account account)
        {
            // Reading CurrentAccount in the second test creates an account if the field was empty,
            // so that test always passes and the field is non-null when ParentID is read from it.
            // Only an account whose ParentID equals the current one is taken: with a current
            // ParentID of 7, an event carrying ParentID 7 replaces the figures and one carrying 8
            // is ignored.
            if (account != null && this.CurrentAccount != null && account.ParentID == this.currentAccount.ParentID)
            {
                CurrentAccount = account;

                DailyBudget = CurrentAccount.DailyBudget;//账户日消费预算
                Balance = CurrentAccount.Balance.ToString();//账户余额
            }
        }

        #endregion

        #region INavigationAware members

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {

        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // A node stored earlier by SeletedNodeChangedEvent takes precedence; the page service
            // is asked only when no node has been stored yet.
            if (AccordingNode == null)
            {
                AccordingNode = AccordingPageService.GetCurrentNode();
            }
            if (AccordingNode != null)
            {
                // A node of any type other than Account or AdGroup leaves the previous account and
                // figures as they were.
                if (AccordingNode.NodeType == NodeType.Account)//节点类型为账户啦
                {
                    CurrentAccount = AccordingNode.Entity as Account;//相应节点的实体

                    DailyBudget = CurrentAccount.DailyBudget;//账户日消费预算
                    Balance = CurrentAccount.Balance.ToString();//账户余额    
                }
                else if (AccordingNode.NodeType == NodeType.AdGroup)
                {
                    // For an ad group node, the account is taken from the entity of the node's
                    // grandparent (its parent is the campaign node).
                    CurrentAccount = AccordingNode.Parent.Parent.Entity as Account;//相应节点的实体

                    DailyBudget = CurrentAccount.DailyBudget;//账户日消费预算
                    Balance = CurrentAccount.Balance.ToString();//账户余额    
                }
            }
            else
            {
                // After this null assignment, the next read of CurrentAccount yields a new empty
                // Account, not null; the figures are reset to zero and an empty string.
                CurrentAccount = null;
                DailyBudget = 0;
                Balance = "";
            }
        }
        #endregion
    }
}
