/*
 * Keeps the keyword-lock screen in step with a separate lock engine that it talks to over a named
 * pipe. Commands send keyword IDs through the static SendMessage and mark the selected rows
 * straight away. Messages coming back pass through pipeClient_OnMessage, which routes them to
 * notify, login-progress and error handlers. Notify states start a run, re-sort the rows, raise
 * tray or alert events, or update a single row. The keyword list is shared state: every re-sort
 * replaces KeywordLockList, then raises LockKeywordsInfoList so bound views read it again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Melrenia.BRISAVO.Client.WPF.KeywordLock.Common;
using Melrenia.BRISAVO.Client.DataModels.EntityExtend;
using Melrenia.BRISAVO.Client.WPF.Common.Services;
using Melrenia.BRISAVO.Client.DataModels;
using Microsoft.Practices.Prism;
using Melrenia.BRISAVO.AsyncPipes;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.Common;
using System.Windows;
using Melrenia.BRISAVO.AsyncPipes.Message;
using Melrenia.BRISAVO.Client.WPF.SysInfo;
using Melrenia.BRISAVO.FengChaoCapturer;
using System.Diagnostics;
using System.Collections.ObjectModel;
using Microsoft.Practices.Prism.Events;
using System.Windows.Threading;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using Microsoft.Win32;


namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.ViewModels
{
    /// <summary>
    /// 关键词锁屏ViewModel
    /// </summary>
    public partial class KeywordLockViewModel : KeywordViewModelBase, IActiveAware
    {

        #region Load 加载

        /// <summary>
        /// Puts the screen back to its starting state: no trend chart, an empty search, the first
        /// item of each filter list, and no bidding policy bound to search.
        /// </summary>
        private void LoadInitData()
        {
            //关键词排名走势
            Height = new GridLength(0);
            // This is a running total, not a fixed value. Each call takes another 25 off, so two
            // calls lower DefineColumnHeight by 50.
            DefineColumnHeight -= 25;
            //重置右侧的搜索条件
            SelectWhere = "";
            // The search bar's keyword is cleared and the bar is enabled again, whatever state the
            // last search left it in.
            this.SearchBarViewModel.KeyWord = "";
            this.SearchBarViewModel.IsEnable = true;
            RegionSearchDetail = this.RegionSearchDetails.FirstOrDefault();
            SelectAccount = this.AccountList.FirstOrDefault();
            // Campaign and ad-group selections go back to the first list item only when one is
            // selected and its ParentID is not -1. A null selection is left as it is, and so is
            // one with ParentID -1.
            if (SelectCampaign != null && SelectCampaign.ParentID != -1)
            {
                SelectCampaign = this.CampaignList.FirstOrDefault();
            }
            if (SelectAdGroup != null && SelectAdGroup.ParentID != -1)
            {
                SelectAdGroup = this.AdGroupList.FirstOrDefault();
            }
            SelectTag = this.TagList.FirstOrDefault();
            //清除搜索按钮绑定的调价策略
            // Searching with empty text clears the bidding policy bound to the search button.
            PolicySearchCommand(new SearchObject() { EntityType = EntityTypeEnum.Keyword, SearchText = "" });
            IsSearch = false;
        }

        /// <summary>
        /// 加载帐户树
        /// </summary>
        private void LoadAccountTree()
        {
            // Builds a new root from AccountList and replaces the whole bound tree with its
            // children. The callback clears IsSelectedSetting; LoadDataAccountTree decides when it
            // runs.
            var accRootNode = new AccountRootNode();
            accRootNode.LoadDataAccountTree(this.AccountList, () => IsSelectedSetting = false );
            TreeNodeCollection = accRootNode.Children;
        }

        #endregion

        #region 接口IActiveAware

        void OnStatusChange(string status)
        {
            // Dispatcher.Invoke blocks the notifying thread until the UI thread has rebuilt the
            // region list. Nothing happens while the view is inactive or has no account selected.
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                if (this.IsActive && this.SelectAccount != null)
                {
                    // The region choices come from the selected account's AreaType and pass
                    // through CloneExt before binding.
                    RegionSearchDetails = GetRegionDetails(this.SelectAccount.AreaType).CloneExt<ObservableCollection<RegionDetail>>();
                    //重置右侧的搜索条件
                    this.SearchBarViewModel.KeyWord = "";
                }
            }));
        }

        void OnStateChange(string state)
        {
            // The status text is not used. The call only runs ApplyStateChange on the UI thread,
            // and the caller waits for it to finish.
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(ApplyStateChange));
        }

        #endregion

        #region 详情区区域排名

        private void RefreshRegionSearchDetail()
        {
            // The notification goes out only while a region detail is selected. Bound views then
            // re-read LockKeywordsInfoList.
            if (RegionSearchDetail != null)
            {
                RaisePropertyChanged("LockKeywordsInfoList");
            }
        }

        public List<LockKeywordEdit> LockKeywordsInfoList
        {
            get
            {
                // Each read builds a new List from KeywordLockList. A reader therefore sees the
                // rows as they are now, including after KeywordLockList has been replaced by a
                // re-sort.
                return KeywordLockList.ToList();
            }
            set
            {
                this.lockKeywordsInfoList = value;
            }
        }
        #endregion

        #region 同步数据

        private void UploadUserSettings()
        {
            // Uploads a snapshot of the current rows taken through the getter.
            userSettingSync.UploadUserSettingFile(LockKeywordsInfoList);
        }

        /// <summary>
        /// 多终端数据按钮操作命令
        /// </summary>
        private void SwitchSyncMode()
        {
            // Coming from server mode, the user must first confirm switching to the client. Cancel
            // ends the method with no change. OK closes the connection, clears IsServerState, and
            // then continues below.
            if (IsServerState)
            {
                if (MessageBoxResult.OK == MessageBoxInDispatcher.ShowWithCustomText("是否确认切换客户端?", "切换到客户端", "确定", "取消"))
                {
                    CloseConnect();
                    IsServerState = false;
                }
                else
                {
                    return;
                }
            }

            // The server settings are downloaded whatever the starting mode. Only after a
            // successful download and reload is the user offered server mode. If the download
            // fails, the client stays in client mode.
            var bSuccess = userSettingSync.DownloadUserSettingFile();
            if (bSuccess)
            {
                ReloadUserSetting();
                if (MessageBoxResult.OK == MessageBoxInDispatcher.ShowWithCustomText("是否确认切换为服务器同步模式?", "同步模式", "确定", "取消"))
                {
                    ConnectServerHost();
                    IsServerState = true;
                }
            }

        }

        #endregion

        #region 调价策略

        private void ApplyPolicyToRulePanel()
        {
            // A missing policy, or a BiddingPolicy value of -2, resets the panel to defaults. Any
            // other value copies the stored policy into the panel's fields.
            if (LockkeywordsPolicy != null && LockkeywordsPolicy.BiddingPolicy != -2)
            {
                // Each dropdown picks the entry whose Value matches the stored one. If nothing
                // matches, FirstOrDefault gives null.
                BiddingPolicy = LockCustomEntity.BiddingPolicys.Where(p => p.Value == LockkeywordsPolicy.BiddingPolicy).FirstOrDefault();
                PriceSetPolicy = LockCustomEntity.PriceSetPolicys.Where(p => p.Value == LockkeywordsPolicy.PriceSetPolicy).FirstOrDefault();
                RankingPolicy = LockCustomEntity.RankingPolicys.Where(p => p.Value == LockkeywordsPolicy.RankingPolicy).FirstOrDefault();
                // A stored low ranking of 0 marks that side as aborted, and its ranking fields
                // keep their current values. Any other value loads both the high and low rankings
                // for that side.
                if (LockkeywordsPolicy.LeftLowRanking == 0)
                {
                    IsLeftAbort = true;
                }
                else
                {
                    IsLeftAbort = false;
                    LeftHighRanking = LockkeywordsPolicy.LeftHighRanking;
                    LeftLowRanking = LockkeywordsPolicy.LeftLowRanking;
                }
                if (LockkeywordsPolicy.RightLowRanking == 0)
                {
                    IsRightAbort = true;
                }
                else
                {
                    IsRightAbort = false;
                    RightHighRanking = LockkeywordsPolicy.RightHighRanking;
                    RightLowRanking = LockkeywordsPolicy.RightLowRanking;
                }
                MaxPrice = LockkeywordsPolicy.MaxPrice.Value;
                Url = LockkeywordsPolicy.CompetitorURL;
            }
            else
            {
                IsLeftAbort = IsRightAbort = false;
                IsLeftEnabled = IsRightEnabled = true;
                // In the reset branch the price and every ranking bound become 0, and each policy
                // dropdown goes back to its first entry.
                MaxPrice = RightHighRanking = RightLowRanking = LeftHighRanking = LeftLowRanking = 0;
                RankingPolicy = LockCustomEntity.RankingPolicys.FirstOrDefault();
                BiddingPolicy = LockCustomEntity.BiddingPolicys.FirstOrDefault();
                PriceSetPolicy = LockCustomEntity.PriceSetPolicys.FirstOrDefault();
                Url = "";
            }

        }
        #endregion

        #region 排名设置

        private void RankingSet()
        {
            // Only the StableBand policy, or the value -1, turns on ranking entry for both sides.
            // Every other policy disables both sides.
            if (RankingPolicy.Value == (int)keywordsLockPolicyType.StableBand || RankingPolicy.Value == -1)
            {
                IsRankingPolicy = true;
                IsLeftEnabled = IsRightEnabled = true;
            }
            else
            {
                IsRankingPolicy = false;
                IsLeftEnabled = IsRightEnabled = false;
            }
        }

        #endregion

        #region 锁定，解除锁定命令
        private void CommandLock()
        {
            if (SelectKeywordLockList.Count > 0)
            {
                // The engine gets only the entity IDs, sent on the pipe named ClientName plus
                // PipeNameSuffix. The rows are then marked whether or not the send got through.
                SendMessage(ActionTypes.关键词预先锁定, SelectKeywordLockList.Select(o => o.Entity.ID).ToArray(), SEMServicesOperation.ClientName + SEMServicesOperation.PipeNameSuffix);
                (from c in SelectKeywordLockList
                 select c).ToList().ForEach(p =>
                 {
                     p.Icon = 1;
                     p.IconToolTip = "预先锁定";
                     // Each selected row gets state 9 if the first selected row's state is 9, and
                     // state 13 otherwise. Its own previous state is not checked.
                     p.EntityLog.State = (int)SelectKeywordLockList[0].EntityLog.State == 9 ? 9 : 13;
                     p.Entity.LockKeyWordTag = "预先锁定";
                 });
            }

        }

        /// <summary>
        /// 预存状态解除
        /// </summary>
        private void CommandUnLock()
        {
            if (SelectKeywordLockList.Count > 0)
            {
                // Clearing a pre-lock tells the engine the IDs and then puts each selected row
                // back to no icon, state -1 and an empty tag.
                SendMessage(ActionTypes.取消关键词预先锁定, SelectKeywordLockList.Select(o => o.Entity.ID).ToArray(), SEMServicesOperation.ClientName + SEMServicesOperation.PipeNameSuffix);
                (from c in SelectKeywordLockList
                 select c).ToList().ForEach(p =>
                 {
                     p.Icon = -1;
                     p.IconToolTip = "";
                     p.EntityLog.State = -1;
                     p.Entity.LockKeyWordTag = "";
                 });
            }

        }
        #endregion

        #region Notify状态响应
        public static void SendMessage(ActionTypes actionTypes, object obj, string pipename)
        {
            var dataMessage = new ActionMsg(pipename);
            dataMessage.ActionType = actionTypes;
            dataMessage.Parameters = obj;
            // The message is serialized before the engine check, so serializing happens even when
            // nothing is sent.
            var dataMessageBytes = MessageSerializers.SerializeMessage(dataMessage);
            // This is static and sends through the shared pipe client in SEMServicesOperationF.
            // With no engine running there is no one to tell: the caller's database change still
            // happens.
            if (!SEMServicesOperation.Instance.GetState())
            {
                return;
            }
            try
            {
                // A failed send is logged and swallowed, so callers never see an exception from
                // here.
                SEMServicesOperation.Instance.pipeClient.SendMessage(dataMessageBytes);
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(typeof(KeywordLockViewModel), "通知锁定程序失败：" + ex.Message);
            }
        }
        #region 网络交互

        void pipeClient_OnNotifyMessage(object sender, MessageEventArgs e)
        {
            // The cast is direct, so any message that is not a NotifyMsg throws
            // InvalidCastException here. The dialog shows the state's enum name.
            var dataMessage = (NotifyMsg)MessageSerializers.DeserializeMessage(e.Message);
            MessageBoxInDispatcher.Show(dataMessage.Log.State.ToString());
        }

        void pipeClient_OnMessage(object sender, MessageEventArgs e)
        {
            var dataMessage = MessageSerializers.DeserializeMessage(e.Message);
            // These three checks are separate ifs, not else-ifs. A message that implements more
            // than one of the interfaces goes to each matching handler, in this order.
            if (dataMessage is INotifyMessage)
            {
                ProcessNotifyMessage(dataMessage as NotifyMsg);
            }
            if (dataMessage is ILoginProcessMsg)
            {
                ProcessLoginProccessMessage(dataMessage as LoginProcessMsg);
            }
            if (dataMessage is IErrorMessage)
            {
                ProcessErrorMessage(dataMessage as ErrorMsg);
            }
        }
        private void ProcessErrorMessage(ErrorMsg em)
        {
            // The connection is closed before the error is shown, so no more engine messages
            // arrive while the dialog is open.
            CloseConnect();
            MessageBoxInDispatcher.Show(em.ErrorInfo);
        }

        private void ProcessLoginProccessMessage(LoginProcessMsg nm)
        {
            this.LockIntervalInfo = nm.Info;
        }

        private void ProcessNotifyMessage(NotifyMsg nm)
        {
            switch (nm.Log.State)
            {
                case Melrenia.BRISAVO.AsyncPipes.Message.NotifyState.任务开始:

                    // A new run clears the interval text and records its start time in
                    // dateTimeQueue. It then sets Running on the UI thread.
                    this.LockIntervalInfo = "";
                    this.dateTimeQueue.Enqueue(DateTime.Now);
                    System.Windows.Application.Current.Dispatcher.Invoke(new Action(() => CurRunStatus = RunStatus.Running));
                    // Sorts by IconList descending, then PriceRank, PresenceRank and ReferenceRank
                    // ascending. ResetListOrderBy sorts IconList ascending instead.
                    this.KeywordLockList = new ObservableCollection<LockKeywordEdit>(KeywordLockList.OrderByDescending(t => t.Entity.IconList).ThenBy(p => p.PriceRank).ThenBy(p => p.PresenceRank).ThenBy(p => p.ReferenceRank).ToList());
                    this.RaisePropertyChanged("LockKeywordsInfoList");
                    // Every row's icon, tooltip and state go back to "not processed" for the new
                    // run. A null tag becomes empty, but an existing tag is kept.
                    foreach (var c in KeywordLockList)
                    {
                        c.Icon = -1;
                        c.IconToolTip = "";
                        c.EntityLog.State = -1;
                        if (c.Entity.LockKeyWordTag == null) c.Entity.LockKeyWordTag = "";
                    }

                    break;
                case Melrenia.BRISAVO.AsyncPipes.Message.NotifyState.账户完成:
                case Melrenia.BRISAVO.AsyncPipes.Message.NotifyState.计划完成:
                case Melrenia.BRISAVO.AsyncPipes.Message.NotifyState.任务暂停:
                case Melrenia.BRISAVO.AsyncPipes.Message.NotifyState.推广组完成:
                case Melrenia.BRISAVO.AsyncPipes.Message.NotifyState.获取关键词数据:
                case Melrenia.BRISAVO.AsyncPipes.Message.NotifyState.获取账户数据:
                case Melrenia.BRISAVO.AsyncPipes.Message.NotifyState.获取推广组数据:
                case Melrenia.BRISAVO.AsyncPipes.Message.NotifyState.获取计划数据:
                case Melrenia.BRISAVO.AsyncPipes.Message.NotifyState.进入主帐户页面:
                case Melrenia.BRISAVO.AsyncPipes.Message.NotifyState.进入推广计划选中推广组行:
                case Melrenia.BRISAVO.AsyncPipes.Message.NotifyState.进入推广计划选中计划行:
                case Melrenia.BRISAVO.AsyncPipes.Message.NotifyState.进入推广组选中推广组行:

                    Func<NotifyMsg, int>
                        fsConfirmed = (x) =>
                        {

                            return 1;
                        };
                    fsConfirmed.BeginInvoke(nm, new AsyncCallback((IAsyncResult ar) =>
                    {
                        fsConfirmed.EndInvoke(ar);
                    }), null);
                    break;
                case Melrenia.BRISAVO.AsyncPipes.Message.NotifyState.任务结束:
                    // The shell's tray shows the run's end.
                    this.EventAggregator.GetEvent<NotityAllCompletEvent>().Publish(new NotityAllCompletEntity { Title = "关键词保位监控", Info = string.IsNullOrEmpty(nm.Log.Info) ? "本轮监控已完成" : nm.Log.Info });
                    break;
                case Melrenia.BRISAVO.AsyncPipes.Message.NotifyState.计划暂停:
                case Melrenia.BRISAVO.AsyncPipes.Message.NotifyState.推广组暂停:
                    break;
                case Melrenia.BRISAVO.AsyncPipes.Message.NotifyState.账户暂停:

                    // The recorded start times are dropped only when an account pause arrives with
                    // no rows loaded.
                    if (KeywordLockList.Count <= 0)
                    {
                        this.dateTimeQueue.Clear();
                    }
                    break;
                case Melrenia.BRISAVO.AsyncPipes.Message.NotifyState.并发账户异常:

                    // Messages whose text mentions an account are handled differently by system
                    // type. Normal shows a plain notice. Any other type asks for confirmation, and
                    // OK publishes "Exit" to the taskbar icon event.
                    if (nm.Log.Info.Contains("账户"))
                    {
                        if (SysInfo.SysInfo.SysType == SystypeEnum.Normal)
                        {
                            MessageBoxInDispatcher.Show(nm.Log.Info, "提示");
                        }
                        else if (MessageBoxResult.OK == MessageBoxInDispatcher.ShowWithCustomText(nm.Log.Info, "提示", "确定", "取消"))
                        {
                            this.EventAggregator.GetEvent<TaskbarNotifyIconEvent>().Publish("Exit");
                        }
                    }
                    else
                    {
                        MessageBoxInDispatcher.Show(nm.Log.Info, "提示");
                    }
                    break;
                default:
                    // A keyword's own state: its row shows it; an alert also goes to the tray.
                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() => ApplyNotifyToRow(nm)));
                    if (nm.Log.State == Melrenia.BRISAVO.AsyncPipes.Message.NotifyState.Warning)
                    {
                        this.EventAggregator.GetEvent<KeywordLockAlertEvent>().Publish(new NotifyKeywordlockAlert { Info = nm.Log.Info });
                    }
                    break;
            }
        }




        #endregion

        #endregion
        #region 排序刷新方法
        /// <summary>
        /// 重新 order by 方法
        /// </summary>
        public void ResetListOrderBy()
        {
            // Rebuilds the collection sorted by IconList ascending, then by the three ranks. The
            // list is then raised so views that read LockKeywordsInfoList pick up the new order.
            this.KeywordLockList = new ObservableCollection<LockKeywordEdit>(KeywordLockList.OrderBy(t => t.Entity.IconList).ThenBy(p => p.PriceRank).ThenBy(p => p.PresenceRank).ThenBy(p => p.ReferenceRank).ToList());
            RaisePropertyChanged("LockKeywordsInfoList");
        }
        #endregion

        private void updateLog()
        {
            // Saves the search-bar setting under two fixed keys. The method passes no values from
            // this view model.
            LockKeywordBusiness.UpdateLockKeywordSetting("KeywordLockSearch", "KeywordLockSearchBarViewModel");
        }
    }
}
