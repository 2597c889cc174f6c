/*
 * Builds and maintains a tree of account nodes whose selection rules follow the TreeNodeModel
 * mode. The constructor fills it from the shared UserInfoCache, either at once or after the
 * cache's load event if loading is not yet complete. Setting TreeNodeModel raises a property
 * change that this class handles itself, which resets every existing node's selection, enabled
 * state and campaign children to match the new mode. The selection properties then read the tree
 * back: selected campaign children as Campaign entities, and selected accounts, where in Campaign
 * mode an account also counts when any of its campaigns is selected.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.BLL;
using Melrenia.BRISAVO.Client.WPF.Common.Core;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using System.Windows;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Views;


namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.DataUploadDownload
{
    /// <summary>
    /// 账户计划树,可在执行下载/上传界面/系统日志/操作日志中使用
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export]
    public class AccountCampaignTreeViewModel : ViewModelBase
    {
        /// <summary>
        /// The collection must exist before LoadAccount, because AddAccountNode clears and fills
        /// it, possibly later from the cache's load event.
        /// </summary>
        [ImportingConstructor]
        public AccountCampaignTreeViewModel()
        {
            this.TreeNodeCollection = new ObservableCollection<AbsBaseTreeNode>();

            // Subscribing here lets any later TreeNodeModel assignment re-apply that mode to nodes
            // that are already built, while nodes built after the change read TreeNodeModel
            // directly in AddAccountNode.
            this.PropertyChanged += new PropertyChangedEventHandler(AccountCampaignTreeViewModel_PropertyChanged);
            LoadAccount();
        }
        /// <summary>
        /// 初始化子账户。
        /// </summary>
        private void LoadAccount()
        {
            // While the cache is still loading, the tree stays empty and the nodes are built once
            // the cache raises OnDataLoading.
            if (!UserInfoCache.Instance.IsCompleteLoad)
            {
                UserInfoCache.Instance.OnDataLoading += new System.EventHandler(Instance_OnDataLoading);
                return;
            }
            AddAccountNode(UserInfoCache.Instance.AccountList);
        }
        void Instance_OnDataLoading(object sender, System.EventArgs e)
        {
            // Unsubscribing first makes this a one-shot handler, so a later raise of the event
            // does not rebuild the tree again; the account list is read from the sender, which
            // must be the UserInfoCache.
            UserInfoCache.Instance.OnDataLoading -= new System.EventHandler(Instance_OnDataLoading);
            AddAccountNode(((UserInfoCache)sender).AccountList);
        }
        void AddAccountNode(IList<Account> accounts)
        {
            // A null account list leaves the tree empty rather than failing.
            this.TreeNodeCollection.Clear();
            if (accounts != null)
            {
                this.TreeNodeCollection.Clear();
                foreach (Account account in accounts)
                {
                    // Defaults match All mode: every account is selected and locked, and no
                    // campaigns are loaded. Account and Campaign modes start with accounts
                    // unselected and selectable, and only Campaign mode lets campaigns load.
                    AccountTreeNode acc = (new AccountTreeNode(null, account) { CanLoadCampaign = false, IsSelect = true, IsEnabled = false });
                    // Nodes are built using the mode current at load time; a mode set afterwards
                    // is applied by the property-change handler instead.
                    if (this.TreeNodeModel == TreeNodeModel.Campaign || this.TreeNodeModel == TreeNodeModel.Account)
                    {
                        acc.IsSelect = false;
                        acc.IsEnabled = true;
                        acc.CanLoadCampaign = this.TreeNodeModel == TreeNodeModel.Campaign;
                    }
                    this.TreeNodeCollection.Add(acc);
                }
            }
        }
        /// <summary>
        /// 得到有SEM下载权限的账户
        /// </summary>
        private void GetHasRightAccounts(IList<Account> accounts, int index, IList<Account> hasrightaccounts)
        {
            // Walks the list one account at a time, and the walk may pause while an account's
            // right loads. For example, with two accounts and index 0: if the first account's
            // right is loaded and has the base right, that account is collected; if the second
            // account's right is still loading, the walk resumes from its completion event at
            // index 2, where the count 2 is less than 3, so nodes are built for what was
            // collected.
            if (accounts.Count == 0 || accounts.Count < index + 1)
            {
                foreach (var item in hasrightaccounts)
                {
                    AccountTreeNode acc = (new AccountTreeNode(null, item) { CanLoadCampaign = false, IsSelect = true, IsEnabled = false });
                    if (this.TreeNodeModel == TreeNodeModel.Campaign || this.TreeNodeModel == TreeNodeModel.Account)
                    {
                        acc.IsSelect = false;
                        acc.IsEnabled = true;
                        acc.CanLoadCampaign = this.TreeNodeModel == TreeNodeModel.Campaign;
                    }
                    // Each node is queued to the application dispatcher, so the collection is
                    // changed on the UI thread even when this runs from a load-completion
                    // callback.
                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        this.TreeNodeCollection.Add(acc);
                    }));
                }
                return;
            }
            var account = accounts[index];
            // The right is looked up by the account's ParentID, and a null result means none has
            // been cached yet.
            var accountright = SEMRightServiceCache.GetAccountRight(account.ParentID);

            // Declared as null first so that each anonymous handler below can refer to itself and
            // detach after its first call.
            EventHandler handler = null;
            if (accountright != null)
            {
                if (accountright.IsLoad)
                {
                    if (accountright.HasSemBaseRight)
                    {
                        hasrightaccounts.Add(account);
                    }
                    index++;
                    GetHasRightAccounts(accounts, index, hasrightaccounts);
                }
                else
                {
                    // The right is still loading, so the check and the advance to the next index
                    // wait until OnLoadComplete fires.
                    handler = delegate(object o, System.EventArgs e)
                    {
                        accountright.OnLoadComplete -= handler;
                        if (accountright.HasSemBaseRight)
                        {
                            hasrightaccounts.Add(account);
                        }
                        index++;
                        GetHasRightAccounts(accounts, index, hasrightaccounts);
                    };
                    accountright.OnLoadComplete += handler;
                }
                return;
            }
            // With no cached right, a new SEMAccountRightService is created and given this
            // handler; the handler reads accountright, which is assigned only once the constructor
            // returns.
            handler = delegate(object o, System.EventArgs e)
            {
                accountright.OnLoadComplete -= handler;
                if (accountright.HasSemBaseRight)
                {
                    hasrightaccounts.Add(account);
                }
                index++;
                GetHasRightAccounts(accounts, index, hasrightaccounts);
            };
            accountright = new SEMAccountRightService(account, handler);
        }
        void AccountCampaignTreeViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only TreeNodeModel changes are handled; each branch raises CanSelect by hand because
            // it writes the backing field directly. Every node is cast to AccountTreeNode, which
            // holds for the nodes this class builds.
            if (e.PropertyName == "TreeNodeModel")
            {
                switch (TreeNodeModel)
                {
                    case TreeNodeModel.All:
                        canSelect = false;
                        this.RaisePropertyChanged("CanSelect");
                        foreach (var u in TreeNodeCollection)
                        {
                            ((AccountTreeNode)u).CanLoadCampaign = false;
                            // Clearing children discards loaded campaigns and any campaign
                            // selection, so a mode switch always starts from a clean tree.
                            u.Children.Clear();
                            u.IsSelect = true;
                            u.IsEnabled = false;
                        }
                        break;
                    case TreeNodeModel.Account:
                        canSelect = true;
                        this.RaisePropertyChanged("CanSelect");
                        foreach (var u in TreeNodeCollection)
                        {
                            ((AccountTreeNode)u).CanLoadCampaign = false;
                            u.Children.Clear();
                            u.IsSelect = false;
                            u.IsEnabled = true;
                        }
                        break;
                    case TreeNodeModel.Campaign:
                        canSelect = true;
                        this.RaisePropertyChanged("CanSelect");
                        foreach (var u in TreeNodeCollection)
                        {
                            ((AccountTreeNode)u).CanLoadCampaign = true;
                            u.Children.Clear();
                            u.IsSelect = false;
                            u.IsEnabled = true;
                        }
                        break;
                }
            }
        }
        #region Property
        private TreeNodeModel treeNodeModel;
        /// <summary>
        /// The setter raises a change even when the value is unchanged, so assigning the same mode
        /// again still resets all nodes.
        /// </summary>
        public TreeNodeModel TreeNodeModel
        {
            get { return treeNodeModel; }
            set
            {
                treeNodeModel = value;
                this.RaisePropertyChanged("TreeNodeModel");
            }
        }

        private ObservableCollection<AbsBaseTreeNode> treeNodeCollection;

        public ObservableCollection<AbsBaseTreeNode> TreeNodeCollection
        {
            get { return treeNodeCollection; }
            set
            {
                treeNodeCollection = value;
                this.RaisePropertyChanged("TreeNodeCollection");
            }
        }

        private List<Campaign> campaigns = new List<Campaign>();
        /// <summary>
        /// The same list instance is cleared and refilled on every read, so a list returned earlier
        /// changes on the next read; an entity that is not a Campaign is added as null.
        /// </summary>
        public List<Campaign> SelectCampaignNode
        {
            get
            {
                campaigns.Clear();
                foreach (var u in TreeNodeCollection)
                {
                    foreach (var child in u.Children)
                    {
                        if (child.IsSelect)
                        {
                            campaigns.Add(child.Entity as Campaign);
                        }
                    }
                }
                return campaigns;
            }
        }


        private List<Account> account = new List<Account>();
        /// <summary>
        /// Like SelectCampaignNode, this reuses one list instance that is cleared on every read.
        /// </summary>
        public List<Account> SelectAccountNode
        {
            get
            {
                account.Clear();
                // In Campaign mode an account is listed once if it is itself selected or if at
                // least one child is; the break stops after the first selected child. For example,
                // an unselected account with two selected campaigns yields one entry.
                if (this.TreeNodeModel == TreeNodeModel.Campaign)
                {
                    foreach (var u in TreeNodeCollection)
                    {
                        if (u.IsSelect)
                        {
                            account.Add(u.Entity as Account);
                            continue;
                        }
                        foreach (var child in u.Children)
                        {
                            if (child.IsSelect)
                            {
                                account.Add(u.Entity as Account);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // In the other modes only account-level selection counts, and children are
                    // ignored.
                    var tempaccount = (from u in TreeNodeCollection where u.IsSelect select u.Entity as Account).ToList();
                    foreach (var u in tempaccount)
                    {
                        account.Add(u);
                    }
                }
                return account;
            }
        }

        private bool canSelect;
        public bool CanSelect
        {
            get
            {
                return canSelect;
            }
            set
            {
                canSelect = value;
                this.RaisePropertyChanged("CanSelect");
            }
        }
        #endregion
        #region Function
        /// <summary>
        /// Returns the name of the account holding the first child whose entity ParentID equals p.
        /// It returns an empty string when no child matches or when any exception occurs during the
        /// search.
        /// </summary>
        public string GetAccountNameByCampaignID(long p)
        {
            try
            {

                foreach (var u in TreeNodeCollection)
                {
                    foreach (var child in u.Children)
                    {
                        if (child.Entity.ParentID == p)
                        {
                            return (u.Entity as Account).AccountName;
                        }
                    }
                }

            }
            catch (System.Exception ex)
            {

            }
            return "";
        }
        #endregion
    }
}
