/*
 * Holds one keyword's time window from StartTime to EndTime. It also carries left and right high
 * and low ranking values, a maximum and a minimum price, two integer policy codes and a lock flag.
 */
using System;
namespace Melrenia.BRISAVO.ClientRankingLock.Model
{
    public class LockKeywordsTimeInfo
    {
        public long SeKeywordId { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }

        public int LeftHighRanking { get; set; }

        public int LeftLowRanking { get; set; }
        public int RightHighRanking { get; set; }

        public int RightLowRanking { get; set; }

        public int BiddingPolicy { get; set; }


        public int PriceSetPolicy { get; set; }

        public float MaxPrice { get; set; }

        public float MinPrice { get; set; }

        public bool IsLock { get; set; }
    }
}
