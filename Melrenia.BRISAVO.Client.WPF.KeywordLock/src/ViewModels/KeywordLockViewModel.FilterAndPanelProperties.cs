/*
 * Holds the bindable state of the keyword-lock screen: filter choices (account, region, campaign,
 * ad group, tag), tree nodes, left and right ranking limits, and layout sizes. Most setters store
 * the backing field and then raise a property-changed notification, so bound WPF controls refresh.
 * The left and right abort flags exclude each other, and under a ranking policy they disable one
 * side and park its rankings for later restore. AccountList rebuilds its contents from the shared
 * account list view model each time it is read. MsgBorder links the message bar's visibility to
 * both MsgHeight and DefineColumnHeight.
 */
using System.ComponentModel.Composition;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

using Microsoft.Practices.Prism;
using Melrenia.BRISAVO.Client.WPF.KeywordLock.Common;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common;
using Microsoft.Practices.Prism.Commands;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using System.Windows.Threading;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using System.ComponentModel.DataAnnotations;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.ViewModels
{
    [Export]
    public partial class KeywordLockViewModel : KeywordViewModelBase, IActiveAware
    {
        /// <summary>
        /// The setter raises the notification on every assignment, even when the value is
        /// unchanged. IsLeftAbort writes this property both when it zeroes the rankings and when it
        /// restores them.
        /// </summary>
        public int LeftLowRanking
        {
            get { return leftLowRanking; }
            set
            {
                leftLowRanking = value;
                RaisePropertyChanged("LeftLowRanking");
            }
        }
        public bool IsLeftAbort
        {
            get
            {
                return isLeftAbort;
            }
            set
            {
                // While IsRightAbort is true, any assignment here is ignored silently, including
                // one that clears the flag. Through these two setters, at most one side can be
                // aborted at a time.
                if (!IsRightAbort)
                {
                    isLeftAbort = value;
                    // Only a ranking policy lets the abort flag drive IsLeftEnabled. Without one,
                    // IsLeftEnabled keeps its current value, and that value alone picks the branch
                    // below.
                    if (IsRankingPolicy)
                    {
                        this.IsLeftEnabled = !isLeftAbort;
                    }
                    // Example with a ranking policy and rankings high 8, low 3: setting true
                    // disables the side, saves 8 and 3, and writes 0 to both. Setting false
                    // re-enables the side and writes 8 and 3 back.
                    if (this.IsLeftEnabled)
                    {
                        // These are the values captured the last time this side went through the
                        // disabled branch.
                        this.LeftHighRanking = savedLeftHighRanking;
                        this.LeftLowRanking = savedLeftLowRanking;
                    }
                    else
                    {
                        // Saving must come before zeroing, or the restore path would bring back 0.
                        // Without a ranking policy the values are saved but the live rankings are
                        // left as they are.
                        this.savedLeftHighRanking = this.LeftHighRanking;
                        this.savedLeftLowRanking = this.LeftLowRanking;
                        if (IsRankingPolicy)
                        {
                            this.LeftHighRanking = 0;
                            this.LeftLowRanking = 0;
                        }
                    }

                    // Raised only after the enabled flag and the rankings are updated, so handlers
                    // see consistent state.
                    RaisePropertyChanged("IsLeftAbort");
                }
            }
        }

        public bool IsRightAbort
        {
            get
            {
                return isRightAbort;
            }
            set
            {
                // Mirrors IsLeftAbort: ignored while the left side is aborted, and the same save,
                // zero and restore steps apply to the right rankings.
                if (!IsLeftAbort)
                {
                    isRightAbort = value;
                    if (IsRankingPolicy)
                    {
                        this.IsRightEnabled = !isRightAbort;
                    }
                    if (IsRightEnabled)
                    {
                        this.RightHighRanking = savedRightHighRanking;
                        this.RightLowRanking = savedRightLowRanking;
                    }
                    else
                    {
                        // Saved before any zeroing so that the enabled branch can restore them
                        // later.
                        this.savedRightHighRanking = this.RightHighRanking;
                        this.savedRightLowRanking = this.RightLowRanking;
                        if (IsRankingPolicy)
                        {
                            this.RightHighRanking = 0;
                            this.RightLowRanking = 0;
                        }
                    }

                    RaisePropertyChanged("IsRightAbort");
                }
            }
        }
        /// <summary>
        /// This setter does not touch the rankings. Only the abort setters save and restore them,
        /// so assigning this directly skips that bookkeeping.
        /// </summary>
        public bool IsLeftEnabled
        {
            get { return isLeftEnabled; }
            set
            {
                isLeftEnabled = value;
                RaisePropertyChanged("IsLeftEnabled");
            }
        }
        public bool IsRightEnabled
        {
            get { return isRightEnabled; }
            set
            {
                isRightEnabled = value;
                RaisePropertyChanged("IsRightEnabled");
            }
        }

        /// <summary>
        /// 广告组的锁定策略列表.
        /// </summary>
        public ObservableCollection<LockKeywordsPolicy> LockkeywordsPolicyList
        {
            get { return lockkeywordsPolicyList; }
            set
            {
                lockkeywordsPolicyList = value;
                RaisePropertyChanged("LockkeywordsPolicyList");
            }
        }

        public LockKeywordsPolicy LockkeywordsPolicy
        {
            get { return lockkeywordsPolicy; }
            set
            {
                lockkeywordsPolicy = value;
                RaisePropertyChanged("LockkeywordsPolicy");
            }
        }

        public bool IsServerState
        {
            get { return isServerState; }
            set
            {
                isServerState = value;
                RaisePropertyChanged("IsServerState");
            }
        }

        public bool IsLock
        {
            get { return isLock; }
            set
            {
                isLock = value;
                RaisePropertyChanged("IsLock");
            }
        }

        /// <summary>
        /// 搜索
        /// </summary>
        public bool IsSearch
        {
            get { return isSearch; }
            set
            {
                isSearch = value;
                RaisePropertyChanged("IsSearch");
            }
        }

        /// <summary>
        /// 树区域高度
        /// </summary>
        public GridLength Height
        {
            // A GridLength, so it can carry pixel, star or auto sizing for the row that holds the
            // tree.
            get { return height; }
            set
            {
                height = value;
                RaisePropertyChanged("Height");
            }
        }

        /// <summary>
        /// 第二行高度
        /// </summary>
        public double DefineColumnHeight
        {
            get { return defineColumnHeight; }
            set
            {
                defineColumnHeight = value;
                RaisePropertyChanged("DefineColumnHeight");
            }
        }

        public string SelectWhere
        {
            get { return selectWhere; }
            set
            {
                // Null or empty is stored unchanged. Any other value gets " and " appended so
                // further conditions can be concatenated. For example, "a=1" is stored as "a=1 and
                // ".
                if (string.IsNullOrEmpty(value))
                {
                    selectWhere = value;
                }
                else
                {
                    selectWhere = value + " and ";
                }
                RaisePropertyChanged("SelectWhere");
            }
        }

        /// <summary>
        /// Unlike the other properties, this setter raises no notification, so bindings do not see
        /// a replaced grid.
        /// </summary>
        public Melrenia.BRISAVO.Client.WPF.Common.DataGridExt DataGrid
        {
            get { return dataGrid; }
            set { this.dataGrid = value; }
        }
        public NodeType NodeType
        {
            get { return nodeType; }
            set
            {
                nodeType = value;
                RaisePropertyChanged("NodeType");
            }
        }

        /// <summary>
        /// 锁定词树的节点集合
        /// </summary>
        public ObservableCollection<NodeBase> TreeNodeCollection
        {
            get { return treeNodeCollection; }
            set
            {
                treeNodeCollection = value;
                RaisePropertyChanged("TreeNodeCollection");
            }
        }

        /// <summary>
        /// 帐户集合信息，用作锁定词树根节点集合
        /// </summary>
        public ObservableCollection<Account> AccountList
        {
            get
            {
                // Setting SelectAccount below raises PropertyChanged. If a handler reads
                // AccountList during the rebuild, this flag makes it get the collection as it
                // stands instead of starting a nested rebuild.
                if (!isRebuildingAccountList)
                {
                    isRebuildingAccountList = true;
                    // The same collection instance is cleared and refilled, so bound controls keep
                    // their binding and see the change through collection events. Every read
                    // repeats this work.
                    accountList.Clear();
                    foreach (var item in accountListViewModel.AccountList)
                    {
                        // Only accounts whose SearchEngineID equals the Baidu enum value, cast to
                        // long, are kept. All other accounts are dropped from the tree roots.
                        if (item.SearchEngineID == (long)SearchEngineType.Baidu)
                        {
                            accountList.Add(item);
                        }
                    }
                    // A synthetic "all" entry with ParentID -1 is put first. It sets nothing else,
                    // so it is never one of the copied accounts.
                    accountList.Insert(0, new Account()
                    {
                        AccountName = "全部",
                        ParentID = -1
                    });
                    // After the insert, FirstOrDefault always returns the synthetic entry, so each
                    // read of AccountList resets the selection to it.
                    SelectAccount = accountList.FirstOrDefault();
                    isRebuildingAccountList = false;
                }
                return accountList;
            }
        }

        /// <summary>
        /// 当前选择帐户
        /// </summary>
        public Account SelectAccount
        {
            get { return selectAccount; }
            set
            {
                selectAccount = value;
                RaisePropertyChanged("SelectAccount");
            }
        }

        /// <summary>
        /// 当前选择的节点
        /// </summary>
        public NodeBase CurrentNode
        {
            get { return currentNode; }
            set
            {
                currentNode = value;
                RaisePropertyChanged("CurrentNode");
            }
        }
        /// <summary>
        /// 推广区域
        /// </summary>
        public ObservableCollection<RegionSearchEngine> RegionSearchEnginesList
        {
            get { return regionSearchEnginesList; }
            set
            {
                regionSearchEnginesList = value;
                RaisePropertyChanged("RegionSearchEnginesList");
            }
        }

        /// <summary>
        /// 当前推广区域结合
        /// </summary>
        public RegionSearchEngine SelectRegionSearchEngine
        {
            get { return selectRegionSearchEngine; }
            set
            {
                selectRegionSearchEngine = value;
                RaisePropertyChanged("SelectRegionSearchEngine");
            }
        }
        /// <summary>
        /// 推广组集合
        /// </summary>
        public ObservableCollection<Campaign> CampaignList
        {
            get { return campaignList; }
            set
            {
                campaignList = value;
                RaisePropertyChanged("CampaignList");
            }
        }

        /// <summary>
        /// 当前推广组
        /// </summary>
        public Campaign SelectCampaign
        {
            get { return selectCampaign; }
            set
            {
                selectCampaign = value;
                RaisePropertyChanged("SelectCampaign");
            }
        }
        /// <summary>
        /// 广告组集合
        /// </summary>
        public ObservableCollection<AdGroup> AdGroupList
        {
            get { return adGroupList; }
            set
            {
                adGroupList = value;
                RaisePropertyChanged("AdGroupList");
            }
        }

        /// <summary>
        /// 当前广告组
        /// </summary>
        public AdGroup SelectAdGroup
        {
            get { return selectAdGroup; }
            set
            {
                selectAdGroup = value;
                RaisePropertyChanged("SelectAdGroup");
            }
        }

        /// <summary>
        /// 标签集合
        /// </summary>
        public ObservableCollection<string> TagList
        {
            get { return tagList; }
            set
            {
                tagList = value;
                RaisePropertyChanged("TagList");
            }
        }

        /// <summary>
        /// 当前选择标签
        /// </summary>
        public string SelectTag
        {
            get { return selectTag; }
            set
            {
                selectTag = value;
                RaisePropertyChanged("SelectTag");
            }
        }
        /// <summary>
        /// 标签
        /// </summary>
        public string Tag
        {
            get { return tag; }
            set
            {
                tag = value;
                RaisePropertyChanged("Tag");
            }
        }

        public string TagKeyWord
        {
            get { return tagKeyWord; }
            set
            {
                tagKeyWord = value;
                RaisePropertyChanged("TagKeyWord");
            }
        }

        /// <summary>
        /// 推广区域或者标签
        /// </summary>
        public RegionOrTag RegionOrTagObj
        {
            get { return regionOrTagObj; }
            set
            {
                regionOrTagObj = value;
                RaisePropertyChanged("RegionOrTagObj");
            }
        }

        /// <summary>
        /// 消息提示栏高度
        /// </summary>
        public int MsgHeight
        {
            get { return msgHeight; }
            set
            {
                msgHeight = value;
                RaisePropertyChanged("MsgHeight");
            }
        }

        /// <summary>
        /// 消息提示栏
        /// </summary>
        public Visibility MsgBorder
        {
            get { return msgBorder; }
            set
            {
                // DefineColumnHeight changes only on a real visibility change. For example, from
                // 200 with the bar hidden, setting Visible gives 240; setting Visible again leaves
                // 240.
                if (msgBorder != value)
                {
                    if (value == Visibility.Visible)
                    {
                        DefineColumnHeight += 40;
                    }
                    else
                    {
                        DefineColumnHeight -= 40;
                    }
                }
                msgBorder = value;
                // MsgHeight is set on every call, including repeats, to the same 40 units that are
                // added to or removed from DefineColumnHeight.
                if (value == Visibility.Visible)
                {
                    MsgHeight = 40;
                }
                else
                {
                    MsgHeight = 0;
                }
                RaisePropertyChanged("MsgBorder");
            }
        }
    }
}
