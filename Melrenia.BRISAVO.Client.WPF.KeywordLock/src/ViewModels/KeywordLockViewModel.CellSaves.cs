/*
 * Saves single edits made to a locked keyword row. Each Save method takes a LockKeywordEdit,
 * copies the edited value onto its Entity and sends it through LockKeywordBusiness. The methods
 * for bidding policy, price trend, ranking ranges and prices first look in TimeInfoList for a time
 * slot that covers the current time of day. If one is found, only that slot is updated through
 * UpdateLockKeywordsTimeInfo. Otherwise the keyword itself is updated through UpdateLockKeyword,
 * and the H-prefixed copy on the entity is refreshed. ShowKeywordSuccesAdjust is called only after
 * an UpdateLockKeyword result reports IfOk.
 */
using System;
using System.Linq;
using Microsoft.Practices.Prism;
using Microsoft.Practices.Prism.Commands;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.KeywordLock.Common;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.DataModels.EntityExtend;
using Melrenia.BRISAVO.Client.WPF.Common;
using System.Windows;
using Melrenia.BRISAVO.Client.WPF.Business;


namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.ViewModels
{
    /// <summary>
    /// 单个关键词锁定ViewModel
    /// </summary>
    public partial class KeywordLockViewModel : KeywordViewModelBase, IActiveAware
    {

        #region 更新数据
        /// <summary>
        /// 保存竞价策略
        /// </summary>
        /// <param name="d"></param>
        private void SaveBiddingPolicy(LockKeywordEdit d)
        {
            // The selected policy item's Value is stored on the entity before either branch runs,
            // so the row shows the new choice even when a time slot receives the update instead of
            // the keyword.
            d.Entity.BiddingPolicy = d.Entity.BiddingPolicyEntity.Value;
            //修改时间段
            DateTime tcurrentTime = new DateTime(2012, 12, 25, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);

            // The slot bounds are compared as full DateTime values, inclusive at both ends. When
            // slots overlap, FirstOrDefault takes the first matching one in list order. If no slot
            // matches, or the list is empty, the result is null and the keyword-level branch runs.
            // For example, at 14:30:00 a slot running from 09:00 to 18:00 on the same fixed day is
            // chosen.
            LockKeywordsTimeInfo lockKeywordsTimeInfo = d.TimeInfoList.Where(p => p.BeginTime <= tcurrentTime && p.EndTime >= tcurrentTime).FirstOrDefault();
            if (lockKeywordsTimeInfo != null)
            {
                // The slot keeps both the raw id and the matching item. The item is looked up
                // again in the slot's own LockCustomEntity list rather than taken from the row.
                lockKeywordsTimeInfo.BiddingPolicy = d.Entity.BiddingPolicyEntity.Value;
                lockKeywordsTimeInfo.BiddingPolicyEntity = lockKeywordsTimeInfo.LockCustomEntity.BiddingPolicys.Where(p => p.ItemId == d.Entity.BiddingPolicyEntity.Value).FirstOrDefault();
                // The slot update's result is not checked, so no success display follows this
                // branch.
                LockKeywordBusiness.UpdateLockKeywordsTimeInfo(lockKeywordsTimeInfo, "修改竞价策略");
            }
            else
            {
                // The H-prefixed copy is set only when no slot is active, so it tracks the
                // keyword-level value. Only SEKeywordID and BiddingPolicy are filled in the update
                // object.
                d.Entity.HbiddingPolicy = d.Entity.BiddingPolicyEntity.Value;
                OperationResult result = LockKeywordBusiness.UpdateLockKeyword(new LockKeyWordsInfo { KeyWrodID = d.Entity.SEKeywordID, BiddingPolicy = d.Entity.BiddingPolicy }, "修改竞价策略");
                if (result.IfOk)
                {
                    this.ShowKeywordSuccesAdjust(d);
                }
            }


        }

        /// <summary>
        /// 保存排名政策
        /// </summary>
        /// <param name="d"></param>
        private void SaveRankingPolicyPolicy(LockKeywordEdit d)
        {
            // The chosen ranking policy is applied locally first, but it may be overwritten just
            // below.
            d.Entity.RankingPolicy = d.Entity.RankingPolicyEntity.Value;

            // If any time slot exists, whatever the current time, the choice is replaced and no
            // server update is sent.
            if (d.TimeInfoList.Count > 0)
            {

                // The ranking policy is forced to the item whose ItemId is StableBand. The message
                // tells the user that, because time slots are set, the keyword uses the stable
                // price band ranking within the current slot.
                d.Entity.RankingPolicyEntity = d.Entity.LockCustomEntity.RankingPolicys.Where(v => v.ItemId == (int)keywordsLockPolicyType.StableBand).FirstOrDefault();
                d.Entity.RankingPolicy = d.Entity.RankingPolicyEntity.Value;
                MessageBoxInDispatcher.Show("因包含设置了时间段，该关键词当前时间段内使用价格稳定带排名");
            }
            else
            {
                // This is reached only when TimeInfoList is empty. The update sends RankingPolicy
                // alone for this keyword.
                OperationResult result = LockKeywordBusiness.UpdateLockKeyword(new LockKeyWordsInfo { KeyWrodID = d.Entity.SEKeywordID, RankingPolicy = d.Entity.RankingPolicy }, "修改排名策略");
                if (result.IfOk)
                {
                    this.ShowKeywordSuccesAdjust(d);
                }
            }
        }

        /// <summary>
        /// 保存价格走势政策
        /// </summary>
        /// <param name="d"></param>
        private void SavePriceSetPolicyPolicy(LockKeywordEdit d)
        {
            // This follows the same slot-or-keyword pattern as SaveBiddingPolicy, applied to the
            // price-trend policy.
            d.Entity.PriceSetPolicy = d.Entity.PriceSetPolicyEntity.Value;
            DateTime tcurrentTime = new DateTime(2012, 12, 25, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            LockKeywordsTimeInfo lockKeywordsTimeInfo = d.TimeInfoList.Where(p => p.BeginTime <= tcurrentTime && p.EndTime >= tcurrentTime).FirstOrDefault();
            if (lockKeywordsTimeInfo != null)
            {
                lockKeywordsTimeInfo.PriceSetPolicy = d.Entity.PriceSetPolicyEntity.Value;
                // The item is looked up in the slot's own PriceSetPolicys list by the id the user
                // picked.
                lockKeywordsTimeInfo.PriceSetPolicyEntity = lockKeywordsTimeInfo.LockCustomEntity.PriceSetPolicys.Where(p => p.ItemId == d.Entity.PriceSetPolicyEntity.Value).FirstOrDefault();
                LockKeywordBusiness.UpdateLockKeywordsTimeInfo(lockKeywordsTimeInfo, "修改价格走势策略");
            }
            else
            {
                // The H-prefixed copy of the price-trend policy is refreshed only on the
                // keyword-level path.
                d.Entity.HpriceSetPolicy = d.Entity.PriceSetPolicyEntity.Value;
                OperationResult result = LockKeywordBusiness.UpdateLockKeyword(new LockKeyWordsInfo { KeyWrodID = d.Entity.SEKeywordID, PriceSetPolicy = d.Entity.PriceSetPolicy }, "修改价格走势策略");
                if (result.IfOk)
                {
                    this.ShowKeywordSuccesAdjust(d);
                }
            }
        }

        /// <summary>
        /// 保存左侧有效排名范围
        /// </summary>
        /// <param name="d"></param>
        private void SaveLeftHighLowRanking(LockKeywordEdit d)
        {
            // && binds tighter than ||, so the method returns when either the high field or the
            // low field has a non-empty indexer string that differs from DataSaveErrorInfo. The
            // save proceeds only when both fields have either no such string or exactly
            // DataSaveErrorInfo.
            if (!string.IsNullOrEmpty(d.Entity["LeftHighRanking"]) && d.Entity["LeftHighRanking"] != DataSaveErrorInfo ||


         !string.IsNullOrEmpty(d.Entity["LeftLowRanking"]) && d.Entity["LeftLowRanking"] != DataSaveErrorInfo)
            {
                return;
            }

            DateTime tcurrentTime = new DateTime(2012, 12, 25, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            LockKeywordsTimeInfo lockKeywordsTimeInfo = d.TimeInfoList.Where(p => p.BeginTime <= tcurrentTime && p.EndTime >= tcurrentTime).FirstOrDefault();
            if (lockKeywordsTimeInfo != null)
            {
                // Both bounds are written to the slot together, so a change to one of them always
                // carries the other along.
                lockKeywordsTimeInfo.LeftHighRanking = d.Entity.LeftHighRanking;
                lockKeywordsTimeInfo.LeftLowRanking = d.Entity.LeftLowRanking;
                LockKeywordBusiness.UpdateLockKeywordsTimeInfo(lockKeywordsTimeInfo, "修改左有排名");
            }
            else
            {
                // On the keyword path both H-prefixed copies are refreshed, and the update carries
                // only the two left ranking fields.
                d.Entity.HleftHighRanking = d.Entity.LeftHighRanking;
                d.Entity.HleftLowRanking = d.Entity.LeftLowRanking;
                OperationResult result = LockKeywordBusiness.UpdateLockKeyword(new LockKeyWordsInfo { KeyWrodID = d.Entity.SEKeywordID, LeftHighRanking = d.Entity.LeftHighRanking, LeftLowRanking = d.Entity.LeftLowRanking }, "修改左有排名");
                if (result.IfOk)
                {
                    this.ShowKeywordSuccesAdjust(d);
                }
            }
        }

        /// <summary>
        /// 保存右侧展示有效排名范围
        /// </summary>
        /// <param name="d"></param>
        private void SaveRightHighLowRanking(LockKeywordEdit d)
        {
            // This is the same guard as the left range, checked against the RightHighRanking and
            // RightLowRanking entries.
            if (!string.IsNullOrEmpty(d.Entity["RightHighRanking"]) && d.Entity["RightHighRanking"] != DataSaveErrorInfo ||


            !string.IsNullOrEmpty(d.Entity["RightLowRanking"]) && d.Entity["RightLowRanking"] != DataSaveErrorInfo)
            {
                return;
            }

            DateTime tcurrentTime = new DateTime(2012, 12, 25, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            LockKeywordsTimeInfo lockKeywordsTimeInfo = d.TimeInfoList.Where(p => p.BeginTime <= tcurrentTime && p.EndTime >= tcurrentTime).FirstOrDefault();
            if (lockKeywordsTimeInfo != null)
            {
                // The slot receives both right-side bounds, and the update result is not
                // inspected.
                lockKeywordsTimeInfo.RightHighRanking = d.Entity.RightHighRanking;
                lockKeywordsTimeInfo.RightLowRanking = d.Entity.RightLowRanking;
                LockKeywordBusiness.UpdateLockKeywordsTimeInfo(lockKeywordsTimeInfo, "修改右侧排名");
            }
            else
            {
                // The H-prefixed right-side copies are refreshed before the call, whatever its
                // outcome.
                d.Entity.HrightHighRanking = d.Entity.RightHighRanking;
                d.Entity.HrightLowRanking = d.Entity.RightLowRanking;
                OperationResult result = LockKeywordBusiness.UpdateLockKeyword(new LockKeyWordsInfo { KeyWrodID = d.Entity.SEKeywordID, RightHighRanking = d.Entity.RightHighRanking, RightLowRanking = d.Entity.RightLowRanking }, "修改右侧排名");
                if (result.IfOk)
                {
                    this.ShowKeywordSuccesAdjust(d);
                }
            }
        }

        /// <summary>
        /// 更新自然排名检查网址
        /// </summary>
        /// <param name="d"></param>
        private void SaveCheckURL(LockKeywordEdit d)
        {

            // The URL save is skipped when the CheckURL entry holds any non-empty string other
            // than DataSaveErrorInfo.
            if (!string.IsNullOrEmpty(d.Entity["CheckURL"]) && d.Entity["CheckURL"] != DataSaveErrorInfo)
            {
                return;

            }
            // There is no time-slot lookup here, so the URL is always saved at keyword level.
            OperationResult result = LockKeywordBusiness.UpdateLockKeyword(new LockKeyWordsInfo { KeyWrodID = d.Entity.SEKeywordID, URL = d.Entity.URL }, "修改自然排名检查网址");
            if (result.IfOk)
            {
                this.ShowKeywordSuccesAdjust(d);
            }
        }



        /// <summary>
        /// 修改关键词标记
        /// </summary>
        /// <param name="d"></param>
        private void SaveLockKeyWordTag(LockKeywordEdit d)
        {
            // There is no guard or time-slot lookup; the tag is sent as it stands on the entity.
            OperationResult result = LockKeywordBusiness.UpdateLockKeyword(new LockKeyWordsInfo { KeyWrodID = d.Entity.SEKeywordID, LockKeyWordTag = d.Entity.LockKeyWordTag }, "修改关键词标记");
            if (result.IfOk)
            {
                // The parameterless overload of ShowKeywordSuccesAdjust is called here, unlike the
                // other save methods.
                this.ShowKeywordSuccesAdjust();
            }
        }

        /// <summary>
        /// 修改优先级政策
        /// </summary>
        /// <param name="d"></param>
        private void SaveprioritySetPolicy(LockKeywordEdit d)
        {
            // The request is built from PriorityPolicy.Value, which is read directly from the
            // selected item.
            OperationResult result = LockKeywordBusiness.UpdateLockKeyword(new LockKeyWordsInfo { KeyWrodID = d.Entity.SEKeywordID, priority = d.Entity.PriorityPolicy.Value }, "修改优先级政策");
            // The local priority field is assigned whether or not the update succeeds.
            d.Entity.priority = d.Entity.PriorityPolicy.Value;
            if (result.IfOk)
            {
                this.ShowKeywordSuccesAdjust(d);
            }
        }

        /// <summary>
        /// 修改设备政策
        /// </summary>
        /// <param name="d"></param>
        private void SaveDevicePolicy(LockKeywordEdit d)
        {
            // Choosing the Move device policy is checked against the current lower ranking bounds
            // before saving.
            if (d.Entity.DevicePolicy.Value == (int)keywordsLockDevicePolicyType.Move)
            {
                // If either lower bound is above 3, for example LeftLowRanking 5 with
                // RightLowRanking 2, the choice is rejected.
                if (d.Entity.LeftLowRanking > 3 || d.Entity.RightLowRanking > 3)
                {
                     MessageBoxInDispatcher.Show("因为排名过大，所以不能设置为手动优化");
                     // The selection is replaced with the MoveAndPC item from the entity's
                     // DevicePolicys list. That replacement is the value sent below.
                     d.Entity.DevicePolicy = d.Entity.LockCustomEntity.DevicePolicys.Where(p => p.ItemId == (int)keywordsLockDevicePolicyType.MoveAndPC).FirstOrDefault();
                }
            }
            // This runs for every device choice, including the substituted one, and sends only the
            // Device field.
            OperationResult result = LockKeywordBusiness.UpdateLockKeyword(new LockKeyWordsInfo { KeyWrodID = d.Entity.SEKeywordID, Device = d.Entity.DevicePolicy.Value }, "修改设备政策");
            // The local Device field is set after the call, whether or not it succeeded.
            d.Entity.Device = d.Entity.DevicePolicy.Value;
            if (result.IfOk)
            {
                this.ShowKeywordSuccesAdjust(d);
            }
        }

        /// <summary>
        /// 更新最高出价
        /// </summary>
        /// <param name="d"></param>
        private void SaveMaxPrice(LockKeywordEdit d)
        {
            // The maximum price is saved only when the MaxPrice entry is empty or equals
            // DataSaveErrorInfo.
            if (!string.IsNullOrEmpty(d.Entity["MaxPrice"]) && d.Entity["MaxPrice"] != DataSaveErrorInfo)
            {
                return;
            }
            DateTime tcurrentTime = new DateTime(2012, 12, 25, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            LockKeywordsTimeInfo lockKeywordsTimeInfo = d.TimeInfoList.Where(p => p.BeginTime <= tcurrentTime && p.EndTime >= tcurrentTime).FirstOrDefault();
            if (lockKeywordsTimeInfo != null)
            {
                // An active slot receives the new maximum price, and the keyword-level price and
                // its H-prefixed copy stay unchanged.
                lockKeywordsTimeInfo.MaxPrice = d.Entity.MaxPrice;
                LockKeywordBusiness.UpdateLockKeywordsTimeInfo(lockKeywordsTimeInfo, "修改最高出价");
            }
            else
            {
                d.Entity.HmaxPrice = d.Entity.MaxPrice;
                OperationResult result = LockKeywordBusiness.UpdateLockKeyword(new LockKeyWordsInfo { KeyWrodID = d.Entity.SEKeywordID, MaxPrice = d.Entity.MaxPrice }, "修改最高出价");
                if (result.IfOk)
                {
                    this.ShowKeywordSuccesAdjust(d);
                }
            }
        }

        /// <summary>
        /// 更新最低出价
        /// </summary>
        /// <param name="d"></param>
        private void SaveMinPrice(LockKeywordEdit d)
        {
            // This mirrors SaveMaxPrice, using the MinPrice entry for both the guard and the saved
            // value.
            if (!string.IsNullOrEmpty(d.Entity["MinPrice"]) && d.Entity["MinPrice"] != DataSaveErrorInfo)
            {
                return;
            }
            DateTime tcurrentTime = new DateTime(2012, 12, 25, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            LockKeywordsTimeInfo lockKeywordsTimeInfo = d.TimeInfoList.Where(p => p.BeginTime <= tcurrentTime && p.EndTime >= tcurrentTime).FirstOrDefault();
            if (lockKeywordsTimeInfo != null)
            {
                lockKeywordsTimeInfo.MinPrice = d.Entity.MinPrice;
                LockKeywordBusiness.UpdateLockKeywordsTimeInfo(lockKeywordsTimeInfo, "修改最低出价");
            }
            else
            {
                // The H-prefixed minimum price is refreshed only when no slot covers the current
                // time.
                d.Entity.HminPrice = d.Entity.MinPrice;
                OperationResult result = LockKeywordBusiness.UpdateLockKeyword(new LockKeyWordsInfo { KeyWrodID = d.Entity.SEKeywordID, MinPrice = d.Entity.MinPrice }, "修改最低出价");
                if (result.IfOk)
                {
                    this.ShowKeywordSuccesAdjust(d);
                }
            }
        }


        #endregion


        #region 保存数据


        /// <summary>
        /// 保存表格选择数据
        /// </summary>
        /// <param name="d"></param>
        private void  SaveRegion(LockKeywordEdit d)
        {
            // The region id is copied from the selected RegionDetail before saving, so the row
            // reflects it even if the call fails.
            d.Entity.RegionID = d.RegionDetail.RegionID;
            OperationResult result = LockKeywordBusiness.UpdateLockKeyword(new LockKeyWordsInfo { KeyWrodID = d.Entity.SEKeywordID, RegionalID = d.RegionDetail.RegionID }, "修改地区");
            if (result.IfOk)
            {
                // After a successful save, RegionSearchDetail is reset to the first entry of
                // RegionSearchDetails, or to null if that collection is empty.
                RegionSearchDetail = RegionSearchDetails.FirstOrDefault();
                this.ShowKeywordSuccesAdjust(d);
            }

        }

        /// <summary>
        /// 保存搜索结果网址
        /// </summary>
        /// <param name="p"></param>
        private void  SaveCompareFiltrateUrl(string p)
        {
            //检查选项设置
            SaveCompareFiltrateCheckItems();
        }

        /// <summary>
        /// 保存指定结果网址
        /// </summary>
        /// <param name="p"></param>
        private void  SaveSelectResultUrl(string p)
        {
            //其他检查项设置
            SaveOtherCheckItems();
        }

        /// <summary>
        /// 保存指定检查项设置数据
        /// </summary>
        private void  SaveCheckItemsSelect()
        {
            //检查选项设置
            LockIntervalInfo = "";
            //其他检查项设置
            SaveOtherCheckItems();
        }

        #endregion
    }
}
