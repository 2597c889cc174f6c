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
        public int LeftLowRanking
        {
            get { return xMAjD1tNho; }
            set
            {
                xMAjD1tNho = value;
                RaisePropertyChanged("LeftLowRanking");
            }
        }
        public bool IsLeftAbort
        {
            get
            {
                return UYkjN8g7LY;
            }
            set
            {
                // A change is accepted only while the right area is not aborted, so at most one
                // side can be aborted at a time. A rejected assignment leaves every field
                // unchanged and raises no change notification.
                if (!IsRightAbort)
                {
                    UYkjN8g7LY = value;
                    // Under the ranking policy, aborting a side also disables its ranking inputs.
                    // Under any other policy the enabled flag keeps its current value, and the
                    // branch below follows that flag instead.
                    if (IsRankingPolicy)
                    {
                        this.IsLeftEnabled = !UYkjN8g7LY;
                    }
                    if (this.IsLeftEnabled)
                    {
                        // When re-enabled, the side gets back the limits saved when it was last
                        // disabled. Example: saving 3 and 5, then re-enabling, sets high to 3 and
                        // low to 5 again.
                        this.LeftHighRanking = lw;
                        this.LeftLowRanking = NMrjFaLaZP;
                    }
                    else
                    {
                        // The current limits are saved before they can be zeroed, so the restore
                        // branch above can put them back later.
                        this.lw = this.LeftHighRanking;
                        this.NMrjFaLaZP = this.LeftLowRanking;
                        // The limits are cleared only under the ranking policy. Otherwise they are
                        // saved but left visible.
                        if (IsRankingPolicy)
                        {
                            this.LeftHighRanking = 0;
                            this.LeftLowRanking = 0;
                        }
                    }

                    RaisePropertyChanged("IsLeftAbort");
                }
            }
        }

        public bool IsRightAbort
        {
            get
            {
                return xdMjCxqtAG;
            }
            set
            {
                // This mirrors IsLeftAbort. The change is ignored while the left area is aborted,
                // which keeps the two abort flags mutually exclusive.
                if (!IsLeftAbort)
                {
                    xdMjCxqtAG = value;
                    if (IsRankingPolicy)
                    {
                        this.IsRightEnabled = !xdMjCxqtAG;
                    }
                    if (IsRightEnabled)
                    {
                        this.RightHighRanking = rRSjWMsu01;
                        this.RightLowRanking = VM8js2ZkeD;
                    }
                    else
                    {
                        // The right-side limits are saved here before the zeroing below, so
                        // re-enabling can restore them.
                        this.rRSjWMsu01 = this.RightHighRanking;
                        this.VM8js2ZkeD = this.RightLowRanking;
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
        public bool IsLeftEnabled
        {
            get { return lx; }
            set
            {
                lx = value;
                RaisePropertyChanged("IsLeftEnabled");
            }
        }
        public bool IsRightEnabled
        {
            get { return k1Zj4t3Jjc; }
            set
            {
                k1Zj4t3Jjc = value;
                RaisePropertyChanged("IsRightEnabled");
            }
        }

        /// <summary>
        /// 广告组的锁定策略列表.
        /// </summary>
        public ObservableCollection<LockKeywordsPolicy> LockkeywordsPolicyList
        {
            get { return ly; }
            set
            {
                ly = value;
                RaisePropertyChanged("LockkeywordsPolicyList");
            }
        }

        public LockKeywordsPolicy LockkeywordsPolicy
        {
            get { return tojjf9IHRR; }
            set
            {
                tojjf9IHRR = value;
                RaisePropertyChanged("LockkeywordsPolicy");
            }
        }

        public bool IsServerState
        {
            get { return GkmjhY16um; }
            set
            {
                GkmjhY16um = value;
                RaisePropertyChanged("IsServerState");
            }
        }

        public bool IsLock
        {
            get { return lz; }
            set
            {
                lz = value;
                RaisePropertyChanged("IsLock");
            }
        }

        /// <summary>
        /// 搜索
        /// </summary>
        public bool IsSearch
        {
            get { return pDajb87Wud; }
            set
            {
                pDajb87Wud = value;
                RaisePropertyChanged("IsSearch");
            }
        }

        /// <summary>
        /// 树区域高度
        /// </summary>
        public GridLength Height
        {
            get { return m9vjt4jNRC; }
            set
            {
                m9vjt4jNRC = value;
                RaisePropertyChanged("Height");
            }
        }

        /// <summary>
        /// 第二行高度
        /// </summary>
        public double DefineColumnHeight
        {
            get { return ORBjPv1d8L; }
            set
            {
                ORBjPv1d8L = value;
                RaisePropertyChanged("DefineColumnHeight");
            }
        }

        public string SelectWhere
        {
            get { return rv0jqn2LiM; }
            set
            {
                // A non-empty condition is stored with a trailing " and " so another clause can be
                // appended to it directly. Example: "a = 1" is stored as "a = 1 and ". Assigning
                // the getter's result back would append a second " and ".
                if (string.IsNullOrEmpty(value))
                {
                    rv0jqn2LiM = value;
                }
                else
                {
                    rv0jqn2LiM = value + " and ";
                }
                RaisePropertyChanged("SelectWhere");
            }
        }

        /// <summary>
        /// This property raises no change notification, so bindings do not see a reassigned grid.
        /// </summary>
        public Melrenia.BRISAVO.Client.WPF.Common.DataGridExt DataGrid
        {
            get { return cGV5wLxq9O; }
            set { this.cGV5wLxq9O = value; }
        }
        public NodeType NodeType
        {
            get { return hWsjmZ98mS; }
            set
            {
                hWsjmZ98mS = value;
                RaisePropertyChanged("NodeType");
            }
        }

        /// <summary>
        /// 锁定词树的节点集合
        /// </summary>
        public ObservableCollection<NodeBase> TreeNodeCollection
        {
            get { return DYbjU8G72w; }
            set
            {
                DYbjU8G72w = value;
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
                // The flag guards against re-entry. Setting SelectAccount raises a notification,
                // and a binding may read this property again while the list is being rebuilt.
                if (!fCWjJwZyOZ)
                {
                    fCWjJwZyOZ = true;
                    // The list is rebuilt from the shared account list on every read. Only
                    // accounts with SearchEngineID 1 are kept.
                    GJ9jcUNl54.Clear();
                    foreach (var item in accountListViewModel.AccountList)
                    {
                        if (item.SearchEngineID == 1)
                        {
                            GJ9jcUNl54.Add(item);
                        }
                    }
                    // A synthetic "all" entry is always placed first. It has ParentID -1, so
                    // consumers can tell it apart from real accounts.
                    GJ9jcUNl54.Insert(0, new Account()
                    {
                        AccountName = "全部",
                        ParentID = -1
                    });
                    // Every read resets the selection to the synthetic "all" entry, discarding any
                    // earlier choice.
                    SelectAccount = GJ9jcUNl54.FirstOrDefault();
                    fCWjJwZyOZ = false;
                }
                return GJ9jcUNl54;
            }
        }

        /// <summary>
        /// 当前选择帐户
        /// </summary>
        public Account SelectAccount
        {
            get { return FEOjHMOtHR; }
            set
            {
                FEOjHMOtHR = value;
                RaisePropertyChanged("SelectAccount");
            }
        }

        /// <summary>
        /// 当前选择的节点
        /// </summary>
        public NodeBase CurrentNode
        {
            get { return I5wjEnRefn; }
            set
            {
                I5wjEnRefn = value;
                RaisePropertyChanged("CurrentNode");
            }
        }
        /// <summary>
        /// 推广区域
        /// </summary>
        public ObservableCollection<RegionSearchEngine> RegionSearchEnginesList
        {
            get { return EPcjY2B5fD; }
            set
            {
                EPcjY2B5fD = value;
                RaisePropertyChanged("RegionSearchEnginesList");
            }
        }

        /// <summary>
        /// 当前推广区域结合
        /// </summary>
        public RegionSearchEngine SelectRegionSearchEngine
        {
            get { return eSCjoaqB2Z; }
            set
            {
                eSCjoaqB2Z = value;
                RaisePropertyChanged("SelectRegionSearchEngine");
            }
        }
        /// <summary>
        /// 推广组集合
        /// </summary>
        public ObservableCollection<Campaign> CampaignList
        {
            get { return cyAjG6dQn7; }
            set
            {
                cyAjG6dQn7 = value;
                RaisePropertyChanged("CampaignList");
            }
        }

        /// <summary>
        /// 当前推广组
        /// </summary>
        public Campaign SelectCampaign
        {
            get { return vtAjdy9NPZ; }
            set
            {
                vtAjdy9NPZ = value;
                RaisePropertyChanged("SelectCampaign");
            }
        }
        /// <summary>
        /// 广告组集合
        /// </summary>
        public ObservableCollection<AdGroup> AdGroupList
        {
            get { return gXGjwZCY6O; }
            set
            {
                gXGjwZCY6O = value;
                RaisePropertyChanged("AdGroupList");
            }
        }

        /// <summary>
        /// 当前广告组
        /// </summary>
        public AdGroup SelectAdGroup
        {
            get { return MO7j1l2sfP; }
            set
            {
                MO7j1l2sfP = value;
                RaisePropertyChanged("SelectAdGroup");
            }
        }

        /// <summary>
        /// 标签集合
        /// </summary>
        public ObservableCollection<string> TagList
        {
            get { return ma; }
            set
            {
                ma = value;
                RaisePropertyChanged("TagList");
            }
        }

        /// <summary>
        /// 当前选择标签
        /// </summary>
        public string SelectTag
        {
            get { return htZjZ6aoYQ; }
            set
            {
                htZjZ6aoYQ = value;
                RaisePropertyChanged("SelectTag");
            }
        }
        /// <summary>
        /// 标签
        /// </summary>
        public string Tag
        {
            get { return qWEj9XFeFr; }
            set
            {
                qWEj9XFeFr = value;
                RaisePropertyChanged("Tag");
            }
        }

        public string TagKeyWord
        {
            get { return mb; }
            set
            {
                mb = value;
                RaisePropertyChanged("TagKeyWord");
            }
        }

        /// <summary>
        /// 推广区域或者标签
        /// </summary>
        public RegionOrTag RegionOrTagObj
        {
            get { return awOjaNkpxG; }
            set
            {
                awOjaNkpxG = value;
                RaisePropertyChanged("RegionOrTagObj");
            }
        }

        /// <summary>
        /// 消息提示栏高度
        /// </summary>
        public int MsgHeight
        {
            get { return dx2j0xwtrh; }
            set
            {
                dx2j0xwtrh = value;
                RaisePropertyChanged("MsgHeight");
            }
        }

        /// <summary>
        /// 消息提示栏
        /// </summary>
        public Visibility MsgBorder
        {
            get { return RejjiAs5GK; }
            set
            {
                // The grid row height changes only when the visibility actually changes, so
                // repeatedly setting the same value does not grow or shrink it. Example: a height
                // of 200 becomes 240 when the bar is shown and returns to 200 when it is hidden.
                if (RejjiAs5GK != value)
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
                RejjiAs5GK = value;
                // MsgHeight is kept at 40 while the bar is visible and 0 otherwise, matching the
                // 40 added to or removed from DefineColumnHeight above.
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
