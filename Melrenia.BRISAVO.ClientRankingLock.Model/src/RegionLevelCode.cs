/*
 * Stores a region ID together with its Parent and level values.
 */
namespace Melrenia.BRISAVO.ClientRankingLock.Model
{
    public class RegionLevelCode
    {
        public int RegionID { get; set; }

        public int Parent { get; set; }
        public int level { get; set; }
    }
}
