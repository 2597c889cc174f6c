/*
 * Wraps a single Entity Framework object context and gives the business layer queries, staging
 * methods and commits over the client data store. Campaigns, ad groups and accounts all live in
 * the EntityParents set and are told apart with OfType. The other entity kinds have their own
 * sets. The Add, Insert and Delete helpers only stage changes in the shared context, and nothing
 * reaches the database until SaveChanges runs. DeleteAdGroupAndChild,
 * UpdateDeleteStateAdGroupAndChild, the two-argument DeleteKeyword and DeleteAccountCheckResults
 * commit by themselves. Dispose releases the context, so queries returned earlier can no longer be
 * enumerated after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.SEMAPI;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using Melrenia.SEMAPI.Baidu;

using Melrenia.SEMAPI.Google;
using System.Data;

namespace Melrenia.BRISAVO.Client.WPF.Business
{
    public class BaseBusiness : IDisposable
    {
        /// <summary>
        /// The context that every query and staged change in this class goes through. It is public,
        /// so callers and derived classes can stage changes on it directly, and one SaveChanges
        /// commits all of them together.
        /// </summary>
        public MelreNia_ClientEntities _objectContext;

        public BaseBusiness()
        {
            // The context is obtained once per instance and kept until Dispose.
            _objectContext = MelreNia_ClientEntities.GetEntityUseLocalDataSource();
        }

        public IQueryable<Campaign> GetCampaigns()
        {
            // Deferred query that keeps only the Campaign entries of the EntityParents hierarchy.
            // It runs when the caller enumerates it.
            return _objectContext.EntityParents.OfType<Campaign>();
        }

        /// <summary>
        /// 根据搜索引擎类型获得sem适配器实例
        /// </summary>
        /// <param name="searchEngineId">搜索引擎类型</param>
        /// <returns>sem适配器实例，如果搜索引擎类型无效则返回null</returns>
        protected ISEMController getAdapterBySearchEngineId(long searchEngineId, Account accountInfo)
        {
            try
            {
                // Baidu and Google ids each get a new adapter bound to accountInfo. Any other id
                // falls through to null, so callers must check the result before use.
                switch (searchEngineId)
                {
                    case (long)SearchEngineType.Baidu:
                        BaiduAdapter baiduAdapter = new BaiduAdapter();
                        baiduAdapter.AccountInfo = accountInfo;
                        return baiduAdapter as ISEMController;

                    case (long)SearchEngineType.Google:
                        GoogleAdapter googleAdapter = new GoogleAdapter();
                        googleAdapter.AccountInfo = accountInfo;
                        return googleAdapter as ISEMController;
                }

                return null;
            }
            catch (Exception ex)
            {
                // Covers failures while building an adapter. The error is logged and then rethrown
                // wrapped, so the caller sees both the log entry and the exception.
                MelreniaLogger.Log_Error(this, new Exception("根据搜索引擎类型获得搜索引擎适配器实例时出错", ex));
                throw new Exception("根据搜索引擎类型获得搜索引擎适配器实例时出错", ex);
            }
        }

        public IQueryable<AdGroup> GetAdGroups()
        {
            try
            {
                // Only building the deferred query runs inside this try. Errors from executing it
                // appear when the caller enumerates the result, outside this catch.
                return _objectContext.EntityParents.OfType<AdGroup>();
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("获取AdGroups时出错", ex));
                throw new Exception("获取左侧树广告组信息出错", ex);
            }

        }
        public IQueryable<Account> GetAccounts()
        {
            try
            {
                // Leaves out accounts whose OperationStatus is Syn or Delete. An account with
                // status Normal is returned, while one marked Delete is hidden even though its row
                // still exists.
                return _objectContext.EntityParents.OfType<Account>().AsQueryable().Where(account => account.OperationStatus != MelreniaOperationStatus.Syn && account.OperationStatus != MelreniaOperationStatus.Delete);
            }
            catch (Exception ex) 
            {
                MelreniaLogger.Log_Error(this, new Exception("加载所有的账户时出错", ex));
                throw new Exception("加载所有的账户时出错", ex);
            }
        }

        public IQueryable<Creative> GetCreatives()
        {
            // Returns the whole set unfiltered, so creatives marked with the Delete status are
            // included, unlike the filtering in GetAccounts.
            return _objectContext.Creatives;
        }

        public IQueryable<IPExcluded> GetIPExcludeds()
        {
            return _objectContext.IPExcludeds;
        }
        public IQueryable<DenyKeyword> GetDenyKeywords()
        {
            return _objectContext.DenyKeywords;
        }
        public IQueryable<Keyword> GetKeywords()
        {
            try
            {
                // As with GetAdGroups, this catch only covers returning the set, not running a
                // query over it.
                return _objectContext.Keywords;
            }
            catch (Exception ex) 
            {
                MelreniaLogger.Log_Error(this, new Exception("获取关键词列表出错", ex));
                throw new Exception("获取关键词列表出错", ex);
            }
        }
        public IQueryable<CampaignPeriod> GetCampaignPeriods()
        {
            return _objectContext.CampaignPeriods;
        }
        public void DeleteCampaignPeriods(CampaignPeriod campaignPeriod)
        {
            // DeleteObject works only on an entity this context tracks, so a detached instance is
            // attached first. Attach needs its key set, and fails if another instance with the
            // same key is already tracked.
            if (campaignPeriod.EntityState == EntityState.Detached)
            {
                _objectContext.CampaignPeriods.Attach(campaignPeriod);
            }
            _objectContext.CampaignPeriods.DeleteObject(campaignPeriod);
        }
        public IQueryable<Regional> GetRegionals()
        {
            return _objectContext.Regionals;
        }


        //method add 
        public void AddCreative(Creative creative)
        {
            // Stages an insert. The row is written only when SaveChanges runs.
            _objectContext.Creatives.AddObject(creative);
        }
        public void AddDenyKeyword(DenyKeyword denyKeyword)
        {
            _objectContext.DenyKeywords.AddObject(denyKeyword);
        }




        public void InsertDenyKeyword(DenyKeyword denyKeyword)
        {
            // Makes the entity an insert whichever state it is in. A tracked entity, for example
            // one loaded and then Unchanged or Modified, is switched to Added so SaveChanges
            // inserts it as a new row. A detached one goes through AddObject.
            if (denyKeyword.EntityState != EntityState.Detached)
            {
                _objectContext.ObjectStateManager.ChangeObjectState(denyKeyword, EntityState.Added);
            }
            else
            {
                AddDenyKeyword(denyKeyword);
            }
        }
        public void AddKeyword(Keyword keyword)
        {
            _objectContext.Keywords.AddObject(keyword);
        }
        public void InsertIPExcluded(IPExcluded iPExcluded)
        {
            // Same Added-or-AddObject rule as InsertDenyKeyword, applied to the IPExcludeds set.
            if (iPExcluded.EntityState != EntityState.Detached)
            {
                _objectContext.ObjectStateManager.ChangeObjectState(iPExcluded, EntityState.Added);
            }
            else
            {
                _objectContext.IPExcludeds.AddObject(iPExcluded);
            }

        }
        public void InsertRegional(Regional regional)
        {
            // Same Added-or-AddObject rule as InsertDenyKeyword, applied to the Regionals set.
            if (regional.EntityState != EntityState.Detached)
            {
                _objectContext.ObjectStateManager.ChangeObjectState(regional, EntityState.Added);
            }
            else
            {
                _objectContext.Regionals.AddObject(regional);
            }
        }
        public void InsertCampaignPeriod(CampaignPeriod campaignPeriod)
        {
            // Same Added-or-AddObject rule as InsertDenyKeyword, applied to the CampaignPeriods
            // set.
            if (campaignPeriod.EntityState != EntityState.Detached)
            {
                _objectContext.ObjectStateManager.ChangeObjectState(campaignPeriod, EntityState.Added);
            }
            else
            {
                _objectContext.CampaignPeriods.AddObject(campaignPeriod);
            }
        }


        //shanchu
        public OperationResult DeleteAdGroupAndChild(List<long> adGroupIdList)
        {
            try
            {
                var operationResult = new OperationResult();
                // A null or empty list returns IfOk false with a message and saves nothing.
                // Otherwise ids with no matching ad group are skipped silently, and the returned
                // result keeps whatever defaults OperationResult has.
                if (adGroupIdList != null && adGroupIdList.Count() > 0)
                {
                    foreach (var adGroupID in adGroupIdList)
                    {
                        var adGroup = GetAdGroups().Where(p => p.ParentID == adGroupID).FirstOrDefault();
                        if (adGroup != null)
                        {
                            // Keywords and creatives are matched on AdGroupID and deny keywords on
                            // ParentID, each against the group's ParentID. ToList loads each query
                            // fully before any entity is marked deleted.
                            var keywords = this._objectContext.Keywords.Where(p => p.AdGroupID == adGroup.ParentID).ToList();
                            var creatives = this.GetCreatives().Where(p => p.AdGroupID == adGroup.ParentID).ToList();
                            var denyKeyWords = this.GetDenyKeywords().Where(p => p.ParentID == adGroup.ParentID).ToList();
                            // Children are staged for deletion before their ad group, and all of
                            // it stays pending until the single save below.
                            foreach (var denyKeyword in denyKeyWords)
                            {
                                DeleteDenyKeyword(denyKeyword);
                            }
                            foreach (var creative in creatives)
                            {
                                DeleteCreative(creative);
                            }
                            foreach (var keyword in keywords)
                            {
                                DeleteKeyword(keyword);
                            }
                            DeleteEntityParent(adGroup);
                        }

                    }
                    // One SaveChanges commits the deletions for every id in the list. If it
                    // throws, the error is logged and rethrown wrapped.
                    SaveChanges();
                }

                else
                {
                    operationResult.IfOk = false;
                    operationResult.ErrorMessage = "id列表为空";
                }
                return operationResult;
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("删除AdGroup及相关数据时出错", ex));
                throw new Exception("删除AdGroup及相关信息出错", ex);
            }
        }

        //gaibian
        public OperationResult UpdateDeleteStateAdGroupAndChild(List<long> adGroupIdList)
        {
            try
            {
                var operationResult = new OperationResult();
                // Same lookup and empty-list handling as DeleteAdGroupAndChild. Here the rows are
                // kept and only their OperationStatus is set to Delete, so GetAdGroups and
                // GetCreatives still return them afterwards.
                if (adGroupIdList != null && adGroupIdList.Count() > 0)
                {
                    foreach (var adGroupID in adGroupIdList)
                    {
                        var adGroup = GetAdGroups().Where(p => p.ParentID == adGroupID).FirstOrDefault();
                        if (adGroup != null)
                        {
                            var keywords = this._objectContext.Keywords.Where(p => p.AdGroupID == adGroup.ParentID).ToList();
                            var creatives = this.GetCreatives().Where(p => p.AdGroupID == adGroup.ParentID).ToList();
                            var denyKeyWords = this.GetDenyKeywords().Where(p => p.ParentID == adGroup.ParentID).ToList();
                            foreach (var denyKeyword in denyKeyWords)
                            {
                                denyKeyword.OperationStatus = MelreniaOperationStatus.Delete;
                            }
                            foreach (var creative in creatives)
                            {
                                creative.OperationStatus = MelreniaOperationStatus.Delete;
                            }
                            foreach (var keyword in keywords)
                            {
                                keyword.OperationStatus = MelreniaOperationStatus.Delete;
                            }
                            adGroup.OperationStatus = MelreniaOperationStatus.Delete;
                        }

                    }
                    // Commits all status changes for every listed group in one call.
                    SaveChanges();
                }

                else
                {
                    operationResult.IfOk = false;
                    operationResult.ErrorMessage = "id列表为空";
                }
                return operationResult;
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("更新广告组及其相关数据删除状态的时出错", ex));
                throw new Exception("更新广告组及其相关数据删除状态出错", ex);
            }
        }
        public void DeleteCreative(Creative creative)
        {
            // Attaches a detached creative first because DeleteObject needs a tracked entity.
            if (creative.EntityState == EntityState.Detached)
            {
                _objectContext.Creatives.Attach(creative);
            }
            _objectContext.Creatives.DeleteObject(creative);
        }
        public void DeleteKeyword(Keyword keyword)
        {
            // Same attach-then-delete pattern. This overload only stages the removal.
            if (keyword.EntityState == EntityState.Detached)
            {
                _objectContext.Keywords.Attach(keyword);
            }
            _objectContext.Keywords.DeleteObject(keyword);
        }
        /// <summary>
        /// True removes the row. False keeps the row, stamps UpdateTime with the local time and
        /// sets the status to Syn. Either way this overload saves at once, which also commits
        /// anything else pending in the shared context.
        /// </summary>
        public void DeleteKeyword(Keyword keyword,bool bRealDelete)
        {
            try
            {
                if (bRealDelete)
                {
                    DeleteKeyword(keyword);
                }
                else
                {
                    keyword.UpdateTime = DateTime.Now;
                    keyword.OperationStatus = MelreniaOperationStatus.Syn;
                }
                _objectContext.SaveChanges();
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("删除关键词时出错", ex));
                throw new Exception("删除关键词出错", ex);
            }
        }
        public void DeleteDenyKeyword(DenyKeyword denyKeywork)
        {
            // Attaches a detached deny keyword first so DeleteObject can mark it deleted.
            if (denyKeywork.EntityState == EntityState.Detached)
            {
                _objectContext.DenyKeywords.Attach(denyKeywork);
            }
            _objectContext.DenyKeywords.DeleteObject(denyKeywork);
        }
        public void DeleteRegional(Regional regional)
        {
            // Attaches a detached regional first so DeleteObject can mark it deleted.
            if (regional.EntityState == EntityState.Detached)
            {
                _objectContext.Regionals.Attach(regional);
            }
            _objectContext.Regionals.DeleteObject(regional);
        }
        public void DeleteIPExcluded(IPExcluded iPExcluded)
        {
            // Attaches a detached excluded IP first so DeleteObject can mark it deleted.
            if (iPExcluded.EntityState == EntityState.Detached)
            {
                _objectContext.IPExcludeds.Attach(iPExcluded);
            }
            _objectContext.IPExcludeds.DeleteObject(iPExcluded);
        }

        public void DeleteEntityParent(EntityParent entityParent)
        {
            // Works for any EntityParent subtype, such as an AdGroup passed in by
            // DeleteAdGroupAndChild.
            if (entityParent.EntityState == EntityState.Detached)
            {
                _objectContext.EntityParents.Attach(entityParent);
            }
            _objectContext.EntityParents.DeleteObject(entityParent);
        }
        public void AddEntityParent(EntityParent entityParent)
        {
            // Stages an insert of any EntityParent subtype into the shared hierarchy set.
            _objectContext.EntityParents.AddObject(entityParent);
        }




        public void SaveChanges()
        {
            // Commits every change staged by the Add, Insert and Delete helpers, and by any direct
            // edits on tracked entities.
            _objectContext.SaveChanges();
        }
        protected ObjectStateManager GetObjectStateManager()
        {
            return _objectContext.ObjectStateManager;
        }

        protected ObjectStateEntry GetObjectStateEntry<T>(T entitySet)
        {
            // The object must be tracked by this context, or the state manager throws instead of
            // returning an entry.
            return GetObjectStateManager().GetObjectStateEntry(entitySet);
        }
        public int Getsp_deleteAccountInfo(long? accountID)
        {
            return 0;
        }

        public bool DeleteAccountCheckResults(AccountCheckResult accountCheckResult)
        {
            bool returnValue = true;
            try
            {
                // accountCheckResult must already be tracked by this context, because it is not attached
                // here before DeleteObject.
                _objectContext.AccountCheckResults.DeleteObject(accountCheckResult);
                _objectContext.SaveChanges();
            }
            catch (Exception ex) { returnValue = false; MelreniaLogger.Log_Error(this, new Exception("删除AccountCheckResults出错",ex));}

            return returnValue;
        }

        /// <summary>
        /// 更新OperationStatus
        /// </summary>
        /// <param name="OriOperationStatus"></param>
        /// <returns></returns>
        public int GetModifiedOperationStatus(int OriOperationStatus)
        {
            int status = 0;
            // Normal maps to Update, and any other status is returned unchanged. For example, an
            // entity already marked Delete stays Delete instead of being downgraded to Update.
            if (OriOperationStatus == MelreniaOperationStatus.Normal)
            {
                status = MelreniaOperationStatus.Update;
            }
            else
            {
                status = OriOperationStatus;
            }
            return status;
        }
        /// <summary>
        /// 忽略冲突,以使用数据库中的数据覆盖修改的数据
        /// </summary>
        public void RefreshStoreWins(object obj)
        {
            // Reloads the stored values over any unsaved edits on obj. The object must be tracked
            // by this context.
            _objectContext.Refresh(RefreshMode.StoreWins, obj);
        }

        /// <summary>
        /// 忽略冲突,以使用客户端修改的数据覆盖数据中的数据
        /// </summary>
        public void RefreshClientWins(object obj)
        {
            // Keeps the local values and takes the stored ones as the new original values, so the
            // next SaveChanges writes the local values back.
            _objectContext.Refresh(RefreshMode.ClientWins, obj);
        }

        public void Dispose()
        {
            // After this, enumerating queries from the Get methods or calling other members of
            // this instance fails, because they all depend on the disposed context.
            _objectContext.Dispose();
        }
    }
}
