using System;
using System.Collections.Generic;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.SEMAPI;
using Melrenia.SEMAPI.Baidu;
using Melrenia.SEMAPI.Baidu.Model;
using SVC = Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;

namespace Melrenia.BRISAVO.Client.WPF.Business
{
    /// <summary>
    /// 账户相关操作: the local accounts, their excluded IPs, and the copy the server keeps.
    /// </summary>
    public class AccountBusiness : BaseBusiness
    {
        /// <summary>
        /// Removes the accounts with everything below them. With bRealDelete false the rows stay
        /// and are only marked removed (status 4), so GetAccounts no longer shows them.
        /// </summary>
        public OperationResult BatchUpdateAccountAndChild(List<long> accountIDs, bool bRealDelete)
        {
            try
            {
                foreach (long accountID in accountIDs)
                {
                    long id = accountID;
                    Account account = _objectContext.EntityParents.OfType<Account>().FirstOrDefault(a => a.ParentID == id);
                    if (account == null)
                    {
                        continue;
                    }
                    List<long> campaignIDs = GetCampaigns().Where(c => c.AccountID == id).Select(c => c.ParentID).ToList();
                    if (bRealDelete)
                    {
                        new CampaignBusiness().BatchDeleteCampaignAndChild(campaignIDs);
                        foreach (Regional regional in GetRegionals().Where(r => r.ParentID == id).ToList())
                        {
                            DeleteRegional(regional);
                        }
                        foreach (IPExcluded ip in GetIPExcludeds().Where(r => r.ParentID == id).ToList())
                        {
                            DeleteIPExcluded(ip);
                        }
                        DeleteEntityParent(account);
                    }
                    else
                    {
                        foreach (Campaign campaign in GetCampaigns().Where(c => c.AccountID == id).ToList())
                        {
                            campaign.OperationStatus = MelreniaOperationStatus.Syn;
                        }
                        foreach (AdGroup adGroup in GetAdGroups().Where(g => campaignIDs.Contains(g.CampaignID)).ToList())
                        {
                            adGroup.OperationStatus = MelreniaOperationStatus.Syn;
                        }
                        account.OperationStatus = MelreniaOperationStatus.Syn;
                        account.UpdateTime = DateTime.Now;
                    }
                }
                SaveChanges();
                return new OperationResult();
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("更新账户及其子数据时出错", ex));
                return new OperationResult("更新账户及其子数据时出错：" + ex.Message);
            }
        }

