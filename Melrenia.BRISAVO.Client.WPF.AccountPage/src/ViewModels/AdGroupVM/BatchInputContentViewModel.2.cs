/*
 * Turns multi-line text typed into a batch window into new AdGroup entities and collects a message
 * for each line it cannot read. Assigning AccordingNode finds the account above that node, fills
 * CampaignNodeList with its non-deleted campaigns and preselects one. GetAdGroups then splits the
 * text into lines, splits each line into fields through BatchInfo.SplitString, and fills each
 * AdGroup through GetNewAdGroup. In select mode (IsSelectCampaign) groups go under
 * SelectedCampaignNode; otherwise the first field names the campaign. AccordingNode must be set
 * before GetAdGroups, because the account lookup reads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.AdGroupVM
{
    public class BatchInputContentViewModel : DataErrorInfoBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="batchOperationAdGroupVM"></param>
        public BatchInputContentViewModel(BatchOperationAdGroupViewModel batchOperationAdGroupVM)
        {
            // Starting in select mode makes the setter load the first example and format texts.
            this.IsSelectCampaign = true;
            this.BatchOperationAdGroupVM = batchOperationAdGroupVM;
        }

        /// <summary>
        /// 窗口ViewModel数据对象
        /// </summary>
        public BatchOperationAdGroupViewModel BatchOperationAdGroupVM { get; set; }

        /// <summary>
        /// The setter raises no change notification. Each assignment rebuilds the campaign list and
        /// the preselection, and a null value fails there because the account lookup reads its
        /// NodeType.
        /// </summary>
        private INode _accordingNode;
        /// <summary>
        /// 选择的行Node
        /// </summary>
        public INode AccordingNode
        {
            get { return _accordingNode; }
            set
            {
                _accordingNode = value;
                GetCurrentCampaignList();
            }
        }

        private ObservableCollection<INode> _campaignNodeList;
        /// <summary>
        /// Campaign集合
        /// </summary>
        public ObservableCollection<INode> CampaignNodeList
        {
            get { return _campaignNodeList; }
            set
            {
                _campaignNodeList = value;
                this.RaisePropertyChanged("CampaignNodeList");
            }
        }

        private bool _isSelectCampaign;
        /// <summary>
        /// 是否选择推广系列
        /// </summary>
        public bool IsSelectCampaign
        {
            get { return _isSelectCampaign; }
            set
            {
                _isSelectCampaign = value;
                // Only the true case changes the texts, so they follow whichever of the two flags
                // was last set true. Parsing in GetAdGroups reads only IsSelectCampaign;
                // IsComprizeCampaign affects only the texts.
                if (value)
                {
                    this.ExampleDefaultText = AccountResource.AdGroupExampleDefaultText1;
                    this.FormatDefaultText = AccountResource.AdgroupFormatDefaultText1;                 
                }
                this.RaisePropertyChanged("IsSelectCampaign");
            }
        }

        private bool _isComprizeCampaign;
        /// <summary>
        /// 是否带推广系列
        /// </summary>
        public bool IsComprizeCampaign
        {
            get { return _isComprizeCampaign; }
            set
            {
                _isComprizeCampaign = value;
                if (value)
                {
                    this.ExampleDefaultText = AccountResource.AdGroupExampleDefaultText2;
                    this.FormatDefaultText = AccountResource.AdgroupFormatDefaultText2;
                }
                this.RaisePropertyChanged("IsComprizeCampaign");
            }
        }

        private string _formatDefaultText;
        /// <summary>
        /// 格式说明
        /// </summary>
        public string FormatDefaultText
        {
            get { return _formatDefaultText; }
            set
            {
                _formatDefaultText = value;
                this.RaisePropertyChanged("FormatDefaultText");
            }
        }

        private string _exampleDefaultText;
        /// <summary>
        /// 格式示例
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

        private INode _selectedCampaignNode;
        /// <summary>
        /// 选择的Campaign
        /// </summary>
        public INode SelectedCampaignNode
        {
            get { return _selectedCampaignNode; }
            set
            {
                _selectedCampaignNode = value;
                this.RaisePropertyChanged("SelectedCampaignNode");
            }
        }

        /// <summary>
        /// Raw text typed by the user, one ad group per line, which GetAdGroups parses.
        /// </summary>
        private string _stringAdGroup;

        public string StringAdGroup
        {
            get { return _stringAdGroup; }
            set
            {
                _stringAdGroup = value;
                this.RaisePropertyChanged("StringAdGroup");
            }
        }

        /// <summary>
        /// 当前帐户
        /// </summary>
        /// <returns></returns>
        private INode GetCurrentAccount()
        {
            // Walks up from the selected node: a campaign node gives its parent, an ad group node
            // its grandparent, and any other node is taken as the account itself. Example: ad
            // group node → campaign → account.
            INode _currentAccountNode = AccordingNode;
            if (AccordingNode.NodeType == NodeType.Campaign)
            {
                _currentAccountNode = AccordingNode.Parent;
            }
            else if (AccordingNode.NodeType == NodeType.Adgroup)
            {
                _currentAccountNode = AccordingNode.Parent.Parent;
            }
            return _currentAccountNode;
        }

        /// <summary>
        /// 当前搜索引擎
        /// </summary>
        /// <returns></returns>
        private long GetCurrentSearchEngineID()
        {
            // Stays 0 when there is no account node. Since 0 matches neither 1 nor 2, the
            // name-trimming methods then leave names at full length.
            long searchEngineType = 0;
            INode accountNode = GetCurrentAccount();
            if (accountNode != null)
            {
                Account entity = accountNode.Entity as Account;
                searchEngineType = entity.SearchEngineID;
            }
            return searchEngineType;
        }

        /// <summary>
        /// 获取当前帐户下的推广系列
        /// </summary>
        /// <returns></returns>
        private void GetCurrentCampaignList()
        {
            INode accountNode = this.GetCurrentAccount();
            // Keeps only children whose entity is a Campaign with an OperationStatus other than
            // Delete, so deleted campaigns can be neither picked nor matched by
            // CampaignNameEquals.
            this.CampaignNodeList = new ObservableCollection<INode>(accountNode.Children.Where(o =>
            {
                if (o.Entity is Campaign)
                {
                    Campaign tempEntity = o.Entity as Campaign;
                    if (tempEntity.OperationStatus != Convert.ToInt64(OperationStatus.Delete))
                    {
                        return true;
                    }
                }
                return false;
            }).ToList());

            // Preselects the campaign the user was on: a campaign node matches itself by ID, and
            // an ad group node matches its parent. If that campaign was filtered out, the
            // selection becomes null. For any other node the first campaign is chosen, and an
            // empty list leaves the previous selection in place.
            if (AccordingNode.NodeType == NodeType.Campaign)
            {
                this.SelectedCampaignNode = this.CampaignNodeList.Where(o => o.ID == AccordingNode.ID).FirstOrDefault();
            }
            else if (AccordingNode.NodeType == NodeType.Adgroup)
            {
                this.SelectedCampaignNode = this.CampaignNodeList.Where(o => o.ID == AccordingNode.Parent.ID).FirstOrDefault();
            }
            else
            {
                if (this.CampaignNodeList.Count > 0)
                {
                    this.SelectedCampaignNode = this.CampaignNodeList[0];
                }
            }
        }

        /// <summary>
        /// 批量输入行TEXT,根据格式返回组
        /// </summary>
        /// <returns></returns>
        public List<AdGroup> GetAdGroups(out List<string> errorMessage)
        {
            errorMessage = new List<string>();
            List<AdGroup> newAdGroupList = new List<AdGroup>();

            // Null or empty text gives an empty list with no error messages.
            if (this.StringAdGroup == "" || this.StringAdGroup == null)
            {
                return newAdGroupList;
            }

            // Splitting on the characters '\r' and '\n' with empty entries removed treats "\r\n",
            // a lone "\n" and blank lines alike: "a\r\n\r\nb" gives ["a", "b"]. Text made only of
            // line breaks returns an empty list below.
            string[] StrAdGroupList = this.StringAdGroup.Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

            if (StrAdGroupList.Length == 0)
            {
                return newAdGroupList;
            }

            newAdGroupList = GetAdGroups(IsSelectCampaign, StrAdGroupList, out errorMessage);

            return newAdGroupList;
        }

        /// <summary>
        /// 批量输入行TEXT,根据格式返回组
        /// </summary>
        /// <param name="IsSelectCampaign"></param>
        /// <param name="StrAdGroupList"></param>
        /// <returns></returns>
        private List<AdGroup> GetAdGroups(bool IsSelectCampaign, string[] StrAdGroupList, out List<string> errorMessage)
        {
            List<AdGroup> newAdGroupList = new List<AdGroup>();
            errorMessage = new List<string>();
            // The account ID and search engine ID are read once for the whole batch.
            long accountId = this.GetCurrentAccount().ID;       
            long searchEngineID = GetCurrentSearchEngineID();

            for (int i = 0; i < StrAdGroupList.Count(); i++)
            {
                string strAdGroup = StrAdGroupList[i];
                if (!string.IsNullOrEmpty(strAdGroup))
                {
                    //将一行拆分成对应的数组
                    BatchInfo batchInfoCommon = new BatchInfo();
                    string[] StrAdGroup = batchInfoCommon.SplitString(strAdGroup);
                    //建立新的推广组
                    AdGroup adGroup = new AdGroup();
                    // Each line gets its own new Campaign object, so groups never share one, even
                    // when they name the same campaign.
                    adGroup.Campaign = new Campaign();
                    adGroup.SearchEngineID = searchEngineID;

                    //选择推广系列
                    if (IsSelectCampaign)
                    {
                        // Select mode needs at least one field (the group name); the other mode
                        // needs two (campaign name and group name). The line number in the message
                        // counts only the non-blank lines kept by the split, because i indexes
                        // that array.
                        if (StrAdGroup.Length < 1)
                        {
                            errorMessage.Add("第" + (i + 1) + "行数据因为格式问题未能识别！");
                            continue;
                        }
                        // With no selected campaign, the campaign's ParentID and name keep their
                        // defaults.
                        if (SelectedCampaignNode != null)
                        {
                            adGroup.Campaign.ParentID = SelectedCampaignNode.ID;
                            adGroup.Campaign.CampaignName = SelectedCampaignNode.Name;
                        }
                    }
                    //不选择推广系列
                    else
                    {
                        if (StrAdGroup.Length < 2)
                        {
                            errorMessage.Add("第" + (i + 1) + "行数据因为格式问题未能识别！");
                            continue;
                        }
                    }

                    //进来：推广系列，推广组
                    GetNewAdGroup(IsSelectCampaign, adGroup, StrAdGroup, searchEngineID, accountId, errorMessage);

                    //覆盖规则，有相同的名称下的推广计划
                    if (IsSelectCampaign)
                    {
                        // The first line with a given group name wins, and later duplicates are
                        // dropped without a message. Names are compared after trimming, exactly
                        // and with case. In the other mode the campaign name must also match, so
                        // the same group name under two campaigns keeps both.
                        if (newAdGroupList.Where(o => o.AdGroupName == adGroup.AdGroupName).Count() > 0)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (newAdGroupList.Where(o => o.AdGroupName == adGroup.AdGroupName && o.Campaign.CampaignName == adGroup.Campaign.CampaignName).Count() > 0)
                        {
                            continue;
                        }
                    }
                    newAdGroupList.Add(adGroup);
                }
            }
            return newAdGroupList;
        }

        /// <summary>
        /// 根据数组建立新的推广组实体
        /// </summary>
        /// <param name="IsSelectCampaign"></param>
        /// <param name="adGroup"></param>
        /// <param name="StrAdGroup"></param>
        /// <param name="SearchEngineId"></param>
        /// <param name="accountId"></param>
        private void GetNewAdGroup(bool IsSelectCampaign, AdGroup adGroup, string[] StrAdGroup, long SearchEngineId, long accountId, List<string> errorMessage)
        {
            // Defaults for every new group are disabled, price 0 and Initial status; the optional
            // fields below only overwrite them.
            adGroup.IsEnabled = false;
            adGroup.DefaultPrice = 0;
            adGroup.OperationStatus = Convert.ToInt64(OperationStatus.Initial);
            adGroup.Campaign.AccountID = accountId;

            //不选择推广系列

            if (!IsSelectCampaign)
            {
                // The field layout here is campaign, group, status, price. ParentID is the ID of a
                // listed campaign with the same trimmed name, or 0 if there is none.
                adGroup.Campaign.CampaignName = CampaignNameSubstring(StrAdGroup[0], SearchEngineId);
                adGroup.Campaign.ParentID = CampaignNameEquals(adGroup.Campaign.CampaignName);
                adGroup.AdGroupName = AdGroupNameSubstring(StrAdGroup[1], SearchEngineId);
                // Only the exact text "启用" enables the group; any other status text leaves it
                // disabled.
                if (StrAdGroup.Length > 2 && StrAdGroup[2] == "启用")
                {
                    adGroup.IsEnabled = true;
                }
                if (StrAdGroup.Length > 3)
                {
                    double tempPrice = 0;
                    // A price outside 0 to 1000 becomes 0, and unparsable text keeps the default
                    // 0: "1500" gives 0, while "2.5" gives 2.5.
                    if (double.TryParse(StrAdGroup[3], out tempPrice))
                    {
                        if (tempPrice < 0 || tempPrice > 1000)
                        {
                            tempPrice = 0;
                        }
                        adGroup.DefaultPrice = tempPrice;
                    }
                }
            }
            //选择推广系列
            else
            {
                // The field layout here is group, status, price, with the same status and price
                // rules as above.
                adGroup.AdGroupName = AdGroupNameSubstring(StrAdGroup[0], SearchEngineId);
                if (StrAdGroup.Length > 1 && StrAdGroup[1] == "启用")
                {
                    adGroup.IsEnabled = true;
                }
                if (StrAdGroup.Length > 2)
                {
                    double tempPrice = 0;
                    if (double.TryParse(StrAdGroup[2], out tempPrice))
                    {
                        if (tempPrice < 0 || tempPrice > 1000)
                        {
                            tempPrice = 0;
                        }
                        adGroup.DefaultPrice = tempPrice;
                    }
                }
            }
        }

        /// <summary>
        /// 推广系列裁剪
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public string CampaignNameSubstring(string name, long type)
        {
            // type is the search engine ID: 1 cuts names to 30 characters, 2 cuts them to 128, and
            // any other value leaves them whole. Example: a 40-character name with type 1 keeps
            // its first 30 characters.
            if (type == 1)
            {
                if (name.Length > 30)
                {
                    name = name.Substring(0, 30);
                }
            }
            else if (type == 2)
            {
                if (name.Length > 128)
                {
                    name = name.Substring(0, 128);
                }
            }
            return name;

        }

        /// <summary>
        /// 推广组裁剪
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public string AdGroupNameSubstring(string name, long type)
        {
            // Same limits as for campaign names: 30 characters for 1 and 128 for 2.
            if (type == 1)
            {
                if (name.Length > 30)
                {
                    name = name.Substring(0, 30);
                }
            }
            else if (type == 2)
            {
                if (name.Length > 128)
                {
                    name = name.Substring(0, 128);
                }
            }
            return name;

        }

        /// <summary>
        /// 推广系列相等
        /// </summary>
        /// <param name="campaignName"></param>
        /// <returns></returns>
        public long CampaignNameEquals(string campaignName)
        {
            // Matches exactly, with case, against CampaignNodeList and returns the first match's
            // ID, or 0 (the long default) when nothing matches. The list must first be filled by
            // setting AccordingNode.
            return CampaignNodeList.Where(o => o.Name == campaignName).Select(o => o.ID).FirstOrDefault();
        }
    }
}
