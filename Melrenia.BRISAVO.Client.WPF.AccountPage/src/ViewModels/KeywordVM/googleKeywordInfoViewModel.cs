/*
 * Backs a dialog that adds one keyword under a chosen ad group. GetClientData starts from
 * AccordingNode and fills the account, campaign and ad group selections. Choosing a campaign fills
 * the ad group list, and assigning that list picks an ad group. OkClick then asks the business
 * layer on a background delegate whether the ad group's keyword limit is reached, builds and saves
 * a Keyword on a second background delegate, and reports through Confirmed, CloseWindow and a
 * RefreshTreeEvent. AccordingNode must be set, directly or through GetClientData, before any ad
 * group list is assigned.
 */
#region
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Validation;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Microsoft.Practices.Prism.Commands;

#endregion

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM
{
    /// <summary>
    /// MEF creates a new instance for each import because of the NonShared policy, so no dialog
    /// state carries over between openings.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class GoogleKeywordInfoViewModel : Common.DataErrorInfoBase
    {
        /// <summary>
        /// Campaign and ad group nodes whose EntityState equals this value are left out of the
        /// lists built here.
        /// </summary>
        private const int DeletedEntityState = 3;

        [ImportingConstructor]
        public GoogleKeywordInfoViewModel()
        {
            // Setting IsLimiteBudget runs its setter, which resets Price to 0 and validates it.
            // KeywordName is assigned last, so its validators run on the default text.
            IsWidowLastChecked = true;
            limiteBudgetIsEnable = true;
            AddKeyword = new Keyword();
            AddKeyword.IsEnabled = true;
            IsLimiteBudget = true;
            LimiteBudgetIsEnable = false;
            IsEnabled = true;
            IsCompetitive = false;
            IsEmphasis = false;
            // Cancel leaves Confirmed false and sets CloseWindow to true, which raises the change
            // notification for that property.
            WindowsCancelCommand = new DelegateCommand(() =>
            {
                Confirmed = false;
                CloseWindow = true;
            });
            // Confirm is enabled only while IsWidowLastChecked is true. OkClick clears it before
            // saving and sets it back when the save finishes, whatever the result, so a second
            // click cannot start another save meanwhile.
            ConfirmCommand = new DelegateCommand<object>(OkClick, obj => IsWidowLastChecked);
            KeywordName = "按电脑搜索";
           
        }
        #region 任务模块自带属性

        /// <summary>
        /// A plain field raises no notification. Each write after construction is followed by
        /// ConfirmCommand.RaiseCanExecuteChanged, so the button state follows it.
        /// </summary>
        private bool IsWidowLastChecked;

        private Keyword model;
 
        public Keyword AddKeyword
        {
            get
            {
                return model;
            }
            set
            {
                model = value;
                RaisePropertyChanged("AddKeyword");
            }
        }

        /// <summary>
        /// Public fields rather than properties, so OkClick's writes to them raise no change
        /// notification.
        /// </summary>
        public bool keywordNameDouble = false;
        public bool keywordCountExceeded = false;
       
        /// <summary>
        /// 确定按钮实现
        /// </summary>
        /// <param name="obj"></param>
        public void OkClick(object obj)
        {
            // Nothing happens, and no message is shown, when the annotation checks fail or when no
            // ad group is selected.
            if (this.Validate())
            {
                if (SelectedAdgroupNode != null)
                {
                    // The busy state is released first in the callback, before the result is read.
                    GoToBusyState("正在验证关键词数据有效性");
                    //获取选中的广告组
                    var SelectAdGroup = SelectedAdgroupNode.Entity as AdGroup;

                    // KeywordBll builds a new KeywordBusiness on every read, so this check and the
                    // later save run on different instances. If the selected node's Entity is not
                    // an AdGroup, SelectAdGroup is null and reading ParentID throws while the
                    // BeginInvoke arguments are built. That exception is caught below, which
                    // releases the busy state.
                    Func<string, long, long, int, List<bool>> funGetKeywordValidateDataByAdGroupID = this.KeywordBll.GetKeywordValidateDataByAdGroupID;
                    try
                    {
                       
                        // The delegate runs on a pool thread and so does the callback, so every
                        // message from here on goes through MessageBoxInDispatcher. The arguments
                        // are the keyword text, 0, the ad group's ParentID and the search engine
                        // ID cast to int.
                        funGetKeywordValidateDataByAdGroupID.BeginInvoke(KeywordName, 0,SelectAdGroup.ParentID,(int)SelectAdGroup.SearchEngineID,
                            res =>
                            {
                                try
                                {
                                    // Released before EndInvoke, so the indicator clears even when
                                    // EndInvoke rethrows an exception from the check. That
                                    // exception lands in the outer catch of this callback.
                                    ReleaseBusyState();
                                    //获取关键词数据是否重复、数量是否超过限制
                                    var Validreulst = funGetKeywordValidateDataByAdGroupID.EndInvoke(res);
                                    if (Validreulst != null)
                                    {
                                        // The result must hold at least two flags. Index 0 goes to
                                        // keywordNameDouble and index 1 to keywordCountExceeded, which
                                        // alone stops the save. A shorter list throws here, and a
                                        // null result keeps the flags from the previous click.
                                        var Validate = Validreulst.ToList();
                                        keywordNameDouble = Validate[0];
                                        keywordCountExceeded = Validate[1];
                                    }
                                    // This return happens before IsWidowLastChecked is cleared, so
                                    // the confirm button stays enabled and the user can change the
                                    // ad group and try again.
                                    if(keywordCountExceeded){

                                        MessageBoxInDispatcher.Show("当前关键词已经超过该广告组最大关键词数量");
                                        return ;
                                    }
                                    // The annotations are checked again on the callback thread. If
                                    // they fail now, nothing is saved, no message appears and the
                                    // command stays enabled.
                                    if (this.Validate())
                                    {
                                        IsWidowLastChecked = false;
                                        ConfirmCommand.RaiseCanExecuteChanged();
                                        // The Keyword is built when the delegate runs, so it takes
                                        // the property values from that moment, not from the
                                        // moment of the click.
                                        Func<OperationResult> noticeDelegate = () =>
                                        {
                                            try
                                            {
                                                Keyword k = new Keyword();
                                                k.KeywordName = this.KeywordName;
                                                k.AdGroupID = SelectAdGroup.ParentID;
                                                k.IsEnabled = this.IsEnabled;
                                                // The price is rounded to cents with .NET's default
                                                // midpoint-to-even rule, for example 2.3456 becomes
                                                // 2.35 and 0.125 becomes 0.12.
                                                k.Price = Math.Round(this.Price, 2);
                                                k.Quality = 0;
                                                // A MatchType of 0 counts as unset. It is replaced
                                                // by 3 and written back through the property, so the
                                                // bound view shows the new value too.
                                                if (this.MatchType == 0) this.MatchType = 3;
                                                k.MatchType = this.MatchType;
                                                k.KeywordRanking = 0;
                                                // With a null URL, k.URL keeps whatever the Keyword
                                                // constructor gave it. An empty string is still
                                                // copied.
                                                if (this.URL != null)
                                                {
                                                    k.URL = this.URL;
                                                }

                                                k.OperationStatus = 1;
                                                k.CreatDateTime = DateTime.Now;
                                                k.SearchEngineID = SelectAdGroup.SearchEngineID;
                                                k.IsCompetitive = this.IsCompetitive;
                                                k.IsEmphasis = this.IsEmphasis;
                                                // Any exception from building or saving is reported
                                                // here and turned into a default OperationResult.
                                                // The callback then acts on that object's IfOk and
                                                // ErrorMessage.
                                                return this.KeywordBll.AddKeywordModel(k);
                                            }
                                            catch (Exception ex)
                                            {
                                                ExceptionCommon.ExceptionCatch(ex);
                                            }
                                            return new OperationResult();

                                        };
                                        GoToBusyState("正在保存关键词的数据");
                                        try
                                        {
                                            // Every branch of this callback sets
                                            // IsWidowLastChecked back to true and refreshes the
                                            // command, so confirm is usable again after success,
                                            // failure or an exception.
                                            noticeDelegate.BeginInvoke(delegate(IAsyncResult a)
                                            {
                                                try
                                                {
                                                    ReleaseBusyState();
                                                    OperationResult result = noticeDelegate.EndInvoke(a);
                                                    // On success the window is asked to close, the tree
                                                    // is refreshed and Confirmed becomes true, in that
                                                    // order.
                                                    if (result.IfOk)
                                                    {
                                                        MessageBoxInDispatcher.Show("新增关键词成功");
                                                        this.CloseWindow = true;
                                                        //刷新左侧树结构
                                                        EventAggregator.GetEvent<RefreshTreeEvent>().Publish("");
                                                        IsWidowLastChecked = true;
                                                        this.Confirmed = true;
                                                        ConfirmCommand.RaiseCanExecuteChanged();
                                                        
                                                    }
                                                    else
                                                    {
                                                        IsWidowLastChecked = true;
                                                        ConfirmCommand.RaiseCanExecuteChanged();
                                                        // The dialog stays open so the user can correct the
                                                        // input and confirm again.
                                                        MessageBoxInDispatcher.Show(result.ErrorMessage);
                                                    }
                                                }
                                                catch (Exception exp)
                                                {
                                                    // Reached when EndInvoke or the message display
                                                    // throws. The busy state was already released at the
                                                    // top of the callback.
                                                    IsWidowLastChecked = true;
                                                    ConfirmCommand.RaiseCanExecuteChanged();
                                                    ExceptionCommon.ExceptionCatch(exp);
                                                }
                                            }, null);
                                        }
                                        catch (Exception ex)
                                        {
                                            // Runs if BeginInvoke itself throws, for example
                                            // PlatformNotSupportedException on runtimes without
                                            // asynchronous delegates. The save never started, so
                                            // the busy state and the command are restored here.
                                            ReleaseBusyState();
                                            IsWidowLastChecked = true;
                                            ConfirmCommand.RaiseCanExecuteChanged();
                                            ExceptionCommon.ExceptionCatch(ex);
                                        }

                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Failures from EndInvoke of the check end up here. By then
                                    // the busy state is released and the command was never
                                    // disabled.
                                    ExceptionCommon.ExceptionCatch(ex);

                                }
                            },null);
                    }
                    catch (Exception ex)
                    {
                        // Catches failures from building the BeginInvoke call, including the null
                        // ad group case described above.
                        ReleaseBusyState();
                        ExceptionCommon.ExceptionCatch(ex);
                    }
                }
            }
        }
        /// <summary>
        /// Fills the selections according to the type of the starting node. If AccordingNode is
        /// null it is taken from AccordingPageService. Any node type other than account, campaign
        /// or ad group leaves every selection unset.
        /// </summary>
        public void GetClientData()
        {
            if (this.AccordingNode == null)
            {
                this.AccordingNode = AccordingPageService.GetCurrentNode();
            }
            if (this.AccordingNode != null)
            {
                if (AccordingNode.NodeType == NodeType.Account)
                {
                    SelectedAccountNode = AccordingNode;

                    // Assigning SelectedCampaignNode below runs its setter, which fills
                    // AdgroupNodeList, whose setter then selects the first ad group. One
                    // assignment sets all three levels.
                    this.CampaignNodeList = new ObservableCollection<INode>(AccordingNode.Children.Where(a => a.EntityState != DeletedEntityState));

                    // The collection was just created, so only the count matters. An account
                    // without live campaigns leaves the campaign and ad group selections empty.
                    if (CampaignNodeList != null && CampaignNodeList.Count > 0)
                    {
                        SelectedCampaignNode = CampaignNodeList.First();
                    }
                }
                else if (AccordingNode.NodeType == NodeType.Campaign)
                {
                    SelectedAccountNode = AccordingNode.Parent;
                    this.CampaignNodeList = new ObservableCollection<INode>(AccordingNode.Parent.Children.Where(a => a.EntityState != DeletedEntityState));
                    SelectedCampaignNode = AccordingNode;
                }
                else if (AccordingNode.NodeType == NodeType.Adgroup)
                {
                    SelectedAccountNode = AccordingNode.Parent.Parent;
                    // Here the lists are the parent nodes' own Children collections, not filtered
                    // copies, so they share items and changes with the tree. Setting
                    // SelectedCampaignNode first builds a filtered ad group list, which the next
                    // line replaces.
                    this.CampaignNodeList = AccordingNode.Parent.Parent.Children;
                    this.SelectedCampaignNode = AccordingNode.Parent;
                    this.AdgroupNodeList = AccordingNode.Parent.Children;
                    this.SelectedAdgroupNode = AccordingNode;
                }
            }
        }
        #endregion

        #region 数据加载命令

        private KeywordBusiness _keywordBll;
        /// <summary>
        /// Each read constructs a new KeywordBusiness. The field only keeps the most recent one.
        /// </summary>
        public KeywordBusiness KeywordBll
        {
            get
            {
                _keywordBll = new KeywordBusiness();
                return _keywordBll;
            }
        }

        private bool _IsCompetitive;
        public bool IsCompetitive
        {
            get
            {
                return (_IsCompetitive);
            }
            set
            {
                _IsCompetitive = value;
                RaisePropertyChanged("IsCompetitive");
            }
        }

        private bool _IsEmphasis;
        public bool IsEmphasis
        {
            get
            {
                return (_IsEmphasis);
            }
            set
            {
                _IsEmphasis = value;
                RaisePropertyChanged("IsEmphasis");
            }
        }

        private bool isLimitebudget;
        /// <summary>
        /// The getter has a side effect. Every read sets LimiteBudgetIsEnable to the opposite of
        /// this flag and raises that property's notification, so true gives false. The setter
        /// always resets Price to 0, which also re-runs the price validation.
        /// </summary>
        public bool IsLimiteBudget
        {
            get
            {
                if (isLimitebudget == true)
                {
                    LimiteBudgetIsEnable = false;
                }
                else
                {
                    LimiteBudgetIsEnable = true;
                }
                return isLimitebudget;
            }
            set
            {
                this.isLimitebudget = value;
                this.Price = 0;
                RaisePropertyChanged("IsLimiteBudget");
            }
        }

        public  bool _bOverBudget = false;
        private bool limiteBudgetIsEnable;
        public bool LimiteBudgetIsEnable
        {
            get
            {
                return limiteBudgetIsEnable;
            }
            set
            {
                limiteBudgetIsEnable = value;
                RaisePropertyChanged("LimiteBudgetIsEnable");
            }
        }

        /// <summary>
        /// The node the dialog was opened on. The AdgroupNodeList setter reads its NodeType, so it
        /// must not be null when a list is assigned.
        /// </summary>
        INode _accordingNode;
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
        /// Unlike the other properties, this setter raises no change notification.
        /// </summary>
        INode _SelectedAccountNode;
        public INode SelectedAccountNode
        {
            get { return _SelectedAccountNode; }
            set
            {
                _SelectedAccountNode = value;
            }
        }

        private ObservableCollection<INode> _CampaignNodeList;
        public ObservableCollection<INode> CampaignNodeList
        {
            get
            {
                return _CampaignNodeList;
            }
            set
            {
                _CampaignNodeList = value;
                RaisePropertyChanged("CampaignNodeList");
            }
        }

        private INode _selectedCampaignNode;
        [CustomValidation(typeof(KeywordViewModelValidation), "ValidateSelectedCampaignNode")]
        public INode SelectedCampaignNode
        {
            get
            {
                return _selectedCampaignNode;
            }
            // The order is store, validate, notify, then refresh the ad groups. A null campaign
            // passes validation and leaves AdgroupNodeList as it was.
            set
            {
                _selectedCampaignNode = value;
                this.Validate("SelectedCampaignNode", value);
                RaisePropertyChanged("SelectedCampaignNode");
                if (_selectedCampaignNode != null)
                {
                    if (_selectedCampaignNode.IsLoaded)
                    {
                        // Children that are already loaded are filtered at once, so an ad group is
                        // selected before the setter returns.
                        AdgroupNodeList = new ObservableCollection<INode>(_selectedCampaignNode.Children.Where(a => a.EntityState != DeletedEntityState));
                    }
                    else
                    {
                        // Children not yet loaded are fetched through LoadDatas, and the ad group
                        // list and selection are set in its callback. Until then the previous list
                        // stays in place.
                        _selectedCampaignNode.LoadDatas(_selectedCampaignNode, false, false, (INode node) =>
                        {
                            AdgroupNodeList = new ObservableCollection<INode>(node.Children.Where(a => a.EntityState != DeletedEntityState));
                        });
                    }
                }
            }
        }

        ObservableCollection<INode> _AdgroupNodeList;
        public ObservableCollection<INode> AdgroupNodeList
        {
            get
            {
                return _AdgroupNodeList;
            }
            set
            {
                _AdgroupNodeList = value;
                // This setter reads AccordingNode.NodeType, so AccordingNode must be set before
                // any ad group list is assigned. When the dialog was opened on an ad group, that
                // node stays selected while the list holds it. Otherwise the first entry is
                // picked, and an empty or null list leaves the previous selection.
                if (AccordingNode.NodeType == NodeType.Adgroup && value != null && value.Contains(AccordingNode))
                {
                    SelectedAdgroupNode = AccordingNode;
                }
                else if (AdgroupNodeList != null && AdgroupNodeList.Count > 0)
                {
                    SelectedAdgroupNode = AdgroupNodeList.First();
                }
                RaisePropertyChanged("AdgroupNodeList");
            }
        }

        private INode _SelectedAdgroupNode;
        /// <summary>
        /// OkClick reads this node's Entity as an AdGroup and uses its ParentID and SearchEngineID
        /// for both the check and the save.
        /// </summary>
        [CustomValidation(typeof(KeywordViewModelValidation), "ValidateSelectedAdgroupNode")]
        public INode SelectedAdgroupNode
        {
            get
            {
                return _SelectedAdgroupNode;
            }
            set
            {
                _SelectedAdgroupNode = value;
                this.Validate("SelectedAdgroupNode", value);
                RaisePropertyChanged("SelectedAdgroupNode");
            }
        }

        private string _KeywordName;
        /// <summary>
        /// Beyond Required, the two custom validators in KeywordViewModelValidation decide which
        /// names are accepted. Each assignment re-runs all three.
        /// </summary>
        [Required(ErrorMessage = "关键词必填")]
        [CustomValidation(typeof(KeywordViewModelValidation), "ValidationKeywordName")]
        [CustomValidation(typeof(KeywordViewModelValidation), "KeywordNameLength")]
        public string KeywordName
        {
            get
            {
                return _KeywordName;
            }
            set
            {
                _KeywordName = value;
                this.Validate("KeywordName", value);
                RaisePropertyChanged("KeywordName");
            }
        }


        private bool _IsEnabled;
        public bool IsEnabled
        {
            get
            {
                return _IsEnabled;
            }
            set
            {

                _IsEnabled = value;
                RaisePropertyChanged("IsEnabled");
            }
        }

        private string _URL;
        [CustomValidation(typeof(KeywordViewModelValidation), "KeywordURL")]
        public string URL
        {
            get
            {
                return _URL;
            }
            set
            {
                _URL = value;
                this.Validate("URL", value);
                RaisePropertyChanged("URL");
            }
        }



        private double m_Price;
        /// <summary>
        /// Price is a non-nullable double, so Required always passes. Only ValidationPrice can
        /// reject a value.
        /// </summary>
        [Required(ErrorMessage = "关键词出价不能为空")]
        [CustomValidation(typeof(KeywordViewModelValidation), "ValidationPrice")]
        public double Price
        {
            get
            {
                return m_Price;
            }
            set
            {
                m_Price = value;
                this.Validate("Price", value);
                RaisePropertyChanged("Price");
            }
        }

        private int _MatchType;
        /// <summary>
        /// Holds the match type as a raw integer. OkClick treats 0 as unset.
        /// </summary>
        public int MatchType
        {
            get
            {
                return (this._MatchType);
            }
            set
            {
                this._MatchType = value;
                RaisePropertyChanged("MatchType");
            }
        }

        /// <summary>
        /// Created once in the constructor, with IsWidowLastChecked as its CanExecute condition.
        /// </summary>
        private DelegateCommand<object> _confirmCommand;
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
        /// Starts as null. It becomes true on cancel or after a successful save, and nothing in
        /// this class sets it back.
        /// </summary>
        private bool? _ClosedWindow;
        public bool? CloseWindow
        {
            get
            {
                return _ClosedWindow;
            }
            set
            {
                _ClosedWindow = value;
                RaisePropertyChanged("CloseWindow");
            }
        }

        private DelegateCommand _WindowsCancelCommand;
        public DelegateCommand WindowsCancelCommand
        {
            get { return _WindowsCancelCommand; }
            set
            {
                _WindowsCancelCommand = value;
                RaisePropertyChanged("WindowsCancelCommand");
            }
        }
        #endregion
    }
}