        /// <summary>
        /// Stores the server's accounts that the local store lacks (matched by name and search
        /// engine) and returns those added.
        /// </summary>
        public List<Account> AddAccountsFromServer(List<Account> accounts)
        {
            List<Account> added = new List<Account>();
            try
            {
                foreach (Account account in accounts)
                {
                    string name = account.AccountName;
                    long searchEngineID = account.SearchEngineID;
                    if (GetAccounts().Any(a => a.AccountName == name && a.SearchEngineID == searchEngineID))
                    {
                        continue;
                    }
                    // The server's regions carry no code; the lock's region check reads it.
                    foreach (Regional regional in account.Regional)
                    {
                        long regionID = regional.RegionID;
                        regional.Code = _objectContext.RegionSearchEngines.Where(r => r.RegionID == regionID && r.SearchEngineID == searchEngineID)
                            .Select(r => r.RegionCode).FirstOrDefault();
                    }
                    AddEntityParent(account);
                    added.Add(account);
                }
                SaveChanges();
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("从服务器添加账户时出错", ex));
                throw new Exception("从服务器添加账户时出错", ex);
            }
            return added;
        }

        /// <summary>
        /// Makes the stored excluded IPs of the account those it carries: missing ones are added
        /// (status 1), dropped ones removed (status 3 when the engine has them).
        /// </summary>
        public OperationResult UpdateIPExcludeOfAccount(Account account)
        {
            try
            {
                long id = account.ParentID;
                List<string> wanted = account.IPExcluded.Select(i => i.IP).ToList();
                List<IPExcluded> stored = GetIPExcludeds().Where(i => i.ParentID == id && i.OperationStatus != MelreniaOperationStatus.Delete && i.OperationStatus != MelreniaOperationStatus.Syn).ToList();
                foreach (IPExcluded ip in stored.Where(i => !wanted.Contains(i.IP)))
                {
                    if (ip.OperationStatus == MelreniaOperationStatus.Add)
                    {
                        DeleteIPExcluded(ip);
                    }
                    else
                    {
                        ip.OperationStatus = MelreniaOperationStatus.Delete;
                    }
                }
                List<string> storedIPs = stored.Select(i => i.IP).ToList();
                foreach (string ip in wanted.Where(i => !storedIPs.Contains(i)).Distinct())
                {
                    InsertIPExcluded(new IPExcluded
                    {
                        IP = ip,
                        ParentID = id,
                        CreatDateTime = DateTime.Now,
                        OperationStatus = MelreniaOperationStatus.Add
                    });
                }
                SaveChanges();
                return new OperationResult();
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("保存账户IP排除时出错", ex));
                return new OperationResult("保存账户IP排除时出错：" + ex.Message);
            }
        }

        /// <summary>
        /// The server's form of a local account, with its regions and excluded IPs.
        /// </summary>
        public SVC.Account GetServiceAccount(Account account)
        {
            SVC.Account serviceAccount = new SVC.Account
            {
                ParentID = account.ParentID,
                AccountName = account.AccountName,
                Balance = account.Balance,
                ClientID = account.ClientID,
                Cost = account.Cost,
                CreatDateTime = account.CreatDateTime,
                DailyBudget = account.DailyBudget,
                GoolgeInvalid = account.GoolgeInvalid ?? false,
                IndustryID = account.IndustryID ?? 0,
                OperationStatus = account.OperationStatus,
                Password = account.Password,
                SEAccountID = account.SEAccountID ?? 0,
                SEAccountStatus = account.SEAccountStatus ?? 0,
                SearchEngineID = account.SearchEngineID,
                State = account.State ?? 0,
                TokenID = account.TokenID,
                UserID = account.UserID,
                Regional = new List<SVC.Regional>(),
                IPExcluded = new List<SVC.IPExcluded>()
            };
            foreach (Regional regional in account.Regional)
            {
                serviceAccount.Regional.Add(new SVC.Regional { ParentID = regional.ParentID, RegionID = regional.RegionID, RegionFlag = regional.RegionFlag });
            }
            foreach (IPExcluded ip in account.IPExcluded)
            {
                serviceAccount.IPExcluded.Add(new SVC.IPExcluded { ParentID = ip.ParentID, IP = ip.IP, IPEccludedFlag = ip.IPEccludedFlag, OperationStatus = ip.OperationStatus, CreatDateTime = ip.CreatDateTime });
            }
            return serviceAccount;
        }

        /// <summary>
        /// Reads the quality of the account's keywords from the search engine into the store.
        /// Returns "ok", or the reason it failed.
        /// </summary>
        public string DownLoadKeywordQuality(long accountID)
        {
            try
            {
                Account account = GetAccounts().FirstOrDefault(a => a.ParentID == accountID);
                if (account == null)
                {
                    return "账户不存在";
                }
                // The quality is read as the V4 controller offers it (pcQuality), so Baidu only.
                BaiduAdapter adapter = getAdapterBySearchEngineId(account.SearchEngineID, account) as BaiduAdapter;
                if (adapter == null)
                {
                    return "不支持此搜索引擎";
                }
                List<long> campaignIDs = GetCampaigns().Where(c => c.AccountID == accountID).Select(c => c.ParentID).ToList();
                List<long> adGroupIDs = GetAdGroups().Where(g => campaignIDs.Contains(g.CampaignID)).Select(g => g.ParentID).ToList();
                List<Keyword> keywords = GetKeywords().Where(k => adGroupIDs.Contains(k.AdGroupID) && k.SEKeywordID.HasValue).ToList();
                // Asked in slices, as one request may carry only so many ids.
                for (int i = 0; i < keywords.Count; i += 1000)
                {
                    List<Keyword> slice = keywords.Skip(i).Take(1000).ToList();
                    QualityType[] remote;
                    ResHeader header = adapter.selectKeyword(out remote, slice.Select(k => k.SEKeywordID.Value).ToArray());
                    if (header.status != 0)
                    {
                        return header.failures != null && header.failures.Length > 0 ? header.failures[0].message : "百度无返回错误提示！请下载最新数据进行重试！";
                    }
                    foreach (QualityType remoteQuality in remote ?? new QualityType[0])
                    {
                        Keyword local = slice.FirstOrDefault(k => k.SEKeywordID == remoteQuality.id);
                        if (local != null)
                        {
                            local.Quality = remoteQuality.quality ?? 0;
                        }
                    }
                }
                SaveChanges();
                return "ok";
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("下载关键词质量度时出错", ex));
                return ex.Message;
            }
        }
    }
}
