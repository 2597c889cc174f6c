using System;
using System.ComponentModel.Composition;

using Microsoft.Practices.Prism;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Regions;

using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree
{
    /// <summary>
    /// The shared creation policy gives one instance per container. The check flags, CurrentNode
    /// and the pending LoadAction are therefore common to every consumer of this export.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class NavigateHeaderViewModel : ViewModelBase, INavigationAware
    {
        #region Properties

        /// <summary>
        /// The region manager.
        /// </summary>
        private IRegionManager _RegionManager;
        /// <summary>
        /// Gets or sets the region manager.
        /// </summary>
        /// <value>
        /// The region manager.
        /// </value>
        [Import]
        public IRegionManager RegionManager
        {
            get { return _RegionManager; }
            set { _RegionManager = value; }
        }
        /// <summary>
        /// The is campaign checked.
        /// </summary>
        private bool _IsCampaignChecked;
        /// <summary>
        /// Gets or sets a value indicating whether this instance is campaign checked.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is campaign checked; otherwise, <c>false</c>.
        /// </value>
        public bool IsCampaignChecked
        {
            get { return _IsCampaignChecked; }
            set
            {
                _IsCampaignChecked = value;
                this.RaisePropertyChanged("IsCampaignChecked");
            }
        }
        /// <summary>
        /// The operation ID.
        /// </summary>
        private int _OperationID;
        /// <summary>
        /// Gets or sets the operation ID.
        /// </summary>
        /// <value>
        /// The operation ID.
        /// </value>
        public int OperationID
        {
            get { return _OperationID; }
            set
            {
                _OperationID = value;
                this.RaisePropertyChanged("OperationID");
            }
        }
        /// <summary>
        /// Gets the search bar view model.
        /// </summary>
        /// <value>
        /// The search bar view model.
        /// </value>
        public ISearchBarViewModel SearchBarViewModel
        {
            get { return SearchBarCViewModel.Instance; }
        }
        /// <summary>
        /// The is ad group checked.
        /// </summary>
        private bool _IsAdGroupChecked;
        /// <summary>
        /// Gets or sets a value indicating whether this instance is ad group checked.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is ad group checked; otherwise, <c>false</c>.
        /// </value>
        public bool IsAdGroupChecked
        {
            get { return _IsAdGroupChecked; }
            set
            {
                _IsAdGroupChecked = value;
                this.RaisePropertyChanged("IsAdGroupChecked");
            }
        }
        /// <summary>
        /// The is keyword checked.
        /// </summary>
        private bool _IsKeywordChecked;
        /// <summary>
        /// Gets or sets a value indicating whether this instance is keyword checked.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is keyword checked; otherwise, <c>false</c>.
        /// </value>
        public bool IsKeywordChecked
        {
            get { return _IsKeywordChecked; }
            set
            {
                _IsKeywordChecked = value;
                this.RaisePropertyChanged("IsKeywordChecked");
            }
        }
        /// <summary>
        /// The is creative checked.
        /// </summary>
        private bool _IsCreativeChecked;
        /// <summary>
        /// Gets or sets a value indicating whether this instance is creative checked.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is creative checked; otherwise, <c>false</c>.
        /// </value>
        public bool IsCreativeChecked
        {
            get { return _IsCreativeChecked; }
            set
            {
                _IsCreativeChecked = value;
                this.RaisePropertyChanged("IsCreativeChecked");
            }
        }
        /// <summary>
        /// The current node.
        /// </summary>
        private INode _CurrentNode;
        /// <summary>
        /// Gets or sets the current node.
        /// </summary>
        /// <value>
        /// The current node.
        /// </value>
        public INode CurrentNode
        {
            get { return _CurrentNode; }
            set
            {
                _CurrentNode = value;
                this.RaisePropertyChanged("CurrentNode");
            }
        }

        /// <summary>
        /// The navigate header selected command.
        /// </summary>
        private DelegateCommand<object> _NavigateHeaderSelectedCommand;

        /// <summary>
        /// Gets or sets the navigate header selected command.
        /// </summary>
        /// <value>
        /// The navigate header selected command.
        /// </value>
        public DelegateCommand<object> NavigateHeaderSelectedCommand
        {
            get { return _NavigateHeaderSelectedCommand; }
            set
            {
                _NavigateHeaderSelectedCommand = value;
                this.RaisePropertyChanged("NavigateHeaderSelectedCommand");
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="NavigateHeaderViewModel" /> class.
        /// </summary>
        public NavigateHeaderViewModel()
        {
            _OperationID = 46;

            var service = new NavigateHeaderService(this);
            // RegionManager is an MEF property import and is set only after this constructor
            // returns, so nothing here may navigate.
            this.EventAggregator.GetEvent<SeletedNodeChangedEvent>().Subscribe(SeletedNodeChangedEventHandle);
            NavigateHeaderSelectedCommand = new DelegateCommand<object>(NavigateHeaderSelectedCommandHandle);

        }
        #endregion

        #region Commands Methods
        /// <summary>
        /// Sets the loaded.
        /// </summary>
        public void SetLoaded()
        {
            // Sets the field directly, so no change notification is raised and the other check
            // flags are untouched.
            this._IsCampaignChecked = true;

            // Marking the instance loaded runs and clears any navigation deferred by
            // OnNavigatedTo.
            if (!this.IsLoad)
            {
                this.IsLoad = true;
            }
        }
        /// <summary>
        /// Seleteds the node changed event handle.
        /// </summary>
        /// <param name="node">The node.</param>
        public void SeletedNodeChangedEventHandle(INode node)
        {
            if (node != null)
            {
                var query = new UriQuery();

                CurrentNode = node;

                // Node types other than Campaign, AdGroup and Creative still become CurrentNode
                // but cause no navigation.
                if (node.NodeType == NodeType.Campaign)
                {
                    IsCampaignChecked = true;
                    NavigateToViewByNavigateHeaderType(NavigateHeaderTypeEnum.Campaign, string.Empty, false);
                }
                else if (node.NodeType == NodeType.AdGroup)
                {
                    IsAdGroupChecked = true;
                    NavigateToViewByNavigateHeaderType(NavigateHeaderTypeEnum.AdGroup, string.Empty, false);
                }
                else if (node.NodeType == NodeType.Creative)
                {
                    // A creative node keeps the creative view only while IsCreativeChecked is
                    // true; otherwise it falls back to the keyword view. The Creative navigation
                    // below sets that flag.
                    if (IsCreativeChecked)
                    {
                        NavigateToViewByNavigateHeaderType(NavigateHeaderTypeEnum.Creative, string.Empty, false);
                    }
                    else
                    {
                        IsKeywordChecked = true;
                        NavigateToViewByNavigateHeaderType(NavigateHeaderTypeEnum.Keyword, string.Empty, false);
                    }
                }
            }
            else
            {
                // A null node resets the header to the campaign view.
                this.IsCampaignChecked = true;
                NavigateToViewByNavigateHeaderType(NavigateHeaderTypeEnum.Campaign, string.Empty, false);
            }

            // The first node change also counts as loading. A navigation deferred by OnNavigatedTo
            // therefore runs after the one triggered above and issues its requests afterwards.
            if (!this.IsLoad)
            {
                this.IsLoad = true;
            }
        }
        /// <summary>
        /// Navigates the header selected command handle.
        /// </summary>
        /// <param name="navigateHeaderType">Type of the navigate header.</param>
        public void NavigateHeaderSelectedCommandHandle(object navigateHeaderType)
        {
            // The parameter goes through Convert.ToInt32, so an enum value, an integer or a
            // numeric string works. A non-numeric string throws a FormatException here.
            NavigateToViewByNavigateHeaderType((NavigateHeaderTypeEnum)Convert.ToInt32(navigateHeaderType), string.Empty, false);
        }
        /// <summary>
        /// Navigates to view by navigate header type.
        /// </summary>
        /// <param name="navigateHeaderType">Type of the navigate header.</param>
        /// <param name="queryString">The query string.</param>
        /// <param name="isQuickTrack">if set to <c>true</c> [is quick track].</param>
        public void NavigateToViewByNavigateHeaderType(NavigateHeaderTypeEnum navigateHeaderType, String queryString, Boolean isQuickTrack)
        {
            // Prism event subscribers run on the publisher's thread by default, so everything here
            // is marshalled onto the UI thread with a blocking Invoke before regions or bound
            // properties are touched.
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                // The current node is published before the type is checked, so listeners are
                // notified even when the call then throws.
                this.EventAggregator.GetEvent<TabToCampaignAndAdGroupAndKeyWordAndCreativeEvent>().Publish(CurrentNode);

                // The enum's default (zero) value is rejected. A null or 0 command parameter
                // reaches this throw.
                if (navigateHeaderType == default(NavigateHeaderTypeEnum))
                {
                    throw new Exception("Error for navigating to view");
                }

                if (navigateHeaderType == NavigateHeaderTypeEnum.Campaign)
                {
                    SearchBarViewModel.EntityType = EntityTypeEnum.Campaign;
                    // When a folder is selected, only quick-track calls (those from OnNavigatedTo)
                    // navigate, and they clear the folder selection first. Header clicks and node
                    // changes then only update the search bar entity type and leave the current
                    // view in place.
                    if (isQuickTrack || !AccordingPageService.IfFolderSelected())
                    {
                        if (AccordingPageService.IfFolderSelected())
                        {
                            AccordingPageService.SetFolderUnSelected();
                        }

                        // queryString is appended verbatim to the view name, so it must be empty
                        // or begin with the query separator. Callers pass either string.Empty or
                        // UriQuery.ToString().
                        this.RegionManager.RequestNavigate(RegionNames.MainContentRegion, new Uri("CampaignNavigationBar" + queryString, UriKind.Relative));
                        // Only the campaign view also replaces the navigate bar region; the other
                        // types leave it as it is.
                        this.RegionManager.RequestNavigate(RegionNames.MainNavigateBarContentRegion, new Uri(NavigationUriFragments.MainCampaignNavigationBar, UriKind.Relative));

                    }
                }
                else if (navigateHeaderType == NavigateHeaderTypeEnum.AdGroup)
                {
                    SearchBarViewModel.EntityType = EntityTypeEnum.AdGroup;

                    if (isQuickTrack || !AccordingPageService.IfFolderSelected())
                    {

                        if (AccordingPageService.IfFolderSelected())
                        {
                            AccordingPageService.SetFolderUnSelected();
                        }

                        // Both requests target MainContentRegion: first the quick view chosen by
                        // CurrentNode, then the navigation bar view, in that order.
                        NavigateToViewByCurrentNodeForAdGroup();
                        this.RegionManager.RequestNavigate(RegionNames.MainContentRegion, new Uri("AdGroupNavigationBar" + queryString, UriKind.Relative));
                    }
                }
                else if (navigateHeaderType == NavigateHeaderTypeEnum.Keyword)
                {
                    SearchBarViewModel.EntityType = EntityTypeEnum.KeyWord;

                    if (isQuickTrack || !AccordingPageService.IfFolderSelected())
                    {

                        if (AccordingPageService.IfFolderSelected())
                        {
                            AccordingPageService.SetFolderUnSelected();
                        }

                        // The keyword and creative branches set their own check flag, while the
                        // campaign and ad group branches rely on the caller to do it. No flag is
                        // cleared here.
                        IsKeywordChecked = true;

                        NavigateToViewByCurrentNodeForKeyWordAndCreative();
                        this.RegionManager.RequestNavigate(RegionNames.MainContentRegion, new Uri("KeywordNavigationBar" + queryString, UriKind.Relative));
                    }
                }
                else if (navigateHeaderType == NavigateHeaderTypeEnum.Creative)
                {
                    SearchBarViewModel.EntityType = EntityTypeEnum.Creative;

                    if (isQuickTrack || !AccordingPageService.IfFolderSelected())
                    {

                        if (AccordingPageService.IfFolderSelected())
                        {
                            AccordingPageService.SetFolderUnSelected();
                        }

                        IsCreativeChecked = true;

                        NavigateToViewByCurrentNodeForKeyWordAndCreative();
                        this.RegionManager.RequestNavigate(RegionNames.MainContentRegion, new Uri("CreativeNavigationBar" + queryString, UriKind.Relative));
                    }
                }
            }));
        }
        #endregion

        #region LoadSetting
        /// <summary>
        /// The is load.
        /// </summary>
        private bool _IsLoad;
        /// <summary>
        /// Gets or sets a value indicating whether this instance is load.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is load; otherwise, <c>false</c>.
        /// </value>
        public bool IsLoad
        {
            get { return _IsLoad; }
            set 
            {
                _IsLoad = value;

                // Only a change to true runs the pending action, and it runs at most once because
                // it is cleared right after. Setting false leaves any pending action in place.
                if (value)
                {
                    if (LoadAction!=null)
                    {
                        LoadAction();
                    }
                    LoadAction = null;
                }
            }
        }

        /// <summary>
        /// The load action.
        /// </summary>
        private Action _LoadAction;
        /// <summary>
        /// Gets or sets the load action.
        /// </summary>
        /// <value>
        /// The load action.
        /// </value>
        public Action LoadAction
        {
            get { return _LoadAction; }
            set { _LoadAction = value; }
        }
        #endregion

        #region NavigationAware

        /// <summary>
        /// Determines whether [is navigation target] [the specified navigation context].
        /// </summary>
        /// <param name="navigationContext">The navigation context.</param>
        /// <returns>
        ///   <c>true</c> if [is navigation target] [the specified navigation context]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // This instance is reused for every navigation request.
            return true;
        }
        /// <summary>
        /// Called when [navigated from].
        /// </summary>
        /// <param name="navigationContext">The navigation context.</param>
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
        /// <summary>
        /// Called when [navigated to].
        /// </summary>
        /// <param name="navigationContext">The navigation context.</param>
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            if (navigationContext != null)
            {
                // Only SearchText and CampaignOperateTypeEnum are forwarded to the target view;
                // other parameters are dropped.
                var query = new UriQuery();
                if (navigationContext.Parameters["SearchText"] != null)
                {
                    query.Add("SearchText", navigationContext.Parameters["SearchText"]);
                }
                if (navigationContext.Parameters["CampaignOperateTypeEnum"] != null)
                {
                    query.Add("CampaignOperateTypeEnum", navigationContext.Parameters["CampaignOperateTypeEnum"]);
                }

                if (navigationContext.Parameters["NodeType"] != null)
                {
                    // NodeType is matched as the strings "1" to "4" (campaign, ad group, keyword,
                    // creative). Any other value changes nothing.
                    switch (navigationContext.Parameters["NodeType"])
                    {
                        case "1":
                            {
                                // Before the first load the navigation is stored in LoadAction and
                                // runs when IsLoad becomes true. Only the last request made before
                                // loading survives, since each one overwrites LoadAction.
                                if (this.IsLoad)
                                {
                                    this.IsCampaignChecked = true;
                                    NavigateToViewByNavigateHeaderType(NavigateHeaderTypeEnum.Campaign, query.ToString(), true);
                                }
                                else
                                {
                                    this.LoadAction = () =>
                                    {
                                        this.IsCampaignChecked = true;
                                        NavigateToViewByNavigateHeaderType(NavigateHeaderTypeEnum.Campaign, query.ToString(), true);
                                    };
                                }
                                break;
                            }
                        case "2":
                            {
                                if (this.IsLoad)
                                {
                                    this.IsAdGroupChecked = true;
                                    NavigateToViewByNavigateHeaderType(NavigateHeaderTypeEnum.AdGroup, query.ToString(), true);
                                }
                                else
                                {
                                    this.LoadAction = () =>
                                    {
                                        this.IsAdGroupChecked = true;
                                        NavigateToViewByNavigateHeaderType(NavigateHeaderTypeEnum.AdGroup, query.ToString(), true);
                                    };
                                }
                                break;
                            }
                        case "3":
                            {
                                if (this.IsLoad)
                                {
                                    this.IsKeywordChecked = true;
                                    NavigateToViewByNavigateHeaderType(NavigateHeaderTypeEnum.Keyword, query.ToString(), true);
                                }
                                else
                                {
                                    this.LoadAction = () =>
                                    {
                                        this.IsKeywordChecked = true;
                                        NavigateToViewByNavigateHeaderType(NavigateHeaderTypeEnum.Keyword, query.ToString(), true);
                                    };
                                }
                                break;
                            }
                        case "4":
                            {
                                if (this.IsLoad)
                                {
                                    this.IsCreativeChecked = true;
                                    NavigateToViewByNavigateHeaderType(NavigateHeaderTypeEnum.Creative, query.ToString(), true);
                                }
                                else
                                {
                                    this.LoadAction = () =>
                                    {
                                        this.IsCreativeChecked = true;
                                        NavigateToViewByNavigateHeaderType(NavigateHeaderTypeEnum.Creative, query.ToString(), true);
                                    };
                                }
                                break;
                            }
                    }
                }
            }
        }
        /// <summary>
        /// Navigates to view by current node for ad group.
        /// </summary>
        public void NavigateToViewByCurrentNodeForAdGroup()
        {
            // With no current node, or a node of another type, no quick view is requested and only
            // the navigation bar view follows.
            if (CurrentNode != null)
            {
                if (CurrentNode.NodeType == NodeType.Campaign)
                {
                    this.RegionManager.RequestNavigate(RegionNames.MainContentRegion, new Uri(NavigationUriFragments.QuickCampaignAdGroup, UriKind.Relative));
                }
                else if (CurrentNode.NodeType == NodeType.AdGroup)
                {
                    this.RegionManager.RequestNavigate(RegionNames.MainContentRegion, new Uri(NavigationUriFragments.QuickAdGroup, UriKind.Relative));
                }
                else if (CurrentNode.NodeType == NodeType.Creative)
                {
                    this.RegionManager.RequestNavigate(RegionNames.MainContentRegion, new Uri(NavigationUriFragments.QuickCreativeAdGroup, UriKind.Relative));
                }
            }
        }


        /// <summary>
        /// Navigates to view by current node for key word and creative.
        /// </summary>
        public void NavigateToViewByCurrentNodeForKeyWordAndCreative()
        {
            // Uses the same node-type mapping as the ad group version but with keyword views. The
            // keyword and creative headers both use it.
            if (CurrentNode != null)
            {
                if (CurrentNode.NodeType == NodeType.Campaign)
                {
                    this.RegionManager.RequestNavigate(RegionNames.MainContentRegion, new Uri(NavigationUriFragments.QuickCampaignKeyWord, UriKind.Relative));

                }
                else if (CurrentNode.NodeType == NodeType.AdGroup)
                {
                    this.RegionManager.RequestNavigate(RegionNames.MainContentRegion, new Uri(NavigationUriFragments.QuickKeyWord, UriKind.Relative));

                }
                else if (CurrentNode.NodeType == NodeType.Creative)
                {
                    this.RegionManager.RequestNavigate(RegionNames.MainContentRegion, new Uri(NavigationUriFragments.QuickCreativeKeyWord, UriKind.Relative));
                }
            }
        }

        #endregion
    }
}
