/*
 * Holds the outcome of a keyword lock check: a success flag, error details, the keyword, its
 * state, price, two quality scores and two flags.
 */
using System;
using Melrenia.BRISAVO.ClientRankingLock.Model;

namespace Melrenia.BRISAVO.ClientRankingLock
{

    public partial class LockKeyWordsHelper
    {
    }

    public class LockKeyWordCheckResoult
    {
        /// <summary>
        /// Defaults report no Baidu error and the same region; IsOk stays false until set.
        /// </summary>
        public LockKeyWordCheckResoult()
        {
            IfBaiduError = false;
            IfSameRegion = true;
        }

        public bool IsOk { get; set; }
        public String ErrorCode { get; set; }
        public String ErrorMessage { get; set; }
        public SnifKeyword SnifKeyword { get; set; }
        public int KeywordState { get; set; }
        public Double CurrentPrice { get; set; }
        public int PCQuality { get; set; }
        public int MQuality { get; set; }
        public bool IfBaiduError { get; set; }
        public bool IfSameRegion { get; set; }

    }
}
