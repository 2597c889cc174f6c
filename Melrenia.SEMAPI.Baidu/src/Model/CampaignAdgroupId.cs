/*
 * Pairs one campaign id, which may be null, with the ids of its ad groups.
 */
namespace Melrenia.SEMAPI.Baidu.Model
{
    public class CampaignAdgroupId
    {
        public long? campaignId { get; set; }
        public long[] adgroupIds { get; set; }
    }

}
