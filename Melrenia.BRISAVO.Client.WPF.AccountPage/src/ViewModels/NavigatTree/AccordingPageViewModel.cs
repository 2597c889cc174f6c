/*
 * Drives the account navigation pane. It keeps the selected account's tree, the monitor folder
 * list and the right-hand data in step with account selection and the chosen tab. The constructor
 * subscribes to tree-refresh and add-account events, then starts loading the account list. The
 * completion callback builds the first tree and the folder list, and later account changes reuse
 * that folder list. Tab changes move three Prism regions between the campaign views and the
 * monitor-folder views. Every tree rebuild goes through LoadOrRefreshCurrentNode, which stores the
 * new root on the account list as CurrentNode.
 */
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.AccountVM;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Microsoft.Practices.Prism;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using Microsoft.Practices.Prism.Regions;
using System;
using System.ComponentModel.Composition;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree
{
    /// <summary>
    /// With the NonShared policy, MEF builds a new instance for each import. The constructor stores
    /// each one in the static Instance, so Instance points to the last one built.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AccordingPageViewModel : ViewModelBase
    {
        /// <summary>
        /// 当前账户信息
        /// </summary>
        private AccountListViewModel _accountListViewModel = new AccountListViewModel();
        /// <summary>
        /// 数据接收模型
        /// </summary>
        private EntitySelecterViewModel _entitySelecterViewModel;
        private DelegateCommand _currentAccountSelectedChangedCommand;
        private DelegateCommand _accountBrandCommand;
        private InteractionRequest<AccountManageViewModel> _sendAccountInfoRequest;
        private InteractionRequest<EntitySelecterViewModel> _entitySelecterRequest;
        private bool isLoad = false;
        private Action _loadAction;
        private MonitorFolderListViewModel _monitorFolderList;
        private int _selectedTabIndex;
        private DelegateCommand<object> _onTabSelectCommand;
        /// <summary>
        /// Set to true once AccountSelectedChangedCommandHandle has run, and never reset in this
        /// class. AddAccount checks it, so an added account triggers the full account-change
        /// refresh only while no change has been handled yet.
        /// </summary>
        private bool _accountChangeHandled;

        /// <summary>
        /// Mirrors the tab set through SelectedTabIndex: false for index 0 (the campaign tab), true
        /// for any other index.
        /// </summary>
        public bool isFolderSelected = false;
        /// <summary>
        /// 账户实例
        /// </summary>
        public static AccordingPageViewModel Instance { get; set; }
        /// <summary>
        /// 账户
        /// </summary>
        public AccountListViewModel AccountListViewModel
        {
            get
            {
                return AccountListViewModel.Instance;
            }
        }
        /// <summary>
        /// 获取引擎类型的数据模型
        /// </summary>
        public EntitySelecterViewModel EntitySelecterViewModel
        {
            get
            {
                return this._entitySelecterViewModel;
            }
            set
            {
                this._entitySelecterViewModel = value;
                RaisePropertyChanged("EntitySelecterViewModel");
            }
        }
        /// <summary>
        /// 当前账户发生变化时的触发事件
        /// </summary>
        public DelegateCommand AccountSelectedChangedCommand
        {
            get { return _currentAccountSelectedChangedCommand; }
            set
            {
                _currentAccountSelectedChangedCommand = value;
                RaisePropertyChanged("AccountSelectedChangedCommand");
            }
        }
        /// <summary>
        /// 树节点发生变化时的触发事件
        /// </summary>
        public DelegateCommand<INode> NodeSelectedChangedCommand
        {
            get;
            set;
        }
        /// <summary>
        /// 账户品牌关系变更命令
        /// </summary>
        public DelegateCommand AccountBrandCommand
        {
            get { return _accountBrandCommand; }
            set
            {
                _accountBrandCommand = value;
                RaisePropertyChanged("AccountBrandCommand");
            }
        }
        /// <summary>
        /// 发送账户请求
        /// </summary>
        public InteractionRequest<AccountManageViewModel> SendAccountInfoRequest
        {
            get { return _sendAccountInfoRequest; }
            set
            {
                _sendAccountInfoRequest = value;
                RaisePropertyChanged("SendAccountInfoRequest");
            }
        }
        /// <summary>
        /// 技术选择器的请求
        /// </summary>
        public InteractionRequest<EntitySelecterViewModel> EntitySelecterRequest
        {
            get
            {
                return this._entitySelecterRequest;
            }
            set
            {
                this._entitySelecterRequest = value;
                RaisePropertyChanged("EntitySelecterRequest");
            }
        }
        /// <summary>
        /// 是否加载
        /// </summary>
        public bool IsLoad
        {
            get { return isLoad; }
            // Setting true runs any pending LoadAction once and then clears it, so a second true
            // does nothing until a new action is assigned. Setting false only stores the flag.
            set
            {
                isLoad = value;
                if (value)
                {
                    if (LoadAction != null)
                    {
                        LoadAction();
                    }
                    LoadAction = null;
                }
            }
        }
        /// <summary>
        /// 加载动作
        /// </summary>
        public Action LoadAction
        {
            get { return _loadAction; }
            set { _loadAction = value; }
        }
        /// <summary>
        /// 监控文件视图
        /// </summary>
        public MonitorFolderListViewModel MonitorFolderList
        {
            get { return _monitorFolderList; }
            set { _monitorFolderList = value; RaisePropertyChanged("MonitorFolderList"); }
        }
        /// <summary>
        /// 选中的Tab索引
        /// </summary>
        public int SelectedTabIndex
        {
            get { return _selectedTabIndex; }
            set
            {
                // Every assignment re-issues the navigation requests, even when the index is
                // unchanged. Index 0 shows the campaign header, content and statistics views, and
                // every other index shows the monitor-folder ones. RegionManager must already be
                // injected by MEF before this runs.
                _selectedTabIndex = value;

                // The view name reaches the header view as a query parameter appended to its URI.
                UriQuery query = new UriQuery();
                if (value == 0)
                {

                    query.Add("ViowName", "CampaignPageView");
                    isFolderSelected = false;

                    RegionManager.RequestNavigate("NavigateTabRegion", new Uri("NavigateHeaderView" + query.ToString(), UriKind.Relative));
                    RegionManager.RequestNavigate("ContentRegion", new Uri("CampaignPageView", UriKind.Relative));
                    RegionManager.RequestNavigate("StatisticsInfoRegion", new Uri("AccountStatisticInfoView", UriKind.Relative));
                }
                else
                {
                    isFolderSelected = true;
                    query.Add("ViowName", "ViewFolder");
                    RegionManager.RequestNavigate("NavigateTabRegion", new Uri("NavigateMonitorHeaderView" + query.ToString(), UriKind.Relative));
                    RegionManager.RequestNavigate("ContentRegion", new Uri("MonitorFolderPageView", UriKind.Relative));
                    RegionManager.RequestNavigate("StatisticsInfoRegion", new Uri("MonitorFolderStatisticInfoView", UriKind.Relative));

                }

                RaisePropertyChanged("SelectedTabIndex");
            }
        }
        /// <summary>
        /// Tab选中时触发的命令
        /// </summary>
        public DelegateCommand<object> OnTabSelectCommand
        {
            get { return _onTabSelectCommand; }
            set { _onTabSelectCommand = value; RaisePropertyChanged("OnTabSelectCommand"); }
        }
        /// <summary>
        /// 区域管理器
        /// </summary>
        [Import]
        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// 实例化"导航树视图模型"
        /// </summary>
        public AccordingPageViewModel()
        {
            Instance = this;
            this.EntitySelecterRequest = new InteractionRequest<EntitySelecterViewModel>();
            base
                .EventAggregator.GetEvent<RefreshTreeEventByDownload>()
                .Subscribe(RefreshAccordingEventHandle); ;
            base.EventAggregator
            .GetEvent<AddAccountEvent>()
            .Subscribe(AddAccount);
            SendAccountInfoRequest = new InteractionRequest<AccountManageViewModel>();
            AccountSelectedChangedCommand = new DelegateCommand(AccountSelectedChangedCommandHandle);
            AccountBrandCommand = new DelegateCommand(AccountBrandHandle);


            AccordingPageService accordingPageService = new AccordingPageService(this);
            // The completion handler is attached before LoadData is called, so
            // getAccountDataComplete runs however quickly the load finishes.
            AccountListViewModel.OnLoadDataCompleted += new EventHandler(getAccountDataComplete);
            AccountListViewModel.LoadData();

            this.OnTabSelectCommand = new DelegateCommand<object>(tabindex =>
            {

            });



        }
        /// <summary>
        /// 加载手风琴视图模型数据
        /// </summary>
        public void LoadAccordingPageViewModelDatas()
        {
            // Rebuilds only the tree for the selected account. Unlike the Account overload, it
            // does not load the right-hand data, and with no selection it does nothing.
            if (AccountListViewModel.SelectAccount != null)
            {
                this.LoadOrRefreshCurrentNode(AccountListViewModel.SelectAccount, true);
            }
        }
        /// <summary>
        /// 刷新账户
        /// </summary>
        private void getAccountDataComplete(object sender, EventArgs args)
        {
            // First fills the tree and right-hand data, or marks the header loaded when nothing is
            // selected. It then builds the folder list for the selected account's ParentID, or for
            // ID 0 when there is no selection. AccountSelectedChangedCommandHandle later reuses
            // this MonitorFolderList instead of creating its own.
            this.LoadAccordingPageViewModelDatas(AccountListViewModel.SelectAccount);
            if (AccountListViewModel.SelectAccount != null)
            {
                this.MonitorFolderList = new MonitorFolderListViewModel(AccountListViewModel.SelectAccount.ParentID);
            }
            else
            {
                this.MonitorFolderList = new MonitorFolderListViewModel(0); ;
            }

        }
        /// <summary>
        /// 异步加载界面的视图数据
        /// </summary>
        public void LoadAccordingPageViewModelDatas(Account account)
        {
            if (account != null)
            {
                this.LoadOrRefreshCurrentNode(account, true);
                AccountPageViewModelService.LoadDataRight(account);
            }
            else
            {
                // With no account there is no tree to load, so the navigation header is marked
                // loaded directly.
                NavigateHeaderService.SetNavigateHeaderLoaded();
            }
        }
        /// <summary>
        /// 加载或则刷新当前的节点
        /// </summary>
        public void LoadOrRefreshCurrentNode(bool isNoticeAllPart)
        {
            if (AccountListViewModel.SelectAccount != null)
            {
                this.LoadOrRefreshCurrentNode(AccountListViewModel.SelectAccount, isNoticeAllPart);
            }
        }
        /// <summary>
        /// 加载或者刷新当前节点
        /// </summary>
        /// <param name="currentAccount">当前账户，传null会显示 正在加载... </param>
        /// <param name="isNoticeAllPart">是否通知所有部分</param>
        public void LoadOrRefreshCurrentNode(Account currentAccount, bool isNoticeAllPart)
        {
            // A null account leaves everything unchanged. Otherwise a fresh root node is created
            // on every call rather than reusing CurrentNode, and that root's own IsLoaded flag is
            // passed to LoadDatas.
            if (currentAccount != null)
            {
                var rootNode = new AccountNode(base.EventAggregator).CreateNode(currentAccount, NodeType.Account, null);
                if (rootNode != null)
                {

                    rootNode
                        .LoadDatas(rootNode, isNoticeAllPart, rootNode.IsLoaded, node =>
                        {
                            // Runs when LoadDatas hands back a node: the node goes through the
                            // root's publish command, and the account is announced to the keyword
                            // views.
                            rootNode.PublishCommand.Execute(node);
                            this.EventAggregator.GetEvent<NavigatAccountCompleteToKeywordEvent>().Publish(currentAccount);

                        });
                }
                // Assigned whether or not CreateNode returned a node, so a null result clears
                // CurrentNode.
                AccountListViewModel.CurrentNode = rootNode;
            }
        }
        /// <summary>
        /// 账户发生变化时触发的事件
        /// </summary>
        public void AccountSelectedChangedCommandHandle()
        {
            // With a selection, the tree, the folder list (keyed by the account's ParentID) and
            // the right-hand data are all reloaded. Without one, each is reset: CurrentNode is
            // cleared, right-hand data is loaded for null, folders are reloaded for ID 0, and a
            // null node selection is published.
            if (AccountListViewModel.SelectAccount != null)
            {
                this.LoadOrRefreshCurrentNode(AccountListViewModel.SelectAccount, true);
                this.MonitorFolderList.AccountID = AccountListViewModel.SelectAccount.ParentID;
                this.MonitorFolderList.RefreshFolder();
                AccountPageViewModelService.LoadDataRight(AccountListViewModel.SelectAccount);
            }
            else
            {
                AccountListViewModel.CurrentNode = null;
                AccountPageViewModelService.LoadDataRight(null);
                this.MonitorFolderList.AccountID = 0;
                this.MonitorFolderList.RefreshFolder();
                EventAggregator.GetEvent<SeletedNodeChangedEvent>().Publish(null);
            }
            _accountChangeHandled = true;
        }
        /// <summary>
        /// 添加或者删除账户引起树数据变化的更新
        /// </summary>
        public void RefreshAccordingEventHandle(RefreshTreeData accountList)
        {
            // Ignored when there is no payload or no selected account.
            if (accountList == null || AccountListViewModel.SelectAccount == null)
            {
                return;
            }
            //修改账户名称
            if (accountList.Flag == RefreshTreeType.One && accountList.Account.ParentID == AccountListViewModel.SelectAccount.ParentID && AccountListViewModel.SelectAccount != null)
            {
                this.LoadOrRefreshCurrentNode(AccountListViewModel.SelectAccount, true);
                AccountPageViewModelService.LoadDataRight(AccountListViewModel.SelectAccount);
            }
            //修改账户分类状态
            if (accountList.Flag == default(RefreshTreeType) && AccountListViewModel.SelectAccount != null)
            {
                this.LoadOrRefreshCurrentNode(AccountListViewModel.SelectAccount, true);
                AccountPageViewModelService.LoadDataRight(AccountListViewModel.SelectAccount);
            }

        }
        /// <summary>
        /// 账户品牌管理命令处理事件
        /// </summary>
        public void AccountBrandHandle()
        {
            // Each call builds a fresh dialog model with its own ModifyAccountViewModel, and
            // raising the request lets the view's interaction trigger show it.
            AccountManageViewModel modifyAccount = new AccountManageViewModel();
            modifyAccount.ModifyAccountViewModel = new ModifyAccountViewModel(base.EventAggregator);
            SendAccountInfoRequest.Raise(modifyAccount);
        }
        /// <summary>
        /// 技术选择器模型响应
        /// </summary>
        public void RaiseEntitySelecter(INode currentNode, Action<INode, SearchEngineType> onSelected)
        {
            // Every call replaces the previous selector model with a new one. Init gives it the
            // node and the callback that receives the chosen engine type. The setter notifies
            // bindings before the request is raised.
            this.EntitySelecterViewModel = new EntitySelecterViewModel();
            this.EntitySelecterViewModel.Init(currentNode, onSelected);
            this.EntitySelecterRequest.Raise(this.EntitySelecterViewModel);
        }

        /// <summary>
        /// 添加账户的修改，是指改变的列表，不添加树
        /// </summary>
        public void AddAccount(Account model)
        {
            // Only runs the change handler when no account change has been handled yet; once one
            // has been, later added accounts refresh nothing here.
            if (!_accountChangeHandled)
            {
                AccountSelectedChangedCommandHandle();
            }
        }
    }
}
