/*
 * Builds and holds the account and campaign selection tree for data upload and download, and
 * reports what the user has checked. Top-level account nodes come from UserInfoCache's account
 * list, either at construction or once the cache raises OnDataLoading, and their selected, enabled
 * and campaign-loading flags follow TreeNodeModel. Setting TreeNodeModel runs this class's own
 * PropertyChanged handler, which resets every top-level node and drops its campaign children.
 * SelectAccountNode and SelectCampaignNode recompute their result from the current check state on
 * every read, and GetAccountNameByCampaignID searches the loaded campaign children for the account
 * that owns them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Collections.ObjectModel;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Melrenia.BRISAVO.Client.WPF.Common.Core;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Client.WPF.Common.Busy;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.DataUploadDownload
{
    /// <summary>
    /// MEF NonShared creation gives each import its own instance, so separate views never share one
    /// tree or one selection.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AccountCampaignTreeViewModel : ViewModelBase
    {
        #region Properties

        /// <summary>
        /// Mode that decides how account nodes behave; until a caller assigns it, it holds All, the
        /// enum's default first member.
        /// </summary>
        private TreeNodeModel treeNodeModel;
        public TreeNodeModel TreeNodeModel
        {
            get
            {
                return treeNodeModel;
            }
            set
            {
                treeNodeModel = value;
                RaisePropertyChanged("TreeNodeModel");
            }
        }

        private ObservableCollection<AbsBaseTreeNode> treeNodeCollection;
        public ObservableCollection<AbsBaseTreeNode> TreeNodeCollection
        {
            get
            {
                return treeNodeCollection;
            }
            set
            {
                treeNodeCollection = value;
                RaisePropertyChanged("TreeNodeCollection");
            }
        }

        /// <summary>
        /// One list reused for every result: each read of SelectCampaignNode clears and refills
        /// this same instance, so a list a caller obtained earlier changes on the next read.
        /// </summary>
        List<Campaign> selectCampaignNode;
        public List<Campaign> SelectCampaignNode
        {
            get
            {
                selectCampaignNode.Clear();
                #region 
                // Looks only at the direct children of each top-level node, whatever the mode, so
                // an unticked account whose campaigns are ticked still contributes those
                // campaigns.
                foreach (AbsBaseTreeNode absBaseTreeNode in TreeNodeCollection)
                {
                    foreach (AbsBaseTreeNode item in absBaseTreeNode.Children)
                    {
                        if (item.IsSelect)
                        {
                            selectCampaignNode.Add(item.Entity as Campaign);
                        }
                    }

                }
                #endregion
                return selectCampaignNode;
            }
        }

        /// <summary>
        /// Reused in the same way as selectCampaignNode: each read of SelectAccountNode clears and
        /// refills this instance.
        /// </summary>
        List<Account> selectAccountNode;
        public List<Account> SelectAccountNode
        {
            get
            {
                selectAccountNode.Clear();
                #region 账户推广
                // In Campaign mode an account counts if it is ticked itself or if at least one of
                // its campaigns is ticked. Example: account A is unticked, campaign c1 is unticked
                // and c2 is ticked, so A is added once, at c2.
                if (TreeNodeModel == TreeNodeModel.Campaign)
                {
                    foreach (AbsBaseTreeNode absBaseTreeNode in TreeNodeCollection)
                    {
                        if (absBaseTreeNode.IsSelect)
                        {
                            selectAccountNode.Add(absBaseTreeNode.Entity as Account);
                        }
                        else
                        {
                            foreach (AbsBaseTreeNode item in absBaseTreeNode.Children)
                            {
                               
                                    if (item.IsSelect)
                                    {
                                        selectAccountNode.Add(absBaseTreeNode.Entity as Account);
                                        // The break stops the scan at the first ticked campaign,
                                        // so an account with several ticked campaigns is still
                                        // listed only once.
                                        break;
                                    }
                            }
                        }

                    }
                }
                #endregion

                #region 账户同步
                else
                {
                    // In All and Account modes only the top-level check state counts; in All mode
                    // every node was set ticked, so every account is returned.
                    var list = TreeNodeCollection.Where(a => a.IsSelect).Select(a => a.Entity as Account).ToList();
                    foreach (var item in list)
                    {
                        selectAccountNode.Add(item);
                    }                }
                #endregion
                return selectAccountNode;
            }
        }

        bool canSelect;
        public bool CanSelect
        {
            get { return canSelect; }
            set
            {
                canSelect = value;
                RaisePropertyChanged("CanSelect");
            }
        }

        #endregion

        /// <summary>
        /// 构造器
        /// </summary>
        [ImportingConstructor]
        public AccountCampaignTreeViewModel()
        {
            // Both lists must exist before any read, because the Select getters call Clear on
            // them.
            selectCampaignNode = new List<Campaign>();
            selectAccountNode = new List<Account>();
            TreeNodeCollection = new ObservableCollection<AbsBaseTreeNode>();
            // Subscribed so that a later assignment to TreeNodeModel reconfigures the nodes built
            // below.
            this.PropertyChanged += this.AccountCampaignTreeViewModel_PropertyChanged;
            if (UserInfoCache.Instance.IsCompleteLoad)
            {
                AccountTreeSource(UserInfoCache.Instance.AccountList);
            }
            else
            {
                // The cache has not finished loading, so the tree is built when it raises
                // OnDataLoading.
                UserInfoCache.Instance.OnDataLoading += UserInfoCache_OnDataLoading;
            }

        }

        void UserInfoCache_OnDataLoading(object sender, EventArgs e)
        {
            // Detaching first means the tree is built only once, even if the cache raises the
            // event again.
            UserInfoCache.Instance.OnDataLoading -= UserInfoCache_OnDataLoading;
            AccountTreeSource(((UserInfoCache)sender).AccountList);
        }

        /// <summary>
        /// 树加载方法
        /// </summary>
        void AccountTreeSource(IList<Account> accounts)
        {
            // A rebuild replaces the whole tree; any campaign children and check state are
            // discarded.
            TreeNodeCollection.Clear();
            List<Account> hasrightaccounts = new List<Account>();//有权限账户
            # region 获取账户列表
            //获取传进来的账户列表
            if (accounts != null)
            {
                TreeNodeCollection.Clear();
                foreach (Account account in accounts)
                {
                    // Initializer assignments run in the order written, after the constructor:
                    // CanLoadCampaign is false before IsSelect becomes true, so the node's
                    // IsSelect handler does not start a campaign fetch.
                    var accountNode = new AccountTreeNode(null, account)
                    {
                        CanLoadCampaign = false,
                        IsSelect = true,
                        IsEnabled = false,

                    };

                    // In Account and Campaign modes the node is unticked first, which does nothing
                    // while it has no children. CanLoadCampaign is turned on only after that, so
                    // campaigns are fetched only when the user ticks the account.
                    if (TreeNodeModel == TreeNodeModel.Campaign || TreeNodeModel == TreeNodeModel.Account)
                    {
                        accountNode.IsSelect = false;
                        accountNode.IsEnabled = true;
                        accountNode.CanLoadCampaign = TreeNodeModel == TreeNodeModel.Campaign;
                    }
                    TreeNodeCollection.Add(accountNode);
                }
            }
            #endregion

        }


        /// <summary>
        /// 按权限逐个筛选账户并加载树
        /// </summary>
        /// <param name="accounts">源数据</param>
        /// <param name="index">当前账户指针</param>
        /// <param name="hasrightaccounts">账户权限状态</param>
        void AccountTreeSource(IList<Account> accounts, int index, IList<Account> hasrightaccounts)
        {
            // Walks the accounts one at a time through recursion. Once index passes the last
            // account, or the list is empty, a node is built for each account found to hold
            // HasSemBaseRight, using the same mode-dependent flags as the single-argument
            // overload.
            if (accounts.Count == 0 || accounts.Count < index + 1)
            {
                foreach (var account in hasrightaccounts)
                {
                    var accountNode = new AccountTreeNode(null, account)
                    {
                        CanLoadCampaign = false,
                        IsSelect = true,
                        IsEnabled = false,

                    };

                    if (TreeNodeModel == TreeNodeModel.Campaign || TreeNodeModel == TreeNodeModel.Account)
                    {
                        accountNode.IsSelect = false;
                        accountNode.IsEnabled = true;
                        accountNode.CanLoadCampaign = TreeNodeModel == TreeNodeModel.Campaign;
                    }
                    // Each Add goes through the application dispatcher, so the bound collection is
                    // changed on its UI thread whichever thread the recursion finishes on.
                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() => TreeNodeCollection.Add(accountNode)));
                }
                return;
            }
            var item = accounts[index];
            // The permission lookup is keyed by the account's ParentID. The next account is not
            // examined until this one's permission is known, so the order of accounts is kept.
            var accountRight = SEMRightServiceCache.GetAccountRight(item.ParentID);
            EventHandler handler = null;

            if (accountRight != null)
            {      
                // The permission is already loaded, so the decision is made now and recursion
                // continues at once.
                if (accountRight.IsLoad)
                {
                    if (accountRight.HasSemBaseRight)
                    {
                        hasrightaccounts.Add(item);
                    }
                    index++;
                    AccountTreeSource(accounts, index, hasrightaccounts);
                }
                else
                {
                    // The permission is still loading: decide and move to the next account when
                    // OnLoadComplete fires. The handler detaches itself so that it runs only once.
                    handler = (o, e) =>
                    {
                        accountRight.OnLoadComplete -= handler;
                        if (accountRight.HasSemBaseRight)
                        {
                            hasrightaccounts.Add(item);
                        }
                        index++;
                        AccountTreeSource(accounts, index, hasrightaccounts);
                    };
                    accountRight.OnLoadComplete += handler;
                }
            }
            else
            {
                // This handler reads the captured accountRight. It relies on the assignment below
                // having completed before the service raises OnLoadComplete.
                handler = (o, e) =>
                       {
                           accountRight.OnLoadComplete -= handler;
                           if (accountRight.HasSemBaseRight)
                           {
                               hasrightaccounts.Add(item);
                           }
                           index++;
                           AccountTreeSource(accounts, index, hasrightaccounts);

                       };
                accountRight = new SEMAccountRightService(item, handler);
            }

        }

       

        /// <summary>
        /// Reconfigures every top-level node when TreeNodeModel changes. In each case
        /// CanLoadCampaign is set and the children are cleared before IsSelect is written. If
        /// IsSelect were set to true first on a node whose CanLoadCampaign was still true, that
        /// node would start a campaign fetch.
        /// </summary>
        void AccountCampaignTreeViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "TreeNodeModel")
            {
                switch (TreeNodeModel)
                {
                    //全部
                    case TreeNodeModel.All:
                        // Writes through the property, so a CanSelect change notification is raised
                        // here.
                        CanSelect = false;
                        // Notifies the view that the mode-specific property named IsAllNode may
                        // have changed.
                        RaisePropertyChanged("IsAllNode");
                        // The cast below requires every top-level node to be an AccountTreeNode,
                        // which the tree builders guarantee.
                        foreach (var item in TreeNodeCollection)
                        {
                            ((AccountTreeNode)item).CanLoadCampaign = false;
                            item.Children.Clear();
                            item.IsSelect = true;
                            item.IsEnabled = false;
                        }
                        break;
                    //账户
                    case TreeNodeModel.Account:
                        CanSelect = true;
                        RaisePropertyChanged("IsAccountNode");
                        foreach (var item in TreeNodeCollection)
                        {
                            ((AccountTreeNode)item).CanLoadCampaign = false;
                            item.Children.Clear();
                            item.IsSelect = false;
                            item.IsEnabled = true;
                        }
                        break;
                    //计划
                    case TreeNodeModel.Campaign:
                        CanSelect = true;
                        RaisePropertyChanged("IsCampaignNode");
                        // Campaign mode only allows loading; campaigns are fetched later, when a
                        // node is ticked, because its children were cleared here.
                        foreach (var item in TreeNodeCollection)
                        {
                            ((AccountTreeNode)item).CanLoadCampaign = true;
                            item.Children.Clear();
                            item.IsSelect = false;
                            item.IsEnabled = true;
                        }

                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 通过计划的账户ID获取账户名称
        /// </summary>
        /// <param name="campaignID">计划ID</param>
        public string GetAccountNameByCampaignID(long campaignID)
        {
            try
            {
                foreach (AbsBaseTreeNode absBaseTreeNode in TreeNodeCollection)
                {
                    foreach (var item in absBaseTreeNode.Children)
                    {
                        // Compares each loaded campaign child's ParentID with the argument and
                        // returns the name of the top-level account that holds the first match.
                        // Only campaigns already fetched into the tree can match.
                        if (item.Entity.ParentID == campaignID)
                        {
                            return (absBaseTreeNode.Entity as Account).AccountName;
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
            // Returned when nothing matches or when any exception occurs during the search, since
            // the catch swallows it.
            return "";
        }
    }

  

    /// <summary>
    /// 节点模型
    /// </summary>
    public enum TreeNodeModel
    {
        /// <summary>
        /// All is the first member, so it is the default value of TreeNodeModel.
        /// </summary>
        All,
        Account,
        Campaign
    }
}
