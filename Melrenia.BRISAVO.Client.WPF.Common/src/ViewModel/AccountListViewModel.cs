using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common.Core;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Microsoft.Practices.Prism.ViewModel;

namespace Melrenia.BRISAVO.Client.WPF.Common.ViewModel
{
    /// <summary>
    /// The list of the user's accounts that the modules show. Instance is the one the shell
    /// shares; a module may make its own. LoadData reads the accounts in the background and
    /// raises OnLoadDataCompleted on the UI thread.
    /// </summary>
    public class AccountListViewModel : NotificationObject
    {
        private static readonly Lazy<AccountListViewModel> instance = new Lazy<AccountListViewModel>(() => new AccountListViewModel());

        public static AccountListViewModel Instance
        {
            get { return instance.Value; }
        }

        public event EventHandler OnLoadDataCompleted;

        private ObservableCollection<Account> accountList = new ObservableCollection<Account>();

        public ObservableCollection<Account> AccountList
        {
            get { return accountList; }
            set
            {
                accountList = value;
                RaisePropertyChanged("AccountList");
            }
        }

        private Account selectAccount;

        public Account SelectAccount
        {
            get { return selectAccount; }
            set
            {
                selectAccount = value;
                RaisePropertyChanged("SelectAccount");
            }
        }

        /// <summary>
        /// The account selected before the list was reloaded; the reload selects it again.
        /// </summary>
        public Account SelectAccountFromCache { get; set; }

        /// <summary>
        /// The account-tree node the account page shows.
        /// </summary>
        public INode CurrentNode
        {
            get { return currentNode; }
            set
            {
                currentNode = value;
                RaisePropertyChanged("CurrentNode");
            }
        }

        private INode currentNode;

        public void LoadData()
        {
            ThreadPool.QueueUserWorkItem(state =>
            {
                List<Account> accounts = null;
                try
                {
                    accounts = UserInfoCache.LoadAccounts();
                }
                catch (Exception ex)
                {
                    this.Log_Error("加载所有的账户时出错", ex);
                }
                InDispatcher(() => Loaded(accounts ?? new List<Account>()));
            });
        }

        public void ReLoadData()
        {
            SelectAccountFromCache = SelectAccount;
            LoadData();
        }

        /// <summary>
        /// Reloads after the Baidu accounts' authorisation changed.
        /// </summary>
        public void ReLoadBaiduData()
        {
            ReLoadData();
        }

        /// <summary>
        /// Takes an account whose Baidu authorisation was cancelled off the list.
        /// </summary>
        public void DeleteBaiduAccount(Account account)
        {
            if (account == null)
            {
                return;
            }
            DeleteAccountList(new List<Account> { account });
        }

        public void AddAccountList(List<Account> accounts)
        {
            InDispatcher(() =>
            {
                foreach (Account account in accounts)
                {
                    if (!AccountList.Any(a => a.ParentID == account.ParentID))
                    {
                        AccountList.Add(account);
                    }
                }
            });
        }

        public void DeleteAccountList(List<Account> accounts)
        {
            InDispatcher(() =>
            {
                foreach (Account account in accounts)
                {
                    Account listed = AccountList.FirstOrDefault(a => a.ParentID == account.ParentID);
                    if (listed != null)
                    {
                        AccountList.Remove(listed);
                    }
                    if (SelectAccount != null && SelectAccount.ParentID == account.ParentID)
                    {
                        SelectAccount = AccountList.FirstOrDefault();
                    }
                }
            });
        }

        private void Loaded(List<Account> accounts)
        {
            // Read first: a list bound to AccountList clears its selection when the list is replaced.
            Account previous = SelectAccountFromCache ?? SelectAccount;
            AccountList = new ObservableCollection<Account>(accounts);
            SelectAccount = (previous == null ? null : AccountList.FirstOrDefault(a => a.ParentID == previous.ParentID))
                ?? AccountList.FirstOrDefault();
            EventHandler handler = OnLoadDataCompleted;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private static void InDispatcher(Action action)
        {
            Application app = Application.Current;
            if (app == null || app.Dispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                app.Dispatcher.BeginInvoke(action);
            }
        }
    }
}
