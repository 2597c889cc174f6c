/*
 * Backs a batch-entry screen where pasted text lines become new Creative entities, placed in a
 * campaign and ad-group hierarchy taken from a navigation tree. Setting AccordingNode, directly or
 * through SeletedNodeChangedEventHandle, runs GetClientData. GetClientData walks up from the
 * chosen account, campaign or ad-group node to fill the account, campaign-list and ad-group-list
 * selections, loading children on demand and re-validating. Two radio commands switch between two
 * modes: one where every line belongs to the selected ad group, and one where each line names its
 * own campaign and ad group. InputCreative splits StringCreative into lines and builds either a
 * template AdGroup or a snapshot Account of the tree. It passes that to the matching
 * addCreativeList overload, which parses each line with BatchInfo.Split, truncates fields to
 * per-engine limits, fills defaults and adds non-duplicate creatives to CreativeList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.ServiceLocation;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using System.ServiceModel;
using System.Collections.ObjectModel;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Data.Objects.DataClasses;
using Microsoft.Practices.Prism.Commands;
using System.Windows.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM
{
    /// <summary>
    /// The two CustomValidation attributes below make a missing campaign or ad-group selection a
    /// validation error whenever Validate() runs.
    /// </summary>
    public class BatchInputContentViewModel : DataErrorInfoBase
    {
        /// <summary>
        /// Starts in the single-ad-group mode, with the same flag and text values RbtnCampaignClick
        /// sets, so flags and help texts agree before any click. No node is assigned here, so
        /// nothing loads until AccordingNode is set. StringCreative starts empty, so InputCreative
        /// returns an empty list until text is entered.
        /// </summary>
        public BatchInputContentViewModel(BatchOperationCreativeViewModel batchOperationCreativeViewModel)
        {
            IsCompriseCampaign = false;
            IsSelectCampaign = true;

            FormatDefaultText = AccountResource.CreativeFormatDefaultText1;
            ExampleDefaultText = AccountResource.CreativeExampleDefaultText1;
            RbtnCampaignClickCommand = new DelegateCommand(RbtnCampaignClick);
            RbtnCompriseCampaignClickCommand = new DelegateCommand(RbtnCompriseCampaignClick);
            StringCreative = "";
            BatchOperationCreativeVM = batchOperationCreativeViewModel;
        }

        /// <summary>
        /// Assigning through the property rather than the field is what triggers GetClientData for
        /// the new node.
        /// </summary>
        public void SeletedNodeChangedEventHandle(INode node)
        {
            AccordingNode = node;
        }

        /// <summary>
        /// Rebuilds the selection chain from AccordingNode. The account is the node itself, its
        /// parent or its grandparent, depending on node type, and SearchEngineID is copied from the
        /// node's own entity. Campaign and ad-group lists exclude nodes whose EntityState is
        /// Delete.
        /// </summary>
        public void GetClientData()
        {
            // Writing the backing field instead of the property skips the setter, which would call
            // GetClientData again, so the notification is raised by hand. If the service also
            // returns null, the method ends with only an empty ad-group list.
            if(AccordingNode == null)
            {
                 _accordingNode = AccordingPageService.GetCurrentNode();
                 this.RaisePropertyChanged("AccordingNode");
            }

            // Reset first so a list from an earlier node does not survive when the branch below
            // cannot fill it.
            AdgroupNodeList = new List<INode>();

            if (AccordingNode != null)
            {
                if (AccordingNode.NodeType == NodeType.Account)
                {
                    SelectedAccountNode = AccordingNode;
                    SearchEngineID = ((Account)AccordingNode.Entity).SearchEngineID;
                    if (AccordingNode.Children != null)
                    {
                        // Assigning SelectedCampaignNode next runs its setter, which may already
                        // fill the ad groups. The LoadDatas callback then fills them again from
                        // SelectedCampaignNode once the campaign nodes are loaded.
                        CampaignNodeList = new ObservableCollection<INode>(AccordingNode.Children.Where(o => o.EntityState != NodeEntityState.Delete));

                        if (CampaignNodeList != null)
                        {
                            SelectedCampaignNode = CampaignNodeList.FirstOrDefault();
                            // The callback picks the first non-deleted ad group of the selected
                            // campaign and re-validates, so the error state matches the new
                            // selection.
                            selectedAccountNode.LoadDatas<CampaignNode>(CampaignNodeList, false, false, nodes =>
                            {
                                if (SelectedCampaignNode != null)
                                    AdgroupNodeList = SelectedCampaignNode.Children.Where(o=>o.EntityState!=NodeEntityState.Delete).ToList();
                                if (AdgroupNodeList != null)
                                {
                                    SelectedAdgroupNode = AdgroupNodeList.FirstOrDefault();
                                }
                                Validate();
                            });
                        }
                    }
                }
                else if (AccordingNode.NodeType == NodeType.Campaign)
                {
                    SelectedAccountNode = AccordingNode.Parent;
                    SearchEngineID = ((Campaign)AccordingNode.Entity).SearchEngineID;
                    if (AccordingNode.Parent.Children != null)
                    {
                        CampaignNodeList = new ObservableCollection<INode>(AccordingNode.Parent.Children.Where(o => o.EntityState != NodeEntityState.Delete));

                        if (CampaignNodeList != null)
                        {
                            // The campaign is matched by comparing Entity.ParentID with the chosen
                            // node's own Entity.ParentID, so the clicked campaign becomes the
                            // selection rather than the first in the list.
                            SelectedCampaignNode = CampaignNodeList.Where(o => o.Entity.ParentID == AccordingNode.Entity.ParentID).FirstOrDefault();
                            selectedAccountNode.LoadDatas<CampaignNode>(CampaignNodeList, false, false, nodes =>
                            {
                                if (SelectedCampaignNode != null)
                                    AdgroupNodeList = SelectedCampaignNode.Children.Where(o => o.EntityState != NodeEntityState.Delete).ToList();
                                if (AdgroupNodeList != null)
                                {
                                    SelectedAdgroupNode = AdgroupNodeList.FirstOrDefault();
                                }
                                Validate();
                            });
                        }
                    }
                }
                else if (AccordingNode.NodeType == NodeType.AdGroup)
                {
                    // An ad group's grandparent node is its account.
                    SelectedAccountNode = AccordingNode.Parent.Parent;
                    SearchEngineID = ((AdGroup)AccordingNode.Entity).SearchEngineID;
                    if (AccordingNode.Parent.Parent.Children != null)
                    {
                        CampaignNodeList = new ObservableCollection<INode>(AccordingNode.Parent.Parent.Children.Where(o => o.EntityState != NodeEntityState.Delete));

                        // The campaign is matched against the ad group's parent and the ad group
                        // against itself, both by Entity.ParentID. This branch does not call
                        // LoadDatas and uses the Children already present. If the selected
                        // campaign is not yet loaded, its setter still starts a load, and that
                        // load's callback sets SelectedAdgroupNode to the first ad group.
                        SelectedCampaignNode = CampaignNodeList.Where(o => o.Entity.ParentID == AccordingNode.Parent.Entity.ParentID).FirstOrDefault();
                        if (SelectedCampaignNode != null && SelectedCampaignNode.Children != null)
                        {
                            AdgroupNodeList = SelectedCampaignNode.Children.Where(o => o.EntityState != NodeEntityState.Delete).ToList();
                            SelectedAdgroupNode = AdgroupNodeList.Where(o => o.Entity.ParentID == AccordingNode.Entity.ParentID).FirstOrDefault();
                        }
                    }
                }
            }

        }

        
        /// <summary>
        /// Bound to the two mode radio buttons. Both commands are created in the constructor.
        /// </summary>
        public DelegateCommand RbtnCompriseCampaignClickCommand
        {
            get { return _rbtnCompriseCampaignClickCommand; }

            set
            {
                _rbtnCompriseCampaignClickCommand = value;
                this.RaisePropertyChanged("RbtnCompriseCampaignClickCommand");
            }
        }
        public DelegateCommand RbtnCampaignClickCommand
        {
            get { return _rbtnCampaignClickCommand; }

            set
            {
                _rbtnCampaignClickCommand = value;
                this.RaisePropertyChanged("RbtnCampaignClickCommand");
            }
        }
        public DelegateCommand<string> InputCommand
        {
            get { return _InputCommand; }

            set
            {
                _InputCommand = value;
                this.RaisePropertyChanged("InputCommand");
            }
        }

        /// <summary>
        /// Help text for the current mode. It is replaced together with FormatDefaultText and the
        /// mode flags.
        /// </summary>
        public string ExampleDefaultText
        {
            get { return _exampleDefaultText; }
            set
            {
                _exampleDefaultText = value;
                this.RaisePropertyChanged("ExampleDefaultText");
            }
        }
        public string FormatDefaultText
        {
            get { return _formatDefaultText; }
            set
            {
                _formatDefaultText = value;
                this.RaisePropertyChanged("FormatDefaultText");
            }
        }
        /// <summary>
        /// IsSelectCampaign and IsCompriseCampaign are kept opposite by the two click handlers.
        /// InputCreative tests IsSelectCampaign first, so if both were true, the single-ad-group
        /// mode would be used.
        /// </summary>
        public bool IsCompriseCampaign
        {
            get { return _isCompriseCampaign; }
            set
            {
                _isCompriseCampaign = value;
                this.RaisePropertyChanged("IsCompriseCampaign");
            }
        }
        public bool IsSelectCampaign
        {
            get { return _isSelectCampaign; }
            set
            {
                _isSelectCampaign = value;
                this.RaisePropertyChanged("IsSelectCampaign");
            }
        }
        /// <summary>
        /// Raw pasted text. InputCreative turns each line into at most one creative.
        /// </summary>
        public string StringCreative
        {
            get { return _stringCreative; }
            set
            {
                _stringCreative = value;
                this.RaisePropertyChanged("StringCreative");
            }
        }
        /// <summary>
        /// Replaced by a new collection on every InputCreative call, so bindings receive a fresh
        /// list rather than appended items.
        /// </summary>
        public ObservableCollection<Creative> CreativeList
        {
            get { return _creativeList; }
            set
            {
                _creativeList = value;
                this.RaisePropertyChanged("CreativeList");
            }
        }
        /// <summary>
        /// Raises no change notification. GetClientData and InputCreative read it directly.
        /// </summary>
        public INode SelectedAccountNode
        {
            get { return selectedAccountNode; }
            set
            {
                selectedAccountNode = value;
            }
        }
        public ObservableCollection<INode> CampaignNodeList
        {
            get { return _campaignNodeList; }
            set
            {
                _campaignNodeList = value;
                this.RaisePropertyChanged("CampaignNodeList");
            }
        }
        /// <summary>
        /// When Validate() runs, the attribute passes this property's value to
        /// ValidateSelectedCampaignNode.
        /// </summary>
        [CustomValidation(typeof(BatchInputContentViewModel), "ValidateSelectedCampaignNode")]
        public INode SelectedCampaignNode
        {
            get { return _selectedCampaignNode; }
            set
            {
                _selectedCampaignNode = value;
                this.RaisePropertyChanged("SelectedCampaignNode");
                // Setting null only clears the selection and leaves AdgroupNodeList as it was.
                if (_selectedCampaignNode != null)
                {
                    // Already-loaded children are used at once. Otherwise a busy indicator is
                    // shown until the asynchronous load returns.
                    if (_selectedCampaignNode.IsLoaded)
                    {
                        AdgroupNodeList = _selectedCampaignNode.Children.Where(o => o.EntityState != NodeEntityState.Delete).ToList();
                        SelectedAdgroupNode = AdgroupNodeList.FirstOrDefault();

                        Validate();
                        return;
                    }

                    this.GoToBusyState("正在加载单元...");
                    _selectedCampaignNode.LoadDatas(_selectedCampaignNode, false, false, node =>
                    {
                        // The load callback is marshalled to the UI thread with Dispatcher.Invoke
                        // before it touches bound collections and the busy state. ReleaseBusyState
                        // is reached only here, so the busy state stays on until this callback
                        // runs.
                        Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            AdgroupNodeList = node.Children.Where(o => o.EntityState != NodeEntityState.Delete).ToList();
                            SelectedAdgroupNode = AdgroupNodeList.FirstOrDefault();
                            this.ReleaseBusyState();
                            Validate();
                        }));
                    });
                }
            }
        }
        /// <summary>
        /// Static so CustomValidation can call it. It checks only for null, and attaches the error
        /// to the SelectedCampaignNode member so that control is the one marked.
        /// </summary>
        public static System.ComponentModel.DataAnnotations.ValidationResult ValidateSelectedCampaignNode(INode sender, ValidationContext vc)
        {
            var ret = System.ComponentModel.DataAnnotations.ValidationResult.Success;
            if (sender == null)
            {
                ret = new System.ComponentModel.DataAnnotations.ValidationResult("请选择计划",
                    new List<string> { "SelectedCampaignNode" });
            }
            return ret;
        }
        public List<INode> AdgroupNodeList
        {
            get { return _adgroupNodeList; }
            set
            {
                _adgroupNodeList = value;
                this.RaisePropertyChanged("AdgroupNodeList");
            }
        }
        [CustomValidation(typeof(BatchInputContentViewModel), "ValidateSelectedAdgroupNode")]
        public INode SelectedAdgroupNode
        {
            get { return _selectedAdgroupNode; }
            set
            {
                _selectedAdgroupNode = value;
                this.RaisePropertyChanged("SelectedAdgroupNode");
            }
        }
        /// <summary>
        /// Same rule as ValidateSelectedCampaignNode, reported on SelectedAdgroupNode.
        /// </summary>
        public static System.ComponentModel.DataAnnotations.ValidationResult ValidateSelectedAdgroupNode(INode sender, ValidationContext vc)
        {
            var ret = System.ComponentModel.DataAnnotations.ValidationResult.Success;
            if (sender == null)
            {
                ret = new System.ComponentModel.DataAnnotations.ValidationResult("请选择单元",
                    new List<string> { "SelectedAdgroupNode" });
            }
            return ret;
        }

        /// <summary>
        /// Holds the owning batch view model passed to the constructor.
        /// </summary>
        public BatchOperationCreativeViewModel BatchOperationCreativeVM { get; set; }

        /// <summary>
        /// Every assignment re-runs GetClientData, even if the same node is assigned again.
        /// </summary>
        public INode AccordingNode
        {
            get { return _accordingNode; }
            set
            {
                _accordingNode = value;
                this.RaisePropertyChanged("AccordingNode");
                GetClientData();
            }
        }
        /// <summary>
        /// Copied from the current node's entity in GetClientData and cast to int when passed to
        /// the truncation helpers. Raises no change notification.
        /// </summary>
        public long SearchEngineID
        {
            get { return searchEngineID; }
            set
            {
                searchEngineID = value;
            }
        }

        private DelegateCommand _rbtnCampaignClickCommand;
        private DelegateCommand _rbtnCompriseCampaignClickCommand;
        private DelegateCommand<string> _InputCommand;

        private bool _isSelectCampaign;
        private bool _isCompriseCampaign;
        private string _formatDefaultText;
        private string _exampleDefaultText;
        private string _stringCreative;
        private ObservableCollection<Creative> _creativeList;

        /// <summary>
        /// Selection chain from account to campaigns to ad groups. GetClientData calls LoadDatas on
        /// selectedAccountNode directly.
        /// </summary>
        private INode selectedAccountNode;
        private ObservableCollection<INode> _campaignNodeList;
        private INode _selectedCampaignNode;
        private List<INode> _adgroupNodeList;
        private INode _selectedAdgroupNode;

        private INode _accordingNode;
        private long searchEngineID;

        /// <summary>
        /// Single-ad-group mode: each line holds only creative fields, and all creatives go under
        /// the selected ad group.
        /// </summary>
        private void RbtnCampaignClick()
        {
            IsSelectCampaign = true;
            FormatDefaultText = AccountResource.CreativeFormatDefaultText1;
            ExampleDefaultText = AccountResource.CreativeExampleDefaultText1;
            IsCompriseCampaign = false;
        }
        /// <summary>
        /// Per-line mode: each line also names its campaign and ad group, which are resolved by
        /// name against the selected account's tree.
        /// </summary>
        private void RbtnCompriseCampaignClick()
        {
            IsSelectCampaign = false;
            FormatDefaultText = AccountResource.CreativeFormatDefaultText2;
            ExampleDefaultText = AccountResource.CreativeExampleDefaultText2;
            IsCompriseCampaign = true;
        }
        /// <summary>
        /// Builds creatives from StringCreative for the current mode, stores them in CreativeList
        /// and returns the same collection. Empty or null text returns an empty list.
        /// </summary>
        public ObservableCollection<Creative> InputCreative(string msg)
        {
            CreativeList = new ObservableCollection<Creative>();
            if (StringCreative == "" || StringCreative == null)
            {
                return CreativeList;
            }
            // Splitting with a char array splits on '\r' and '\n' separately, so Windows line
            // breaks produce empty entries. For example, "a\r\nb" gives ["a", "", "b"]. An empty
            // entry becomes a creative only if BatchInfo.Split yields a non-empty title for it.
            string[] StrCreativeList = StringCreative.Split("\r\n".ToCharArray());
            if (StrCreativeList.Length == 0)
            {
                return CreativeList;
            }
            if (IsSelectCampaign)
            {
                if (StrCreativeList.Length != 0)
                {
                    // The template carries the identity of the selected ad group and campaign, so
                    // both selections must be non-null here, which the CustomValidation rules
                    // check. CampaignID takes the campaign node's Entity.ParentID, the same value
                    // stored as Campaign.ParentID.
                    AdGroup AdGroup = new AdGroup();
                    AdGroup.ParentID = SelectedAdgroupNode.Entity.ParentID;
                    AdGroup.SearchEngineID = SearchEngineID;
                    AdGroup.AdGroupName = SelectedAdgroupNode.Name;
                    Campaign Campaign = new Campaign();
                    Campaign.CampaignName = SelectedCampaignNode.Name;
                    Campaign.ParentID = SelectedCampaignNode.Entity.ParentID;
                    Campaign.SearchEngineID = SearchEngineID;
                    AdGroup.Campaign = Campaign;
                    AdGroup.CampaignID = SelectedCampaignNode.Entity.ParentID;

                    addCreativeList(AdGroup, StrCreativeList);
                }
            }
            else if (IsCompriseCampaign)
            {
                // Snapshot of the selected account's tree: each child campaign and its child ad
                // groups with name and Entity.ParentID. It is used to look up existing IDs by
                // name. Unlike GetClientData, no EntityState filter is applied here.
                Account account = new Account();
                account.AccountName = SelectedAccountNode.Name;
                account.ParentID = SelectedAccountNode.Entity.ParentID;
                account.SearchEngineID = SearchEngineID;
                account.Campaign = new EntityCollection<Campaign>();

                ObservableCollection<INode> CampaignList = SelectedAccountNode.Children;
                foreach (INode node in CampaignList)
                {
                    Campaign Campaign = new Campaign();
                    Campaign.CampaignName = node.Name;
                    Campaign.ParentID = node.Entity.ParentID;
                    Campaign.SearchEngineID = SearchEngineID;
                    Campaign.AdGroup = new EntityCollection<AdGroup>();
                    ObservableCollection<INode> AdGroupList = node.Children;
                    foreach (INode node1 in AdGroupList)
                    {
                        AdGroup AdGroup = new AdGroup();
                        AdGroup.AdGroupName = node1.Name;
                        AdGroup.ParentID = node1.Entity.ParentID;
                        AdGroup.SearchEngineID = SearchEngineID;
                        Campaign.AdGroup.Add(AdGroup);
                    }
                    account.Campaign.Add(Campaign);
                }
                addCreativeList(account, StrCreativeList);
            }
            return CreativeList;
        }
        /// <summary>
        /// Per-line mode. Field order from BatchInfo.Split is: 0 campaign name, 1 ad-group name, 2
        /// title, 3 and 4 descriptions, 5 URL, 6 display URL, 7 enabled flag. The first three
        /// fields are read outside any try block, so each line must split into at least three
        /// fields. The names must also be non-null, since the truncation helpers read Length.
        /// </summary>
        public void addCreativeList(Account account, string[] StrCreativeList)
        {
            foreach (string StrCreative in StrCreativeList)
            {
                //创建Batchinfo类  实例化
                BatchInfo BI = new BatchInfo();
                string[] valueList = BI.Split(StrCreative);

                //广告标题不为空时加入创意列表
                if (valueList[2] != null)
                {
                    #region 再验证
                    //计划名称
                    string campaignName = CampaignNameSubstring(valueList[0], (int)account.SearchEngineID);
                    //单元名称
                    string adGroupName = AdGroupNameSubstring(valueList[1], (int)account.SearchEngineID);
                    //广告标题
                    string CreativeTitle = CreativeTitleSubstring(valueList[2], (int)account.SearchEngineID);
                    //描述1
                    string Description1 = "描述1";
                    // Fields 3 to 7 are optional. An index past the end or an exception from a
                    // helper is swallowed, and the placeholder value assigned before the try
                    // stays.
                    try
                    {
                        if (!string.IsNullOrEmpty(valueList[3]))
                        {
                            Description1 = Description1Substring(valueList[3], (int)account.SearchEngineID);
                        }
                    }
                    catch { }
                    //描述2
                    string Description2 = "描述2";
                    try
                    {
                        if (!string.IsNullOrEmpty(valueList[4]))
                        {
                            Description2 = Description2Substring(valueList[4], (int)account.SearchEngineID);
                        }
                    }
                    catch { }
                    //访问网址
                    string URL = "http://www.www.com";
                    try
                    {
                        if (!string.IsNullOrEmpty(valueList[5]))
                        {
                            URL = valueList[5];
                        }

                        // Truncation happens before comma removal, so the result can be shorter
                        // than 1024. For example, a 1030-character URL with two commas in its
                        // first 1024 characters ends at 1022.
                        if (URL.Length > 1024)
                        {
                            URL = URL.Substring(0, 1024);
                        }

                        if (URL != "" && URL != null)
                        {
                            bool hasComma = URL.Contains(@",");
                            if (hasComma)
                            {
                                URL = URL.Replace(@",", "");
                            }
                        }
                    }
                    catch { }
                    //显示网址
                    string ShowURL = "URL";
                    try
                    {
                        if (!string.IsNullOrEmpty(valueList[6]))
                        {
                            ShowURL = ShowURLSubstring(valueList[6], (int)account.SearchEngineID);
                        }
                    }
                    catch
                    {
                    }
                    //启用
                    bool IsEnabled = false;
                    // Only the exact text 启用 enables the creative. Any other value, or a missing
                    // field, leaves it disabled.
                    try
                    {
                        if (!string.IsNullOrEmpty(valueList[7]) && valueList[7] == "启用")
                        {
                            IsEnabled = true;
                        }
                    }
                    catch { }
                    #endregion
                    
                    Creative creativeDate = new Creative();
                    creativeDate.Description1 = Description1;
                    creativeDate.Description2 = Description2;
                    creativeDate.URL = URL;
                    creativeDate.ShowURL = ShowURL;
                    creativeDate.IsEnabled = IsEnabled;
                    // Every creative is marked New and stamped with the local creation time and
                    // the account's engine ID.
                    creativeDate.OperationStatus = (int)OperationStatus.New;
                    creativeDate.CreatDateTime = DateTime.Now;
                    creativeDate.SearchEngineID = account.SearchEngineID;

                    //分层获取
                    Campaign Campaign = new Campaign();
                    // Campaigns are matched by exact name within the snapshot. A match supplies
                    // its ParentID; otherwise ParentID is 0.
                    Campaign CompareCampaign = CampaignNameEquals(
                       account.Campaign.ToList(), campaignName);
                    if (CompareCampaign != null)
                    {
                        Campaign.CampaignName = campaignName;
                        Campaign.ParentID = CompareCampaign.ParentID;
                    }
                    else
                    {
                        Campaign.CampaignName = campaignName;
                        Campaign.ParentID = 0;
                    }
                    // AccountID comes from the snapshot account, which took it from the selected
                    // account node's Entity.ParentID.
                    Campaign.AccountID = account.ParentID;

                    AdGroup AdGroup = new AdGroup();
                    AdGroup.AdGroupName = adGroupName;

                    // The ad group is looked up only inside a matched campaign. When the campaign
                    // has no match, AdGroup.ParentID keeps the value a new AdGroup starts with.
                    if (CompareCampaign != null)
                    {
                        AdGroup CompareAdGroup = AdGroupNameEquals(
                        CompareCampaign.AdGroup.ToList(), adGroupName);
                        if (CompareAdGroup != null)
                        {
                            AdGroup.ParentID = CompareAdGroup.ParentID;
                        }
                        else
                        {
                            AdGroup.ParentID = 0;
                        }
                    }
                    AdGroup.Campaign = Campaign;
                    AdGroup.CampaignID = Campaign.ParentID;

                    creativeDate.AdGroup = AdGroup;
                    // The creative's AdGroupID and the ad group's CampaignID repeat the ParentID
                    // values resolved above, so both the navigation objects and the ID fields
                    // carry the same identity.
                    creativeDate.AdGroupID = AdGroup.ParentID;

                    // Rows with an empty title are dropped. A row is also skipped when the same
                    // title already exists under the same ad-group and campaign names, so the
                    // first of several duplicate lines wins. The same title under a different ad
                    // group or campaign is kept.
                    if (CreativeTitle != "" && CreativeTitle != null)
                    {
                        if (CreativeList.Where(p => (p.CreativeTitle == CreativeTitle && p.AdGroup.AdGroupName == creativeDate.AdGroup.AdGroupName && p.AdGroup.Campaign.CampaignName == creativeDate.AdGroup.Campaign.CampaignName)).Count() <= 0)
                        {
                            creativeDate.CreativeTitle = CreativeTitle;
                            CreativeList.Add(creativeDate);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Single-ad-group mode. Field order is: 0 title, 1 and 2 descriptions, 3 URL, 4 display
        /// URL, 5 enabled flag. Only the title is read outside a try block. Placeholders, URL
        /// trimming and the enabled test follow the per-line overload.
        /// </summary>
        public void addCreativeList(AdGroup AdGroup, string[] StrCreativeList)
        {
            foreach (string StrCreative in StrCreativeList)
            {
                //创建Batchinfo类  实例化
                BatchInfo BI = new BatchInfo();
                string[] valueList = BI.Split(StrCreative);

                //广告标题不为空时加入创意列表
                if (valueList[0] != null)
                {
                    #region 再验证
                    //广告标题
                    string CreativeTitle = CreativeTitleSubstring(valueList[0], (int)AdGroup.SearchEngineID);
                    //描述1
                    string Description1 = "描述1";
                    try
                    {
                        if (!string.IsNullOrEmpty(valueList[1]))
                        {
                            Description1 = Description1Substring(valueList[1], (int)AdGroup.SearchEngineID);
                        }
                    }
                    catch { }
                    //描述2
                    string Description2 = "描述2";
                    try
                    {
                        if (!string.IsNullOrEmpty(valueList[2]))
                        {
                            Description2 = Description2Substring(valueList[2], (int)AdGroup.SearchEngineID);
                        }
                    }
                    catch { }
                    //访问网址
                    string URL = "http://www.www.com";
                    try
                    {
                        if (!string.IsNullOrEmpty(valueList[3]))
                        {
                            URL = valueList[3];
                        }

                        if (URL.Length > 1024)
                        {
                            URL = URL.Substring(0, 1024);
                        }

                        bool hasComma = URL.Contains(@",");
                        if (hasComma)
                        {
                            URL = URL.Replace(@",", "");
                        }
                    }
                    catch { }
                    //显示网址
                    string ShowURL = "URL";
                    try
                    {
                        if (!string.IsNullOrEmpty(valueList[4]))
                        {
                            ShowURL = ShowURLSubstring(valueList[4], (int)AdGroup.SearchEngineID);
                        }
                    }
                    catch
                    {
                    }
                    //启用
                    bool IsEnabled = false;
                    try
                    {
                        if (!string.IsNullOrEmpty(valueList[5]) && valueList[5] == "启用")
                        {
                            IsEnabled = true;
                        }
                    }
                    catch { }
                    #endregion

                    Creative creativeDate = new Creative();
                    creativeDate.Description1 = Description1;
                    creativeDate.Description2 = Description2;
                    creativeDate.URL = URL;
                    creativeDate.ShowURL = ShowURL;
                    creativeDate.IsEnabled = IsEnabled;
                    creativeDate.OperationStatus = (int)OperationStatus.New;
                    creativeDate.CreatDateTime = DateTime.Now;
                    creativeDate.SearchEngineID = AdGroup.SearchEngineID;

                    #region 分层获取
                    // Each creative gets its own Campaign and AdGroup objects copied from the
                    // template, so creatives do not share the template objects or each other's.
                    Campaign Campaign = new Campaign();
                    Campaign.CampaignName = AdGroup.Campaign.CampaignName;
                    Campaign.ParentID = AdGroup.CampaignID;

                    AdGroup creativeAdGroup = new AdGroup();
                    creativeAdGroup.AdGroupName = AdGroup.AdGroupName;
                    creativeAdGroup.ParentID = AdGroup.ParentID;
                    creativeAdGroup.Campaign = Campaign;
                    creativeAdGroup.CampaignID = AdGroup.CampaignID;

                    creativeDate.AdGroup = creativeAdGroup;
                    creativeDate.AdGroupID = AdGroup.ParentID;
                    #endregion

                    if (CreativeTitle != "" && CreativeTitle != null)
                    {
                        // All rows share one ad group, so duplicates are judged by title alone.
                        // Two lines titled X keep only the first.
                        if (CreativeList.Where(p => p.CreativeTitle == CreativeTitle).Count() <= 0)
                        {
                            creativeDate.CreativeTitle = CreativeTitle;
                            CreativeList.Add(creativeDate);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first campaign whose name is equal by ordinal, case-sensitive string
        /// comparison, or null. A null list makes FirstOrDefault throw; that is caught, so it also
        /// yields null.
        /// </summary>
        public Campaign CampaignNameEquals(List<Campaign> CampaignList, string CampaignName)
        {
            Campaign reCampaign = null;
            try
            {
                reCampaign = CampaignList.FirstOrDefault(a => a.CampaignName == CampaignName);
            }
            catch {}
            return reCampaign;
        }
        /// <summary>
        /// Same lookup as CampaignNameEquals, applied to ad groups of one campaign. A null list or
        /// no match yields null.
        /// </summary>
        public AdGroup AdGroupNameEquals(List<AdGroup> AdGroupList, string AdGroupName)
        {
            AdGroup reAdGroup = null;
            try
            {
                reAdGroup = AdGroupList.FirstOrDefault(a => a.AdGroupName == AdGroupName);
            }
            catch { }
            return reAdGroup;
        }

        /// <summary>
        /// Caps a campaign name by UTF-16 character count: 30 for Baidu, 128 for Google, unchanged
        /// for any other engine. For example, a 40-character name on Baidu keeps its first 30. A
        /// null name throws when Length is read.
        /// </summary>
        public string CampaignNameSubstring(string name, int searchEngineID)
        {
            if (searchEngineID == (int)SearchEngineType.Baidu)
            {
                if (name.Length > 30)
                {
                    name = name.Substring(0,30);
                }
            }
            else if (searchEngineID == (int)SearchEngineType.Google)
            {
                if (name.Length > 128)
                {
                    name = name.Substring(0, 128);
                }
            }
            return name;
        }
        /// <summary>
        /// Ad-group names use the same caps as campaign names: 30 for Baidu, 128 for Google, no
        /// limit otherwise.
        /// </summary>
        public string AdGroupNameSubstring(string name, int searchEngineID)
        {
            if (searchEngineID == (int)SearchEngineType.Baidu)
            {
                if (name.Length > 30)
                {
                    name = name.Substring(0, 30);
                }
            }
            else if (searchEngineID == (int)SearchEngineType.Google)
            {
                if (name.Length > 128)
                {
                    name = name.Substring(0, 128);
                }
            }
            return name;
        }
        /// <summary>
        /// Titles are capped at 50 characters for Baidu and 25 for Google. A 30-character title
        /// therefore passes unchanged on Baidu but is cut to 25 on Google.
        /// </summary>
        public string CreativeTitleSubstring(string name, int searchEngineID)
        {
            if (searchEngineID == (int)SearchEngineType.Baidu)
            {
                if (name.Length > 50)
                {
                    name = name.Substring(0, 50);
                }
            }
            else if (searchEngineID == (int)SearchEngineType.Google)
            {
                if (name.Length > 25)
                {
                    name = name.Substring(0, 25);
                }
            }
            return name;
        }
        /// <summary>
        /// First description: at most 80 characters for Baidu and 35 for Google. Other engine IDs
        /// keep the text as given.
        /// </summary>
        public string Description1Substring(string name, int searchEngineID)
        {
            if (searchEngineID == (int)SearchEngineType.Baidu)
            {
                if (name.Length > 80)
                {
                    name = name.Substring(0, 80);
                }
            }
            else if (searchEngineID == (int)SearchEngineType.Google)
            {
                if (name.Length > 35)
                {
                    name = name.Substring(0, 35);
                }
            }
            return name;
        }
        /// <summary>
        /// Second description: same caps as the first, 80 for Baidu and 35 for Google.
        /// </summary>
        public string Description2Substring(string name, int searchEngineID)
        {
            if (searchEngineID == (int)SearchEngineType.Baidu)
            {
                if (name.Length > 80)
                {
                    name = name.Substring(0, 80);
                }
            }
            else if (searchEngineID == (int)SearchEngineType.Google)
            {
                if (name.Length > 35)
                {
                    name = name.Substring(0, 35);
                }
            }
            return name;
        }
        /// <summary>
        /// Display URL: at most 36 characters for Baidu and 35 for Google. The visiting URL is
        /// instead capped at 1024 inside addCreativeList, whatever the engine.
        /// </summary>
        public string ShowURLSubstring(string name, int searchEngineID)
        {
            if (searchEngineID == (int)SearchEngineType.Baidu)
            {
                if (name.Length > 36)
                {
                    name = name.Substring(0, 36);
                }
            }
            else if (searchEngineID == (int)SearchEngineType.Google)
            {
                if (name.Length > 35)
                {
                    name = name.Substring(0, 35);
                }
            }
            return name;
        }
    }
}
