using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Melrenia.BRISAVO.Client.DataModels
{
    // Members the rank-lock page (KeywordLock module) keeps on the lock entities without storing
    // them: the policy choices shown in its grid and the keyword's time periods.

    /// <summary>
    /// Ranking policies of a locked keyword (RankingPolicy); -1 in the choice lists means none set.
    /// </summary>
    public enum keywordsLockPolicyType
    {
        /// <summary>
        /// 价格稳定带排名: keep the keyword within the left/right ranking ranges.
        /// </summary>
        StableBand = 0,

        /// <summary>
        /// 跟随: one place below the competitor's URL.
        /// </summary>
        Follow = 1,

        /// <summary>
        /// 压制: at or above the competitor's URL.
        /// </summary>
        Suppress = 2
    }

    /// <summary>
    /// Devices a locked keyword is ranked on (Device); -1 in the choice lists means none set.
    /// </summary>
    public enum keywordsLockDevicePolicyType
    {
        PC = 0,
        Move = 1,
        MoveAndPC = 2
    }

    /// <summary>
    /// Operation state of an entity row (submitted, failed, submitting).
    /// </summary>
    public enum OperationStatus
    {
        None,
        Success,
        Error,
        Processing,

        // The same codes as the account page names them (NodeEntityState): unchanged, added,
        // modified, deleted, and 4 for a disabled entity.
        NoChange = 0,
        New = 1,
        Modified = 2,
        Deleted = 3,
        Disabled = 4
    }

    /// <summary>
    /// One choice of a lock policy list: ID, ItemId and Value are all the stored policy number.
    /// </summary>
    [Serializable]
    public class LockCustomItem
    {
        public LockCustomItem(int value, string name)
        {
            ID = value;
            ItemId = value;
            Value = value;
            Name = name;
        }

        public int ID { get; private set; }

        public int ItemId { get; private set; }

        public int Value { get; private set; }

        public string Name { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// The choices of each lock policy, each list headed by the "none set" choice (-1).
    /// </summary>
    [Serializable]
    public class LockCustomEntity
    {
        public LockCustomEntity()
        {
            RankingPolicys = new List<LockCustomItem>
            {
                new LockCustomItem(-1, "不限"),
                new LockCustomItem((int)keywordsLockPolicyType.StableBand, "价格稳定带排名"),
                new LockCustomItem((int)keywordsLockPolicyType.Follow, "跟随"),
                new LockCustomItem((int)keywordsLockPolicyType.Suppress, "压制")
            };
            BiddingPolicys = new List<LockCustomItem>
            {
                new LockCustomItem(-1, "不限"), new LockCustomItem(0, "0"), new LockCustomItem(1, "1"), new LockCustomItem(2, "2")
            };
            PriceSetPolicys = new List<LockCustomItem>
            {
                new LockCustomItem(-1, "不限"), new LockCustomItem(0, "0"), new LockCustomItem(1, "1"), new LockCustomItem(2, "2")
            };
            PriorityPolicys = new List<LockCustomItem>
            {
                new LockCustomItem(-1, "不限"), new LockCustomItem(0, "0"), new LockCustomItem(1, "1"), new LockCustomItem(2, "2")
            };
            DevicePolicys = new List<LockCustomItem>
            {
                new LockCustomItem(-1, "不限"),
                new LockCustomItem((int)keywordsLockDevicePolicyType.PC, "PC"),
                new LockCustomItem((int)keywordsLockDevicePolicyType.Move, "移动"),
                new LockCustomItem((int)keywordsLockDevicePolicyType.MoveAndPC, "移动和PC")
            };
        }

        public List<LockCustomItem> RankingPolicys { get; private set; }

        public List<LockCustomItem> BiddingPolicys { get; private set; }

        public List<LockCustomItem> PriceSetPolicys { get; private set; }

        public List<LockCustomItem> PriorityPolicys { get; private set; }

        public List<LockCustomItem> DevicePolicys { get; private set; }
    }

    /// <summary>
    /// A page of the locked-keyword search: the rows and each campaign's regions.
    /// </summary>
    public class LockkeywordTotalInfo
    {
        public List<V_LockKeywordsInfo> listInfo { get; set; }

        public Dictionary<long, List<RegionDetail>> listRegion { get; set; }
    }

    public partial class V_LockKeywordsInfo : IDataErrorInfo
    {
        private readonly EntityErrors _errors = new EntityErrors();

        private List<LockKeywordsTimeInfo> _timeInfoList = new List<LockKeywordsTimeInfo>();

        public string this[string columnName] { get { return _errors[columnName]; } }

        public string Error { get { return _errors.Error; } }

        public LockCustomEntity LockCustomEntity { get; set; }

        public LockCustomItem RankingPolicyEntity { get; set; }

        public LockCustomItem PriceSetPolicyEntity { get; set; }

        public LockCustomItem BiddingPolicyEntity { get; set; }

        public LockCustomItem PriorityPolicy { get; set; }

        public LockCustomItem DevicePolicy { get; set; }

        public bool IsLeftEnabled { get; set; }

        public bool IsRightEnabled { get; set; }

        /// <summary>
        /// The locked keyword's id (its search-engine keyword id, the key of LockKeyWordsInfo).
        /// </summary>
        public long ID
        {
            get { return SEKeywordID; }
        }

        /// <summary>
        /// Sort key of the grid's state icon.
        /// </summary>
        public int IconList { get; set; }

        /// <summary>
        /// The keyword's quality on PC and on mobile, as the engine last reported it.
        /// </summary>
        public int Quality { get; set; }

        public int MobileQuality { get; set; }

        /// <summary>
        /// The URLs ranked just above and just below the keyword's ad, as the engine last saw them.
        /// </summary>
        public string PreviousUrl { get; set; }

        public string NextUrl { get; set; }

        /// <summary>
        /// The keyword's time periods.
        /// </summary>
        public List<LockKeywordsTimeInfo> TimeInfoList
        {
            get { return _timeInfoList; }
            set { _timeInfoList = value ?? new List<LockKeywordsTimeInfo>(); }
        }

        /// <summary>
        /// Copies the keyword's own settings to the H-prefixed copies, the settings it goes back
        /// to outside its time periods.
        /// </summary>
        public void UpdateHistory()
        {
            HbiddingPolicy = BiddingPolicy;
            HpriceSetPolicy = PriceSetPolicy;
            HleftHighRanking = LeftHighRanking;
            HleftLowRanking = LeftLowRanking;
            HrightHighRanking = RightHighRanking;
            HrightLowRanking = RightLowRanking;
            HmaxPrice = MaxPrice;
            HminPrice = MinPrice;
        }
    }

    public partial class LockKeyWordsInfo
    {
        private readonly HashSet<string> _setColumns = new HashSet<string>();

        /// <summary>
        /// True when the column was set on this instance (to any value, 0 included).
        /// </summary>
        public bool IsSet(string column)
        {
            return _setColumns.Contains(column);
        }

        protected override void OnPropertyChanged(string property)
        {
            _setColumns.Add(property);
            base.OnPropertyChanged(property);
        }
    }

    public partial class LockKeywordsTimeInfo
    {
        public LockCustomEntity LockCustomEntity { get; set; }

        public LockCustomItem PriceSetPolicyEntity { get; set; }

        public LockCustomItem BiddingPolicyEntity { get; set; }

        public bool IsLeftEnabled { get; set; }

        public bool IsRightEnabled { get; set; }

        public bool IsRankingPolicy { get; set; }

        /// <summary>
        /// A new period with the settings of info, for one keyword (shared false) or for several
        /// keywords sharing the same periods (shared true, each copy gets its own id).
        /// </summary>
        public static LockKeywordsTimeInfo CreateLockKeywordsTimeInfo(LockKeywordsTimeInfo info, bool shared)
        {
            return new LockKeywordsTimeInfo
            {
                LockKeywordsTimeInfoId = shared ? null : info.LockKeywordsTimeInfoId,
                SeKeywordId = info.SeKeywordId,
                BeginTime = info.BeginTime,
                EndTime = info.EndTime,
                WeekDays = info.WeekDays,
                BiddingPolicy = info.BiddingPolicy,
                PriceSetPolicy = info.PriceSetPolicy,
                RankingPolicy = info.RankingPolicy,
                LeftHighRanking = info.LeftHighRanking,
                LeftLowRanking = info.LeftLowRanking,
                RightHighRanking = info.RightHighRanking,
                RightLowRanking = info.RightLowRanking,
                MaxPrice = info.MaxPrice,
                MinPrice = info.MinPrice,
                islock = info.islock,
                IsLeftAbort = info.IsLeftAbort,
                IsRightAbort = info.IsRightAbort
            };
        }
    }
}
