/*
 * A view model for a dialog that adds or modifies one creative under an ad group chosen from
 * campaign and ad-group lists taken from the navigation tree. Setting AccordingNode calls
 * GetClientData, which fills both lists from the node's place in the tree and preselects entries.
 * In the add mode, choosing a campaign loads that campaign's ad groups. OkClick validates and then
 * submits through CreativeBusiness on background delegate calls, and each callback reports the
 * outcome. Every submit path ends by setting ButtonEnabled back to true and releasing the busy
 * state, or by setting Confirmed and CloseWindow so the dialog closes.
 */
using System.Collections.ObjectModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using Melrenia.BRISAVO.Client.DataModels;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.Business;
using System.Text.RegularExpressions;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Client.WPF.Common.Command;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM
{
    public class GoogleCreativeInfoViewModel : DataErrorInfoBase
    {

        CreativeBusiness _creativeBll;
        /// <summary>
        /// 业务逻辑层
        /// </summary>
        public CreativeBusiness CreativeBll
        {
            get
            {
                // Each read of CreativeBll builds a new CreativeBusiness, so every operation in
                // this class runs on its own instance and the field only holds the latest one.
                _creativeBll = new CreativeBusiness();
                return _creativeBll; 
            }
        }

        public ICommand CancleCommand { get; set; }
        /// <summary>
        /// Stays null until the dialog should close; Cancle and a successful submit set it to true,
        /// which raises the change for the view.
        /// </summary>
        bool? _closeWindow;
        public bool? CloseWindow { get { return _closeWindow; } set { _closeWindow = value; RaisePropertyChanged("CloseWindow"); } }

        /// <summary>
        /// Confirmed is set before CloseWindow, so anything reacting to the close already sees that
        /// the dialog was cancelled.
        /// </summary>
        public void Cancle()
        {
            Confirmed = false;
            CloseWindow = true;
        }

        /// <summary>
        /// The operate type defaults to "Add" and decides which branch OkClick takes; a new
        /// creative starts enabled, and its URL changes are watched for completion.
        /// </summary>
        public GoogleCreativeInfoViewModel(string operateType = "Add")
        {
            _closeWindow = null;
            _operateType = "Add";
            _title = "创意";
            _buttonEnabled = true;
            AddCreative = new Creative();
            AddCreative.IsEnabled = true;
            AddCreative.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(creative_PropertyChanged);
            ConfirmCommand = new DelegateCommand(OkClick);
            CancleCommand = new DelegateCommand(Cancle);
            _operateType = operateType;

            // Both lists start empty rather than null, so bindings have a list before
            // AccordingNode is set.
            if (AdgroupNodeList == null)
            {
                AdgroupNodeList = new List<INode>();
                AdgroupNodeList.Clear();
            }

            if (CampaignNodeList == null)
            {
               
                CampaignNodeList = new List<INode>();
                CampaignNodeList.Clear();
            }
        }

        /// <summary>
        /// 网址补全
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void creative_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only URL changes are handled; a change to an empty URL leaves both URL and ShowURL
            // as they are.
            if (e.PropertyName == "URL")
            {
                Regex rx = new Regex(CommonStringDictionary.RegexURL);
                if (string.IsNullOrEmpty(AddCreative.URL))
                {
                    return;
                }
                else if (!string.IsNullOrEmpty(AddCreative.URL))
                {
                    // The display URL is copied before any prefix is added, so it keeps what the
                    // user typed.
                    if (string.IsNullOrEmpty(AddCreative.ShowURL))
                    {
                        AddCreative.ShowURL = AddCreative.URL;
                    }
                    
                    if (!rx.Match(AddCreative.URL).Success)
                    {
                        AddCreative.URL = "http://" + AddCreative.URL;
                    }
                }
                else
                {
                    AddCreative.URL = "http://www.";
                }
            }
        }

        /// <summary>
        /// 图片类型出错标记
        /// </summary>
        bool _ifMark;

        /// <summary>
        /// Two modes share the same validation: the view model's own Validate and the creative's
        /// Validate must both pass, and otherwise nothing happens. Add first runs a check on a
        /// background call and then adds. Modify prepares the creative here and sends it as a batch
        /// update.
        /// </summary>
        public void OkClick()
        {
            if (_operateType == "Add" && Validate() && AddCreative.Validate())
            {
                // Disabling the button before the asynchronous work stops a second submit while
                // one is running.
                ButtonEnabled = false;
                // The ad group key is read from the selected node's Entity.ParentID, the same key
                // GetClientData matches nodes by.
                var adgroupID = SelectedAdgroupNode.Entity.ParentID;
                GoToBusyState(CommonStringDictionary.SubmittingData);
                // BeginInvoke runs the check on a thread-pool thread, and the lambda below runs
                // there when it finishes.
                Func<long, List<bool>> adGroupOperation = CreativeBll.GetCreativeValidateDataByadGroupID;
                try
                {
                    adGroupOperation.BeginInvoke(adgroupID, res =>
                    {
                        try
                        {

                            // EndInvoke returns the list, or rethrows any exception from the check
                            // into the catch below.
                            var msgRes = adGroupOperation.EndInvoke(res);
                            if (msgRes != null && msgRes.Count > 0)
                            {
                                // Only the first flag counts. A null or empty list leaves _ifMark
                                // as it was, which is false because the true branch resets it.
                                this._ifMark = msgRes[0];
                            }
                            if (this._ifMark)
                            {
                                // The check failed, so the add is abandoned and the dialog stays
                                // open with the button enabled again.
                                MessageBoxInDispatcher.Show("图片类型出错");
                                this._ifMark = false;
                                this.ButtonEnabled = true;
                                ReleaseBusyState();
                            }
                            else
                            {
                                // The busy state stays on here; AddDatatoCollection releases it
                                // when the add completes.
                                CreativeAddModel(adgroupID);
                            }
                        }
                        catch (Exception ex)
                        {
                            ExceptionCommon.ExceptionCatch(ex);
                            ButtonEnabled = true;
                            ReleaseBusyState();
                        }

                    }, null);
                }
                catch (Exception ex)
                {
                    // This catch handles only a failure to start the background call; errors
                    // inside the callback are handled by the inner catch.
                    ExceptionCommon.ExceptionCatch(ex);
                    ButtonEnabled = true;
                    ReleaseBusyState();
                }
            }
            else if (_operateType == "Modify" && Validate() && AddCreative.Validate())
            {
                ButtonEnabled = false;
                var adgroupID = SelectedAdgroupNode.Entity.ParentID;
                GoToBusyState(CommonStringDictionary.SubmittingData);
                try
                {
                    AddCreative.AdGroupID = adgroupID;
                    // The existing status goes through GetModifiedOperationStatus instead of being
                    // overwritten, so the creative's current status decides the new one.
                    AddCreative.OperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(AddCreative.OperationStatus);
                    AddCreative.UpdateTime = DateTime.Now;
                    var currentAccount = AccordingPageService.GetCurrentAccount();
                    if (currentAccount != null)
                    {
                        // Without a current account, SearchEngineID keeps its existing value.
                        AddCreative.SearchEngineID = currentAccount.SearchEngineID;
                    }
                    // Modify skips the check that Add runs, and CommitChange releases the busy
                    // state.
                    CommitChange(AddCreative);
                }
                catch (Exception ex)
                {
                    ExceptionCommon.ExceptionCatch(ex);
                    ButtonEnabled = true;
                    ReleaseBusyState();
                }
            }

        }

        /// <summary>
        /// 创建操作
        /// </summary>
        void CreativeAddModel(long adgroupID)
        {
            // This is called from the check's callback, so it runs on a thread-pool thread;
            // failures here re-enable the button and release the busy state themselves.
            try
            {
                AddCreative.AdGroupID = adgroupID;
                // A new creative is marked New and stamped with its creation time, unlike Modify,
                // which stamps UpdateTime.
                AddCreative.OperationStatus = (int)OperationStatus.New;
                AddCreative.CreatDateTime = DateTime.Now;
                var currentAccount = AccordingPageService.GetCurrentAccount();
                if (currentAccount != null)
                {
                    AddCreative.SearchEngineID = currentAccount.SearchEngineID;
                }
                AddDatatoCollection(AddCreative);
            }
            catch (Exception ex)
            {
                ExceptionCommon.ExceptionCatch(ex);
                ButtonEnabled = true;
                ReleaseBusyState();
            }
        }

        /// <summary>
        /// 更新数据集
        /// </summary>
        /// <param name="creative"></param>
        void AddDatatoCollection(Creative creative)
        {
            Func<Creative, OperationResult> creativeFunc = CreativeBll.AddCreativeModel;
            try
            {
                // The add runs on a thread-pool thread; the callback sets Confirmed, shows the
                // result and closes the dialog only when IfOk is true.
                creativeFunc.BeginInvoke(creative, res =>
                {
                    try
                    {
                        var msgRes = creativeFunc.EndInvoke(res);
                        if (msgRes.IfOk)
                        {
                            Confirmed = true;
                            MessageBoxInDispatcher.Show("添加成功");
                            // Confirmed is set before CloseWindow, so the closing side sees a
                            // successful add.
                            CloseWindow = true;
                        }
                        else
                        {
                            Confirmed = false;
                            MessageBoxInDispatcher.Show("添加失败");
                            ButtonEnabled = true;
                        }
                        // The busy state is released on both outcomes; on failure the window stays
                        // open and the button is enabled again for a retry.
                        ReleaseBusyState();
                    }
                    catch (Exception ex)
                    {
                        ExceptionCommon.ExceptionCatch(ex);
                        ButtonEnabled = true;
                        ReleaseBusyState();
                    }
                }, null);
            }
            catch (Exception ex)
            {

                ExceptionCommon.ExceptionCatch(ex);
                ButtonEnabled = true;
                ReleaseBusyState();
            }
        }

        /// <summary>
        /// 提交更新
        /// </summary>
        /// <param name="creative"></param>
        void CommitChange(Creative creative)
        {
            Func<List<Creative>, OperationResult> creativeFunc = CreativeBll.BatchUpdateCreative;
            try
            {
                // The single creative is wrapped in a one-item list because the business call
                // takes a batch.
                creativeFunc.BeginInvoke(new List<Creative>() { creative }, res =>
                {
                    try
                    {
                        var msgRes = creativeFunc.EndInvoke(res);
                        if (msgRes.IfOk)
                        {
                            Confirmed = true;
                            MessageBoxInDispatcher.Show("修改成功");
                            CloseWindow = true;
                        }
                        else
                        {
                            Confirmed = false;
                            MessageBoxInDispatcher.Show("修改失败");
                            ButtonEnabled = true;
                        }
                        ReleaseBusyState();
                    }
                    catch (Exception ex)
                    {
                        ExceptionCommon.ExceptionCatch(ex);
                        ButtonEnabled = true;
                        ReleaseBusyState();
                    }
                }, null);
            }
            catch (Exception ex)
            {
                ExceptionCommon.ExceptionCatch(ex);
                ButtonEnabled = true;
                ReleaseBusyState();
            }
        }

        /// <summary>
        /// Holds the operate type from the constructor; the add branch of OkClick and the ad-group
        /// loading in SelectedCampaignNode depend on it.
        /// </summary>
        string _operateType;//操作类型
        /// <summary>
        /// 获取客户数据
        /// </summary>

        public void GetClientData()
        {
            // The field is set directly: the setter would call GetClientData again, without end
            // when there is no current node.
            if (AccordingNode == null)
            {
                _accordingNode = AccordingPageService.GetCurrentNode();
            }

            // Both lists are replaced with new empty lists, so a node type that matches no case
            // below leaves them empty.
            CampaignNodeList = new List<INode>();
            AdgroupNodeList = new List<INode>();

            if (AccordingNode != null)
            {
                // A Campaign node lists its own non-deleted children and selects the first one.
                if (AccordingNode.NodeType == NodeType.Campaign)
                {
                    if (AccordingNode.Children != null)
                    {
                        CampaignNodeList = AccordingNode.Children.Where(a => a.EntityState != Melrenia.BRISAVO.Client.WPF.Common.Interface.NodeEntityState.Delete).ToList<INode>();
                        if (CampaignNodeList != null)
                        {
                            SelectedCampaignNode = CampaignNodeList.FirstOrDefault();
                        }
                    }
                }
                else if (AccordingNode.NodeType == NodeType.AdGroup)
                {
                    // An AdGroup node lists its parent's non-deleted children and selects the one
                    // whose Entity.ParentID equals the node's own; the ad group list is then
                    // filled only through the SelectedCampaignNode setter.
                    if (AccordingNode.Parent.Children != null)
                    {
                        CampaignNodeList = AccordingNode.Parent.Children.Where(a => a.EntityState != Melrenia.BRISAVO.Client.WPF.Common.Interface.NodeEntityState.Delete).ToList<INode>();
                        if (CampaignNodeList != null)
                        {
                            SelectedCampaignNode = CampaignNodeList.Where(a => a.Entity.ParentID == AccordingNode.Entity.ParentID).FirstOrDefault();
                        }
                    }
                }
                else if (AccordingNode.NodeType == NodeType.Creative)
                {
                    // A Creative node goes up two levels for the campaigns, then selects the
                    // campaign matching its parent and the ad group matching itself.
                    if (AccordingNode.Parent.Parent.Children != null)
                    {
                        CampaignNodeList = AccordingNode.Parent.Parent.Children.Where(a => a.EntityState != Melrenia.BRISAVO.Client.WPF.Common.Interface.NodeEntityState.Delete).ToList();
                        SelectedCampaignNode = CampaignNodeList.Where(a => a.Entity.ParentID == AccordingNode.Parent.Entity.ParentID).FirstOrDefault();
                        if (SelectedCampaignNode != null && SelectedCampaignNode.Children != null)
                        {
                            // The ad groups are set here from the campaign's children, after the
                            // SelectedCampaignNode setter may already have set them.
                            AdgroupNodeList = SelectedCampaignNode.Children.Where(a => a.EntityState != Melrenia.BRISAVO.Client.WPF.Common.Interface.NodeEntityState.Delete).ToList();
                            SelectedAdgroupNode = AdgroupNodeList.Where(a => a.Entity.ParentID == AccordingNode.Entity.ParentID).FirstOrDefault();
                        }
                    }
                }
            }

            if (AccordingNode != null)
            {
                // The campaign list is passed to LoadDatas as a new ObservableCollection, with
                // both flags false and no callback.
                AccordingNode.LoadDatas<CampaignNode>(new ObservableCollection<INode>(CampaignNodeList), false, false, null);
            }
        }


        string _title;
        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; RaisePropertyChanged("Title"); }
        }

        bool _buttonEnabled;
        /// <summary>
        /// 按钮可用性
        /// </summary>
        public bool ButtonEnabled
        {
            get { return _buttonEnabled; }
            set { _buttonEnabled = value; RaisePropertyChanged("ButtonEnabled"); }
        }

        Creative _addCreative;
        /// <summary>
        /// 创意数据
        /// </summary>
        public Creative AddCreative
        {
            get { return _addCreative; }
            set { _addCreative = value; RaisePropertyChanged("AddCreative"); }
        }

        /// <summary>
        /// 跳转页面
        /// </summary>
        ICommand _hyperlinkClickCommandex;
        public ICommand HyperlinkClickCommandex
        {
            get
            {
                // The command is built on first read and then reused; it passes the link's string
                // argument on to HyperlinkClickCommand.OnClickCommand.
                return _hyperlinkClickCommandex ?? (_hyperlinkClickCommandex = new DelegateCommand<string>((str) =>
                {
                    HyperlinkClickCommand.OnClickCommand(str);
                }));
            }
        }

        INode _accordingNode;
        /// <summary>
        /// 选中节点
        /// </summary>
        public INode AccordingNode
        {
            get { return _accordingNode; }
            set
            {
                // No change notification is raised; setting the node rebuilds both lists, and a
                // null value makes GetClientData fall back to the current page node.
                _accordingNode = value;
                GetClientData();
            }
        }

        List<INode> _campaignNodeList;
        /// <summary>
        /// 推广计划列表
        /// </summary>
        public List<INode> CampaignNodeList
        {
            get { return _campaignNodeList; }
            set { _campaignNodeList = value; RaisePropertyChanged("CampaignNodeList"); }
        }

        INode _selectedCampaignNode;
        /// <summary>
        /// 选中的推广计划
        /// </summary>
        [CustomValidation(typeof(BaiduCreativeInfoViewModel), "ValidateSelectedCampaignNode")]
        public INode SelectedCampaignNode
        {
            get { return _selectedCampaignNode; }
            set
            {
                _selectedCampaignNode = value;
                RaisePropertyChanged("SelectedCampaignNode");
                // Ad groups reload only when a campaign is chosen in the add mode; in the modify
                // mode the selection from GetClientData stays as it is.
                if (_selectedCampaignNode != null && _operateType == MarkEntityOperateTypeDictionary.AddString)
                {
                    // A loaded campaign gives its ad groups at once; otherwise the busy state
                    // covers the load, and the callback fills the list and selects the first ad
                    // group.
                    if (_selectedCampaignNode.IsLoaded)
                    {
                        AdgroupNodeList = _selectedCampaignNode.Children.Where(a => a.EntityState != Melrenia.BRISAVO.Client.WPF.Common.Interface.NodeEntityState.Delete).ToList<INode>();
                        SelectedAdgroupNode = AdgroupNodeList.FirstOrDefault();
                    }
                    else
                    {
                        GoToBusyState("正在获取数据,请稍后...");
                        _selectedCampaignNode.LoadDatas(_selectedCampaignNode, false, false, param =>
                        {
                            AdgroupNodeList = param.Children.Where(a => a.EntityState != Melrenia.BRISAVO.Client.WPF.Common.Interface.NodeEntityState.Delete).ToList<INode>();
                            SelectedAdgroupNode = AdgroupNodeList.FirstOrDefault();
                            ReleaseBusyState();
                        });
                    }

                }
            }
        }

        /// <summary>
        /// 验证推广计划
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        public static ValidationResult ValidateSelectedCampaignNode(INode sender)
        {
            var result = ValidationResult.Success;
            if (sender == null)
            {
                // The error is attached to "CampaignNodeList", so it shows on the list control
                // rather than on the selection property.
                result = new ValidationResult(CommonStringDictionary.SelectCampaignNode, new List<string> { "CampaignNodeList" });
            }
            return result;
        }

        List<INode> _adgroupNodeList;
        /// <summary>
        /// 推广组列表
        /// </summary>
        public List<INode> AdgroupNodeList
        {
            get
            {
                return _adgroupNodeList;
            }
            set
            {
                _adgroupNodeList = value;
                RaisePropertyChanged("AdgroupNodeList");

            }
        }

        INode _selectedAdgroupNode;
        /// <summary>
        /// 选择推广组
        /// </summary>
        [CustomValidation(typeof(GoogleCreativeInfoViewModel), "ValidateAdGroupName")]
        public INode SelectedAdgroupNode
        {
            get { return _selectedAdgroupNode; }
            set
            {
                _selectedAdgroupNode = value;
                RaisePropertyChanged("SelectedAdgroupNode");
            }
        }

        /// <summary>
        /// 验证推广组
        /// </summary>
        /// <param name="SelectedAdgroupNode"></param>
        /// <returns></returns>
        public static ValidationResult ValidateAdGroupName(INode SelectedAdgroupNode)
        {
            var result = ValidationResult.Success;
            if (SelectedAdgroupNode == null)
            {
                // A missing ad group is reported against "AdgroupNodeList", so the error shows on
                // the ad group list control.
                result = new ValidationResult(CommonStringDictionary.SelectAdGroup, new List<string> { "AdgroupNodeList" });
            }
            return result;
        }

        DelegateCommand _confirmCommand;
        /// <summary>
        /// The constructor binds this command to OkClick.
        /// </summary>
        public DelegateCommand ConfirmCommand
        {
            get { return _confirmCommand; }
            set { _confirmCommand = value; RaisePropertyChanged("ConfirmCommand"); }
        }


    }
}
