/*
 * Handles an authentication failure for an account on the UI thread by showing a notice and asking
 * the user to authorize the account again. If the authorization dialog returns OK, the service is
 * asked whether a user record exists for the account. A missing record opens a form to fill in
 * user information; an existing one gets its account details refreshed. Either way, the account
 * list is then reloaded. If the dialog is declined, the account's authorization is deleted in the
 * background and the account is removed from the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melrenia.SEMAPI.Baidu;

using System.Windows;
using MelreNia.BRISAVO.Client.Login;
using System.Windows.Forms;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Melrenia.BRISAVO.Client.WPF.Common.Core;
using Melrenia.BRISAVO.Client.WPF.Business;
using System.Runtime.CompilerServices;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Busy;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.Common
{
    public class AuthExceptionHandler
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Handler(AuthException ex)
        {
            // Dispatcher.Invoke is synchronous, so the calling thread waits while these dialogs
            // run on the UI thread.
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                // The busy state is cleared before any dialog opens.
                BusyManager.ReleaseBusyState();

                MessageBoxInDispatcher.Show(ex.SeAccountName + "异常。");

                BaiduAuth2 authDialog = new BaiduAuth2();
                authDialog.IfAdd = false;
                DialogResult result = authDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    //检查用户信息是否存在
                    BRISAVOReferences serviceProxy = new BRISAVOReferences();
                    // The record is looked up by the account ID that the dialog returns, not by
                    // the name carried in the exception.
                    Services.WCF.ServiceReferences.BRISAVOService.BaiduComeUser userInfo = serviceProxy.BRISAVOService.GetAppUserInfo(authDialog.SeAccountID);
                    if (userInfo == null)
                    {
                        new AccountUserInfo(authDialog.SeAccountID, authDialog.AccountName, true).ShowDialog();
                    }
                    else
                    {
                        BaiduAuthInfoBusiness business = new BaiduAuthInfoBusiness();
                        // Only the re-authorized account is refreshed, passed as a one-item list.
                        business.UpdateCompleteAccountInfo(new List<string>() { authDialog.AccountName });
                    }
                    AccountListViewModel.Instance.ReLoadBaiduData();
                }
                else
                {
                    //修改授权信息，说明是授权不正确。
                    {
                        BaiduAuthInfoBusiness business = new BaiduAuthInfoBusiness();
                        Action<string> action = business.DeleteBaiduAuthInfo;
                        // The busy state is set before the delete starts, and the callback
                        // releases it whether the delete succeeds or fails.
                        BusyManager.GoToBusyState("正在删除账号设定" + "...");
                        action.BeginInvoke(ex.SeAccountName, (asyncResult) =>
                        {
                            try
                            {
                                // EndInvoke rethrows any error from the delete. The catch then
                                // only clears the busy state, so the account stays in the list.
                                action.EndInvoke(asyncResult);
                                BusyManager.ReleaseBusyState();

                                // If no cached account has this name, FirstOrDefault yields null
                                // and that null is passed on.
                                AccountListViewModel.Instance.DeleteBaiduAccount(UserInfoCache.Instance.AccountList.Where((account) => account.AccountName == ex.SeAccountName).FirstOrDefault());
                            }
                            catch
                            {
                                BusyManager.ReleaseBusyState();
                            }
                        }, null);
                    }
                }
            }), null);
        }
    }
}
