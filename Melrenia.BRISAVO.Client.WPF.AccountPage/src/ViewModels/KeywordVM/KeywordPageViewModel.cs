/*
 * Drives the keyword page of the account view. It tracks the navigation-tree node the user picked
 * and passes it to the imported keyword list view model. It opens dialogs through Prism
 * interaction requests for adding keywords, batch operations, date changes, keyword
 * recommendations and monitoring. Node-selection and search-bar events from the event aggregator,
 * and navigation parameters, all end in a reload of the keyword list. Each dialog view model is
 * created fresh before its request is raised, and the confirmation callbacks decide whether the
 * list refreshes. Navigation actions that arrive before the view has loaded are held in LoadAction
 * and run once IsLoad becomes true.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Melrenia.BRISAVO.Client.WPF.Common.UserOperation;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using Microsoft.Practices.Prism.Regions;
using MessageBox = Melrenia.BRISAVO.Client.WPF.Common.Controls.MessageBox;


namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM
{
    /// <summary>
    /// NonShared creation means every MEF import of this export gets its own instance, so page
    /// state is not shared between views.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared), Export]
    public class KeywordPageViewModel : ViewModelBase,INavigationAware
    {
        #region 全局属性
        private IRegionManager _regionManager;
     
        
        #endregion

        #region ctor

        /// <summary>
        /// Wires the event subscriptions, commands and interaction requests, then sets the initial
        /// recommendation-button visibility from the current account. Once a node is chosen, the
        /// AccordingNode setter recomputes that visibility.
        /// </summary>
        [ImportingConstructor]
        public KeywordPageViewModel(IRegionManager regionManager)
        {
            _regionManager = regionManager;
     
            // EventAggregator comes from ViewModelBase. These subscriptions are what let tree
            // selection and the search bar reach this page.
            EventAggregator.GetEvent<SeletedNodeChangedEvent>().Subscribe(SeletedNodeChangedEventHandle);
            EventAggregator.GetEvent<SearchBarEvent>().Subscribe(SearchData);
            AddCommand = new DelegateCommand(AddKeyword);
            BaiduKeywordInfoRequest=new InteractionRequest<BaiduKeywordInfoViewModel>();
            GoogleKeywordInfoRequest = new InteractionRequest<GoogleKeywordInfoViewModel>();
            SendBatchOperationKeywordRequest=new InteractionRequest<BatchOperationKeywordViewModel>();
            ShowBatchOperationKeywordCommand=new DelegateCommand(ShowBatchOperationKeywordView);
            ShowKeywordDateChangeCommand=new DelegateCommand(ShowKeywordDateChange);
            SendKeywordDateChangeRequest=new InteractionRequest<KeywordDateChangeViewModel>();
            SendKeywordCommendRequest=new InteractionRequest<KeywordCommendViewModel>();
            ShowKeywordCommendCommand=new DelegateCommand(ShowKeywordCommendVM);

            SelectMonitorFolderRequest = new InteractionRequest<SelectMonitorFolderViewModel>();
            MonitorKeywordCommand = new DelegateCommand(MonitorKeyword);

            // The null check on the first GetCurrentAccount call guards the second call. With no
            // account, the button stays collapsed.
            if (AccordingPageService.GetCurrentAccount()!=null &&AccordingPageService.GetCurrentAccount().SearchEngineID == (long)SearchEngineType.Baidu)
            {
                KeyWordCommendBtnVisibility = Visibility.Visible;
            }
            else
            {
                KeyWordCommendBtnVisibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Clears KeywordIDListOfTree to 0 before changing the node, so a keyword-ID filter left by
        /// an earlier "Search" navigation does not apply to the new node. The node is then pushed
        /// through the AccordingNode setter before GetAccountMonitored is called on the list.
        /// </summary>
        public void SeletedNodeChangedEventHandle(INode node)
        {
            KeywordListViewModel.KeywordIDListOfTree = 0;
            AccordingNode = node;
            KeywordListViewModel.GetAccountMonitored();
        }
        private INode _accordingNode;

        public INode AccordingNode
        {
            get { return _accordingNode; }
            // Keeps the list view model's node in step with this one. It recomputes the button
            // from GetSearchEngineID: a null node, or one that is not an account, campaign or ad
            // group, gives 0 and so collapses the button.
            set {
                _accordingNode = value; 
                KeywordListViewModel.AccordingNode = value;
                if (GetSearchEngineID(value) == (long)SearchEngineType.Baidu)
                {
                    KeyWordCommendBtnVisibility = Visibility.Visible;
                }
                else
                {
                    KeyWordCommendBtnVisibility = Visibility.Collapsed;
                }

                RaisePropertyChanged("AccordingNode");
                      }
        }

	    

        #endregion


        /// <summary>
        /// Filled by MEF at composition. AddKeyword later replaces this with a new instance on
        /// every add.
        /// </summary>
        [Import]
        public BaiduKeywordInfoViewModel BaiduKeywordInfoViewModel
        {
            get { return baiduKeywordInfoViewModel; }
            set { baiduKeywordInfoViewModel = value;
            RaisePropertyChanged("BaiduKeywordInfoViewModel");
            }
        }

        /// <summary>
        /// Also replaced with a new instance each time a Google account adds a keyword.
        /// </summary>
        [Import]
        public GoogleKeywordInfoViewModel GoogleKeywordInfoViewModel
        {
            get { return googleKeywordInfoViewModel; }
            set { googleKeywordInfoViewModel = value;
            RaisePropertyChanged("GoogleKeywordInfoViewModel");
            }
        }

        private BaiduKeywordInfoViewModel baiduKeywordInfoViewModel;

        private GoogleKeywordInfoViewModel googleKeywordInfoViewModel;

        private BatchOperationKeywordViewModel _batchOperationKeywordViewModel;

        private KeywordListViewModel _keywordListViewModel;

        private KeywordDateChangeViewModel _keywordDateChangeViewModel;

        [Import]
        public KeywordDateChangeViewModel KeywordDateChangeViewModel
        {
            get { return _keywordDateChangeViewModel; }
            set { _keywordDateChangeViewModel = value;
            RaisePropertyChanged("KeywordDateChangeViewModel");
            }
        }

        /// <summary>
        /// The shared list that every handler here reloads or reads the selection from. It must be
        /// imported before any event or navigation arrives.
        /// </summary>
        [Import]
        public KeywordListViewModel KeywordListViewModel
        {
            get { return _keywordListViewModel; }
            set { _keywordListViewModel = value;
            RaisePropertyChanged("KeywordListViewModel");
            }
        }

        /// <summary>
        /// Not imported. It stays null until ShowBatchOperationKeywordView creates one.
        /// </summary>
        public BatchOperationKeywordViewModel BatchOperationKeywordViewModel
        {
            get { return _batchOperationKeywordViewModel; }
            set
            {
                _batchOperationKeywordViewModel = value;
                RaisePropertyChanged("BatchOperationKeywordViewModel");
            }
        }

        /// <summary>
        /// Acts only on keyword searches; other entity types are ignored. It records the user
        /// action, clears KeywordHistoryNode and then reloads the list data.
        /// </summary>
        public void SearchData(SearchObject searchKeyWord)
        {
            if (searchKeyWord.EntityType == EntityTypeEnum.Keyword)
            {
                UserOperationManager.RecordAction(new OperationAction(149));
                KeywordListViewModel.KeywordHistoryNode = null;
                KeywordListViewModel.SetDataSource();
            }
        }

        #region 关键词

		private DelegateCommand _addCommand;

        public DelegateCommand AddCommand
        {
            get { return _addCommand; }
            set
            {
                _addCommand = value;
                RaisePropertyChanged("AddCommand");
            }
        }

        private InteractionRequest<BaiduKeywordInfoViewModel> baiduKeywordInfoRequest;

        public InteractionRequest<BaiduKeywordInfoViewModel> BaiduKeywordInfoRequest
        {
            get { return baiduKeywordInfoRequest; }
            set { baiduKeywordInfoRequest = value;
                RaisePropertyChanged("BaiduKeywordInfoRequest");
            }
        }

        private InteractionRequest<GoogleKeywordInfoViewModel> googleKeywordInfoRequest;

        public InteractionRequest<GoogleKeywordInfoViewModel> GoogleKeywordInfoRequest
        {
            get { return googleKeywordInfoRequest; }
            set { googleKeywordInfoRequest = value;
            RaisePropertyChanged("GoogleKeywordInfoRequest");
            }
        }

        /// <summary>
        /// Shows a message and stops when there is no current account. Otherwise it opens the
        /// dialog that matches the account's search engine; an engine that is neither Baidu nor
        /// Google opens nothing.
        /// </summary>
        private void AddKeyword()
        {
            Account account = AccordingPageService.GetCurrentAccount();
            if (account == null)
            {
                MessageBoxInDispatcher.Show("请先添加推广账户！");
                return;
            }
          
            if(account.SearchEngineID==(long)SearchEngineType.Baidu)
            {
                // A fresh dialog model per add means values typed in a cancelled dialog do not
                // carry over to the next one.
                BaiduKeywordInfoViewModel = new BaiduKeywordInfoViewModel();
                BaiduKeywordInfoViewModel.AccordingNode = AccordingNode;
                BaiduKeywordInfoViewModel.GetClientData();
                // On confirm, the Baidu path reassigns the node, clears the history node and does
                // a full reload.
                BaiduKeywordInfoRequest.Raise(BaiduKeywordInfoViewModel, conform =>
                {
                    if (conform.Confirmed)
                    {
                        KeywordListViewModel.AccordingNode = AccordingNode;
                        KeywordListViewModel.KeywordHistoryNode = null;
                        KeywordListViewModel.SetDataSource();
                    }
                });
            }
            else if(account.SearchEngineID==(long)SearchEngineType.Google)
            {
                GoogleKeywordInfoViewModel = new GoogleKeywordInfoViewModel();
                GoogleKeywordInfoViewModel.AccordingNode = AccordingNode;
                GoogleKeywordInfoViewModel.GetClientData();
                // The field passed here is the same object the property was just set to. On
                // confirm it reloads only the current page index, so the list keeps its paging
                // position.
                GoogleKeywordInfoRequest.Raise(googleKeywordInfoViewModel, conform =>
                {
                    if (conform.Confirmed)
                    {
                        KeywordListViewModel.SetDataSourceByPageChanged(this.KeywordListViewModel.CurrentIndex);
                    }
                });
            }
        }

        #endregion

        #region 关键词监控

        private InteractionRequest<SelectMonitorFolderViewModel> _selectMonitorFolderRequest;

        public InteractionRequest<SelectMonitorFolderViewModel> SelectMonitorFolderRequest
        {
            get { return _selectMonitorFolderRequest; }
            set { _selectMonitorFolderRequest = value; RaisePropertyChanged("SelectMonitorFolderRequest"); }
        }

        public DelegateCommand MonitorKeywordCommand { get; private set; }

        private MonitorKeywordBusiness _monitorKeywordBll;
        /// <summary>
        /// Every read constructs a new MonitorKeywordBusiness, so the count query and the
        /// AddMonitor call below use separate instances.
        /// </summary>
        public MonitorKeywordBusiness MonitorKeywordBll
        {
            get
            {
                _monitorKeywordBll = new MonitorKeywordBusiness();
                return _monitorKeywordBll;
            }
        }
        /// <summary>
        /// Opens the folder picker and, on confirm, adds the eligible selected keywords to
        /// monitoring under the chosen folder.
        /// </summary>
        private void MonitorKeyword()
        {
            SelectMonitorFolderViewModel model = new SelectMonitorFolderViewModel();
            SelectMonitorFolderRequest.Raise(model, mo =>
            {
                if (mo.Confirmed)
                {
                    // Keywords whose status is New, Deleted or Disabled cannot be monitored and
                    // are dropped. For example, 5 selected with 2 New leaves 3 to add.
                    var list = KeywordListViewModel.SelectedKeywordList.Where(o => o.Entity.OperationStatus != (int)OperationStatus.New && o.Entity.OperationStatus != (int)OperationStatus.Deleted && o.Entity.OperationStatus != (int)OperationStatus.Disabled).ToList();
                    if (list.Count <= 0)
                    {
                        MessageBoxInDispatcher.Show("没有符合条件的关键词可以添加监控！");
                        return;
                    }
                    var currentAccount = AccordingPageService.GetCurrentAccount();
                    // The existing monitor count is looked up by the current account's ParentID.
                    var currenctMonitorCount = MonitorKeywordBll.GetMonitorsCount(currentAccount.ParentID);
                    var addCount = list.Count;
                    // Rejects the whole batch when existing plus new exceeds 2000. For example,
                    // 1990 existing plus 15 new gives 2005, so nothing is added. Exactly 2000 is
                    // still allowed.
                    if (currenctMonitorCount + addCount > 2000)
                    {
                        MessageBox.Show("已经监控" + currenctMonitorCount + "条关键词，本次添加监控关键词为" + addCount + "条，超出最大限制1000条。");
                        return;
                    }
                    var realList = list.Select(u => u.Entity).ToList();
                    try
                    {
                        MonitorKeywordBll.AddMonitor(mo.SelectedFolder.FolderID,realList);
                        // Any difference between the selection and the filtered list is the
                        // keywords dropped by the status filter, and those are reported as
                        // failures. In the example above, the message reports 3 succeeded and 2
                        // failed.
                        if (KeywordListViewModel.SelectedKeywordList.Count != realList.Count)
                        {
                            MessageBoxInDispatcher.Show("已有"+realList.Count+"条关键词监控成功,"+
                                (KeywordListViewModel.SelectedKeywordList.Count - realList.Count)+ "条关键词监控失败！");
                        }
                        else
                        {
                            MessageBoxInDispatcher.Show("添加监控关键词成功！");
                        }
                        
                    }
                    catch (Exception ex)
                    {
                        MessageBoxInDispatcher.Show("添加监控关键词失败！" + ex.Message);
                        // Returning here skips the folder refresh, so the folder tree is only
                        // refreshed after AddMonitor succeeds.
                        return;
                    }
                    // Lets the folder views reload for this account so the new monitors appear.
                    EventAggregator.GetEvent<RefreshFolderEvent>().Publish(currentAccount);
                }
            });
        }

        #endregion

        #region 批量操作关键词

        private DelegateCommand _showBatchOperationKeywordCommand;

        public DelegateCommand ShowBatchOperationKeywordCommand
        {
            get { return _showBatchOperationKeywordCommand; }
            set
            {
                _showBatchOperationKeywordCommand = value;
                RaisePropertyChanged("ShowBatchOperationKeywordCommand");
            }
        }

        private InteractionRequest<BatchOperationKeywordViewModel> _sendBatchOperationKeywordRequest;

        public InteractionRequest<BatchOperationKeywordViewModel> SendBatchOperationKeywordRequest
        {
            get { return _sendBatchOperationKeywordRequest; }
            set { _sendBatchOperationKeywordRequest = value;
            RaisePropertyChanged("SendBatchOperationKeywordRequest");
            }
        }

        //弹出框
        public void ShowBatchOperationKeywordView()
        {
            // Only this parameterless overload checks for an account. Callers of the string
            // overload bypass that check.
            if (AccordingPageService.GetCurrentAccount() == null)
            {
                MessageBoxInDispatcher.Show("请先添加推广账户！");
                return;
            }
            // An empty string opens the batch dialog with no prefilled keyword text.
            ShowBatchOperationKeywordView("");
        }

        /// <summary>
        /// StringKeyword prefills the batch input box. On confirm the list refreshes its current
        /// page.
        /// </summary>
        public void ShowBatchOperationKeywordView(string StringKeyword)
        {

            BatchOperationKeywordViewModel = new BatchOperationKeywordViewModel();
            BatchOperationKeywordViewModel.AccordingNode = AccordingNode;
            BatchOperationKeywordViewModel.BatchInputContentViewModel.StringKeyword = StringKeyword;
            SendBatchOperationKeywordRequest.Raise(this.BatchOperationKeywordViewModel, conform =>
            {
                if (conform.Confirmed)
                {
                    KeywordListViewModel.RefreshPage();
                }
            });
        }
	    #endregion

        #region 关键词推荐

        private Visibility _keyWordCommendBtnVisibility;

        public Visibility KeyWordCommendBtnVisibility
        {
            get { return _keyWordCommendBtnVisibility; }
            set { _keyWordCommendBtnVisibility = value;
            RaisePropertyChanged("KeyWordCommendBtnVisibility");
            }
        }

        public DelegateCommand ShowKeywordDateChangeCommand { get; private set; }

        private InteractionRequest<KeywordDateChangeViewModel> _sendKeywordDateChangeRequest;

        public InteractionRequest<KeywordDateChangeViewModel> SendKeywordDateChangeRequest
        {
            get { return _sendKeywordDateChangeRequest; }
            set
            {
                _sendKeywordDateChangeRequest = value;
                RaisePropertyChanged("SendKeywordDateChangeRequest");
            }
        }

        /// <summary>
        /// Requires a non-null, non-empty selection; otherwise it asks the user to select keywords.
        /// The dialog gets a new list of the selected entities. No callback is passed, so the
        /// keyword list is not refreshed when the dialog closes.
        /// </summary>
        private void ShowKeywordDateChange()
        {
            if (KeywordListViewModel.SelectedKeywordList != null)
            {
                if (KeywordListViewModel.SelectedKeywordList.Count > 0)
                {
                    KeywordDateChangeViewModel=new KeywordDateChangeViewModel();
                    KeywordDateChangeViewModel.SelectedKeywordList =
                        KeywordListViewModel.SelectedKeywordList.Select(o => o.Entity).ToList();
                    SendKeywordDateChangeRequest.Raise(KeywordDateChangeViewModel);
                }
                else
                {
                    MessageBoxInDispatcher.Show("请选择关键词");
                }
            }
            else
            {
                MessageBoxInDispatcher.Show("请选择关键词");
            }
        }

        /// <summary>
        /// Reads the engine type from account, campaign or ad group nodes. Any other node,
        /// including null (the type tests fail on null), yields 0, which matches neither Baidu nor
        /// Google.
        /// </summary>
        private long GetSearchEngineID(INode currentNode)
        {
            if (currentNode is AccountNode)
            {
                return (currentNode as AccountNode).SearchEngineType;
            }
            if (currentNode is CampaignNode)
            {
                return (currentNode as CampaignNode).SearchEngineType;
            }
            if (currentNode is AdGroupNode)
            {
                return (currentNode as AdGroupNode).SearchEngineType;
            }
            return 0;
        }

        public DelegateCommand ShowKeywordCommendCommand { get; private set; }

        private InteractionRequest<KeywordCommendViewModel> _sendKeywordCommendRequest;

        public InteractionRequest<KeywordCommendViewModel> SendKeywordCommendRequest
        {
            get { return _sendKeywordCommendRequest; }
            set
            {
                _sendKeywordCommendRequest = value;
                RaisePropertyChanged("SendKeywordCommendRequest");
            }
        }
        /// <summary>
        /// Builds the seed list for keyword recommendation, capped at 10 keywords.
        /// </summary>
        private void ShowKeywordCommendVM()
        {
            ObservableCollection<Keyword> keywordobcollection = new ObservableCollection<Keyword>();
            KeywordCommendViewModel vm=new KeywordCommendViewModel();
            if (KeywordListViewModel.SelectedKeywordList != null)
            {
                // Above 10, the user confirms with OK/Cancel. OK takes the first 10 in the
                // selection's enumeration order; Cancel aborts without opening the dialog.
                if (KeywordListViewModel.SelectedKeywordList.Count > 10)
                {
                    var answer= MessageBoxInDispatcher.Show("关键词推荐功能仅能同时依据10个关键词进行推荐，是否使用前10个选中的关键词获取推荐？", "提示", MessageBoxButton.OKCancel);
                    if (answer == MessageBoxResult.OK)
                    {
                        // The loop keeps counting past 10 but adds nothing more. With 13 selected,
                        // 10 are added and visitedCount ends at 13.
                        int visitedCount = 0;
                        foreach (var selectedKeyword in KeywordListViewModel.SelectedKeywordList)
                        {
                            if (visitedCount < 10)
                            {
                                keywordobcollection.Add(selectedKeyword.Entity);
                            }
                            visitedCount++;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                   
                    foreach (var selectedKeyword in KeywordListViewModel.SelectedKeywordList)
                    {
                        
                            keywordobcollection.Add(selectedKeyword.Entity);
                        
                    }
                }
            }
            // With a null selection, the dialog still opens, with an empty keyword collection.
            vm.SearchKeywordList = keywordobcollection;
            vm.AccordingNode = AccordingNode;
            vm.GetClientData();
            SendKeywordCommendRequest.Raise(vm);
        }
        #endregion


        /// <summary>
        /// Backing flag for IsLoad. Navigation checks it to decide whether to act now or defer the
        /// action.
        /// </summary>
        private bool isLoad;

        public bool IsLoad
        {
            get { return isLoad; }
            set
            {
                isLoad = value;

                // Setting true runs any pending LoadAction once and clears it, so a deferred
                // action never repeats. Setting false only stores the flag.
                if (value)
                {
                    if (LoadAction != null)
                    {
                        LoadAction.Invoke();
                    }
                    LoadAction = null;
                }
            }
        }

        private Action _loadAction;

        /// <summary>
        /// Holds a single deferred navigation action. A newer navigation before load overwrites the
        /// older one.
        /// </summary>
        public Action LoadAction
        {
            get { return _loadAction; }
            set { _loadAction = value; }
        }

        /// <summary>
        /// Always true, so Prism reuses this instance for any navigation to the view instead of
        /// creating a new one.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        /// <summary>
        /// Leaving the page needs no cleanup here.
        /// </summary>
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        /// <summary>
        /// "Add" opens the add-keyword dialog. "Search" filters the list by the keyword ID in
        /// ViewValue. Other ViewAction values do nothing. With no ViewAction, the ID filter is
        /// reset to 0 and the list reloads.
        /// </summary>
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            if (navigationContext.Parameters["ViewAction"] != null)
            {
                switch (navigationContext.Parameters["ViewAction"])
                {
                    case "Add":
                        if (IsLoad)
                        {
                            AddCommand.Execute();
                        }
                        else
                        {
                            LoadAction = () => { AddCommand.Execute(); };
                        }
                        break;
                    case "Search":
                       
                        if (IsLoad)
                        {
                            // Convert.ToInt64 throws on a ViewValue that is not numeric. A missing
                            // ViewValue makes ToString fail.
                            KeywordListViewModel.KeywordIDListOfTree = Convert.ToInt64(navigationContext.Parameters["ViewValue"].ToString());
                            KeywordListViewModel.KeywordHistoryNode = null;
                            KeywordListViewModel.SetDataSource();
                        }
                        else
                        {
                            // The deferred lambda captures navigationContext, so ViewValue is read
                            // only when the view finishes loading.
                            LoadAction = () =>
                                {
                                    KeywordListViewModel.KeywordIDListOfTree = Convert.ToInt64(navigationContext.Parameters["ViewValue"].ToString());
                                    KeywordListViewModel.KeywordHistoryNode = null;
                                    KeywordListViewModel.SetDataSource();
                                };
                        }
                        break;
                }
            }
            else
            {
                // Resetting to 0 removes any keyword-ID filter left by an earlier "Search"
                // navigation before the reload.
                KeywordListViewModel.KeywordIDListOfTree = 0;
                KeywordListViewModel.SetDataSource();
            }
        }
    }
}
