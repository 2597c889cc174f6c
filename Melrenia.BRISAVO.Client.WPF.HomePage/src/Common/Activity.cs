/*
 * Keeps a shared instance that loads the account list when constructed, then asks the service for
 * each account's balance and lock limits once the accounts arrive. The service result replaces
 * LockPermission, which the two AccountVisibility overloads read. The same rule is applied
 * throughout: a balance of zero or less with a lock limit from 1 to 5 makes the activity visible.
 * ShowActivity raises PropertyChanged for bindings, and OnLoadPermissionCompleted tells listeners
 * that LockPermission is ready. Until that callback runs, LockPermission is empty and every
 * visibility check returns Hidden.
 */
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.Common
{
    /// <summary>
    /// 活动拥有类型
    /// </summary>
    public class Activity : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Raised on the UI thread with null EventArgs, after LockPermission has been replaced and
        /// ShowActivity checked; it is not raised when the account list is empty or the service
        /// call throws.
        /// </summary>
        public event EventHandler OnLoadPermissionCompleted;
        /// <summary>
        /// Created once in the constructor and never replaced, so handlers attached through
        /// AccountListViewModel stay on the same model.
        /// </summary>
        private AccountListViewModel accountListViewModel;
        public AccountListViewModel AccountListViewModel
        {
            get { return accountListViewModel; }
        }

        /// <summary>
        /// Built with the type's static fields, so that instance subscribes to the account model
        /// and starts LoadData; the public constructor can still create other independent
        /// instances.
        /// </summary>
        private static Activity _ins = new Activity();
        public static Activity ActivityInstance
        {
            get { return _ins; }
        }

        /// <summary>
        /// Public field with no change notification; each successful refresh replaces the whole
        /// list rather than merging into it.
        /// </summary>
        public List<LockKeywordPermission> LockPermission;

        public Activity()
        {
            accountListViewModel = new AccountListViewModel();
            // Subscribed before LoadData below, so a completion raised during that call still
            // reaches the handler.
            accountListViewModel.OnLoadDataCompleted += accountListViewModel_Refreshing;
            LockPermission = new List<LockKeywordPermission>();
            // Sets the backing field directly, so no PropertyChanged is raised while constructing.
            showActivity = Visibility.Hidden;
            accountListViewModel.LoadData();
        }

        /// <summary>
        /// Requests balance and lock limits for every account off the UI thread. The callback
        /// returns through the dispatcher, so the list swap, ShowActivity and the completion event
        /// all run on the UI thread. An empty account list sends no request; accounts without an
        /// SEAccountID are left out.
        /// </summary>
        void accountListViewModel_Refreshing(object sender, EventArgs e)
        {
            if (accountListViewModel.AccountList.Count > 0)
            {
                List<LockKeywordPermission> perms = new List<LockKeywordPermission>();
                foreach (Melrenia.BRISAVO.Client.DataModels.Account acc in accountListViewModel.AccountList.Where(a => a.SEAccountID.HasValue))
                {
                    perms.Add(new LockKeywordPermission { SEAccountID = acc.SEAccountID.Value, ClientID = acc.ClientID });
                }
                // A new service reference is created on every refresh.
                Func<List<LockKeywordPermission>, List<LockKeywordPermission>> funcGet = new BRISAVOReferences().BRISAVOService.GetUserBalanceAndMaxCount;
                // Dispatcher.Invoke keeps the thread-pool callback blocked until the UI-thread
                // lambda has finished.
                funcGet.BeginInvoke(perms, (ret) => Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    List<LockKeywordPermission> sdtLockPerms;
                    try
                    {
                        // EndInvoke rethrows any exception from the service call, which is why it
                        // sits inside the try.
                        sdtLockPerms = funcGet.EndInvoke(ret);
                    }
                    catch (Exception)
                    {
                        // On failure LockPermission, ShowActivity and listeners are left
                        // untouched, so the previous results stay in use.
                        return;
                    }
                    LockPermission = sdtLockPerms;
                    foreach (var item in sdtLockPerms)
                    {
                        // Balance 0 with MaxLockCount 3 shows the activity; MaxLockCount 0 or 6
                        // does not. Nothing here sets it back to Hidden, so once visible it stays
                        // visible across refreshes.
                        if (item.Balance <= 0 && item.MaxLockCount <= 5 && item.MaxLockCount > 0)
                        {
                            ShowActivity = Visibility.Visible;
                            break;
                        }
                    }
                    if (OnLoadPermissionCompleted != null)
                    {
                        OnLoadPermissionCompleted(this, null);
                    }
                })), null);

            }
        }

        private Visibility showActivity;
        public Visibility ShowActivity
        {
            get
            {
                return showActivity;
            }
            set
            {
                // Raises PropertyChanged on every set, even when the value is unchanged.
                showActivity = value;
                NotifyChanged("ShowActivity");
            }
        }

        /// <summary>
        /// 账户行可视状态
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        public Visibility AccountVisibility(Melrenia.BRISAVO.Client.DataModels.Account account)
        {
            // Takes the first permission whose SEAccountID matches; an account with a null
            // SEAccountID never matches and gets Hidden.
            if (account != null && this.LockPermission != null && this.LockPermission.Count > 0)
            {
                LockKeywordPermission sdtPerm = this.LockPermission.Where(o => o.SEAccountID == account.SEAccountID).FirstOrDefault();
                if (sdtPerm != null)
                {
                    if (sdtPerm.Balance <= 0 && sdtPerm.MaxLockCount <= 5 && sdtPerm.MaxLockCount > 0)
                    {
                        return Visibility.Visible;
                    }
                    else
                    {
                        return Visibility.Hidden;
                    }
                }
                else
                {
                    return Visibility.Hidden;
                }
            }
            else
            {
                return Visibility.Hidden;
            }
        }

        /// <summary>
        /// 账户行可视状态
        /// </summary>
        /// <param name="accountIds"></param>
        /// <returns></returns>
        public Visibility AccountVisibility(List<long> accountIds)
        {
            // Visible if any listed ID has a matching permission that meets the rule. For IDs [1,
            // 2], with ID 1 at balance 10 and ID 2 at balance 0 with limit 5, the result is
            // Visible.
            Visibility ret = Visibility.Hidden;
            if (accountIds != null && this.LockPermission != null && this.LockPermission.Count > 0)
            {
                // Where/ToList never returns null, so only the count check below decides anything.
                var perms = this.LockPermission.Where(o => accountIds.Contains(o.SEAccountID)).ToList();
                if (perms != null && perms.Count > 0)
                {
                    foreach (var sdtPerm in perms)
                    {
                        if (sdtPerm.Balance <= 0 && sdtPerm.MaxLockCount <= 5 && sdtPerm.MaxLockCount > 0)
                        {
                            ret = Visibility.Visible;
                            break;
                        }
                        else
                        {
                            ret = Visibility.Hidden;
                        }
                    }
                }
                else
                {
                    ret = Visibility.Hidden;
                }
            }
            else
            {
                ret = Visibility.Hidden;
            }
            return ret;
        }


        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Public so code outside the class can raise change notification for any property name.
        /// </summary>
        public void NotifyChanged(string name)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
        }
    }
}
