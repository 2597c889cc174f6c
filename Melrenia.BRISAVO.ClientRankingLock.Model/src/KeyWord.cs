/*
 * Holds a keyword's ID, its price and an integer keyword state value.
 */
namespace Melrenia.BRISAVO.ClientRankingLock.Model
{
    /// <summary>
    ///KeyWord
    /// </summary>
    public class KeyWord
    {
        public float Price { get; set; }
        public long SEKeywordID { get; set; }
        public int keywordState { get; set; }
    }
}
