/*
 * Merges a campaign downloaded from the server into its local counterpart inside an entity
 * container. Scalar settings are copied field by field, and UpdateTime is refreshed only when at
 * least one of them differed. Each child collection (periods, IP exclusions, negative keywords,
 * regions) is then loaded if needed and reconciled against the server copy with its equality
 * comparer: local entries missing on the server are marked for deletion, and server entries
 * missing locally are added. Nothing is saved here, so the caller's container holds the pending
 * changes.
 */
#region using

using System;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
using Melrenia.BRISAVO.Client.WPF.Business.EqualityComparer;

#endregion

namespace Melrenia.BRISAVO.Client.WPF.Business
{
    /// <summary>
    /// 所有方案SEM推广账户信息与操作日志上传下载逻辑
    /// </summary>
    public partial class DataUploadDownloadBusiness : BaseBusiness
    {
          /// <summary>
          /// Returns whether any scalar field differed. The collection reconciliation below does
          /// not affect the result, so a campaign whose only difference is one extra negative
          /// keyword returns false even though a row is added.
          /// </summary>
          bool SynDownCampaignData(MelreNia_ClientEntities container, Campaign synCampaign, Campaign campaign)
        {
            bool changed = false;
            if (synCampaign.CampaignName != campaign.CampaignName)
            {
                synCampaign.CampaignName = campaign.CampaignName;
                changed = true;
            }
            if (synCampaign.CampaignState != campaign.CampaignState)
            {
                synCampaign.CampaignState = campaign.CampaignState;
                changed = true;
            }
            if (synCampaign.IsEnable != campaign.IsEnable)
            {
                synCampaign.IsEnable = campaign.IsEnable;
                changed = true;
            }
            if (synCampaign.DailyBudget != campaign.DailyBudget)
            {
                synCampaign.DailyBudget = campaign.DailyBudget;
                changed = true;
            }
            if (synCampaign.CreativeExpression != campaign.CreativeExpression)
            {
                synCampaign.CreativeExpression = campaign.CreativeExpression;
                changed = true;
            }
            if (synCampaign.CampaignPeriod != campaign.CampaignPeriod)//推广时段配置
            {
                synCampaign.CampaignPeriod = campaign.CampaignPeriod;
                changed = true;
            }
            if (synCampaign.JoinNetLeague != campaign.JoinNetLeague)
            {
                synCampaign.JoinNetLeague = campaign.JoinNetLeague;
                changed = true;
            }
            if (synCampaign.NetLeaguePrice != campaign.NetLeaguePrice)
            {
                synCampaign.NetLeaguePrice = campaign.NetLeaguePrice;
                changed = true;
            }

            // UpdateTime takes the local clock time and is left untouched when no scalar field
            // changed, so a repeated sync of identical data does not bump it.
            if (changed)
            {
                synCampaign.UpdateTime = DateTime.Now;
            }


            //Critical 更新推广时段中相关信息
            //当推广时段在服务器端也被删除的时候，在本地，也需要删除；否则，服务器端反添加上；
            if (synCampaign.CampaignPeriods.IsLoaded == false)
            {
                // The collection must be fully loaded before the comparison; otherwise stored
                // periods not yet in memory would look absent and be added again as duplicates.
                synCampaign.CampaignPeriods.Load();
            }
            // ToList materialises the difference before any deletion, because Except is lazy and
            // deleting while the live collection is being enumerated could change it
            // mid-iteration. Example: local periods A,B and server periods B,C (as judged by
            // CampaignPeriodCompare) delete A and add a copy of C.
            var periodsToDelete = synCampaign.CampaignPeriods.Except(campaign.CampaignPeriods, new CampaignPeriodCompare()).ToList();
            periodsToDelete.ForEach(x =>
                {
                    container.DeleteObject(x);
                });

            var periodsToAdd = campaign.CampaignPeriods.Except(synCampaign.CampaignPeriods, new CampaignPeriodCompare()).ToList();
            periodsToAdd.ForEach(x =>
                {
                    // A new entity is built from the server values instead of attaching the server
                    // object, and it is linked to synCampaign before being added to the container.
                    var item = new CampaignPeriod();
                    item.CampaignPeriodName = x.CampaignPeriodName;

                    item.Monday = x.Monday;
                    item.Tuesday = x.Tuesday;
                    item.Wednesday = x.Wednesday;
                    item.Thursday = x.Thursday;
                    item.Friday = x.Friday;
                    item.Staturday = x.Staturday;
                    item.Sunday = x.Sunday;
                    item.StartDayDuration = x.StartDayDuration;
                    item.EndDayDuration = x.EndDayDuration;

                    item.Campaign = synCampaign;

                    container.AddToCampaignPeriod(item);
                });

            //Critical 更新IP排除 中相关信息
            if (synCampaign.IPExcluded.IsLoaded == false)
            {
                synCampaign.IPExcluded.Load();
            }
            // Only server-sourced exclusions take part in the comparison, so entries added locally
            // are never deleted by this sync. New entries are tagged with the server source so
            // later syncs can reconcile them.
            var serverIPExcludeds = synCampaign.IPExcluded.Where(x => x.IPAddressSource == IPExcludedProvenance.IPExcludedProvenanceServer).ToList();
            serverIPExcludeds.Except(campaign.IPExcluded, new IPExcludedComparer()).ToList().ForEach(x =>
            {
                container.DeleteObject(x);
            });
            campaign.IPExcluded.Except(serverIPExcludeds, new IPExcludedComparer()).ToList().ForEach(x =>
            {
                var item = new IPExcluded();
                item.IPAddress = x.IPAddress;
                item.Campaign = synCampaign;
                item.IPAddressSource = IPExcludedProvenance.IPExcludedProvenanceServer;
                container.AddToIPExcluded(item);
            });


            //Critical 更新否定关键词 中相关信息
            if (synCampaign.DenyKeyword.IsLoaded == false)
            {
                synCampaign.DenyKeyword.Load();
            }
            // Same rule as for IP exclusions: locally sourced negative keywords are never deleted
            // here, and only server-sourced ones are compared against the download.
            var serverDenyKeywords = synCampaign.DenyKeyword.Where(x => x.DenyKeywordSource == DenyKeywordProvenance.DenyKeywordProvenanceServer).ToList(); //本地的
            serverDenyKeywords.Except(campaign.DenyKeyword, new DenyKeywordCompare()).ToList().ForEach(x =>
            {
                container.DeleteObject(x);
            });

            campaign.DenyKeyword.Except(serverDenyKeywords,new DenyKeywordCompare()).ToList().ForEach(x =>
            {
                var item = new DenyKeyword();
                item.Word = x.Word;
                item.Campaign = synCampaign;
                item.DenyKeywordSource = DenyKeywordProvenance.DenyKeywordProvenanceServer;
                container.AddToDenyKeyword(item);
            });

            //Critical 更新区域 中相关信息
            if (synCampaign.Regional.IsLoaded == false)
            {
                synCampaign.Regional.Load();
            }
            // Regions have no source filter, so every local region not found on the server is
            // deleted.
            synCampaign.Regional.Except(campaign.Regional, new RegionalComparer()).ToList().ForEach(x =>
            {
                container.DeleteObject(x);
            });
            // Unlike the other collections, the server's region objects themselves are moved onto
            // synCampaign and added, rather than copies of them.
            campaign.Regional.Except(synCampaign.Regional, new RegionalComparer()).ToList().ForEach(x =>
            {
                x.Campaign = synCampaign;
                container.AddToRegional(x);
            });

            return changed;
        }
    }
}
