using System;
using System.Collections.Generic;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.Business
{
    /// <summary>
    /// 推广单元相关操作.
    /// </summary>
    public class AdGroupBusiness : BaseBusiness
    {
        public List<AdGroup> GetAdGroupByAdGroupID(List<long> adGroupIDs)
        {
            return GetAdGroups().Where(g => adGroupIDs.Contains(g.ParentID)).ToList();
        }

        public List<AdGroup> GetAdGroupByCampaignId(long campaignID)
        {
            return GetAdGroups().Where(g => g.CampaignID == campaignID && g.OperationStatus != MelreniaOperationStatus.Delete && g.OperationStatus != MelreniaOperationStatus.Syn).ToList();
        }

        /// <summary>
        /// The ad groups of the campaigns, to check a batch against.
        /// </summary>
        public List<AdGroup> BatchInputAdGroup(List<long> campaignIDs)
        {
            return GetAdGroups().Where(g => campaignIDs.Contains(g.CampaignID) && g.OperationStatus != MelreniaOperationStatus.Syn).ToList();
        }

        /// <summary>
        /// Adds the first list as new ad groups and writes the second over the stored ones; a null
        /// list is skipped.
        /// </summary>
        public OperationResult BatchOperateAdGroup(List<AdGroup> addList, List<AdGroup> updateList)
        {
            try
            {
                foreach (AdGroup adGroup in addList ?? new List<AdGroup>())
                {
                    adGroup.CreatDateTime = DateTime.Now;
                    adGroup.OperationStatus = MelreniaOperationStatus.Add;
                    AddEntityParent(adGroup);
                }
                foreach (AdGroup adGroup in updateList ?? new List<AdGroup>())
                {
                    long id = adGroup.ParentID;
                    AdGroup stored = GetAdGroups().FirstOrDefault(g => g.ParentID == id);
                    if (stored == null)
                    {
                        continue;
                    }
                    stored.AdGroupName = adGroup.AdGroupName;
                    stored.DefaultPrice = adGroup.DefaultPrice;
                    stored.IsEnabled = adGroup.IsEnabled;
                    stored.OperationStatus = GetModifiedOperationStatus(stored.OperationStatus);
                    stored.UpdateTime = DateTime.Now;
                }
                SaveChanges();
                return new OperationResult();
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("批量保存推广单元时出错", ex));
                return new OperationResult("批量保存推广单元时出错：" + ex.Message);
            }
        }
    }
}
