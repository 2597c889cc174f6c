/*
 * Keeps the account page's header tab state (campaign, ad group, keyword, creative) and turns tree
 * selections, header clicks and incoming region navigations into Prism region navigations. Node
 * selections and the header command both end in NavigateToViewByNavigateHeaderType. That method
 * publishes the current node, sets the search bar entity type and, unless a folder is selected,
 * fills ContentRegion and StatisticsInfoRegion. Navigations that reach OnNavigatedTo before the
 * first level has loaded are parked in LoadAction. They run once IsLoad first becomes true, which
 * happens on the first node selection or on SetLoaded.
 */
namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree
{
    using System;
    using System.ComponentModel.Composition;
    using System.Windows;
    using System.Windows.Threading;

    using Melrenia.BRISAVO.Client.DataModels;
    using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
    using Melrenia.BRISAVO.Client.WPF.Common.Interface;
    using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;

    using Microsoft.Practices.Prism;
    using Microsoft.Practices.Prism.Commands;
    using Microsoft.Practices.Prism.Regions;

    /// <summary>
    /// Exported as a shared MEF part, so every import gets the same instance. Because
    /// IsNavigationTarget also returns true, Prism reuses this one object, with its checked flags,
    /// CurrentNode and pending LoadAction, across navigations.
    /// </summary>
    [Export]
    [PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.Shared)]
    public class NavigateHeaderViewModel : ViewModelBase, INavigationAware
    {
        #region Fields

        private int _operationID = 46;
        private bool isCampaignChecked;
        private bool isAdGroupChecked;
        private bool isKeywordChecked;
        private bool isCreativeChecked;
        /// <summary>
        /// Last node received from the selection event. It may be null, and then the statistics
        /// helpers navigate nothing.
        /// </summary>
        private INode currentNode;
        private DelegateCommand<object> navigateHeaderSelectedCommand;
        /// <summary>
        /// Becomes true on the first node selection or on SetLoaded; only setting it to true runs
        /// LoadAction.
        /// </summary>
        private bool isLoad;
        /// <summary>
        /// Holds at most one deferred navigation, so a second OnNavigatedTo before loading replaces
        /// the first.
        /// </summary>
        private Action _loadAction;

        #endregion //Fields

        #region Constructors

        public NavigateHeaderViewModel()
        {
            // The created service is not kept in a field; it gets this view model as its
            // constructor argument.
            new NavigateHeaderService(this);

            // Every published node change is routed to SeletedNodeChangedEventHandle, which both
            // navigates and marks the page loaded.
            base.EventAggregator.GetEvent<SeletedNodeChangedEvent>().Subscribe(SeletedNodeChangedEventHandle);
            // The handler converts the parameter with Convert.ToInt32 before casting it to
            // NavigateHeaderTypeEnum, so a boxed int, a boxed enum or a numeric string all work.
            this.NavigateHeaderSelectedCommand = new DelegateCommand<object>(NavigateHeaderSelectedCommandHandle);
        }

        #endregion //Constructors

        #region Properties

        /// <summary>
        /// MEF sets this import after construction, so it is still null inside the constructor;
        /// every navigation method relies on it being set by then.
        /// </summary>
        [Import]
        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// Each checked setter only stores its own flag and raises change notification; it does not
        /// clear the other three flags.
        /// </summary>
        public bool IsCampaignChecked
        {
            get
            {
                return isCampaignChecked;
            }
            set
            {
                isCampaignChecked = value;
                this.RaisePropertyChanged("IsCampaignChecked");
            }
        }

        public int OperationID
        {
            get { return _operationID; }
            set
            {
                _operationID = value;
                this.RaisePropertyChanged("OperationID");
            }
        }

        /// <summary>
        /// 搜索
        /// </summary>
        public ISearchBarViewModel SearchBarViewModel
        {
            // Always returns the shared SearchBarCViewModel.Instance. Navigation writes its
            // EntityType so the search bar matches the level being shown.
            get { return SearchBarCViewModel.Instance; }
        }

        public bool IsAdGroupChecked
        {
            get
            {
                return isAdGroupChecked;
            }
            set
            {
                isAdGroupChecked = value;
                this.RaisePropertyChanged("IsAdGroupChecked");
            }
        }

        public bool IsKeywordChecked
        {
            get
            {
                return isKeywordChecked;
            }
            set
            {
                isKeywordChecked = value;
                this.RaisePropertyChanged("IsKeywordChecked");
            }
        }

        public bool IsCreativeChecked
        {
            get
            {
                return isCreativeChecked;
            }
            set
            {
                isCreativeChecked = value;
                this.RaisePropertyChanged("IsCreativeChecked");
            }
        }
        public INode CurrentNode
        {
            get
            {
                return currentNode;
            }
            set
            {
                currentNode = value;
                this.RaisePropertyChanged("CurrentNode");
            }
        }

        public DelegateCommand<object> NavigateHeaderSelectedCommand
        {
            get
            {
                return navigateHeaderSelectedCommand;
            }
            set
            {
                navigateHeaderSelectedCommand = value;
                this.RaisePropertyChanged("NavigateHeaderSelectedCommand");
            }
        }

        #endregion //Properties

        #region Methods
        /// <summary>
        /// 某个层级加载成功
        /// </summary>
        public void SetLoaded()
        {
            // Writes the backing field, so no IsCampaignChecked change notification is raised
            // here.
            this.isCampaignChecked = true;
            // Only the first call flips IsLoad, which runs any navigation parked by OnNavigatedTo.
            if (!IsLoad)
            {
                IsLoad = true;

            }
        }
        /// <summary>
        /// Maps the selected node to the child level to show. Account shows campaigns, Campaign
        /// shows ad groups, and AdGroup stays on creatives if that tab is checked, otherwise
        /// keywords; a null node shows campaigns. Other node types only update CurrentNode. All of
        /// these calls pass isQuickTrack false, so while a folder is selected they change no
        /// region.
        /// </summary>
        public void SeletedNodeChangedEventHandle(INode node)
        {
            if (node != null)//当前节点有层级关系
            {
                UriQuery query = new UriQuery();
                this.CurrentNode = node;

                // Example: selecting a Campaign node checks the ad group tab. With no folder
                // selected, it shows AdGroupPageView in ContentRegion and
                // CampaignStatisticInfoView in StatisticsInfoRegion.
                if (node.NodeType == NodeType.Account)
                {
                    IsCampaignChecked = true;

                    NavigateToViewByNavigateHeaderType(NavigateHeaderTypeEnum.Campaign, string.Empty, false);
                }
                else if (node.NodeType == NodeType.Campaign)
                {
                    IsAdGroupChecked = true;

                    NavigateToViewByNavigateHeaderType(NavigateHeaderTypeEnum.AdGroup, string.Empty, false);
                }
                else if (node.NodeType == NodeType.AdGroup)
                {
                    // With the creative tab already checked, moving between ad groups keeps
                    // creatives instead of switching to keywords.
                    if (this.IsCreativeChecked)
                    {
                        NavigateToViewByNavigateHeaderType(NavigateHeaderTypeEnum.Creative, string.Empty, false);

                    }
                    else if (!this.IsCreativeChecked)
                    {
                        IsKeywordChecked = true;

                        NavigateToViewByNavigateHeaderType(NavigateHeaderTypeEnum.Keyword, string.Empty, false);
                    }
                }
            }
            else
            {
                // CurrentNode keeps its previous value on this path, so that earlier node is what
                // gets published.
                IsCampaignChecked = true;

                NavigateToViewByNavigateHeaderType(NavigateHeaderTypeEnum.Campaign, string.Empty, false);
            }

            // Runs after the navigation above, so a parked quick-track navigation from
            // OnNavigatedTo executes last and decides the final page.
            if (!IsLoad)
            {
                IsLoad = true;
            }
        }

        public void NavigateHeaderSelectedCommandHandle(object navigateHeaderType)
        {

            NavigateToViewByNavigateHeaderType((NavigateHeaderTypeEnum)Convert.ToInt32(navigateHeaderType), string.Empty, false);
        }

        /// <summary>
        /// Runs synchronously on the UI dispatcher. queryString is appended straight to the view
        /// name, so it must be empty or a complete query part, such as the UriQuery text passed by
        /// OnNavigatedTo. isQuickTrack true forces navigation even when a folder is selected,
        /// unselecting that folder first. With false, a selected folder leaves both regions
        /// unchanged, and only the event and the search bar entity type are updated.
        /// </summary>
        public void NavigateToViewByNavigateHeaderType(NavigateHeaderTypeEnum navigateHeaderType, string queryString, bool isQuickTrack)
        {
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                // The current node is published before any check, so listeners are notified even
                // for NoneType or when a selected folder blocks navigation.
                EventAggregator.GetEvent<TabToCampaignAndAdGroupAndKeyWordAndCreativeEvent>().Publish(this.CurrentNode);
                // NoneType throws from inside the dispatcher callback.
                if (navigateHeaderType == NavigateHeaderTypeEnum.NoneType)
                {
                    throw new Exception("未实现");
                }
                else if (navigateHeaderType == NavigateHeaderTypeEnum.Campaign)
                {
                    SearchBarViewModel.EntityType = EntityTypeEnum.Campaign;
                    if (isQuickTrack || !AccordingPageService.IfFolderSelected())
                    {
                        // This inner check matters only on the quick-track path, where a selected
                        // folder is cleared before the page changes.
                        if (AccordingPageService.IfFolderSelected()) AccordingPageService.SetFolderUnSelected();
                        // The campaign page is always paired with the account statistics view,
                        // whatever CurrentNode is.
                        RegionManager.RequestNavigate("ContentRegion", new Uri("CampaignPageView" + queryString, UriKind.Relative));
                        RegionManager.RequestNavigate("StatisticsInfoRegion", new Uri("AccountStatisticInfoView", UriKind.Relative));
                    }
                }
                else if (navigateHeaderType == NavigateHeaderTypeEnum.AdGroup)
                {
                    SearchBarViewModel.EntityType = EntityTypeEnum.AdGroup;
                    if (isQuickTrack || !AccordingPageService.IfFolderSelected())
                    {
                        if (AccordingPageService.IfFolderSelected()) AccordingPageService.SetFolderUnSelected();
                        // The statistics region is chosen from CurrentNode before the content page
                        // is requested.
                        NavigateToViewByCurrentNodeForAdGroup();
                        RegionManager.RequestNavigate("ContentRegion", new Uri("AdGroupPageView" + queryString, UriKind.Relative));
                    }
                }
                else if (navigateHeaderType == NavigateHeaderTypeEnum.Keyword)
                {
                    SearchBarViewModel.EntityType = EntityTypeEnum.Keyword;
                    if (isQuickTrack || !AccordingPageService.IfFolderSelected())
                    {
                        if (AccordingPageService.IfFolderSelected()) AccordingPageService.SetFolderUnSelected();
                        // Only the Keyword and Creative branches set their own tab flag here;
                        // Campaign and AdGroup rely on their callers to do it.
                        this.IsKeywordChecked = true;
                        NavigateToViewByCurrentNodeForKeyWordAndCreative();
                        RegionManager.RequestNavigate("ContentRegion", new Uri("KeywordPageView" + queryString, UriKind.Relative));
                    }
                }
                else if (navigateHeaderType == NavigateHeaderTypeEnum.Creative)
                {
                    SearchBarViewModel.EntityType = EntityTypeEnum.Creative;
                    if (isQuickTrack || !AccordingPageService.IfFolderSelected())
                    {
                        if (AccordingPageService.IfFolderSelected()) AccordingPageService.SetFolderUnSelected();
                        this.IsCreativeChecked = true;
                        NavigateToViewByCurrentNodeForKeyWordAndCreative();
                        RegionManager.RequestNavigate("ContentRegion", new Uri("CreativePageView" + queryString, UriKind.Relative));
                    }
                }
            }));
        }

        public bool IsLoad
        {
            get
            {
                return this.isLoad;
            }
            set
            {
                this.isLoad = value;
                // Setting true invokes LoadAction and then clears it, so a parked navigation runs
                // at most once. Setting false keeps the action, and setting true again later does
                // nothing unless a new action was parked.
                if (value == true)
                {
                    if (this.LoadAction != null)
                    {
                        this.LoadAction();
                    }

                    this.LoadAction = null;
                }
            }
        }

        /// <summary>
        /// Set by OnNavigatedTo while IsLoad is false; read and cleared by the IsLoad setter.
        /// </summary>
        public Action LoadAction
        {
            get
            {
                return this._loadAction;
            }
            set
            {
                this._loadAction = value;
            }
        }
        /// <summary>
        /// Returning true makes Prism reuse this instance for any navigation to its view instead of
        /// creating another.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        /// <summary>
        /// Nothing is saved on leaving; the flags and CurrentNode stay as they are on the shared
        /// instance.
        /// </summary>
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {

        }

        /// <summary>
        /// Rebuilds a query from only the ViewAction and ViewValue parameters and uses the ViowName
        /// parameter to pick the level; a missing or unknown name does nothing. Every target
        /// navigates with isQuickTrack true, so it overrides a selected folder. Example: ViowName
        /// KeywordPageView, once loaded, checks the keyword tab and navigates ContentRegion to
        /// KeywordPageView followed by that query text.
        /// </summary>
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            if (navigationContext != null)
            {
                UriQuery query = new UriQuery();

                // Absent parameters are skipped, so the rebuilt query holds zero, one or two
                // entries.
                if (navigationContext.Parameters["ViewAction"] != null)
                {
                    query.Add("ViewAction", navigationContext.Parameters["ViewAction"]);
                }
                if (navigationContext.Parameters["ViewValue"] != null)
                {
                    query.Add("ViewValue", navigationContext.Parameters["ViewValue"]);
                }
                if (navigationContext.Parameters["ViowName"] != null)
                {
                    switch (navigationContext.Parameters["ViowName"])
                    {
                        case "CampaignPageView":
                            // Before the first level has loaded, the navigation is parked instead.
                            // The lambda captures query, and its text is produced only when IsLoad
                            // becomes true.
                            if (this.IsLoad)//父亲层已经加载过
                            {
                                IsCampaignChecked = true;
                                NavigateToViewByNavigateHeaderType(NavigateHeaderTypeEnum.Campaign, query.ToString(), true);
                            }
                            else if (!this.IsLoad)//父亲层未加载过
                            {
                                this.LoadAction = () =>
                                    {
                                        IsCampaignChecked = true;
                                        NavigateToViewByNavigateHeaderType(NavigateHeaderTypeEnum.Campaign, query.ToString(), true);
                                    };

                            }

                            break;
                        case "AdGroupPageView":
                            if (this.IsLoad)
                            {
                                IsAdGroupChecked = true;
                                NavigateToViewByNavigateHeaderType(NavigateHeaderTypeEnum.AdGroup, query.ToString(), true);
                                // Return and break end the method the same way here, since nothing
                                // follows the switch.
                                return;
                            }
                            else
                            {
                                this.LoadAction = () =>
                                    {
                                        IsAdGroupChecked = true;
                                        NavigateToViewByNavigateHeaderType(NavigateHeaderTypeEnum.AdGroup, query.ToString(), true);
                                    };
                            }

                            break;
                        case "KeywordPageView":
                            if (this.IsLoad)
                            {
                                IsKeywordChecked = true;
                                NavigateToViewByNavigateHeaderType(NavigateHeaderTypeEnum.Keyword, query.ToString(), true);
                                return;
                            }
                            else
                            {
                                this.LoadAction = () =>
                                    {
                                        IsKeywordChecked = true;
                                        NavigateToViewByNavigateHeaderType(NavigateHeaderTypeEnum.Keyword, query.ToString(), true);
                                    };
                            }

                            break;
                        case "CreativePageView":
                            if (this.IsLoad)
                            {
                                IsCreativeChecked = true;
                                NavigateToViewByNavigateHeaderType(NavigateHeaderTypeEnum.Creative, query.ToString(), true);
                                return;
                            }
                            else
                            {
                                this.LoadAction = () =>
                                    {
                                        IsCreativeChecked = true;
                                        NavigateToViewByNavigateHeaderType(NavigateHeaderTypeEnum.Creative, query.ToString(), true);
                                    };
                            }

                            break;

                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the statistics view for the ad group page from CurrentNode. Account gives
        /// AccountStatisticInfoView, while Campaign and AdGroup both give
        /// CampaignStatisticInfoView; null or any other node type leaves StatisticsInfoRegion
        /// unchanged.
        /// </summary>
        public void NavigateToViewByCurrentNodeForAdGroup()
        {

            if (CurrentNode != null)
            {
                if (CurrentNode.NodeType == NodeType.Account)
                {
                    RegionManager.RequestNavigate("StatisticsInfoRegion", new Uri("AccountStatisticInfoView", UriKind.Relative));
                }
                else if (CurrentNode.NodeType == NodeType.Campaign)
                {
                    RegionManager.RequestNavigate("StatisticsInfoRegion", new Uri("CampaignStatisticInfoView", UriKind.Relative));
                }
                else if (CurrentNode.NodeType == NodeType.AdGroup)
                {
                    RegionManager.RequestNavigate("StatisticsInfoRegion", new Uri("CampaignStatisticInfoView", UriKind.Relative));
                }
            }
        }
        /// <summary>
        /// Same mapping as for the ad group page, except that an AdGroup node shows
        /// AdGroupStatisticInfoView; used for both keyword and creative pages.
        /// </summary>
        public void NavigateToViewByCurrentNodeForKeyWordAndCreative()
        {
            if (CurrentNode != null)
            {
                if (CurrentNode.NodeType == NodeType.Account)
                {
                    RegionManager.RequestNavigate("StatisticsInfoRegion", new Uri("AccountStatisticInfoView", UriKind.Relative));
                }
                else if (CurrentNode.NodeType == NodeType.Campaign)
                {
                    RegionManager.RequestNavigate("StatisticsInfoRegion", new Uri("CampaignStatisticInfoView", UriKind.Relative));
                }
                else if (CurrentNode.NodeType == NodeType.AdGroup)
                {
                    RegionManager.RequestNavigate("StatisticsInfoRegion", new Uri("AdGroupStatisticInfoView", UriKind.Relative));
                }
            }
        }
        #endregion //Methods
    }
}
