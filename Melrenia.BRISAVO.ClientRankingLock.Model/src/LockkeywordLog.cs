/*
 * Records one logged price adjustment for a keyword. It stores the current and target ranking, the
 * current, new, original and maximum prices, and the price fluctuation. It also holds two quality
 * values, a state code, info text, the previous and next URLs, and the update time.
 */
using System;
namespace Melrenia.BRISAVO.ClientRankingLock.Model
{
    public class LockkeywordLog
    {
        public long KeyWordID { get; set; }

        public int CurrentRanking { get; set; }

        public int TargetRanking { get; set; }

        public float PriceFluctuations { get; set; }

        public DateTime UpdateTime { get; set; }

        public float CurrentPrice { get; set; }


        public float NewPrice { get; set; }
        /// <summary>
        /// MaxPrice is a double, while the other price fields are float.
        /// </summary>
        public double MaxPrice { get; set; }

        public float OriginalPrice { get; set; }

        public int PCQuality { get; set; }

        public int MQuality { get; set; }

        public int State { get; set; }

        public string Info { get; set; }
        public string PreviousUrl { get; set; }

        public string NextUrl { get; set; }
    }
}
