using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Business;

namespace Melrenia.BRISAVO.Client.WPF.Common.Core
{
    /// <summary>
    /// The signed-in user's accounts, read once from the local database and shared by the
    /// modules. OnDataLoading is raised (on a worker thread, sender = the cache) each time a load
    /// completes.
    /// </summary>
    public class UserInfoCache
    {
        private static readonly UserInfoCache instance = new UserInfoCache();

        private readonly object sync = new object();

        private UserInfoCache()
        {
            AccountList = new List<Account>();
        }

        public static UserInfoCache Instance
        {
            get { return instance; }
        }

        public event EventHandler OnDataLoading;

        public List<Account> AccountList { get; private set; }

        public bool IsCompleteLoad { get; private set; }

        /// <summary>
        /// The accounts that local users keep: those not deleted (OperationStatus 3 and 4 mark
        /// deletion).
        /// </summary>
        public static List<Account> LoadAccounts()
        {
            // The context stays with the accounts, so their related entities load on demand.
            MelreNia_ClientEntities context = MelreNia_ClientEntities.GetEntityUseLocalDataSource();
            return context.EntityParents.OfType<Account>()
                .Where(account => account.OperationStatus != MelreniaOperationStatus.Syn && account.OperationStatus != MelreniaOperationStatus.Delete)
                .ToList();
        }

        /// <summary>
        /// Reloads the accounts in the background.
        /// </summary>
        public void RefreshCurrentAccounts()
        {
            IsCompleteLoad = false;
            ThreadPool.QueueUserWorkItem(state =>
            {
                try
                {
                    List<Account> accounts = LoadAccounts();
                    lock (sync)
                    {
                        AccountList = accounts;
                    }
                }
                catch (Exception ex)
                {
                    this.Log_Error("加载所有的账户时出错", ex);
                }
                IsCompleteLoad = true;
                EventHandler handler = OnDataLoading;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            });
        }

        /// <summary>
        /// Puts account in place of the cached account with its ParentID, or adds it.
        /// </summary>
        /// <summary>
        /// The local accounts of the clients; read from the store while the cache is not loaded.
        /// </summary>
        public List<Account> GetAccountPlansResult(List<Guid> clientIDs)
        {
            List<Account> accounts;
            lock (sync)
            {
                accounts = IsCompleteLoad ? AccountList : LoadAccounts();
            }
            return accounts.Where(a => clientIDs.Contains(a.ClientID)).ToList();
        }

        public void RefreshAccountByAccount(Account account)
        {
            if (account == null)
            {
                return;
            }
            lock (sync)
            {
                var accounts = new List<Account>(AccountList);
                int index = accounts.FindIndex(a => a.ParentID == account.ParentID);
                if (index >= 0)
                {
                    accounts[index] = account;
                }
                else
                {
                    accounts.Add(account);
                }
                AccountList = accounts;
            }
        }
    }
}
