/*
 * Backs a dialog that adds one keyword under a node picked from the account tree. GetClientData
 * fills the two node lists from the tree node the dialog was opened on. Choosing a node in the
 * first list fills the second, and that list's setter picks the node whose entity the new keyword
 * is built against. OkClick validates the form, then runs two calls off the UI thread in sequence:
 * first a duplicate and limit check, and only after it passes the add itself. While the add runs,
 * isValidationReady disables the confirm command, and a successful add closes the window and
 * publishes a tree refresh.
 */
#pragma warning disable

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Validation;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM
{
    /// <summary>
    /// 百度搜索关键词信息VM
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class BaiduKeywordInfoViewModel : DataErrorInfoBase
    {

        #region 成员变量

        /// <summary>
        /// Backs the CanExecute of ConfirmCommand. It starts true, and OkClick clears it while an
        /// add is in flight. The add's callback and the catch around starting the add set it back
        /// to true.
        /// </summary>
        private bool isValidationReady = true;
        /// <summary>
        /// 创建关键字名称是否重复
        /// </summary>
        public bool keywordNameDouble = default(bool);
        /// <summary>
        /// 该关键词创建数量是否允许
        /// </summary>
        public bool keywordCountExceeded = default(bool);

        /// <summary>
        /// The constructor sets this to a new enabled Keyword, but OkClick builds its own Keyword
        /// from the form properties instead of reading this one.
        /// </summary>
        private Keyword _AddKeyword;
        /// <summary>
        /// Holds the instance most recently created by the KeywordBll getter, which replaces it on
        /// every read.
        /// </summary>
        private KeywordBusiness KeywordBusiness;

        private bool _IsCompetitive;

        private bool _IsEmphasis;

        /// <summary>
        /// 是否限制出价
        /// </summary>
        private bool _IsLimiteBudget;
        /// <summary>
        /// 限制出价是否可用
        /// </summary>
        private bool _LimiteBudgetIsEnable = true;

        /// <summary>
        /// 节点信息
        /// </summary>
        private INode _AccordingNode;
        /// <summary>
        /// 当前选择的账户节点
        /// </summary>
        private INode _SelectedAccountNode;
        /// <summary>
        /// 当前选择的计划节点集合
        /// </summary>
        private ObservableCollection<INode> _CampaignNodeList;
         /// <summary>
        /// 当前选择的计划节点
        /// </summary>
        private INode _SelectedCampaignNode;
         /// <summary>
        /// 当前选择的单元节点集合
        /// </summary>
        private ObservableCollection<INode> _AdgroupNodeList;
        /// <summary>
        /// 当前选择的单元节点
        /// </summary>
        private INode _SelectedAdgroupNode;
        /// <summary>
        /// 关键词名称
        /// </summary>
        private string _KeywordName;
        /// <summary>
        /// 是否可用
        /// </summary>
        private bool _IsEnabled;
        /// <summary>
        /// 关键词URL
        /// </summary>
        private string _URL;
        /// <summary>
        /// 价格
        /// </summary>
        private double _Price;
        /// <summary>
        /// 匹配类型
        /// </summary>
        private int _MatchType;
        /// <summary>
        /// 是否添加超出预算
        /// </summary>
        public bool _bOverBudget = default(bool);

        private DelegateCommand<object> _ConfirmCommand;

        private DelegateCommand _WindowsCancelCommand;

        private DelegateCommand _GotoKeywordCommend;

        /// <summary>
        /// Raising this request hands a prepared KeywordCommendViewModel to whatever listens for it
        /// on the view side.
        /// </summary>
        private InteractionRequest<KeywordCommendViewModel> _SendKeywordCommendRequest;

        #endregion


        #region "构造函数"

        /// <summary>
        /// 构造函数
        /// </summary>
        [ImportingConstructor]
        public BaiduKeywordInfoViewModel()
        {
            this.AddKeyword = new Keyword();
            this.AddKeyword.IsEnabled = true;
            // Setting IsLimiteBudget also resets Price to 0, so the Price validators run once
            // during construction.
            this.IsLimiteBudget = true;
            // Matches what the IsLimiteBudget getter derives while that flag is true, so the
            // enabled state is already consistent before any binding reads it.
            this.LimiteBudgetIsEnable = false;
            this.IsEnabled = true;
            this.IsCompetitive = false;
            this.IsEmphasis = false;
            this.WindowsCancelCommand = new DelegateCommand(WindowsCancel);
            // The request must exist before GotoKeywordCommend can run, because
            // GotokeywordCommendPage raises it without a null check.
            this.SendKeywordCommendRequest = new InteractionRequest<KeywordCommendViewModel>();
            this.GotoKeywordCommend = new DelegateCommand(GotokeywordCommendPage);
            // CanExecute ignores its argument and reads only isValidationReady. Every change to
            // that field must be followed by RaiseCanExecuteChanged, or the button will not
            // update.
            this.ConfirmCommand = new DelegateCommand<object>(this.OkClick, (a) => this.isValidationReady);

             // Assigned last, so the KeywordName validators run once on an empty name. The setter
             // validates on every assignment.
             this.KeywordName = "";
        }


        /// <summary>
        /// 添加关键词-确认
        /// </summary>
        /// <param name="obj"></param>
        public void OkClick(object obj)
        {
            // Does nothing when the form has validation errors or no ad group node is selected.
            if (Validate() && this.SelectedAdgroupNode != null)
            {
                AdGroup SelectAdGroup = this.SelectedAdgroupNode.Entity as AdGroup;
                // This busy state covers the duplicate check. The check's callback releases it
                // before either the limit message or the add begins.
                this.GoToBusyState("正在检查关键词重复性");
                // Bound to the instance created by this read of KeywordBll. The add later reads
                // the property again and so runs on a fresh KeywordBusiness.
                Func<string, long, long, int, List<bool>> funGetKeywordValidateDataByAdGroupID = KeywordBll.GetKeywordValidateDataByAdGroupID;
                try
                {
                    long keywordId=0;
                    // BeginInvoke runs the check on a thread-pool thread and calls the lambda
                    // there when it finishes. For that reason, message boxes in the callback go
                    // through MessageBoxInDispatcher.
                    funGetKeywordValidateDataByAdGroupID.BeginInvoke(this.KeywordName, keywordId, SelectAdGroup.ParentID, (int)SelectAdGroup.SearchEngineID,
                    res =>
                    {
                        try
                        {
                            // EndInvoke returns the check's list, or rethrows any exception the
                            // check threw, which the catch below then reports.
                            List<bool> validateData = funGetKeywordValidateDataByAdGroupID.EndInvoke(res);
                            // With a null list, the two flag fields keep whatever an earlier check
                            // on this instance left in them; both are false on the first check.
                            if (validateData != null)
                            {
                                List<bool> data = validateData.ToList();
                                // The list is indexed by the numeric value of each
                                // CheckKeywordIssues member, so its order must match that enum. A
                                // list too short for either index throws here and lands in the
                                // catch below.
                                keywordNameDouble = data[(int)CheckKeywordIssues.AddKeyworNameIsrepeat];
                                keywordCountExceeded = data[(int)CheckKeywordIssues.ExceedTheLimit];
                            }
                            this.ReleaseBusyState();

                            // A reached limit stops here. The confirm command was never disabled
                            // on this path, so the user can click again.
                            if (keywordCountExceeded)
                            {
                                MessageBoxInDispatcher.Show("该关键词创建数量已达上限!");
                                return;
                            }else if (this.Validate())
                            {
                                // Disables the confirm command while the save runs, so a second
                                // click cannot queue a second add. It is enabled again when the
                                // save finishes, whether it succeeded or not.
                                isValidationReady = false;
                                this.ConfirmCommand.RaiseCanExecuteChanged();
                                long pid = SelectAdGroup.ParentID;
                                Func<OperationResult> execute =
                                    () =>
                                    {
                                        try
                                        {
                                            // The form values are read when this lambda runs on
                                            // the pool thread, not at the moment OK was clicked.
                                            Keyword newKeyword = new Keyword();
                                            newKeyword.KeywordName = KeywordName;
                                            // Both this AdGroupID and the duplicate check above
                                            // take the selected entity's ParentID.
                                            newKeyword.AdGroupID = SelectAdGroup.ParentID;
                                            newKeyword.IsEnabled = this.IsEnabled;
                                            // The price is rounded to two decimals; for example,
                                            // 0.456 is stored as 0.46.
                                            newKeyword.Price = Math.Round(Price, 2);
                                            newKeyword.Quality = 0;
                                            // A MatchType of 0 is replaced by 3 and written back
                                            // through the property. This raises a change for
                                            // MatchType, and later adds from this dialog start
                                            // from 3.
                                            if (MatchType == 0)
                                            {
                                                MatchType = 3;
                                            }
                                            newKeyword.MatchType = MatchType;
                                            newKeyword.KeywordRanking = 0;
                                            // A null URL leaves the new keyword's URL at whatever
                                            // default Keyword gives it.
                                            if (URL != null)
                                            {
                                                newKeyword.URL = URL;
                                            }
                                            // Marked New with the local creation time.
                                            // AddKeywordModel's OperationResult then reports
                                            // whether the add succeeded.
                                            newKeyword.OperationStatus = (int)OperationStatus.New;
                                            newKeyword.CreatDateTime = DateTime.Now;
                                            newKeyword.SearchEngineID = SelectAdGroup.SearchEngineID;
                                            newKeyword.IsCompetitive = this.IsCompetitive;
                                            newKeyword.IsEmphasis = this.IsEmphasis;

                                            this.ReleaseBusyState();

                                            return KeywordBll.AddKeywordModel(newKeyword);
                                        }
                                        catch (Exception ex)
                                        {
                                            // Errors while building or adding are reported here
                                            // and then turned into a fresh OperationResult. This
                                            // means the callback still runs and re-enables the
                                            // command.
                                            ExceptionCommon.ExceptionCatch(ex);
                                        }
                                        return new OperationResult();
                                    };
                                // Runs on the pool thread after the add. Every branch, including
                                // the catch, sets isValidationReady back to true and raises
                                // CanExecuteChanged.
                                AsyncCallback executeCallback =
                                    arn =>
                                    {
                                        try
                                        {
                                            ReleaseBusyState();
                                            // EndInvoke rethrows anything execute let escape,
                                            // which sends it to the catch below.
                                            OperationResult result = execute.EndInvoke(arn);
                                            if (result.IfOk)
                                            {
                                                MessageBoxInDispatcher.Show("添加成功!");

                                                // CloseWindow and Confirmed both set to true tell
                                                // the view the dialog ended with a successful add.
                                                // The refresh event carries the string
                                                // KeywordRefresh to tree subscribers.
                                                this.CloseWindow = true;
                                                this.EventAggregator.GetEvent<RefreshTreeEvent>().Publish("KeywordRefresh");
                                                this. isValidationReady = true;
                                                this.Confirmed = true;
                                                this.ConfirmCommand.RaiseCanExecuteChanged();

                                            }
                                            else
                                            {
                                                this.isValidationReady = true;
                                                this.ConfirmCommand.RaiseCanExecuteChanged();
                                                // On a failed add the window stays open with the
                                                // form values intact, so the user can correct them
                                                // and confirm again.
                                                MessageBoxInDispatcher.Show(result.ErrorMessage);
                                            }
                                            
                                        }
                                        catch (Exception ex)
                                        {
                                            this.isValidationReady = true;
                                            this.ConfirmCommand.RaiseCanExecuteChanged();
                                            ExceptionCommon.ExceptionCatch(ex);
                                        }
                                    };
                                // Entered before BeginInvoke so the busy state is in place before
                                // the add can start.
                                this.GoToBusyState("正在添加...");
                                try
                                {
                                    execute.BeginInvoke(executeCallback, null);
                                }
                                catch (Exception ex)
                                {
                                    // When starting the add throws, no callback will ever run. So
                                    // the busy state and the command are restored here instead.
                                    ReleaseBusyState();
                                    this.isValidationReady = true;
                                    this.ConfirmCommand.RaiseCanExecuteChanged();
                                    ExceptionCommon.ExceptionCatch(ex);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Failures of the check itself, or of preparing the add, release the
                            // busy state and are reported here.
                            this.ReleaseBusyState();
                            ExceptionCommon.ExceptionCatch(ex);
                        }
                    }, null);
                }
                catch (Exception ex)
                {
                    // Reached when starting the check throws. Its callback then never runs, so the
                    // busy state is released here.
                    this.ReleaseBusyState();
                    ExceptionCommon.ExceptionCatch(ex);
                }

            } 
           

        }
        #endregion
        /// <summary>
        /// 获取客户端数据
        /// </summary>
        public void GetClientData()
        {
            // A node set by the caller beforehand takes priority. Only a null node is fetched from
            // AccordingPageService.
            if (AccordingNode == null)
            {
                AccordingNode = AccordingPageService.GetCurrentNode();
            }
            // Node types other than the three handled below leave every list and selection
            // unchanged.
            if (AccordingNode != null)
            {
                //如果该节点是计划节点，单元节点为空
                if (AccordingNode.NodeType == NodeType.CampaignNode)
                {
                    // For this node type, the node itself becomes SelectedAccountNode and its
                    // non-deleted children fill the campaign list. Selecting the first of them
                    // fills the ad group list through the SelectedCampaignNode setter.
                    this.SelectedAccountNode = AccordingNode;
                    this.CampaignNodeList = new ObservableCollection<INode>(
                            AccordingNode.Children.Where(a => a.EntityState != (int)OperationStatus.Deleted));
                    // When every child is deleted, the list is empty, so no campaign is selected
                    // and no ad group list is built.
                    if (this.CampaignNodeList != null && this.CampaignNodeList.Count > 0)
                    {
                        this.SelectedCampaignNode = this.CampaignNodeList.First();
                    }
                }
                else if (AccordingNode.NodeType == NodeType.AdgroupNode)
                {
                    // Here the node's parent becomes the account node, and the node itself is
                    // selected within the parent's non-deleted children. The SelectedCampaignNode
                    // setter then turns the node's own children into the ad group list.
                    this.SelectedAccountNode = AccordingNode.Parent;
                    this.CampaignNodeList = new ObservableCollection<INode>(
                            AccordingNode.Parent.Children.Where(a => a.EntityState != (int)OperationStatus.Deleted));
                    this.SelectedCampaignNode = AccordingNode;
                }
                else if (AccordingNode.NodeType == NodeType.KeywordNode)
                {
                    // For a keyword node, the grandparent and the parent fill the upper levels.
                    // These two lists take the Children collections without the deleted-state
                    // filter used in the other branches.
                    this.SelectedAccountNode = AccordingNode.Parent.Parent;
                    this.CampaignNodeList = AccordingNode.Parent.Parent.Children;
                    this.SelectedCampaignNode = AccordingNode.Parent;
                    // Assigned after SelectedCampaignNode, whose setter may already have built a
                    // filtered list. This assignment replaces that list, and the AdgroupNodeList
                    // setter keeps this node selected because the list contains it.
                    this.AdgroupNodeList = AccordingNode.Parent.Children;
                    this.SelectedAdgroupNode = AccordingNode;
                }
            }
        }

        /// <summary>
        /// 关键词业务逻辑
        /// </summary>
        public KeywordBusiness KeywordBll
        {
            // Every read builds a new KeywordBusiness and stores it in the field, so a caller that
            // reads it twice works with two separate instances.
            get
            {
                this.KeywordBusiness = new KeywordBusiness();
                return this.KeywordBusiness;
            }
        }


        /// <summary>
        /// 是否创意优选
        /// </summary>
        public bool IsCompetitive
        {
            get { return this._IsCompetitive; }
            set
            {
                this._IsCompetitive = value;
                this.RaisePropertyChanged("IsCompetitive");
            }
        }

        /// <summary>
        /// 是否只投放重点时段
        /// </summary>
        public bool IsEmphasis
        {
            get { return this._IsEmphasis; }
            set
            {
                this._IsEmphasis = value;
                this.RaisePropertyChanged("IsEmphasis");
            }
        }

        /// <summary>
        /// 是否限制出价
        /// </summary>
        public bool IsLimiteBudget
        {
            // Reading the flag also sets LimiteBudgetIsEnable to its inverse, so a binding that
            // reads IsLimiteBudget refreshes the enabled state as well. For example, reading it
            // while it is true sets LimiteBudgetIsEnable to false.
            get { 
                if(this._IsLimiteBudget){
                    this.LimiteBudgetIsEnable = false;
                }else{
                    this.LimiteBudgetIsEnable = true;
                }
                return this._IsLimiteBudget; }
            set
            {
                this._IsLimiteBudget = value;
                // Any assignment, even of the same value, resets Price to 0 and runs the Price
                // validators.
                this.Price=0;
                this.RaisePropertyChanged("IsLimiteBudget");
            }
        }

        /// <summary>
        /// 限制出价是否可用
        /// </summary>
        public bool LimiteBudgetIsEnable
        {
            get { return this._LimiteBudgetIsEnable; }
            set
            {
                this._LimiteBudgetIsEnable = value;
                this.RaisePropertyChanged("LimiteBudgetIsEnable");
            }
        }

        #region "计划节点&单元节点绑定属性"

        /// <summary>
        /// 当前节点 （编辑计划单元关键词时要用）
        /// </summary>
        public INode AccordingNode
        {
            get { return this._AccordingNode; }
            set
            {
                this._AccordingNode = value;
                this.RaisePropertyChanged("AccordingNode");
            }
        }

        /// <summary>
        /// 当前选择的账户节点
        /// </summary>
        public INode SelectedAccountNode
        {
            get { return this._SelectedAccountNode;}
            set
            {
                // Unlike the other node properties, assignments here raise no change notification.
                _SelectedAccountNode = value;
            }
        }


        /// <summary>
        /// 当前选择的计划节点集合
        /// </summary>
        public ObservableCollection<INode> CampaignNodeList
        {
            get { return this._CampaignNodeList; }
            set
            {
                this._CampaignNodeList = value;
                this.RaisePropertyChanged("CampaignNodeList");
            }
        }

        /// <summary>
        /// 当前选择的计划节点
        /// </summary>
        [CustomValidation(typeof(KeywordViewModelValidation), "ValidateSelectedCampaignNode")]
        public INode SelectedCampaignNode
        {
            get { return this._SelectedCampaignNode; }
            set
            {
                // The field is set before validating and raising the change, so handlers already
                // see the new node.
                this._SelectedCampaignNode = value;

                this.Validate<INode>("SelectedCampaignNode", value);
                this.RaisePropertyChanged("SelectedCampaignNode");
                // Assigning null leaves the ad group list and its selection as they were.
                if (this._SelectedCampaignNode != null)
                {
                    // Children that are already loaded are used at once. Otherwise LoadDatas
                    // fetches them, and the list is built inside its callback.
                    if (this._SelectedCampaignNode.IsLoaded)
                    {
                        // Children whose EntityState is Deleted are left out in both branches.
                        this.AdgroupNodeList = new ObservableCollection<INode>(
                            this._SelectedCampaignNode.Children.Where(a => a.EntityState != (int)OperationStatus.Deleted));

                    }
                    else
                    {
                        this._SelectedCampaignNode.LoadDatas(this._SelectedCampaignNode, false, false, node =>
                        {
                            this.AdgroupNodeList = new ObservableCollection<INode>(
                            node.Children.Where(a => a.EntityState != (int)OperationStatus.Deleted));                    
                        });
                    }
                }             
            }
        }

        /// <summary>
        /// /当前选择的单元节点集合
        /// </summary>
        public ObservableCollection<INode> AdgroupNodeList
        {
            get { return this._AdgroupNodeList; }
            set
            {
                this._AdgroupNodeList = value;

                // AccordingNode is read here without a null check, so it must be set before any
                // code assigns this list, including indirectly through the SelectedCampaignNode
                // setter. When the dialog opened on a keyword node, the ad group choice stays on
                // that node while the list holds it. Otherwise the first item is selected. An empty
                // or null list leaves the previous selection as it was.
                if (this.AccordingNode.NodeType == NodeType.KeywordNode && value != null && value.Contains(this.AccordingNode))
                {
                    this.SelectedAdgroupNode = this.AccordingNode;
                }
                else if (this.AdgroupNodeList != null && this.AdgroupNodeList.Count > 0)
                {
                    this.SelectedAdgroupNode = this.AdgroupNodeList.First();
                }

                // Raised after the selection has been chosen, so the view receives the new list
                // with its selection already in place.
                this.RaisePropertyChanged("AdgroupNodeList");
                
            }
        }

        /// <summary>
        /// 当前选择的单元节点
        /// </summary>
        [CustomValidation(typeof(KeywordViewModelValidation), "ValidateSelectedAdgroupNode")]
        public INode SelectedAdgroupNode
        {
            get { return this._SelectedAdgroupNode; }
            set
            {
                // The new node is checked against the ValidateSelectedAdgroupNode rule before the
                // change is announced. OkClick still checks the node for null on its own.
                _SelectedAdgroupNode = value;
                this.Validate<INode>("SelectedAdgroupNode",value);
                this.RaisePropertyChanged("SelectedAdgroupNode");
            }
        }
        #endregion

        [Required(ErrorMessage = "关键词必填")]
        [CustomValidation(typeof(KeywordViewModelValidation), "KeywordNameLength")]
        [CustomValidation(typeof(KeywordViewModelValidation), "ValidationKeywordName")]
        public string KeywordName
        {
            get { return this._KeywordName; }
            set
            {
                // The value is stored first, then validated against the Required rule and both
                // custom rules on every change, and only then announced.
                this._KeywordName = value;
                this.Validate<string>("KeywordName", value);
                this.RaisePropertyChanged("KeywordName");
            }
        }

        /// <summary>
        /// 是否可用
        /// </summary>
        public bool IsEnabled
        {
            get { return this._IsEnabled; }
            set
            {
                this._IsEnabled = value;
                this.RaisePropertyChanged("IsEnabled");
            }
        }

        [CustomValidation(typeof(KeywordViewModelValidation), "KeywordURL")]
        /// <summary>
        /// 关键词URL
        /// </summary>
        public string URL
        {
            get { return this._URL; }
            set
            {
                // Validated on every change. OkClick copies it to the new keyword only when it is
                // not null.
                this._URL = value;
                this.Validate<string>("URL", value);
                this.RaisePropertyChanged("URL");
            }
        }

        [Required(ErrorMessage = "关键词出价不能为空")]
        [CustomValidation(typeof(KeywordViewModelValidation), "ValidationPrice")]
        public double Price
        {
            get { return this._Price; }
            set
            {
                // Unlike the other validated setters here, this one announces the change before
                // the Price rules run.
                this._Price = value;
                this.RaisePropertyChanged("Price");
                this.Validate("Price", value);
            }
        }

        public int MatchType
        {
            get { return this._MatchType; }
            set
            {
                this._MatchType = value;
                this.RaisePropertyChanged("MatchType");
            }
        }

        /// <summary>
        /// 确认命令
        /// </summary>
        public DelegateCommand<object> ConfirmCommand
        {
            get { return this._ConfirmCommand; }
            set
            {
                this._ConfirmCommand = value;
                this.RaisePropertyChanged("ConfirmCommand");
            }
        }


        public Keyword AddKeyword
        {
            get { return _AddKeyword; }
            set
            {
                _AddKeyword = value;
                this.RaisePropertyChanged("AddKeyword");
            }
        }

        #region "界面命令区"
      
        /// <summary>
        /// Null until the dialog ends. Both the success path in OkClick and WindowsCancel set it to
        /// true, and Confirmed tells the two apart.
        /// </summary>
        private bool? _CloseWindow;
        /// <summary>
        /// 标示窗口是否关闭
        /// </summary>
        public bool? CloseWindow
        {
            get { return this._CloseWindow; }
            set
            {
                this._CloseWindow = value;
                this.RaisePropertyChanged("CloseWindow");
            }
        }

        /// <summary>
        /// 窗口界面“取消”事件命令
        /// </summary>
        public DelegateCommand WindowsCancelCommand
        {
            get { return this._WindowsCancelCommand; }
            set
            {
                this._WindowsCancelCommand = value;
                this.RaisePropertyChanged("WindowsCancelCommand");
            }
        }

      

        public DelegateCommand GotoKeywordCommend
        {
            get { return this._GotoKeywordCommend; }
            set
            {
                this._GotoKeywordCommend = value;
                this.RaisePropertyChanged("GotoKeywordCommend");
            }
        }

        public InteractionRequest<KeywordCommendViewModel> SendKeywordCommendRequest
        {
            get { return this._SendKeywordCommendRequest; }
            set
            {
                this._SendKeywordCommendRequest = value;
                this.RaisePropertyChanged("SendKeywordCommendRequest");
            }
        }

        #endregion

        #region Command//空间命令事件处理

        /// <summary>
        /// 关键词-推荐
        /// </summary>
        private void GotokeywordCommendPage()
        {
            // Created with new, handed this dialog's AccordingNode, and filled by its own
            // GetClientData before the request is raised.
            KeywordCommendViewModel newkeyword = new KeywordCommendViewModel();
            ObservableCollection<Keyword> kwlist = new ObservableCollection<Keyword>();
            newkeyword.AccordingNode = this.AccordingNode;
            newkeyword.GetClientData();
            this.SendKeywordCommendRequest.Raise(newkeyword);
        }

        /// <summary>
        /// 用户控件“取消”事件处理函数
        /// </summary>
        private void WindowsCancel()
        {
            // Confirmed set to false together with CloseWindow set to true marks a cancel. The
            // success path in OkClick sets both to true.
            this.Confirmed = false;
            this.CloseWindow = true;
        }

        #endregion

    }
}
