/*
 * Sets a keyword's target rank to one place behind a competitor, building on QuickPriceAdjust.
 * HandleRankInfo finds the competitor's rank and either stops, warns, or rewrites the keyword's
 * left and right rank ranges before passing it to the base handler. Average pricing and group URLs
 * are turned off.
 */
using SEM.Sniffer;
using Melrenia.BRISAVO.ClientRankingLock.Model;
using Melrenia.BRISAVO.ClientRankingLock.Business;
using Melrenia.BRISAVO.AsyncPipes;
using Melrenia.BRISAVO.ClientRankingLock.Helper;
using Melrenia.BRISAVO.AsyncPipes.Message;

namespace Melrenia.BRISAVO.ClientRankingLock.PriceAdjust
{
    public class FollowPriceAdjust : QuickPriceAdjust
    {
        public FollowPriceAdjust(IKeywordRankSniffer sniffer, IRankAutoDataBusiness rankAutoDataBll, NamedPipeStreamClient PipeMsgSender)
            : base(sniffer, rankAutoDataBll, PipeMsgSender)
        {
            SuccessMsg = "跟随对手成功。";
            CanUseGroupUrl = false;
        }

        public override bool CanGoAveragePrice()
        {
            return false;
        }

        /// <summary>
        /// The empty body means this adjuster sends no start message.
        /// </summary>
        public override void SendStartMessage(LockKeyWordCheckResoult snifKeyword)
        {
        }

        public override void HandleRankInfo(IKeywordRankSniffer Sniffer, SnifKeywordResponseState responseState, SnifKeyword keyword)
        {

            // responseState is passed by ref, so TryGetTargetRank may replace it before the code
            // below uses it.
            int targetRank = TryGetTargetRank(Sniffer, ref responseState, keyword);

            if (targetRank == 0)
            {
                //对手不在首页
                keyword.PriceAdjustState.LockState = LockState.Stoped;
                keyword.PriceAdjustState.Msg = "对手不在首页，无法跟随。";
                
                // The logged current rank is 0 when it lies beyond the ranks in the response.
                PipeMsgSender.SendMessage(new NotifyMsg(PipeMsgSender.PipeName, NotifyMsgHelper.GetLockLog(keyword.ConvertToLockKeywordLog(
                keyword.CurrentRank > responseState.Ranks.Count ? 0 : keyword.CurrentRank), keyword.LeftRankNum, keyword.RightRankNum,
                (float)keyword.OriginalPrice.Value)).GetByteData());

                // Each early exit sets flag to 4 and returns without calling the base handler.
                keyword.flag = 4;
                return;
            }

            //质量度为1,左侧不能跟随
            if(keyword.Quality==1||keyword.Quality==11||keyword.Quality==12||keyword.Quality==13)
            {
                // Qualities 1, 11, 12 and 13 are treated alike here. If no right-side range is
                // set, this ends with a notice rather than a stop.
                if (keyword.RightHighRanking == 0 && keyword.RightLowRanking == 0)
                {
                    keyword.PriceAdjustState.Msg = "您的质量度为1星无法跟随排名在左侧的对手";

                    keyword.PriceAdjustState.LockState = LockState.Notice;

                    PipeMsgSender.SendMessage(new NotifyMsg(PipeMsgSender.PipeName, NotifyMsgHelper.GetLockLog(keyword.ConvertToLockKeywordLog(
                        keyword.CurrentRank > responseState.Ranks.Count ? 0 : keyword.CurrentRank), keyword.LeftRankNum, keyword.RightRankNum,
                        (float)keyword.OriginalPrice.Value)).GetByteData());

                    keyword.flag = 4;
                    return;
                }
            }

            //重新设置高区排位
            if (targetRank > keyword.LeftRankNum)
            {
                // Ranks above LeftRankNum are on the right side. With 3 left and 5 right slots, a
                // competitor at rank 8 has no slot behind it.
                if (targetRank == keyword.LeftRankNum + keyword.RightRankNum)
                {
                    keyword.PriceAdjustState.LockState = LockState.Stoped;
                    keyword.PriceAdjustState.Msg = "对手在右侧最后一名，无法跟随。";
                    
                    PipeMsgSender.SendMessage(new NotifyMsg(PipeMsgSender.PipeName, NotifyMsgHelper.GetLockLog(keyword.ConvertToLockKeywordLog(
                        keyword.CurrentRank > responseState.Ranks.Count ? 0 : keyword.CurrentRank), keyword.LeftRankNum, keyword.RightRankNum,
                        (float)keyword.OriginalPrice.Value)).GetByteData());

                    keyword.flag = 4;
                    return;
                }

                // The right slot behind the competitor: with 3 left slots and target rank 5 (right
                // slot 2), both ends become 3.
                keyword.RightHighRanking = targetRank - keyword.LeftRankNum + 1;
                keyword.RightLowRanking = targetRank - keyword.LeftRankNum + 1;

                keyword.LeftHighRanking = 0;
                keyword.LeftLowRanking = 0;
            }
            else if (targetRank == keyword.LeftRankNum)
            {
                // A competitor in the last left slot is followed from right slot 1.
                keyword.LeftHighRanking = 0;
                keyword.LeftLowRanking = 0;

                keyword.RightHighRanking = 1;
                keyword.RightLowRanking = 1;
            }
            else
            {
                // Otherwise the target is the left slot just behind the competitor; for example,
                // target 2 gives left rank 3.
                keyword.LeftHighRanking = targetRank + 1;
                keyword.LeftLowRanking = targetRank + 1;

                keyword.RightHighRanking = 0;
                keyword.RightLowRanking = 0;
            }
            

            base.HandleRankInfo(Sniffer, responseState, keyword);
        }

    }
}
