/*
 * Backs a dialog that adds one keyword to a chosen ad group. GetClientData fills the account,
 * campaign and ad group selections from a tree node, and choosing a campaign loads its ad groups,
 * which in turn selects one. On confirm, the form is validated and then two asynchronous delegate
 * calls run in sequence. The first is a lookup that reports whether the ad group's keyword limit
 * is reached, and if it is not, the second performs the add, built from the dialog's properties.
 * The cansave flag and the busy state bracket these calls, and a successful add closes the window
 * and publishes RefreshTreeEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Data;
using System.Collections.ObjectModel;
using System.ServiceModel;
using Microsoft.Practices.Prism.Commands;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Validation;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Microsoft.Practices.Prism.Events;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM
{
    /// <summary>
    /// Non-shared MEF export, so each import builds a new dialog state.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class GoogleKeywordInfoViewModel : DataErrorInfoBase
    {
         /// <summary>
         /// Backs the confirm command's CanExecute. It is cleared while an add is in flight so a
         /// second click cannot submit the same keyword twice, and it is set back to true when the
         /// add finishes, whatever the result.
         /// </summary>
         bool cansave = true;

        /// <summary>
        /// Setting IsLimiteBudget resets Price to 0 and runs Price validation. Assigning the
        /// default KeywordName runs the keyword-name validators at once. LimiteBudgetIsEnable is
        /// set false, which is the same value the IsLimiteBudget getter derives from true.
        /// </summary>
        [ImportingConstructor]
        public GoogleKeywordInfoViewModel()
        {
            this.AddKeyword = new Keyword() { IsEnabled = true };
            this.IsLimiteBudget = true;
            this.LimiteBudgetIsEnable = false;
            this.IsEnabled = true;//默认开启
            this.IsCompetitive = false;
            this.IsEmphasis = false;
            this.WindowsCancelCommand = new DelegateCommand(() => this.WindowsCancel());
            // CanExecute ignores its argument and reflects cansave only, so RaiseCanExecuteChanged
            // has to follow each change to cansave before the button updates.
            this.ConfirmCommand = new DelegateCommand<object>(this.OkClick, obj => this.CanSave(obj));
            KeywordName = "新建Google关键词";
        }

        private bool CanSave(object arg)
        {
            return cansave;
        }

        private Keyword _addKeyword;
        /// <summary>
        /// 获取或设置 AddKeyword
        /// </summary>
        public Keyword AddKeyword
        {
            get { return this._addKeyword; }
            set { this._addKeyword = value; RaisePropertyChanged("AddKeyword"); }
        }

        /// <summary>
        /// 确定添加
        /// </summary>
        /// <param name="obj"></param>
        public void OkClick(object obj)
        {
            // Nothing happens if validation fails or no ad group is selected. Otherwise the limit
            // lookup starts through Func.BeginInvoke, so its callback and the add that follows run
            // on thread-pool threads rather than the calling thread.
            if (this.Validate())
            {
                if (this.SelectedAdgroupNode == null)
                {
                    return;
                }

                this.GoToBusyState("正在验证关键词...");
                // The entity supplies ParentID and SearchEngineID for both the lookup and the new
                // keyword. If the node's entity is not an AdGroup, the cast gives null, the next
                // dereference throws, and the outer catch releases the busy state.
                var SelectAdGroup = ((INode)SelectedAdgroupNode).Entity as AdGroup;
                // Kept in a local so EndInvoke is called on the same delegate instance that began
                // the call. KeywordBll builds a new KeywordBusiness on each read.
                Func<string, long, long, int, List<bool>> funGetKeywordValidateDataByAdGroupID = this.KeywordBll.GetKeywordValidateDataByAdGroupID;
                try
                {

                    // The lookup receives the keyword name, 0, the entity's ParentID and the
                    // search engine id cast to int.
                    funGetKeywordValidateDataByAdGroupID.BeginInvoke(this.KeywordName, 0, SelectAdGroup.ParentID,
                        (int)SelectAdGroup.SearchEngineID,
                        res =>
                        {
                            try
                            {
                                // The busy state is released before the result is read, so it ends
                                // even when the handling below throws.
                                this.ReleaseBusyState();
                                // EndInvoke returns the lookup's list, or rethrows an exception
                                // raised inside KeywordBusiness, which the catch at the end of
                                // this callback reports.
                                List<bool> kvalidate = funGetKeywordValidateDataByAdGroupID.EndInvoke(res);
                                if (kvalidate != null)
                                {
                                    // Index 0 goes to keywordNameDouble and index 1 to
                                    // keywordCountExceeded. A list with fewer than two entries throws here
                                    // and ends in the catch below.
                                    List<bool> lstKeywordValidate = kvalidate.ToList();
                                    this.keywordNameDouble = lstKeywordValidate[0];
                                    this.keywordCountExceeded = lstKeywordValidate[1];
                                }

                                // When the lookup returns null, keywordCountExceeded keeps its earlier
                                // value, which starts as false.
                                if (this.keywordCountExceeded == true)
                                {
                                    // The add is skipped and cansave is never cleared on this
                                    // path, so the confirm button stays usable for another try.
                                    MessageBoxInDispatcher.Show("每个单元最多 5,000 个关键字(含否定关键字)！");

                                    return;
                                }

                                // Validation runs again on the values as they stand when the
                                // lookup returns. If it fails, nothing is added and no message is
                                // shown here.
                                if (this.Validate())
                                {
                                    // Disabled before the add starts; set back when the add
                                    // finishes.
                                    this.cansave = false;
                                    // Without this call the command would not query CanSave again,
                                    // and the button would stay enabled during the add.
                                    this.ConfirmCommand.RaiseCanExecuteChanged();
                                    var adGroupID = SelectAdGroup.ParentID;
                                    // The dialog's properties are read when this delegate runs,
                                    // not when OK was clicked. On an exception it reports the
                                    // error and returns a new OperationResult, whose IfOk then
                                    // decides the branch taken in the callback.
                                    Func<OperationResult> addKeyword = () =>
                                    {
                                        try
                                        {
                                            Keyword keyword = new Keyword();
                                            keyword.KeywordName = this.KeywordName;
                                            keyword.AdGroupID = SelectAdGroup.ParentID;
                                            keyword.IsEnabled = this.IsEnabled;   //启用/暂停

                                            // Rounded to two decimals, for example 1.236 becomes
                                            // 1.24.
                                            keyword.Price = Math.Round(this.Price, 2);

                                            keyword.Quality = 0;


                                            // A MatchType of 0 becomes 3. The view model's own
                                            // MatchType is overwritten as well, so the change also
                                            // raises PropertyChanged for it.
                                            if (this.MatchType == 0)
                                            {
                                                this.MatchType = 3;
                                            }
                                            keyword.MatchType = this.MatchType;
                                            keyword.KeywordRanking = 0;
                                            // A null URL leaves the new keyword's URL at whatever
                                            // the Keyword constructor gives it.
                                            if (this.URL != null)
                                            {
                                                keyword.URL = this.URL;
                                            }

                                            // The keyword is marked with the UPLOADADD entity
                                            // state and stamped with local time.
                                            keyword.OperationStatus = (byte)EntityStateEnum.UPLOADADD;
                                            keyword.CreatDateTime = DateTime.Now;
                                            keyword.SearchEngineID = SelectAdGroup.SearchEngineID;
                                            keyword.IsCompetitive = this.IsCompetitive;
                                            keyword.IsEmphasis = this.IsEmphasis;
                                            return this.KeywordBll.AddKeywordModel(keyword);
                                        }
                                        catch (Exception exc)
                                        {
                                            ExceptionCommon.ExceptionCatch(exc);
                                        }
                                        return new OperationResult();
                                    };
                                    this.GoToBusyState("正在添加关键词...");
                                    try
                                    {
                                        // Started with no state object; the callback ends the call
                                        // and handles its result.
                                        addKeyword.BeginInvoke(ress =>
                                        {
                                            try
                                            {
                                                this.ReleaseBusyState();
                                                // The delegate catches its own exceptions, so
                                                // failures normally arrive here as an
                                                // OperationResult rather than as an exception from
                                                // EndInvoke.
                                                OperationResult result = addKeyword.EndInvoke(ress);
                                                // On success the window closes, RefreshTreeEvent is
                                                // published, Confirmed becomes true and cansave is
                                                // restored. On failure the returned ErrorMessage is
                                                // shown and only cansave is restored, so the dialog
                                                // stays open for another attempt.
                                                if (result.IfOk)
                                                {
                                                    MessageBoxInDispatcher.Show("添加成功！");

                                                    this.CloseWindow = true;
                                                    this.EventAggregator.GetEvent<RefreshTreeEvent>().Publish("RefreshTree");
                                                    this.cansave = true;
                                                    this.Confirmed = true;
                                                    this.ConfirmCommand.RaiseCanExecuteChanged();
                                                }
                                                else
                                                {
                                                    MessageBoxInDispatcher.Show(result.ErrorMessage);
                                                    this.cansave = true;
                                                    this.ConfirmCommand.RaiseCanExecuteChanged();
                                                }
                                            }
                                            catch (Exception e)
                                            {
                                                this.cansave = true;
                                                this.ConfirmCommand.RaiseCanExecuteChanged();
                                                ExceptionCommon.ExceptionCatch(e);
                                            }
                                        }, null);

                                    }
                                    catch (Exception e)
                                    {
                                        // Reached only if starting the add fails. No callback will
                                        // run in that case, so the busy state and cansave are both
                                        // restored here.
                                        this.ReleaseBusyState();
                                        this.cansave = true;
                                        this.ConfirmCommand.RaiseCanExecuteChanged();
                                        ExceptionCommon.ExceptionCatch(e);

                                    }
                                }
                            }
                            catch (Exception ece)
                            {
                                // The busy state was already released at the top of this callback,
                                // so only the error is reported.
                                ExceptionCommon.ExceptionCatch(ece);

                            }
                        }, null);
                }
                catch (Exception ce)
                {
                    // Reached when the lookup cannot be started, for example when the selected
                    // node's entity is not an AdGroup.
                    this.ReleaseBusyState();
                    ExceptionCommon.ExceptionCatch(ce);

                }
            }
        }


        /// <summary>
        /// 数据源
        /// </summary>
        public void GetClientData()
        {
            // Falls back to the page's current node when none was set. In each branch
            // CampaignNodeList is assigned before SelectedCampaignNode, whose setter fills
            // AdgroupNodeList and so selects an ad group. A node of any other type leaves every
            // selection unchanged.
            if (this.AccordingNode == null)
            {
                this.AccordingNode = Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree.AccordingPageService.GetCurrentNode();

            }
            if (this.AccordingNode != null)
            {
                if (this.AccordingNode.NodeType == NodeType.Account)
                {
                    //选中的账户
                    this.SelectedAccountNode = this.AccordingNode;
                    // Campaigns marked REMOTEDELETE are left out. The first remaining one is
                    // selected, which starts loading its ad groups, and with none left nothing is
                    // selected.
                    this.CampaignNodeList = new ObservableCollection<INode>(AccordingNode.Children.Where(o => (o.EntityState == (int)EntityStateEnum.REMOTEDELETE) == false));
                    if (this.CampaignNodeList != null && this.CampaignNodeList.Count > 0)
                    {
                        this.SelectedCampaignNode = this.CampaignNodeList.First();
                    }
                }
                else if (this.AccordingNode.NodeType == NodeType.Campaign)
                {
                    //选中的账户
                    this.SelectedAccountNode = this.AccordingNode.Parent;
                    this.CampaignNodeList = new ObservableCollection<INode>(this.AccordingNode.Parent.Children.Where(o => (o.EntityState == (int)EntityStateEnum.REMOTEDELETE) == false));
                    // The node itself becomes the selected campaign, so its ad groups are loaded
                    // through the SelectedCampaignNode setter.
                    this.SelectedCampaignNode = this.AccordingNode;

                }
                else if (this.AccordingNode.NodeType == NodeType.AdGroup)
                {
                    // This branch uses the parent collections as they are, without the
                    // REMOTEDELETE filter that the other branches apply.
                    this.SelectedAccountNode = AccordingNode.Parent.Parent;

                    this.CampaignNodeList = AccordingNode.Parent.Parent.Children;
                    this.SelectedCampaignNode = AccordingNode.Parent;

                    // Replaces any list the SelectedCampaignNode setter just built. Because this
                    // list contains AccordingNode, its setter selects that ad group, and the next
                    // line sets the same selection again.
                    this.AdgroupNodeList = AccordingNode.Parent.Children;
                    this.SelectedAdgroupNode = AccordingNode;

                }
            }
        }

        private KeywordBusiness _keywordBll;
       
        /// <summary>
        /// Each read creates a new KeywordBusiness and overwrites the field, so two reads return
        /// different instances.
        /// </summary>
        public KeywordBusiness KeywordBll
        {
            get
            {
                _keywordBll = new KeywordBusiness();
                return _keywordBll;
            }
        }

        #region Property

        /// <summary>
        /// Written only by the lookup callback in OkClick, from its result list, and not reset
        /// between confirms.
        /// </summary>
        public bool keywordNameDouble = false;

        public bool keywordCountExceeded = false;

        private bool _isCompetitive;
        public bool IsCompetitive
        {
            get { return _isCompetitive; }
            set { _isCompetitive = value; RaisePropertyChanged("IsCompetitive"); }
        }

        private bool _isEmphasis;

        public bool IsEmphasis
        {
            get { return _isEmphasis; }
            set
            {
                _isEmphasis = value; RaisePropertyChanged("IsEmphasis");
            }
        }

        private bool _isLimiteBudget;
        /// <summary>
        /// Reading the value also sets LimiteBudgetIsEnable to its opposite, so that flag is only
        /// updated when something reads this property. For example, after setting false, the next
        /// read makes LimiteBudgetIsEnable true. Every set resets Price to 0, which runs Price
        /// validation.
        /// </summary>
        public bool IsLimiteBudget
        {
            get
            {
                if (_isLimiteBudget == true)
                {
                    this.LimiteBudgetIsEnable = false;

                }
                else
                {
                    this.LimiteBudgetIsEnable = true;
                }
                return _isLimiteBudget;
            }
            set
            {
                _isLimiteBudget = value; this.Price = 0; RaisePropertyChanged("IsLimiteBudget");
            }
        }

        /// <summary>
        /// Starts true, but the constructor sets it to false straight away.
        /// </summary>
        private bool _limiteBudgetIsEnable = true;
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

        private INode _accordingNode;
        public INode AccordingNode
        {
            get { return _accordingNode; }
            set { _accordingNode = value; RaisePropertyChanged("AccordingNode"); }
        }
        private INode selectedAccountNode;
        /// <summary>
        /// 获取或设置 SelectedAccountNode
        /// </summary>
        public INode SelectedAccountNode
        {
            get { return this.selectedAccountNode; }
            set { this.selectedAccountNode = value; }
        }
        private ObservableCollection<INode> _campaignNodeList;
        public ObservableCollection<INode> CampaignNodeList
        {
            get { return _campaignNodeList; }
            set
            {
                _campaignNodeList = value;
                RaisePropertyChanged("CampaignNodeList");
            }
        }
        private INode _selectedCampaignNode;
        [CustomValidation(typeof(KeywordViewModelValidation), "ValidateSelectedCampaignNode")]
        public INode SelectedCampaignNode
        {
            get { return _selectedCampaignNode; }
            // Validation and notification run first. Then, for a non-null campaign, its ad groups
            // without REMOTEDELETE entries become AdgroupNodeList, either at once when the node is
            // loaded or later from the LoadDatas callback. A null campaign keeps the previous ad
            // group list.
            set
            {
                _selectedCampaignNode = value;
                this.Validate<INode>("SelectedCampaignNode", value);
                RaisePropertyChanged("SelectedCampaignNode");
                if (_selectedCampaignNode != null)
                {
                    if (_selectedCampaignNode.IsLoaded)
                    {
                        this.AdgroupNodeList = new ObservableCollection<INode>(((INode)_selectedCampaignNode).Children.Where(o => (o.EntityState == (int)EntityStateEnum.REMOTEDELETE) == false));
                    }
                    else
                    {
                        _selectedCampaignNode.LoadDatas(_selectedCampaignNode, false, false, (node) =>
                        {
                            this.AdgroupNodeList = new ObservableCollection<INode>(((INode)node).Children.Where(o => (o.EntityState == (int)EntityStateEnum.REMOTEDELETE) == false));
                        });

                    }
                }
            }
        }

        private ObservableCollection<INode> _adgroupNodeList;
        public ObservableCollection<INode> AdgroupNodeList
        {
            get { return _adgroupNodeList; }
            set
            {
                _adgroupNodeList = value;
                // AccordingNode is read without a null check, so it must be set before this list
                // is assigned. If the dialog was opened on an ad group, that ad group stays
                // selected while the list holds it. Otherwise the first entry is selected, and an
                // empty or null list leaves the previous selection.
                if (this.AccordingNode.NodeType == NodeType.AdGroup && value != null && value.Contains(this.AccordingNode))
                {
                    this.SelectedAdgroupNode = this.AccordingNode;
                }
                else
                {
                    if (AdgroupNodeList != null && AdgroupNodeList.Count > 0)
                    {
                        this.SelectedAdgroupNode = this.AdgroupNodeList.First();
                    }
                }
                // The notification for the list is raised only after the selection has been
                // updated.
                RaisePropertyChanged("AdgroupNodeList");
            }
        }
        private INode _selectedAdgroupNode;
        [CustomValidation(typeof(KeywordViewModelValidation), "ValidateSelectedAdgroupNode")]
        public INode SelectedAdgroupNode
        {
            get { return _selectedAdgroupNode; }
            set
            {
                // Validation runs on every assignment, including those made by AdgroupNodeList and
                // GetClientData.
                _selectedAdgroupNode = value;
                this.Validate<INode>("SelectedAdgroupNode", value);
                RaisePropertyChanged("SelectedAdgroupNode");
            }
        }

        private string _keywordName;
        [Required(ErrorMessage = "关键词必填")]
        [CustomValidation(typeof(KeywordViewModelValidation), "ValidationKeywordName")]
        [CustomValidation(typeof(KeywordViewModelValidation), "KeywordNameLength")]
        public string KeywordName
        {
            // Each assignment runs the Required check and both custom validators, including the
            // constructor's default name.
            get { return _keywordName; }
            set
            {
                _keywordName = value;
                this.Validate<string>("KeywordName", value);
                RaisePropertyChanged("KeywordName");
            }

        }
        private bool _isEnabled;
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                _isEnabled = value;
                RaisePropertyChanged("IsEnabled");
            }
        }


        private string _uRL;
        [CustomValidation(typeof(KeywordViewModelValidation), "KeywordURL")]
        public string URL
        {
            get
            {
                // Validated on every set; OkClick copies it to the new keyword only when it is
                // non-null.
                return this._uRL;
            }
            set
            {
                this._uRL = value; this.Validate<string>("URL", value); RaisePropertyChanged("URL");


            }
        }


        private double _price;
        [CustomValidation(typeof(KeywordViewModelValidation), "ValidationPrice")]
        [Required(ErrorMessage = "关键词出价不能为空")]
        public double Price
        {
            // Reset to 0 whenever IsLimiteBudget is set; OkClick sends it rounded to two decimals.
            get { return _price; }
            set
            {
                _price = value; this.Validate<double>("Price", value); RaisePropertyChanged("Price");
            }
        }
        private int _matchType;
        public int MatchType
        {
            // OkClick treats 0 as unset and replaces it with 3 before the add.
            get { return _matchType; }
            set
            {
                _matchType = value; RaisePropertyChanged("MatchType");

            }
        }
        #endregion

        #region
        /// <summary>
        /// 获取或设置 ConfirmCommand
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
                this._confirmCommand = value;
                RaisePropertyChanged("ConfirmCommand");

            }
        }

        /// <summary>
        /// Null until Cancel or a successful add sets it to true.
        /// </summary>
        private bool? _closeWindow = null;
        public bool? CloseWindow
        {
            get { return _closeWindow; }
            set { _closeWindow = value; RaisePropertyChanged("CloseWindow"); }
        }
        public bool _bOverBudget = false;
        /// <summary>
        /// 获取或设置 WindowsCancelCommand
        /// </summary>
        private DelegateCommand _windowsCancelCommand;
        public DelegateCommand WindowsCancelCommand
        {
            get { return _windowsCancelCommand; }
            set { _windowsCancelCommand = value; RaisePropertyChanged("WindowsCancelCommand"); }
        }
        /// <summary>
        /// Confirmed is cleared before CloseWindow is raised, so a listener on CloseWindow already
        /// sees the cancelled result.
        /// </summary>
        private void WindowsCancel()
        {
            this.Confirmed = false;
            this.CloseWindow = true;
        }

        #endregion
    }
}
