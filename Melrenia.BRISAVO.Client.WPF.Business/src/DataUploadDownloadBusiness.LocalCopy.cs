/*
 * Copies or moves campaigns, ad groups, creatives and keywords into another account or parent
 * within the local store. CopyCampaigns builds each new campaign and its period, excluded-IP,
 * deny-keyword and regional children through the object context, saves it, then hands that
 * campaign's ad groups to CopyAdGroups. CopyAdGroups, CopyCreatives and CopyKeywords instead
 * assemble SQL text and run it with ExecuteStoreCommand in batches of 5000 items. When moving,
 * originals that have a search-engine ID are kept and given the Delete operation status, while
 * those without one are deleted outright. GetUniqueName and EscapeSqlText are shared helpers for
 * naming and quoting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.Business
{
    public partial class DataUploadDownloadBusiness : BaseBusiness
    {
        /// <summary>
        /// Campaign names already under the target account are gathered once, so names given to
        /// campaigns copied earlier in this same call are not in the list.
        /// </summary>
        private void CopyCampaigns(List<Campaign> campaignList, Account copyToAccount,
            bool renameDuplicates, bool isMove)
        {
            List<string> existingNames = GetCampaigns()
                .Where(item => item.AccountID == copyToAccount.ParentID)
                .Select(item => item.CampaignName)
                .ToList();

            foreach (Campaign campaign in campaignList)
            {
                Campaign newCampaign = new Campaign();
                // With renaming, a clashing name gets the first numeric suffix not yet taken,
                // found the same way GetUniqueName does it. Without renaming, the name is kept
                // even if it clashes.
                if (renameDuplicates)
                {
                    if (!existingNames.Contains(campaign.CampaignName))
                    {
                        newCampaign.CampaignName = campaign.CampaignName;
                    }
                    else
                    {
                        int index = 1;
                        while (existingNames.Contains(
                            campaign.CampaignName + b.ng.BASZJASwt(14126) + index))
                        {
                            index++;
                        }
                        newCampaign.CampaignName =
                            campaign.CampaignName + b.ng.BASZJASwt(14136) + index;
                    }
                }
                else
                {
                    newCampaign.CampaignName = campaign.CampaignName;
                }
                newCampaign.AccountID = campaign.AccountID;
                newCampaign.DailyBudget = campaign.DailyBudget;
                newCampaign.IsEnable = campaign.IsEnable;
                newCampaign.CampaignState = campaign.CampaignState;
                // Creation time is reset to now rather than copied, and the new campaign is marked
                // Add.
                newCampaign.CreatDateTime = DateTime.Now;
                newCampaign.SearchEngineID = campaign.SearchEngineID;
                newCampaign.CreativeExpression = campaign.CreativeExpression;
                newCampaign.CampaignPeriod = campaign.CampaignPeriod;
                newCampaign.JoinNetLeague = campaign.JoinNetLeague;
                newCampaign.NetLeaguePrice = campaign.NetLeaguePrice;
                newCampaign.OperationStatus = MelreniaOperationStatus.Add;

                // Child rows are rebuilt field by field instead of reusing the source objects.
                // Excluded IPs and deny keywords are also stamped Add with a fresh creation time,
                // while periods and regions copy only their data fields.
                foreach (CampaignPeriod period in campaign.CampaignPeriods)
                {
                    CampaignPeriod newPeriod = new CampaignPeriod();
                    newPeriod.CampaignID = period.CampaignID;
                    newPeriod.EndDate = period.EndDate;
                    newPeriod.StartDate = period.StartDate;
                    newPeriod.WeekDay = period.WeekDay;
                    newPeriod.Flag = period.Flag;
                    newCampaign.CampaignPeriods.Add(newPeriod);
                }
                foreach (IPExcluded ipExcluded in campaign.IPExcluded)
                {
                    IPExcluded newIPExcluded = new IPExcluded();
                    newIPExcluded.IP = ipExcluded.IP;
                    newIPExcluded.IPEccludedFlag = ipExcluded.IPEccludedFlag;
                    newIPExcluded.OperationStatus = MelreniaOperationStatus.Add;
                    newIPExcluded.CreatDateTime = DateTime.Now;
                    newCampaign.IPExcluded.Add(newIPExcluded);
                }
                foreach (DenyKeyword denyKeyword in campaign.DenyKeyword)
                {
                    DenyKeyword newDenyKeyword = new DenyKeyword();
                    newDenyKeyword.KeywordName = denyKeyword.KeywordName;
                    newDenyKeyword.DenyKeywordFlag = denyKeyword.DenyKeywordFlag;
                    newDenyKeyword.OperationStatus = MelreniaOperationStatus.Add;
                    newDenyKeyword.CreatDateTime = DateTime.Now;
                    newCampaign.DenyKeyword.Add(newDenyKeyword);
                }
                foreach (Regional regional in campaign.Regional)
                {
                    Regional newRegional = new Regional();
                    newRegional.RegionID = regional.RegionID;
                    newRegional.RegionFlag = regional.RegionFlag;
                    newRegional.Code = regional.Code;
                    newCampaign.Regional.Add(newRegional);
                }

                // The source campaign's ad groups are read before SaveChanges, using the source
                // campaign's ParentID.
                List<AdGroup> adGroups = GetAdGroups()
                    .Where(item => item.CampaignID == campaign.ParentID)
                    .ToList();
                copyToAccount.Campaign.Add(newCampaign);
                // A campaign the search engine already knows is only given the Delete status here,
                // so it stays stored after SaveChanges.
                if (isMove && campaign.SECampaignID.HasValue)
                {
                    campaign.OperationStatus = MelreniaOperationStatus.Delete;
                }
                // The new campaign is saved before CopyAdGroups runs, because that method writes
                // SQL that embeds newCampaign.ParentID. Ad groups are copied without renaming,
                // since the new campaign has none yet.
                SaveChanges();
                CopyAdGroups(adGroups, newCampaign, false, isMove);
                // A campaign with no search-engine ID is removed through CampaignBusiness together
                // with its children, after its ad groups were copied.
                if (isMove && !campaign.SECampaignID.HasValue)
                {
                    List<long> campaignIDs = new List<long>();
                    if (campaign != null)
                    {
                        campaignIDs.Add(campaign.ParentID);
                    }
                    CampaignBusiness campaignBusiness = new CampaignBusiness();
                    campaignBusiness.BatchDeleteCampaignAndChild(campaignIDs);
                }
            }
        }

        /// <summary>
        /// Builds one SQL script per ad group and runs it against the store directly, bypassing
        /// change tracking. When isMove is set, the originals that never reached the search engine are then deleted.
        /// </summary>
        private void CopyAdGroups(List<AdGroup> adGroupList, Campaign copyToCampaign,
            bool renameDuplicates, bool isMove)
        {
            // SQL text builds up across ad groups. count decides when a batch is sent.
            StringBuilder sql = new StringBuilder();
            int count = 0;
            foreach (AdGroup adGroup in adGroupList)
            {
                string adGroupName = adGroup.AdGroupName;
                // Existing names are re-read for every ad group, but the SQL appended so far has
                // not run yet. Two copies in one batch therefore do not see each other's names.
                List<string> existingNames = GetAdGroups()
                    .Where(item => item.CampaignID == copyToCampaign.ParentID)
                    .Select(item => item.AdGroupName)
                    .ToList();
                if (renameDuplicates)
                {
                    adGroupName = GetUniqueName(adGroup.AdGroupName, existingNames);
                }
                // A fresh GUID per ad group makes tempName distinct for each statement group
                // within a batch.
                string guid = Guid.NewGuid().ToString();
                sql.Append(b.ng.BASZJASwt(14164));
                string tempName = b.ng.BASZJASwt(14204) + guid + b.ng.BASZJASwt(14318);
                sql.Append(b.ng.BASZJASwt(14326) + guid + b.ng.BASZJASwt(14420));
                sql.Append(b.ng.BASZJASwt(14430));
                // Only the ad-group name is user text, so only it goes through EscapeSqlText. The
                // IDs and the literal 1 are numbers joined into the text as they are.
                sql.Append(b.ng.BASZJASwt(14740) + EscapeSqlText(adGroupName) + b.ng.BASZJASwt(14762) + 1
                    + b.ng.BASZJASwt(14910) + copyToCampaign.ParentID + b.ng.BASZJASwt(14918) + tempName);
                sql.Append(b.ng.BASZJASwt(14926) + adGroup.ParentID + b.ng.BASZJASwt(14996));
                sql.Append(b.ng.BASZJASwt(15004));
                sql.Append(b.ng.BASZJASwt(15182) + 1 + b.ng.BASZJASwt(15252) + tempName);
                sql.Append(b.ng.BASZJASwt(15258) + adGroup.ParentID + b.ng.BASZJASwt(15334));
                sql.Append(b.ng.BASZJASwt(15342) + adGroupFileName + b.ng.BASZJASwt(15392));
                sql.Append(b.ng.BASZJASwt(15492) + adGroupFileName + b.ng.BASZJASwt(15512) + 1
                    + b.ng.BASZJASwt(15540) + tempName);
                sql.Append(b.ng.BASZJASwt(15546) + adGroup.ParentID + b.ng.BASZJASwt(15616));
                sql.Append(b.ng.BASZJASwt(15624) + keywordFileName + b.ng.BASZJASwt(15676));
                sql.Append(b.ng.BASZJASwt(15776) + keywordFileName + b.ng.BASZJASwt(15796) + 1
                    + b.ng.BASZJASwt(15824) + tempName);
                sql.Append(b.ng.BASZJASwt(15830) + adGroup.ParentID + b.ng.BASZJASwt(15902));
                // For a move, an original ad group the search engine knows gets a statement
                // setting its status to Delete instead of being removed.
                if (isMove && adGroup.SEAdGroupID.HasValue)
                {
                    sql.Append(b.ng.BASZJASwt(15910) + MelreniaOperationStatus.Delete + b.ng.BASZJASwt(15986)
                        + adGroup.ParentID + b.ng.BASZJASwt(16024));
                }
                sql.Append(b.ng.BASZJASwt(16032));
                count++;
                // Every 5000 ad groups the script runs and the builder is cleared. With 12,001 ad
                // groups, commands run at 5000 and 10,000, and the last 2001 run after the loop.
                if (count % 5000 == 0)
                {
                    _objectContext.ExecuteStoreCommand(sql.ToString());
                    sql.Clear();
                }
            }
            if (sql.Length > 0)
            {
                _objectContext.ExecuteStoreCommand(sql.ToString());
            }

            if (isMove)
            {
                // Originals that pass AdGroupLacksSEID3 are turned into IDs with
                // GetAdGroupParentID and removed with their children. This happens only after all
                // copy SQL has run, so the copies were built from them first.
                List<long> adGroupIDs = adGroupList.Where(AdGroupLacksSEID3).Select(GetAdGroupParentID).ToList();
                if (adGroupIDs != null && adGroupIDs.Count > 0)
                {
                    DeleteAdGroupAndChild(adGroupIDs);
                }
            }
        }

        private void CopyCreatives(List<Creative> creativeList, AdGroup copyToAdGroup,
            bool renameDuplicates, bool isMove)
        {
            StringBuilder sql = new StringBuilder();
            int count = 0;
            foreach (Creative creative in creativeList)
            {
                // Existing titles are queried from the object context for each creative in the
                // target ad group. The value GetUniqueName returns is not stored, and
                // creative.CreativeTitle is not used in the SQL built below.
                List<string> existingTitles = _objectContext.Creatives
                    .Where(item => item.AdGroupID == copyToAdGroup.ParentID)
                    .Select(item => item.CreativeTitle)
                    .ToList();
                if (renameDuplicates)
                {
                    GetUniqueName(creative.CreativeTitle, existingTitles);
                }
                // Each creative adds a statement group that puts keywordFileName, the target ad
                // group's ParentID and the source CreativeID into the text.
                sql.Append(b.ng.BASZJASwt(16086));
                sql.Append(b.ng.BASZJASwt(16126) + keywordFileName + b.ng.BASZJASwt(16178));
                sql.Append(b.ng.BASZJASwt(16278) + keywordFileName + b.ng.BASZJASwt(16298) + 1
                    + b.ng.BASZJASwt(16326) + copyToAdGroup.ParentID);
                sql.Append(b.ng.BASZJASwt(16332) + creative.CreativeID + b.ng.BASZJASwt(16406));
                sql.Append(b.ng.BASZJASwt(16414));
                count++;
                // The batch check runs before the move statements are appended. When a creative
                // lands on a 5000 boundary, its move statement goes into the next batch or the
                // final flush.
                if (count % 5000 == 0)
                {
                    _objectContext.ExecuteStoreCommand(sql.ToString());
                    sql.Clear();
                }
                // When moving, a creative with a search-engine ID gets a status-Delete statement.
                // One without an ID gets a different statement keyed on its CreativeID.
                if (isMove)
                {
                    if (creative.SECreativeID.HasValue)
                    {
                        sql.Append(b.ng.BASZJASwt(16456) + MelreniaOperationStatus.Delete + b.ng.BASZJASwt(16534)
                            + creative.CreativeID + b.ng.BASZJASwt(16576));
                    }
                    else
                    {
                        sql.Append(b.ng.BASZJASwt(16584) + creative.CreativeID + b.ng.BASZJASwt(16670));
                    }
                }
            }
            // Whatever text remains after the loop, including trailing move statements, is sent in
            // one final command.
            if (sql.Length > 0)
            {
                _objectContext.ExecuteStoreCommand(sql.ToString());
            }
        }

        private void CopyKeywords(List<Keyword> keywordList, AdGroup copyToAdGroup,
            bool renameDuplicates, bool isMove)
        {
            StringBuilder sql = new StringBuilder();
            int count = 0;
            foreach (Keyword keyword in keywordList)
            {
                List<string> existingNames = _objectContext.Keywords
                    .Where(item => item.AdGroupID == copyToAdGroup.ParentID)
                    .Select(item => item.KeywordName)
                    .ToList();
                // As in CopyCreatives, the unique name is computed but not kept, and the SQL is
                // keyed on the source KeywordID and the target ad group's ParentID.
                if (renameDuplicates)
                {
                    GetUniqueName(keyword.KeywordName, existingNames);
                }
                sql.Append(b.ng.BASZJASwt(16690));
                sql.Append(b.ng.BASZJASwt(16730) + adGroupFileName + b.ng.BASZJASwt(16780));
                sql.Append(b.ng.BASZJASwt(16880) + adGroupFileName + b.ng.BASZJASwt(16900) + 1
                    + b.ng.BASZJASwt(16928) + copyToAdGroup.ParentID);
                sql.Append(b.ng.BASZJASwt(16934) + keyword.KeywordID + b.ng.BASZJASwt(17004));
                // Move statements are appended before the closing fragment and the batch check, so
                // each keyword's statements always stay in the same batch.
                if (isMove)
                {
                    if (keyword.SEKeywordID.HasValue)
                    {
                        sql.Append(b.ng.BASZJASwt(17012) + MelreniaOperationStatus.Delete + b.ng.BASZJASwt(17088)
                            + keyword.KeywordID + b.ng.BASZJASwt(17128));
                    }
                    else
                    {
                        sql.Append(b.ng.BASZJASwt(17136) + keyword.KeywordID + b.ng.BASZJASwt(17218));
                    }
                }
                sql.Append(b.ng.BASZJASwt(17226));
                count++;
                if (count % 5000 == 0)
                {
                    _objectContext.ExecuteStoreCommand(sql.ToString());
                    sql.Clear();
                }
            }
            if (sql.Length > 0)
            {
                _objectContext.ExecuteStoreCommand(sql.ToString());
            }
        }

        /// <summary>
        /// Returns name unchanged if it is free. Otherwise it tries suffixes 1, 2 and up, each
        /// joined after a fixed separator. If the list holds name and name plus separator plus 1,
        /// the loop stops at index 2 and returns name plus separator plus 2. A null name works the
        /// same way, since List.Contains accepts null.
        /// </summary>
        private string GetUniqueName(string name, List<string> nameList)
        {
            if (!nameList.Contains(name))
            {
                return name;
            }
            int index = 1;
            while (nameList.Contains(name + b.ng.BASZJASwt(17268) + index))
            {
                index++;
            }
            return name + b.ng.BASZJASwt(17278) + index;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a SQL string literal: O'Neil
        /// becomes O''Neil. A null input returns null.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
