/*
 * Builds a LockkeywordLog record from a SnifKeyword's current bidding state. The keyword ID, max
 * price, target ranking and neighbouring URLs come from the keyword itself, while the prices, lock
 * state and message come from its PriceAdjustState.
 */
using System;

namespace Melrenia.BRISAVO.ClientRankingLock.Model
{
    /// <summary>
    /// sif关键词扩展
    /// </summary>
    public static class SnifStateExtend
    {
        /// <summary>
        /// 将关键词转成LockKeywordLog
        /// </summary>
        /// <param name="souce">关键词</param>
        /// <param name="currentRank">当前排名</param>
        public static LockkeywordLog ConvertToLockKeywordLog(this SnifKeyword souce, int currentRank)
        {
            // PriceFluctuations is NewPrice minus CurrentPrice, so a current price of 2.0 and a
            // new price of 2.5 log 0.5. UpdateTime is the local time when the conversion runs. A
            // null souce or PriceAdjustState throws NullReferenceException.
            return new LockkeywordLog()
            {
                CurrentPrice = souce.PriceAdjustState.CurrentPrice,
                CurrentRanking = currentRank,
                KeyWordID = souce.SEKeywordID,
                MaxPrice = souce.Maxprise,
                NewPrice = souce.PriceAdjustState.NewPrice,
                PriceFluctuations = souce.PriceAdjustState.NewPrice - souce.PriceAdjustState.CurrentPrice,
                TargetRanking = souce.TargetRanking,
                UpdateTime = DateTime.Now,
                State = (int)souce.PriceAdjustState.LockState,
                Info = souce.PriceAdjustState.Msg,
                PreviousUrl=souce.PreviousUrl,
                NextUrl=souce.NextUrl
            };
        }
    }

}
