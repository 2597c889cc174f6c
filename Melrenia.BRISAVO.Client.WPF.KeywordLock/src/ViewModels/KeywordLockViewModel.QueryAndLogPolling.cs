/*
 * Loads one page of locked keywords in the background and rebuilds the view model's bound lists
 * from the result on the UI thread. Each returned row becomes a LockKeywordEdit with its time
 * slots, policy entities, region choice, shared commands and a placeholder log entry. The region
 * pickers, the policy list, the status label and the warning are then refilled. ProcessLog polls
 * for newer log records for the rows currently in KeywordLockList, starting after
 * preMaxLockKeywordId, and copies any changed fields onto the matching row's EntityLog. The two
 * methods share KeywordLockList, so a poll can only update rows that the last query loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.DataModels.EntityExtend;
using Melrenia.BRISAVO.Client.WPF.Common.Common;
using Melrenia.BRISAVO.Client.WPF.KeywordLock.Common;
using Melrenia.BRISAVO.Client.WPF.KeywordLock.Views;
using Microsoft.Practices.Prism;
using Melrenia.BRISAVO.Client.WPF.Common;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.ViewModels
{
    public partial class KeywordLockViewModel : KeywordViewModelBase, IActiveAware
    {
        /// <summary>
        /// 查询锁定词
        /// </summary>
        void QueryLockKeywords()
        {
            // Runs on a thread-pool thread via BeginInvoke. totalCount is filled by the out
            // parameter only when the call returns. Only the first LockkeywordTotalInfo is used;
            // an empty result makes this null, and the callback then returns without changes.
            Func<LockkeywordTotalInfo> func = () => keywordBusiness.GetLockkeywordInfoBysearch(user_UserID, ManagerUnitID, strWhere, base.Start, base.Limit, out totalCount, strFields, strOrderby).FirstOrDefault();
            AsyncCallback callback = delegate(IAsyncResult asyncResult)
            {
                // The bound collections below must be changed on the UI thread, so the whole
                // result handling is marshalled through the dispatcher. EndInvoke runs here as
                // well; a query exception is swallowed and the page is left as it was.
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    LockkeywordTotalInfo lockkeywordTotalInfo;
                    try { lockkeywordTotalInfo = func.EndInvoke(asyncResult); }
                    catch { return; }
                    // A null listInfo also returns here, before anything is cleared, so the
                    // previous page stays on screen.
                    if (lockkeywordTotalInfo == null || lockkeywordTotalInfo.listInfo == null) return;
                    var list = lockkeywordTotalInfo.listInfo;
                    // All bound lists are emptied before being refilled, which also drops any
                    // selection and region choice from the previous page.
                    KeywordLockList.Clear();
                    RegionDetails.Clear();
                    RegionSearchDetails.Clear();
                    SelectKeywordLockList.Clear();
                    this.RegionDetail = null;
                    var dic = lockkeywordTotalInfo.listRegion;

                    foreach (V_LockKeywordsInfo info in list)
                    {

                        // Rows whose campaign has no entry in listRegion keep this empty list,
                        // which triggers the single-region fallback further down.
                        List<RegionDetail> source = new List<RegionDetail>();
                        if (dic.ContainsKey(info.CampaignID))
                        {
                            source = dic[info.CampaignID];
                        }
                        LockKeywordEdit item = new LockKeywordEdit(info);
                        item.TimeInfoList = new System.Collections.ObjectModel.ObservableCollection<LockKeywordsTimeInfo>(info.TimeInfoList);
                        // The tooltip is shown only when the row has at least one time slot.
                        if (item.TimeInfoList.Count > 0)
                        {
                            item.ToolTipVisibility = System.Windows.Visibility.Visible;
                        }
                        else
                        {
                            item.ToolTipVisibility = System.Windows.Visibility.Collapsed;
                        }
                        foreach (LockKeywordsTimeInfo info2 in item.TimeInfoList)
                        {
                            // A low ranking of 0 on a side marks that side as aborted. For
                            // example, LeftLowRanking 0 sets IsLeftAbort true, which makes
                            // IsLeftEnabled false. A null ranking leaves the abort flag as it
                            // came.
                            if ((info2.LeftLowRanking.HasValue && (info2.LeftLowRanking.Value == 0)))
                            {
                                info2.IsLeftAbort = true;
                            }
                            if ((info2.RightLowRanking.HasValue && (info2.RightLowRanking.Value == 0)))
                            {
                                info2.IsRightAbort = true;
                            }
                            info2.IsLeftEnabled = !info2.IsLeftAbort;
                            info2.IsRightEnabled = !info2.IsRightAbort;
                            // Every time slot is flagged as using a ranking policy, whatever its
                            // stored values.
                            info2.IsRankingPolicy = true;
                            // Each time slot gets its own LockCustomEntity, and the policy
                            // entities are looked up from its lists by value. A value with no
                            // match leaves the entity null. An empty PriceSetPolicy or
                            // BiddingPolicy matches nothing.
                            info2.LockCustomEntity = new LockCustomEntity();
                            info2.PriceSetPolicyEntity = info2.LockCustomEntity.PriceSetPolicys.Where(d => d.Value == info2.PriceSetPolicy).FirstOrDefault();
                            info2.BiddingPolicyEntity = info2.LockCustomEntity.BiddingPolicys.Where(d => d.Value == info2.BiddingPolicy).FirstOrDefault();
                        }
                        // The row entity gets its own LockCustomEntity, and the policy lookups
                        // below search its lists.
                        item.Entity.LockCustomEntity = new LockCustomEntity();
                        // Icon -1, an empty tooltip, and a log entry with ranking -1 and state -1
                        // act as the "no data yet" state until ProcessLog copies real values in.
                        item.Icon = -1;
                        item.IconToolTip = "";
                        item.EntityLog = new LockKeyWordsLog()
                        {
                            // The engine's notifications name the keyword by this id.
                            ID = info.SEKeywordID,
                            CurrentRanking = -1,
                            State = new int?(-1)
                        };
                        // Example: a campaign with no region list and a row with RegionID 5 gets a
                        // one-item collection holding RegionID 5, so the lookup on the next line
                        // finds it.
                        item.RegionDetails = (source.Count > 0) ? new System.Collections.ObjectModel.ObservableCollection<RegionDetail>(source) : new System.Collections.ObjectModel.ObservableCollection<RegionDetail> { new RegionDetail() {RegionID = info.RegionID,RegionName = info.RegionName} };
                        item.RegionDetail = item.RegionDetails.Where(d => d.RegionID == info.RegionID).FirstOrDefault();
                        // If the campaign's region list does not contain the row's region, the
                        // global region cache is tried. RegionDetail stays null if that cache has
                        // no match either.
                        if (item.RegionDetail == null)
                        {
                            item.RegionDetail = RegionCache.AllRegions.Where(d => d.RegionID == info.RegionID).FirstOrDefault();
                        }
                        // Every row reuses the view model's command instances; the row's
                        // LockKeywordCommand is bound to the delete command.
                        item.LockKeywordCommand = DelLockKeywordCommand;
                        item.LookLockKeywordCommand = LookLockKeywordCommand;
                        item.LookKeywordCommand = LookKeywordCommand;
                        item.LookRunInfoHistroyCommand = LookRunInfoHistroyCommand;
                        // This applies the time-slot rule to the row itself: a zero low ranking
                        // marks that side as aborted on both the info and the entity.
                        if (info.LeftLowRanking == 0)
                        {
                            item.Entity.IsLeftAbort = info.IsLeftAbort = true;
                            // Both rankings end at 0; the value 1 is only assigned in passing.
                            info.LeftLowRanking = info.LeftHighRanking = 1;
                            info.LeftLowRanking = info.LeftHighRanking = 0;
                        }
                        if (info.RightLowRanking == 0)
                        {
                            item.Entity.IsRightAbort = info.IsRightAbort = true;
                            info.RightHighRanking = info.RightLowRanking = 1;
                            info.RightHighRanking = info.RightLowRanking = 0;
                        }
                        // When a low ranking is not 0, the enabled flag follows whatever abort
                        // value the entity already carried.
                        item.Entity.IsLeftEnabled = !item.Entity.IsLeftAbort;
                        item.Entity.IsRightEnabled = !item.Entity.IsRightAbort;
                        // Each policy is matched by value in the entity's lists; a value with no
                        // match leaves that property null.
                        item.Entity.RankingPolicyEntity = item.Entity.LockCustomEntity.RankingPolicys.Where(d => d.Value == info.RankingPolicy).FirstOrDefault();
                        item.Entity.PriceSetPolicyEntity = item.Entity.LockCustomEntity.PriceSetPolicys.Where(d => d.Value == info.PriceSetPolicy).FirstOrDefault();
                        item.Entity.BiddingPolicyEntity = item.Entity.LockCustomEntity.BiddingPolicys.Where(d => d.Value == info.BiddingPolicy).FirstOrDefault();                
                        item.Entity.PriorityPolicy = item.Entity.LockCustomEntity.PriorityPolicys.Where(d => d.Value == info.priority).FirstOrDefault();
                        item.Entity.DevicePolicy = item.Entity.LockCustomEntity.DevicePolicys.Where(d => d.Value == info.Device).FirstOrDefault();
                        item.Entity.UpdateHistory();
                        KeywordLockList.Add(item);
                    }
                    // Both region pickers list only provinces from the cache; the catch-all
                    // entries are inserted at index 0 afterwards.
                    foreach (RegionDetail detail in RegionCache.Provinces)
                    {
                        RegionDetails.Add(detail);
                        RegionSearchDetails.Add(detail);
                    }
                    // RegionID -1 is the catch-all entry in both pickers. Because it sits at index
                    // 0, FirstOrDefault selects it by default.
                    this.RegionDetails.Insert(0, new RegionDetail() { RegionID = -1, RegionName = "全国" });
                    this.RegionDetail = System.Linq.Enumerable.FirstOrDefault<RegionDetail>(this.RegionDetails);
                    this.RegionSearchDetails.Insert(0, new RegionDetail() { RegionID = -1, RegionName = "全部" });
                    this.RegionSearchDetail = System.Linq.Enumerable.FirstOrDefault<RegionDetail>(this.RegionSearchDetails);
                    // The policy list is fetched synchronously here, inside the dispatcher call,
                    // so that call runs on the UI thread.
                    this.LockkeywordsPolicyList = new System.Collections.ObjectModel.ObservableCollection<LockKeywordsPolicy>(this.LockKeywordBusiness.GetLockKeywordsPolicys().ToList());
                    // The "无" entry with BiddingPolicy -2 is placed first and is therefore the
                    // default selection.
                    this.LockkeywordsPolicyList.Insert(0, new LockKeywordsPolicy() { policyname = "无", BiddingPolicy = -2 });
                    this.LockkeywordsPolicy = this.LockkeywordsPolicyList.FirstOrDefault();
                    // With zero rows the label is not touched and keeps its previous text.
                    if (this.KeywordLockList.Count > 0)
                    {
                        this.LockNumLable = "关键词保位监控完成" + this.KeywordLockList.Count + "条";
                    }

                    // A null flag counts as not 1. A single row whose
                    // flag is not 1 shows the warning.
                    if (list.Where(d => d.LockKeywordFlag != 1).Count() > 0)
                    {
                        WarningInfo = "请维护完账号会员卡，再重新登陆，以免影响程序备份";
                        WarningV = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        WarningInfo = "";
                        WarningV = System.Windows.Visibility.Collapsed;
                    }
                }));
            };
            func.BeginInvoke(callback, null);
        }

        /// <summary>
        /// 日志处理
        /// </summary>
        private void ProcessLog()
        {   
            // The business call takes the row lock IDs plus the highest log ID already seen, and
            // returns the logs for those IDs.
            Func<List<long>, long, List<LockKeyWordsLog>> func = new Func<List<long>, long, List<LockKeyWordsLog>>(keywordBusiness.GetLockKeyWordsLogBySEKeywordID);

            AsyncCallback callback = delegate(IAsyncResult asyncResult)
            {
                // Any exception, from EndInvoke or from the loop, ends handling silently. Rows
                // updated before the failure keep their new values. A null list makes the foreach
                // throw and lands here.
                try
                {
                    List<LockKeyWordsLog> list = func.EndInvoke(asyncResult);
                    if (list != null && list.Count > 0)
                    {
                        // preMaxLockKeywordId keeps the highest LockKeyWordID seen and is passed to
                        // the next poll as its starting point. An empty result leaves it unchanged.
                        preMaxLockKeywordId = list.Max(o => o.LockKeyWordID);
                    }
                    foreach (LockKeyWordsLog log in list)
                    {
                        // Logs are matched to rows by LockID, so logs for rows that are not on the
                        // current page are ignored. When several logs hit one row, the last one in
                        // the list wins.
                        LockKeywordEdit model = KeywordLockList.Where(d => d.LockID == log.LockKeyWordID).FirstOrDefault();
                        if (model != null)
                        {

                            // The ranking is not copied from logs with state 2, 5 or 6, so the row
                            // keeps its last ranking.
                            if (log.State != 2 && log.State != 5 && log.State != 6 && model.EntityLog.CurrentRanking != log.CurrentRanking)
                            {
                                model.EntityLog.CurrentRanking = log.CurrentRanking;
                            }
                            // A log reporting the program's collection-error message does not
                            // overwrite the price.
                            if (log.Info != "程序采集出错" && model.EntityLog.CurrentPrice != log.CurrentPrice)
                            {
                                model.EntityLog.CurrentPrice = log.CurrentPrice;
                            }
                            // Each field is assigned only when it differs, so an unchanged log
                            // makes no setter call.
                            if (model.EntityLog.NewPrice != log.NewPrice)
                            {
                                model.EntityLog.NewPrice = log.NewPrice;
                            }
                            if (model.EntityLog.UpdateTime != log.UpdateTime)
                            {
                                model.EntityLog.UpdateTime = log.UpdateTime;
                            }
                            if (model.EntityLog.Info != log.Info)
                            {
                                model.EntityLog.Info = log.Info;
                            }
                            if (model.EntityLog.State != log.State)
                            {
                                model.EntityLog.State = log.State;
                            }
                            // Any matched log sets the row's flag to 1. The warning banner is
                            // computed only in QueryLockKeywords, from the rows loaded there, so
                            // it does not change here.
                            if (model.Entity.LockKeywordFlag != 1)
                            {
                                model.Entity.LockKeywordFlag = 1;
                            }
                        }
                    }
                
                }
                catch
                { }
                
            };

            // The ID list is taken on the calling thread before the background call starts. Rows
            // loaded later are not part of this poll.
            List<long> lockIDs = KeywordLockList.Select(d => d.LockID).ToList();
            func.BeginInvoke(lockIDs, this.preMaxLockKeywordId, callback, null);
        }
    }
}
