/*
 * Pulls account data from a search engine adapter into the shared `_objectContext` and, for new
 * Baidu accounts, into the server service. `DownLoadAccount` merges the engine's regions and
 * excluded IPs into local rows by set difference, copies budget, balance, cost and state, then
 * saves once. `AddBaiduAccount` builds and saves a new local account from the Baidu adapter, then
 * sends it with its access token to the server. `DownLoadIPExcludeOfAccount` only reads the
 * engine's excluded IPs. `SychroForDownLoadByAccountID` stores the account and its engine
 * campaigns under a fresh cache id that it returns, reporting errors in the result instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Business.EqualityComparer;
using Melrenia.BRISAVO.SEMAPI;
using Melrenia.SEMAPI.Baidu;
using System.Configuration;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;

namespace Melrenia.BRISAVO.Client.WPF.Business
{
    public partial class DataUploadDownloadBusiness : BaseBusiness
    {
        /// <summary>
        /// 下载账户信息
        /// </summary>
        /// <param name="accountID">账户Id</param>
        public Account DownLoadAccount(long accountID)
        {
            // This empty account is always replaced by the lookup below, so the method returns
            // null when no local account has this ParentID.
            var objAccount = new Account();
            try
            {
                objAccount = GetAccounts().FirstOrDefault(a => a.ParentID == accountID);
                if (objAccount != null)
                {
                    // The adapter is built from the local account, and only the Baidu type
                    // proceeds; any other engine skips straight to the reload.
                    var adapter = getAdapterBySearchEngineId(objAccount.SearchEngineID, objAccount);

                    if (adapter != null && adapter.SearchEngineType == DataModels.SearchEngineType.Baidu)
                    {
                        // A single engine call supplies the account fields plus its Regional and
                        // IPExcluded collections; if it returns null, nothing local is changed or
                        // saved.
                        Account objAccountBychoice = adapter.GetAccountInfo();
                        long accountParentID = objAccount.ParentID;

                        if (objAccountBychoice != null)
                        {
                            // A null Regional collection leaves local regions untouched, whereas
                            // an empty one deletes every local region of this account.
                            if (objAccountBychoice.Regional != null)
                            {
                                //数据库中的地域
                                var regionalsBydb = _objectContext.Regionals.Where(re => re.ParentID == accountParentID).ToList();
                                // The engine's rows hang on the account object it built; they take the
                                // local account's id instead, so the comparer matches them and the added
                                // ones join this account.
                                var regionalsByEngine = objAccountBychoice.Regional.ToList();
                                regionalsByEngine.ForEach(Re => { Re.EntityParent = null; Re.ParentID = accountParentID; });

                                //先添加需要添加的地域
                                var regionalsNeedToAdd = regionalsByEngine.Except(regionalsBydb, new RegionalComparer()).ToList();

                                // Example: the database holds regions {A, B} and the engine
                                // returns {B, C}; C is added here, A is deleted below, and B is
                                // kept as is.
                                regionalsNeedToAdd.ForEach(Re => _objectContext.Regionals.AddObject(Re));

                                //需要删除的地域
                                var regionaNeedToDel = regionalsBydb.Except(regionalsByEngine, new RegionalComparer()).ToList();

                                // DeleteObject only marks the rows; they leave the database at
                                // SaveChanges.
                                regionaNeedToDel.ForEach(Re => _objectContext.Regionals.DeleteObject(Re));
                            }

                            if (objAccountBychoice.IPExcluded != null)
                            {
                                // Rows whose status is Delete or Syn are left out of the
                                // comparison. They are never deleted here, and an engine entry
                                // matching only such a row counts as new and is added.
                                var IPExcludedByDB = _objectContext.IPExcludeds.Where(re => re.ParentID == accountParentID && re.OperationStatus != MelreniaOperationStatus.Delete && re.OperationStatus != MelreniaOperationStatus.Syn).ToList();
                                var IPExcludedByEngine = objAccountBychoice.IPExcluded.ToList();
                                IPExcludedByEngine.ForEach(Re => { Re.EntityParent = null; Re.ParentID = accountParentID; });
                                //先添加需要添加的排除IP
                                var IPExcludedNeedToAdd = IPExcludedByEngine.Except(IPExcludedByDB, new IPExcludedComparer()).ToList();

                                IPExcludedNeedToAdd.ForEach(Re => _objectContext.IPExcludeds.AddObject(Re));

                                //需要删除的排除IP
                                var IPExcludedNeedToDel = IPExcludedByDB.Except(IPExcludedByEngine, new IPExcludedComparer()).ToList();

                                IPExcludedNeedToDel.ForEach(Re => _objectContext.IPExcludeds.DeleteObject(Re));
                            }

                            // Only these scalar fields come from the engine; UpdateTime uses the
                            // local clock and the status is reset to Normal.
                            objAccount.DailyBudget = objAccountBychoice.DailyBudget;
                            objAccount.Balance = objAccountBychoice.Balance;
                            objAccount.Cost = objAccountBychoice.Cost;
                            objAccount.State = objAccountBychoice.State;
                            objAccount.UpdateTime = DateTime.Now;
                            objAccount.OperationStatus = MelreniaOperationStatus.Normal;

                            // One SaveChanges commits the region and IP adds and deletes together
                            // with the field changes.
                            SaveChanges();
                        }
                    }

                    //重新加载账户及其排除IP
                    objAccount = GetAccounts().FirstOrDefault(a => a.ParentID == accountID);
                    _objectContext.IPExcludeds.Where(re => re.ParentID == objAccount.ParentID).ToList();
                }
            }

            catch (AuthException ex)
            {
                //授权异常
                MelreniaLogger.Log_Error(this, ex.SeAccountName + "授权异常");
                throw ex;
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("下载账户信息skdjlks出错", ex));
                // Any other failure is logged and rethrown wrapped, with the original as its inner
                // exception.
                throw new Exception("下载账户信息时出错", ex);
            }

            return objAccount;
        }



        /// <summary>
        /// 下载账户信息
        /// </summary>
        /// <param name="AccountName">账户名</param>
        /// <param name="accessToken">accessToken授权返回码</param>
        public Account AddBaiduAccount(string AccountName, string accessToken)
        {
            // This account only carries the name used to build the adapter; if the adapter is
            // missing or not Baidu, it is returned unsaved.
            Account objAccount = new Account();
            objAccount.AccountName = AccountName;

            // The existing account is matched by name, not by id.
            Account objAccountlocal = GetAccounts().Where(a => a.AccountName == AccountName).FirstOrDefault();

            if (objAccountlocal != null)
            {
                AccountBusiness accountBll = new AccountBusiness();
                List<long> accountids = new List<long>();

                accountids.Add(objAccountlocal.ParentID);
                // A same-named local account is passed by its ParentID to
                // BatchUpdateAccountAndChild with false. The new account below is still added as
                // its own row.
                accountBll.BatchUpdateAccountAndChild(accountids, false);
            }

            var adapter = getAdapterBySearchEngineId((long)DataModels.SearchEngineType.Baidu, objAccount);

            if (adapter != null && adapter.SearchEngineType == DataModels.SearchEngineType.Baidu)
            {
                //首先创建账户，并保存账户
                Account objAccountBychoice = adapter.GetAccountInfo();
                // The engine does not supply these fields, so they are filled locally. Each config
                // value must be a valid GUID string or the Guid constructor throws, and a missing
                // key throws on ToString; neither is caught here.
                objAccountBychoice.AccountName = AccountName;
                objAccountBychoice.UserID = new Guid(ConfigurationManager.AppSettings["wcf_UserID"].ToString());
                objAccountBychoice.ClientID = new Guid(ConfigurationManager.AppSettings["wcf_ClientID"].ToString());
                objAccountBychoice.CreatDateTime = DateTime.Now;
                objAccountBychoice.Password = "";
                _objectContext.EntityParents.AddObject(objAccountBychoice);
                // Saving before the server call means that a failure in the service call leaves
                // the new local account in place.
                _objectContext.SaveChanges();

                objAccount = objAccountBychoice;

                //同时向服务器账户表插入数据
                var serviceAccount = new AccountBusiness().GetServiceAccount(objAccountBychoice);
                serviceAccount.AccountTokenID = accessToken;

                // The access token travels only in the server record; the local account does not
                // receive it.
                new BRISAVOReferences().BRISAVOService.ClientSynAccount(serviceAccount);
            }
            return objAccount;
        }


        /// <summary>
        /// 下载账户限制的IP数据
        /// </summary>
        /// <param name="accountID">账户Id</param>
        public List<IPExcluded> DownLoadIPExcludeOfAccount(long accountID)
        {
            // An empty list is returned when the account, the Baidu adapter or the engine's IP
            // list is missing; nothing is written to the database.
            List<IPExcluded> ipExcludeds = new List<IPExcluded>();
            try
            {
                Account objAccount = GetAccounts().Where(a => a.ParentID == accountID).FirstOrDefault();
                if (objAccount != null)
                {
                    var adapter = getAdapterBySearchEngineId(objAccount.SearchEngineID, objAccount);

                    if (adapter != null && adapter.SearchEngineType == DataModels.SearchEngineType.Baidu)
                    {
                        Account objAccountBychoice = adapter.GetAccountInfo();
                        if (objAccountBychoice != null && objAccountBychoice.IPExcluded != null)
                        {
                            ipExcludeds = objAccountBychoice.IPExcluded.ToList();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception(" 下载账户限制的IP数据出错 ", ex));
                throw new Exception("下载账户限制的IP数据出错", ex);
            }
            return ipExcludeds;
        }

        /// <summary>
        /// 同步指定账户的所有数据
        /// </summary>
        /// <param name="accountId">账户Id</param>

        public SynAccountResult SychroForDownLoadByAccountID(long accountId)
        {
            // This id keys both the cached account model and the cached campaigns, and it is
            // returned in the result.
            Guid chacheId = Guid.NewGuid();
            SynAccountResult result = new SynAccountResult();
            result.ResultOk = true;
            result.CacheId = chacheId;
            var sychroResults = new List<SychroResultInfo>();

            try
            {
                // `as Account` yields null for a parent entity of another type, which is then
                // reported like a missing account.
                var account = _objectContext.EntityParents.FirstOrDefault(e => e.ParentID == accountId) as Account;
                // An account without SEAccountID has no engine counterpart, so it gets the same
                // failure entry as a deleted one.
                if (account == null || !account.SEAccountID.HasValue)
                {
                    sychroResults.Add(new SychroResultInfo
                    {
                        EntityType = (int)SynEntityType.Account,
                        ParentID = accountId,
                        AccountName = account == null ? "" : account.AccountName,
                        Message = "此账户可能已被删除。"
                    });
                    result.ResultOk = false;
                    result.SychroResult = sychroResults;
                    return result;
                }

                #region 账户

                //总账户下载时要带AccountModel,否则子孙页无法获取账户信息
                DataUploadDownloadModel model = new DataUploadDownloadModel
                {
                    Account = account,
                    LastOpeTime = DateTime.Now,
                    BrisavoContainer = _objectContext
                };
                AddSpeInfo(chacheId, model);
                #endregion

                #region 添加推广计划
                ISEMController campaignSEMController = getAdapterBySearchEngineId(account.SearchEngineID, account);

                // The campaigns are only cached, not written to the database; AddCampaignCount is
                // the number the engine returned.
                Campaign[] campaigns = campaignSEMController.GetAllCampaigns();
                SetSEMCampaignList(chacheId, campaigns);
                result.AddCampaignCount = campaigns.Count();
                sychroResults.Add(new SychroResultInfo
                {
                    EntityType = (int)SynEntityType.Campaign,
                    AccountName = account.AccountName,
                    Message = "添加推广计划成功。"
                });
                result.SychroResult = sychroResults;
            }
            catch (Exception ex)
            {
                // Failures, including a null adapter or campaign array, do not propagate. They
                // turn into a None-type entry with the exception message and set ResultOk to
                // false.
                MelreniaLogger.Log_Error(this, new Exception("同步指定账户的数据出错", ex));
                sychroResults.Add(new SychroResultInfo
                {
                    EntityType = (int)SynEntityType.None,
                    ParentID = accountId,
                    Message = "操作过程有发生错误：" + (ex.Message == null ? "" : ex.Message)
                });
                result.ResultOk = false;
                result.SychroResult = sychroResults;
            }
            return result;
            #endregion
        }

    }
}
