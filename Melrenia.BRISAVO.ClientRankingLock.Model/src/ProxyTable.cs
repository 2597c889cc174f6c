/*
 * Pairs a proxy array name with a region's ID and name.
 */
namespace Melrenia.BRISAVO.ClientRankingLock.Model
{
    public class ProxyTable
    {
        public string ProxyArrayName { get; set; }
        public long RegionID { get; set; }
        public string RegionName { get; set; }
    }
}
