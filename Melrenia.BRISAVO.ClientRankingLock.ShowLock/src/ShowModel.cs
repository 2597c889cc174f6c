/*
 * Holds a keyword's identifier, current price, CurrentRuank, left and right ranks and a State
 * value as plain settable properties, with no validation.
 */
namespace Melrenia.BRISAVO.ClientRankingLock.ShowLock
{
    public class ShowModel
    {
        private long keywordID;

        /// <summary>
        /// Reads and writes keywordID directly, with no checks.
        /// </summary>
        public long KeywordID
        {
            get { return keywordID; }
            set { keywordID = value; }
        }

        public double CurrentPrice
        {
            get;
            set;
        }

        public int CurrentRuank
        {
            get;
            set;
        }

        public int LeftRank
        {
            get;
            set;
        }

        public int RightRank
        {
            get;
            set;
        }

        /// <summary>
        /// Accepts any int.
        /// </summary>
        public int State
        {
            get;
            set;
        }
    }
}
