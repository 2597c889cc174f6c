/*
 * Builds a new LockKeywordsTimeInfo from a V_LockKeywordsInfo row. It copies the keyword ID and
 * the H-prefixed values for the left and right ranking bounds, the bidding and price-set policies,
 * the price limits and the lock flag.
 */
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Common
{
    public class LockKeyWordHistory
    {
        public static LockKeywordsTimeInfo GetLockKeyWordHistory(V_LockKeywordsInfo entity)
        {
            LockKeywordsTimeInfo lockKeywordsTimeInfo = new LockKeywordsTimeInfo();
            lockKeywordsTimeInfo.SeKeywordId = entity.SEKeywordID;
            lockKeywordsTimeInfo.LeftHighRanking = entity.HleftHighRanking;
            lockKeywordsTimeInfo.LeftLowRanking = entity.HleftLowRanking;
            lockKeywordsTimeInfo.RightHighRanking = entity.HrightHighRanking;
            lockKeywordsTimeInfo.RightLowRanking = entity.HrightLowRanking;
            lockKeywordsTimeInfo.BiddingPolicy = entity.HbiddingPolicy;
            lockKeywordsTimeInfo.PriceSetPolicy = entity.HpriceSetPolicy;
            lockKeywordsTimeInfo.MaxPrice = entity.HmaxPrice;
            // Unlike MaxPrice, MinPrice is read through .Value. If HminPrice is a nullable holding
            // no value, this line throws instead of copying a null.
            lockKeywordsTimeInfo.MinPrice = entity.HminPrice.Value;
            lockKeywordsTimeInfo.islock = entity.HisLock;
            return lockKeywordsTimeInfo;
        }
    }
}
