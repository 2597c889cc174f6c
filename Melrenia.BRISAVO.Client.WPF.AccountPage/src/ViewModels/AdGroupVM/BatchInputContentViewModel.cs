/*
 * Turns multi-line text into new AdGroup objects for a batch add, in one of two modes. With
 * IsSelectCampaign, each line names an ad group under the campaign picked from CampaignNodeList;
 * otherwise each line names its own campaign first. Setting AccordingNode walks up to the account
 * node, lists its non-deleted campaigns and picks a default campaign. GetAdGroups splits
 * StringAdGroup into lines, and StringToAssemblyList checks and deduplicates each line.
 * SetBatchInfoValue fills in names, enabled state and price, cutting names to the search engine's
 * length limit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using System.Collections.ObjectModel;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using System.Runtime.CompilerServices;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.AdGroupVM
{
    public class BatchInputContentViewModel : DataErrorInfoBase
    {
        /// <summary>
        /// Starts in select-campaign mode, which also loads the first pair of example and format
        /// texts; AccordingNode must still be set before GetAdGroups runs, since the account node
        /// comes from it.
        /// </summary>
        public BatchInputContentViewModel(BatchOperationAdGroupViewModel batchOperationAdGroupVM)
        {
            this.IsSelectCampaign = true;
            this.BatchOperationAdGroupVM = batchOperationAdGroupVM;
        }

        #region 属性
        BatchOperationAdGroupViewModel batchOperationAdGroupVM;
        public BatchOperationAdGroupViewModel BatchOperationAdGroupVM
        {
            get { return batchOperationAdGroupVM; }
            set { batchOperationAdGroupVM = value; }
        }
        /// <summary>
        /// 关联的项
        /// </summary>
        INode accordingNode;
        /// <summary>
        /// Setting this rebuilds CampaignNodeList and the default SelectedCampaignNode at once
        /// through SetNodeData, which reads the node's type, parents and children, so it must be a
        /// non-null node with the ancestors GetAccountNode walks to.
        /// </summary>
        public INode AccordingNode
        {
            get { return accordingNode; }
            set
            {
                accordingNode = value;
                SetNodeData();
            }
        }
        ObservableCollection<INode> campaignNodeList;
        public ObservableCollection<INode> CampaignNodeList
        {
            get { return campaignNodeList; }
            set
            {
                campaignNodeList = value;
                RaisePropertyChanged("CampaignNodeList");
            }
        }

        bool isSelectCampaign;
        /// <summary>
        /// Turning either mode flag on loads its own example and format texts; turning one off
        /// changes no text and does not touch the other flag. Only IsSelectCampaign decides how
        /// lines are parsed.
        /// </summary>
        public bool IsSelectCampaign
        {
            get { return isSelectCampaign; }
            set
            {
                isSelectCampaign = value;
                if (value)
                {
                    ExampleDefaultText = AccountResource.AdGroupExampleDefaultText1;
                    FormatDefaultText = AccountResource.AdgroupFormatDefaultText1;
                }
                RaisePropertyChanged("IsSelectCampaign");
            }
        }
        bool isComprizeCampaign;
        public bool IsComprizeCampaign
        {
            get { return isComprizeCampaign; }
            set
            {
                isComprizeCampaign = value;
                if (value)
                {
                    ExampleDefaultText = AccountResource.AdGroupExampleDefaultText2;
                    FormatDefaultText = AccountResource.AdgroupFormatDefaultText2;
                }
                RaisePropertyChanged("IsComprizeCampaign");
            }
        }

        string formatDefaultText;
        public string FormatDefaultText
        {
            get { return formatDefaultText; }
            set
            {
                formatDefaultText = value;
                RaisePropertyChanged("FormatDefaultText");
            }
        }
        string exampleDefaultText;
        public string ExampleDefaultText
        {
            get { return exampleDefaultText; }
            set
            {
                exampleDefaultText = value;
                RaisePropertyChanged("ExampleDefaultText");
            }
        }

        INode selectedCampaignNode;
        public INode SelectedCampaignNode
        {
            get { return selectedCampaignNode; }
            set
            {
                selectedCampaignNode = value;
                RaisePropertyChanged("SelectedCampaignNode");
            }
        }

        string stringAdGroup;
        public string StringAdGroup
        {
            get { return stringAdGroup; }
            set
            {
                stringAdGroup = value;
                RaisePropertyChanged("StringAdGroup");
            }
        }
        #endregion
        /// <summary>
        /// Walks up from AccordingNode: an AdGroup node yields its parent, a Keyword node its
        /// grandparent, and any other node type is returned as it is.
        /// </summary>
        private INode GetAccountNode()
        {
            INode accountNode = AccordingNode;

            if (AccordingNode.NodeType == NodeType.AdGroup)
            {
                accountNode = AccordingNode.Parent;
            }
            else if (AccordingNode.NodeType == NodeType.Keyword)
            {
                accountNode = AccordingNode.Parent.Parent;
            }
            return accountNode;
        }

        /// <summary>
        /// Reads SearchEngineID from the Account entity of the node GetAccountNode returns, or
        /// returns 0 when that node is null.
        /// </summary>
        private long GetSearchEngineID()
        {
            long searchEngineID = 0;
            INode node = GetAccountNode();
            if (node != null)
            {
                Account account = node.Entity as Account;
                searchEngineID = account.SearchEngineID;
            }
            return searchEngineID;
        }

        /// <summary>
        /// 设置初始数据
        /// </summary>
        private void SetNodeData()
        {
            INode accountNode = GetAccountNode();
            // Only children whose entity is a Campaign with an OperationStatus other than Deleted
            // are listed, so a deleted campaign can be neither selected nor matched by name later
            // in CampaignNameEquals.
            var campaignNodes = accountNode.Children;
            //不能操作删除的账号/活动
            CampaignNodeList = new ObservableCollection<INode>(campaignNodes.Where(o =>
            {
                if (o.Entity is Campaign)
                {
                    Campaign campaign = o.Entity as Campaign;
                    if (campaign.OperationStatus != (int)OperationStatus.Deleted)
                        return true;
                    else
                        return false;
                }
                return false;
            }).ToList());
            //默认带入的
            if (AccordingNode.NodeType == NodeType.AdGroup)
            {
                // For an AdGroup node the default is the listed campaign whose ID equals that
                // node's own ID, and for a Keyword node the one matching its parent's ID; either
                // can end up null when nothing matches. Other node types default to the first
                // listed campaign, or keep the previous selection when the list is empty.
                SelectedCampaignNode = CampaignNodeList.Where(a => a.ID == AccordingNode.ID).FirstOrDefault();
            }
            else if (AccordingNode.NodeType == NodeType.Keyword)
            {
                SelectedCampaignNode = CampaignNodeList.Where(a => a.ID == AccordingNode.Parent.ID).FirstOrDefault();
            }
            else
            {
                if (CampaignNodeList.Count > 0)
                {
                    SelectedCampaignNode = CampaignNodeList[0];
                }
            }
        }
        /// <summary>
        /// 批量操作
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<AdGroup> GetAdGroups(out List<string> errorMessage)
        {
            errorMessage = new List<string>();
            List<AdGroup> adGroupList = new List<AdGroup>();
            // Null or empty input returns an empty list with an empty error list, before any node
            // is read.
            if (this.StringAdGroup == "" || this.StringAdGroup == null)
            {
                return adGroupList;
            }
            else
            {
                string[] stringArray = StringAdGroup.Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                if (stringArray.Length == 0)
                    return adGroupList;
                else
                    adGroupList = this.StringToAssemblyList(this.IsSelectCampaign, stringArray, out errorMessage);
                return adGroupList;
            }
        }
        /// <summary>
        /// 批量操作列表对应对象
        /// </summary>
        /// <param name="isSelectCampaign"></param>
        /// <param name="stringArray"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        private List<AdGroup> StringToAssemblyList(bool isSelectCampaign, string[] stringArray, out List<string> errorMessage)
        {
            List<AdGroup> adGroupList = new List<AdGroup>();
            errorMessage = new List<string>();
            // The account node's ID becomes each new Campaign's AccountID, and the search engine
            // ID sets the ad group's SearchEngineID and picks the name length limits.
            long campaignParentID = this.GetAccountNode().ID;
            long searchEngineID = this.GetSearchEngineID();
            for (int i = 0; i < stringArray.Count(); i++)
            {
                string str = stringArray[i];
                if (!string.IsNullOrEmpty(str))
                {
                    BatchInfo batch = new BatchInfo();
                    string[] fields = batch.SplitString(str);
                    AdGroup adGroup = new AdGroup();
                    adGroup.Campaign = new Campaign();
                    adGroup.SearchEngineID = searchEngineID;
                    // Select mode needs at least one field, the ad group name, and takes the
                    // campaign from SelectedCampaignNode; if no campaign is selected, ParentID and
                    // CampaignName keep their defaults. The other mode needs at least two fields:
                    // the campaign name, then the ad group name. A line with too few fields adds
                    // an error carrying its 1-based number and is skipped.
                    if (isSelectCampaign)
                    {
                        if (fields.Length < 1)
                        {
                            errorMessage.Add(AccountResource.AddGroupNameError + (i + 1) + AccountResource.BatchInputError);
                            continue;
                        }
                        else
                        {
                            if (this.SelectedCampaignNode != null)
                            {
                                adGroup.Campaign.ParentID = this.SelectedCampaignNode.ID;
                                adGroup.Campaign.CampaignName = this.SelectedCampaignNode.Name;
                            }
                        }
                    }
                    else
                    {
                        if (fields.Length < 2)
                        {
                            errorMessage.Add(AccountResource.CampaignNameError + (i + 1) + AccountResource.BatchInputError);
                            continue;
                        }
                    }


                    this.SetBatchInfoValue(isSelectCampaign, adGroup, fields, searchEngineID, campaignParentID, errorMessage);

                    // Duplicates are dropped without an error and the first occurrence is kept. In
                    // select mode the key is the ad group name alone; otherwise it is the ad group
                    // name paired with the campaign name, so one ad group name can appear once
                    // under each campaign. Names are compared case-sensitively.
                    if (isSelectCampaign)
                    {
                        if (adGroupList.Where(o => o.AdGroupName == adGroup.AdGroupName).Count() > 0)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (adGroupList.Where(o => o.AdGroupName == adGroup.AdGroupName && o.Campaign.CampaignName == adGroup.Campaign.CampaignName).Count() > 0)
                        {
                            continue;
                        }
                    }
                    adGroupList.Add(adGroup);
                }

            }
            return adGroupList;
        }
        /// <summary>
        /// 添加默认值,兼容中英文
        /// </summary>
        /// <param name="errorMessage"></param>
        private void SetBatchInfoValue(bool isSelectCampaign, AdGroup adGroup, string[] fields, long searchEngineID, long campaignParentID, List<string> errorMessage)
        {
            // Every new ad group starts disabled, priced 0 and marked New; the optional fields
            // below override these only when present and valid.
            adGroup.IsEnabled = false;
            adGroup.DefaultPrice = 0;
            adGroup.OperationStatus = (int)OperationStatus.New;
            adGroup.Campaign.AccountID = campaignParentID;

            //搜索计划
            if (!isSelectCampaign)
            {
                //限制长度
                adGroup.Campaign.CampaignName = CampaignNameSubstring(fields[0], searchEngineID);

                // ParentID is the ID of the first listed campaign whose name equals the truncated
                // name exactly, or 0 when none matches, because FirstOrDefault over long IDs
                // yields 0.
                adGroup.Campaign.ParentID = CampaignNameEquals(adGroup.Campaign.CampaignName);
                //限制长度
                adGroup.AdGroupName = AdGroupNameSubstring(fields[1], searchEngineID);
                if (fields.Length > 2)
                {
                    // Only the exact, case-sensitive text Enabled turns the ad group on; any other
                    // value leaves it disabled.
                    switch (fields[2])
                    {
                        case "Enabled":
                            adGroup.IsEnabled = true;
                            break;
                        default:
                            break;
                    }
                }
                if (fields.Length > 3)
                {
                    double defaultPrice = 0;
                    bool result;
                    // Price text that does not parse keeps 0, and a parsed value below 0 or above
                    // 1000 is reset to 0, so 1000 is kept but 1000.5 becomes 0; parsing follows
                    // the current culture.
                    result = double.TryParse(fields[3], out defaultPrice);
                    if (result)
                    {
                        if (defaultPrice < 0.0 || defaultPrice > 1000.0)
                            defaultPrice = 0;
                        adGroup.DefaultPrice = defaultPrice;
                    }
                }

            }
            else
            {
                // Select mode reads the same values one field earlier: the name, then an optional
                // status, then an optional price.
                adGroup.AdGroupName = AdGroupNameSubstring(fields[0], searchEngineID);
                if (fields.Length > 1)
                {
                    switch (fields[1])
                    {
                        case "Enabled":
                            adGroup.IsEnabled = true;
                            break;
                        default:
                            break;
                    }
                }
                if (fields.Length > 2)
                {
                    double defaultPrice = 0;
                    bool result;
                    result = double.TryParse(fields[2], out defaultPrice);
                    if (result)
                    {
                        if (defaultPrice < 0.0 || defaultPrice > 1000.0)
                            defaultPrice = 0;
                        adGroup.DefaultPrice = defaultPrice;
                    }
                }
            }
        }

        /// <summary>
        /// 限制计划Name长度
        /// </summary>
        /// <param name="name"></param>
        /// <param name="searchEngineID"></param>
        /// <returns></returns>
        public string CampaignNameSubstring(string name, long searchEngineID)
        {
            // Baidu names are cut to their first 30 characters and Google names to 128, and for
            // any other engine the name is returned unchanged; a 40-character Baidu campaign name
            // keeps characters 0 to 29.
            if (searchEngineID == (long)SearchEngineType.Baidu)
            {
                if (name.Length > 30)
                {
                    name = name.Substring(0, 30);
                }
            }
            else if (searchEngineID == (long)SearchEngineType.Google)
            {
                if (name.Length > 128)
                {
                    name = name.Substring(0, 128);
                }
            }

            return name;
        }

        /// <summary>
        /// 限制广告组Name长度
        /// </summary>
        /// <param name="name"></param>
        /// <param name="searchEngineID"></param>
        /// <returns></returns>
        public string AdGroupNameSubstring(string name, long searchEngineID)
        {
            // Applies the same 30- and 128-character limits as CampaignNameSubstring, here to ad
            // group names.
            if (searchEngineID == (long)SearchEngineType.Baidu)
            {
                if (name.Length > 30)
                {
                    name = name.Substring(0, 30);
                }
            }
            else if (searchEngineID == (long)SearchEngineType.Google)
            {
                if (name.Length > 128)
                {
                    name = name.Substring(0, 128);
                }
            }
            return name;
        }

        /// <summary>
        /// 找出Name一致的CampaignId
        /// </summary>
        /// <param name="campaignName"></param>
        /// <returns></returns>
        public long CampaignNameEquals(string campaignName)
        {
            // Matches Name exactly within CampaignNodeList, so deleted campaigns are never found,
            // and a name with no match yields 0.
            return CampaignNodeList.Where(o => o.Name == campaignName).Select(a => a.ID).FirstOrDefault();
        }
    }
}
