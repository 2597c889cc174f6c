using System.Collections.Generic;

namespace Melrenia.BRISAVO.Client.DataModels
{
    // Members the client keeps on the entities without storing them.

    public partial class Campaign
    {
        /// <summary>
        /// Selection state in campaign lists.
        /// </summary>
        public bool IsChecked { get; set; }

        /// <summary>
        /// Name of the campaign's account, filled by the account tree.
        /// </summary>
        public string AccountName { get; set; }
    }

    public partial class AdGroup
    {
        /// <summary>
        /// Name of the ad group's campaign, filled by the account tree.
        /// </summary>
        public string CampaignName { get; set; }
    }

    public partial class Folder
    {
        /// <summary>
        /// Number of monitored keywords in the folder.
        /// </summary>
        public int FolderKeywordsCount { get; set; }

        /// <summary>
        /// Number of the folder's monitored keywords that still exist in the account.
        /// </summary>
        public int ExistsFolderKeywordsCount { get; set; }
    }

    public partial class RegionDetail
    {
        /// <summary>
        /// Sub-regions, when the regions are shown as a tree.
        /// </summary>
        public List<RegionDetail> Children { get; set; }

        /// <summary>
        /// Check state in region trees; null when only some children are selected.
        /// </summary>
        public bool? IsSelected { get; set; }

        /// <summary>
        /// The region above this one, when the regions are shown as a tree.
        /// </summary>
        public RegionDetail Parent { get; set; }
    }

    public partial class Creative
    {
        /// <summary>
        /// Ticked in creative lists.
        /// </summary>
        public bool IsSelected { get; set; }
    }

    public partial class Keyword
    {
        /// <summary>
        /// Ticked in keyword lists.
        /// </summary>
        public bool IfCheck { get; set; }
    }

    public partial class MonitorKeywordInfo
    {
        /// <summary>
        /// Name of the monitored keyword, filled from the keyword it names.
        /// </summary>
        public string KeywordName { get; set; }
    }

    public partial class RegionSearchEngine
    {
        /// <summary>
        /// The search engine's name of the region, filled from the region it names.
        /// </summary>
        public string SERegionName { get; set; }
    }
}
