/*
 * Periodically reconciles stored lock-keyword flags with each account's locked-keyword right,
 * using a handler meant for an hourly timer. The handler waits until the client reports it has
 * loaded. It then fetches the accounts for every loaded client and creates an
 * SEMAccountRightService for each, passing a callback. The callback reads the cached right for the
 * account's ParentID. It then flips the flag on that parent's locked keywords between 1 and 2,
 * depending on whether the right is granted.
 */
using Melrenia.BRISAVO.Client.WPF.Common.Core;
using System;
using System.Collections.Generic;
using System.Linq;

using Melrenia.BRISAVO.Client.WPF.Common.Services;
using Melrenia.BRISAVO.Client.DataModels;
using System.Collections.ObjectModel;
using Melrenia.BRISAVO.Client.WPF.Business;

using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Timers;
using System.Threading;
using Melrenia.BRISAVO.Client.CheckUpdate;

namespace Melrenia.BRISAVO.Client.WPF.Common
{
    public class CheckLockKeyword
    {

        /// <summary>
        /// 3600000 milliseconds gives a one-hour interval between checks.
        /// </summary>
        System.Timers.Timer CheckLockKeywordTimer = new System.Timers.Timer(3600000);
        public void StartLockKeywordThread()
        { 
        }

        /// <summary>
        /// Blocks its calling thread with sleeps, so it must not run on the UI thread.
        /// </summary>
        void CheckLockKeywordTimerDone(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Polls every five seconds until the client has finished loading; it never exits
                // if loading never completes.
                while (UserInfo.Instance.IsClientLoad == false)
                {
                    Thread.Sleep(5 * 1000);
                }

                if (UserInfo.Instance.IsClientLoad == true)
                {

                    // An extra five-second pause after the load flag turns true, before the
                    // account data is read.
                    Thread.Sleep(5 * 1000);

                    UserInfoCache uicache = UserInfoCache.Instance;
                    ObservableCollection<ClientEntity> clients = UserInfo.Instance.ClientCollection;
                    // One account-plan query covers all client IDs at once; an empty client
                    // collection yields no accounts and no work.
                    List<Account> accounts = uicache.GetAccountPlansResult(clients.Select(c => c.ClientID).ToList());
                    foreach (Account account in accounts)
                    {
                    // Each account gets its own callback closing over that account, so the
                    // ParentID it uses matches the service created for it.
                    EventHandler GetAccountRightServiceCompelted=new EventHandler(delegate(object o, EventArgs h)
                        {
                            try
                            {
                                // The right is read from SEMRightServiceCache rather than from the
                                // service instance; a null result skips the account entirely.
                                SEMAccountRightService accRightService = SEMRightServiceCache.GetAccountRight(account.ParentID);
                            
                                if (accRightService != null)
                                {
                                    LockKeywordBusiness lockKeywordBusiness = new LockKeywordBusiness();
                                    List<V_LockKeywordsInfo> vlist = lockKeywordBusiness.GetLockKeywordInfo(new List<long>() { account.ParentID }, "");
                                    // IDs of the keywords listed as locked under this parent, used
                                    // to restrict which LockKeyWordsInfo rows are touched.
                                    List<long> VLockWordIds = VLockWordIds = vlist.Select(v => v.SEKeywordID).ToList();
                                    // With the right, rows flagged 2 become 1; without it, rows
                                    // flagged 1 become 2. Rows with any other flag are left alone.
                                    if (accRightService.HasLockedKeywordRight)
                                    {
                                        List<LockKeyWordsInfo> lockKeywords = 
                                            lockKeywordBusiness._objectContext.LockKeyWordsInfoes.
                                            Where(l => l.LockKeywordFlag == 2 && VLockWordIds.Contains(l.KeyWrodID)).ToList();
                                        foreach (LockKeyWordsInfo lw in lockKeywords)
                                        {
                                            lw.LockKeywordFlag = 1;
                                        }
                                        lockKeywordBusiness._objectContext.SaveChanges();
                                    }
                                    else
                                    {
                                        List<LockKeyWordsInfo> lockKeywords =
                                            lockKeywordBusiness._objectContext.LockKeyWordsInfoes.
                                            Where(l => l.LockKeywordFlag == 1 && VLockWordIds.Contains(l.KeyWrodID)).ToList();
                                        foreach (LockKeyWordsInfo lw in lockKeywords)
                                        {
                                            lw.LockKeywordFlag = 2;
                                        }
                                        lockKeywordBusiness._objectContext.SaveChanges();
                                    }
                                }

                            }
                            catch (Exception)
                            {
                            }
                        
                        });
                        

                        // Constructing the service with the callback is the only step here that
                        // leads to the reconciliation code above.
                        var getacou= new SEMAccountRightService(account, GetAccountRightServiceCompelted);
                    }
                }
            }
            catch
            {
            }
        }
    }
}
