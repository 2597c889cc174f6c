/*
 * Drives a dialog that adds a Baidu keyword under an ad group chosen from the account tree.
 * GetClientData fills the account, campaign and ad group choices from a starting node. Setting
 * SelectedCampaignNode loads that campaign's ad groups into AdgroupNodeList, and the
 * AdgroupNodeList setter then picks the selected ad group. OkClick validates the input and runs a
 * platform check on a background delegate. If the check passes, a second background delegate adds
 * the keyword; on success the dialog publishes RefreshTreeEvent and closes. The cansave flag keeps
 * ConfirmCommand disabled while an add is running.
 */
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using Melrenia.BRISAVO.Client.WPF.Common;
using DataModels = Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Validation;
using System.ComponentModel.DataAnnotations;
using Melrenia.BRISAVO.Client.WPF.Business;
using Microsoft.Practices.Prism.Commands;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Client.DataModels;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM
{
    /// <summary>
    /// MEF builds a new instance for every import because of NonShared, so each dialog starts with
    /// its own selection, flags and commands.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class BaiduKeywordInfoViewModel : DataErrorInfoBase
    {
        /// <summary>
        /// Set from element 0 of the platform check list in OkClick; if the check returns null, it
        /// keeps its value from the previous check.
        /// </summary>
        public bool keywordNameDouble = false;
        /// <summary>
        /// Set from element 1 of the platform check list; when true, OkClick shows the per-group
        /// limit message and adds nothing.
        /// </summary>
        public bool keywordCountExceeded = false;
        /// <summary>
        /// Read by CanSave to enable ConfirmCommand; it is false only between the start of an add
        /// and its completion, failure or exception.
        /// </summary>
        bool cansave = true;
        //创建新关键词的模型
        private DataModels.Keyword _addKeyword;
        /// <summary>
        /// 关键词业务逻辑
        /// </summary>
        private KeywordBusiness _keywordBll;

        /// <summary>
        /// 竞争对手
        /// </summary>
        private bool _isCompetitive;
        /// <summary>
        /// 重点关注
        /// </summary>
        private bool _isEmphasis;
        /// <summary>
        /// 限价
        /// </summary>
        private bool _isLimiteBudget;
        /// <summary>
        /// 根据什么节点新建关键词的节点
        /// </summary>
        private INode _accordingNode;
        /// <summary>
        /// 账户节点
        /// </summary>
        private INode selectedAccountNode;
        /// <summary>
        /// 推广计划节点集合
        /// </summary>
        private ObservableCollection<INode> _campaignNodeList;
        /// <summary>
        /// 指定的推广计划节点
        /// </summary>
        private INode _selectedCampaignNode;
        /// <summary>
        /// 广告组节点集合
        /// </summary>
        private ObservableCollection<INode> _adgroupNodeList;
        /// <summary>
        /// 指定的广告组节点
        /// </summary>
        private INode _selectedAdgroupNode;
        private string _keywordName;
        private bool _isEnabled;
        private string _uRL;
        private double _price;
        /// <summary>
        /// Zero here is sent to the business layer as match type 3; any other value is passed
        /// unchanged.
        /// </summary>
        private int _matchType;
        /// <summary>
        /// 确定按钮
        /// </summary>
        private DelegateCommand<object> _confirmCommand;
        /// <summary>
        /// 控制窗体的关闭
        /// </summary>
        private bool? _closeWindow = null;
        /// <summary>
        /// 取消窗体的命令
        /// </summary>
        private DelegateCommand _windowsCancelCommand;

        /// <summary>
        /// 关键词助手命令
        /// </summary>
        private DelegateCommand _gotoKeywordCommend;
        /// <summary>
        /// 关键词助手交互请求
        /// </summary>
        private InteractionRequest<KeywordCommendViewModel> _sendKeywordCommendRequest;
        /// <summary>
        /// Starts true, but the constructor sets it to false, and every read of IsLimiteBudget
        /// resets it to the opposite of that flag.
        /// </summary>
        private bool _limiteBudgetIsEnable = true;

        /// <summary>
        /// 页面初始化方法
        /// </summary>
        [ImportingConstructor]
        public BaiduKeywordInfoViewModel()
        {
            
            // OkClick does not use this instance; it builds a new Keyword from the view model's
            // own properties.
            this.AddKeyword = new DataModels.Keyword();
            this.AddKeyword.IsEnabled = true;
            // Setting IsLimiteBudget also sets Price to 0, so Price is validated once during
            // construction.
            IsLimiteBudget = true;
            this.LimiteBudgetIsEnable = false;
            this.IsEnabled = true;
            this.IsCompetitive = false;
            this.IsEmphasis = false;
            this.WindowsCancelCommand = new DelegateCommand(WindowsCancel);
            SendKeywordCommendRequest = new InteractionRequest<KeywordCommendViewModel>();
            GotoKeywordCommend = new DelegateCommand(ShowKeywordCommendVM);
            // Binding CanSave as the can-execute predicate lets the cansave flag enable or disable
            // the Confirm button.
            this.ConfirmCommand = new DelegateCommand<object>(OkClick, CanSave);
            // KeywordName's setter validates right away, so this default text goes through the
            // required, duplicate and length checks when the view model is built.
            this.KeywordName = "新建Baidu关键词";
        }

        /// <summary>
        /// Ignores the command parameter and only reports the cansave flag.
        /// </summary>
        private bool CanSave(object arg)
        {
            return cansave;
        }

        /// <summary>
        /// 创建新关键词的模型
        /// </summary>
        public DataModels.Keyword AddKeyword
        {
            get
            {
                return _addKeyword;
            }
            set
            {

                _addKeyword = value;
                RaisePropertyChanged("AddKeyword");
            }
        }

        /// <summary>
        /// 确定按钮的点击事件
        /// </summary>
        public void OkClick(object obj)
        {
            //如果数据验证通过
            if (this.Validate() && SelectedAdgroupNode != null)
            {
                // The busy indicator stays on until ReleaseBusyState runs in the callback or in a
                // catch block below.
                GoToBusyState("正在验证关键词...");

                var SelectAdGroup = SelectedAdgroupNode.Entity as AdGroup;
                //去平台验证
                Func<string, long, long, int, List<bool>> funGetKeywordValidateDataByAdGroupID = KeywordBll.GetKeywordValidateDataByAdGroupID;
                try
                {
                    // Runs the platform check on a thread-pool thread with the keyword name, a
                    // fixed 0, the ad group's ParentID and its search engine ID; the callback also
                    // runs off the UI thread, which is why messages go through
                    // MessageBoxInDispatcher.
                    funGetKeywordValidateDataByAdGroupID.BeginInvoke(KeywordName, 0, SelectAdGroup.ParentID, (int)SelectAdGroup.SearchEngineID, res =>
                    {
                        try
                        {

                            // EndInvoke rethrows any exception from the check, and the catch at
                            // the end of this callback handles it.
                            var state = funGetKeywordValidateDataByAdGroupID.EndInvoke(res);
                            if (state != null)
                            {
                                // The list is indexed directly: element 0 is the duplicate-name
                                // flag and element 1 is the limit flag, so the result must hold at
                                // least two entries.
                                var stateList = state.ToList();
                                if (stateList != null)
                                {
                                    keywordNameDouble = stateList[0];
                                    keywordCountExceeded = stateList[1];
                                }

                            }
                          

                            // The busy state is cleared before either the limit message or the
                            // second busy state, so the two busy messages never overlap.
                            ReleaseBusyState();
                            // The limit flag is checked before validation runs again, so a full ad
                            // group blocks the add even if all fields are valid; when validation
                            // fails, nothing is added and the errors stay visible.
                            if (keywordCountExceeded == true)
                            {
                                MessageBoxInDispatcher.Show("每个单元最多 5,000 个关键字(含否定关键字)！");
                            }
                            else if (this.Validate())
                            {
                                // This disables the Confirm button so the add cannot be submitted
                                // twice while it runs. RaiseCanExecuteChanged makes WPF query
                                // CanSave again. It is set back to true when the add finishes,
                                // whether it succeeded or not.
                                cansave = false;
                                ConfirmCommand.RaiseCanExecuteChanged();
                                // ParentID is copied before the lambda, so the add stores the same
                                // value that the check used as the keyword's AdGroupID.
                                long adGroupID = SelectAdGroup.ParentID;

                                // The lambda reads KeywordName, Price, URL and the other
                                // properties when it runs on the background thread, not when it is
                                // created.
                                Func<OperationResult> addKeyword = () =>
                                {
                                    // Price is rounded to two decimals (for example 1.256 becomes
                                    // 1.26), a MatchType of 0 becomes 3, Quality and
                                    // KeywordRanking start at 0, and the record is marked with the
                                    // Add status and the local time.
                                    return KeywordBll.AddKeywordModel(new DataModels.Keyword()
                                     {
                                         KeywordName = KeywordName,
                                         AdGroupID = adGroupID,
                                         IsEnabled = IsEnabled,
                                         Price = Math.Round(Price, 2),
                                         Quality = 0,
                                         MatchType = MatchType == 0 ? 3 : MatchType,
                                         KeywordRanking = 0,
                                         URL = URL != null ? URL : null
                                     ,
                                         OperationStatus = (int)OperationStatusEnum.Add,
                                         CreatDateTime = System.DateTime.Now,
                                         SearchEngineID = SelectAdGroup.SearchEngineID,
                                         IsCompetitive = IsCompetitive,
                                         IsEmphasis = IsEmphasis

                                     });
                                };
                                // A second busy state covers the add call, which starts right
                                // after the check callback has cleared the first one.
                                GoToBusyState("正在添加关键词...");
                                try
                                {
                                    // This callback also runs on a thread-pool thread, after the
                                    // add has finished or thrown.
                                    addKeyword.BeginInvoke(ress =>
                                    {
                                        try
                                        {
                                            // The busy state is released before EndInvoke, so it
                                            // is cleared even when EndInvoke rethrows.
                                            ReleaseBusyState();
                                            var result = addKeyword.EndInvoke(ress);
                                            // IfOk decides the branch; on failure, the business
                                            // layer's ErrorMessage is shown as it is.
                                            if (result.IfOk)
                                            {
                                                MessageBoxInDispatcher.Show("添加成功！");
                                                // Closing the window and publishing RefreshTreeEvent
                                                // with "RefreshTree" happen only after a successful
                                                // add; Confirmed is set to true so the caller can
                                                // tell this apart from a cancel.
                                                this.CloseWindow = true;
                                                this.EventAggregator.GetEvent<RefreshTreeEvent>().Publish("RefreshTree");
                                                cansave = true;
                                                Confirmed = true;
                                                ConfirmCommand.RaiseCanExecuteChanged();
                                            }
                                            else
                                            {
                                                // The dialog stays open on failure, and cansave is
                                                // reset so the user can correct the input and try
                                                // again.
                                                MessageBoxInDispatcher.Show(result.ErrorMessage);
                                                cansave = true;
                                                ConfirmCommand.RaiseCanExecuteChanged();
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // Exceptions from EndInvoke or from the success steps
                                            // also re-enable Confirm before the shared exception
                                            // handler runs.
                                            cansave = true;
                                            ConfirmCommand.RaiseCanExecuteChanged();
                                            ExceptionCommon.ExceptionCatch(ex);
                                        }
                                    }, null);
                                }
                                catch (Exception ex)
                                {
                                    // Runs only if BeginInvoke itself throws; the callback never
                                    // runs, so the busy state and cansave are reset here.
                                    ReleaseBusyState();
                                    cansave = true;
                                    ConfirmCommand.RaiseCanExecuteChanged();
                                    ExceptionCommon.ExceptionCatch(ex);
                                }
                            }


                        }
                        catch (Exception ex)
                        {
                            // Handles exceptions from the check's EndInvoke or from the steps
                            // before the add starts; it releases the busy state and passes the
                            // exception to the shared handler.
                            ReleaseBusyState();
                            ExceptionCommon.ExceptionCatch(ex);
                        }
                    }, null);
                }
                catch (Exception ex)
                {
                    // Runs only if the first BeginInvoke throws before any callback is queued.
                    ReleaseBusyState();
                    ExceptionCommon.ExceptionCatch(ex);
                }


            }
        }

        /// <summary>
        /// Fills the selection from AccordingNode, falling back to the page's current node.
        /// Account: keeps non-deleted campaigns and selects the first. Campaign: keeps its
        /// non-deleted siblings and selects the node. AdGroup: uses the tree's own child
        /// collections. Other node types or a null node leave everything unset.
        /// </summary>
        public void GetClientData()
        {
            if (AccordingNode == null)
            {
                AccordingNode = AccordingPageService.GetCurrentNode();
            }
            if (AccordingNode != null)
            {
                if (AccordingNode.NodeType == NodeType.Account)
                {

                    SelectedAccountNode = AccordingNode;
                    //去除删除的节点
                    CampaignNodeList = new ObservableCollection<INode>(AccordingNode.Children.Where(o => o.EntityState != (int)OperationStatusEnum.Delete));
                    if (CampaignNodeList != null && CampaignNodeList.Count > 0)
                    {
                        // Selecting a campaign triggers the SelectedCampaignNode setter, which
                        // loads that campaign's ad groups and, through AdgroupNodeList, picks the
                        // first ad group.
                        SelectedCampaignNode = CampaignNodeList.First();
                    }

                }

                else if (AccordingNode.NodeType == NodeType.Campaign)
                {
                    SelectedAccountNode = AccordingNode.Parent;
                    CampaignNodeList = new ObservableCollection<INode>(AccordingNode.Parent.Children.Where(o => o.EntityState != (int)OperationStatusEnum.Delete));
                    SelectedCampaignNode = AccordingNode;
                }
                else if (AccordingNode.NodeType == NodeType.AdGroup)
                {
                    SelectedAccountNode = AccordingNode.Parent.Parent;
                    // In the AdGroup case, the tree's Children collections are assigned directly,
                    // so deleted nodes are not filtered out and the lists are shared with the
                    // tree.
                    CampaignNodeList = AccordingNode.Parent.Parent.Children;
                    SelectedCampaignNode = AccordingNode.Parent;
                    // Runs after the SelectedCampaignNode setter, which may already have set a
                    // filtered list; this line replaces it with the unfiltered children.
                    AdgroupNodeList = AccordingNode.Parent.Children;
                    SelectedAdgroupNode = AccordingNode;
                }
            }

        }

        /// <summary>
        /// 关键词业务逻辑
        /// </summary>
        public KeywordBusiness KeywordBll
        {
            // Every read creates a new KeywordBusiness and overwrites the field, so OkClick's
            // check and its add run on two different instances.
            get
            {
                _keywordBll = new KeywordBusiness();
                return _keywordBll;
            }
        }

        /// <summary>
        /// 竞争对手
        /// </summary>
        public bool IsCompetitive
        {
            get
            {
                return _isCompetitive;
            }
            set
            {
                _isCompetitive = value;
                RaisePropertyChanged("IsCompetitive");
            }
        }

        /// <summary>
        /// 重点关注
        /// </summary>
        public bool IsEmphasis
        {
            get
            {
                return _isEmphasis;
            }
            set
            {
                _isEmphasis = value;
                RaisePropertyChanged("IsEmphasis");
            }
        }

        /// <summary>
        /// 限价
        /// </summary>
        public bool IsLimiteBudget
        {
            get
            {
                // Reading the flag sets LimiteBudgetIsEnable to its opposite and raises that
                // property's change notice; for example, true makes LimiteBudgetIsEnable false.
                if (_isLimiteBudget)
                    LimiteBudgetIsEnable = false;
                else
                    LimiteBudgetIsEnable = true;
                return _isLimiteBudget;
            }
            set
            {
                // Every assignment, even one with the same value, resets Price to 0 and validates
                // Price again.
                _isLimiteBudget = value;
                Price = 0;
                RaisePropertyChanged("IsLimiteBudget");
            }
        }

        /// <summary>
        /// 根据什么节点新建关键词的节点
        /// </summary>
        public INode AccordingNode
        {
            get
            {
                return _accordingNode;
            }
            set
            {
                _accordingNode = value;
                RaisePropertyChanged("AccordingNode");
            }
        }
        /// <summary>
        /// 账户节点
        /// </summary>
        public INode SelectedAccountNode
        {
            get
            {
                // The setter raises no change notification, so bindings do not see changes made
                // after they first read this property.
                return selectedAccountNode;

            }
            set
            {
                selectedAccountNode = value;

            }
        }
        /// <summary>
        /// 推广计划节点集合
        /// </summary>
        public ObservableCollection<INode> CampaignNodeList
        {
            get
            {
                return _campaignNodeList;
            }
            set
            {
                _campaignNodeList = value;
                RaisePropertyChanged("CampaignNodeList");
            }
        }
        /// <summary>
        /// 指定的推广计划节点
        /// </summary>
        [CustomValidation(typeof(KeywordViewModelValidation), "ValidateSelectedCampaignNode")]
        public INode SelectedCampaignNode
        {
            get
            {
                return _selectedCampaignNode;
            }
            set
            {
                _selectedCampaignNode = value;
                // Validates and notifies first, then fills AdgroupNodeList; a null campaign leaves
                // the previous ad group list in place.
                this.Validate<INode>("SelectedCampaignNode", value);
                RaisePropertyChanged("SelectedCampaignNode");
                if (_selectedCampaignNode != null)
                {
                    if (_selectedCampaignNode.IsLoaded == true)
                    {
                        // An already loaded campaign fills the list at once, without deleted ad
                        // groups.
                        AdgroupNodeList = new ObservableCollection<INode>(_selectedCampaignNode.Children.Where(o => o.EntityState != (int)OperationStatusEnum.Delete));
                    }
                    else
                    {
                        // An unloaded campaign loads its children first, and the callback sets the
                        // filtered list when the load completes, so the ad group list can appear
                        // after this setter returns.
                        _selectedCampaignNode.LoadDatas(_selectedCampaignNode, false, false, node =>
                        {
                            AdgroupNodeList = new ObservableCollection<INode>(node.Children.Where(o => o.EntityState != (int)OperationStatusEnum.Delete));
                        });
                    }
                }
            }
        }
        /// <summary>
        /// 广告组节点集合
        /// </summary>
        public ObservableCollection<INode> AdgroupNodeList
        {
            get
            {
                return _adgroupNodeList;
            }
            set
            {
                _adgroupNodeList = value;
                // AccordingNode must be set before this list is assigned, or this line throws.
                // When the dialog was opened from an ad group, selection stays on that group while
                // the list holds it. Otherwise the first group is picked, and an empty list keeps
                // the old selection.
                if (AccordingNode.NodeType == NodeType.AdGroup && value != null && value.Contains(AccordingNode))
                {
                    // The node is compared with Contains, so the list must hold the same node
                    // object for the opening ad group to stay selected.
                    SelectedAdgroupNode = AccordingNode;
                }
                else if (AdgroupNodeList != null && AdgroupNodeList.Count > 0)
                {
                    SelectedAdgroupNode = AdgroupNodeList.First();
                }
                // The notice comes after the selection update, so bound views receive the new list
                // and the selected ad group is already set.
                RaisePropertyChanged("AdgroupNodeList");
            }
        }
        /// <summary>
        /// 指定的广告组节点
        /// </summary>
        [CustomValidation(typeof(KeywordViewModelValidation), "ValidateSelectedAdgroupNode")]
        public INode SelectedAdgroupNode
        {
            get
            {
                return _selectedAdgroupNode;
            }
            set
            {
                _selectedAdgroupNode = value;
                // Runs the ValidateSelectedAdgroupNode check; OkClick also requires this to be
                // non-null before it starts.
                this.Validate<INode>("SelectedAdgroupNode", value);
                RaisePropertyChanged("SelectedAdgroupNode");
            }
        }
        /// <summary>
        /// 关键词名
        /// </summary>
        [Required(ErrorMessage = "关键词必填")]
        [CustomValidation(typeof(KeywordViewModelValidation), "ValidationKeywordName")]//验证关键词重复
        [CustomValidation(typeof(KeywordViewModelValidation), "KeywordNameLength")]//验证关键词长度和关键词格式验证
        public string KeywordName
        {
            get
            {
                return _keywordName;
            }
            set
            {
                _keywordName = value;
                // Each assignment runs the required, duplicate and length validators immediately.
                this.Validate<string>("KeywordName", value);
                RaisePropertyChanged("KeywordName");
            }
        }
        /// <summary>
        /// 是否启用
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }
            set
            {
                _isEnabled = value;
                RaisePropertyChanged("IsEnabled");
            }
        }

        [CustomValidation(typeof(KeywordViewModelValidation), "KeywordURL")]//验证URL
        public string URL
        {
            get
            {
                return _uRL;
            }
            set
            {
                _uRL = value;
                // Only the KeywordURL custom validator applies; the value is sent to the add
                // unchanged.
                this.Validate<string>("URL", value);
                RaisePropertyChanged("URL");
            }
        }

        /// <summary>
        /// 出价
        /// </summary>
        [Required(ErrorMessage = "关键词出价不能为空")]//验证必填
        [CustomValidation(typeof(KeywordViewModelValidation), "ValidationPrice")]//验证出价
        public double Price
        {
            get
            {
                return _price;
            }
            set
            {
                // Unlike the other validated properties, Price raises its change notice before it
                // is validated.
                _price = value;
                RaisePropertyChanged("Price");
                this.Validate<double>("Price", value);


            }
        }
        /// <summary>
        /// 匹配模式
        /// </summary>
        public int MatchType
        {
            get
            {
                return _matchType;
            }
            set
            {
                // Not validated; OkClick changes 0 to 3 when it builds the keyword.
                _matchType = value;
                RaisePropertyChanged("MatchType");
            }
        }


        /// <summary>
        /// 确定按钮
        /// </summary>
        public DelegateCommand<object> ConfirmCommand
        {
            get
            {
                return _confirmCommand;
            }
            set
            {
                _confirmCommand = value;
                RaisePropertyChanged("ConfirmCommand");
            }
        }

        /// <summary>
        /// 控制窗体的关闭
        /// </summary>
        public bool? CloseWindow
        {
            get
            {
                // Starts null; both a successful add and a cancel set it to true.
                return _closeWindow;
            }
            set
            {
                _closeWindow = value;
                RaisePropertyChanged("CloseWindow");
            }
        }

        /// <summary>
        /// 取消窗体的命令
        /// </summary>
        public DelegateCommand WindowsCancelCommand
        {
            get
            {
                return _windowsCancelCommand;
            }
            set
            {
                _windowsCancelCommand = value;
                RaisePropertyChanged("WindowsCancelCommand");
            }
        }
        /// <summary>
        /// 关键词助手命令
        /// </summary>
        public DelegateCommand GotoKeywordCommend
        {
            get
            {
                return _gotoKeywordCommend;
            }
            set
            {
                _gotoKeywordCommend = value;
                RaisePropertyChanged("GotoKeywordCommend");
            }
        }
        /// <summary>
        /// 关键词助手交互请求
        /// </summary>
        public InteractionRequest<KeywordCommendViewModel> SendKeywordCommendRequest
        {
            get
            {
                return _sendKeywordCommendRequest;
            }
            set
            {
                _sendKeywordCommendRequest = value;
                RaisePropertyChanged("SendKeywordCommendRequest");
            }
        }
        /// <summary>
        /// 关键词助手绑定事件
        /// </summary>
        private void ShowKeywordCommendVM()
        {
            //create confirmation ViewModel
            KeywordCommendViewModel keywordCommendVM = new KeywordCommendViewModel();
            // The helper gets the same starting node and loads its own tree data before the
            // interaction request shows it; no callback is passed, so nothing is read back from
            // it.
            keywordCommendVM.AccordingNode = this.AccordingNode;
            keywordCommendVM.GetClientData();
            SendKeywordCommendRequest.Raise(keywordCommendVM);

        }
        /// <summary>
        /// 取消窗口
        /// </summary>
        private void WindowsCancel()
        {
            // Confirmed is set to false before the window is asked to close, so a cancel never
            // looks like a completed add.
            this.Confirmed = false;
            this.CloseWindow = true;
        }
        public bool _bOverBudget = false;
        /// <summary>
        /// Always the opposite of IsLimiteBudget once that flag has been read, since the flag's
        /// getter assigns it on every read.
        /// </summary>
        public bool LimiteBudgetIsEnable
        {
            get
            {
                return _limiteBudgetIsEnable;
            }
            set
            {
                _limiteBudgetIsEnable = value;
                RaisePropertyChanged("LimiteBudgetIsEnable");
            }
        }
    }
}
