/*
 * Holds five settable values with no checks or logic: three integers and two long identifiers, all
 * zero on a new instance.
 */
namespace Melrenia.BRISAVO.ClientRankingLock.ViewRank
{
  public  class ViewRankMode
    {
        int leftruank;

        public int Leftruank
        {
            get { return leftruank; }
            set { leftruank = value; }
        }
        int rightruank;

        public int Rightruank
        {
            get { return rightruank; }
            set { rightruank = value; }
        }
        int currentRank;

        public int CurrentRank
        {
            get { return currentRank; }
            set { currentRank = value; }
        }
        long keywordID;

        public long KeywordID
        {
            get { return keywordID; }
            set { keywordID = value; }
        }

        /// <summary>
        /// Unlike the other properties, RegionID is auto-implemented and has no named backing
        /// field.
        /// </summary>
        public long RegionID { get; set; }
    }
}
