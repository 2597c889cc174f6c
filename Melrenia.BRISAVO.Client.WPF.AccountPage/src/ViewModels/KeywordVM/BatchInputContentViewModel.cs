/*
 * Turns pasted multi-line keyword text into new Keyword entities for a batch import, after working
 * out the account, campaign and ad group context from a navigation tree node. Setting
 * AccordingNode calls GetClientData, which fills CampaignNodeList and picks a campaign. The
 * SelectedCampaignNode setter then fills AdgroupNodeList, whose setter picks the ad group; tree
 * loads finish in callbacks, and the owning batch view model's download button is disabled until
 * they do. Two radio commands switch between a single-ad-group line format and an account-wide
 * line format by setting IsSelectCampaign and IsCompriseCampaign to opposite values. InputKeyword
 * splits StringKeyword into lines, builds an AdGroup or Account snapshot of the current selection,
 * and passes it to the matching addKeywordList overload, which parses, clamps, links and
 * de-duplicates each line into KeywordList.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Web;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Melrenia.BRISAVO.Client.DataModels;
using Microsoft.Practices.Prism.Commands;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.AdGroupVM;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Validation;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM
{
    /// <summary>
    /// 批量操作-导入 视图模型
    /// </summary>
    [PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    [Export]
    public class BatchInputContentViewModel : DataErrorInfoBase
    {
        

        #region 字段
        /// <summary>
        /// Owning batch view model whose BtnDwIsEnabled this class turns off while tree data loads
        /// and back on when it is ready. It is null when the constructor argument is not a
        /// BatchOperationKeywordViewModel, and GetClientData would then throw on it.
        /// </summary>
        private BatchOperationKeywordViewModel batchOperationVM;
        /// <summary>
        /// Import mode flags. When _isSelectCampaign is true, InputKeyword reads each line as
        /// keyword fields for the one selected ad group. When _isCompriseCampaign is true, each
        /// line also names its campaign and ad group.
        /// </summary>
        private bool _isSelectCampaign;
        private bool _isCompriseCampaign;
        private String _formatDefaultText;
        private String _exampleDefaultText;
        private BatchVerifyDataViewModel _batchVerifyDataViewModel;
        /// <summary>
        /// Raw text typed by the user; InputKeyword splits it into lines.
        /// </summary>
        private String _stringKeyword;
        /// <summary>
        /// Rebuilt empty on every InputKeyword call; both addKeywordList overloads append to it and
        /// check it for duplicates.
        /// </summary>
        private ObservableCollection<Keyword> _keywordList; 
        private INode selectedAccountNode;
        private ObservableCollection<INode> _campaignNodeList;
        private INode _selectedCampaignNode;
        private List<INode> _adgroupNodeList;
        private INode _selectedAdgroupNode;
        /// <summary>
        /// Tree node the view works from. Its NodeType decides how GetClientData derives the
        /// account, campaign and ad group, and the AdgroupNodeList setter reads it to keep an ad
        /// group node selected.
        /// </summary>
        private INode _accordingNode;
        /// <summary>
        /// Copied from the entity of AccordingNode in GetClientData. It is stamped on every
        /// AdGroup, Campaign and Account built by InputKeyword, and its value picks the name length
        /// limits.
        /// </summary>
        private Int64 searchEngineID;
        #endregion


        #region Command
        /// <summary>
        /// “选择计划”按钮点击命令
        /// </summary>
        DelegateCommand _rbtnCampaignClickCommand;
        /// <summary>
        /// “包含所有计划”按钮点击命令
        /// </summary>
        DelegateCommand _rbtnCompriseCampaignClickCommand;

        DelegateCommand<String> _InputCommand;
        #endregion


        #region 构造方法
        /// <summary>
        /// MEF calls this constructor when it creates a non-shared instance for each import.
        /// </summary>
        [ImportingConstructor]
        public BatchInputContentViewModel(Object batchOperationKeywordViewModel)
        {
            batchOperationVM = batchOperationKeywordViewModel as BatchOperationKeywordViewModel;
            // Starts in single-ad-group mode. This setter also runs validation of the two
            // selection properties while they are still null.
            IsSelectCampaign = true;
            FormatDefaultText = AccountResource.KeywordFormatDefaultText1;
            ExampleDefaultText = AccountResource.KeywordExampleDefaultText1;
            //初始化命令
            RbtnCampaignClickCommand = new DelegateCommand(RbtnCampaignClick);
            RbtnCompriseCampaignClickCommand = new DelegateCommand(RbtnCompriseCampaignClick);

            // Starting with an empty string makes InputKeyword return an empty list until text is
            // entered.
            StringKeyword = "";
        }

     
        #endregion

        #region 公共方法
        /// <summary>
        /// Fills the account, campaign and ad group selections from AccordingNode. When
        /// AccordingNode is null, it first falls back to the page service's current node. Account
        /// and campaign nodes finish in a LoadDatas callback. Ad group nodes are handled
        /// synchronously from their parents already in the tree.
        /// </summary>
        public void GetClientData()
        {
            if (AccordingNode == null)
            {
                // Assigning AccordingNode runs its setter, which calls GetClientData again. The
                // branch below therefore runs in that nested call and once more after it returns.
                var currentNode = AccordingPageService.GetCurrentNode();
                if (currentNode != null)
                {
                    this.AccordingNode = currentNode;
                }
            }
            if (AccordingNode != null)
            {
                // Re-enabled by the load callbacks below or directly in the ad group branch. In
                // the account branch with no non-deleted campaigns, nothing turns it back on.
                batchOperationVM.BtnDwIsEnabled = false;
                if (AccordingNode.NodeType == NodeType.Account)
                {
                    this.SelectedAccountNode = AccordingNode;//获取Account

                    //获取引擎账户下所有计划
                    this.CampaignNodeList = new ObservableCollection<INode>(AccordingNode.Children.Where(o => o.EntityState != NodeEntityState.Delete));
                    // The as-cast assumes an account node's entity is an Account; any other entity
                    // type gives null and throws here.
                    this.SearchEngineID = (AccordingNode.Entity as Account).SearchEngineID;

                    if (CampaignNodeList != null && CampaignNodeList.Count > 0)
                    {
                        // The SelectedCampaignNode setter also fills AdgroupNodeList, either at
                        // once if the campaign is loaded or through its own LoadDatas call.
                        SelectedCampaignNode = CampaignNodeList.First();

                        // The callback reads SelectedCampaignNode when it runs, not when it was
                        // scheduled. A campaign the user picks before the load completes is
                        // therefore the one whose non-deleted ad groups are listed. Validate then
                        // refreshes errors for the final selection.
                        SelectedAccountNode.LoadDatas<CampaignNode>(CampaignNodeList, false, false, nodes =>
                        {
                            AdgroupNodeList = SelectedCampaignNode.Children.Where(o => o.EntityState != NodeEntityState.Delete).ToList();
                            if (AdgroupNodeList != null)
                            {
                                SelectedAdgroupNode = AdgroupNodeList.FirstOrDefault();
                            }
                            Validate();
                            batchOperationVM.BtnDwIsEnabled = true;
                        });

                    }
                }
                else if (AccordingNode.NodeType == NodeType.Campaign)
                {
                    // A campaign node's parent is taken as the account, and the campaign's
                    // siblings become the campaign list.
                    SelectedAccountNode = AccordingNode.Parent;
                    //获取引擎账户下所有计划
                    CampaignNodeList = new ObservableCollection<INode>(AccordingNode.Parent.Children.Where(o => o.EntityState != NodeEntityState.Delete));
                    SelectedCampaignNode = AccordingNode;//获取Campaign
                    // Unlike the account branch, the load is started even when the campaign list
                    // is empty.
                    this.SearchEngineID = (AccordingNode.Entity as Campaign).SearchEngineID;

                    //获取计划下单元列表
                    SelectedAccountNode.LoadDatas<CampaignNode>(CampaignNodeList, false, false, nodes =>
                    {
                        AdgroupNodeList = SelectedCampaignNode.Children.Where(o => o.EntityState != NodeEntityState.Delete).ToList();
                        if (AdgroupNodeList != null)
                        {
                            SelectedAdgroupNode = AdgroupNodeList.FirstOrDefault();
                        }
                        Validate();
                        batchOperationVM.BtnDwIsEnabled = true;
                    });

                }
                else if (AccordingNode.NodeType == NodeType.AdGroup)
                {
                    SelectedAccountNode = AccordingNode.Parent.Parent;
                    // These two lists are taken from the tree without the deleted-state filter.
                    // The SelectedCampaignNode assignment below then replaces AdgroupNodeList with
                    // the filtered children of the parent campaign. The AdgroupNodeList setter
                    // keeps AccordingNode selected when it is still in that list.
                    CampaignNodeList = AccordingNode.Parent.Parent.Children;
                    AdgroupNodeList = AccordingNode.Parent.Children.ToList();
                    SelectedCampaignNode = AccordingNode.Parent;
                    SelectedAdgroupNode = AccordingNode;
                    this.SearchEngineID = (AccordingNode.Entity as AdGroup).SearchEngineID;
                    // No LoadDatas call is made for an ad group node, so the button is enabled
                    // right away.
                    batchOperationVM.BtnDwIsEnabled = true;

                }
            }
        }

        #endregion

        #region 私有方法
        /// <summary>
        /// Names the properties to validate for the current mode. Both selection properties are
        /// listed in single-ad-group mode; the list is empty in account-wide mode, where no
        /// campaign or ad group has to be chosen.
        /// </summary>
        private List<String> getValidateParameter()
        {
            List<String> list = new List<String>();

            if (IsSelectCampaign)
            {
                list.Add("SelectedCampaignNode");
                list.Add("SelectedAdgroupNode");
            }


            return list; 
        }
        #endregion

        #region 属性
        /// <summary>
        /// 输入格式样本提示
        /// </summary>
        public String ExampleDefaultText
        {
            get
            {
                return _exampleDefaultText;
            }
            set
            {
                _exampleDefaultText = value;
                RaisePropertyChanged("ExampleDefaultText");
            }
        }

        /// <summary>
        /// 输入格式提示
        /// </summary>
        public String FormatDefaultText
        {
            get
            {
                return _formatDefaultText;
            }
            set
            {
                _formatDefaultText = value;
                RaisePropertyChanged("FormatDefaultText");
            }
        }

        /// <summary>
        /// 包含所有计划
        /// </summary>
        public bool IsCompriseCampaign
        {
            get
            {
                return _isCompriseCampaign;
            }
            set
            {
                _isCompriseCampaign = value;
                RaisePropertyChanged("IsCompriseCampaign");
                // getValidateParameter reads IsSelectCampaign, so the properties checked here
                // depend on that flag's value at the moment of the call.
                List<String> validateList = getValidateParameter();//验证属性列表
                Validate(validateList);
            }
        }

        /// <summary>
        /// 选择计划
        /// </summary>
        public bool IsSelectCampaign
        {
            get
            {
                return _isSelectCampaign;
            }
            set
            {
                _isSelectCampaign = value;
                RaisePropertyChanged("IsSelectCampaign");
                List<String> validateList = getValidateParameter();//验证属性列表
                Validate(validateList);
            }
        }

        /// <summary>
        /// 批量验证数据视图模型
        /// </summary>
        [Import]
        public BatchVerifyDataViewModel BatchVerifyDataViewModel
        {
            get
            {
                return _batchVerifyDataViewModel;
            }
            set
            {
                _batchVerifyDataViewModel = value;
                RaisePropertyChanged("BatchVerifyDataViewModel");
            }
        }

        /// <summary>
        /// 批量关键词字符
        /// </summary>
        public String StringKeyword
        {
            get
            {
                return _stringKeyword;
            }
            set
            {
                _stringKeyword = value;
                RaisePropertyChanged("StringKeyword");
            }
        }

        /// <summary>
        /// 批量关键词列表
        /// </summary>
        public ObservableCollection<Keyword> KeywordList
        {
            get
            {
                return this._keywordList;
            }
            set
            {
                this._keywordList = value;
                RaisePropertyChanged("KeywordList");
            }
        }    
      
          
        /// <summary>
        /// 选择的账户
        /// </summary>
        public INode SelectedAccountNode
        {
            get
            {
                return this.selectedAccountNode;
            }
            set
            {
                this.selectedAccountNode = value;
                
            }
        }
        /// <summary>
        /// 所有计划容器
        /// </summary>
        public ObservableCollection<INode> CampaignNodeList
        {
            get
            {
                return this._campaignNodeList;
            }
            set
            {
                this._campaignNodeList = value;
                RaisePropertyChanged("CampaignNodeList");
            }
        }

        /// <summary>
        /// 选择的计划
        /// </summary>
        [CustomValidation(typeof(KeywordViewModelValidation),"ValidateSelectedCampaignNode")]
        public INode SelectedCampaignNode
        {
            get
            {
                return this._selectedCampaignNode;
            }
            set
            {
                this._selectedCampaignNode = value;

                List<String> validateList = getValidateParameter();//验证属性列表
                //执行验证
                Validate("SelectedCampaignNode", value);

                RaisePropertyChanged("SelectedCampaignNode");


                // Keeps the ad group list in step with the chosen campaign. Deleted-state children
                // are left out in both the loaded and the not-yet-loaded paths.
                if (_selectedCampaignNode != null)
                {
                    if (_selectedCampaignNode.IsLoaded)
                    {
                        AdgroupNodeList =
                             new List<INode>(_selectedCampaignNode.Children.Where(o => o.EntityState != NodeEntityState.Delete));
                    }
                    else
                    {
                        // The node itself is passed as the load target, and the callback builds
                        // the list from the node it receives.
                        _selectedCampaignNode.LoadDatas(_selectedCampaignNode, false, false,
                                                        node =>
                                                        {
                                                            AdgroupNodeList =
                                                                new List<INode>(
                                                                    node.Children.Where(
                                                                        o =>
                                                                        o.EntityState != NodeEntityState.Delete));
                                                        });
                    }
                }
            }
        }
        /// <summary>	
        /// 选择的计划中的单元容器
        /// </summary>
        public List<INode> AdgroupNodeList
        {
            get
            {
                return _adgroupNodeList;
            }
            set
            {
                this._adgroupNodeList = value;
                // While the view was opened on an ad group node, that node stays selected whenever
                // the reloaded list contains it. This setter dereferences AccordingNode, so AccordingNode has
                // to be set before any list assignment.
                if (AccordingNode.NodeType == NodeType.AdGroup && value != null && value.Contains(AccordingNode))
                {
                    SelectedAdgroupNode = AccordingNode;
                }
                else
                {
                    // When no other choice applies, the first ad group is chosen. With a null or
                    // empty list, the previous SelectedAdgroupNode is left unchanged.
                    if (AdgroupNodeList != null && AdgroupNodeList.Count > 0)
                    {
                        SelectedAdgroupNode = AdgroupNodeList.First();
                    }
                }
                RaisePropertyChanged("AdgroupNodeList");
            }
        }

        /// <summary>
        /// 选择的计划中的单元
        /// </summary>
        [CustomValidation(typeof(KeywordViewModelValidation),"ValidateSelectedAdgroupNode")]
        public INode SelectedAdgroupNode
        {
            get
            {
                return this._selectedAdgroupNode;
            }
            set
            {
                // A null assignment is replaced by the first ad group while the list has entries.
                // A selection can therefore only be cleared when the list is null or empty.
                if (value==null&&AdgroupNodeList != null && AdgroupNodeList.Count > 0)
                {
                    this._selectedAdgroupNode = AdgroupNodeList.First();
                }
                else
                {
                    this._selectedAdgroupNode = value;
                }
                List<String> validateList = getValidateParameter();//验证属性列表
                //执行验证
                Validate("SelectedAdgroupNode", value);

                RaisePropertyChanged("SelectedAdgroupNode");
            }
        }

        /// <summary>
        /// 动态节点
        /// </summary>
        public INode AccordingNode
        {
            get
            {
                return this._accordingNode;
            }
            set
            {
                this._accordingNode = value;
                // GetClientData runs before the change notification. Assigning this property
                // reloads every list and selection from the new node.
                GetClientData();
                RaisePropertyChanged("AccordingNode");
            }
            
        }
        public Int64 SearchEngineID
        {
            get
            {
                return this.searchEngineID;
            }
            set
            {
                this.searchEngineID = value;
               
            }

        }

        public DelegateCommand RbtnCompriseCampaignClickCommand
        {
            get
            {
                return _rbtnCompriseCampaignClickCommand;
            }
            set
            {
                _rbtnCompriseCampaignClickCommand = value;
                RaisePropertyChanged("RbtnCompriseCampaignClickCommand");
            }
        }
             

        public DelegateCommand RbtnCampaignClickCommand
        {
            get
            {
                return _rbtnCampaignClickCommand;
            }
            set
            {
                _rbtnCampaignClickCommand = value;
                RaisePropertyChanged("RbtnCampaignClickCommand");
            }
        }

        public DelegateCommand<String> InputCommand
        {
            get
            {
                return _InputCommand;
            }
            set
            {
                _InputCommand = value;
                RaisePropertyChanged("InputCommand");
            }
        }
      

        #endregion

        #region 私有方法
        /// <summary>
        /// “选择计划”点击命令
        /// </summary>
        private void RbtnCampaignClick()
        {
            // IsSelectCampaign is set before IsCompriseCampaign, so the validation run by the
            // IsCompriseCampaign setter already sees the new mode and checks both selections.
            IsSelectCampaign = true;
            FormatDefaultText = AccountResource.KeywordFormatDefaultText1;//客户输入格式提示
            ExampleDefaultText = AccountResource.KeywordExampleDefaultText1;//客户输入样本提示

            IsCompriseCampaign = false;
            
        }
       
       
        
        /// <summary>
        /// “包含所有计划”点击命令
        /// </summary>
        private void RbtnCompriseCampaignClick()
        {
            // With IsSelectCampaign already false, the validation triggered by IsCompriseCampaign
            // = true receives an empty property list.
            IsSelectCampaign = false;
            FormatDefaultText = AccountResource.KeywordFormatDefaultText2;//客户输入格式提示
            ExampleDefaultText = AccountResource.KeywordExampleDefaultText2;//客户输入样本提示
            IsCompriseCampaign = true;
        }
        #endregion

        #region InputKeyword填充键

       

        /// <summary>
        /// 批量输入优化
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public ObservableCollection<Keyword> InputKeyword(String msg)
        {   
            //初始化关键词列表
            KeywordList = new ObservableCollection<Keyword>();
            // Null or empty input gives the freshly created empty list.
            if (StringKeyword == "" || StringKeyword == null) 
                return KeywordList;

            // Splitting on the characters '\r' and '\n' separately turns "a\r\nb" into "a", "",
            // "b", and a trailing newline adds a final "". Empty entries still reach
            // addKeywordList, where an empty keyword name is not added.
            String[] keywordLines = StringKeyword.Split("\r\n".ToCharArray());
            if (keywordLines.Length == 0) 
                return KeywordList; 
            //按计划和单元格式
            if (IsSelectCampaign)
            {
               
                if (keywordLines.Length > 0)
                {
                    AdGroup BatchAdGroup = new AdGroup() ;//单元
                    // SelectedAdgroupNode and SelectedCampaignNode are dereferenced without a null
                    // check. A null selection in this mode throws a NullReferenceException here.
                    BatchAdGroup.ParentID = SelectedAdgroupNode.Entity.ParentID;//单元ID 为  SelectedAdgroupNode的ParentID
                    BatchAdGroup.SearchEngineID = SearchEngineID;//搜索引擎ID
                    BatchAdGroup.AdGroupName = SelectedAdgroupNode.Name;//单元名称

                    Campaign BatchCampaign = new Campaign() ;//系列
                    BatchCampaign.CampaignName = SelectedCampaignNode.Name;
                    BatchCampaign.ParentID = SelectedCampaignNode.Entity.ParentID;
                    BatchCampaign.SearchEngineID = SearchEngineID;

                    // The snapshot carries the campaign both as an object and as CampaignID.
                    // addKeywordList(AdGroup, ...) copies both into a new Campaign and AdGroup
                    // pair for each keyword.
                    BatchAdGroup.Campaign = BatchCampaign; 
                    BatchAdGroup.CampaignID = SelectedCampaignNode.Entity.ParentID;
                    addKeywordList(BatchAdGroup, keywordLines);//添加计划/单元格式优化词

                      
                }
                
            }
            else if (IsCompriseCampaign)
            {
                if (keywordLines.Length > 0)
                {
                    // Builds a snapshot of the whole account, with every campaign and its ad
                    // groups. addKeywordList(Account, ...) uses it to look up the ParentID of
                    // campaigns and ad groups named in the text.
                    Account BatchAccount = new Account();//系列
                    BatchAccount.AccountName = SelectedAccountNode.Name;
                    BatchAccount.ParentID = SelectedAccountNode.Entity.ParentID; 
                    BatchAccount.SearchEngineID = SearchEngineID;

                    // Unlike CampaignNodeList, these children and their ad groups are not filtered
                    // by EntityState.
                    foreach (INode node in SelectedAccountNode.Children)
                    {
                        Campaign BatchCampaign =new Campaign();
                        BatchCampaign.CampaignName = node.Name;
                        BatchCampaign.ParentID = node.Entity.ParentID;
                        BatchCampaign.SearchEngineID = SearchEngineID;
                        foreach (INode node2 in node.Children)
                        {
                            AdGroup BatchAdGroup = new AdGroup();
                            BatchAdGroup.AdGroupName = node2.Name;//单元名称
                            BatchAdGroup.ParentID = node2.Entity.ParentID;
                            BatchAdGroup.SearchEngineID = SearchEngineID;
                            // The entity collections are created only on first use. An account
                            // with no campaigns keeps a null Campaign collection.
                            if (BatchCampaign.AdGroup == null)
                            {
                                BatchCampaign.AdGroup = new EntityCollection<AdGroup>();
                            }
                            BatchCampaign.AdGroup.Add(BatchAdGroup);
                               

                        }
                        if (BatchAccount.Campaign == null)
                        {
                            BatchAccount.Campaign = new EntityCollection<Campaign>();
                        }
                        BatchAccount.Campaign.Add(BatchCampaign);
                           
                    }
                    addKeywordList(BatchAccount, keywordLines);//添加账户格式优化词
                }
            }
            // When neither mode flag is true, the list is returned empty.
            return KeywordList;
        }

        /// <summary>
        /// 添加账户格式优化词
        /// </summary>
        /// <param name="account"></param>
        /// <param name="StrKeywordList"></param>
        public void addKeywordList(Account account, String[] StrKeywordList)
        {

            // Account-format lines. Index 0 is the campaign name, 1 the ad group name and 2 the
            // keyword. Optional fields follow: 3 match type, 4 price, 5 URL, 6 status. Indexes 0
            // to 2 are read outside any try block, and a missing optional field leaves its
            // default.
            foreach (String item in StrKeywordList)
            {
                BatchInfo info = new BatchInfo();
                String[] reStrAboutKeyword = info.Split(item);
                if(reStrAboutKeyword[2]!=null)
                {                 

                    //验证计划格式
                    String CampaignName = CampaignNameSubstring(reStrAboutKeyword[0], (int)account.SearchEngineID);

                    //验证计划单元格式
                    String AdGroupName = AdGroupNameSubstring(reStrAboutKeyword[1], (int)account.SearchEngineID);

                    //验证优化词关键词
                    String KeywordName = reStrAboutKeyword[2];
                    // Keyword names longer than 40 characters are cut to their first 40.
                    if (KeywordName.Length > 40)
                    {
                        KeywordName = KeywordName.Substring(0, 40);
                    }

                    //验证优化词匹配方式
                    int MatchType = 3;
                    // The label 精确 (exact) gives 1, 短语 (phrase) gives 2 and 广泛 (broad) gives 3. An
                    // unknown label, or a missing field whose IndexOutOfRangeException is
                    // swallowed, leaves 3.
                    try
                    {
                        if (reStrAboutKeyword[3] == "精确")
                        {
                            MatchType = 1;
                        }
                        if (reStrAboutKeyword[3] == "短语")
                        {
                            MatchType = 2;
                        }
                        if (reStrAboutKeyword[3] == "广泛")
                        {
                            MatchType = 3;
                        }
                    }
                    catch { }

                    //验证优化词出价
                    double Price = 0;
                    try
                    {
                        // Parsed with the current culture. "12.5" gives 12.5; "1000" and "-1" fall
                        // outside [0, 1000) and become 0; "abc" throws FormatException, which is
                        // caught and leaves 0.
                        Price = Convert.ToDouble(reStrAboutKeyword[4]);
                        if (Price < 0 || Price >= 1000)
                            Price = 0;
                    }
                    catch { }

                    //验证优化词URL地址
                    String URL = "";//url地址
                    try
                    {
                        // A missing or null field leaves "". The URL is cut to 1024 characters
                        // before commas are removed, so "x,y" becomes "xy" and a cut value can end
                        // up shorter than 1024.
                        URL = reStrAboutKeyword[5].ToString();
                        if (URL.Length > 1024)
                        {
                            URL = URL.Substring(0, 1024);
                        }
                        bool hasComma = URL.Contains(",");
                        if (hasComma)
                        {
                            URL = URL.Replace(",", "");
                        }
                    }
                    catch { }

                    //验证优化词暂停启用
                    bool IsEnabled = false;
                    try
                    {
                        // Only the exact label 启用 (enabled) turns the keyword on; any other value,
                        // or no value, leaves it off.
                        if (reStrAboutKeyword[6] == "启用")
                        {

                            IsEnabled = true;
                        }

                    }
                    catch { }


                    //数据放入优化词模型
                    Keyword keywordDate = new Keyword();
                     keywordDate.IsEnabled = IsEnabled;
                     keywordDate.Price = Price; 
                     keywordDate.Quality = 0;
                     keywordDate.MatchType = MatchType;
                     keywordDate.KeywordRanking = 0; 
                     keywordDate.URL = URL; 
                     // Every parsed keyword is marked as an Add operation with zeroed quality and
                     // ranking.
                     keywordDate.OperationStatus = (int)OperationTypeEnum.Add;
                     keywordDate.CreatDateTime = DateTime.Now;
                    keywordDate.SearchEngineID = account.SearchEngineID;//搜索引擎ID

                    ///数据放入单元模型
                    Campaign campaign = new Campaign();//计划
                    campaign.CampaignName = CampaignName;
                    // Matches by exact, case-sensitive name against the account snapshot. A found
                    // campaign lends its ParentID; a new name gets 0.
                    Campaign existingCampaign = CampaignNameEquals(account.Campaign.ToList(), CampaignName);
                    if (existingCampaign != null)
                    {
                        campaign.ParentID = existingCampaign.ParentID;
                    }
                    else
                    {
                        campaign.ParentID = 0;
                    }
                    // The account's ParentID is used as the campaign's AccountID.
                    campaign.AccountID = account.ParentID;
                    AdGroup adGroup = new AdGroup();//单元
                    adGroup.AdGroupName = AdGroupName;
                    // The ad group is looked up only inside a campaign that exists. Under a
                    // campaign with a new name, ParentID keeps its default.
                    if (existingCampaign != null)
                    {
                        AdGroup existingAdGroup = AdGroupNameEquals(existingCampaign.AdGroup.ToList(), AdGroupName);
                        if (existingAdGroup != null)
                        {
                            adGroup.ParentID = existingAdGroup.ParentID;
                        }
                        else
                        {
                            adGroup.ParentID = 0;
                        }
                    }                  
                    adGroup.Campaign = campaign;
                    // CampaignID and AdGroupID are copied from the ParentID values resolved above.
                    adGroup.CampaignID = campaign.ParentID;



                    keywordDate.AdGroup = adGroup;//添加单元数据
                    keywordDate.AdGroupID = adGroup.ParentID;

                    //数据添加不重复的优化词--验证   
                    if (!(KeywordName == "" || KeywordName == null))
                    {
                        // A row is skipped when a keyword with the same name, ad group name and
                        // campaign name is already in KeywordList. The same keyword under two
                        // different ad groups is kept twice.
                        if (KeywordList.Where(p => p.KeywordName == KeywordName
                        && p.AdGroup.AdGroupName == keywordDate.AdGroup.AdGroupName
                        && p.AdGroup.Campaign.CampaignName == keywordDate.AdGroup.Campaign.CampaignName).Count() <= 0)
                        {
                            keywordDate.KeywordName = KeywordName;
                            KeywordList.Add(keywordDate);
                        }


                    }
                }
            }
        }

        /// <summary>
        /// 添加计划&单元格式优化词
        /// </summary>
        /// <param name="AdGroup"></param>
        /// <param name="StrCreativeList"></param>
        public void addKeywordList(AdGroup AdGroup, String[] StrCreativeList)
        {

            // Single-ad-group lines. Index 0 is the keyword; the optional fields follow: 1 match
            // type, 2 price, 3 URL, 4 status. Parsing and clamping match the account overload,
            // shifted by two positions.
            foreach (String item in StrCreativeList)
            {
                BatchInfo info = new BatchInfo();
                String[] reStrAboutKeyword = info.Split(item);
                if (reStrAboutKeyword[0] != null)
                {                 
                    //验证优化词关键词
                    String KeywordName = reStrAboutKeyword[0];
                    if (KeywordName.Length > 40)
                    {
                        KeywordName = KeywordName.Substring(0, 40);
                    }
                    //验证优化词匹配方式
                    int MatchType = 3;
                    try
                    {
                        if (reStrAboutKeyword[1] == "精确")
                        {
                            MatchType = 1;
                        }
                        if (reStrAboutKeyword[1] == "短语")
                        {
                            MatchType = 2;
                        }
                        if (reStrAboutKeyword[1] == "广泛")
                        {
                            MatchType = 3;
                        }
                    }
                    catch { }

                    //验证优化词出价
                    double Price = 0;
                    try
                    {
                        Price = Convert.ToDouble(reStrAboutKeyword[2]);
                        if (Price < 0 || Price >= 1000)
                            Price = 0;
                    }
                    catch { }

                    //验证优化词URL地址
                    String URL = "";//url地址
                    try
                    {
                        URL = reStrAboutKeyword[3].ToString();
                        if (URL.Length > 1024)
                        {
                            URL = URL.Substring(0, 1024);
                        }

                        bool hasComma = URL.Contains(",");
                        if (hasComma)
                        {
                            URL = URL.Replace(",", "");
                        }
                    }
                    catch { }

                    //验证优化词暂停启用
                    bool IsEnabled = false;
                    try
                    {
                        if (reStrAboutKeyword[4] == "启用")
                        {

                            IsEnabled = true;
                        }

                    }
                    catch { }


                    //数据放入优化词模型
                    Keyword keywordDate = new Keyword();
                    // Every keyword takes its ad group ID and search engine from the one AdGroup
                    // snapshot passed in.
                    keywordDate.AdGroupID = AdGroup.ParentID; 
                    keywordDate.IsEnabled = IsEnabled;
                    keywordDate.Price = Price; 
                    keywordDate.Quality = 0;
                    keywordDate.MatchType = MatchType;
                    keywordDate.KeywordRanking = 0; 
                    keywordDate.URL = URL; 
                    keywordDate.OperationStatus = (int)OperationTypeEnum.Add;
                    keywordDate.CreatDateTime = DateTime.Now;
                    keywordDate.SearchEngineID = AdGroup.SearchEngineID;

                    ///数据放入单元模型
                    Campaign campaign=new Campaign();//计划
                    campaign.CampaignName = AdGroup.Campaign.CampaignName;
                    // A new Campaign and AdGroup pair is built for each keyword, copying names and
                    // IDs from the snapshot, so no two keywords share these objects.
                    campaign.ParentID = AdGroup.CampaignID;
                    AdGroup adGroup = new AdGroup();//单元
                    adGroup.AdGroupName = AdGroup.AdGroupName;
                    adGroup.ParentID = AdGroup.ParentID;
                    adGroup.Campaign = campaign;
                    adGroup.CampaignID = AdGroup.CampaignID;

                    keywordDate.AdGroup = adGroup;//添加单元数据

                    //数据添加不重复的优化词--验证                       
                    if (!(KeywordName == "" || KeywordName == null))
                    {
                        // All rows go to the same ad group, so duplicates are checked by keyword
                        // name alone; the first occurrence wins.
                        if (KeywordList.Where(p => p.KeywordName == KeywordName).Count() <= 0)
                        {
                            keywordDate.KeywordName = KeywordName;
                            KeywordList.Add(keywordDate);
                        }


                    }
                }
            }
        }


        /// <summary>
        /// 查询此次要添加的计划是否存在&获取ParentID
        /// </summary>
        public Campaign CampaignNameEquals(List<Campaign> CampaignList, String CampaignName)
        {
            // Returns the first campaign whose name matches exactly, or null. Any exception is
            // swallowed and also gives null, for example the ArgumentNullException that LINQ's
            // Where throws on a null list.
            Campaign campaign = null;
            try
            {
                campaign = CampaignList.Where(a => a.CampaignName == CampaignName).FirstOrDefault();
            }
            catch { }
            return campaign;
        }

        /// <summary>
        /// 查询此次要添加的单元是否存在&获取ParentID
        /// </summary>
        public AdGroup AdGroupNameEquals(List<AdGroup> AdGroupList , String AdGroupName)
        {
            // Same lookup as CampaignNameEquals, over ad groups: the first exact name match, or
            // null on no match or any exception.
            AdGroup adGroup = null;
            try
            {
                adGroup = AdGroupList.Where(a => a.AdGroupName == AdGroupName).FirstOrDefault();
            }
            catch { }
            return adGroup;
        }

        /// <summary>
        /// 计划格式验证
        /// </summary>
        /// <param name="name"></param>
        /// <param name="searchEngineID"></param>
        /// <returns></returns>
        public String CampaignNameSubstring(String name,int searchEngineID)
        {
            // Baidu campaign names are cut to 30 characters and Google ones to 128. Names for any
            // other engine ID are returned unchanged. A null name throws on Length.
            if(searchEngineID==(int)SearchEngineType.Baidu)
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
        /// 计划单元格式验证
        /// </summary>
        /// <param name="name"></param>
        /// <param name="searchEngineID"></param>
        /// <returns></returns>
        public String AdGroupNameSubstring(String name, int searchEngineID)
        {
            // Applies the same 30 and 128 character limits as CampaignNameSubstring, to ad group
            // names.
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
        #endregion
        
    }
}
