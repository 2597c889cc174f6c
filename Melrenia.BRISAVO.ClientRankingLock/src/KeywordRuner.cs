/*
 * Runs one round of keyword bid adjustment over an in-memory keyword list shared by several
 * threads. Keywords are picked under a lock, checked against time-lock entries and validated with
 * a login cookie, then sniffed for rankings and passed to one of several price-adjust strategies.
 * Start either runs a local single-threaded loop or starts cloud worker threads plus one API
 * thread, polls until they report done, then raises OnCompleted. Pipe messages can add, delete,
 * update or reprioritise keywords while a round runs, and progress and errors go back over the
 * outgoing pipe. The flag, Status and RunningState fields of each keyword carry the state shared
 * between these parts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Melrenia.BRISAVO.AsyncPipes;
using Melrenia.BRISAVO.ClientRankingLock.Business;
using Melrenia.BRISAVO.ClientRankingLock.Common;
using Melrenia.BRISAVO.ClientRankingLock.Common.Log;
using Melrenia.BRISAVO.ClientRankingLock.Core;
using Melrenia.BRISAVO.ClientRankingLock.Factory;
using Melrenia.BRISAVO.ClientRankingLock.Helper;
using Melrenia.BRISAVO.ClientRankingLock.Model;
using Melrenia.BRISAVO.ClientRankingLock.PriceAdjust;
using Melrenia.BRISAVO.FengChaoCapturer;
using Melrenia.BRISAVO.Sniffer;
using SEM.Sniffer;

namespace Melrenia.BRISAVO.ClientRankingLock
{
    using Melrenia.BRISAVO.Client.WPF.SysInfo;
    using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
    using System.Diagnostics;
    using System.ServiceModel;
    using Message = Melrenia.BRISAVO.AsyncPipes.Message;

    /// <summary>
    /// Holds one adjustment round: the keyword list, the named-pipe client and server passed in by
    /// the caller, and the worker logic that Start runs. Pipe commands, Start's own loop and the
    /// worker threads all read and write the same SnifKeyword objects. A keyword counts as
    /// unfinished while its Status is 0 and its flag is 0 or 1.
    /// </summary>
    internal class KeywordRuner
    {
        /// <summary>
        /// Guards the keyword list during picks, additions, priority and skip changes, the
        /// completion check and the quota bulk flagging. The validation handlers also take it
        /// around Bll.InsertKeyWordLogs, so concurrent workers write log rows one at a time.
        /// </summary>
        object lockObj = new object();
        object lockObj2 = new object();

        /// <summary>
        /// Outgoing pipe. Every notification is a NotifyMsg or ActionMsg built with this client's
        /// PipeName and sent as the bytes from GetByteData.
        /// </summary>
        NamedPipeStreamClient pipeMsgSender;
        /// <summary>
        /// Incoming pipe. The constructor hooks its MessageReceived event, so pipe commands can
        /// change the keyword list at any time, including while Start is running.
        /// </summary>
        NamedPipeStreamServer pipeMsgReceiver;
        /// <summary>
        /// Backing field for Services; it stays null until the first read of that property.
        /// </summary>
        private BRISAVOClient _services;

        /// <summary>
        /// Static, so one value is shared by every KeywordRuner instance; the API worker adds one
        /// to it per batch it sends to its sniffer.
        /// </summary>
        private static int apiCount;
        /// <summary>
        /// Static counterpart for the cloud workers, added to once per cloud batch.
        /// </summary>
        private static int cloudCount;

        /// <summary>
        /// 单次最大验证组数
        /// </summary>
        public int MaxValidateGroupCount { get; set; }

        /// <summary>
        /// The constructor and Start both replace this with a new List ordered by AccountID,
        /// CampaignID, AdgroupID and KeywordID, so the caller's list object is not the one that
        /// changes. AddKeyword relies on it being a growable list, which ToList provides.
        /// </summary>
        public IList<SnifKeyword> AllKeyWords { get; set; }

        /// <summary>
        /// 配额不足的AccountID列表
        /// </summary>
        private List<long> seAccountIdsQuota = new List<long>();

        /// <summary>
        /// True when this round runs the cloud workers, which pick keywords without the API quota
        /// check.
        /// </summary>
        private bool cloudEnabled;


        /// <summary>
        /// Data layer used for keyword fetches by ID, the current time-lock lookup, last-run
        /// keyword IDs and log inserts; it is set once in the constructor.
        /// </summary>
        public IRankAutoDataBusiness Bll { get; private set; }

        /// <summary>
        /// Returns a cached service client and replaces it when its inner channel is Faulted,
        /// Closed or Closing, because a WCF channel in those states cannot carry further calls. A
        /// channel in any other state is reused as it is.
        /// </summary>
        public BRISAVOClient Services
        {
            get
            {
                // The first read creates the client from a new references object.
                if (_services == null)
                    _services = new Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOReferences().BRISAVOService;
                if (_services.InnerChannel.State == CommunicationState.Faulted ||
                    _services.InnerChannel.State == CommunicationState.Closed ||
                    _services.InnerChannel.State == CommunicationState.Closing)
                {

                    _services = new Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOReferences().BRISAVOService;
                }
                return _services;
            }
        }

        /// <summary>
        /// Set to 30 by the constructor and passed to every picker call in
        /// GetNextSnifKeywordController; nothing here changes it afterwards.
        /// </summary>
        public int PriceAdjustSleepTime { get; private set; }

        /// <summary>
        /// Requires a non-null keywords list, since OrderBy throws on null. The lock-count report
        /// is started last, after AllKeyWords holds the sorted keywords it counts.
        /// </summary>
        public KeywordRuner(IList<SnifKeyword> keywords, IRankAutoDataBusiness bll, NamedPipeStreamClient pipeMsgSender, NamedPipeStreamServer pipeMsgReceiver)
        {
            PriceAdjustSleepTime = 30;
            this.pipeMsgSender = pipeMsgSender;
            this.pipeMsgReceiver = pipeMsgReceiver;
            // Hooks the command handler, so add, delete, update and priority messages apply to
            // this instance from now on.
            this.pipeMsgReceiver.MessageReceived += pipeMsgReceiver_MessageReceived;
            // Sorted copy. Start applies the same ordering again, which also places keywords that
            // AddKeyword appended in the meantime.
            this.AllKeyWords = keywords.OrderBy(o => o.AccountID).ThenBy(o => o.CampaignID).ThenBy(o => o.AdgroupID).ThenBy(o => o.KeywordID).ToList();
            Bll = bll;
            LogCreator.Debug("实例化IESEMT");
            var services = new Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOReferences().BRISAVOService;
            // Returns at once; the per-account counts are sent on a pool thread.
            SendLockCountAsyn();
        }

        /// <summary>
        /// Runs SendLockCount without blocking the caller by queuing the delegate through
        /// BeginInvoke. The callback calls EndInvoke to finish the call and logs anything it
        /// rethrows, while the outer catch logs a failure raised while queuing.
        /// </summary>
        private void SendLockCountAsyn()
        {
            LogCreator.Debug("开始统计数目");
            Action act = SendLockCount;
            try
            {
                // This callback runs on a pool thread once SendLockCount has finished.
                act.BeginInvoke((r) =>
                {
                    try
                    {
                        act.EndInvoke(r);
                    }
                    catch (Exception ex)
                    {
                        LogCreator.Error("数目统计出错！" + ex.Message);
                    }
                }, null);
            }
            catch (Exception ex)
            {
                LogCreator.Error("数目统计出错！" + ex.Message);
            }
        }

        /// <summary>
        /// For each distinct SEAccountID, counts the keywords in AllKeyWords with that ID and sends
        /// the pair to InsertAccountLockCount. Example: accounts 7, 7 and 9 give the calls (7, 2)
        /// and (9, 1). Keywords with flag -1 or 4 are still counted. One try wraps the whole loop,
        /// so a failed service call stops the remaining accounts and is only logged.
        /// </summary>
        private void SendLockCount()
        {
            try
            {
                var accounts = (from o in this.AllKeyWords select o.SEAccountID).Distinct().ToList();
                foreach (var id in accounts)
                {
                    var count = AllKeyWords.Where(o => o.SEAccountID == id).Count();
                    LogCreator.Debug(id + ":" + count);
                    // The call goes through Services, so a client whose channel faulted on an
                    // earlier call is replaced first.
                    Services.InsertAccountLockCount(id, count);
                }
            }
            catch (Exception ex)
            {
                LogCreator.Error("数目统计出错！" + ex.Message);
            }
        }

        /// <summary>
        /// Turns the raw pipe message into an action message and dispatches on its ActionType. Each
        /// branch acts only when Parameters has the expected array type; any other payload, and any
        /// action type not listed, is ignored without a log entry. The handler runs on whatever
        /// thread the receiver raises the event on, so its effects interleave with Start's loop and
        /// the worker threads.
        /// </summary>
        void pipeMsgReceiver_MessageReceived(object sender, MessageEventArgs args)
        {
            var message = MessageFactory.ActionMsgCreate(args.Message);
            switch (message.ActionType)
            {
                // New keyword IDs: the rows are fetched from Bll and appended, then the account
                // counts are sent again.
                case Message.ActionTypes.AddKeywords:
                    if (message != null && message.Parameters is long[])
                    {
                        var keywords = (long[])message.Parameters;
                        AddKeyword(keywords);
                        LogCreator.Debug("收到增加关键词消息，个数" + keywords.Count());
                    }
                    break;
                // Deletion only marks the keywords; they stay in the list.
                case Message.ActionTypes.DeleteKeywords:
                    if (message != null && message.Parameters is long[])
                    {
                        var keywords = (long[])message.Parameters;
                        DeleteKeyword(keywords);
                        LogCreator.Debug("收到删除关键词消息，个数" + keywords.Count());
                    }
                    break;
                // This message carries full lock settings for each keyword rather than bare IDs.
                case Message.ActionTypes.UpdateKeywords:
                    if (message != null && message.Parameters is Message.LockInfo[])
                    {
                        var keywords = (Message.LockInfo[])message.Parameters;
                        UpdataKeyword(keywords);
                        LogCreator.Debug("收到更新关键词消息，个数" + keywords.Count());
                    }
                    break;
                // Raises the priority and returns the keywords to flag 0.
                case Message.ActionTypes.HighRunKeyword:
                    if (message != null && message.Parameters is long[])
                    {
                        var keywords = (long[])message.Parameters;
                        SetKeywordHighRun(keywords);
                        LogCreator.Debug("收到高优先级运行关键词消息，个数" + keywords.Count());
                    }
                    break;
                // Sets the keywords to flag -1 for the rest of this round.
                case Message.ActionTypes.NotRunKeyword:
                    if (message != null && message.Parameters is long[])
                    {
                        var keywords = (long[])message.Parameters;
                        SetKeywordNextRun(keywords);
                        LogCreator.Debug("收到本次关键词不跑消息，个数" + keywords.Count());
                    }
                    break;
                // Settings are read from Program.Settings at each use, so values reloaded into it
                // apply from the next read onward.
                case Message.ActionTypes.UpdateSetting:
                    Program.LoadSetting();
                    break;
                // Looks up current rankings for the given keywords and reports them back over the
                // pipe.
                case Message.ActionTypes.ViewKeywordRuan:
                    if (message != null && message.Parameters is long[])
                    {
                        var keywords = (long[])message.Parameters;
                        ViewKeywordRuan(keywords);
                        LogCreator.Debug("收到本次关键词批量查询消息，个数" + keywords.Count());
                    }
                    break;
                // Re-reads lock settings from Bll for keywords that are already in the list.
                case Message.ActionTypes.Update:
                    if (message != null && message.Parameters is long[])
                    {
                        var keywords = (long[])message.Parameters;
                        UpdateKeywordInfo(keywords);
                        LogCreator.Debug("收到删除时间段锁关键词，个数" + keywords.Count());
                    }
                    break;
            }
        }

        /// <summary>
        /// Sets RunningState to 1 and sends a validating notice before the check, so the other end
        /// sees progress even when the check is slow. Validation goes through
        /// LockKeyWordsHelper.CheckLockKeyWordsByCapturer with the given cookie. The single-result
        /// handler then logs a failure or reports a region mismatch, and the result is returned
        /// unchanged for the caller to branch on.
        /// </summary>
        public LockKeyWordCheckResoult CheckKeyword(SnifKeyword word, FengChaoLoginCookie cookie)
        {
            // 验证关键词前设置为验证中状态
            word.RunningState = 1;
            var pipemsg = new Message.LockLog() { State = Message.NotifyState.验证中, KeyWordID = word.SEKeywordID, UpdateTime = DateTime.Now, Info = "开始验证关键词" };
            // Sent before validation starts, so the keyword shows as being validated while the
            // check runs.
            pipeMsgSender.SendMessage(new Message.NotifyMsg(pipeMsgSender.PipeName, pipemsg).GetByteData());
            var resoult = LockKeyWordsHelper.CheckLockKeyWordsByCapturer(cookie, word);
            HanldvalidateKeywordsResoult(resoult);
            return resoult;
        }

        /// <summary>
        /// Logging for a list of results: each failed entry gets a LockkeywordLog written through
        /// Bll and sent over the pipe, plus an error log line; successful entries are passed over.
        /// Ranking, new price and change fields are zeroed. An exception on any entry ends the loop
        /// for the remaining entries and is only logged.
        /// </summary>
        private void HanldvalidateKeywordsResoult(List<LockKeyWordCheckResoult> resoult)
        {
            LogCreator.Debug("验证结果记录日志");
            try
            {
                foreach (var logResoult in resoult)
                {
                    if (!logResoult.IsOk)
                    {
                        // State is 17 when the result reports IfBaiduError and 2 otherwise;
                        // OriginalPrice falls back to 0 when the keyword has none.
                        var log = new LockkeywordLog()
                        {
                            CurrentPrice = (float)logResoult.CurrentPrice,
                            OriginalPrice = logResoult.SnifKeyword.OriginalPrice.HasValue ? logResoult.SnifKeyword.OriginalPrice.Value : 0,
                            CurrentRanking = 0,
                            KeyWordID = logResoult.SnifKeyword.SEKeywordID,
                            MaxPrice = (double)logResoult.SnifKeyword.Maxprise,
                            NewPrice = 0,
                            PriceFluctuations = 0f,
                            TargetRanking = logResoult.SnifKeyword.TargetRanking,
                            UpdateTime = DateTime.Now,
                            State = logResoult.IfBaiduError ? 17 : 2, // 验证错误
                            Info = logResoult.ErrorMessage,
                            PCQuality = logResoult.PCQuality,
                            MQuality = logResoult.MQuality
                        };
                        // 给文件中记录一份（在锁有效的情况下）
                        lock (lockObj)
                        {
                            // Worker threads can fail their checks at the same time, so the insert
                            // is taken under lockObj to keep Bll writes one at a time.
                            Bll.InsertKeyWordLogs(log);
                        }
                        // The pipe copy is sent outside the lock, after the row has been written.
                        pipeMsgSender.SendMessage(new Message.NotifyMsg(pipeMsgSender.PipeName, NotifyMsgHelper.GetLockLog(log)).GetByteData());
                        // Format arguments: {0} is the error code, {1} the message, {2} the
                        // keyword name and {3} the SEKeywordID.
                        LogCreator.Error(string.Format("[{2}关键词检查错误]错误代码：{0},错误消息{1},关键词ID：{3}", logResoult.ErrorCode, logResoult.ErrorMessage, logResoult.SnifKeyword.KeywordName, logResoult.SnifKeyword.SEKeywordID));
                    }
                }
            }
            catch (Exception ex)
            {
                LogCreator.Error(ex);
            }
        }

        /// <summary>
        /// Single-result form, used by CheckKeyword, GetKeywords and local mode. A failed result is
        /// logged exactly as in the list form. A passed result whose IfSameRegion is false produces
        /// only a pipe notice with state 18 and the keyword ID; it is not written through Bll and
        /// does not change the keyword. Any exception is logged and swallowed, so callers always
        /// carry on.
        /// </summary>
        private void HanldvalidateKeywordsResoult(LockKeyWordCheckResoult resoult)
        {
            LogCreator.Debug("验证结果记录日志");
            try
            {
                if (!resoult.IsOk)
                {
                    var log = new LockkeywordLog()
                    {
                        CurrentPrice = (float)resoult.CurrentPrice,
                        OriginalPrice = resoult.SnifKeyword.OriginalPrice.HasValue ? resoult.SnifKeyword.OriginalPrice.Value : 0,
                        PCQuality = resoult.PCQuality,
                        MQuality = resoult.MQuality,
                        CurrentRanking = 0,
                        KeyWordID = resoult.SnifKeyword.SEKeywordID,
                        MaxPrice = (double)resoult.SnifKeyword.Maxprise,
                        NewPrice = 0,
                        PriceFluctuations = 0f,
                        TargetRanking = resoult.SnifKeyword.TargetRanking,
                        UpdateTime = DateTime.Now,
                        State = resoult.IfBaiduError ? 17 : 2, // 验证错误
                        Info = resoult.ErrorMessage
                    };
                    // 给文件中记录一份（在锁有效的情况下）
                    lock (lockObj)
                    {
                        Bll.InsertKeyWordLogs(log);
                    }
                    pipeMsgSender.SendMessage(new Message.NotifyMsg(pipeMsgSender.PipeName, NotifyMsgHelper.GetLockLog(log)).GetByteData());
                    LogCreator.Error(string.Format("[{2}关键词检查错误]错误代码：{0},错误消息{1},关键词ID：{3}", resoult.ErrorCode, resoult.ErrorMessage, resoult.SnifKeyword.KeywordName, resoult.SnifKeyword.SEKeywordID));
                }
                else
                {
                    // Only successful checks reach this test, so a failure never produces the
                    // state 18 notice.
                    if (!resoult.IfSameRegion)
                    {
                        var log = new LockkeywordLog()
                        {
                            KeyWordID = resoult.SnifKeyword.SEKeywordID,
                            State = 18,
                        };

                        pipeMsgSender.SendMessage(new Message.NotifyMsg(pipeMsgSender.PipeName, NotifyMsgHelper.GetLockLog(log)).GetByteData());
                    }
                }
            }
            catch (Exception ex)
            {
                LogCreator.Error(ex);
            }
        }

        /// <summary>
        /// Collects up to MaxValidateGroupCount keywords through GetNextSnifKeyword. A null pick
        /// does not end the loop, so exactly MaxValidateGroupCount picks are attempted; with the
        /// default of 0 the list is empty. On an exception, the keywords gathered so far are
        /// returned.
        /// </summary>
        private List<SnifKeyword> GetValidateKeywordsGroup()
        {
            List<SnifKeyword> result = new List<SnifKeyword>();
            try
            {
                for (int i = 0; i < MaxValidateGroupCount; i++)
                {
                    // This instance is discarded, because the out parameter always overwrites it.
                    SnifKeyword keyword = new SnifKeyword();
                    GetNextSnifKeyword(out keyword);
                    if (keyword != null)
                    {
                        result.Add(keyword);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                LogCreator.Error(ex.ToString());
                return result;
            }
        }

        /// <summary>
        /// Fetches the rows before taking lockObj, so the lock is not held during the data call,
        /// then appends them under the lock. Nothing checks for IDs already in the list, so such an
        /// ID is appended a second time. New keywords stay at the end until Start sorts the list
        /// again, and the account counts are sent again in the background.
        /// </summary>
        private void AddKeyword(long[] keywords)
        {
            var list = Bll.GetSnifKeywordsByKeywordID(keywords);
            lock (lockObj)
            {
                foreach (var word in list)
                {
                    AllKeyWords.Add(word);
                }
            }
            SendLockCountAsyn();
        }

        /// <summary>
        /// Sets flag -1 instead of removing the keyword, so the SnifKeyword objects already handed
        /// out keep their place in the list. Flag -1 is outside the 0 and 1 values that
        /// CheckAllComplete counts, so a deleted keyword no longer keeps the round open. Only the
        /// first match for each ID is marked, and unknown IDs are ignored.
        /// </summary>
        private void DeleteKeyword(long[] keywords)
        {
            for (int i = 0; i < (keywords.Length); i++)
            {
                // A linear search per ID, so the cost grows with the number of IDs times the list
                // size.
                var word = AllKeyWords.Where(u => u.SEKeywordID == keywords[i]).FirstOrDefault();
                if (word != null)
                {
                    word.flag = -1;
                }
            }
        }

        /// <summary>
        /// Copies the new lock settings onto the first keyword matching each SEKeywordID; unknown
        /// IDs are ignored. AdjustStatus is reset to Normal, so a keyword that was in minor, half
        /// or restore adjustment goes back to the general branches of the dispatch. For a
        /// NORMAL_KEYWORD with flag 1 and a RankingPolicy other than 1 or 2, the next run then uses
        /// the quick adjuster.
        /// </summary>
        private void UpdataKeyword(Message.LockInfo[] keywords)
        {
            for (int i = 0; i < (keywords.Length); i++)
            {
                var word = AllKeyWords.Where(u => u.SEKeywordID == keywords[i].SEKeywordID).FirstOrDefault();
                if (word != null)
                {
                    word.TargetRanking = (int)keywords[i].TargetRanking;
                    word.LowInterval = (float)keywords[i].LowInterval;
                    word.Maxprise = (float)keywords[i].MaxPrice;
                    // Minprise is replaced only when it is already nonzero. With Minprise 0, an
                    // incoming 1.5 is ignored and it stays 0; with Minprise 0.8, it becomes 1.5.
                    if (word.Minprise != 0)
                    { word.Minprise = (float)keywords[i].MinPrice; }
                    word.RegionalID = (int)keywords[i].RegionID;

                    word.LeftHighRanking = keywords[i].LeftHighRanking;
                    word.LeftLowRanking = keywords[i].LeftLowRanking;
                    word.RightHighRanking = keywords[i].RightHighRanking;
                    word.RightLowRanking = keywords[i].RightLowRanking;
                    word.BiddingPolicy = keywords[i].BiddingPolicy;
                    word.PriceSetPolicy = keywords[i].PriceSetPolicy;
                    word.RankingPolicy = keywords[i].RankingPolicy;
                    word.Url = keywords[i].URL;
                    word.KeywordPriority = keywords[i].Priority;
                    word.Device = keywords[i].Device;
                    word.Baiduhui = keywords[i].Baiduhui;
                    word.AdjustStatus = PriceAdjustStatus.Normal;
                    // Traces the values just assigned, in three log lines.
                    LogCreator.Debug(
                        string.Format(
                        "修改关键词--   [TargetRanking]：{0}       [LowInterval]：{1}       [Maxprise]：{2}              [RegionalID]：{3}",
                        word.TargetRanking,
                        word.LowInterval,
                        word.Maxprise,
                        word.RegionalID));
                    LogCreator.Debug(
                         string.Format(
                         "修改关键词--   [LeftHighRanking]：{0}     [LeftLowRanking]：{1}    [RightHighRanking]：{2}      [RightLowRanking]：{3}",
                         word.LeftHighRanking,
                         word.LeftLowRanking,
                         word.RightHighRanking,
                         word.RightLowRanking));
                    LogCreator.Debug(
                        string.Format(
                        "修改关键词--   [BiddingPolicy]：{0}       [PriceSetPolicy]：{1}    [RankingPolicy]：{2}         [Url]：{3}",
                        word.BiddingPolicy,
                        word.PriceSetPolicy,
                        word.RankingPolicy,
                        word.Url));
                }
            }
        }

        /// <summary>
        /// Under lockObj, gives each matching keyword priority 100, clears RunTime, sets flag 0 and
        /// resets PriceAdjustState.Index to 0 when a state exists. Flag 0 puts the keyword back
        /// among those CheckAllComplete counts, even when its flag was 4 or -1 earlier in the
        /// round. A null or empty array changes nothing.
        /// </summary>
        private void SetKeywordHighRun(long[] keywords)
        {
            lock (lockObj)
            {
                if (keywords != null && keywords.Length > 0)
                {
                    // The query is enumerated inside the lock, so AddKeyword, which takes the same
                    // lock, cannot append while it is walked.
                    var tmpList = AllKeyWords.Where(u => keywords.Contains(u.SEKeywordID));
                    foreach (var word in tmpList)
                    {
                        word.Priority = 100;
                        word.RunTime = null;
                        word.flag = 0;
                        if (word.PriceAdjustState != null)
                        {
                            word.PriceAdjustState.Index = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Under lockObj, sets flag -1 on every matching keyword, with the same effect on the
        /// completion check as a deletion. Unlike DeleteKeyword, duplicates of an ID are all
        /// marked.
        /// </summary>
        private void SetKeywordNextRun(long[] keywords)
        {
            lock (lockObj)
            {
                var tmpList = AllKeyWords.Where(u => keywords.Contains(u.SEKeywordID));
                foreach (var word in tmpList)
                {
                    word.flag = -1;
                }
            }
        }


        /// <summary>
        /// Picks the next keyword under lockObj. The GroupControl setting selects the picker: "2"
        /// picks by account, "3" by campaign and "4" by group, while "1", any other value or a
        /// missing key use the default. seAccountIds is passed through, so the API path can leave
        /// out accounts that are over quota. A null pick ends the search and comes back as null.
        /// </summary>
        private void GetNextSnifKeyword(out SnifKeyword keyword, List<long> seAccountIds = null)
        {
            lock (lockObj)
            {
                LockKeywordsTimeInfo keywordlocktime = null;
                do
                {
                    if (Program.Settings.Contains("GroupControl"))
                    {
                        switch (Program.Settings["GroupControl"].ToString())
                        {
                            case "1":
                                keyword = Melrenia.BRISAVO.ClientRankingLock.Core.GetNextSnifKeywordController.GetNextSnifKeywordByDefault(AllKeyWords, PriceAdjustSleepTime, seAccountIds);
                                break;
                            case "2":
                                keyword = Melrenia.BRISAVO.ClientRankingLock.Core.GetNextSnifKeywordController.GetNextSnifKeywordByAccount(AllKeyWords, PriceAdjustSleepTime, seAccountIds);
                                break;
                            case "3":
                                keyword = Melrenia.BRISAVO.ClientRankingLock.Core.GetNextSnifKeywordController.GetNextSnifKeywordByCompaign(AllKeyWords, PriceAdjustSleepTime, seAccountIds);
                                break;
                            case "4":
                                keyword = Melrenia.BRISAVO.ClientRankingLock.Core.GetNextSnifKeywordController.GetNextSnifKeywordByGroup(AllKeyWords, PriceAdjustSleepTime, seAccountIds);
                                break;
                            default:
                                keyword = Melrenia.BRISAVO.ClientRankingLock.Core.GetNextSnifKeywordController.GetNextSnifKeywordByDefault(AllKeyWords, PriceAdjustSleepTime, seAccountIds);
                                break;
                        }
                    }
                    else
                    {
                        keyword = Melrenia.BRISAVO.ClientRankingLock.Core.GetNextSnifKeywordController.GetNextSnifKeywordByDefault(AllKeyWords, PriceAdjustSleepTime, seAccountIds);
                    }

                    if (keyword != null)
                    {
                        // The pick is checked against the time-lock entry for now. No entry
                        // accepts the keyword as it is, a locked entry accepts it, and an unlocked
                        // entry sets flag 4 and picks again. Example: picking A, whose entry is
                        // unlocked, then B, which has no entry, returns B with its own settings
                        // and leaves A at flag 4.
                        keywordlocktime = Bll.GetLockKeyword(DateTime.Now, keyword.SEKeywordID);
                        if (keywordlocktime != null)
                        {
                            if (keywordlocktime.IsLock)
                            {
                                break;
                            }
                            else
                            {
                                keyword.flag = 4;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                while (true);
                //获取当前时间锁和排名策略
                if (keyword != null && keywordlocktime != null)
                {
                    // Both values are non-null here only when the loop stopped on a locked entry,
                    // because an unlocked entry always leads to another pick that reassigns
                    // keywordlocktime. The left-side limits are kept as they are in the right-only
                    // lock mode.
                    if (keyword.LockRunkingMode != LockRunkingMode.RightRankingLock)
                    {
                        keyword.LeftHighRanking = keywordlocktime.LeftHighRanking;
                        keyword.LeftLowRanking = keywordlocktime.LeftLowRanking;
                    }
                    keyword.RightHighRanking = keywordlocktime.RightHighRanking;
                    keyword.RightLowRanking = keywordlocktime.RightLowRanking;

                    keyword.BiddingPolicy = keywordlocktime.BiddingPolicy;
                    keyword.PriceSetPolicy = keywordlocktime.PriceSetPolicy;
                    // The entry's price limits replace any values set earlier, including those
                    // from pipe updates.
                    keyword.Minprise = keywordlocktime.MinPrice;
                    keyword.Maxprise = keywordlocktime.MaxPrice;

                    // This is always true here, because only a locked entry reaches this block.
                    keyword.IsLock = keywordlocktime.IsLock;
                    // RankingPolicy 0 keeps the follow and suppress branches (policies 1 and 2) of
                    // the dispatch from being chosen for this keyword.
                    keyword.RankingPolicy = 0;
                }
                LogCreator.Debug("获取下一个词");
                LogCreator.Debug(string.Format("检查Keyword是否为空 ：{0}", keyword == null));
            }
        }

        /// <summary>
        /// Uses the same picker selection as GetNextSnifKeyword, but each picker also receives a
        /// region, a device and an account, which GetKeywords takes from the batch's seed keyword.
        /// There is no time-lock lookup and no copying of entry limits here, so keywords added to a
        /// batch this way keep their own settings.
        /// </summary>
        private void GetNextSnifKeywordByRegionAndDrive(out SnifKeyword keyword, long regionID, int drive, long seaccountid)
        {
            lock (lockObj)
            {
                if (Program.Settings.Contains("GroupControl"))
                {
                    switch (Program.Settings["GroupControl"].ToString())
                    {
                        case "1":
                            keyword = Melrenia.BRISAVO.ClientRankingLock.Core.GetNextSnifKeywordController.GetNextSnifKeywordByDefaultByRegionAndDrive(AllKeyWords, PriceAdjustSleepTime, regionID, drive, seaccountid);
                            break;
                        case "2":
                            keyword = Melrenia.BRISAVO.ClientRankingLock.Core.GetNextSnifKeywordController.GetNextSnifKeywordByAccountByRegionAndDrive(AllKeyWords, PriceAdjustSleepTime, regionID, drive, seaccountid);
                            break;
                        case "3":
                            keyword = Melrenia.BRISAVO.ClientRankingLock.Core.GetNextSnifKeywordController.GetNextSnifKeywordByCompaignByRegionAndDrive(AllKeyWords, PriceAdjustSleepTime, regionID, drive, seaccountid);
                            break;
                        case "4":
                            keyword = Melrenia.BRISAVO.ClientRankingLock.Core.GetNextSnifKeywordController.GetNextSnifKeywordByGroupByRegionAndDrive(AllKeyWords, PriceAdjustSleepTime, regionID, drive, seaccountid);
                            break;
                        default:
                            keyword = Melrenia.BRISAVO.ClientRankingLock.Core.GetNextSnifKeywordController.GetNextSnifKeywordByDefaultByRegionAndDrive(AllKeyWords, PriceAdjustSleepTime, regionID, drive, seaccountid);
                            break;
                    }
                }
                else
                {
                    keyword = Melrenia.BRISAVO.ClientRankingLock.Core.GetNextSnifKeywordController.GetNextSnifKeywordByDefaultByRegionAndDrive(AllKeyWords, PriceAdjustSleepTime, regionID, drive, seaccountid);
                }
                LogCreator.Debug("获取下一个词");
                LogCreator.Debug(string.Format("检查Keyword是否为空 ：{0}", keyword == null));
            }
        }

        /// <summary>
        /// Raised at the end of Start, both on the normal path and after a caught exception.
        /// </summary>
        public event EventHandler OnCompleted;

        /// <summary>
        /// Under lockObj, reports the round as done when no keyword has Status 0 together with flag
        /// 0 or 1. Example: flags 4 and -1 plus a flag 0 keyword whose Status is 1 give true,
        /// because Status 1 takes a keyword out of the count whatever its flag. The debug line
        /// counts flags 0 and 1 without the Status filter, so it can show pending keywords while
        /// the result is true.
        /// </summary>
        private bool CheckAllComplete()
        {
            bool res = false;
            lock (lockObj)
            {
                LogCreator.Debug(string.Format("检查剩余关键词数量 Normal:{0}; Running:{1}", AllKeyWords.Where(u => u.flag == 0).Count(), AllKeyWords.Where(u => u.flag == 1).Count()));
                res = AllKeyWords.Where(u => u.Status == 0).Where(u => (u.flag == 1 || u.flag == 0)).Count() == 0;
            }
            return res;
        }

        /// <summary>
        /// For each ID, finds the keyword, takes a free cookie for its account, runs the sniffer
        /// and validates the keyword, then sends its rank and the numbers of left-side and
        /// right-side slots. A missing keyword or a failed check stops the whole loop with break,
        /// so later IDs are not queried, while an exception only skips the current ID. Example:
        /// ranks Top, Top, Bottom and Right give left 3 and right 1.
        /// </summary>
        private void ViewKeywordRuan(long[] keywords)
        {
            // One sniffer instance serves all IDs; only its LoginCookies changes from keyword to
            // keyword.
            AbsFengChaoKeywordRankSniffer sniffer = FengChaoKeywordRankSnifferFactory.Create();
            for (var i = 0; i < keywords.Length; i++)
            {
                var keywordsid = keywords[i];
                try
                {
                    var word = AllKeyWords.Where(u => u.SEKeywordID == keywordsid).FirstOrDefault();
                    if (word == null)
                    {
                        break;
                    }
                    sniffer.LoginCookies = CoolkieController.GetFreeCoolkie(word.AccountName, word.Password, word.SEAccountID);
                    var validatekeyword = sniffer.SnifKeyword(word);
                    var resoult = LockKeyWordsHelper.CheckLockKeyWordsByCapturer(sniffer.LoginCookies, word);
                    if (!resoult.IsOk)
                    {
                        // The cookie is given back before leaving; on the success path it is
                        // released after the notice has been sent.
                        CoolkieController.ReleseCoolkie(sniffer.LoginCookies);
                        break;
                    }
                    int leftnum = validatekeyword.Ranks.Where(u => u.RankType == RankType.Top || u.RankType == RankType.Bottom).Count();
                    int rightnum = validatekeyword.Ranks.Where(u => u.RankType == RankType.Right).Count();
                    int rank = LockKeyWordsHelper.GetRank(validatekeyword, word);
                    var pipemsg = new Message.LockLog() { KeyWordID = word.SEKeywordID, CurrentRanking = rank, LeftRankNum = leftnum, RightRankNum = rightnum };
                    // The notice carries only the rank figures, with no state set.
                    pipeMsgSender.SendMessage(new Message.NotifyMsg(pipeMsgSender.PipeName, pipemsg).GetByteData());
                    CoolkieController.ReleseCoolkie(sniffer.LoginCookies);

                }
                catch (Exception ex)
                {
                    LogCreator.Error(new Exception("批量查询关键词排名异常", ex));
                }
            }
        }


        /// <summary>
        /// Reloads the rows for the given IDs from Bll and copies their target ranking, left and
        /// right limits, policies, maximum price and IsLock onto the matching in-memory keywords.
        /// Each fetched keyword must already be in AllKeyWords: otherwise FirstOrDefault gives null
        /// and the first assignment throws out of the pipe handler. Unlike UpdataKeyword, it leaves
        /// Minprise and AdjustStatus as they are.
        /// </summary>
        private void UpdateKeywordInfo(long[] keywords)
        {
            var list = Bll.GetSnifKeywordsByKeywordID(keywords);
            foreach (var word in list)
            {
                var keyword = AllKeyWords.Where(j => j.SEKeywordID == word.SEKeywordID).FirstOrDefault();
                keyword.TargetRanking = word.TargetRanking;
                keyword.LeftHighRanking = word.LeftHighRanking;
                keyword.LeftLowRanking = word.LeftLowRanking;
                keyword.RightHighRanking = word.RightHighRanking;
                keyword.RightLowRanking = word.RightLowRanking;
                keyword.BiddingPolicy = word.BiddingPolicy;
                keyword.PriceSetPolicy = word.PriceSetPolicy;
                keyword.Maxprise = word.Maxprise;
                keyword.IsLock = word.IsLock;
            }
        }

        /// <summary>
        /// Builds one batch for a worker. The batch is a seed keyword that passes the filter, the
        /// quota check and validation, plus keywords with the seed's region, device and account,
        /// validated with the seed's cookie, up to five results. The cookie stays taken and is
        /// returned through the out parameter for the caller to release. An empty list means
        /// nothing could be picked, and comes with a fresh empty cookie and seAccountId 0.
        /// </summary>
        private List<LockKeyWordCheckResoult> GetKeywords(out FengChaoLoginCookie cookie, out long seAccountId, bool isCloud = false)
        {
            seAccountId = 0;
            List<LockKeyWordCheckResoult> resoult = new List<LockKeyWordCheckResoult>();
        // Label of the outer search loop. An excluded same-region keyword is skipped inside the
        // inner loop, so the batch keeps one account and one cookie.
        NextSeed:
            while (true)
            {
                // The out parameter overwrites this instance, so the flag set on it has no effect
                // on the pick.
                SnifKeyword validatekeyword = new SnifKeyword();

                validatekeyword.flag = 0;
                // The API path passes the quota list so the picker can leave out accounts already
                // found over quota; the cloud path passes none.
                if (!isCloud)
                    GetNextSnifKeyword(out validatekeyword, seAccountIdsQuota);
                else
                    GetNextSnifKeyword(out validatekeyword);

                if (validatekeyword == null)
                {
                    // A fresh empty cookie is returned, so the caller's finally always has a
                    // non-null cookie to release.
                    cookie = new FengChaoLoginCookie();
                    break;
                }
                else if (KeywordFilterHelper.IfInKeywordFilter(validatekeyword, Program.Settings))
                {
                    this.pipeMsgSender.SendMessage(new Message.NotifyMsg(pipeMsgSender.PipeName,
                                new Message.LockLog()
                                {
                                    State = Message.NotifyState.排除,
                                    KeyWordID = validatekeyword.SEKeywordID,
                                    UpdateTime = DateTime.Now,
                                    Flag = 2,
                                    Info = "此关键词在锁定排除列表中，本次不进行调价",
                                }).GetByteData());
                    validatekeyword.flag = 4;
                    continue;
                }

                // Out-of-quota accounts are remembered for the rest of this round, so later API
                // picks stop offering their keywords.
                if (!isCloud && !TokenRecorder.CanUserApi(validatekeyword.SEAccountID))
                {
                    seAccountIdsQuota.Add(validatekeyword.SEAccountID);
                    if (cloudEnabled)
                    {
                        // Flag 0 puts the keyword back in the pending pool; the cloud workers,
                        // which do not check API quota, pick it up.
                        validatekeyword.flag = 0;
                    }
                    else
                    {
                        // No cloud worker runs, so the account's keywords cannot be picked again
                        // this round; flag 4 lets the completion check pass.
                        lock (lockObj)
                        {
                            validatekeyword.flag = 4;
                            foreach (var w in AllKeyWords.Where(u => u.SEAccountID == validatekeyword.SEAccountID && u.flag == 0))
                            {
                                w.flag = 4;
                            }
                        }
                    }
                    continue;
                }

                // The cookie is taken only after the filter and quota checks, so skipped keywords
                // never hold one.
                cookie = CoolkieController.GetFreeCoolkie(validatekeyword.AccountName, validatekeyword.Password, validatekeyword.SEAccountID);
                LockKeyWordCheckResoult keywordresult = CheckKeyword(validatekeyword, cookie);
                // Example: a first validation at price 2.35 sets both
                // PriceAdjustState.CurrentPrice and OriginalPrice to 2.35. Later rounds find the
                // state already set and keep that first original price.
                if (keywordresult != null && keywordresult.IsOk)
                {
                    if (validatekeyword.PriceAdjustState == null)
                    {
                        validatekeyword.PriceAdjustState = new PriceAdjustState();
                        validatekeyword.PriceAdjustState.CurrentPrice = (float)keywordresult.CurrentPrice;
                        validatekeyword.OriginalPrice = (float)keywordresult.CurrentPrice;
                    }
                    // Ties the result to the keyword object from the list, so workers can match
                    // sniffer output to results by reference.
                    keywordresult.SnifKeyword = validatekeyword;
                    // seAccountId is set only once a seed passes, so an empty batch leaves it at
                    // 0.
                    seAccountId = validatekeyword.SEAccountID;
                    resoult.Add(keywordresult);
                    // Extends the batch under the same cookie until no matching keyword remains or
                    // the batch holds five results. Example: the seed plus four passing extras
                    // reach five and end the search; failed extras do not count toward the five.
                    while (true)
                    {
                        SnifKeyword regionvalidate = new SnifKeyword();
                        regionvalidate.flag = 0;
                        GetNextSnifKeywordByRegionAndDrive(out regionvalidate, validatekeyword.RegionalID, validatekeyword.Device, validatekeyword.SEAccountID);
                        if (regionvalidate == null)
                        {
                            // Leaves both loops with the cookie still taken; the caller releases
                            // it after using the batch.
                            goto BatchDone;
                        }
                        else if (KeywordFilterHelper.IfInKeywordFilter(regionvalidate, Program.Settings))
                        {
                            this.pipeMsgSender.SendMessage(new Message.NotifyMsg(pipeMsgSender.PipeName,
                                    new Message.LockLog()
                                    {
                                        State = Message.NotifyState.排除,
                                        KeyWordID = regionvalidate.SEKeywordID,
                                        UpdateTime = DateTime.Now,
                                        Flag = 2,
                                        Info = "此关键词在锁定排除列表中，本次不进行调价",
                                    }).GetByteData());
                            regionvalidate.flag = 4;
                            // Skips this keyword and keeps searching the same region, account and
                            // cookie for the batch.
                            continue;
                        }
                        // The seed's cookie is reused, which is why the picker above is limited to
                        // the seed's account.
                        LockKeyWordCheckResoult regionkeywordresult = CheckKeyword(regionvalidate, cookie);
                        if (regionkeywordresult != null && regionkeywordresult.IsOk)
                        {
                            if (regionvalidate.PriceAdjustState == null)
                            {
                                regionvalidate.PriceAdjustState = new PriceAdjustState();
                                regionvalidate.PriceAdjustState.CurrentPrice = (float)regionkeywordresult.CurrentPrice;
                                regionvalidate.OriginalPrice = (float)regionkeywordresult.CurrentPrice;
                            }
                            regionkeywordresult.SnifKeyword = regionvalidate;
                            resoult.Add(regionkeywordresult);
                            if (resoult.Count >= 5)
                            {
                                goto BatchDone;
                            }
                        }
                        else
                        {
                            // A failing extra leaves the completion count with flag 4 and the
                            // search goes on; its own failure was already logged inside
                            // CheckKeyword.
                            regionvalidate.flag = 4;
                            HanldvalidateKeywordsResoult(keywordresult);
                        }
                    }
                }
                else
                {
                    // A failed seed gives its cookie back at once, so the next seed starts with
                    // none held.
                    CoolkieController.ReleseCoolkie(cookie);
                    validatekeyword.flag = 4;
                    HanldvalidateKeywordsResoult(keywordresult);
                }
            }

        // Both goto statements land here, and the null-pick break falls through to the same
        // return.
        BatchDone:
            return resoult;
        }

        //启动调词线程

        public void Start()
        {
            // Runs one full round and blocks until it ends. The steps are: reset the speed
            // statistics, work out the worker count, set keywords from the last run to done, then
            // run either the local loop or the worker threads, and finally raise OnCompleted.
            RankSpeedStatistic.BeginRunTime = DateTime.Now;
            RankSpeedStatistic.ViewFengChaoCount = 0;
            RankSpeedStatistic.ViewAPICount = 0;
            RankSpeedStatistic.ViewFengChaoWordCount = 0;
            RankSpeedStatistic.ViewAPIWordCount = 0;
            RankSpeedStatistic.ViewCloudCount = 0;
            RankSpeedStatistic.ViewCloudWordCount = 0;
            LogCreator.Debug("启动Runner");

            #region 开始调词
            // Starts at 3 and is raised to the largest GetAccountThread value among the keyword
            // accounts; it is never lowered. Example: accounts reporting 2 and 5 give 5, while
            // accounts that all report 1 keep 3. Each distinct account costs one service call on a
            // newly created client.
            var threadCount = 3;
            var seAccountIDs = AllKeyWords.Select(u => u.SEAccountID).Distinct();
            foreach (var seAccountID in seAccountIDs)
            {
                var accountThreadCount = new Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOReferences().BRISAVOService.GetAccountThread(seAccountID);
                if (accountThreadCount > threadCount)
                    threadCount = accountThreadCount;
            }
            // Each switch is true only when the config value's text is exactly "1".
            bool isTryAli = LockKeyWordsHelper.RankKeyWordConfigDictionary["NewRankUseAliTry"].ToString() == "1";
            bool isTryBaidu = LockKeyWordsHelper.RankKeyWordConfigDictionary["NewRankUseBaiduTry"].ToString() == "1";
            bool isFormalAli = LockKeyWordsHelper.RankKeyWordConfigDictionary["NewRankUseAliFormal"].ToString() == "1";
            bool isFormalBaidu = LockKeyWordsHelper.RankKeyWordConfigDictionary["NewRankUseBaiduFormal"].ToString() == "1";
            // Links the quota fallback in GetKeywords to whether cloud workers run in this
            // edition.
            cloudEnabled = Program.IsFormalVersion ? isFormalAli : isTryAli;
            LogCreator.Error("启动线程数" + threadCount);
            try
            {
                // A fresh quota list for each round, so accounts that ran out of API quota last
                // round are tried again.
                seAccountIdsQuota = new List<long>();
                // The start notice carries KeyWordID 0, as it concerns no single keyword.
                var pipemsg_start = new Message.LockLog() { State = Message.NotifyState.初始化中, KeyWordID = 0, Info = "本轮调价开始" };
                pipeMsgSender.SendMessage(new Message.NotifyMsg(pipeMsgSender.PipeName, pipemsg_start).GetByteData());

                // Sorted again because AddKeyword appends new keywords at the end.
                AllKeyWords = AllKeyWords.OrderBy(o => o.AccountID).ThenBy(o => o.CampaignID).ThenBy(o => o.AdgroupID).ThenBy(o => o.KeywordID).ToList();
                // With IsRunLast set to 1, each keyword whose ID GetLastRunKeyword returns is
                // reported as already completed and set to flag 4, so it leaves the completion
                // count before any worker starts. The nested loop compares every returned ID with
                // every keyword.
                if (Program.Settings.Contains("IsRunLast") && int.Parse(Program.Settings["IsRunLast"].ToString()) == 1)
                {
                    var lastrunkeywords = Bll.GetLastRunKeyword();
                    foreach (var lastRunKeywordID in lastrunkeywords)
                    {
                        foreach (var skw in AllKeyWords)
                        {
                            if (lastRunKeywordID == skw.SEKeywordID)
                            {
                                pipeMsgSender.SendMessage(new Message.NotifyMsg(pipeMsgSender.PipeName,
                                    new Message.LockLog()
                                    {
                                        State = Message.NotifyState.已完成,
                                        KeyWordID = skw.SEKeywordID,
                                        UpdateTime = DateTime.Now,
                                        Flag = 2,
                                        Info = "上次已经调整完成",
                                    }).GetByteData());
                                skw.flag = 4;
                            }
                        }
                    }
                }

                // Clears the upload list in the data layer before any keyword is handled.
                Bll.ClearUploadKeyword();
                // A local captured by the worker lambdas. The API thread and both budget checks
                // set it, and Start's wait loop reads it.
                bool apiiscomplete = false;
                // IsLocalLock "1" selects the local mode, which runs on the calling thread with a
                // sniffer from BaiduSnifferFactory; any other value starts the worker threads.
                if (Program.Settings.Contains("IsLocalLock") && Program.Settings["IsLocalLock"].ToString() == "1")
                {
                    // One sniffer is shared by all nine adjusters here; its cookie and account are
                    // set before each keyword is adjusted.
                    IKeywordRankSniffer sniffer = BaiduSnifferFactory.Create();
                    QuickPriceAdjust quickAdjust = new QuickPriceAdjust(sniffer, Bll, pipeMsgSender);
                    MinorPriceAdjust minorAdjust = new MinorPriceAdjust(sniffer, Bll, pipeMsgSender);
                    AveragePriceAdjust avgAdjust = new AveragePriceAdjust(sniffer, Bll, pipeMsgSender);
                    RestorePriceAdjust restoreAdjust = new RestorePriceAdjust(sniffer, Bll, pipeMsgSender);
                    FollowPriceAdjust followAdjust = new FollowPriceAdjust(sniffer, Bll, pipeMsgSender);
                    SuppressPriceAdjust suppressAdjust = new SuppressPriceAdjust(sniffer, Bll, pipeMsgSender);
                    ExactSuccessPriceAdjust exactsuccess = new ExactSuccessPriceAdjust(sniffer, Bll, pipeMsgSender);
                    ExactUnSuccessPriceAdjust exactunsuccess = new ExactUnSuccessPriceAdjust(sniffer, Bll, pipeMsgSender);
                    SpeedModeAdjust speedmode = new SpeedModeAdjust(sniffer, Bll, pipeMsgSender);
                    //调词并验证关键词本地模式
                    #region 调词
                    do
                    {
                        SnifKeyword validatekeyword = new SnifKeyword() { flag = 0 };
                        // Picks with the time-lock check and no quota list.
                        GetNextSnifKeyword(out validatekeyword);
                        if (validatekeyword != null)
                        {
                            // Waits three seconds before handling each picked keyword.
                            Thread.Sleep(3000);
                            if (KeywordFilterHelper.IfInKeywordFilter(validatekeyword, Program.Settings))
                            {
                                this.pipeMsgSender.SendMessage(new Message.NotifyMsg(pipeMsgSender.PipeName,
                                            new Message.LockLog()
                                            {
                                                State = Message.NotifyState.排除,
                                                KeyWordID = validatekeyword.SEKeywordID,
                                                UpdateTime = DateTime.Now,
                                                Flag = 2,
                                                Info = "此关键词在锁定排除列表中，本次不进行调价",
                                            }).GetByteData());
                                validatekeyword.flag = 4;
                                // continue inside do-while(true) goes straight back to the next
                                // pick.
                                continue;
                            }
                            // The finally at the end of this block releases the cookie on every
                            // way out, including continue.
                            FengChaoLoginCookie cookie = CoolkieController.GetFreeCoolkie(validatekeyword.AccountName, validatekeyword.Password, validatekeyword.SEAccountID);

                            try
                            {
                                LockKeyWordCheckResoult validate = CheckKeyword(validatekeyword, cookie);
                                if (validate.IsOk)
                                {
                                    // A second time-lock lookup, made after validation. Trace of
                                    // the two tests: IsLock true copies the entry's limits; IsLock
                                    // false with RunningState 0 skips the keyword with flag 4;
                                    // IsLock false with RunningState 1 keeps the keyword's current
                                    // settings. No entry at all also keeps them.
                                    var detail = Bll.GetLockKeyword(DateTime.Now, validatekeyword.SEKeywordID);
                                    if (detail != null)
                                    {
                                        if (!detail.IsLock && validatekeyword.RunningState == 0)
                                        {
                                            validatekeyword.flag = 4;
                                            continue;
                                        }
                                        else if (!(!detail.IsLock && validatekeyword.RunningState == 1))
                                        {
                                            if (validatekeyword.LockRunkingMode != LockRunkingMode.RightRankingLock)
                                            {
                                                validatekeyword.LeftHighRanking = detail.LeftHighRanking;
                                                validatekeyword.LeftLowRanking = detail.LeftLowRanking;
                                            }
                                            validatekeyword.RightHighRanking = detail.RightHighRanking;
                                            validatekeyword.RightLowRanking = detail.RightLowRanking;

                                            validatekeyword.BiddingPolicy = detail.BiddingPolicy;
                                            validatekeyword.PriceSetPolicy = detail.PriceSetPolicy;
                                            validatekeyword.Maxprise = detail.MaxPrice;
                                            validatekeyword.Minprise = detail.MinPrice;
                                            validatekeyword.IsLock = detail.IsLock;
                                            validatekeyword.RankingPolicy = 0;
                                        }
                                    }

                                    // HeartbeatController.HeartCookie is called with the cookie
                                    // before it is given to the sniffer.
                                    HeartbeatController.HeartCookie(cookie);
                                    //执行调词任务
                                    sniffer.LoginCookies = cookie;
                                    sniffer.LoginCookieAccount = new Account()
                                    {
                                        AccountName = validatekeyword.AccountName,
                                        LocalAccountParentID = validatekeyword.AccountID,
                                        Password = validatekeyword.Password,
                                        SEAccountID = validatekeyword.SEAccountID
                                    };
                                    if (validatekeyword.PriceAdjustState == null)
                                    {
                                        validatekeyword.PriceAdjustState = new PriceAdjustState();
                                        validatekeyword.PriceAdjustState.CurrentPrice = (float)validate.CurrentPrice;
                                        validatekeyword.OriginalPrice = (float)validate.CurrentPrice;
                                    }

                                    // The rank data is sniffed once here and passed to whichever
                                    // adjuster runs. The ValidateKeyWord notice carries the
                                    // keyword ID followed by a comma.
                                    SnifKeywordResponseState validatekeywordinfo = sniffer.SnifKeyword(validatekeyword);
                                    pipeMsgSender.SendMessage(new Melrenia.BRISAVO.AsyncPipes.Message.ActionMsg(pipeMsgSender.PipeName)
                                    {
                                        ActionType = Melrenia.BRISAVO.AsyncPipes.Message.ActionTypes.ValidateKeyWord,
                                        Parameters = validatekeyword.SEKeywordID + ","
                                    }.GetByteData());

                                    // Speed mode replaces the adjuster dispatch. After
                                    // speedmode.Start, the inner finally sets flag 4 and releases
                                    // the cookie whether or not it threw, and continue moves on to
                                    // the next pick. An exception still reaches the outer catch.
                                    if (Program.Settings["IsQuick"].ToString() == "1")
                                    {
                                        try
                                        {
                                            speedmode.Start(validatekeywordinfo, validate);
                                            continue;
                                        }
                                        finally
                                        {
                                            validatekeyword.flag = 4;
                                            CoolkieController.ReleseCoolkie(cookie);
                                        }
                                    }

                                    // RunningState 1 is set again before the adjuster runs.
                                    validatekeyword.RunningState = 1;
                                    try
                                    {
                                        // Branch order decides the adjuster, and each of the first
                                        // six also needs a NORMAL_KEYWORD with flag 1.
                                        // RankingPolicy 1 follows and 2 suppresses unless
                                        // AdjustStatus is Minor. Otherwise quick runs, except that
                                        // Minor, Avarage and Restore run the minor, half and
                                        // restore adjusters. The two APPOINT_RANKING states use
                                        // the exact adjusters. Example: policy 1 with Avarage
                                        // follows, since the first branch excludes only Minor. If
                                        // no branch matches, nothing is adjusted.
                                        if (validatekeyword.RankingPolicy == 1 && validatekeyword.RunState.State == RunStateEnum.NORMAL_KEYWORD
                                                && validatekeyword.flag == 1 && validatekeyword.AdjustStatus != PriceAdjustStatus.Minor)
                                        {
                                            LogCreator.Debug(string.Format("关键词【{0}】开始跟随对手调价", validatekeyword.KeywordName));
                                            followAdjust.Start(validatekeywordinfo, validate);
                                        }
                                        else if (validatekeyword.RankingPolicy == 2 && validatekeyword.RunState.State == RunStateEnum.NORMAL_KEYWORD
                                                && validatekeyword.flag == 1 && validatekeyword.AdjustStatus != PriceAdjustStatus.Minor)
                                        {
                                            LogCreator.Debug(string.Format("关键词【{0}】开始压制对手调价,关键词更新时间{1}", validatekeyword.KeywordName, validatekeyword.RunTime));
                                            suppressAdjust.Start(validatekeywordinfo, validate);
                                        }
                                        else if (validatekeyword.flag == 1 && validatekeyword.RunState.State == RunStateEnum.NORMAL_KEYWORD
                                                && validatekeyword.AdjustStatus != PriceAdjustStatus.Minor && validatekeyword.AdjustStatus != PriceAdjustStatus.Avarage
                                                && validatekeyword.AdjustStatus != PriceAdjustStatus.Restore)
                                        {
                                            LogCreator.Debug(string.Format("关键词【{0}】开始快速调价", validatekeyword.KeywordName));
                                            quickAdjust.Start(validatekeywordinfo, validate);
                                        }
                                        else if (validatekeyword.flag == 1 && validatekeyword.RunState.State == RunStateEnum.NORMAL_KEYWORD
                                                && validatekeyword.AdjustStatus == PriceAdjustStatus.Minor)
                                        {
                                            LogCreator.Debug(string.Format("关键词【{0}】开始微调", validatekeyword.KeywordName));
                                            minorAdjust.Start(validatekeywordinfo, validate);
                                        }
                                        else if (validatekeyword.flag == 1 && validatekeyword.RunState.State == RunStateEnum.NORMAL_KEYWORD
                                                && validatekeyword.AdjustStatus == PriceAdjustStatus.Avarage)
                                        {
                                            LogCreator.Debug(string.Format("关键词【{0}】开始对半调价", validatekeyword.KeywordName));
                                            avgAdjust.Start(validatekeywordinfo, validate);
                                        }
                                        else if (validatekeyword.flag == 1 && validatekeyword.RunState.State == RunStateEnum.NORMAL_KEYWORD
                                                && validatekeyword.AdjustStatus == PriceAdjustStatus.Restore)
                                        {
                                            LogCreator.Debug(string.Format("关键词【{0}】开始对恢复原价", validatekeyword.KeywordName));
                                            restoreAdjust.Start(validatekeywordinfo, validate);
                                        }
                                        else if (validatekeyword.RunState.State == RunStateEnum.APPOINT_RANKING_KEYWORD)
                                        {
                                            LogCreator.Debug(string.Format("关键词【{0}】开始达到排名的经济调价", validatekeyword.KeywordName));
                                            exactsuccess.Start(validatekeywordinfo, validate);
                                        }
                                        else if (validatekeyword.RunState.State == RunStateEnum.APPOINT_RANKING_FALLED_KEYWORD)
                                        {
                                            LogCreator.Debug(string.Format("关键词【{0}】开始未达到排名的经济调价", validatekeyword.KeywordName));
                                            exactunsuccess.Start(validatekeywordinfo, validate);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // An adjuster failure is written with state 17 and the
                                        // exception text, sent over the pipe, and the keyword is
                                        // set to flag 4.
                                        var log = new LockkeywordLog()
                                        {
                                            CurrentPrice = (float)validate.CurrentPrice,
                                            OriginalPrice = validate.SnifKeyword.OriginalPrice.HasValue ? validate.SnifKeyword.OriginalPrice.Value : 0,
                                            PCQuality = validate.PCQuality,
                                            MQuality = validate.MQuality,
                                            CurrentRanking = 0,
                                            KeyWordID = validate.SnifKeyword.SEKeywordID,
                                            MaxPrice = (double)validate.SnifKeyword.Maxprise,
                                            NewPrice = 0,
                                            PriceFluctuations = 0f,
                                            TargetRanking = validate.SnifKeyword.TargetRanking,
                                            UpdateTime = DateTime.Now,
                                            State = 17,
                                            Info = "凤巢调词发生未知异常:" + ex.Message
                                        };
                                        this.Bll.InsertKeyWordLogs(log);
                                        pipeMsgSender.SendMessage(new Message.NotifyMsg(pipeMsgSender.PipeName, NotifyMsgHelper.GetLockLog(log)).GetByteData());
                                        LogCreator.Error(new Exception("凤巢调词过程发生未知异常：", ex));
                                        validatekeyword.flag = 4;
                                    }
                                    finally
                                    {
                                        // Releases the cookie after the adjustment, whether it
                                        // succeeded or failed.
                                        CoolkieController.ReleseCoolkie(cookie);
                                    }
                                }
                                else
                                {
                                    // A failed validation sets flag 4, logs the failure and gives
                                    // the cookie back.
                                    validatekeyword.flag = 4;
                                    HanldvalidateKeywordsResoult(validate);
                                    CoolkieController.ReleseCoolkie(cookie);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Catches failures outside the adjuster call. This log row is
                                // written with no keyword ID or prices set, and the keyword is
                                // then set to flag 4.
                                var log = new LockkeywordLog()
                                {
                                    CurrentRanking = 0,//查询到关键词的当前排名
                                    NewPrice = 0,//调价后的价格
                                    PriceFluctuations = 0,//（调价后的价格 - 原价格）
                                    UpdateTime = DateTime.Now,
                                    State = 17,
                                    Info = "凤巢调词发生未知异常:" + ex.Message,
                                };
                                this.Bll.InsertKeyWordLogs(log);
                                pipeMsgSender.SendMessage(new Message.NotifyMsg(pipeMsgSender.PipeName, NotifyMsgHelper.GetLockLog(log)).GetByteData());
                                LogCreator.Error(new Exception("凤巢调词未知异常：", ex));
                                validatekeyword.flag = 4;
                            }
                            finally
                            {
                                CoolkieController.ReleseCoolkie(cookie);
                            }
                        }
                        else
                        {
                            // Nothing could be picked: the loop ends when CheckAllComplete is true
                            // and otherwise polls again every 500 ms.
                            if (CheckAllComplete())
                            {
                                apiiscomplete = true;
                                break;
                            }
                            Thread.Sleep(500);
                        }
                    }
                    while (true);
                    #endregion
                }
                else
                {
                    #region 调词
                    // One entry per cloud worker, keyed by its index. A worker sets its entry to
                    // true when nothing is left, and Start waits until every entry is true. The
                    // entries are added before any thread starts.
                    Dictionary<int, bool> cloudrunstate = new Dictionary<int, bool>();
                    // Cloud worker body. It has its own sniffer from CloudRankSnifferFactory and
                    // its own adjusters. Its loop takes a batch from GetKeywords with the quota
                    // check skipped, sniffs the whole batch in one call, and adjusts each keyword
                    // that has ranks.
                    Action<int> clodrun = (index) =>
                    {
                        IKeywordRankSniffer sniffer = CloudRankSnifferFactory.Create();
                        LogCreator.Debug("使用百度API嗅探！");
                        QuickPriceAdjust quickAdjust = new QuickPriceAdjust(sniffer, Bll, pipeMsgSender);
                        MinorPriceAdjust minorAdjust = new MinorPriceAdjust(sniffer, Bll, pipeMsgSender);
                        AveragePriceAdjust avgAdjust = new AveragePriceAdjust(sniffer, Bll, pipeMsgSender);
                        RestorePriceAdjust restoreAdjust = new RestorePriceAdjust(sniffer, Bll, pipeMsgSender);
                        FollowPriceAdjust followAdjust = new FollowPriceAdjust(sniffer, Bll, pipeMsgSender);
                        SuppressPriceAdjust suppressAdjust = new SuppressPriceAdjust(sniffer, Bll, pipeMsgSender);
                        ExactSuccessPriceAdjust exactsuccess = new ExactSuccessPriceAdjust(sniffer, Bll, pipeMsgSender);
                        ExactUnSuccessPriceAdjust exactunsuccess = new ExactUnSuccessPriceAdjust(sniffer, Bll, pipeMsgSender);
                        SpeedModeAdjust speedmode = new SpeedModeAdjust(sniffer, Bll, pipeMsgSender);

                        while (true)
                        {
                            FengChaoLoginCookie cookie;
                            long seAccountId = 0;
                            var resoult = GetKeywords(out cookie, out seAccountId, true);
                            try
                            {
                                // An empty batch ends this worker once all keywords are done.
                                // Otherwise continue retries at once and skips the pause at the
                                // end of the loop; the finally still releases the empty cookie.
                                if (resoult.Count == 0)
                                {
                                    if (CheckAllComplete())
                                    {
                                        cloudrunstate[index] = true;
                                        break;
                                    }
                                    continue;
                                }


                                try
                                {
                                    // The batch keywords, in the same order as their results.
                                    var keywords = resoult.Select(u => u.SnifKeyword).ToList();//锁定的词
                                    // Budget check before spending: it stops when the money left
                                    // cannot cover the batch at quatmoney per keyword. Example:
                                    // maxmoney 100, usedmoney 98, quatmoney 0.5 and five keywords
                                    // give 100 - 98 - 2.5 = -0.5, so the process is ended; four
                                    // keywords give 0 and go ahead.
                                    if (Program.maxmoney - Program.usedmoney - keywords.Count() * Program.quatmoney < 0)
                                    {
                                        apiiscomplete = true;
                                        LogCreator.Error("本次查询次数已用完！");
                                        var pipemsg = new Melrenia.BRISAVO.AsyncPipes.Message.LockLog()
                                        {
                                            State = Melrenia.BRISAVO.AsyncPipes.Message.NotifyState.拒绝服务,
                                            Info = "本次调词次数已经用完"
                                        };
                                        this.pipeMsgSender.SendMessage(new Message.NotifyMsg(pipeMsgSender.PipeName, pipemsg).GetByteData());
                                        // Ending the process also ends Start and every worker, so
                                        // OnCompleted is not raised on this path.
                                        Process.GetCurrentProcess().Kill();
                                        break;
                                    }
                                    // usedmoney is passed by ref, so the sniffer's charge for this
                                    // batch is written straight into Program.usedmoney.
                                    SnifKeywordResponseState[] validatekeywordinfos = sniffer.SnifKeyword(keywords, ref Program.usedmoney, Program.quatmoney, Program.UserID);
                                    // Counters for the speed statistics, incremented once per
                                    // batch.
                                    cloudCount++;
                                    Common.RankSpeedStatistic.ViewCloudCount++;
                                    Common.RankSpeedStatistic.ViewAPIWordCount += keywords.Count();
                                    foreach (var validatekeyword in validatekeywordinfos)
                                    {
                                        // The ValidateKeyWord notice carries the keyword ID and
                                        // the sniffed HtmlUrl, joined by a comma.
                                        pipeMsgSender.SendMessage(new Melrenia.BRISAVO.AsyncPipes.Message.ActionMsg(pipeMsgSender.PipeName)
                                        {
                                            ActionType = Melrenia.BRISAVO.AsyncPipes.Message.ActionTypes.ValidateKeyWord,
                                            Parameters = validatekeyword.SnifKeyword.SEKeywordID + "," + validatekeyword.HtmlUrl
                                        }.GetByteData());
                                        // No ad slots. Each of the first three empty results in a
                                        // row schedules a retry two seconds later, sets Status 1
                                        // so the keyword leaves the completion count, and logs
                                        // state 17; NoRanIndex counts them. Example: NoRanIndex
                                        // goes from 0 to 1 to 2 to 3 over three empty results, and
                                        // a fourth sees 3, sets flag 4 and logs state 3.
                                        if (validatekeyword.Ranks.Count == 0)
                                        {
                                            //无广告位
                                            var sniferinfo = resoult.Where(u => u.SnifKeyword.SEKeywordID == validatekeyword.SnifKeyword.SEKeywordID).FirstOrDefault();
                                            //没有广告位 下次再调，计算下次调词的时间
                                            if (validatekeyword.SnifKeyword.PriceAdjustState.NoRanIndex < 3)
                                            {
                                                validatekeyword.SnifKeyword.PriceAdjustState.NoRanIndex++;
                                                validatekeyword.SnifKeyword.RunTime = DateTime.Now.AddSeconds(2);
                                                validatekeyword.SnifKeyword.Status = 1;
                                                var log = new LockkeywordLog()
                                                {
                                                    CurrentPrice = (float)sniferinfo.CurrentPrice,
                                                    OriginalPrice = sniferinfo.SnifKeyword.OriginalPrice.HasValue ? sniferinfo.SnifKeyword.OriginalPrice.Value : 0,
                                                    PCQuality = sniferinfo.PCQuality,
                                                    MQuality = sniferinfo.MQuality,
                                                    CurrentRanking = 0,
                                                    KeyWordID = sniferinfo.SnifKeyword.SEKeywordID,
                                                    MaxPrice = (double)sniferinfo.SnifKeyword.Maxprise,
                                                    NewPrice = 0,
                                                    PriceFluctuations = 0f,
                                                    TargetRanking = sniferinfo.SnifKeyword.TargetRanking,
                                                    UpdateTime = DateTime.Now,
                                                    State = 17,
                                                    Info = "无广告位,本次不调整价格。"
                                                };
                                                this.Bll.InsertKeyWordLogs(log);
                                                this.pipeMsgSender.SendMessage(new Message.NotifyMsg(pipeMsgSender.PipeName, NotifyMsgHelper.GetLockLog(log)).GetByteData());
                                            }
                                            else
                                            {

                                                //连续3次无广告位则停止调词
                                                var log = new LockkeywordLog()
                                                {
                                                    CurrentPrice = (float)sniferinfo.CurrentPrice,
                                                    OriginalPrice = sniferinfo.SnifKeyword.OriginalPrice.HasValue ? sniferinfo.SnifKeyword.OriginalPrice.Value : 0,
                                                    PCQuality = sniferinfo.PCQuality,
                                                    MQuality = sniferinfo.MQuality,
                                                    CurrentRanking = 0,
                                                    KeyWordID = sniferinfo.SnifKeyword.SEKeywordID,
                                                    MaxPrice = (double)sniferinfo.SnifKeyword.Maxprise,
                                                    NewPrice = 0,
                                                    PriceFluctuations = 0f,
                                                    TargetRanking = sniferinfo.SnifKeyword.TargetRanking,
                                                    UpdateTime = DateTime.Now,
                                                    State = 3,
                                                    Info = "连续3次无广告位,本次停止调整价格。"
                                                };
                                                sniferinfo.SnifKeyword.flag = 4;
                                                this.Bll.InsertKeyWordLogs(log);
                                                this.pipeMsgSender.SendMessage(new Message.NotifyMsg(pipeMsgSender.PipeName, NotifyMsgHelper.GetLockLog(log)).GetByteData());
                                            }
                                        }
                                        else
                                        {
                                            // Ranks were found, so Status returns to 0 and the
                                            // empty-result count starts again.
                                            validatekeyword.SnifKeyword.Status = 0;
                                            validatekeyword.SnifKeyword.PriceAdjustState.NoRanIndex = 0;

                                            // Speed mode in the cloud path: after the finally sets
                                            // flag 4 on the matching batch entry, continue moves
                                            // to the next sniffed keyword. Speed-mode exceptions
                                            // are logged and do not stop the batch.
                                            if (Program.Settings["IsQuick"].ToString() == "1")
                                            {
                                                //极速模式处理逻辑 锁定价格
                                                try
                                                {
                                                    try
                                                    {
                                                        // The batch cookie and the keyword's account are set
                                                        // on the adjuster's sniffer before the Start call,
                                                        // as in every branch below.
                                                        speedmode.Sniffer.LoginCookies = cookie;
                                                        speedmode.Sniffer.LoginCookieAccount = new Account()
                                                        {
                                                            AccountName = validatekeyword.SnifKeyword.AccountName,
                                                            LocalAccountParentID = validatekeyword.SnifKeyword.AccountID,
                                                            Password = validatekeyword.SnifKeyword.Password,
                                                            SEAccountID = validatekeyword.SnifKeyword.SEAccountID
                                                        };
                                                        // The result passed along is the batch entry whose
                                                        // SnifKeyword is the same object, which GetKeywords
                                                        // attached to each result.
                                                        speedmode.Start(validatekeyword, resoult.Where(u => u.SnifKeyword == validatekeyword.SnifKeyword).FirstOrDefault());
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        LogCreator.Error("api极速模式调词异常中断：" + ex.Message + "\r\n" + ex.StackTrace);
                                                    }
                                                    continue;
                                                }
                                                finally
                                                {
                                                    // The flag is set in finally, so a speed-mode
                                                    // keyword leaves the completion count even when
                                                    // Start throws.
                                                    resoult.Where(u => u.SnifKeyword == validatekeyword.SnifKeyword).FirstOrDefault().SnifKeyword.flag = 4;
                                                }
                                            }

                                            try
                                            {
                                                // Same branch order as in local mode; each branch
                                                // first points the chosen adjuster's sniffer at this
                                                // batch's cookie and account.
                                                if (validatekeyword.SnifKeyword.RankingPolicy == 1 && validatekeyword.SnifKeyword.RunState.State == RunStateEnum.NORMAL_KEYWORD
                                                    && validatekeyword.SnifKeyword.flag == 1 && validatekeyword.SnifKeyword.AdjustStatus != PriceAdjustStatus.Minor)
                                                {
                                                    LogCreator.Debug(string.Format("关键词【{0}】开始跟随对手调价", validatekeyword.SnifKeyword.KeywordName));
                                                    followAdjust.Sniffer.LoginCookies = cookie;
                                                    followAdjust.Sniffer.LoginCookieAccount = new Account()
                                                    {
                                                        AccountName = validatekeyword.SnifKeyword.AccountName,
                                                        LocalAccountParentID = validatekeyword.SnifKeyword.AccountID,
                                                        Password = validatekeyword.SnifKeyword.Password,
                                                        SEAccountID = validatekeyword.SnifKeyword.SEAccountID
                                                    };
                                                    followAdjust.Start(validatekeyword, resoult.Where(u => u.SnifKeyword == validatekeyword.SnifKeyword).FirstOrDefault());
                                                }
                                                else if (validatekeyword.SnifKeyword.RankingPolicy == 2 && validatekeyword.SnifKeyword.RunState.State == RunStateEnum.NORMAL_KEYWORD
                                                && validatekeyword.SnifKeyword.flag == 1 && validatekeyword.SnifKeyword.AdjustStatus != PriceAdjustStatus.Minor)
                                                {
                                                    LogCreator.Debug(string.Format("关键词【{0}】开始压制对手调价,关键词更新时间{1}", validatekeyword.SnifKeyword.KeywordName, validatekeyword.SnifKeyword.RunTime));
                                                    suppressAdjust.Sniffer.LoginCookies = cookie;
                                                    suppressAdjust.Sniffer.LoginCookieAccount = new Account()
                                                    {
                                                        AccountName = validatekeyword.SnifKeyword.AccountName,
                                                        LocalAccountParentID = validatekeyword.SnifKeyword.AccountID,
                                                        Password = validatekeyword.SnifKeyword.Password,
                                                        SEAccountID = validatekeyword.SnifKeyword.SEAccountID
                                                    };
                                                    suppressAdjust.Start(validatekeyword, resoult.Where(u => u.SnifKeyword == validatekeyword.SnifKeyword).FirstOrDefault());
                                                }
                                                else if (validatekeyword.SnifKeyword.flag == 1 && validatekeyword.SnifKeyword.RunState.State == RunStateEnum.NORMAL_KEYWORD
                                                && validatekeyword.SnifKeyword.AdjustStatus != PriceAdjustStatus.Minor && validatekeyword.SnifKeyword.AdjustStatus != PriceAdjustStatus.Avarage
                                                && validatekeyword.SnifKeyword.AdjustStatus != PriceAdjustStatus.Restore)
                                                {
                                                    LogCreator.Debug(string.Format("关键词【{0}】开始快速调价", validatekeyword.SnifKeyword.KeywordName));
                                                    quickAdjust.Sniffer.LoginCookies = cookie;
                                                    quickAdjust.Sniffer.LoginCookieAccount = new Account()
                                                    {
                                                        AccountName = validatekeyword.SnifKeyword.AccountName,
                                                        LocalAccountParentID = validatekeyword.SnifKeyword.AccountID,
                                                        Password = validatekeyword.SnifKeyword.Password,
                                                        SEAccountID = validatekeyword.SnifKeyword.SEAccountID
                                                    };
                                                    quickAdjust.Start(validatekeyword, resoult.Where(u => u.SnifKeyword == validatekeyword.SnifKeyword).FirstOrDefault());
                                                }
                                                else if (validatekeyword.SnifKeyword.flag == 1 && validatekeyword.SnifKeyword.RunState.State == RunStateEnum.NORMAL_KEYWORD
                                                        && validatekeyword.SnifKeyword.AdjustStatus == PriceAdjustStatus.Minor)
                                                {
                                                    LogCreator.Debug(string.Format("关键词【{0}】开始微调", validatekeyword.SnifKeyword.KeywordName));
                                                    minorAdjust.Sniffer.LoginCookies = cookie;
                                                    minorAdjust.Sniffer.LoginCookieAccount = new Account()
                                                    {
                                                        AccountName = validatekeyword.SnifKeyword.AccountName,
                                                        LocalAccountParentID = validatekeyword.SnifKeyword.AccountID,
                                                        Password = validatekeyword.SnifKeyword.Password,
                                                        SEAccountID = validatekeyword.SnifKeyword.SEAccountID
                                                    };
                                                    minorAdjust.Start(validatekeyword, resoult.Where(u => u.SnifKeyword == validatekeyword.SnifKeyword).FirstOrDefault());
                                                }
                                                else if (validatekeyword.SnifKeyword.flag == 1 && validatekeyword.SnifKeyword.RunState.State == RunStateEnum.NORMAL_KEYWORD
                                                        && validatekeyword.SnifKeyword.AdjustStatus == PriceAdjustStatus.Avarage)
                                                {
                                                    LogCreator.Debug(string.Format("关键词【{0}】开始对半调价", validatekeyword.SnifKeyword.KeywordName));
                                                    avgAdjust.Sniffer.LoginCookies = cookie;
                                                    avgAdjust.Sniffer.LoginCookieAccount = new Account()
                                                    {
                                                        AccountName = validatekeyword.SnifKeyword.AccountName,
                                                        LocalAccountParentID = validatekeyword.SnifKeyword.AccountID,
                                                        Password = validatekeyword.SnifKeyword.Password,
                                                        SEAccountID = validatekeyword.SnifKeyword.SEAccountID
                                                    };
                                                    avgAdjust.Start(validatekeyword, resoult.Where(u => u.SnifKeyword == validatekeyword.SnifKeyword).FirstOrDefault());
                                                }
                                                else if (validatekeyword.SnifKeyword.flag == 1 && validatekeyword.SnifKeyword.RunState.State == RunStateEnum.NORMAL_KEYWORD
                                                        && validatekeyword.SnifKeyword.AdjustStatus == PriceAdjustStatus.Restore)
                                                {
                                                    LogCreator.Debug(string.Format("关键词【{0}】开始对恢复原价", validatekeyword.SnifKeyword.KeywordName));
                                                    restoreAdjust.Sniffer.LoginCookies = cookie;
                                                    restoreAdjust.Sniffer.LoginCookieAccount = new Account()
                                                    {
                                                        AccountName = validatekeyword.SnifKeyword.AccountName,
                                                        LocalAccountParentID = validatekeyword.SnifKeyword.AccountID,
                                                        Password = validatekeyword.SnifKeyword.Password,
                                                        SEAccountID = validatekeyword.SnifKeyword.SEAccountID
                                                    };
                                                    restoreAdjust.Start(validatekeyword, resoult.Where(u => u.SnifKeyword == validatekeyword.SnifKeyword).FirstOrDefault());
                                                }
                                                else if (validatekeyword.SnifKeyword.RunState.State == RunStateEnum.APPOINT_RANKING_KEYWORD)
                                                {
                                                    LogCreator.Debug(string.Format("关键词【{0}】开始达到排名的经济调价", validatekeyword.SnifKeyword.KeywordName));
                                                    exactsuccess.Sniffer.LoginCookies = cookie;
                                                    exactsuccess.Sniffer.LoginCookieAccount = new Account()
                                                    {
                                                        AccountName = validatekeyword.SnifKeyword.AccountName,
                                                        LocalAccountParentID = validatekeyword.SnifKeyword.AccountID,
                                                        Password = validatekeyword.SnifKeyword.Password,
                                                        SEAccountID = validatekeyword.SnifKeyword.SEAccountID
                                                    };
                                                    exactsuccess.Start(validatekeyword, resoult.Where(u => u.SnifKeyword == validatekeyword.SnifKeyword).FirstOrDefault());
                                                }
                                                else if (validatekeyword.SnifKeyword.RunState.State == RunStateEnum.APPOINT_RANKING_FALLED_KEYWORD)
                                                {
                                                    LogCreator.Debug(string.Format("关键词【{0}】开始未达到排名的经济调价", validatekeyword.SnifKeyword.KeywordName));
                                                    exactunsuccess.Sniffer.LoginCookies = cookie;
                                                    exactunsuccess.Sniffer.LoginCookieAccount = new Account()
                                                    {
                                                        AccountName = validatekeyword.SnifKeyword.AccountName,
                                                        LocalAccountParentID = validatekeyword.SnifKeyword.AccountID,
                                                        Password = validatekeyword.SnifKeyword.Password,
                                                        SEAccountID = validatekeyword.SnifKeyword.SEAccountID
                                                    };
                                                    exactunsuccess.Start(validatekeyword, resoult.Where(u => u.SnifKeyword == validatekeyword.SnifKeyword).FirstOrDefault());
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // An adjuster failure is logged, and the loop moves
                                                // on to the next keyword of the batch.
                                                LogCreator.Error("API调词异常中断：" + ex.Message + "\r\n" + ex.StackTrace);
                                            }

                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure whose message matches the quota-exhausted text
                                    // sends a refusal notice and ends the process. Any other
                                    // failure is logged, and the worker goes on with the next
                                    // batch.
                                    if (ex.Message == "配额用完了")
                                    {
                                        var pipemsg = new Melrenia.BRISAVO.AsyncPipes.Message.LockLog()
                                        {
                                            State = Melrenia.BRISAVO.AsyncPipes.Message.NotifyState.拒绝服务,
                                            Info = "用户余额不足！"
                                        };
                                        this.pipeMsgSender.SendMessage(new Message.NotifyMsg(pipeMsgSender.PipeName, pipemsg).GetByteData());
                                        Process.GetCurrentProcess().Kill();
                                        break;
                                    }

                                    LogCreator.Error("API调词异常中断：" + ex.Message + "\r\n" + ex.StackTrace);
                                }
                            }
                            finally
                            {
                                // Releases the batch cookie, including the empty one that comes
                                // with an empty batch.
                                CoolkieController.ReleseCoolkie(cookie);
                            }
                            // Pause between batches, in seconds: NewRankAliTryTimeSpan in the
                            // trial edition, NewRankAliTimeSpan in the formal one. int.Parse
                            // throws on a value that is not a number.
                            if (!Program.IsFormalVersion)
                            {
                                var sleepspan = int.Parse(LockKeyWordsHelper.RankKeyWordConfigDictionary["NewRankAliTryTimeSpan"].ToString());
                                Thread.Sleep(sleepspan * 1000);
                            }
                            else
                            {
                                var sleepspan = int.Parse(LockKeyWordsHelper.RankKeyWordConfigDictionary["NewRankAliTimeSpan"].ToString());
                                Thread.Sleep(sleepspan * 1000);
                            }
                        }
                    };

                    var ThreadList = new List<Thread>();
                    // Any system type other than guest runs a single cloud worker, overriding the
                    // count worked out above.
                    if (SysInfo.SysType != SystypeEnum.guest)
                        threadCount = 1;
                    for (int i = 0; i < threadCount; i++)
                    {
                        // Each thread receives its index as the start argument and uses it to mark
                        // its own cloudrunstate entry.
                        Thread thread = new Thread(new ParameterizedThreadStart(index =>
                        {
                            clodrun((int)index);
                        }));
                        ThreadList.Add(thread);
                        cloudrunstate.Add(i, false);
                    }
                    //百度API嗅探

                    Thread thread3 = new Thread(new ThreadStart(() =>
                    {
                        // The API worker on thread3 mirrors the cloud worker, with these
                        // differences. Its sniffer comes from BaiduApiRankSnifferFactory, and
                        // GetKeywords applies the API quota check. Finishing sets apiiscomplete.
                        // An empty result pushes the keyword ten minutes ahead with no count of
                        // repeats. The pause runs after each ranked keyword instead of after each
                        // batch.
                        IKeywordRankSniffer sniffer = BaiduApiRankSnifferFactory.Create();
                        LogCreator.Debug("使用百度API嗅探！");
                        QuickPriceAdjust quickAdjust = new QuickPriceAdjust(sniffer, Bll, pipeMsgSender);
                        MinorPriceAdjust minorAdjust = new MinorPriceAdjust(sniffer, Bll, pipeMsgSender);
                        AveragePriceAdjust avgAdjust = new AveragePriceAdjust(sniffer, Bll, pipeMsgSender);
                        RestorePriceAdjust restoreAdjust = new RestorePriceAdjust(sniffer, Bll, pipeMsgSender);
                        FollowPriceAdjust followAdjust = new FollowPriceAdjust(sniffer, Bll, pipeMsgSender);
                        SuppressPriceAdjust suppressAdjust = new SuppressPriceAdjust(sniffer, Bll, pipeMsgSender);
                        ExactSuccessPriceAdjust exactsuccess = new ExactSuccessPriceAdjust(sniffer, Bll, pipeMsgSender);
                        ExactUnSuccessPriceAdjust exactunsuccess = new ExactUnSuccessPriceAdjust(sniffer, Bll, pipeMsgSender);
                        SpeedModeAdjust speedmode = new SpeedModeAdjust(sniffer, Bll, pipeMsgSender);

                        while (true)
                        {
                            FengChaoLoginCookie cookie;
                            long seAccountId = 0;
                            // A non-cloud call: out-of-quota accounts are collected in
                            // seAccountIdsQuota and, depending on cloudEnabled, either left to the
                            // cloud workers or set to flag 4.
                            var resoult = GetKeywords(out cookie, out seAccountId);
                            try
                            {
                                if (resoult.Count == 0)
                                {
                                    if (CheckAllComplete())
                                    {
                                        // Lets Start's wait loop end; this thread then exits.
                                        apiiscomplete = true;
                                        break;
                                    }
                                    // Retries at once, as in the cloud worker.
                                    continue;
                                }



                                try
                                {
                                    var keywords = resoult.Select(u => u.SnifKeyword).ToList();//锁定的词

                                    // The same budget check as in the cloud worker, with the same
                                    // arithmetic.
                                    if (Program.maxmoney - Program.usedmoney - keywords.Count() * Program.quatmoney < 0)
                                    {
                                        apiiscomplete = true;
                                        LogCreator.Error("本次查询次数已用完！");
                                        var pipemsg = new Melrenia.BRISAVO.AsyncPipes.Message.LockLog()
                                        {
                                            State = Melrenia.BRISAVO.AsyncPipes.Message.NotifyState.拒绝服务,
                                            Info = "本次调词次数已经用完！"
                                        };
                                        this.pipeMsgSender.SendMessage(new Message.NotifyMsg(pipeMsgSender.PipeName, pipemsg).GetByteData());
                                        Process.GetCurrentProcess().Kill();
                                        break;
                                    }
                                    SnifKeywordResponseState[] validatekeywordinfos = sniffer.SnifKeyword(keywords, ref Program.usedmoney, Program.quatmoney, Program.UserID);
                                    // API batch counters for the speed statistics.
                                    apiCount++;
                                    Common.RankSpeedStatistic.ViewAPICount++;
                                    Common.RankSpeedStatistic.ViewAPIWordCount += keywords.Count();
                                    foreach (var validatekeyword in validatekeywordinfos)
                                    {
                                        pipeMsgSender.SendMessage(new Melrenia.BRISAVO.AsyncPipes.Message.ActionMsg(pipeMsgSender.PipeName)
                                        {
                                            ActionType = Melrenia.BRISAVO.AsyncPipes.Message.ActionTypes.ValidateKeyWord,
                                            Parameters = validatekeyword.SnifKeyword.SEKeywordID + "," + validatekeyword.HtmlUrl
                                        }.GetByteData());
                                        if (validatekeyword.Ranks.Count == 0)
                                        {
                                            //无广告位
                                            var sniferinfo = resoult.Where(u => u.SnifKeyword.SEKeywordID == validatekeyword.SnifKeyword.SEKeywordID).FirstOrDefault();
                                            //没有广告位 下次再调，计算下次调词的时间
                                            validatekeyword.SnifKeyword.RunTime = DateTime.Now.AddMinutes(10);
                                            validatekeyword.SnifKeyword.Status = 1;
                                            var log = new LockkeywordLog()
                                            {
                                                CurrentPrice = (float)sniferinfo.CurrentPrice,
                                                OriginalPrice = sniferinfo.SnifKeyword.OriginalPrice.HasValue ? sniferinfo.SnifKeyword.OriginalPrice.Value : 0,
                                                PCQuality = sniferinfo.PCQuality,
                                                MQuality = sniferinfo.MQuality,
                                                CurrentRanking = 0,
                                                KeyWordID = sniferinfo.SnifKeyword.SEKeywordID,
                                                MaxPrice = (double)sniferinfo.SnifKeyword.Maxprise,
                                                NewPrice = 0,
                                                PriceFluctuations = 0f,
                                                TargetRanking = sniferinfo.SnifKeyword.TargetRanking,
                                                UpdateTime = DateTime.Now,
                                                State = 17,
                                                Info = "无广告位,本次不调整价格。"
                                            };
                                            this.Bll.InsertKeyWordLogs(log);
                                            this.pipeMsgSender.SendMessage(new Message.NotifyMsg(pipeMsgSender.PipeName, NotifyMsgHelper.GetLockLog(log)).GetByteData());
                                        }
                                        else
                                        {
                                            validatekeyword.SnifKeyword.Status = 0;
                                            // Speed mode has no continue here, so after the
                                            // finally sets flag 4 the code still reaches the pause
                                            // below.
                                            if (Program.Settings["IsQuick"].ToString() == "1")
                                            {
                                                //极速模式处理逻辑 锁定价格
                                                try
                                                {
                                                    try
                                                    {
                                                        speedmode.Sniffer.LoginCookies = cookie;
                                                        speedmode.Sniffer.LoginCookieAccount = new Account()
                                                        {
                                                            AccountName = validatekeyword.SnifKeyword.AccountName,
                                                            LocalAccountParentID = validatekeyword.SnifKeyword.AccountID,
                                                            Password = validatekeyword.SnifKeyword.Password,
                                                            SEAccountID = validatekeyword.SnifKeyword.SEAccountID
                                                        };
                                                        speedmode.Start(validatekeyword, resoult.Where(u => u.SnifKeyword == validatekeyword.SnifKeyword).FirstOrDefault());
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        LogCreator.Error("api极速模式调词异常中断：" + ex.Message + "\r\n" + ex.StackTrace);
                                                    }
                                                }
                                                finally
                                                {
                                                    // Set in finally, so the keyword leaves the
                                                    // completion count even when speed mode throws.
                                                    resoult.Where(u => u.SnifKeyword == validatekeyword.SnifKeyword).FirstOrDefault().SnifKeyword.flag = 4;
                                                }
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    if (validatekeyword.SnifKeyword.RankingPolicy == 1 && validatekeyword.SnifKeyword.RunState.State == RunStateEnum.NORMAL_KEYWORD
                                                        && validatekeyword.SnifKeyword.flag == 1 && validatekeyword.SnifKeyword.AdjustStatus != PriceAdjustStatus.Minor)
                                                    {
                                                        LogCreator.Debug(string.Format("关键词【{0}】开始跟随对手调价", validatekeyword.SnifKeyword.KeywordName));
                                                        followAdjust.Sniffer.LoginCookies = cookie;
                                                        followAdjust.Sniffer.LoginCookieAccount = new Account()
                                                        {
                                                            AccountName = validatekeyword.SnifKeyword.AccountName,
                                                            LocalAccountParentID = validatekeyword.SnifKeyword.AccountID,
                                                            Password = validatekeyword.SnifKeyword.Password,
                                                            SEAccountID = validatekeyword.SnifKeyword.SEAccountID
                                                        };
                                                        followAdjust.Start(validatekeyword, resoult.Where(u => u.SnifKeyword == validatekeyword.SnifKeyword).FirstOrDefault());
                                                    }
                                                    else if (validatekeyword.SnifKeyword.RankingPolicy == 2 && validatekeyword.SnifKeyword.RunState.State == RunStateEnum.NORMAL_KEYWORD
                                                        && validatekeyword.SnifKeyword.flag == 1 && validatekeyword.SnifKeyword.AdjustStatus != PriceAdjustStatus.Minor)
                                                    {
                                                        LogCreator.Debug(string.Format("关键词【{0}】开始压制对手调价,关键词更新时间{1}", validatekeyword.SnifKeyword.KeywordName, validatekeyword.SnifKeyword.RunTime));
                                                        suppressAdjust.Sniffer.LoginCookies = cookie;
                                                        suppressAdjust.Sniffer.LoginCookieAccount = new Account()
                                                        {
                                                            AccountName = validatekeyword.SnifKeyword.AccountName,
                                                            LocalAccountParentID = validatekeyword.SnifKeyword.AccountID,
                                                            Password = validatekeyword.SnifKeyword.Password,
                                                            SEAccountID = validatekeyword.SnifKeyword.SEAccountID
                                                        };
                                                        suppressAdjust.Start(validatekeyword, resoult.Where(u => u.SnifKeyword == validatekeyword.SnifKeyword).FirstOrDefault());
                                                    }
                                                    else if (validatekeyword.SnifKeyword.flag == 1 && validatekeyword.SnifKeyword.RunState.State == RunStateEnum.NORMAL_KEYWORD
                                                        && validatekeyword.SnifKeyword.AdjustStatus != PriceAdjustStatus.Minor && validatekeyword.SnifKeyword.AdjustStatus != PriceAdjustStatus.Avarage
                                                        && validatekeyword.SnifKeyword.AdjustStatus != PriceAdjustStatus.Restore)
                                                    {
                                                        LogCreator.Debug(string.Format("关键词【{0}】开始快速调价", validatekeyword.SnifKeyword.KeywordName));
                                                        quickAdjust.Sniffer.LoginCookies = cookie;
                                                        quickAdjust.Sniffer.LoginCookieAccount = new Account()
                                                        {
                                                            AccountName = validatekeyword.SnifKeyword.AccountName,
                                                            LocalAccountParentID = validatekeyword.SnifKeyword.AccountID,
                                                            Password = validatekeyword.SnifKeyword.Password,
                                                            SEAccountID = validatekeyword.SnifKeyword.SEAccountID
                                                        };
                                                        quickAdjust.Start(validatekeyword, resoult.Where(u => u.SnifKeyword == validatekeyword.SnifKeyword).FirstOrDefault());
                                                    }
                                                    else if (validatekeyword.SnifKeyword.flag == 1 && validatekeyword.SnifKeyword.RunState.State == RunStateEnum.NORMAL_KEYWORD
                                                            && validatekeyword.SnifKeyword.AdjustStatus == PriceAdjustStatus.Minor)
                                                    {
                                                        LogCreator.Debug(string.Format("关键词【{0}】开始微调", validatekeyword.SnifKeyword.KeywordName));
                                                        minorAdjust.Sniffer.LoginCookies = cookie;
                                                        minorAdjust.Sniffer.LoginCookieAccount = new Account()
                                                        {
                                                            AccountName = validatekeyword.SnifKeyword.AccountName,
                                                            LocalAccountParentID = validatekeyword.SnifKeyword.AccountID,
                                                            Password = validatekeyword.SnifKeyword.Password,
                                                            SEAccountID = validatekeyword.SnifKeyword.SEAccountID
                                                        };
                                                        minorAdjust.Start(validatekeyword, resoult.Where(u => u.SnifKeyword == validatekeyword.SnifKeyword).FirstOrDefault());
                                                    }
                                                    else if (validatekeyword.SnifKeyword.flag == 1 && validatekeyword.SnifKeyword.RunState.State == RunStateEnum.NORMAL_KEYWORD
                                                            && validatekeyword.SnifKeyword.AdjustStatus == PriceAdjustStatus.Avarage)
                                                    {
                                                        LogCreator.Debug(string.Format("关键词【{0}】开始对半调价", validatekeyword.SnifKeyword.KeywordName));
                                                        avgAdjust.Sniffer.LoginCookies = cookie;
                                                        avgAdjust.Sniffer.LoginCookieAccount = new Account()
                                                        {
                                                            AccountName = validatekeyword.SnifKeyword.AccountName,
                                                            LocalAccountParentID = validatekeyword.SnifKeyword.AccountID,
                                                            Password = validatekeyword.SnifKeyword.Password,
                                                            SEAccountID = validatekeyword.SnifKeyword.SEAccountID
                                                        };
                                                        avgAdjust.Start(validatekeyword, resoult.Where(u => u.SnifKeyword == validatekeyword.SnifKeyword).FirstOrDefault());
                                                    }
                                                    else if (validatekeyword.SnifKeyword.flag == 1 && validatekeyword.SnifKeyword.RunState.State == RunStateEnum.NORMAL_KEYWORD
                                                            && validatekeyword.SnifKeyword.AdjustStatus == PriceAdjustStatus.Restore)
                                                    {
                                                        LogCreator.Debug(string.Format("关键词【{0}】开始对恢复原价", validatekeyword.SnifKeyword.KeywordName));
                                                        restoreAdjust.Sniffer.LoginCookies = cookie;
                                                        restoreAdjust.Sniffer.LoginCookieAccount = new Account()
                                                        {
                                                            AccountName = validatekeyword.SnifKeyword.AccountName,
                                                            LocalAccountParentID = validatekeyword.SnifKeyword.AccountID,
                                                            Password = validatekeyword.SnifKeyword.Password,
                                                            SEAccountID = validatekeyword.SnifKeyword.SEAccountID
                                                        };
                                                        restoreAdjust.Start(validatekeyword, resoult.Where(u => u.SnifKeyword == validatekeyword.SnifKeyword).FirstOrDefault());
                                                    }
                                                    else if (validatekeyword.SnifKeyword.RunState.State == RunStateEnum.APPOINT_RANKING_KEYWORD)
                                                    {
                                                        LogCreator.Debug(string.Format("关键词【{0}】开始达到排名的经济调价", validatekeyword.SnifKeyword.KeywordName));
                                                        exactsuccess.Sniffer.LoginCookies = cookie;
                                                        exactsuccess.Sniffer.LoginCookieAccount = new Account()
                                                        {
                                                            AccountName = validatekeyword.SnifKeyword.AccountName,
                                                            LocalAccountParentID = validatekeyword.SnifKeyword.AccountID,
                                                            Password = validatekeyword.SnifKeyword.Password,
                                                            SEAccountID = validatekeyword.SnifKeyword.SEAccountID
                                                        };
                                                        exactsuccess.Start(validatekeyword, resoult.Where(u => u.SnifKeyword == validatekeyword.SnifKeyword).FirstOrDefault());
                                                    }
                                                    else if (validatekeyword.SnifKeyword.RunState.State == RunStateEnum.APPOINT_RANKING_FALLED_KEYWORD)
                                                    {
                                                        LogCreator.Debug(string.Format("关键词【{0}】开始未达到排名的经济调价", validatekeyword.SnifKeyword.KeywordName));
                                                        exactunsuccess.Sniffer.LoginCookies = cookie;
                                                        exactunsuccess.Sniffer.LoginCookieAccount = new Account()
                                                        {
                                                            AccountName = validatekeyword.SnifKeyword.AccountName,
                                                            LocalAccountParentID = validatekeyword.SnifKeyword.AccountID,
                                                            Password = validatekeyword.SnifKeyword.Password,
                                                            SEAccountID = validatekeyword.SnifKeyword.SEAccountID
                                                        };
                                                        exactunsuccess.Start(validatekeyword, resoult.Where(u => u.SnifKeyword == validatekeyword.SnifKeyword).FirstOrDefault());
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    LogCreator.Error("API调词异常中断：" + ex.Message + "\r\n" + ex.StackTrace);
                                                }
                                            }
                                            // The pause is taken per ranked keyword. Example: five
                                            // ranked keywords with a span of 2 sleep 10 seconds in
                                            // total for one batch.
                                            if (!Program.IsFormalVersion)
                                            {
                                                var sleepspan = int.Parse(LockKeyWordsHelper.RankKeyWordConfigDictionary["NewRankBaiduTryTimeSpan"].ToString());
                                                Thread.Sleep(sleepspan * 1000);
                                            }
                                            else
                                            {
                                                var sleepspan = int.Parse(LockKeyWordsHelper.RankKeyWordConfigDictionary["NewRankBaiduTimeSpan"].ToString());
                                                Thread.Sleep(sleepspan * 1000);
                                            }
                                        }
                                    }

                                }
                                catch (Exception ex)
                                {
                                    // The same quota-exhausted handling as in the cloud worker: a
                                    // refusal notice, then the process ends.
                                    if (ex.Message == "配额用完了")
                                    {
                                        var pipemsg = new Melrenia.BRISAVO.AsyncPipes.Message.LockLog()
                                        {
                                            State = Melrenia.BRISAVO.AsyncPipes.Message.NotifyState.拒绝服务,
                                            Info = "用户余额不足！"
                                        };
                                        this.pipeMsgSender.SendMessage(new Message.NotifyMsg(pipeMsgSender.PipeName, pipemsg).GetByteData());
                                        Process.GetCurrentProcess().Kill();
                                        break;
                                    }
                                    LogCreator.Error("API调词异常中断：" + ex.Message + "\r\n" + ex.StackTrace);
                                }
                            }
                            finally
                            {
                                // Released for every batch, empty or not.
                                CoolkieController.ReleseCoolkie(cookie);
                            }
                        }
                    }));
                    #endregion
                    // Start-up follows the edition: formal builds read the Formal switches and
                    // trial builds read the Try switches. A disabled cloud side has all its state
                    // entries set to true, and a disabled API side sets apiiscomplete. The wait
                    // loops below also skip a disabled side.
                    int ind = 0, ind2 = 0;
                    if (Program.IsFormalVersion)
                    {
                        if (isFormalAli)
                        {
                            for (ind = 0; ind < ThreadList.Count; ind++)
                            {
                                ThreadList[ind].Start(ind);
                            }
                        }
                        else
                        {
                            for (ind = 0; ind < cloudrunstate.Count; ind++)
                            {
                                cloudrunstate[ind] = true;
                            }
                        }
                        if (isFormalBaidu)
                        {
                            thread3.Start();
                        }
                        else
                        {
                            apiiscomplete = true;
                        }
                    }
                    else
                    {

                        if (isTryAli)
                        {
                            for (ind = 0; ind < ThreadList.Count; ind++)
                            {
                                ThreadList[ind].Start(ind);
                            }
                        }
                        else
                        {
                            for (ind = 0; ind < cloudrunstate.Count; ind++)
                            {
                                cloudrunstate[ind] = true;
                            }
                        }
                        if (isTryBaidu)
                        {
                            thread3.Start();
                        }
                        else
                        {
                            apiiscomplete = true;
                        }
                    }

                    // Polls once a second until every started cloud worker has marked its entry
                    // and, when the API side runs, until apiiscomplete is set.
                    if (Program.IsFormalVersion)
                    {
                        if (isFormalAli)
                            while (cloudrunstate.Where(u => u.Value == false).Count() != 0)
                            {
                                Thread.Sleep(1000);
                            }
                        if (isFormalBaidu)
                        {
                            while (!apiiscomplete)
                            {
                                Thread.Sleep(1000);
                            }
                        }
                    }
                    else
                    {
                        if (isTryAli)
                            while (cloudrunstate.Where(u => u.Value == false).Count() != 0)
                            {
                                Thread.Sleep(1000);
                            }
                        if (isTryBaidu)
                        {
                            while (!apiiscomplete)
                            {
                                Thread.Sleep(1000);
                            }
                        }
                    }
                }

                // Clears the round's start time and quota list, then raises OnCompleted.
                RankSpeedStatistic.BeginRunTime = null;
                seAccountIdsQuota.Clear();
                if (OnCompleted != null)
                {
                    OnCompleted(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                // The same cleanup runs after an exception leaves the round, so OnCompleted is
                // raised on this path too.
                RankSpeedStatistic.BeginRunTime = null;
                LogCreator.Error(new Exception("调词异常中断：", ex));
                seAccountIdsQuota.Clear();
                if (OnCompleted != null)
                {
                    OnCompleted(this, new EventArgs());
                }
            }
            #endregion
        }

        static KeywordRuner()
        {
        }
    }
}
