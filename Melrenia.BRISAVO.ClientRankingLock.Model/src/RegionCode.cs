/*
 * Maps a region ID to a Code and a FengChao code.
 */
namespace Melrenia.BRISAVO.ClientRankingLock.Model
{
    public class RegionCode
    {
        public int RegionID { get; set; }
        public string Code { get; set; }

        public string FengChaoCode { get; set; }
    }
}
