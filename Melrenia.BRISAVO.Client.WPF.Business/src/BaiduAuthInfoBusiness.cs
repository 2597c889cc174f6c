using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;

namespace Melrenia.BRISAVO.Client.WPF.Business
{
    /// <summary>
    /// Keeps stored access tokens per account in the local store and mirrors each load, add and
    /// delete into the in-memory Melrenia.SEMAPI.Baidu.AuthHeaderInfo token registry.
    /// </summary>
    public class BaiduAuthInfoBusiness : BaseBusiness
    {
        /// <summary>
        /// Get all the baidu auth info from DB.
        /// </summary>
        /// <exception cref="System.Exception">Contain the exception which from client logic</exception>
        /// <returns>All the baidu accesToken</returns>
        public List<BaiduAuthInfo> GetBaiduAuthInfo()
        {
            List<BaiduAuthInfo> lstAuthToken = null;
            try
            {
                // Every stored token is pushed into the in-memory registry, so calling this also
                // primes SEMAPI requests for all accounts.
                lstAuthToken = _objectContext.BaiduAuthInfo.ToList();
                foreach (var item in lstAuthToken)
                {
                    Melrenia.SEMAPI.Baidu.AuthHeaderInfo.AddAccessToken(item.AccountName, item.AccessToken);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("BaiduAuthInfoBusiness.GetBaiduAuthInfo ", ex));
                // The original error is logged and then rethrown wrapped, so callers see one
                // generic message with the cause as inner exception.
                throw new Exception("Get baidu accessToken error", ex);
            }
            return lstAuthToken;
        }

        /// <summary>
        /// Get a user's baidu access token
        /// </summary>
        /// <param name="AccountName">User's account name </param>
        /// <exception cref="System.Exception">Contain the exception which from client logic</exception>
        /// <returns>Baidu info access token</returns>
        public BaiduAuthInfo GetBaiduAuthInfo(string AccountName)
        {
            BaiduAuthInfo objAuth = null;
            try
            {
                // Returns null when no row matches; if duplicates exist, the first row found wins.
                objAuth = _objectContext.BaiduAuthInfo.Where(a => a.AccountName == AccountName).FirstOrDefault();
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("BaiduAuthInfoBusiness.GetBaiduAuthInfo ", ex));
                throw new Exception("Get baidu accessToken error", ex);
            }
            return objAuth;
        }

        /// <summary>
        /// Add baidu info
        /// </summary>
        /// <param name="info">User's baidu auth info</param>
        /// <exception cref="System.Exception">Contain the exception which from client logic</exception>
        public void AddBaiduAuthInfo(BaiduAuthInfo info)
        {
            info.CreateTime = DateTime.Now;
            // Old rows for the account are removed by a raw store command before the insert, so at
            // most one token row per account remains; this delete runs outside SaveChanges and is
            // not undone if the save fails.
            _objectContext.ExecuteStoreCommand("delete From BaiduAuthInfo where AccountName={0};", info.AccountName);
            _objectContext.BaiduAuthInfo.AddObject(info);
            _objectContext.SaveChanges();
            // The registry is updated only after the save succeeds, so a failed save leaves the
            // previous in-memory token in place.
            Melrenia.SEMAPI.Baidu.AuthHeaderInfo.AddAccessToken(info.AccountName, info.AccessToken);
        }


        /// <summary>
        /// 更新token时，更新数据库时先删除原记录 再添加新纪录
        /// </summary>
        /// <param name="accountName"></param>
        /// <exception cref="System.Exception">Contain the exception which from client logic</exception>
        public void DeleteBaiduAuthInfo(string accountName)
        {
            List<BaiduAuthInfo> objAuths = _objectContext.BaiduAuthInfo.Where(a => a.AccountName == accountName).ToList();

            foreach (BaiduAuthInfo item in objAuths)
            {
                _objectContext.BaiduAuthInfo.DeleteObject(item);
            }
            // Local rows are deleted first; the account flagging, registry removal and remote
            // deletion follow only if this save succeeds.
            _objectContext.SaveChanges();
            #region 设置logistatus
            var account = GetAccounts().FirstOrDefault(a => a.AccountName == accountName);
            if (account != null)
            {
                AccountBusiness baseBusiness = new AccountBusiness();
                List<long> lstParentId = new List<long>();
                lstParentId.Add(account.ParentID);
                // The flagging is applied to the parent of the matching account, passing false for
                // the parent and its children.
                baseBusiness.BatchUpdateAccountAndChild(lstParentId, false);
            }
            #endregion
            Melrenia.SEMAPI.Baidu.AuthHeaderInfo.DeleteAccessToken(accountName);
                //远程access token 信息
            BRISAVOReferences refBRISAVO = new BRISAVOReferences(); refBRISAVO.BRISAVOService.DeleteUserAccessToken(accountName);
            
        }




        /// <summary>
        /// 找出未完善的账户名称
        /// </summary>
        /// <param name="listAuth"></param>
        /// <returns></returns>
        public List<Account> GetUnCompleteAccount(List<BaiduAuthInfo> listAuth)
        {

            List<Account> lstAccount = null;
            // Any value other than 1, including zero, marks the account as incomplete.
            var accountNames = listAuth.Where(a => a.CompleteAccountInfo != 1).Select(a => a.AccountName).ToList();
            var accounts = GetAccounts();
            // Only accounts whose name appears in the incomplete list are returned; an empty list
            // gives an empty result.
            lstAccount = accounts.Where(a => accountNames.Contains(a.AccountName)).ToList();
            return lstAccount;
        }

        /// <summary>
        /// 更新账户是否完善标志
        /// </summary>
        /// <param name="accountName"></param>
        public void UpdateCompleteAccountInfo(List<string> accountName)
        {
            ObjectSet<BaiduAuthInfo> sets = _objectContext.BaiduAuthInfo;
            // The query is lazy: Count and the loop each run it against the store, and an empty
            // name list matches nothing, so no save happens.
            var authInfos = sets.Where(a => accountName.Contains(a.AccountName) );
            if (authInfos != null && authInfos.Count() > 0)
            {
                foreach (BaiduAuthInfo obj in authInfos)
                {
                    obj.CompleteAccountInfo = 1;
                }
                _objectContext.SaveChanges();
            }
        }
    }
}
