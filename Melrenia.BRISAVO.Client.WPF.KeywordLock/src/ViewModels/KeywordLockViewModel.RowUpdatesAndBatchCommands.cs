/*
 * Keeps the keyword-lock grid rows in step with incoming notifications and runs the batch add and
 * delete commands for the view model. Each NotifyMsg is matched to a row in KeywordLockList by log
 * ID. Its state, ranking, quality, price and rank-range text are then copied onto that row's
 * Entity and EntityLog, and price changes are announced through the EventAggregator. The search
 * handler shows or hides a 25-unit filter row and keeps DefineColumnHeight in step with it. The
 * add command checks the rule fields before acting, then runs DoAddKeywordLock asynchronously
 * behind a busy indicator; the delete command asks for confirmation and calls DoDelKeywordLock
 * directly.
 */
namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.ViewModels
{
    #region Reference
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Linq;
    using System.Windows;
    using Melrenia.BRISAVO.AsyncPipes;
    using Melrenia.BRISAVO.AsyncPipes.Message;
    using Melrenia.BRISAVO.Client.DataModels;
    using Melrenia.BRISAVO.Client.DataModels.EntityExtend;
    using Melrenia.BRISAVO.Client.WPF.KeywordLock.Common;
    using Melrenia.BRISAVO.Client.WPF.Common;
    using Melrenia.BRISAVO.Client.WPF.Common.Busy;
    using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
    using Microsoft.Practices.Prism;
    using Microsoft.Practices.Prism.Regions;
    using Melrenia.BRISAVO.Client.WPF.Common.Controls;
    #endregion

    public partial class KeywordLockViewModel : KeywordViewModelBase, IActiveAware
    {
        #region DataBing


        /// <summary>
        /// Event for working thread on receive a message
        /// </summary>
        private int ApplyNotifyToRow(NotifyMsg d)
        {
            // Any exception thrown while updating the row is logged in the catch below, so one bad
            // message does not stop later ones; the method returns 0 on every path.
            try
            {
                // Only the first row whose EntityLog.ID equals the message's log ID is updated; a
                // message for a row that is not in the list changes nothing.
                var keyWordLock = this.KeywordLockList.FirstOrDefault(s => s.EntityLog.ID.Equals(d.Log.ID));

                if (keyWordLock != null)
                {
                    // A canceled message has its Info cleared before Info is copied into the
                    // tooltip below, so a canceled row shows an empty tooltip.
                    if (d.Log.State == NotifyState.Canceled)
                    {
                        d.Log.Info = "";
                    }
                    // State, icon, tooltip and update time are applied for every matched message,
                    // including the Warning and Flag 2 cases that return early further down.
                    keyWordLock.EntityLog.State = (int)d.Log.State;
                    keyWordLock.Icon = (int)d.Log.State;
                    keyWordLock.IconToolTip = d.Log.Info;
                    keyWordLock.EntityLog.UpdateTime = d.Log.UpdateTime;

                    // A warning only carries text: its Info is stored and the method leaves before
                    // any ranking or price handling.
                    if (d.Log.State == NotifyState.Warning)
                    {
                        keyWordLock.EntityLog.Info = d.Log.Info;
                        return 0;
                    }

                    // The ranking is taken from the message only while a run is in progress, that
                    // is, when the state is none of GettingData, Canceled, Matched, NotMatched or
                    // CrawlFinish and Flag is neither 1 nor 2.
                    if (d.Log.State != NotifyState.GettingData && d.Log.State != NotifyState.Canceled && d.Log.State != NotifyState.Matched && d.Log.State != NotifyState.NotMatched && d.Log.State != NotifyState.CrawlFinish && d.Log.Flag != 1 && d.Log.Flag != 2)
                    {
                        keyWordLock.EntityLog.CurrentRanking = d.Log.CurrentRanking;


                        // Rankings of 0 and -1 are stored unchanged; any other value is re-encoded
                        // so that device and position beyond LeftRankNum can be read from the
                        // number alone.
                        if (d.Log.CurrentRanking != 0 && d.Log.CurrentRanking != -1)
                        {
                            // A ranking past LeftRankNum becomes negative. For example, with
                            // ranking 12 and LeftRankNum 8, a PC row stores -(12-8)-100 = -104 and
                            // a mobile row stores -(12-8)-1000 = -1004.
                            if (d.Log.CurrentRanking > d.Log.LeftRankNum)
                            {
                                if (keyWordLock.Entity.Device == (int)keywordsLockDevicePolicyType.PC)
                                {
                                    keyWordLock.EntityLog.CurrentRanking = -(d.Log.CurrentRanking - d.Log.LeftRankNum) - 100;
                                }
                                else
                                {
                                    keyWordLock.EntityLog.CurrentRanking = -(d.Log.CurrentRanking - d.Log.LeftRankNum) - 1000;
                                }
                            }
                            else
                            {
                                // Within LeftRankNum, a mobile row gets 1000 added (ranking 3
                                // becomes 1003), while a PC row keeps the raw value set just
                                // above.
                                if (keyWordLock.Entity.Device == (int)keywordsLockDevicePolicyType.Move)
                                {
                                    keyWordLock.EntityLog.CurrentRanking = d.Log.CurrentRanking + 1000;
                                }
                            }

                        }
                    }
                    // While data is being fetched or after cancel, OriginalPrice replaces the row
                    // price only when it is non-zero, and each quality value replaces the stored
                    // one only when it is present and positive, so empty fields keep the old
                    // values.
                    if (d.Log.State == NotifyState.GettingData || d.Log.State == NotifyState.Canceled)
                    {
                        if (d.Log.OriginalPrice != 0)
                        {
                            keyWordLock.CurrentPrice = d.Log.OriginalPrice;
                        }
                        if (d.Log.PCQuality.HasValue)
                        {
                            if (d.Log.PCQuality.Value > 0)
                            {
                                keyWordLock.Entity.Quality = d.Log.PCQuality.Value;
                            }
                        }
                        if (d.Log.MQuality.HasValue)
                        {
                            if (d.Log.MQuality.Value > 0)
                            {
                                keyWordLock.Entity.MobileQuality = d.Log.MQuality.Value;
                            }
                        }
                    }
                    // Flag 1 carries a full price snapshot: qualities are applied under the same
                    // positive-only rule, but OriginalPrice is copied even when it is zero.
                    if (d.Log.Flag == 1)
                    {
                        if (d.Log.PCQuality.HasValue)
                        {
                            if (d.Log.PCQuality.Value > 0)
                            {
                                keyWordLock.Entity.Quality = d.Log.PCQuality.Value;
                            }
                        }
                        if (d.Log.MQuality.HasValue)
                        {
                            if (d.Log.MQuality.Value > 0)
                            {
                                keyWordLock.Entity.MobileQuality = d.Log.MQuality.Value;
                            }
                        }
                        keyWordLock.CurrentPrice = d.Log.OriginalPrice;
                        keyWordLock.EntityLog.Info = d.Log.Info;
                        keyWordLock.EntityLog.CurrentPrice = d.Log.CurrentPrice;
                    }
                    else if (d.Log.Flag == 2)
                    {
                        keyWordLock.EntityLog.Info = d.Log.Info;
                        return 0;
                    }
                    else
                    {
                        // In the general case the log price is overwritten only by a positive
                        // value, so a message with no price keeps the last known one.
                        if (d.Log.CurrentPrice > 0)
                        {
                            keyWordLock.EntityLog.CurrentPrice = d.Log.CurrentPrice;
                        }
                        // PriceFlag compares the row price with the log price: -1 when the row
                        // price is higher, 0 when equal, 1 when lower. For example, row 1.50
                        // against log 2.00 gives 1. Nothing is compared or published while the row
                        // price is 0 or less.
                        if (keyWordLock.CurrentPrice > 0)
                        {
                            if (keyWordLock.CurrentPrice > keyWordLock.EntityLog.CurrentPrice)
                            {
                                keyWordLock.PriceFlag = -1;
                            }
                            else if (keyWordLock.CurrentPrice == keyWordLock.EntityLog.CurrentPrice)
                            {
                                keyWordLock.PriceFlag = 0;
                            }
                            else if (keyWordLock.CurrentPrice < keyWordLock.EntityLog.CurrentPrice)
                            {
                                keyWordLock.PriceFlag = 1;
                            }
                            // One single-row refresh event is published per update; RefreshFlag is
                            // "UP" for any non-zero PriceFlag, so a -1 is also reported as "UP",
                            // and it is "STABLE" only when the prices are equal.
                            var refreshLockkeywordsPriceEntity = new RefreshLockkeywordsPriceEntity();
                            refreshLockkeywordsPriceEntity.LockKeywordEditList = new List<LockKeywordEdit>() { keyWordLock };
                            if (keyWordLock.PriceFlag != 0)
                            {
                                refreshLockkeywordsPriceEntity.RefreshFlag = "UP";
                            }
                            else
                            {
                                refreshLockkeywordsPriceEntity.RefreshFlag = "STABLE";
                            }

                            this.EventAggregator.GetEvent<RefreshLockkeywordsPriceEvent>()
                                .Publish(refreshLockkeywordsPriceEntity);
                        }
                        keyWordLock.EntityLog.NewPrice = d.Log.NewPrice;
                        keyWordLock.EntityLog.UpdateTime = d.Log.UpdateTime;
                        keyWordLock.EntityLog.Info = d.Log.Info;

                        // Rank text and page URLs are refreshed for every state except
                        // CrawlFinish, so a finished crawl keeps the last range shown.
                        if (d.Log.State != NotifyState.CrawlFinish)
                        {
                            // The range text embeds LeftRankNum and RightRankNum, with a different
                            // prefix for PC and mobile rows.
                            if (keyWordLock.Entity.Device == (int)keywordsLockDevicePolicyType.PC)
                            {
                                keyWordLock.Rank = " 首页第" + d.Log.LeftRankNum + "位-第" + d.Log.RightRankNum + "位";
                            }
                            else
                            {
                                keyWordLock.Rank = "手机第" + d.Log.LeftRankNum + "位-第" + d.Log.RightRankNum + "位";
                            }
                            // When both bounds are zero or negative and the state is one of the
                            // listed idle or finished states, the range text is replaced with a
                            // fixed label instead of showing the zero bounds.
                            if (d.Log.State == NotifyState.GettingData || d.Log.State == NotifyState.Canceled || d.Log.State == NotifyState.Matched || d.Log.State == NotifyState.NotMatched || d.Log.State == NotifyState.CrawlFinish)
                            {
                                if (d.Log.LeftRankNum <= 0 && d.Log.RightRankNum <= 0)
                                {
                                    keyWordLock.Rank = "排名1-10位";
                                }
                            }
                            keyWordLock.Entity.PreviousUrl = d.Log.PreviousUrl;
                            keyWordLock.Entity.NextUrl = d.Log.NextUrl;
                        }
                        // The state is written to the log again at the end of the general branch,
                        // after all the fields that depend on it have been set.
                        keyWordLock.EntityLog.State = (int)d.Log.State;
                    }

                }
            }
            catch (Exception ex)
            {
                // The log line includes both the exception message and the stack trace.
                MelreniaLogger.Log_Error(this, "关键词大师刷新数据报的错误：" + ex.Message + ex.StackTrace);
            }
            return 0;
        }


        /// <summary>
        /// Lighter handler for price-only messages: it finds the row the same way but changes no
        /// state, icon, ranking or rank text, and publishes no refresh event.
        /// </summary>
        private int ApplyPriceNotifyToRow(NotifyMsg d)
        {
            try
            {
                var keyWordLock = this.KeywordLockList.FirstOrDefault(s => s.EntityLog.ID.Equals(d.Log.ID));

                if (keyWordLock != null)
                {
                    keyWordLock.IconToolTip = d.Log.Info;
                    keyWordLock.EntityLog.NewPrice = d.Log.NewPrice;
                    keyWordLock.EntityLog.UpdateTime = d.Log.UpdateTime;
                    // Unlike the general handler, the log price is copied even when it is zero or
                    // negative, and PriceFlag is then recomputed with the same -1/0/1 rule, again
                    // only while the row price is positive.
                    keyWordLock.EntityLog.CurrentPrice = d.Log.CurrentPrice;
                    if (keyWordLock.CurrentPrice > 0)
                    {
                        if (keyWordLock.CurrentPrice > keyWordLock.EntityLog.CurrentPrice)
                        {
                            keyWordLock.PriceFlag = -1;
                        }
                        else if (keyWordLock.CurrentPrice == keyWordLock.EntityLog.CurrentPrice)
                        {
                            keyWordLock.PriceFlag = 0;
                        }
                        else if (keyWordLock.CurrentPrice < keyWordLock.EntityLog.CurrentPrice)
                        {
                            keyWordLock.PriceFlag = 1;
                        }
                    }
                }
            }
            catch
            {
            }


            return 0;
        }

        #endregion

        #region Commands

        /// <summary>
        /// Applies a finished search to the search bar. Results for entity types other than Keyword
        /// are ignored.
        /// </summary>
        private void ApplyKeywordSearch(SearchObject obj)
        {
            if (obj.EntityType == EntityTypeEnum.Keyword)
            {
                // Clears the searching flags and re-enables the search bar; the property change is
                // raised by name so that bindings to SearchBarViewModel re-read it after KeyWord
                // has been changed.
                isKeywordSearching = false;
                this.SearchBarViewModel.KeyWord = obj.SearchText;
                this.RaisePropertyChanged("SearchBarViewModel");
                this.SearchBarViewModel.IsEnable = true;
                IsSearch = false;
                // The filter summary row is hidden only when no filter is active: empty keyword,
                // region -1, SelectTag equal to its default literal, and account, ad group and
                // campaign parent IDs all -1.
                if (string.IsNullOrEmpty(SearchBarViewModel.KeyWord) && RegionSearchDetail.RegionID == -1 && this.SelectTag == "不限" &&
                 SelectAccount.ParentID == -1 && SelectAdGroup.ParentID == -1 && SelectCampaign.ParentID == -1)
                {
                    // The Height checks keep DefineColumnHeight from shifting twice. For example,
                    // with DefineColumnHeight 300 and the row shown at 25, clearing the filters
                    // gives 275 and Height 0, and a second clear leaves 275.
                    if (Height.Value == 25)
                    {
                        this.DefineColumnHeight = this.DefineColumnHeight - 25;
                    }
                    this.Height = new GridLength(0);
                    this.SelectWhere = "";
                }
                else
                {
                    // Showing the row adds 25 only when it is not already 25, which mirrors the
                    // subtraction above.
                    if (Height.Value != 25)
                    {
                        this.Height = new GridLength(25);
                        this.DefineColumnHeight = this.DefineColumnHeight + 25;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the selected rows if any are selected; otherwise, after confirmation, it deletes
        /// a copy of every row in KeywordList, or only shows a message when that list is empty.
        /// </summary>
        private void DoDelKeywordLockCommand()
        {
            if (this.SelectKeywordLockList.Count > 0)
            {

                MessageBoxResult result = MessageBoxInDispatcher.Show(string.Format("此操作将停止并删除{0}个已选择的关键词，继续操作吗？", this.SelectKeywordLockList.Count), "是否删除", MessageBoxButton.YesNo);
                if (result == MessageBoxResult.Yes)
                {
                    // Unlike adding, deletion is called directly on the current thread, with no
                    // busy state.
                    DoDelKeywordLock(this.SelectKeywordLockList);
                }
            }
            else
            {
                if (KeywordList.Count > 0)
                {
                    MessageBoxResult result = MessageBoxInDispatcher.Show(string.Format("此操作将停止并删除当前排名监控列表中的{0}个关键词，继续操作吗？", this.KeywordList.Count), "是否删除所有排名监控", MessageBoxButton.YesNo);
                    if (result == MessageBoxResult.Yes)
                    {
                        DoDelKeywordLock(this.KeywordList.ToList());
                    }
                }
                else
                {
                    MessageBoxInDispatcher.Show("列表中当前无监控关键词");
                }
            }
        }
        /// <summary>
        /// Checks the rule fields before starting monitoring. Every failed check shows a message
        /// and returns before any confirmation or work is started.
        /// </summary>
        private void DoAddKeywordLockCommand()
        {
            // Rank-band rules, or no rule chosen (-1), are checked on the rank bounds; any other
            // policy is URL-based and requires Url instead.
            if (RankingPolicy.Value == (int)keywordsLockPolicyType.StableBand || RankingPolicy.Value == -1)
            {
                // The "nothing set" check treats 0, -1, false and empty text as unset for every
                // field, and rejects the rule only when all of them are unset.
                if (this.LeftHighRanking == 0 && this.LeftLowRanking == 0 && !IsLeftAbort && this.RightHighRanking == 0 &&
               this.RightLowRanking == 0 && !IsRightAbort &&
               this.MaxPrice == 0 && this.MinPrice == 0 &&
               this.RegionDetail.RegionID == -1 &&
               this.PriceSetPolicy.Value == -1 && this.BiddingPolicy.Value == -1 && string.IsNullOrEmpty(this.Tag) && PriorityPolicy.Value == -1 && DevicePolicy.Value == -1)
                {
                    MessageBoxInDispatcher.Show("请设置完整的关键词大师规则后，再添加监控关键词");
                    return;
                }

                // Left-side bounds allow 0 to 8 for PC or unset devices and 0 to 3 for mobile; 0
                // means the bound is not used.
                if (this.DevicePolicy.Value == -1 || this.DevicePolicy.Value == (int)keywordsLockDevicePolicyType.PC)
                {
                    if (this.LeftHighRanking < 0 || this.LeftHighRanking > 8)
                    {
                        MessageBoxInDispatcher.Show("请设置正确的数字(0~8),手机请设置(0~3)");
                        return;
                    }
                }

                if (this.DevicePolicy.Value == -1 || this.DevicePolicy.Value == (int)keywordsLockDevicePolicyType.PC)
                {
                    if (this.LeftLowRanking < 0 || this.LeftLowRanking > 8)
                    {
                        MessageBoxInDispatcher.Show("请设置正确的数字(0~8),手机请设置(0~3)");
                        return;
                    }
                }
                if (this.DevicePolicy.Value == (int)keywordsLockDevicePolicyType.Move)
                {
                    if (this.LeftHighRanking < 0 || this.LeftHighRanking > 3)
                    {
                        MessageBoxInDispatcher.Show("请设置正确的数字(0~8),手机请设置(0~3)");
                        return;
                    }
                }

                if (this.DevicePolicy.Value == (int)keywordsLockDevicePolicyType.Move)
                {
                    if (this.LeftLowRanking < 0 || this.LeftLowRanking > 3)
                    {
                        MessageBoxInDispatcher.Show("请设置正确的数字(0~8),手机请设置(0~3)");
                        return;
                    }
                }

                // The order of the bounds is checked only when both are non-zero, so
                // LeftHighRanking 5 with LeftLowRanking 3 is rejected, while 5 with 0 passes.
                if (this.LeftHighRanking != 0 && this.LeftLowRanking != 0)
                {
                    if (this.LeftLowRanking < this.LeftHighRanking)
                    {
                        MessageBoxInDispatcher.Show("首页第一位应该要低于首页最后一位，请重新设置");
                        return;
                    }
                }
                // Right-side bounds allow 0 to 8 for every device, and are then order-checked
                // under the same both-non-zero rule.
                if (this.DevicePolicy.Value == -1 || this.DevicePolicy.Value == (int)keywordsLockDevicePolicyType.PC)
                {
                    if (this.RightHighRanking < 0 || this.RightHighRanking > 8)
                    {
                        MessageBoxInDispatcher.Show("请设置正确的数字(0~8)");
                        return;
                    }
                }

                if (this.DevicePolicy.Value == -1 || this.DevicePolicy.Value == (int)keywordsLockDevicePolicyType.PC)
                {
                    if (this.RightLowRanking < 0 || this.RightLowRanking > 8)
                    {
                        MessageBoxInDispatcher.Show("请设置正确的数字(0~8)");
                        return;
                    }
                }

                if (this.DevicePolicy.Value == (int)keywordsLockDevicePolicyType.Move)
                {
                    if (this.RightHighRanking < 0 || this.RightHighRanking > 8)
                    {
                        MessageBoxInDispatcher.Show("请设置正确的数字(0~8)");
                        return;
                    }
                }

                if (this.DevicePolicy.Value == (int)keywordsLockDevicePolicyType.Move)
                {
                    if (this.RightLowRanking < 0 || this.RightLowRanking > 8)
                    {
                        MessageBoxInDispatcher.Show("请设置正确的数字(0~8)");
                        return;
                    }
                }
                if (this.RightHighRanking != 0 && this.RightLowRanking != 0)
                {
                    if (this.RightLowRanking < this.RightHighRanking)
                    {
                        MessageBoxInDispatcher.Show("最后一页第一位应该要低于最后一页最后一位，请重新设置");
                        return;
                    }
                }
            }
            else
            {
                if (string.IsNullOrEmpty(this.Tag) &&
              string.IsNullOrEmpty(Url) &&
              this.MaxPrice == 0 && this.MinPrice == 0 &&
              this.RegionDetail.RegionID == -1 &&
              this.BiddingPolicy.Value == -1 && PriorityPolicy.Value == -1 && DevicePolicy.Value == -1)
                {
                    MessageBoxInDispatcher.Show("请设置完整的关键词大师规则后，再添加监控关键词");
                    return;
                }
                if (string.IsNullOrEmpty(this.Url))
                {
                    MessageBoxInDispatcher.Show("请输入URL排名查询链接");
                    return;
                }
            }
            // A price of 0 means unset; any other value must lie between 0.01 and 999.99, and
            // MinPrice above MaxPrice is rejected only when both are set.
            if (this.MaxPrice != 0)
            {
                if (this.MaxPrice < 0.01 || MaxPrice > 999.99)
                {
                    MessageBoxInDispatcher.Show("请输入(0.01-999.99)的数字");
                    return;
                }
            }
            if (this.MinPrice != 0)
            {
                if (this.MinPrice < 0.01 || MinPrice > 999.99)
                {
                    MessageBoxInDispatcher.Show("请输入(0.01-999.99)的数字");
                    return;
                }
            }

            if (this.MinPrice > this.MaxPrice && this.MinPrice != 0 && this.MaxPrice != 0)
            {
                MessageBoxInDispatcher.Show("最高出价应该要大于最低出价，请重新输入");
                return;
            }
            // With a selection, the distinct SEKeywordIDs of the selected rows are collected and
            // every KeywordLockList row sharing one of them is added, so the list passed on can be
            // longer than the selected count shown in the prompt.
            if (this.SelectKeywordLockList.Count > 0)
            {
                List<long> listSEKeywordIDs = SelectKeywordLockList.Select(s => s.Entity.SEKeywordID).Distinct().ToList();
                MessageBoxResult result = MessageBoxInDispatcher.Show(string.Format("此操作将启动并添加{0}个已选择的关键词，继续操作吗？", this.SelectKeywordLockList.Count), "是否添加", MessageBoxButton.YesNo);
                if (result == MessageBoxResult.Yes)
                {
                    // The busy state is entered before BeginInvoke, so the UI is blocked from the
                    // moment the work is queued. DoAddKeywordLock then runs on a pool thread, and
                    // FinishedDoAddKeywordLock is called back when it ends.
                    Func<List<LockKeywordEdit>, int> func = this.DoAddKeywordLock;
                    BusyManager.GoToBusyState("正在添加关键词监控任务，请稍等");
                    func.BeginInvoke(this.KeywordLockList.Where(s => listSEKeywordIDs.Contains(s.Entity.SEKeywordID)).ToList(), this.FinishedDoAddKeywordLock, null);
                }
            }
            else
            {
                // Without a selection, a copy of the whole KeywordList is added on the same
                // asynchronous path, or a message is shown when the list is empty.
                if (KeywordList.Count > 0)
                {

                    MessageBoxResult result = MessageBoxInDispatcher.Show(string.Format("此操作将启动{0}个当前排名监控列表中的关键词，继续操作吗？", this.KeywordList.Count), "是否启动所有排名监控", MessageBoxButton.YesNo);
                    if (result == MessageBoxResult.Yes)
                    {
                        Func<List<LockKeywordEdit>, int> func = this.DoAddKeywordLock;
                        BusyManager.GoToBusyState("正在添加关键词监控任务，请稍等");
                        func.BeginInvoke(this.KeywordList.ToList(), this.FinishedDoAddKeywordLock, null);
                    }

                }
                else
                {
                    MessageBoxInDispatcher.Show("列表中当前无监控关键词");
                }
            }
        }
        #endregion
    }
}
