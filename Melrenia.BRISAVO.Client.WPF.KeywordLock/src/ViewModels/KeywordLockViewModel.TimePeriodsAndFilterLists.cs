/*
 * Part of the keyword-lock view model that edits lock time periods and applies period or history
 * lock settings to keyword entities. It also handles rank display modes, clearing lock tags, and
 * filling the account, campaign and ad-group pickers. The time-period dialog's confirm callback
 * rebuilds each target keyword's periods and hands them to FilterWeekData, which goes through
 * FilterTimeData to ApplyLockSettings for periods active now. When there is more than one target
 * keyword, UpdateTimeInfo then persists the periods. Picker and tag lists load through delegate
 * BeginInvoke on a worker thread, and their results are assigned on the WPF dispatcher so bound
 * collections change only on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Data;
using System.Linq;
using System.Windows;
using Melrenia.BRISAVO.AsyncPipes.Message;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.DataModels.EntityExtend;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Services;
using Microsoft.Practices.Prism;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using Microsoft.Win32;

using Melrenia.BRISAVO.Client.WPF.KeywordLock.Common;
using Melrenia.BRISAVO.ClientRankingLock.ViewRank;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.ViewModels
{
    public partial class KeywordLockViewModel : KeywordViewModelBase, IActiveAware
    {
        #region 设置批量展示排名按钮是否可用

        /// <summary>
        /// 设置批量展示排名按钮是否可用
        /// </summary>
        /// <param name="mode"></param>
        private void BatchShowCurrentRank(ViewRankMode mode)
        {
            // ToList takes a snapshot of the matches before ForEach runs. Only selected keywords
            // whose KeywordStatus is true get the new mode, and the rest keep theirs.
            SelectKeywordLockList.Where(r => r.KeywordStatus).ToList().ForEach(r =>
                {
                    r.mode = mode;
                });
        }

        #endregion
        #region 设置批量展示历史排名按钮是否可用

        /// <summary>
        /// 设置批量展示历史排名按钮是否可用
        /// </summary>
        /// <param name="mode"></param>
        private void BatchShowHistoryRank(ViewRankMode mode)
        {
            // Unlike BatchShowCurrentRank, this ignores the selection and sets the mode on every
            // listed keyword whose KeywordStatus is true.
            KeywordList.Where(r => r.KeywordStatus).ToList().ForEach(r =>
            {
                r.mode = mode;
            });
        }

        #endregion
        #region 设置时段

        /// <summary>
        /// 设置时段命令
        /// </summary>
        private void SettingTimeIntervalCommandHandle()
        {
            var settingTimeIntervalViewModel = new SettingTimeIntervalViewModel();
            // A fresh collection is created on each open. The same instance is handed to the
            // dialog, so the dialog's edits are read back from TimeInfoList in the confirm
            // callback below.
            TimeInfoList = new ObservableCollection<LockKeywordsTimeInfoEdit>();
            // With exactly one keyword selected, the dialog opens pre-filled with that keyword's
            // periods. In every other case it opens with an empty list in Update state.
            if (SelectKeywordLockList.Count == 1)
            {
                settingTimeIntervalViewModel.mTimeInfoEditState = TimeInfoEditState.SingleUpdate;
                settingTimeIntervalViewModel.CancelVisibility = Visibility.Collapsed;
                var info = SelectKeywordLockList.FirstOrDefault();
                foreach (LockKeywordsTimeInfo infoitem in info.TimeInfoList)
                {
                    // Each stored period is wrapped in an edit item wired to the dialog's own
                    // delete and week commands, so row buttons act on the dialog's list.
                    var item = new LockKeywordsTimeInfoEdit(infoitem)
                        {
                            DelLockKeywordsTimeInfoCommand = settingTimeIntervalViewModel.DelTimeIntervalCommand,
                            WeekPeriodsCommand = settingTimeIntervalViewModel.LockWeekCommand
                        };
                    TimeInfoList.Add(item);
                }
                settingTimeIntervalViewModel.TimeInfoList = TimeInfoList;
                settingTimeIntervalViewModel.LockKeywordEditEntity = info;
            }
            else
            {
                settingTimeIntervalViewModel.mTimeInfoEditState = TimeInfoEditState.Update;
                settingTimeIntervalViewModel.TimeInfoList = TimeInfoList;
            }
            SendSettingTimeIntervalRequest.Raise(settingTimeIntervalViewModel, (result) =>
            {
                if (result.Confirmed)
                {
                    var lockKeywordsTimeInfoList = new List<LockKeywordsTimeInfo>();
                    var kIdList = new List<long>();
                    // curTime keeps the current hour, minute and second but puts them on a fixed
                    // calendar day. FilterTimeData compares period begin and end times against it
                    // by time of day.
                    var curTime = new DateTime(2012, 12, 25, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);

                    if (SelectKeywordLockList.Count > 0)
                    {
                        // flag is false for a single selection and true for a multi-selection, and
                        // it is passed on to CreateLockKeywordsTimeInfo. The all-keywords branch
                        // below always passes true.
                        bool flag = true;
                        if (SelectKeywordLockList.Count == 1)
                        {
                            flag = false;
                        }
                        foreach (var lockKeyword in SelectKeywordLockList)
                        {
                            // 获得和这个关键词绑定的时间段 它绑定的时间段为空的情况
                            kIdList.Add(lockKeyword.Entity.SEKeywordID);
                            // The keyword's period list is always replaced. If the dialog list is
                            // empty, the keyword ends up with no periods and a collapsed tooltip.
                            lockKeyword.TimeInfoList = new ObservableCollection<LockKeywordsTimeInfo>();
                            if (TimeInfoList != null && TimeInfoList.Count > 0)
                            {
                                foreach (var info in TimeInfoList)
                                {
                                    var lockKeyWordsTimeInfoTemp = LockKeywordsTimeInfo.CreateLockKeywordsTimeInfo(info.Entity, flag);
                                    lockKeyWordsTimeInfoTemp.SeKeywordId = lockKeyword.Entity.SEKeywordID;
                                    // A zero price on the period falls back to the keyword's own
                                    // price. For example, a period MaxPrice of 0 on a keyword
                                    // whose MaxPrice is 2.5 is stored as 2.5.
                                    if (lockKeyWordsTimeInfoTemp.MaxPrice == 0)
                                    {
                                        lockKeyWordsTimeInfoTemp.MaxPrice = lockKeyword.Entity.MaxPrice;
                                    }
                                    if (lockKeyWordsTimeInfoTemp.MinPrice == 0)
                                    {
                                        lockKeyWordsTimeInfoTemp.MinPrice = lockKeyword.Entity.MinPrice;
                                    }
                                    lockKeyword.TimeInfoList.Add(lockKeyWordsTimeInfoTemp);
                                    lockKeywordsTimeInfoList.Add(lockKeyWordsTimeInfoTemp);
                                    // This check runs after an Add, so the tooltip turns visible
                                    // as soon as the keyword gets its first period.
                                    if (lockKeyword.TimeInfoList.Count > 0)
                                    {
                                        lockKeyword.ToolTipVisibility = Visibility.Visible;
                                    }
                                    else
                                    {
                                        lockKeyword.ToolTipVisibility =
                                            Visibility.Collapsed;
                                    }
                                }
                            }
                            else
                            {
                                lockKeyword.ToolTipVisibility = Visibility.Collapsed;
                            }
                        }
                        // This first applies the settings of any period active right now. If no
                        // periods were produced at all, ShowLockState then resets every selected
                        // keyword to its history settings.
                        FilterWeekData(lockKeywordsTimeInfoList, curTime);
                        if (lockKeywordsTimeInfoList.Count == 0)
                        {
                            ShowLockState(SelectKeywordLockList);
                        }
                        // This branch saves to the database only for a multi-selection. kIdList
                        // includes keywords with no periods, so their stored periods are deleted
                        // too.
                        if (SelectKeywordLockList.Count > 1)
                        {
                            UpdateTimeInfo(kIdList, lockKeywordsTimeInfoList);
                        }
                    }
                    else
                    {
                        // With nothing selected, the edited periods are applied to every keyword
                        // in the list. They are always saved through UpdateTimeInfo, even when the
                        // list is empty.
                        foreach (var lockKeyword in KeywordList)
                        {
                            kIdList.Add(lockKeyword.Entity.SEKeywordID);
                            lockKeyword.TimeInfoList = new ObservableCollection<LockKeywordsTimeInfo>();
                            if (TimeInfoList != null && TimeInfoList.Count > 0)
                            {
                                foreach (var info in TimeInfoList)
                                {
                                    var lockKeyWordsTimeInfoTemp = LockKeywordsTimeInfo.CreateLockKeywordsTimeInfo(info.Entity, true);
                                    lockKeyWordsTimeInfoTemp.SeKeywordId = lockKeyword.Entity.SEKeywordID;
                                    // 判断最高出价，最低出价是否为0
                                    if (lockKeyWordsTimeInfoTemp.MaxPrice == 0)
                                    {
                                        lockKeyWordsTimeInfoTemp.MaxPrice = lockKeyword.Entity.MaxPrice;
                                    }
                                    if (lockKeyWordsTimeInfoTemp.MinPrice == 0)
                                    {
                                        lockKeyWordsTimeInfoTemp.MinPrice = lockKeyword.Entity.MinPrice;
                                    }
                                    lockKeyword.TimeInfoList.Add(lockKeyWordsTimeInfoTemp);
                                    lockKeywordsTimeInfoList.Add(lockKeyWordsTimeInfoTemp);
                                }
                                if (lockKeyword.TimeInfoList.Count > 0)
                                {
                                    lockKeyword.ToolTipVisibility = Visibility.Visible;
                                }
                                else
                                {
                                    lockKeyword.ToolTipVisibility = Visibility.Collapsed;
                                }
                            }
                            else
                            {
                                lockKeyword.ToolTipVisibility = Visibility.Collapsed;
                            }
                        }
                        FilterWeekData(lockKeywordsTimeInfoList, curTime);
                        if (lockKeywordsTimeInfoList.Count == 0)
                        {
                            ShowLockState(KeywordList.ToList());
                        }
                        UpdateTimeInfo(kIdList, lockKeywordsTimeInfoList);
                    }
                }
            });
        }
        #endregion
        #region 遍历关键词数组，并判断是否在时段或者星期数据范围内

        /// <summary>
        /// 遍历关键词数组，并判断是否在时段或者星期数据范围内
        /// </summary>
        /// <param name="lockkeywordlist"></param>
        private void ShowLockState(List<LockKeywordEdit> lockkeywordlist)
        {
            foreach (var lockKeyword in lockkeywordlist)
            {
                // Each keyword's settings are reloaded from LockKeyWordHistory, with no time
                // period involved.
                ApplyLockSettings(lockKeyword, LockKeyWordHistory.GetLockKeyWordHistory(lockKeyword.Entity));
            }
        }
        #endregion

        #region 过滤数据库已存在的时段数据

        /// <summary>
        /// 过滤数据库已存在的时段数据
        /// </summary>
        /// <param name="lockKeywordsTimeInfoList"></param>
        /// <param name="curTime"></param>
        private void FilterWeekData(List<LockKeywordsTimeInfo> lockKeywordsTimeInfoList, DateTime curTime)
        {
            // FilterTimeData has already applied the settings of periods whose times bracket
            // curTime. Its returned IDs keep those periods from being applied twice here.
            var ids = FilterTimeData(lockKeywordsTimeInfoList, curTime);
            // The weekday test is a substring match on the English day name, such as Monday,
            // within WeekDays. This query is deferred, so Count and foreach each evaluate it again
            // against DateTime.Now.
            var lockKeywordsTimeInfo =
                lockKeywordsTimeInfoList.Where(
                    r => r.WeekDays.Contains(DateTime.Now.DayOfWeek.ToString()) &&
                         r.BeginTime < DateTime.Now && r.EndTime > DateTime.Now && !ids.Contains(r.ID));
            if (lockKeywordsTimeInfo.Count() > 0)
            {
                foreach (var item in lockKeywordsTimeInfo)
                {
                    var currentKeyword =
                        KeywordList.FirstOrDefault(r => r.Entity.SEKeywordID == item.SeKeywordId);
                    if (currentKeyword != null)
                    {
                        ApplyLockSettings(currentKeyword, LockKeyWordHistory.GetLockKeyWordHistory(currentKeyword.Entity));
                    }
                }

            }
        }
        /// <summary>
        /// 过滤时段数据
        /// </summary>
        /// <param name="lockKeywordsTimeInfoList"></param>
        /// <param name="curTime"></param>
        private List<long> FilterTimeData(List<LockKeywordsTimeInfo> lockKeywordsTimeInfoList, DateTime curTime)
        {
            // This is a deferred query. The foreach and the final Select each run it again, which
            // gives the same result because the list is not changed in between.
            var lockKeywordsTimeInfo =
                lockKeywordsTimeInfoList.Where(
                    r => r.BeginTime < curTime && r.EndTime > curTime);
            foreach (var item in lockKeywordsTimeInfo)
            {
                // currentKeyword may be null when the keyword is not listed; ApplyLockSettings
                // then does nothing to it.
                var currentKeyword = KeywordList.Where(r => r.Entity.SEKeywordID == item.SeKeywordId).
                    FirstOrDefault();
                ApplyLockSettings(currentKeyword, item);
            }
            // Returns the IDs of the periods active now, which FilterWeekData uses to exclude
            // them.
            return lockKeywordsTimeInfo.Select(r => r.ID).ToList();

        }


        #endregion
        #region 判断关键词是否锁定并显示
        /// <summary>
        /// 判断关键词是否锁定并显示
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private void ApplyLockSettings(LockKeywordEdit d, LockKeywordsTimeInfo e)
        {
            LockKeywordsTimeInfo lockKeywordsTimeInfo = e;
            // A period that is not marked islock is replaced by the keyword's history settings, so
            // only locked periods apply their own values.
            if (lockKeywordsTimeInfo != null && !lockKeywordsTimeInfo.islock)
            {
                lockKeywordsTimeInfo = LockKeyWordHistory.GetLockKeyWordHistory(d.Entity);
            }
            if (d != null)
            {
                // 赋值右法
                if (lockKeywordsTimeInfo.RightLowRanking != 0 && lockKeywordsTimeInfo.RightHighRanking != 0)
                {
                    d.Entity.IsRightAbort = false;
                    d.Entity.RightHighRanking =
                        lockKeywordsTimeInfo.RightHighRanking.Value;
                    d.Entity.RightLowRanking =
                        lockKeywordsTimeInfo.RightLowRanking.Value;
                }
                else
                {
                    d.Entity.IsRightAbort = true;
                    d.Entity.RightHighRanking = 0;
                    d.Entity.RightLowRanking = 0;
                }
                // 赋值左法
                if (lockKeywordsTimeInfo.LeftLowRanking != 0 && lockKeywordsTimeInfo.LeftHighRanking != 0)
                {
                    d.Entity.IsLeftAbort = false;
                    d.Entity.LeftHighRanking =
                        lockKeywordsTimeInfo.LeftHighRanking.Value;
                    d.Entity.LeftLowRanking =
                        lockKeywordsTimeInfo.LeftLowRanking.Value;
                }
                else
                {
                    d.Entity.IsLeftAbort = true;
                    d.Entity.LeftHighRanking = 0;
                    d.Entity.LeftLowRanking = 0;
                }
                d.Entity.BiddingPolicy = lockKeywordsTimeInfo.BiddingPolicy.Value;
                d.Entity.PriceSetPolicy = lockKeywordsTimeInfo.PriceSetPolicy.Value;
                d.Entity.MaxPrice = lockKeywordsTimeInfo.MaxPrice.Value;
                d.Entity.MinPrice = lockKeywordsTimeInfo.MinPrice;
                // The policy objects are looked up by ID in the keyword's LockCustomEntity lists.
                // If no ID matches, FirstOrDefault sets the entity to null.
                d.Entity.PriceSetPolicyEntity =
                    d.Entity.LockCustomEntity.PriceSetPolicys.Where(
                        r => r.ID == d.Entity.PriceSetPolicy).FirstOrDefault();
                d.Entity.BiddingPolicyEntity =
                    d.Entity.LockCustomEntity.BiddingPolicys.Where(
                        r => r.ID == d.Entity.BiddingPolicy).FirstOrDefault();
            }
        }

        #endregion
        #region 更新时段信息
        /// <summary>
        /// 更新时段信息
        /// </summary>
        /// <param name="seKeywordId"></param>
        /// <param name="lockKeywordsTimeInfoList"></param>
        private void UpdateTimeInfo(List<long> seKeywordId, List<LockKeywordsTimeInfo> lockKeywordsTimeInfoList)
        {
            // An AbortLock message with all the keyword IDs goes out on the pipe named by
            // ClientName plus PipeNameSuffix before the stored periods change.
            SendMessage(ActionTypes.AbortLock, seKeywordId.ToArray(),
                      SEMServicesOperation.ClientName + SEMServicesOperation.PipeNameSuffix);
            //修改原有时段锁，1先脚本中删除描述锁 2.更新数据库的时段锁
            LockKeywordBusiness.DelLockKeywordsTimeInfo(seKeywordId);
            // Because deletion comes before insertion, the new list ends up as the stored periods
            // for these keywords.
            LockKeywordBusiness.AddLockKeywordsTimeInfo(lockKeywordsTimeInfoList);
        }

        #endregion
        #region 跳到账户页面
        /// <summary>
        /// 跳到账户页面
        /// </summary>
        /// <param name="d"></param>
        void GoToPushAccount(Account d)
        {
            // The completion handler is subscribed before LoadData starts, so the load's
            // completion reaches AccountListLoadCompleteAfter.
            accountListViewModel.OnLoadDataCompleted += AccountListLoadCompleteAfter;
            accountListViewModel.LoadData();
        }
        /// <summary>
        /// 定位关键词
        /// </summary>
        /// <param name="d"></param>
        void GoKeyword(string d)
        {
            // GoKeywordWebSite is queued on the UI dispatcher rather than run inline. The string
            // argument is not passed on.
            Application.Current.Dispatcher.BeginInvoke(
                             new Action(GoKeywordWebSite));
        }

        void GoCreative(string d)
        {
            // Unlike GoKeyword, this runs synchronously on the calling thread.
            GoCreativeWebSite();
        }

        #endregion
        public void TagGroup(RegionOrTag regionOrTag)
        {
            // Any existing selection is cleared before switching to the tag view, so later batch
            // commands do not act on stale checks.
            if (SelectKeywordLockList.Count > 0)
            {
                KeywordList.ForEach(d => d.IsChecked = false);
            }
            RegionOrTagObj = regionOrTag;
            Isusertag = true;
            // Raising KeywordList makes bound views read the list again under the new
            // RegionOrTagObj and Isusertag values.
            RaisePropertyChanged("KeywordList");
        }
        private void ConfirmClearTags()
        {
            // The prompt and its target follow the same rule as the batch commands: selected
            // keywords if there are any, otherwise the whole list.
            if (SelectKeywordLockList.Count > 0)
            {
                var isDeleteTag = MessageBoxInDispatcher.Show(String.Format("是否给选中的{0}个关键词添加锁关键词标签", SelectKeywordLockList.Count), "操作提示", MessageBoxButton.YesNo);
                if (isDeleteTag == MessageBoxResult.Yes)
                {
                    DeleteTagSearchKeyword(SelectKeywordLockList);
                }
            }
            else
            {
                var isDeleteTag = MessageBoxInDispatcher.Show("是否给列表中所有关键词添加锁关键词标签", "操作提示", MessageBoxButton.YesNo);
                if (isDeleteTag == MessageBoxResult.Yes)
                {
                    DeleteTagSearchKeyword(KeywordList.ToList());
                }
            }
        }
        private void DeleteTagSearchKeyword(List<LockKeywordEdit> keywordLockList)
        {
            for (int i = 0; i < keywordLockList.Count; i++)
            {
                // The tag is set to an empty string on each entity. All of them are then written
                // in one BatchUpdate.
                keywordLockList[i].Entity.LockKeyWordTag = "";
            }
            LockKeywordBusiness.BatchUpdate(keywordLockList.Select(d => d.Entity).ToList());
            // The tag list is reloaded afterwards so the tag picker reflects the cleared tags.
            BindingTagList();
        }

        #region 添加绑定查询标签

        /// <summary>
        /// 添加绑定查询标签
        /// </summary>
        void BindingTagList()
        {
            Func<List<string>> fc = LockKeywordBusiness.getTag;

            // getTag runs on a thread-pool thread. EndInvoke is called inside the dispatcher
            // callback, so the result, or any exception getTag threw, surfaces on the UI thread.
            fc.BeginInvoke(asyncResult =>
            {
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    TagManger = fc.EndInvoke(asyncResult);
                    // The notification goes out for SelectTag, not TagManger, so views bound to
                    // SelectTag refresh from the new list.
                    RaisePropertyChanged("SelectTag");
                }));

            }, null);
        }

        #endregion
        #region 根据计划绑定children

        /// <summary>
        /// 根据计划绑定children
        /// </summary>
        void BindChildren()
        {
            // A ParentID of -1 marks the placeholder entry for all campaigns. For a real campaign,
            // its ParentID is the value passed to GetAdGroupByCampaignId.
            if (SelectCampaign != null && SelectCampaign.ParentID != -1)
            {
                Func<long, List<AdGroup>> fc =
                    AdGroupBusiness.GetAdGroupByCampaignId;
                fc.BeginInvoke(SelectCampaign.ParentID,
                               asyncResult =>

                               Application.Current.Dispatcher.BeginInvoke(new Action(
                                                                              () =>
                                                                              AdGroupList = new ObservableCollection<AdGroup>(fc.EndInvoke(asyncResult)))),
                               null);
            }
            else
            {
                // With no specific campaign, the list is reduced to a single placeholder entry
                // with ParentID -1, and that entry is selected.
                AdGroupList.Clear();
                AdGroupList.Insert(0, new AdGroup() { AdGroupName = "全部adgroup", ParentID = -1 });
                SelectAdGroup = AdGroupList.FirstOrDefault();
            }
        }

        #endregion
        #region 根据账户请求campaign
        /// <summary>
        /// 根据账户绑定chilren
        /// </summary>
        public void LoadOrRefreshCurrentNode(Account currentAccount)
        {
            // This mirrors BindChildren one level up. A real account loads its campaigns
            // asynchronously, while a null account or the -1 placeholder leaves only the
            // placeholder campaign, selected.
            if (currentAccount != null && currentAccount.ParentID != -1)
            {
                Func<long, List<Campaign>> fc = CampaignBusiness.GetCampaignsByAccountId;
                fc.BeginInvoke(currentAccount.ParentID,
                               asyncResult =>
                               Application.Current.Dispatcher.BeginInvoke(new Action(
                                                                              () =>
                                                                              CampaignList = new ObservableCollection<Campaign>(fc.EndInvoke(asyncResult)))),
                               null);
            }
            else
            {
                CampaignList.Clear();
                CampaignList.Insert(0, new Campaign() { CampaignName = "全部campaign", ParentID = -1 });
                SelectCampaign = CampaignList.FirstOrDefault();
            }
        }
        /// <summary>
        /// 当账户发生改变，刷新计划数据和组数据
        /// </summary>
        public void AccountSelectedChangedCommandHandle()
        {
            if (SelectAccount != null)
            {
                LoadOrRefreshCurrentNode(SelectAccount);
            }
            else
            {
                // If no account is selected, the first one is selected and loaded. With an empty
                // account list, nothing happens.
                if (AccountList.Count > 0)
                {
                    SelectAccount = AccountList.FirstOrDefault();
                    LoadOrRefreshCurrentNode(SelectAccount);
                }
            }
        }

        #endregion
    }
}
