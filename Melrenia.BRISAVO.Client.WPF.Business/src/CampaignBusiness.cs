using System;
using System.Collections.Generic;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.Business
{
    /// <summary>
    /// 推广计划相关操作.
    /// </summary>
    public class CampaignBusiness : BaseBusiness
    {
        public List<Campaign> GetCampaignsByAccountId(long accountID)
        {
            return GetCampaigns().Where(c => c.AccountID == accountID && c.OperationStatus != MelreniaOperationStatus.Delete && c.OperationStatus != MelreniaOperationStatus.Syn).ToList();
        }

        public List<Campaign> GetCampaignsByAccountIDList(List<long> accountIDs)
        {
            return GetCampaigns().Where(c => accountIDs.Contains(c.AccountID) && c.OperationStatus != MelreniaOperationStatus.Delete && c.OperationStatus != MelreniaOperationStatus.Syn).ToList();
        }

        /// <summary>
        /// Deletes the campaigns from the local store with their ad groups and everything below,
        /// their schedules, regions, excluded IPs and deny keywords.
        /// </summary>
        public OperationResult BatchDeleteCampaignAndChild(List<long> campaignIDs)
        {
            try
            {
                foreach (long campaignID in campaignIDs)
                {
                    long id = campaignID;
                    Campaign campaign = GetCampaigns().FirstOrDefault(c => c.ParentID == id);
                    if (campaign == null)
                    {
                        continue;
                    }
                    List<long> adGroupIDs = GetAdGroups().Where(g => g.CampaignID == id).Select(g => g.ParentID).ToList();
                    DeleteAdGroupAndChild(adGroupIDs);
                    foreach (CampaignPeriod period in GetCampaignPeriods().Where(p => p.CampaignID == id).ToList())
                    {
                        DeleteCampaignPeriods(period);
                    }
                    foreach (Regional regional in GetRegionals().Where(r => r.ParentID == id).ToList())
                    {
                        DeleteRegional(regional);
                    }
                    foreach (IPExcluded ip in GetIPExcludeds().Where(r => r.ParentID == id).ToList())
                    {
                        DeleteIPExcluded(ip);
                    }
                    foreach (DenyKeyword denyKeyword in GetDenyKeywords().Where(r => r.ParentID == id).ToList())
                    {
                        DeleteDenyKeyword(denyKeyword);
                    }
                    DeleteEntityParent(campaign);
                }
                SaveChanges();
                return new OperationResult();
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("删除计划及相关数据时出错", ex));
                throw new Exception("删除计划及相关数据时出错", ex);
            }
        }
    }
}
