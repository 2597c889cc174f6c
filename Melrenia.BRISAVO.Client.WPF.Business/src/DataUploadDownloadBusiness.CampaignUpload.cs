/*
 * Synchronises one locally stored campaign and its adgroups, creatives and keywords with the
 * search engine account it belongs to, collecting one SychroResultInfo per action into a
 * SynAccountResult. The campaign is first checked against its account and against the engine. The
 * campaign itself is then handled by its OperationStatus. After that, each child level is
 * processed in turn: entities the engine no longer has are deleted locally, and the rest are split
 * into update, upload and insert lists. Adgroups are done before creatives and keywords, and the
 * keyword step works only on adgroups that survived the adgroup step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.DataAccess;
using System.Data;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.SEMAPI;
using Melrenia.BRISAVO.All.Utility;
using Melrenia.BRISAVO.WCF.Client;
using System.Data.EntityClient;
using Melrenia.BRISAVO.Client.WPF.SEMAPI;
using Melrenia.BRISAVO.Client.WPF.DataAccess.Properties;
using Melrenia.BRISAVO.Client.WPF.Logger;

namespace Melrenia.BRISAVO.Client.WPF.Business
{
    public partial class DataUploadDownloadBusiness : BaseBusiness
    {
        /// <summary>
        /// 同步账户下的一个计划
        /// </summary>
        /// <param name="campaignID"></param>
        /// <returns></returns>
        private SynAccountResult UploadCampaignToSE(long campaignID)
        {
            // ResultOk starts true and is set false only in the catch block, so the early returns
            // for a missing account or a campaign removed at the engine still report ResultOk
            // true; their outcome is carried only by the result entries.
            SynAccountResult syncResult = new SynAccountResult();
            syncResult.ResultOk = true;
            List<SychroResultInfo> lstsycResult = new List<SychroResultInfo>();
            try
            {
                // FirstOrDefault yields null when no Campaign entity has this ParentID, which
                // sends control to the not-found branch at the end.
                Campaign campaign = _objectContext.EntityParents.OfType<Campaign>()
                    .FirstOrDefault(c => c.ParentID == campaignID);

                if (campaign != null)
                {
                    // Exactly one matching account is required, so both zero matches and duplicate
                    // matches take the failure branch below.
                    List<Account> lstAccount = GetAccounts().Where(p => p.ParentID == campaign.AccountID).ToList();
                    if (lstAccount.Count != 1)
                    {
                        //数据库中未找到Account
                        lstsycResult.Add(new SychroResultInfo
                        {
                            EntityType = SynEntityType.Account,
                            ParentID = campaignID,
                            CampaignName = campaign.CampaignName,
                            Message = Resources.Sync_Insert_AccountNotFound,
                            IfSus = false
                        });
                        // The result list is attached before the early return because this path
                        // skips the assignment at the end of the method.
                        syncResult.SychroResult = lstsycResult;
                        return syncResult; //缺少父级，不允许上传
                    }
                    else
                    {
                        // The single account decides which engine adapter is used, through its
                        // SearchEngineID, and supplies the account name for every later result
                        // entry.
                        Account account = lstAccount[0];
                        //数据库中找到合法的Account,可以进行Sync了
                        ISEMController semanager = getAdapterBySearchEngineId(account.SearchEngineID, account);

                        //从api中获取改ID
                        Campaign[] campaignInSE = new Campaign[] { };
                        // A campaign with no engine ID skips this existence check and goes
                        // straight to the operation switch.
                        if (campaign.SECampaignID != null)
                        {
                            // The engine is asked for just this one campaign ID, so an empty array
                            // means the engine no longer has the campaign.
                            campaignInSE = semanager.GetCampaignsByCampaignID(new long[] { (long)campaign.SECampaignID }, null);
                            //SE中不存在该Campaign，则从本地数据库删除
                            if (campaignInSE.Length == 0)
                            {
                                #region 此处解决在SE端对账户下没有计划的处理

                                // The campaign and everything under it are deleted locally, and
                                // the method returns at once. This skips all child syncing and
                                // also the _objectContext.SaveChanges call near the end of the try
                                // block.
                                List<long> lstcampaignId = new List<long>();
                                lstcampaignId.Add(campaign.ParentID);
                                new CampaignBusiness().BatchDeleteCampaignAndChild(lstcampaignId);
                                lstsycResult.Add(new SychroResultInfo
                                {
                                    EntityType = SynEntityType.Campaign,
                                    ParentID = campaign.ParentID,
                                    AccountName = account.AccountName,
                                    CampaignName = campaign.CampaignName,
                                    Message = Resources.Sync_RemoveLocalCampaign_OK
                                });
                                MelreniaLogger.Log_Info(this, "计划：ParentId" + campaign.ParentID + "在SE中已经不存在，信息已从本地数据库删除");
                                syncResult.SychroResult = lstsycResult;
                                return syncResult;
                                #endregion
                            }
                        }

                        // Only Add, Update and Delete cause a campaign-level engine call. Any
                        // other status falls through the switch, but the child levels below are
                        // still processed. The adgroup lookup below reads SECampaignID only after
                        // this switch has run.
                        switch (campaign.OperationStatus)
                        {
                            case (int)SychroStatus.Add:
                                lstsycResult.AddRange(uploadCampaign(semanager, account, campaign));
                                break;
                            case (int)SychroStatus.Update:
                                lstsycResult.AddRange(updateCampaign(semanager, account, campaign));
                                break;
                            case (int)SychroStatus.Delete:
                                lstsycResult.AddRange(deleteCampaign(semanager, account, campaign));
                                break;
                        }

                        // The dictionary stays empty when the campaign has no engine ID, which
                        // leaves se2AdGroupList empty below.
                        Dictionary<long, AdGroup[]> adGroupDic = new Dictionary<long, AdGroup[]>();
                        //根据adgroup的campaignid在se端批量获取adgroup
                        if (campaign.SECampaignID != null)
                        {
                            adGroupDic = semanager.GetAdGroupsByCampaignId(new long[] { (long)campaign.SECampaignID }, null);
                        }

                        AdGroup[] se2AdGroupList = new AdGroup[0];
                        // The engine array is used only when the dictionary has this campaign's
                        // key; otherwise se2AdGroupList stays empty. For example, if a local
                        // adgroup has SEAdGroupID 5 and another has none, an engine reply of [5]
                        // deletes nothing, while an empty reply deletes the first one and keeps
                        // the second.
                        if (adGroupDic.Where(p => p.Key == campaign.SECampaignID.Value).Count() == 1)
                        {
                            se2AdGroupList = adGroupDic[campaign.SECampaignID.Value];
                        }
                        // Only this campaign's adgroups that are not marked Delete take part in
                        // the checks and upload lists below.
                        List<AdGroup> localAdgroupList = GetAdGroups().Where(p => p.CampaignID == campaign.ParentID && p.OperationStatus != (int)SychroStatus.Delete).ToList();

                        //SE中已不存在的adgroup,直接删除本地
                        List<AdGroup> notExistAdGroupList = localAdgroupList.Where(
                            p => p.SEAdGroupID != null && !se2AdGroupList.Any(s => s.AdGroupID == p.SEAdGroupID)).ToList();
                        // The loop runs from the last entry to the first, so result entries appear
                        // in reverse list order. Each adgroup is passed to RecursionDeleteAdGroup
                        // alone, in a one-element list.
                        for (int i = notExistAdGroupList.Count() - 1; i >= 0; i--)
                        {
                            List<long> lstcampaignId = new List<long>();
                            lstcampaignId.Add(notExistAdGroupList[i].ParentID);
                            RecursionDeleteAdGroup(lstcampaignId);
                            lstsycResult.Add(new SychroResultInfo()
                            {
                                AccountName = account.AccountName,
                                CampaignName = campaign.CampaignName,
                                AdGroupName = notExistAdGroupList[i].AdGroupName,
                                EntityType = SynEntityType.AdGroup,
                                ParentID = notExistAdGroupList[i].ParentID,
                                Message = Resources.Sync_RemoveLocalAdGroup_OK
                            });
                        }
                        // This removal keeps the deleted adgroups, and their creatives and
                        // keywords, out of every later step.
                        localAdgroupList.RemoveAll(p => notExistAdGroupList.Contains(p));

                        // Each adgroup goes to exactly one of the update, upload or insert lists
                        // by its OperationStatus, and the steps run in that order. An adgroup
                        // deleted just above is taken out of localAdgroupList first, so it appears
                        // in none of these lists.
                        List<AdGroup> updateList = localAdgroupList.Where(
                            p => (p.OperationStatus == (int)SychroStatus.Update || p.OperationStatus == (int)SychroStatus.Updating)).ToList();
                        lstsycResult.AddRange(UpdateAdgroup(semanager, account, campaign, updateList));

                        List<AdGroup> noneList = localAdgroupList.Where(
                       p => (p.OperationStatus == (int)SychroStatus.None || p.OperationStatus == (int)SychroStatus.Adding || p.OperationStatus == (int)SychroStatus.Deleting)).ToList();
                        // The None, Adding and Deleting statuses are grouped together and all go
                        // through uploadAdgroup.
                        lstsycResult.AddRange(uploadAdgroup(semanager, account, campaign, noneList));

                        List<AdGroup> insertList = localAdgroupList.Where(
                            p => (p.OperationStatus == (int)SychroStatus.Add)).ToList();
                        lstsycResult.AddRange(InsertAdgroup(semanager, account, campaign, insertList));
                        #region 更改creative操作状态
                        // Engine creatives are requested only when the engine returned adgroups;
                        // otherwise the dictionary stays empty.
                        Dictionary<long, Creative[]> seCreateList = new Dictionary<long, Creative[]>();
                        if (se2AdGroupList.Select(p => p.AdGroupID).Count() > 0)
                        {
                            seCreateList = semanager.GetCreativesByAdGroupId(se2AdGroupList.Select(p => p.AdGroupID).ToArray(), null);
                        }
                        // In spite of its name, localCreativeList is filled with the engine's
                        // creatives from all fetched adgroups, flattened into one list.
                        List<Creative> localCreativeList = new List<Creative>();

                        seCreateList.Values.ToList().ForEach(p => localCreativeList.AddRange(p));

                        List<Creative> localList = new List<Creative>();
                        // Creatives and keywords are gathered from the same local adgroup list,
                        // excluding adgroups just deleted as missing at the engine.
                        localAdgroupList.ForEach(p => localList.AddRange(p.Creatives));

                        // A local creative is removed when no engine creative under the fetched
                        // adgroups matches it by CreativeComparer. When the engine returned no
                        // adgroups, every creative of the local adgroups not marked Add is taken
                        // as removed.
                        var notExistList = localList.Where(p => p.OperationStatus != (int)SychroStatus.Add && !localCreativeList.Contains(p, new CreativeComparer())).ToList();
                        // Each result entry is added before DeleteCreative runs. Its ParentID
                        // field carries the CreativeID, not an adgroup or campaign ID.
                        for (int i = notExistList.Count() - 1; i >= 0; i--)
                        {
                            //创意在SE中被删除,直接删除本地
                            lstsycResult.Add(new SychroResultInfo()
                            {
                                AccountName = account.AccountName,
                                AdGroupName = notExistList[i].AdGroup.AdGroupName,
                                CampaignName = campaign.CampaignName,
                                CreativeName = notExistList[i].CreativeTitle,
                                EntityType = SynEntityType.Creative,
                                Message = Resources.Sync_RemoveLocalCrearive_OK,
                                ParentID = notExistList[i].CreativeID
                            });
                            //当SE端创意不存在时
                            DeleteCreative(notExistList[i]);
                        }
                        //创意新增或更新
                        #endregion

                        var updateListc = localList.Where(p => (p.OperationStatus == (int)SychroStatus.Update || p.OperationStatus == (int)SychroStatus.Updating)).ToList();
                        // The same three-way split by status used for adgroups is applied to
                        // creatives, running update, then upload, then insert.
                        lstsycResult.AddRange(UpdateCreative(semanager, account, campaign, updateListc));

                        List<Creative> nonelistc = localList.Where(p => (p.OperationStatus == (int)SychroStatus.None || p.OperationStatus == (int)SychroStatus.Adding
                            || p.OperationStatus == (int)SychroStatus.Deleting)).ToList();
                        lstsycResult.AddRange(UploadCreative(semanager, account, campaign, nonelistc));

                        var insertlistc = localList.Where(p => (p.OperationStatus == (int)SychroStatus.Add)).ToList();
                        // Creatives marked Add skipped the deletion check above, so they always
                        // reach InsertCreative.
                        lstsycResult.AddRange(InsertCreative(semanager, account, campaign, insertlistc));
                        #region 更改keyword操作状态
                        //关键词
                        Dictionary<long, Keyword[]> seKeywordList = new Dictionary<long, Keyword[]>(); //返回的关键词信息
                        // As for creatives, keywords are fetched only for adgroup IDs the engine
                        // actually returned.
                        if (se2AdGroupList.Select(p => p.AdGroupID).Count() > 0)
                        {
                            seKeywordList = semanager.GetKeywordsByAdGroupId(se2AdGroupList.Select(p => p.AdGroupID).ToArray(), null);
                        }

                        // In spite of its name, localKeywordList holds the engine's keywords,
                        // flattened across all fetched adgroups.
                        List<Keyword> localKeywordList = new List<Keyword>();

                        seKeywordList.Values.ToList().ForEach(p => localKeywordList.AddRange(p));

                        List<Keyword> localAllList = new List<Keyword>();
                        // localAllList collects the local keywords of every remaining adgroup,
                        // including those marked Add.
                        localAdgroupList.ForEach(p => localAllList.AddRange(p.Keywords));

                        // Same rule as for creatives, using keywordComparer: with an empty keyword
                        // dictionary, every keyword under the local adgroups not marked Add is
                        // deleted locally.
                        var notExistListk = localAllList.Where(p => p.OperationStatus != (int)SychroStatus.Add && !localKeywordList.Contains(p, new keywordComparer())).ToList();
                        // The loop runs backwards like the creative loop, and each entry records
                        // the KeywordID in ParentID before DeleteKeyword is called.
                        for (int i = notExistListk.Count() - 1; i >= 0; i--)
                        {
                            //关键词在SE中被删除,直接删除本地
                            lstsycResult.Add(new SychroResultInfo()
                            {
                                AccountName = account.AccountName,
                                AdGroupName = notExistListk[i].AdGroup.AdGroupName,
                                CampaignName = campaign.CampaignName,
                                KeyWordName = notExistListk[i].KeywordName,
                                EntityType = SynEntityType.Keyword,
                                Message = Resources.Sync_RemoveLocalKeyword_OK,
                                ParentID = notExistListk[i].KeywordID
                            });
                            //当SE端关键词不存在时
                            DeleteKeyword(notExistListk[i]);
                        }
                        // Saves the local creative and keyword deletions before keywords are
                        // uploaded; the _objectContext.SaveChanges() after this branch saves again
                        // once all uploads are done.
                        SaveChanges();
                        //关键词新增或更新
                        #endregion

                        var updateListk = localAllList.Where(p => (p.OperationStatus == (int)SychroStatus.Update || p.OperationStatus == (int)SychroStatus.Updating)).ToList();
                        // Keywords in Update or Updating state are sent through UpdateKeyword
                        // first.
                        lstsycResult.AddRange(UpdateKeyword(semanager, account, campaign, updateListk));

                        List<Keyword> nonelistk = localAllList.Where(p => (p.OperationStatus == (int)SychroStatus.None || p.OperationStatus == (int)SychroStatus.Adding
                            || p.OperationStatus == (int)SychroStatus.Deleting)).ToList();
                        // Keywords in None, Adding or Deleting state are handled together by
                        // UploadKeyword.
                        lstsycResult.AddRange(UploadKeyword(semanager, account, campaign, nonelistk));

                        var insertlistk = localAllList.Where(p => (p.OperationStatus == (int)SychroStatus.Add)).ToList();

                        // Keywords marked Add are inserted last, after the updates and uploads at
                        // this level.
                        lstsycResult.AddRange(InsertKeyword(semanager, account, campaign, insertlistk));
                    }
                    // This save is reached only when the account was found and the campaign was
                    // not removed for being missing at the engine, because both of those paths
                    // return earlier.
                    _objectContext.SaveChanges();
                }
                else
                {
                    // A campaign ID with no local record gives a single failed entry and no engine
                    // calls, while ResultOk stays true.
                    lstsycResult.Add(new SychroResultInfo
                    {
                        EntityType = SynEntityType.Campaign,
                        ParentID = campaignID,
                        Message = Resources.Sync_SouceCampaigNotFund,      //数据源中未找到该计划
                        IfSus = false
                    });

                    MelreniaLogger.Log_Warning(this, "待更新的计划" + campaignID + "在本地不存在");
                }
            }
            catch (Exception ex)
            {
                // An exception from any step lands here. Entries gathered before it are kept, this
                // failure entry is added after them, and the final _objectContext.SaveChanges call
                // is skipped.
                lstsycResult.Add(new SychroResultInfo
                    {
                        EntityType = SynEntityType.None,
                        ParentID = campaignID,
                        Message = "出现异常" + (ex.Message != null ? ex.Message : ""),
                        IfSus = false
                    });
                // This is the only place ResultOk becomes false, so callers can use it to tell an
                // exception apart from an ordinary failed entry.
                syncResult.ResultOk = false;
            }
            // The not-found path, the normal path and the exception path all reach this
            // assignment; the two early returns set SychroResult themselves.
            syncResult.SychroResult = lstsycResult;
            return syncResult;
        }
    }
}
