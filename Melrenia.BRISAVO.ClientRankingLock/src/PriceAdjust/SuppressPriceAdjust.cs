/*
 * Adjusts a keyword's bid to overtake one competitor's position, built on QuickPriceAdjust.
 * HandleRankInfo reads the target rank through TryGetTargetRank. When that rank is 0, or when a
 * low-quality keyword has a LowInterval of 3 or less, it marks the keyword Finished, sends a lock
 * log over the named pipe, sets flag to 4 and stops. Otherwise it picks one exact position, writes
 * it into the left or right ranking range and hands off to the base HandleRankInfo.
 */
using SEM.Sniffer;
using Melrenia.BRISAVO.ClientRankingLock.Business;
using Melrenia.BRISAVO.ClientRankingLock.Model;
using Melrenia.BRISAVO.ClientRankingLock.Model.DbModel.Enum;
using Melrenia.BRISAVO.AsyncPipes;
using System.Windows.Forms;
using Melrenia.BRISAVO.AsyncPipes.Message;
using Melrenia.BRISAVO.ClientRankingLock.Helper;

namespace Melrenia.BRISAVO.ClientRankingLock.PriceAdjust
{
    /// <summary>
    /// 压制对手
    /// </summary>
    public class SuppressPriceAdjust : QuickPriceAdjust
    {
        /// <summary>
        /// Turns off group URLs and sets a suppress-specific success message; the sniffer, data
        /// business and pipe client go to the base class.
        /// </summary>
        public SuppressPriceAdjust(SEM.Sniffer.IKeywordRankSniffer sniffer, Business.IRankAutoDataBusiness rankAutoDataBll, AsyncPipes.NamedPipeStreamClient PipeMsgSender)
            : base(sniffer, rankAutoDataBll, PipeMsgSender)
        {
            SuccessMsg = "压制对手成功。";
            CanUseGroupUrl = false;
        }

        /// <summary>
        /// Left empty, so no start message is sent for this adjustment.
        /// </summary>
        public override void SendStartMessage(LockKeyWordCheckResoult snifKeyword)
        {
        }

        public override void HandleRankInfo(SEM.Sniffer.IKeywordRankSniffer Sniffer, SEM.Sniffer.SnifKeywordResponseState responseState, SnifKeyword keyword)
        {
            //获取目标排名
            int targetRank = TryGetTargetRank(Sniffer, ref responseState, keyword);
            if (targetRank == 0)
            {
                keyword.PriceAdjustState.LockState = LockState.Finished;
                keyword.PriceAdjustState.Msg = "对手不在首页，无法压制。";

                // A CurrentRank larger than the number of ranks in the response is logged as 0;
                // the log also carries both rank counts and the original price.
                NotifyMsg nMsg = new NotifyMsg(PipeMsgSender.PipeName, NotifyMsgHelper.GetLockLog(
                                                                                                        (keyword as SnifKeyword).ConvertToLockKeywordLog
                                                                                                        (keyword.CurrentRank > responseState.Ranks.Count ? 0 : keyword.CurrentRank)
                                                                                                         , keyword.LeftRankNum, keyword.RightRankNum, (float)(keyword.OriginalPrice.Value)));

                PipeMsgSender.SendMessage(nMsg.GetByteData());

                keyword.flag = 4;

                return;
            }

            //根据qualityDgreeOrgin字段进行判断 当质量度数值为1 11 12 13时，表示质量度不足够 3星
            bool greaterThanThree = true;
            // Quality codes 1, 11, 12 and 13 count as below three stars; any other value passes.
            if (keyword.Quality == 1 || keyword.Quality == 11 || keyword.Quality == 12 || keyword.Quality == 13)
            {
                greaterThanThree = false;
            }
            // Refuses only when quality is low and LowInterval is 3 or less but not 0; a
            // LowInterval of 0 skips this check.
            if (!greaterThanThree && keyword.LowInterval.Value <= 3 && keyword.LowInterval != 0)
            {
                keyword.PriceAdjustState.Msg = "您的质量度为1星无法压制排名在1~3名的对手";
                keyword.PriceAdjustState.LockState = LockState.Finished;
                NotifyMsg nMsg = new NotifyMsg(PipeMsgSender.PipeName, NotifyMsgHelper.GetLockLog(
                                                                                                        (keyword as SnifKeyword).ConvertToLockKeywordLog
                                                                                                        (keyword.CurrentRank > responseState.Ranks.Count ? 0 : keyword.CurrentRank)
                                                                                                         , keyword.LeftRankNum, keyword.RightRankNum, (float)(keyword.OriginalPrice.Value)));

                PipeMsgSender.SendMessage(nMsg.GetByteData());
                keyword.flag = 4;

                return;
            }


            int lockRank = 0;


            // An unranked keyword (CurrentRank 0) counts as one past the last listed rank: with 8
            // ranks in the response it counts as 9.
            int curLockRanking = keyword.CurrentRank == 0 ? responseState.Ranks.Count + 1 : keyword.CurrentRank;
            //判断目标排名比当前排名大1，则加价时让其排名<=当前排名
            if (targetRank > curLockRanking && targetRank - curLockRanking > 1)
            {
                // Target more than one place behind: with current rank 5 and target 8, lock at 7,
                // just ahead of the target.
                lockRank = targetRank - 1;
            }
            else if (targetRank - curLockRanking == 1)
            {
                // Target directly behind (current 5, target 6): stay at 5, which already sits
                // ahead of it.
                lockRank = curLockRanking;
            }
            else
            {
                // Target at or above the current position (current 5, target 3): lock onto
                // position 3 itself.
                lockRank = targetRank;
            }

            // Positions above LeftRankNum map to the right side. With LeftRankNum 4 and lockRank 6 this
            // gives right position 2 and clears the left side. High and low are set equal so one
            // exact position is locked.
            if (lockRank > keyword.LeftRankNum)
            {
                keyword.RightHighRanking = lockRank - keyword.LeftRankNum;
                keyword.RightLowRanking = lockRank - keyword.LeftRankNum;
                keyword.LeftHighRanking = 0;
                keyword.LeftLowRanking = 0;
            }
            else
            {
                keyword.LeftHighRanking = lockRank;
                keyword.LeftLowRanking = lockRank;
                keyword.RightHighRanking = 0;
                keyword.RightLowRanking = 0;
            }
            // The base class runs the price adjustment against the exact range just set.
            base.HandleRankInfo(Sniffer, responseState, keyword);
        }


        /// <summary>
        /// 是否可以加均价
        /// </summary>
        /// <returns></returns>
        public override bool CanGoAveragePrice()
        {
            // Always false, so suppression never bids toward the average price.
            return false;
        }

        /// <summary>
        /// Empty; the target comes from TryGetTargetRank inside HandleRankInfo instead.
        /// </summary>
        public override void SetTargetRank(SnifKeywordResponseState responseState, SnifKeyword keyword)
        {

        }
    }
}
