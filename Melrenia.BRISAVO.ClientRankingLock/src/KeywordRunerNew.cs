/*
 * Runs one round of rank-locking price adjustment over an in-memory keyword list, and keeps that
 * list in step with commands that arrive on a named pipe. The constructor sorts the keywords,
 * subscribes to the pipe and starts a background upload of per-account counts. Start then drives
 * the round, either through a local loop on the calling thread or through a worker thread that
 * switches between a cloud sniffer and a batched API sniffer. Both paths take keywords from
 * GetNextSnifKeyword, validate them with CheckKeyword, sniff rankings and hand each result to a
 * price-adjust strategy chosen by its policy and state. The keyword flag and Status fields are the
 * shared state: pipe handlers change them under lockObj, the runners change them as they finish
 * keywords, and CheckAllComplete reads them to decide when the round ends and OnCompleted fires.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SEM.Sniffer;
using Melrenia.BRISAVO.ClientRankingLock.Model;
using Melrenia.BRISAVO.ClientRankingLock.Core;
using Melrenia.BRISAVO.ClientRankingLock.PriceAdjust;
using Melrenia.BRISAVO.ClientRankingLock.Common;
using Melrenia.BRISAVO.ClientRankingLock.Factory;
using Melrenia.BRISAVO.AsyncPipes;
using Melrenia.BRISAVO.ClientRankingLock.Helper;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
using Melrenia.BRISAVO.FengChaoCapturer;
using Melrenia.BRISAVO.Sniffer;
using Melrenia.BRISAVO.ClientRankingLock.Common.Log;
using Melrenia.BRISAVO.ClientRankingLock.Business;
using Melrenia.BRISAVO.AsyncPipes.Message;
namespace Melrenia.BRISAVO.ClientRankingLock
{
    /// <summary>
    /// Owns the keyword list for one adjustment round and the pipe ends used to report progress and
    /// receive commands. Callers build it with the keyword set, the data layer and both pipe ends,
    /// subscribe to OnCompleted and then call Start, which returns only after the round ends or
    /// after an exception is caught inside it.
    /// </summary>
    class KeywordRunerNew
    {
        /// <summary>
        /// Outgoing pipe end. Every progress notice, failure log and ClearMinorAdjustLog action in
        /// this class is serialised with GetByteData and sent through it, with its own PipeName as
        /// the sender name.
        /// </summary>
        private NamedPipeStreamClient pipeMsgSender = null;
        /// <summary>
        /// Incoming pipe end. The constructor attaches pipeMsgReceiver_MessageReceived to its
        /// MessageReceived event, and that is how add, delete, update, priority and query commands
        /// reach this runner.
        /// </summary>
        private NamedPipeStreamServer pipeMsgReceiver = null;
        /// <summary>
        /// Monitor for AllKeyWords. The selectors, CheckAllComplete and most of the pipe edit
        /// handlers take it. The validation-failure loggers also hold it around
        /// Bll.InsertKeyWordLogs, so those inserts never run while another thread is choosing a
        /// keyword.
        /// </summary>
        private object lockObj = new object();
        private object lockObj2 = new object();
        /// <summary>
        /// Accounts that TokenRecorder.CanUserApi refused during this round. GetKeywords adds to it
        /// and passes it as seAccountIds to the selector on the API path. Start replaces it with a
        /// new list when a round begins and clears it at the end, so a refusal lasts one round. An
        /// account can be added more than once.
        /// </summary>
        private List<long> seAccountIdsQuota = new List<long>();
        /// <summary>
        /// Backing field for Services. It is null until first use and is replaced whenever the
        /// channel is no longer usable.
        /// </summary>
        private BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BRISAVOClient _services;
        /// <summary>
        /// Keeps the pipe ends, wires the receive handler, sorts the keywords and then fires an
        /// asynchronous count upload. PriceAdjustSleepTime is fixed at 30 here and has a private
        /// setter, so every selector call in this class receives 30.
        /// </summary>
        public KeywordRunerNew(IList<SnifKeyword> keywords, IRankAutoDataBusiness bll, NamedPipeStreamClient pipeMsgSender, NamedPipeStreamServer pipeMsgReceiver)
        {
            this.PriceAdjustSleepTime = 30;
            this.pipeMsgSender = pipeMsgSender;
            this.pipeMsgReceiver = pipeMsgReceiver;
            // Handlers fire on the pipe thread and change AllKeyWords while the runner threads
            // read it. The add, delete and update handlers, SetKeywordHighRun, SetKeywordNextRun
            // and the getters take lockObj.
            this.pipeMsgReceiver.MessageReceived += new MessageEventHandler(pipeMsgReceiver_MessageReceived);
            // Sorting by account, campaign, ad group and keyword ID gives the selectors a grouped
            // order. ToList builds a new list, so later Add calls from AddKeyword change this
            // runner's list and not the caller's collection.
            this.AllKeyWords = keywords.OrderBy(o => o.AccountID).ThenBy(o => o.CampaignID).ThenBy(o => o.AdgroupID).ThenBy(o => o.KeywordID).ToList();
            this.Bll = bll;
            LogCreator.Debug("实例化IESEMT");
            var service = new BRISAVO.Services.WCF.ServiceReferences.BRISAVOReferences().BRISAVOService;
            // Called last so that AllKeyWords is already assigned when the background count reads
            // it. The constructor does not wait for the upload to finish.
            this.SendLockCountAsyn();
        }

        /// <summary>
        /// Queues SendLockCount on a thread-pool thread through the delegate's BeginInvoke. The
        /// callback calls EndInvoke, which rethrows anything SendLockCount let escape, and logs it.
        /// The outer catch covers a failure to queue the call. It runs from the constructor and
        /// again after AddKeyword, so the server's per-account totals follow additions.
        /// </summary>
        private void SendLockCountAsyn()
        {
            LogCreator.Debug("开始统计数目");
            Action act = SendLockCount;
            try
            {
                act.BeginInvoke(ar =>
                {
                    try
                    {
                        act.EndInvoke(ar);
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
        /// Reports to the service how many keywords each search-engine account has in AllKeyWords.
        /// For each distinct SEAccountID it counts matching entries and calls
        /// Services.InsertAccountLockCount. For example, keywords on accounts 7, 7 and 9 produce
        /// the calls (7, 2) and (9, 1). Keywords marked with flag -1 stay in the list and are still
        /// counted. A failure stops the remaining accounts and is only logged.
        /// </summary>
        private void SendLockCount()
        {
            try
            {
                List<long> list = AllKeyWords.Select(o => o.SEAccountID).Distinct().ToList();
                foreach (var id in list)
                {
                    int num = AllKeyWords.Where(o => o.SEAccountID == id).Count();
                    LogCreator.Debug(id + ":" + num);
                    // Services is read on each pass, so a faulted channel is replaced before the
                    // next account's call.
                    Services.InsertAccountLockCount(id, num);
                }
            }catch(Exception ex)
            {
                LogCreator.Error("数目统计出错！" + ex.Message);
            }
        }

        #region 消息通知事件

        /// <summary>
        /// Runs on the pipe's receive thread for each incoming message.
        /// MessageFactory.ActionMsgCreate turns the raw message into an action, which is dispatched
        /// on ActionType. Each branch casts Parameters with as, so a payload of the wrong array
        /// type becomes null and the message is dropped with nothing logged. Action types without a
        /// case fall out of the switch and are ignored.
        /// </summary>
        private void pipeMsgReceiver_MessageReceived(object sender, MessageEventArgs args)
        {
            var msg = MessageFactory.ActionMsgCreate(args.Message);
            switch (msg.ActionType)
            {
                case AsyncPipes.Message.ActionTypes.AddKeyword:
                    if (msg != null)
                    {
                        // AddKeyword takes search-engine keyword IDs and loads the full rows from
                        // the data layer itself.
                        var keywords = msg.Parameters as long[];
                        if (keywords != null)
                        {
                            this.AddKeyword(keywords);
                            LogCreator.Debug("收到增加关键词消息，个数" + keywords.Count());
                        }
                    }
                    break;
                case AsyncPipes.Message.ActionTypes.DeleteKeyword:
                    if (msg != null)
                    {
                        var keywords = msg.Parameters as long[];
                        if (keywords != null)
                        {
                            this.DeleteKeyword(keywords);
                            LogCreator.Debug("收到删除关键词消息，个数" + keywords.Count());
                        }
                    }
                    break;
                case AsyncPipes.Message.ActionTypes.UpdataKeyword:
                    if (msg != null)
                    {

                        // Update is the one action whose payload is LockInfo[] rather than keyword
                        // IDs. It carries the new settings themselves, which UpdataKeyword copies
                        // field by field.
                        var keywords = msg.Parameters as LockInfo[];
                        if (keywords != null)
                        {
                            this.UpdataKeyword(keywords);
                            LogCreator.Debug("收到更新关键词消息，个数" + keywords.Count());
                        }
                    }
                    break;
                case AsyncPipes.Message.ActionTypes.SetKeywordHighRun:
                    if (msg != null)
                    {
                        var keywords = msg.Parameters as long[];
                        if (keywords != null)
                        {
                            this.SetKeywordHighRun(keywords);
                            LogCreator.Debug("收到高优先级运行关键词消息，个数" + keywords.Count());
                        }
                    }
                    break;
                case AsyncPipes.Message.ActionTypes.SetKeywordNextRun:
                    if (msg != null)
                    {
                        var keywords = msg.Parameters as long[];
                        if (keywords != null)
                        {
                            this.SetKeywordNextRun(keywords);
                            LogCreator.Debug("收到本次关键词不跑消息，个数" + keywords.Count());
                        }
                    }
                    break;
                case AsyncPipes.Message.ActionTypes.PeiZhiHot:
                    // Calls Program.LoadSetting. Code in this class reads Program.Settings at each
                    // use rather than caching it, so whatever that call changes is seen on the
                    // next read.
                    Program.LoadSetting();
                    break;
                case AsyncPipes.Message.ActionTypes.ViewKeyword:
                    if (msg != null)
                    {
                        var keywords = msg.Parameters as long[];
                        if (keywords != null)
                        {
                            // ViewKeywordRuan runs synchronously here, so this handler does not
                            // return until that whole batch of sniffs has finished.
                            this.ViewKeywordRuan(keywords);
                            LogCreator.Debug("收到本次关键词批量查询消息，个数" + keywords.Count());
                        }
                    }
                    break;
                case AsyncPipes.Message.ActionTypes.UpdateKeywordInfo:
                    if (msg != null)
                    {
                        var keywords = msg.Parameters as long[];
                        if (keywords != null)
                        {
                            // UpdateKeywordInfo reloads these keywords from the data layer and
                            // copies their current settings over the in-memory copies.
                            this.UpdateKeywordInfo(keywords);
                            LogCreator.Debug("收到删除时间段锁关键词，个数" + keywords.Count());
                        }
                    }
                    break;
            }
        }

        #endregion


        #region 属性
        /// <summary>
        /// 最大验证组数
        /// </summary>
        public int MaxValidateGroupCount { get; set; }

        /// <summary>
        /// The live keyword set for this runner, shared by the pipe handlers and the runner
        /// threads. Start replaces it with a freshly sorted list at the start of each round. The
        /// keyword objects themselves carry the per-round state in flag, Status, RunningState and
        /// PriceAdjustState, so that state survives the re-sort.
        /// </summary>
        public IList<SnifKeyword> AllKeyWords { get; set; }
        
        /// <summary>
        /// Data layer used for keyword lookups, time-lock rows, last-run IDs and log inserts.
        /// </summary>
        public IRankAutoDataBusiness Bll { get; private set; }

        /// <summary>
        /// Returns the service client. It creates the client on first use and again whenever the
        /// channel is Faulted, Closed or Closing. A WCF channel in those states cannot carry
        /// further calls, so reusing it would fail every request.
        /// </summary>
        public BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BRISAVOClient Services
        {
            get
            {
                if (this._services == null)
                    this._services = new BRISAVO.Services.WCF.ServiceReferences.BRISAVOReferences().BRISAVOService;
                if (this._services.InnerChannel.State == System.ServiceModel.CommunicationState.Faulted
                    || this._services.InnerChannel.State == System.ServiceModel.CommunicationState.Closed
                    || this._services.InnerChannel.State == System.ServiceModel.CommunicationState.Closing)
                    this._services = new BRISAVO.Services.WCF.ServiceReferences.BRISAVOReferences().BRISAVOService;
                return this._services;
            }
        }

        public int PriceAdjustSleepTime { get; private set; }

        #endregion


        /// <summary>
        /// Validates one keyword against the account behind the cookie and returns the result. It
        /// marks the word as running, sends a ValidateKeyword notice, runs
        /// LockKeyWordsHelper.CheckLockKeyWordsByCapturer and logs any failure through the
        /// single-result HanldvalidateKeywordsResoult before returning. Callers still decide the
        /// keyword's flag from the result.
        /// </summary>
        public LockKeyWordCheckResoult CheckKeyword(SnifKeyword word, FengChaoLoginCookie cookie)
        {
            // Start's local loop reads RunningState right after this call, so it sees 1 for each
            // keyword that came through here.
            word.RunningState = 1;
            LockLog log = new LockLog() { State = NotifyState.ValidateKeyword, KeyWordID = word.SEKeywordID, UpdateTime = DateTime.Now, Info = "开始验证关键词" };
            // The notice goes out before the check, so the listener sees the keyword enter
            // validation even when the check is slow or throws.
            pipeMsgSender.SendMessage(new NotifyMsg(pipeMsgSender.PipeName, log).GetByteData());
            var resoult = LockKeyWordsHelper.CheckLockKeyWordsByCapturer(cookie, word);
            HanldvalidateKeywordsResoult(resoult);
            return resoult;
        }

        /// <summary>
        /// 完成了则引发
        /// </summary>
        public event EventHandler OnCompleted;

        /// <summary>
        /// Logs each failed result in a batch. For every result it builds a LockkeywordLog with
        /// price, quality and target data, stores it through Bll, sends it over the pipe and writes
        /// an error line; results with IsOk true are passed over. State is BaiduError when
        /// IfBaiduError is set and ValidateKeywordsFailed otherwise. NewPrice, PriceFluctuations
        /// and CurrentRanking are written as 0. An exception, for instance from a null entry, ends
        /// the loop and is logged, so the later entries are not logged.
        /// </summary>
        private void HanldvalidateKeywordsResoult(List<LockKeyWordCheckResoult> resoult)
        {
            LogCreator.Debug("验证结果记录日志");
            try
            {
                foreach (var r in resoult)
                {
                    if (!r.IsOk)
                    {
                        LockkeywordLog keywordLog = new LockkeywordLog()
                        {
                            CurrentPrice = (float)r.CurrentPrice,
                            OriginalPrice = r.SnifKeyword.OriginalPrice ?? 0,
                            CurrentRanking = 0,
                            KeyWordID = r.SnifKeyword.SEKeywordID,
                            MaxPrice = (double)r.SnifKeyword.Maxprise,
                            NewPrice = 0f,
                            PriceFluctuations = 0f,
                            TargetRanking = r.SnifKeyword.TargetRanking,
                            UpdateTime = DateTime.Now,
                            State = r.IfBaiduError ? LockKeywordStatesCode.BaiduError : LockKeywordStatesCode.ValidateKeywordsFailed,
                            Info = r.ErrorMessage,
                            PCQuality = r.PCQuality,
                            MQuality = r.MQuality
                        };
                        // The insert holds lockObj, the same monitor the selectors hold, so it
                        // waits while another thread is choosing a keyword.
                        lock (lockObj)
                        {
                            this.Bll.InsertKeyWordLogs(keywordLog);
                        }
                        pipeMsgSender.SendMessage(new NotifyMsg(pipeMsgSender.PipeName, NotifyMsgHelper.GetLockLog(keywordLog)).GetByteData());
                        LogCreator.Error(string.Format("[{2}关键词检查错误]错误代码：{0},错误消息{1},关键词ID：{3}", r.ErrorCode, r.ErrorMessage, r.SnifKeyword.KeywordName, r.SnifKeyword.SEKeywordID));
                    }
                }
            }
            catch (Exception ex)
            {
                LogCreator.Error(ex);
            }
        }


        /// <summary>
        /// Single-result counterpart used by CheckKeyword and the runners. A failed check is
        /// stored, sent and logged exactly as in the batch version. A passing check whose
        /// IfSameRegion is false is only reported over the pipe as ValidateKeywordsRegionFailed,
        /// with no database row. CheckKeyword still returns it unchanged, so callers treat that
        /// keyword as passing.
        /// </summary>
        private void HanldvalidateKeywordsResoult(LockKeyWordCheckResoult resoult)
        {
            LogCreator.Debug("验证结果记录日志");
            try
            {
                if (!resoult.IsOk)
                {
                    LockkeywordLog keywordLog = new LockkeywordLog()
                    {
                        CurrentPrice = (float)resoult.CurrentPrice,
                        OriginalPrice = resoult.SnifKeyword.OriginalPrice ?? 0,
                        PCQuality = resoult.PCQuality,
                        MQuality = resoult.MQuality,
                        CurrentRanking = 0,
                        KeyWordID = resoult.SnifKeyword.SEKeywordID,
                        MaxPrice = (double)resoult.SnifKeyword.Maxprise,
                        NewPrice = 0f,
                        PriceFluctuations = 0f,
                        TargetRanking = resoult.SnifKeyword.TargetRanking,
                        UpdateTime = DateTime.Now,
                        State = resoult.IfBaiduError ? LockKeywordStatesCode.BaiduError : LockKeywordStatesCode.ValidateKeywordsFailed,
                        Info = resoult.ErrorMessage
                    };
                    lock (lockObj)
                    {
                        this.Bll.InsertKeyWordLogs(keywordLog);
                    }
                    pipeMsgSender.SendMessage(new NotifyMsg(pipeMsgSender.PipeName, NotifyMsgHelper.GetLockLog(keywordLog)).GetByteData());
                    LogCreator.Error(string.Format("[{2}关键词检查错误]错误代码：{0},错误消息{1},关键词ID：{3}", resoult.ErrorCode, resoult.ErrorMessage, resoult.SnifKeyword.KeywordName, resoult.SnifKeyword.SEKeywordID));
                }
                else if (!resoult.IfSameRegion)
                {
                    // Only KeyWordID and State are filled; the other log fields keep their default
                    // values in the pipe message.
                    LockkeywordLog keywordLog = new LockkeywordLog()
                    {
                        KeyWordID = resoult.SnifKeyword.SEKeywordID,
                        State = LockKeywordStatesCode.ValidateKeywordsRegionFailed
                    };
                    pipeMsgSender.SendMessage(new NotifyMsg(pipeMsgSender.PipeName, NotifyMsgHelper.GetLockLog(keywordLog)).GetByteData());
                }
            }
            catch (Exception ex)
            {
                LogCreator.Error(ex);
            }
        }

        /// <summary>
        /// Collects up to MaxValidateGroupCount keywords by calling GetNextSnifKeyword repeatedly.
        /// A null pick is not added, so the list can be shorter than the limit, and a
        /// MaxValidateGroupCount left at 0 gives an empty list. On an exception it logs the error
        /// and returns the keywords gathered so far.
        /// </summary>
        private List<SnifKeyword> GetValidateKeywordsGroup()
        {
            List<SnifKeyword> resoult = new List<SnifKeyword>();
            try
            {
                for (int i = 0; i < this.MaxValidateGroupCount; i++)
                {
                    SnifKeyword word = new SnifKeyword();
                    this.GetNextSnifKeyword(out word);
                    if (word != null)
                        resoult.Add(word);
                    continue;
                }
                return resoult;
            }
            catch (Exception ex)
            {
                LogCreator.Error(ex.ToString());
                return resoult;
            }
        }

        #region 消息操作
        /// <summary>
        /// Loads the given IDs from the data layer outside the lock, so the runners are not held up
        /// by the database call. It then appends the rows under lockObj. New words go to the end of
        /// the list and are put in order only when the next Start re-sorts it. Nothing here checks
        /// for an ID that is already present, so a returned row is appended even then. Last, it
        /// re-sends the per-account totals.
        /// </summary>
        private void AddKeyword(long[] keywords)
        {
            var words = Bll.GetSnifKeywordsByKeywordID(keywords);
            lock (lockObj)
            foreach (var word in words)
            {
                AllKeyWords.Add(word);
            }
            SendLockCountAsyn();
        }

        /// <summary>
        /// Marks keywords as removed by setting flag to -1 instead of taking them out of the list.
        /// CheckAllComplete counts only flags 0 and 1, so a -1 word no longer keeps the round open.
        /// The word stays in AllKeyWords and SendLockCount still counts it. Only the first entry
        /// with each ID is marked, and IDs not in the list are ignored.
        /// </summary>
        private void DeleteKeyword(long[] keywords)
        {

            lock (lockObj)
            foreach (var key in keywords)
            {
                var word = AllKeyWords.Where(u => u.SEKeywordID == key).FirstOrDefault();
                if (word != null)
                {
                    word.flag = -1;//将状态改为删除
                }
            }
        }

        /// <summary>
        /// Copies the settings carried by each LockInfo onto the first in-memory keyword with the
        /// same SEKeywordID, under lockObj; unknown IDs are skipped. Numeric fields are narrowed by
        /// casts, for example TargetRanking to int and the prices to float.
        /// </summary>
        private void UpdataKeyword(LockInfo[] keywords)
        {
            lock (lockObj)
            foreach (var key in keywords)
            {
                var word = AllKeyWords.Where(u => u.SEKeywordID == key.SEKeywordID).FirstOrDefault();
                if (word != null)
                {
                    word.TargetRanking = (int)key.TargetRanking;
                    word.LowInterval = (float)key.LowInterval;
                    word.Maxprise = (float)key.MaxPrice;
                    // Minprise is replaced only when the keyword already has a non-zero minimum. A
                    // keyword at 0 keeps 0, whatever MinPrice the message carries.
                    if (word.Minprise != 0f)
                    {
                        word.Minprise = (float)key.MinPrice;
                    }
                    word.RegionalID = (long)(int)key.RegionID;
                    word.LeftHighRanking = key.LeftHighRanking;
                    word.LeftLowRanking = key.LeftLowRanking;
                    word.RightHighRanking = key.RightHighRanking;
                    word.RightLowRanking = key.RightLowRanking;
                    word.BiddingPolicy = key.BiddingPolicy;
                    word.PriceSetPolicy = key.PriceSetPolicy;
                    word.RankingPolicy = key.RankingPolicy;
                    word.Url = key.URL;
                    word.KeywordPriority = key.Priority;
                    word.Device = key.Device;
                    word.Baiduhui = key.Baiduhui;
                    // Resetting AdjustStatus to NoUpdate means that, among the AdjustStatus-based
                    // branches in Start, only the quick branch can match this keyword on its next
                    // pass.
                    word.AdjustStatus = PriceAdjustStatus.NoUpdate;
                    LogCreator.Debug(string.Format("修改关键词--   [TargetRanking]：{0}       [LowInterval]：{1}       [Maxprise]：{2}              [RegionalID]：{3}",
                        word.TargetRanking, word.LowInterval, word.Maxprise, word.RegionalID));
                    LogCreator.Debug(string.Format("修改关键词--   [LeftHighRanking]：{0}     [LeftLowRanking]：{1}    [RightHighRanking]：{2}      [RightLowRanking]：{3}",
                        word.LeftHighRanking, word.LeftLowRanking, word.RightHighRanking, word.RightLowRanking));
                    LogCreator.Debug(string.Format("修改关键词--   [BiddingPolicy]：{0}       [PriceSetPolicy]：{1}    [RankingPolicy]：{2}         [Url]：{3}",
                        word.BiddingPolicy, word.PriceSetPolicy, word.RankingPolicy, word.Url));
                }
            }
        }

        /// <summary>
        /// Puts keywords back in line with top priority. It sets Priority to 100, clears RunTime,
        /// sets flag 0 so CheckAllComplete counts the word as pending again, and resets
        /// PriceAdjustState.Index to 0 when a state exists. Every entry whose ID is listed is
        /// updated. A null or empty array changes nothing.
        /// </summary>
        private void SetKeywordHighRun(long[] keywords)
        {
            lock (lockObj)
            {
                if (keywords != null && keywords.Length > 0)
                {
                    // Contains scans the array once per keyword, so the cost grows with the list
                    // size times the array length.
                    var words = from u in this.AllKeyWords where keywords.Contains(u.SEKeywordID) select u;
                    foreach (var word in words)
                    {
                        word.Priority = 100;
                        word.RunTime = null;
                        word.flag = 0;
                        if (word.PriceAdjustState != null)
                        {
                            word.PriceAdjustState.Index = 0;//刷新进度
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets flag -1 on every keyword whose ID is listed, which takes it out of
        /// CheckAllComplete's pending count for the rest of this round. SetKeywordHighRun can bring
        /// it back with flag 0. The pipe handler passes only non-null arrays here.
        /// </summary>
        private void SetKeywordNextRun(long[] keywords)
        {
            lock (lockObj)
            {
                var words = from u in this.AllKeyWords where keywords.Contains(u.SEKeywordID) select u;
                foreach (var word in words)
                {
                    word.flag = -1;
                }
            }
        }
        #endregion

        #region 关键词操作
        /// <summary>
        /// Picks the next keyword to run while holding lockObj. The GroupControl setting chooses
        /// the selector: 2 selects by account, 3 by campaign, 4 by group, and 1, any other value or
        /// a missing entry uses the default selector. seAccountIds and PriceAdjustSleepTime go to
        /// whichever selector is chosen. The pick is then checked against the time-lock row that
        /// Bll.GetLockKeyword returns for the current time. No pick ends the search with null, and
        /// a pick without a row is returned as it is.
        /// </summary>
        private void GetNextSnifKeyword(out SnifKeyword keyword,List<long> seAccountIds = null)
        {
            lock (lockObj)
            {
                while (true)
                {
                    if(Program.Settings.Contains("GroupControl"))
                    {
                        switch (Program.Settings["GroupControl"].ToString())
                        {
                            case "1":
                                keyword = GetNextSnifKeywordController.GetNextSnifKeywordByDefault(AllKeyWords, PriceAdjustSleepTime, seAccountIds);
                                break;
                            case "2":
                                keyword = GetNextSnifKeywordController.GetNextSnifKeywordByAccount(AllKeyWords, PriceAdjustSleepTime, seAccountIds);
                                break;
                            case "3":
                                keyword = GetNextSnifKeywordController.GetNextSnifKeywordByCompaign(AllKeyWords, PriceAdjustSleepTime, seAccountIds);
                                break;
                            case "4":
                                keyword = GetNextSnifKeywordController.GetNextSnifKeywordByGroup(AllKeyWords, PriceAdjustSleepTime, seAccountIds);
                                break;
                            default:
                                keyword = GetNextSnifKeywordController.GetNextSnifKeywordByDefault(AllKeyWords, PriceAdjustSleepTime, seAccountIds);
                                break;
                        }
                    }
                    else
                    {
                        keyword = GetNextSnifKeywordController.GetNextSnifKeywordByDefault(AllKeyWords, PriceAdjustSleepTime, seAccountIds);
                    }
                    if (keyword == null)
                        break;
                    // This database lookup runs while lockObj is held, so pipe handlers that need
                    // the lock wait for it.
                    var keytime = Bll.GetLockKeyword(DateTime.Now, keyword.SEKeywordID);
                    if (keytime == null)
                        break;
                    // A row with IsLock false sets flag 4 on the keyword, and the loop asks the
                    // selector again. One call can therefore skip several such keywords before it
                    // returns.
                    if (keytime.IsLock == false)
                    {
                        keyword.flag = 4;
                        continue;
                    }
                    //如果设置了锁定重排就用关键词本身的锁定区间，否则就用时间段的锁定区间
                    if (keyword.LockRunkingMode != LockRunkingMode.RunAveragePrice)
                    {
                        keyword.LeftHighRanking = keytime.LeftHighRanking;
                        keyword.LeftLowRanking = keytime.LeftLowRanking;
                    }
                    // The right-side range, both policies, the price bounds and IsLock always come
                    // from the time row. RankingPolicy is set to 0, so the keyword does not take
                    // the follow or suppress branches in Start, which need 1 or 2, unless an
                    // update message sets RankingPolicy again before it is dispatched.
                    keyword.RightHighRanking = keytime.RightHighRanking;
                    keyword.RightLowRanking = keytime.RightLowRanking;
                    keyword.BiddingPolicy = keytime.BiddingPolicy;
                    keyword.PriceSetPolicy = keytime.PriceSetPolicy;
                    keyword.Minprise = keytime.MinPrice;
                    keyword.Maxprise = keytime.MaxPrice;
                    keyword.IsLock = keytime.IsLock;
                    keyword.RankingPolicy = 0;
                    break;
                }
                LogCreator.Debug("获取下一个词");
                LogCreator.Debug(string.Format("检查Keyword是否为空 ：{0}", keyword == null));
            }
        }


        /// <summary>
        /// Selects a further keyword that matches regionID, drive and seaccountid, using the same
        /// GroupControl mapping as GetNextSnifKeyword. Unlike GetNextSnifKeyword it does not call
        /// Bll.GetLockKeyword. The picked word keeps its own ranges and policies and is not skipped
        /// for an IsLock-false time row.
        /// </summary>
        private void GetNextSnifKeywordByRegionAndDrive(out SnifKeyword keyword, long regionID, int drive ,long seaccountid)
        {
            lock (lockObj)
            {
                if (Program.Settings.Contains("GroupControl"))
                {
                    switch (Program.Settings["GroupControl"].ToString())
                    {
                        case "1":
                            keyword = GetNextSnifKeywordController.GetNextSnifKeywordByDefaultByRegionAndDrive(AllKeyWords, PriceAdjustSleepTime, regionID, drive, seaccountid);
                            break;
                        case "2":
                            keyword = GetNextSnifKeywordController.GetNextSnifKeywordByAccountByRegionAndDrive(AllKeyWords, PriceAdjustSleepTime, regionID, drive, seaccountid);
                            break;
                        case "3":
                            keyword = GetNextSnifKeywordController.GetNextSnifKeywordByCompaignByRegionAndDrive(AllKeyWords, PriceAdjustSleepTime, regionID, drive, seaccountid);
                            break;
                        case "4":
                            keyword = GetNextSnifKeywordController.GetNextSnifKeywordByGroupByRegionAndDrive(AllKeyWords, PriceAdjustSleepTime, regionID, drive, seaccountid);
                            break;
                        default:
                            keyword = GetNextSnifKeywordController.GetNextSnifKeywordByDefaultByRegionAndDrive(AllKeyWords, PriceAdjustSleepTime, regionID, drive, seaccountid);
                            break;
                    }
                }
                else
                {
                    keyword = GetNextSnifKeywordController.GetNextSnifKeywordByDefaultByRegionAndDrive(AllKeyWords, PriceAdjustSleepTime, regionID, drive, seaccountid);
                }
                LogCreator.Debug("获取下一个词");
                LogCreator.Debug(string.Format("检查Keyword是否为空 ：{0}", keyword == null));
            }
        }

        /// <summary>
        /// 检查是否全部完成
        /// </summary>
        /// <returns></returns>
        private bool CheckAllComplete()
        {
            bool resoult = false;
            lock (lockObj)
            {
                // The log line counts only flags and ignores Status, so its totals can differ from
                // what the check below uses.
                LogCreator.Debug(string.Format("检查剩余关键词数量 Normal:{0}; Running:{1}",
                    this.AllKeyWords.Where(u => u.flag == 0).Count(),
                    this.AllKeyWords.Where(u => u.flag == 1).Count()
                    ));
                // The round counts as finished when no keyword with Status 0 still has flag 0 or
                // 1. For example, flags 4, -1 and 4 give true, while one Status-0 word at flag 1
                // gives false. Words with Status 1, which the API thread sets when a sniff finds
                // no ad positions, are ignored whatever their flag, so they cannot hold the round
                // open.
                resoult = this.AllKeyWords.Where(u => u.Status == 0 ).Where(u=>(u.flag == 1 || u.flag == 0)).Count() == 0;
            }
            return resoult;
        }
        #endregion
        /// <summary>
        /// Answers a ranking query for each requested ID. It finds the keyword in AllKeyWords,
        /// borrows a cookie for its account, sniffs the results page and validates the keyword. It
        /// then counts the left and right positions and sends a LockLog carrying the current rank
        /// and those counts. A missing ID or a failed validation stops the loop, so later IDs in
        /// the same message get no answer. An exception is logged, and the loop moves on to the
        /// next ID.
        /// </summary>
        private void ViewKeywordRuan(long[] keywords)
        {
            // One sniffer instance serves the whole batch, and its LoginCookies is swapped for
            // each keyword.
            var scan = FengChaoKeywordRankSnifferFactory.Create();
            for (int i = 0; i < keywords.Length; i++)
            {
                long keywordsid = keywords[i];
                try
                {
                    var keyword = this.AllKeyWords.Where(u => u.SEKeywordID == keywordsid).FirstOrDefault();
                    if (keyword == null)
                        break;
                    scan.LoginCookies = CoolkieController.GetFreeCoolkie(keyword.AccountName, keyword.Password, keyword.SEAccountID);
                    var validatekeyword = scan.SnifKeyword(keyword);
                    var resoul = LockKeyWordsHelper.CheckLockKeyWordsByCapturer(scan.LoginCookies, keyword);
                    if (!resoul.IsOk)
                    {
                        CoolkieController.ReleseCoolkie(scan.LoginCookies);
                        break;
                    }
                    // Left_One and Left_Other together make up the left count, and Right makes up
                    // the right count. For example, ranks [Left_One, Left_Other, Left_Other,
                    // Right] give 3 and 1.
                    var leftrank = validatekeyword.Ranks.Where(u => u.RankType == RankType.Left_One || u.RankType == RankType.Left_Other).Count();
                    var rightrank = validatekeyword.Ranks.Where(u => u.RankType == RankType.Right).Count();
                    int raankresoul = LockKeyWordsHelper.GetRank(validatekeyword, keyword);
                    var log = new LockLog() { KeyWordID = keyword.SEKeywordID, CurrentRanking = raankresoul, LeftRankNum = leftrank, RightRankNum = rightrank };
                    pipeMsgSender.SendMessage(new NotifyMsg(pipeMsgSender.PipeName, log).GetByteData());
                    CoolkieController.ReleseCoolkie(scan.LoginCookies);
                }
                catch (Exception ex)
                {
                    LogCreator.Error(new Exception("批量查询关键词排名异常", ex));
                }
            }
            
        }

        /// <summary>
        /// Refreshes in-memory keywords from fresh data-layer rows for the given IDs. It copies the
        /// target, both ranking ranges, both policies, the maximum price and IsLock. Minprise and
        /// the other fields keep their values, and rows whose ID is not in AllKeyWords are skipped.
        /// </summary>
        private void UpdateKeywordInfo(long[] keywords)
        {
            var words = Bll.GetSnifKeywordsByKeywordID(keywords);
            foreach (var key in words)
            {
                var word = AllKeyWords.Where(u => u.SEKeywordID == key.SEKeywordID).FirstOrDefault();
                if (word == null)
                    continue;
                word.TargetRanking = key.TargetRanking;
                word.LeftHighRanking = key.LeftHighRanking;
                word.LeftLowRanking = key.LeftLowRanking;
                word.RightHighRanking = key.RightHighRanking;
                word.RightLowRanking = key.RightLowRanking;
                word.BiddingPolicy = key.BiddingPolicy;
                word.PriceSetPolicy = key.PriceSetPolicy;
                word.Maxprise = key.Maxprise;
                word.IsLock = key.IsLock;
            }
        }

        /// <summary>
        /// Builds a batch for the API sniffer: up to 5 validated keywords that share one account,
        /// region and device, plus the cookie they were validated with. It pulls a seed keyword and
        /// skips filtered ones with flag 4. Outside the cloud path it also skips accounts that
        /// TokenRecorder.CanUserApi refuses. It then validates the seed. A failing seed releases
        /// its cookie, gets flag 4 and is logged, and the search goes on. The first passing seed
        /// grows into the batch, and its cookie stays borrowed for the caller to release. When no
        /// keyword is left, the result is empty and seAccountId stays 0.
        /// </summary>
        private List<LockKeyWordCheckResoult> GetKeywords(out FengChaoLoginCookie cookie,out long seAccountId, bool isCloud= false)
        {
            seAccountId = 0L;
            List<LockKeyWordCheckResoult> resoult = new List<LockKeyWordCheckResoult>();
            while (true)
            {
                SnifKeyword keyword = new SnifKeyword() {flag=0 };

                // With isCloud the quota list is not passed, so refused accounts stay eligible.
                // The only call in Start passes false.
                if (isCloud)
                {
                    this.GetNextSnifKeyword(out keyword);
                }
                else
                {
                    // The API path passes seAccountIdsQuota, so the selector receives the accounts
                    // already refused this round.
                    this.GetNextSnifKeyword(out keyword, seAccountIdsQuota);
                }
                if(keyword==null)
                {
                    break;
                }
                if (KeywordFilterHelper.IfInKeywordFilter(keyword, Program.Settings))
                {
                    pipeMsgSender.SendMessage(new NotifyMsg(pipeMsgSender.PipeName, new LockLog() { State = NotifyState.Information, KeyWordID = keyword.SEKeywordID,UpdateTime = DateTime.Now ,Flag=2, Info ="此关键词在锁定排除列表中，本次不进行调价"}).GetByteData());
                    keyword.flag = 4;
                    continue;
                }
                // An account that fails the API check is remembered in seAccountIdsQuota. Its
                // keyword is reset to flag 0, so it stays pending and is not marked done.
                if (!isCloud && !TokenRecorder.CanUserApi(keyword.SEAccountID))
                {
                    seAccountIdsQuota.Add(keyword.SEAccountID);
                    keyword.flag = 0;
                    continue;
                }
                // The cookie is borrowed before validation because CheckKeyword needs the
                // account's login. On success it is handed out through the out parameter; on
                // failure it is released at the end of this pass.
                cookie = CoolkieController.GetFreeCoolkie(keyword.AccountName, keyword.Password, keyword.SEAccountID);
                var seedResult = this.CheckKeyword(keyword, cookie);
                if (seedResult != null && seedResult.IsOk)
                {
                    //设置原价
                    if (keyword.PriceAdjustState == null)
                    {
                        // Only the first successful validation sets PriceAdjustState and
                        // OriginalPrice, and keyword objects carry over between rounds. For
                        // example, a first check at 1.20 and a later one at 1.50 leave
                        // OriginalPrice at 1.20.
                        keyword.PriceAdjustState = new PriceAdjustState();
                        keyword.PriceAdjustState.CurrentPrice = (float)seedResult.CurrentPrice;
                        keyword.OriginalPrice = (float)seedResult.CurrentPrice;
                    }
                    seedResult.SnifKeyword = keyword;
                    // seAccountId reports the seed's account to the caller.
                    seAccountId = keyword.SEAccountID;
                    resoult.Add(seedResult);

                    // After one keyword passes, further keywords with the same region, device and
                    // account are pulled so they can share its cookie and one sniff call. The
                    // inner loop ends by returning at 5 words or when none is left; a filtered
                    // word is skipped.
                    while (true)
                    {
                        SnifKeyword word = new SnifKeyword() { flag = 0 };
                        GetNextSnifKeywordByRegionAndDrive(out word, keyword.RegionalID, keyword.Device,keyword.SEAccountID);
                        if (word == null)
                            return resoult;
                        if (KeywordFilterHelper.IfInKeywordFilter(word, Program.Settings))
                        {
                            pipeMsgSender.SendMessage(new NotifyMsg(pipeMsgSender.PipeName, new LockLog() { State = NotifyState.Information, KeyWordID = word.SEKeywordID, UpdateTime = DateTime.Now, Flag = 2, Info ="此关键词在锁定排除列表中，本次不进行调价" }).GetByteData());
                            word.flag = 4;
                            continue;
                        }
                        var wordResult = this.CheckKeyword(word, cookie);
                        if (wordResult != null && wordResult.IsOk)
                        {
                            //设置原价
                            if (word.PriceAdjustState == null)
                            {
                                word.PriceAdjustState = new PriceAdjustState();
                                word.PriceAdjustState.CurrentPrice = (float)wordResult.CurrentPrice;
                                word.OriginalPrice = (float)wordResult.CurrentPrice;
                            }
                            wordResult.SnifKeyword = word;
                            resoult.Add(wordResult);
                            if (resoult.Count >= 5)
                                return resoult;
                        }
                        else
                        {
                            word.flag = 4;
                            // This logs the first keyword's result (seedResult), not wordResult, so the failed
                            // word's own error is not recorded here.
                            this.HanldvalidateKeywordsResoult(seedResult);
                        }
                    }
                }
                // Reached only when the seed failed validation, because the inner loop leaves the
                // method through return.
                CoolkieController.ReleseCoolkie(cookie);
                keyword.flag = 4;
                this.HanldvalidateKeywordsResoult(seedResult);
            }
            // With nothing left, the out cookie is a fresh FengChaoLoginCookie rather than null,
            // and the caller's finally still hands it to ReleseCoolkie.
            cookie = new FengChaoLoginCookie();
            return resoult;
        }

        /// <summary>
        /// Runs one full round and returns when it is over. It resets the speed counters, derives a
        /// thread count, clears the quota list, announces BeginRun and re-sorts the keywords. It
        /// can also mark last-run keywords done, and it clears uploaded keyword data. With
        /// IsLocalLock set to 1, the local sniffer loop runs first on this thread, and if it
        /// finishes everything the API thread is never started. Otherwise the API thread runs while
        /// this thread polls apiiscomplete once a second, then clears round state and raises
        /// OnCompleted.
        /// </summary>
        public void Start()
        {
            RankSpeedStatistic.BeginRunTime = DateTime.Now;
            RankSpeedStatistic.ViewAPICount = 0;
            RankSpeedStatistic.ViewAPIWordCount = 0;
            RankSpeedStatistic.ViewFengChaoCount = 0;
            RankSpeedStatistic.ViewFengChaoWordCount = 0;
            RankSpeedStatistic.ViewCloudCount = 0;
            RankSpeedStatistic.ViewCloudWordCount = 0;
            LogCreator.Debug("启动Runner");
            // threadCount is the larger of 3 and the highest GetAccountThread value over the
            // distinct accounts. For example, accounts returning 2 and 5 give 5, and accounts all
            // returning 1 give 3. A new service client is created for each account here instead of
            // using Services.
            int threadCount = 3;
            foreach (long accountId in AllKeyWords.Select(u => u.SEAccountID).Distinct())
            {
                int accountThread = new BRISAVO.Services.WCF.ServiceReferences.BRISAVOReferences().BRISAVOService.GetAccountThread(accountId);
                if (accountThread > threadCount)
                    threadCount = accountThread;
            }
            LogCreator.Error("启动线程数" + threadCount);

            try
            {
                this.seAccountIdsQuota = new List<long>();
                var startLog = new LockLog() { State = NotifyState.BeginRun, KeyWordID = 0, Info = "本轮调价开始" };
                pipeMsgSender.SendMessage(new NotifyMsg(pipeMsgSender.PipeName, startLog).GetByteData());
                // Re-sorting builds a new list, so keywords that AddKeyword appended since the
                // last round move into account, campaign, ad group and keyword order.
                AllKeyWords = AllKeyWords.OrderBy(o => o.AccountID).ThenBy(o => o.CampaignID).ThenBy(o => o.AdgroupID).ThenBy(o => o.KeywordID).ToList();
                // With IsRunLast set to 1, every keyword whose ID is in Bll.GetLastRunKeyword gets
                // flag 4 and a LastRunCompleted notice, so it is skipped this round. Each ID is
                // compared with every keyword, so all entries sharing an ID are marked. int.Parse
                // throws on a non-numeric value, and the outer catch then ends the round.
                if (Program.Settings.Contains("IsRunLast") && int.Parse(Program.Settings["IsRunLast"].ToString()) == 1)
                {
                    long[] lastRunKeywordIDs = Bll.GetLastRunKeyword();
                    foreach (long lastRunID in lastRunKeywordIDs)
                    {
                        foreach (var word in AllKeyWords)
                        {
                            if (lastRunID == word.SEKeywordID)
                            {
                                pipeMsgSender.SendMessage(new NotifyMsg(pipeMsgSender.PipeName, new LockLog() { State = NotifyState.LastRunCompleted, KeyWordID = word.SEKeywordID, UpdateTime = DateTime.Now, Flag = 2 ,Info="上次已经调整完成"}).GetByteData());
                                word.flag = 4;
                            }
                        }
                    }
                }
                Bll.ClearUploadKeyword();
                // The API thread's lambda captures apiiscomplete. That thread sets it to signal
                // the end, and the poll loop below waits for it.
                bool apiiscomplete = false;
                // Local mode handles one keyword at a time on this thread. A single
                // BaiduSnifferFactory sniffer is shared by all nine strategy objects, and there is
                // a 3-second pause after each pick. The loop ends only when GetNextSnifKeyword
                // returns null and CheckAllComplete is true. A null pick while work is still open
                // waits 500 ms and tries again.
                if (Program.Settings.Contains("IsLocalLock") && Program.Settings["IsLocalLock"].ToString() == "1")//是否开启本地API调词
                {
                    IKeywordRankSniffer scan = BaiduSnifferFactory.Create();
                    QuickPriceAdjust quick = new QuickPriceAdjust(scan, this.Bll, this.pipeMsgSender);
                    MinorPriceAdjust minor = new MinorPriceAdjust(scan, this.Bll, this.pipeMsgSender);
                    AveragePriceAdjust average = new AveragePriceAdjust(scan, this.Bll, this.pipeMsgSender);
                    RestorePriceAdjust restore = new RestorePriceAdjust(scan, this.Bll, this.pipeMsgSender);
                    FollowPriceAdjust follow = new FollowPriceAdjust(scan, this.Bll, this.pipeMsgSender);
                    SuppressPriceAdjust suppress = new SuppressPriceAdjust(scan, this.Bll, this.pipeMsgSender);
                    ExactSuccessPriceAdjust exactsuccess = new ExactSuccessPriceAdjust(scan, this.Bll, this.pipeMsgSender);
                    ExactUnSuccessPriceAdjust exactunsuccess = new ExactUnSuccessPriceAdjust(scan, this.Bll, this.pipeMsgSender);
                    SpeedModeAdjust speed = new SpeedModeAdjust(scan, this.Bll, this.pipeMsgSender);
                    SnifKeyword keyword = new SnifKeyword() { flag = 0 };
                    while (true)
                    {
                        this.GetNextSnifKeyword(out keyword);
                        if (keyword != null)
                        {
                            // The pause comes before the filter check, so filtered keywords also
                            // cost 3 seconds each.
                            Thread.Sleep(3000);
                            if (KeywordFilterHelper.IfInKeywordFilter(keyword, Program.Settings))
                            {
                                pipeMsgSender.SendMessage(new NotifyMsg(pipeMsgSender.PipeName, new LockLog() { State = NotifyState.Information, KeyWordID = keyword.SEKeywordID, UpdateTime = DateTime.Now, Flag = 2, Info = "此关键词在锁定排除列表中，本次不进行调价" }).GetByteData());
                                keyword.flag = 4;
                                continue;
                            }
                            // The cookie is borrowed before any checks. The outer finally of this
                            // block releases it on every exit, including each continue, because
                            // leaving a try by continue still runs its finally.
                            FengChaoLoginCookie cookie = CoolkieController.GetFreeCoolkie(keyword.AccountName, keyword.Password, keyword.SEAccountID);
                            try
                            {
                                try
                                {
                                    var resoult = this.CheckKeyword(keyword, cookie);
                                    if (resoult.IsOk)
                                    {
                                        // The time-lock row is fetched again after validation.
                                        // When a row exists and IsLock is true, the keyword takes
                                        // its ranges, policies and price bounds from it as in
                                        // GetNextSnifKeyword, and RankingPolicy becomes 0.
                                        var timeLock = Bll.GetLockKeyword(DateTime.Now, keyword.SEKeywordID);
                                        if (timeLock != null)
                                        {
                                            if (timeLock.IsLock == false && keyword.RunningState == 0)
                                            {
                                                keyword.flag = 4;
                                                continue;
                                            }
                                            else if (timeLock.IsLock || keyword.RunningState != 1)
                                            {
                                                //如果设置了锁定重排就用关键词本身的锁定区间，否则就用时间段的锁定区间
                                                if (keyword.LockRunkingMode != LockRunkingMode.RunAveragePrice)
                                                {
                                                    keyword.LeftHighRanking = timeLock.LeftHighRanking;
                                                    keyword.LeftLowRanking = timeLock.LeftLowRanking;
                                                }
                                                keyword.RightHighRanking = timeLock.RightHighRanking;
                                                keyword.RightLowRanking = timeLock.RightLowRanking;
                                                keyword.BiddingPolicy = timeLock.BiddingPolicy;
                                                keyword.PriceSetPolicy = timeLock.PriceSetPolicy;
                                                keyword.Maxprise = timeLock.MaxPrice;
                                                keyword.Minprise = timeLock.MinPrice;
                                                keyword.IsLock = timeLock.IsLock;
                                                keyword.RankingPolicy = 0;
                                            }
                                        }
                                        // The cookie is kept alive with HeartCookie and installed
                                        // on the shared sniffer together with the account, because
                                        // every strategy object was built on that same sniffer and
                                        // acts for the current keyword's account.
                                        HeartbeatController.HeartCookie(cookie);
                                        scan.LoginCookies = cookie;
                                        scan.LoginCookieAccount = new Account() { AccountName = keyword.AccountName, LocalAccountParentID = keyword.AccountID, Password = keyword.Password, SEAccountID = keyword.SEAccountID };
                                        //设置原价
                                        if (keyword.PriceAdjustState == null)
                                        {
                                            keyword.PriceAdjustState = new PriceAdjustState();
                                            keyword.PriceAdjustState.CurrentPrice = (float)resoult.CurrentPrice;
                                            keyword.OriginalPrice = (float)resoult.CurrentPrice;
                                        }
                                        var validatekeyword = scan.SnifKeyword(keyword);
                                        // After the sniff, a ClearMinorAdjustLog action carrying
                                        // the keyword ID and a trailing comma is sent before any
                                        // strategy runs.
                                        pipeMsgSender.SendMessage(new NotifyMsg(pipeMsgSender.PipeName, new ActionMsg(pipeMsgSender.PipeName) { ActionType = ActionTypes.ClearMinorAdjustLog, Parameters = keyword.SEKeywordID + "," }).GetByteData());
                                        // In quick mode SpeedModeAdjust handles the keyword on its
                                        // own. The inner finally marks it done and releases the
                                        // cookie, and continue skips the strategy chain. In normal
                                        // mode RunningState is set to 1 instead.
                                        if (Program.Settings["IsQuick"].ToString() == "1")
                                        {
                                            try
                                            {
                                                speed.Start(validatekeyword, resoult);
                                                continue;
                                            }
                                            finally
                                            {
                                                keyword.flag = 4;
                                                CoolkieController.ReleseCoolkie(cookie);
                                            }
                                        }
                                        else
                                        {
                                            keyword.RunningState = 1;
                                        }
                                        // The strategy chain is tried in order and the first match
                                        // wins. RankingPolicy 1 follows and 2 suppresses. Next,
                                        // for flag-1 words in RunState NoUpdate, AdjustStatus
                                        // picks quick, minor, average or restore. Last, RunState
                                        // ArriveRanking or NotArriveRanking picks the two economy
                                        // strategies without checking flag. For example, flag 1,
                                        // NoUpdate, RankingPolicy 0 and AdjustStatus
                                        // MinorPriceAdjust go to minor. A keyword that matches no
                                        // branch gets no strategy run.
                                        try
                                        {
                                            if (keyword.RankingPolicy == 1 && keyword.RunState.State == RunStateEnum.NoUpdate && keyword.flag == 1 && keyword.AdjustStatus != PriceAdjustStatus.MinorPriceAdjust)//开始跟随对手调价
                                            {
                                                LogCreator.Debug(string.Format("关键词【{0}】开始跟随对手调价", keyword.KeywordName));
                                                follow.Start(validatekeyword, resoult);
                                            }
                                            else if (keyword.RankingPolicy == 2 && keyword.RunState.State == RunStateEnum.NoUpdate && keyword.flag == 1 && keyword.AdjustStatus != PriceAdjustStatus.MinorPriceAdjust)//开始压制对手调价
                                            {
                                                LogCreator.Debug(string.Format("关键词【{0}】开始压制对手调价,关键词更新时间{1}", keyword.KeywordName,keyword.RunTime));
                                                suppress.Start(validatekeyword, resoult);
                                            }
                                            else if (keyword.flag == 1 && keyword.RunState.State == RunStateEnum.NoUpdate && keyword.AdjustStatus != PriceAdjustStatus.MinorPriceAdjust && keyword.AdjustStatus != PriceAdjustStatus.AveragePriceAdjust && keyword.AdjustStatus != PriceAdjustStatus.PriceAdjustState)//开始快速调价
                                            {
                                                LogCreator.Debug(string.Format("关键词【{0}】开始快速调价", keyword.KeywordName));
                                                quick.Start(validatekeyword, resoult);
                                            }
                                            else if (keyword.flag == 1 && keyword.RunState.State == RunStateEnum.NoUpdate && keyword.AdjustStatus == PriceAdjustStatus.MinorPriceAdjust)//微调
                                            {
                                                LogCreator.Debug(string.Format("关键词【{0}】开始微调", keyword.KeywordName));
                                                minor.Start(validatekeyword, resoult);
                                            }
                                            else if (keyword.flag == 1 && keyword.RunState.State == RunStateEnum.NoUpdate && keyword.AdjustStatus == PriceAdjustStatus.AveragePriceAdjust)//对半
                                            {
                                                LogCreator.Debug(string.Format("关键词【{0}】开始对半调价", keyword.KeywordName));
                                                average.Start(validatekeyword, resoult);
                                            }
                                            else if (keyword.flag == 1 && keyword.RunState.State == RunStateEnum.NoUpdate && keyword.AdjustStatus == PriceAdjustStatus.PriceAdjustState)//恢复原价
                                            {
                                                LogCreator.Debug(string.Format("关键词【{0}】开始对恢复原价", keyword.KeywordName));
                                                restore.Start(validatekeyword, resoult);
                                            }
                                            else if (keyword.RunState.State == RunStateEnum.ArriveRanking)//实现经济性在范围内
                                            {
                                                LogCreator.Debug(string.Format("关键词【{0}】开始达到排名的经济调价", keyword.KeywordName));
                                                exactsuccess.Start(validatekeyword, resoult);
                                            }
                                            else if (keyword.RunState.State == RunStateEnum.NotArriveRanking)
                                            {
                                                LogCreator.Debug(string.Format("关键词【{0}】开始未达到排名的经济调价", keyword.KeywordName));
                                                exactunsuccess.Start(validatekeyword, resoult);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // A strategy failure is stored and sent as a
                                            // BaiduError log with the validation's price and
                                            // quality data, and flag 4 marks the keyword done.
                                            var errorLog = new LockkeywordLog() { CurrentPrice = (float)resoult.CurrentPrice, OriginalPrice = resoult.SnifKeyword.OriginalPrice ?? 0, PCQuality = resoult.PCQuality, MQuality = resoult.MQuality, CurrentRanking = 0, KeyWordID = resoult.SnifKeyword.SEKeywordID, MaxPrice = (double)resoult.SnifKeyword.Maxprise, NewPrice = 0f, PriceFluctuations = 0f, TargetRanking = resoult.SnifKeyword.TargetRanking, UpdateTime = DateTime.Now, State = LockKeywordStatesCode.BaiduError, Info = "凤巢调词发生未知异常:" + ex.Message };
                                            Bll.InsertKeyWordLogs(errorLog);
                                            pipeMsgSender.SendMessage(new NotifyMsg(pipeMsgSender.PipeName, NotifyMsgHelper.GetLockLog(errorLog)).GetByteData());
                                            LogCreator.Error(new Exception("凤巢调词过程发生未知异常：", ex));
                                            keyword.flag = 4;
                                        }
                                        // Each validated keyword ends here, and the outer finally
                                        // then releases the cookie.
                                        continue;
                                    }
                                    else
                                    {
                                        // A failed validation marks the keyword done and releases
                                        // the cookie here.
                                        keyword.flag = 4;
                                        this.HanldvalidateKeywordsResoult(resoult);
                                        CoolkieController.ReleseCoolkie(cookie);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // An error before or during validation produces a BaiduError
                                    // log with no keyword ID or prices, because the result is not
                                    // in scope here. The keyword is still marked done.
                                    var unknownLog = new LockkeywordLog() { CurrentRanking = 0, NewPrice = 0f, PriceFluctuations = 0f, UpdateTime = DateTime.Now, State = LockKeywordStatesCode.BaiduError, Info = "凤巢调词发生未知异常:" + ex.Message };
                                    Bll.InsertKeyWordLogs(unknownLog);
                                    pipeMsgSender.SendMessage(new NotifyMsg(pipeMsgSender.PipeName, NotifyMsgHelper.GetLockLog(unknownLog)).GetByteData());
                                    LogCreator.Error(new Exception("凤巢调词未知异常：", ex));
                                    keyword.flag = 4;
                                }
                                continue;
                            }
                            finally
                            {
                                CoolkieController.ReleseCoolkie(cookie);
                            }
                        }
                        else if (this.CheckAllComplete())
                        {
                            apiiscomplete = true;
                            break;
                        }
                        // Waits half a second before asking the selector again while open keywords
                        // remain but none can be selected.
                        Thread.Sleep(500);
                    }
                }
                // The API thread builds a SinifDistributer to split picks between the cloud and
                // batched API sniffers. It loops until CheckAllComplete is true, the budget runs
                // out or the balance exception arrives. Each pass picks keywords, sniffs them,
                // hands every result to a newly built strategy object and then sleeps for the
                // configured interval. The thread is created even when local mode has finished
                // everything, but it is started only if apiiscomplete is still false.
                Thread cloudapithread = new Thread(() =>
                {
                    SinifDistributer control = new SinifDistributer();
                    int weight = 10;
                    int.TryParse(LockKeyWordsHelper.RankKeyWordConfigDictionary["FreeWeight"].ToString(), out weight);
                    control.FreeWeight = weight;
                    // BaidWeight comes from a config entry chosen by the size of AllKeyWords when
                    // the thread starts. Under 100 keywords uses FreeWeight100, under 200 uses
                    // FreeWeight200, and so on up to FreeWeight500; 500 or more uses
                    // FreeWeightMore. For example, 250 keywords read FreeWeight300.
                    if (AllKeyWords.Count < 100)
                    {
                        int weightDefault = 0;
                        int.TryParse(LockKeyWordsHelper.RankKeyWordConfigDictionary["FreeWeight100"].ToString(), out weightDefault);
                        control.BaidWeight = weightDefault;
                    }
                    else if (AllKeyWords.Count < 200)
                    {
                        int weightDefault = 1;
                        int.TryParse(LockKeyWordsHelper.RankKeyWordConfigDictionary["FreeWeight200"].ToString(), out weightDefault);
                        control.BaidWeight = weightDefault;
                    } else if (AllKeyWords.Count < 300)
                    {
                        int weightDefault = 2;
                        int.TryParse(LockKeyWordsHelper.RankKeyWordConfigDictionary["FreeWeight300"].ToString(), out weightDefault);
                        control.BaidWeight = weightDefault;
                    } else if (AllKeyWords.Count < 400)
                    {
                        int weightDefault = 3;
                        int.TryParse(LockKeyWordsHelper.RankKeyWordConfigDictionary["FreeWeight400"].ToString(), out weightDefault);
                        control.BaidWeight = weightDefault;
                    } else if (AllKeyWords.Count < 500)
                    {
                        int weightDefault = 4;
                        int.TryParse(LockKeyWordsHelper.RankKeyWordConfigDictionary["FreeWeight500"].ToString(), out weightDefault);
                        control.BaidWeight = weightDefault;
                    }
                    else
                    {
                        int weightDefault = 5;
                        int.TryParse(LockKeyWordsHelper.RankKeyWordConfigDictionary["FreeWeightMore"].ToString(), out weightDefault);
                        control.BaidWeight = weightDefault;
                    }
                    // Each pass starts with no cookie and no sniffer, so the finally below
                    // releases only a cookie borrowed in this pass.
                    while (true)
                    {
                        IKeywordRankSniffer scan;
                        FengChaoLoginCookie cookie = null;
                        long seAccountId = 0;
                        List<LockKeyWordCheckResoult> Words = null;
                        // control.NextIsFree() picks between the cloud sniffer (one keyword) and the
                        // Baidu API sniffer (a batch from GetKeywords). FreeWeight and BaidWeight
                        // set the mix between the two.
                        if (control.NextIsFree())
                        {
                            //云端调词所需要关键词
                            SnifKeyword cloudkeyword = new SnifKeyword() { flag = 0 };
                            // The cloud path handles one keyword per pass. It takes that keyword
                            // straight from GetNextSnifKeyword, without the filter and quota
                            // checks that GetKeywords applies.
                            Words = new List<LockKeyWordCheckResoult>();
                            this.GetNextSnifKeyword(out cloudkeyword);
                            if (cloudkeyword != null)
                            {
                                cookie = CoolkieController.GetFreeCoolkie(cloudkeyword.AccountName, cloudkeyword.Password, cloudkeyword.SEAccountID);
                                scan = CloudRankSnifferFactory.Create();
                                scan.LoginCookies = cookie;
                                scan.LoginCookieAccount = new Account() { AccountName = cloudkeyword.AccountName, LocalAccountParentID = cloudkeyword.AccountID, Password = cloudkeyword.Password, SEAccountID = cloudkeyword.SEAccountID };
                                //链接检查
                                var cloudResult = this.CheckKeyword(cloudkeyword, cookie);
                                if (cloudResult != null && cloudResult.IsOk)
                                {
                                    //设置原价
                                    if (cloudkeyword.PriceAdjustState == null)
                                    {
                                        cloudkeyword.PriceAdjustState = new PriceAdjustState();
                                        cloudkeyword.PriceAdjustState.CurrentPrice = (float)cloudResult.CurrentPrice;
                                        cloudkeyword.OriginalPrice = (float)cloudResult.CurrentPrice;
                                    }
                                    cloudResult.SnifKeyword = cloudkeyword;
                                    seAccountId = cloudkeyword.SEAccountID;
                                    Words.Add(cloudResult);
                                }
                                else
                                {
                                    // A failed cloud check leaves Words empty, so the pass goes to
                                    // the empty-batch branch. CheckKeyword has already logged the
                                    // failure.
                                    cloudkeyword.flag = 4;
                                }
                            }
                            else
                            {
                                scan = null;
                                cookie = null;
                            }
                        }
                        else
                        {
                            // The API path builds a new sniffer each pass and fetches a batch of
                            // up to 5 keywords that share account and region, together with the
                            // cookie they share.
                            scan = BaiduApiRankSnifferFactory.Create();
                            //获取查询词
                            Words = this.GetKeywords(out cookie, out seAccountId, false);
                        }
                        try
                        {
                            // An empty batch either ends the round, when CheckAllComplete is true,
                            // or starts the next pass at once without the interval sleep. continue
                            // still runs the finally.
                            if (Words.Count == 0)
                            {
                                if (this.CheckAllComplete())
                                {
                                    apiiscomplete = true;
                                    break;
                                }
                                continue;
                            }
                            // realKeywords keeps the batch order, and the budget guard charges for
                            // its Count.
                            List<SnifKeyword> realKeywords = Words.Select(u => u.SnifKeyword).ToList();
                            // The budget guard refuses the batch when the remaining allowance
                            // cannot cover one quatmoney charge per keyword. For example, with
                            // maxmoney 100, usedmoney 96 and quatmoney 1, a batch of 5 gives -1
                            // and stops, while a batch of 4 gives 0 and goes ahead. Stopping sends
                            // ShutdownApi over the pipe and kills the whole process, so
                            // OnCompleted is not raised.
                            if (Program.maxmoney - Program.usedmoney - realKeywords.Count * Program.quatmoney < 0)
                            {
                                apiiscomplete = true;
                                LogCreator.Error("本次查询次数已用完！");
                                LockLog loge = new LockLog() { State = NotifyState.ShutdownApi, Info = "本次调词次数已经用完！" };
                                pipeMsgSender.SendMessage(new NotifyMsg(pipeMsgSender.PipeName, loge).GetByteData());
                                System.Diagnostics.Process.GetCurrentProcess().Kill();
                                break;
                            }

                            // The whole batch is sniffed in one call. usedmoney is passed by ref,
                            // so the sniffer can change the shared Program total, and the next
                            // pass's guard sees the new value.
                            SnifKeywordResponseState[] validatekeywords = scan.SnifKeyword(realKeywords, ref Program.usedmoney, Program.quatmoney, Program.UserID);
                            foreach (var validatekeyword in validatekeywords)
                            {
                                // Each result sends ClearMinorAdjustLog with the keyword ID, a
                                // comma and the result page's HtmlUrl.
                                pipeMsgSender.SendMessage(new NotifyMsg(pipeMsgSender.PipeName, new ActionMsg(pipeMsgSender.PipeName) { ActionType = ActionTypes.ClearMinorAdjustLog, Parameters = validatekeyword.SnifKeyword.SEKeywordID + "," + validatekeyword.HtmlUrl }).GetByteData());
                                // When the page has no ranks, the keyword is pushed back 10
                                // minutes through RunTime and gets Status 1, which removes it from
                                // CheckAllComplete's count. A ValidateKeywordsFailed log is stored
                                // and sent, and no strategy runs for it.
                                if (validatekeyword.Ranks.Count == 0)
                                {
                                    var resoul = Words.Where(u => u.SnifKeyword.SEKeywordID == validatekeyword.SnifKeyword.SEKeywordID).FirstOrDefault();
                                    validatekeyword.SnifKeyword.RunTime = DateTime.Now.AddMinutes(10);
                                    validatekeyword.SnifKeyword.Status = 1;
                                    var log = new LockkeywordLog() { CurrentPrice = (float)resoul.CurrentPrice, OriginalPrice = resoul.SnifKeyword.OriginalPrice ?? 0, PCQuality = resoul.PCQuality, MQuality = resoul.MQuality, CurrentRanking = 0, KeyWordID = resoul.SnifKeyword.SEKeywordID, MaxPrice = (double)resoul.SnifKeyword.Maxprise, NewPrice = 0f, PriceFluctuations = 0f, TargetRanking = resoul.SnifKeyword.TargetRanking, UpdateTime = DateTime.Now, State = LockKeywordStatesCode.ValidateKeywordsFailed, Info = "无广告位,本次不调整价格。" };
                                    Bll.InsertKeyWordLogs(log);
                                    pipeMsgSender.SendMessage(new NotifyMsg(pipeMsgSender.PipeName, NotifyMsgHelper.GetLockLog(log)).GetByteData());
                                    continue;
                                }
                                // Status 0 puts a keyword that earlier had no ranks back into the
                                // completion count.
                                validatekeyword.SnifKeyword.Status = 0;
                                // Quick mode hands the keyword to a new SpeedModeAdjust that uses
                                // this pass's sniffer, cookie and account. Errors are logged and
                                // do not stop the other results in the batch.
                                if (Program.Settings["IsQuick"].ToString() == "1")
                                {
                                    try
                                    {
                                        SpeedModeAdjust speed = new SpeedModeAdjust(scan, this.Bll, this.pipeMsgSender);
                                        speed.Sniffer.LoginCookies = cookie;
                                        speed.Sniffer.LoginCookieAccount = new Account() { AccountName = validatekeyword.SnifKeyword.AccountName, LocalAccountParentID = validatekeyword.SnifKeyword.AccountID, Password = validatekeyword.SnifKeyword.Password, SEAccountID = validatekeyword.SnifKeyword.SEAccountID };
                                        speed.Start(validatekeyword, Words.Where(u => u.SnifKeyword == validatekeyword.SnifKeyword).FirstOrDefault());
                                    }
                                    catch (Exception ex)
                                    {
                                        LogCreator.Error(string.Format("第二次API极速模式调词异常中断：{0}\r\n{1}", ex.Message, ex.StackTrace));
                                    }
                                    finally
                                    {
                                        // In quick mode the keyword is marked done (flag 4)
                                        // whatever speed.Start did, and the strategy checks below
                                        // are skipped for it.
                                        Words.Where(u => u.SnifKeyword == validatekeyword.SnifKeyword).FirstOrDefault().SnifKeyword.flag = 4;
                                    }
                                    continue;
                                }
                                // This is the same first-match chain as the local loop. Here each
                                // branch builds its strategy on this pass's sniffer, sets the
                                // sniffer's cookie and account from the keyword, and passes in the
                                // matching validation result from Words. An exception ends only
                                // this keyword's handling, and the remaining results still run.
                                try
                                {
                                    if (validatekeyword.SnifKeyword.RankingPolicy == 1 && validatekeyword.SnifKeyword.RunState.State == RunStateEnum.NoUpdate && validatekeyword.SnifKeyword.flag == 1 && validatekeyword.SnifKeyword.AdjustStatus != PriceAdjustStatus.MinorPriceAdjust)
                                    {
                                        LogCreator.Debug(string.Format("关键词【{0}】开始跟随对手调价", validatekeyword.SnifKeyword.KeywordName));
                                        FollowPriceAdjust follow = new FollowPriceAdjust(scan, this.Bll, this.pipeMsgSender);
                                        follow.Sniffer.LoginCookies = cookie;
                                        follow.Sniffer.LoginCookieAccount = new Account() { AccountName = validatekeyword.SnifKeyword.AccountName, LocalAccountParentID = validatekeyword.SnifKeyword.AccountID, Password = validatekeyword.SnifKeyword.Password, SEAccountID = validatekeyword.SnifKeyword.SEAccountID};
                                        follow.Start(validatekeyword, Words.Where(u => u.SnifKeyword == validatekeyword.SnifKeyword).FirstOrDefault());
                                    }
                                    else if (validatekeyword.SnifKeyword.RankingPolicy == 2 && validatekeyword.SnifKeyword.RunState.State == RunStateEnum.NoUpdate && validatekeyword.SnifKeyword.flag == 1 && validatekeyword.SnifKeyword.AdjustStatus != PriceAdjustStatus.MinorPriceAdjust)
                                    {
                                        LogCreator.Debug(string.Format("关键词【{0}】开始压制对手调价,关键词更新时间{1}", validatekeyword.SnifKeyword.KeywordName, validatekeyword.SnifKeyword.RunTime));
                                        SuppressPriceAdjust follow = new SuppressPriceAdjust(scan, this.Bll, this.pipeMsgSender);
                                        follow.Sniffer.LoginCookies = cookie;
                                        follow.Sniffer.LoginCookieAccount = new Account() { AccountName = validatekeyword.SnifKeyword.AccountName, LocalAccountParentID = validatekeyword.SnifKeyword.AccountID, Password = validatekeyword.SnifKeyword.Password, SEAccountID = validatekeyword.SnifKeyword.SEAccountID };
                                        follow.Start(validatekeyword, Words.Where(u => u.SnifKeyword == validatekeyword.SnifKeyword).FirstOrDefault());
                                    }
                                    else if (validatekeyword.SnifKeyword.flag == 1 && validatekeyword.SnifKeyword.RunState.State == RunStateEnum.NoUpdate && validatekeyword.SnifKeyword.AdjustStatus != PriceAdjustStatus.MinorPriceAdjust && validatekeyword.SnifKeyword.AdjustStatus != PriceAdjustStatus.AveragePriceAdjust && validatekeyword.SnifKeyword.AdjustStatus != PriceAdjustStatus.PriceAdjustState)
                                    {
                                        LogCreator.Debug(string.Format("关键词【{0}】开始快速调价", validatekeyword.SnifKeyword.KeywordName));
                                        QuickPriceAdjust quick = new QuickPriceAdjust(scan, this.Bll, this.pipeMsgSender);
                                        quick.Sniffer.LoginCookies = cookie;
                                        quick.Sniffer.LoginCookieAccount = new Account() { AccountName = validatekeyword.SnifKeyword.AccountName, LocalAccountParentID = validatekeyword.SnifKeyword.AccountID, Password = validatekeyword.SnifKeyword.Password, SEAccountID = validatekeyword.SnifKeyword.SEAccountID };
                                        quick.Start(validatekeyword, Words.Where(u => u.SnifKeyword == validatekeyword.SnifKeyword).FirstOrDefault());
                                    }
                                    else if (validatekeyword.SnifKeyword.flag == 1 && validatekeyword.SnifKeyword.RunState.State == RunStateEnum.NoUpdate && validatekeyword.SnifKeyword.AdjustStatus == PriceAdjustStatus.MinorPriceAdjust)//微调
                                    {
                                        LogCreator.Debug(string.Format("关键词【{0}】开始微调", validatekeyword.SnifKeyword.KeywordName));
                                        MinorPriceAdjust minor = new MinorPriceAdjust(scan, this.Bll, this.pipeMsgSender);
                                        minor.Sniffer.LoginCookies = cookie;
                                        minor.Sniffer.LoginCookieAccount = new Account() { AccountName = validatekeyword.SnifKeyword.AccountName, LocalAccountParentID = validatekeyword.SnifKeyword.AccountID, Password = validatekeyword.SnifKeyword.Password, SEAccountID=validatekeyword.SnifKeyword.SEAccountID };
                                        minor.Start(validatekeyword, Words.Where(u => u.SnifKeyword == validatekeyword.SnifKeyword).FirstOrDefault());
                                    }
                                    else if (validatekeyword.SnifKeyword.flag == 1 && validatekeyword.SnifKeyword.RunState.State == RunStateEnum.NoUpdate && validatekeyword.SnifKeyword.AdjustStatus == PriceAdjustStatus.AveragePriceAdjust)//对半
                                    {
                                        LogCreator.Debug(string.Format("关键词【{0}】开始对半调价", validatekeyword.SnifKeyword.KeywordName));
                                        AveragePriceAdjust average = new AveragePriceAdjust(scan, this.Bll, this.pipeMsgSender);
                                        average.Sniffer.LoginCookies = cookie;
                                        average.Sniffer.LoginCookieAccount = new Account() { AccountName = validatekeyword.SnifKeyword.AccountName, LocalAccountParentID = validatekeyword.SnifKeyword.AccountID, Password = validatekeyword.SnifKeyword.Password, SEAccountID = validatekeyword.SnifKeyword.SEAccountID };
                                        average.Start(validatekeyword, Words.Where(u => u.SnifKeyword == validatekeyword.SnifKeyword).FirstOrDefault());
                                    }
                                    else if (validatekeyword.SnifKeyword.flag == 1 && validatekeyword.SnifKeyword.RunState.State == RunStateEnum.NoUpdate && validatekeyword.SnifKeyword.AdjustStatus == PriceAdjustStatus.PriceAdjustState)//恢复原价
                                    {
                                        LogCreator.Debug(string.Format("关键词【{0}】开始对恢复原价", validatekeyword.SnifKeyword.KeywordName));
                                        RestorePriceAdjust restore = new RestorePriceAdjust(scan, this.Bll, this.pipeMsgSender);
                                        restore.Sniffer.LoginCookies = cookie;
                                        restore.Sniffer.LoginCookieAccount = new Account() { AccountName = validatekeyword.SnifKeyword.AccountName, LocalAccountParentID = validatekeyword.SnifKeyword.AccountID, Password = validatekeyword.SnifKeyword.Password, SEAccountID = validatekeyword.SnifKeyword.SEAccountID};
                                        restore.Start(validatekeyword, Words.Where(u => u.SnifKeyword == validatekeyword.SnifKeyword).FirstOrDefault());
                                    }
                                    else if (validatekeyword.SnifKeyword.RunState.State == RunStateEnum.ArriveRanking)//实现经济性在范围内
                                    {
                                        LogCreator.Debug(string.Format("关键词【{0}】开始达到排名的经济调价", validatekeyword.SnifKeyword.KeywordName));
                                        ExactSuccessPriceAdjust exactsuccess = new ExactSuccessPriceAdjust(scan, this.Bll, this.pipeMsgSender);
                                        exactsuccess.Sniffer.LoginCookies = cookie;
                                        exactsuccess.Sniffer.LoginCookieAccount = new Account() { AccountName = validatekeyword.SnifKeyword.AccountName, LocalAccountParentID = validatekeyword.SnifKeyword.AccountID, Password = validatekeyword.SnifKeyword.Password, SEAccountID = validatekeyword.SnifKeyword.SEAccountID };
                                        exactsuccess.Start(validatekeyword, Words.Where(u => u.SnifKeyword == validatekeyword.SnifKeyword).FirstOrDefault());
                                    }
                                    else if (validatekeyword.SnifKeyword.RunState.State == RunStateEnum.NotArriveRanking)
                                    {
                                        LogCreator.Debug(string.Format("关键词【{0}】开始未达到排名的经济调价", validatekeyword.SnifKeyword.KeywordName));
                                        ExactUnSuccessPriceAdjust exactunsuccess = new ExactUnSuccessPriceAdjust(scan, this.Bll, this.pipeMsgSender);
                                        exactunsuccess.Sniffer.LoginCookies = cookie;
                                        exactunsuccess.Sniffer.LoginCookieAccount = new Account() { AccountName = validatekeyword.SnifKeyword.AccountName, LocalAccountParentID = validatekeyword.SnifKeyword.AccountID, Password = validatekeyword.SnifKeyword.Password, SEAccountID = validatekeyword.SnifKeyword.SEAccountID };
                                        exactunsuccess.Start(validatekeyword, Words.Where(u => u.SnifKeyword == validatekeyword.SnifKeyword).FirstOrDefault());
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LogCreator.Error(string.Format("第二次API调词异常中断：{0}\r\n{1}", ex.Message, ex.StackTrace));
                                }
                            }
                            // After the batch, the thread waits a number of seconds taken from the
                            // config: NewRankBaiduTryTimeSpan when Program.IsFormalVersion is
                            // false, NewRankBaiduTimeSpan otherwise. For example, a value of 20
                            // sleeps 20000 ms. A non-numeric value makes int.Parse throw; the
                            // catch below logs it, and the loop goes on without that sleep.
                            if (!Program.IsFormalVersion)
                            {
                                int RankBaiduTryTimeSpan = int.Parse(LockKeyWordsHelper.RankKeyWordConfigDictionary["NewRankBaiduTryTimeSpan"].ToString());
                                Thread.Sleep(RankBaiduTryTimeSpan * 1000);
                            }
                            else
                            {
                                int RankBaiduTimeSpan = int.Parse(LockKeyWordsHelper.RankKeyWordConfigDictionary["NewRankBaiduTimeSpan"].ToString());
                                Thread.Sleep(RankBaiduTimeSpan * 1000);
                            }
                        }
                        catch (Exception ex)
                        {
                            // One specific exception message signals that the balance is used up:
                            // ShutdownApi is sent and the process is killed. Any other exception
                            // is logged, and the loop goes on to the next pass.
                            if (ex.Message == "配额用完了")
                            {
                                LockLog loge = new LockLog() { State = NotifyState.ShutdownApi, Info = "用户余额不足！" };
                                pipeMsgSender.SendMessage(new NotifyMsg(pipeMsgSender.PipeName, loge).GetByteData());
                                System.Diagnostics.Process.GetCurrentProcess().Kill();
                                break;
                            }
                            LogCreator.Error(string.Format("API调词异常中断：{0}\r\n{1}", ex.Message, ex.StackTrace));
                        }
                        finally
                        {
                            // Releases this pass's cookie, including the empty one that
                            // GetKeywords returns when no keyword was left.
                            if (cookie != null)
                            {
                                CoolkieController.ReleseCoolkie(cookie);
                            }
                        }
                    }
                });
                // If local mode already finished the round, the API thread is never started and
                // the poll below exits at once.
                if (!apiiscomplete)
                    cloudapithread.Start();
                // Polls the flag that the API thread sets; this thread stays here for as long as
                // that thread keeps finding work.
                while (true)
                {
                    if (apiiscomplete)
                    {
                        break;
                    }
                    Thread.Sleep(1000);
                }
                // BeginRunTime and the quota list are reset before OnCompleted listeners run.
                RankSpeedStatistic.BeginRunTime = null;
                this.seAccountIdsQuota.Clear();
                if (this.OnCompleted != null)
                    this.OnCompleted(this, new EventArgs());

            }
            catch (Exception ex)
            {
                // An exception that escapes the round, such as one from the setup steps or from
                // the local loop outside its own catches, also resets round state and raises
                // OnCompleted, so listeners hear about the end in both cases.
                RankSpeedStatistic.BeginRunTime = null;
                LogCreator.Error(new Exception("调词异常中断：", ex));
                this.seAccountIdsQuota.Clear();
                if (this.OnCompleted != null)
                    this.OnCompleted(this, new EventArgs());

            }

        }
    }
}
