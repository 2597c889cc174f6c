using System;
using System.Collections.Generic;

namespace Melrenia.BRISAVO.Client.WPF.Business
{
    /// <summary>
    /// Level of the entity a sync result is about; SychroResultInfo.EntityType holds its value.
    /// </summary>
    public enum SynEntityType
    {
        None = 0,
        Account = 1,
        Campaign = 2,
        AdGroup = 3,
        Creative = 4,
        Keyword = 5
    }

    /// <summary>
    /// One line of a sync or copy report: which entity, where it sits, and what happened to it.
    /// </summary>
    public class SychroResultInfo
    {
        /// <summary>
        /// A SynEntityType value: 0 none, 1 account, 2 campaign, 3 ad group, 4 creative, 5 keyword.
        /// </summary>
        public int EntityType { get; set; }

        /// <summary>
        /// Local id of the entity.
        /// </summary>
        public long ParentID { get; set; }

        public string AccountName { get; set; }

        public string CampaignName { get; set; }

        public string AdGroupName { get; set; }

        public string Message { get; set; }

        /// <summary>
        /// The search engine's error code, when the engine refused the change.
        /// </summary>
        public string SeErrorCode { get; set; }
    }

    /// <summary>
    /// Outcome of syncing one account: whether it ran through, the cache entry of its data and the
    /// report lines.
    /// </summary>
    public class SynAccountResult
    {
        public bool ResultOk { get; set; }

        public Guid CacheId { get; set; }

        public List<SychroResultInfo> SychroResult { get; set; }

        public int AddCampaignCount { get; set; }
    }
}
