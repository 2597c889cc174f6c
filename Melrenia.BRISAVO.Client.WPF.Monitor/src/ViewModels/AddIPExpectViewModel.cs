/*
 * Backs a child window that adds one visited IP address to an account's IP exclusion list and then
 * uploads the account. SaveIPExpectCommandHandle appends an IPExcluded entry built from MonitorIP
 * to CurrentAccount. SaveAccountServieces then runs AccountBusiness.UpdateIPExcludeOfAccount
 * through delegate BeginInvoke. Only when that result reports IfOk does UploadAccountServieces
 * run, called from the dispatcher, to call DataUploadDownloadBusiness.UploadAccount the same way.
 * Each step enters busy state before starting and releases it in its callback or catch; the window
 * closes only after an upload that returns no messages.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Microsoft.Practices.Prism.Commands;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Client.WPF.Common.Serialize;
using Melrenia.BRISAVO.Client.WPF.Common;
using Account = Melrenia.BRISAVO.Client.DataModels.Account;
using OperationResult = Melrenia.BRISAVO.Client.DataModels.OperationResult;
using IPExcluded = Melrenia.BRISAVO.Client.DataModels.IPExcluded;

namespace Melrenia.BRISAVO.Client.WPF.Monitor.ViewModels
{
    public class AddIPExpectViewModel : MonitorChildWindowViewModelBase
    {
        #region 属性
        /// <summary>
        /// One instance is created with the view model and serves every upload it starts.
        /// </summary>
        DataUploadDownloadBusiness DownUploadDownloadBusiness = new DataUploadDownloadBusiness();

        /// <summary>
        /// Each read builds a new AccountBusiness, so the save call and the RefreshStoreWins calls
        /// in the catch blocks use separate instances.
        /// </summary>
        public AccountBusiness AccountBll
        {
            get
            {
                return new AccountBusiness();
            }
        }

        private VisitIPSet monitorIP;

        public VisitIPSet MonitorIP
        {
            get { return monitorIP; }
            set { monitorIP = value; RaisePropertyChanged("MonitorIP"); }
        }

        private Account currentAccount;

        /// <summary>
        /// Must be set before the save command runs, because SaveIPExpectCommandHandle reads it
        /// without a null check.
        /// </summary>
        public Account CurrentAccount
        {
            get { return currentAccount; }
            set { currentAccount = value; }
        }

        /// <summary>
        /// Starts as null, and this class only ever sets it to true, on cancel or after a
        /// successful upload, so a bound view can react to the change notification.
        /// </summary>
        private bool? closeWindow = null;

        public bool? CloseWindow
        {
            get { return closeWindow; }
            set { closeWindow = value; RaisePropertyChanged("CloseWindow"); }
        }       

        private DelegateCommand cancleCommand;

        public DelegateCommand CancleCommand
        {
            get { return cancleCommand; }
            set { cancleCommand = value; RaisePropertyChanged("CancleCommand"); }
        }
                
        private DelegateCommand saveIPExpectCommand;

        public DelegateCommand SaveIPExpectCommand
        {
            get { return saveIPExpectCommand; }
            set { saveIPExpectCommand = value; RaisePropertyChanged("SaveIPExpectCommand"); }
        }
        #endregion

        #region 构造

        /// <summary>
        /// The constructor writes the backing fields directly, so no PropertyChanged is raised for
        /// the commands.
        /// </summary>
        public AddIPExpectViewModel()
        {
            cancleCommand = new DelegateCommand(CancleCommandHandle);            
            saveIPExpectCommand = new DelegateCommand(SaveIPExpectCommandHandle);
        }
        #endregion

        #region 私有方法

        private void UploadAccountServieces(Account account)
        {
            if (account != null)
            {
                    // Google accounts return here with a message before busy state is entered, so
                    // nothing is left to release.
                    if (account.SearchEngineID == (long)SearchEngineType.Google)
                    {
                        MessageBoxInDispatcher.Show("暂不操作Google账户！");
                        return;
                    }

                    GoToBusyState("正在更新IP排除信息...");                    
                    // Wrapping the synchronous UploadAccount in a Func lets BeginInvoke run it off
                    // the UI thread.
                    Func<Account, List<SychroResultInfo>> funcUploadAccount = DownUploadDownloadBusiness.UploadAccount;
                    try
                    {
                        funcUploadAccount.BeginInvoke(account, res =>
                        {
                            try
                            {
                                // EndInvoke runs here, so an exception from UploadAccount reaches
                                // the catch below.
                                List<SychroResultInfo> sychroResults = funcUploadAccount.EndInvoke(res);
                                // Result handling is marshalled onto the WPF dispatcher because it
                                // shows message boxes and sets CloseWindow.
                                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    // A non-empty list is treated as messages to report: results
                                    // with messages "A" and "B" show one box reading "AB", with no
                                    // separator, and the window stays open.
                                    if (sychroResults != null && sychroResults.Count > 0)
                                    {
                                        String msg = string.Empty;
                                        foreach (SychroResultInfo sychroResult in sychroResults)
                                        {
                                            msg += sychroResult.Message;
                                        }
                                        MessageBoxInDispatcher.Show(msg);
                                    }
                                    else
                                    {
                                        MessageBoxInDispatcher.Show("添加账户IP排除成功！");
                                        CloseWindow = true;
                                    }

                                }));
                                // Busy state is released as soon as the dispatcher work is queued,
                                // which can be before the message box appears.
                                ReleaseBusyState();
                            }
                            catch (Exception e)
                            {
                                ReleaseBusyState();
                                ExceptionCommon.ExceptionCatch(e);
                            }
                        }, null);
                    }
                    catch (Exception e)
                    {
                        // This catch only sees failures raised while starting BeginInvoke;
                        // failures inside the call arrive in the callback's catch.
                        ExceptionCommon.ExceptionCatch(e);
                        ReleaseBusyState();
                    }
            }
        }

        private void SaveAccountServieces(Account account)
        {
            if (account != null)
            {
                    GoToBusyState("正在添加账户IP排除...");
                    Func<Account, OperationResult> funcSaveIPExclusions = AccountBll.UpdateIPExcludeOfAccount;
                    try
                    {
                        // The service receives the result of Serializer.CloneObject on
                        // CurrentAccount, not the account parameter itself.
                        funcSaveIPExclusions.BeginInvoke(Serializer.CloneObject<Account>(this.CurrentAccount), res =>
                        {
                            try
                            {
                                // Releasing before EndInvoke means busy state ends whether or not
                                // EndInvoke throws.
                                ReleaseBusyState();
                                OperationResult result = funcSaveIPExclusions.EndInvoke(res);
                                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    // The upload step enters its own busy state with a different
                                    // message, so the two phases show separately.
                                    if (result.IfOk)
                                    {
                                        UploadAccountServieces(account);
                                    }
                                    else
                                    {
                                        MessageBoxInDispatcher.Show("添加账户IP排除失败！"+result.ErrorMessage);
                                    }
                                }));
                            }
                            catch (Exception e)
                            {
                                // On an exception the account is handed to RefreshStoreWins before
                                // the error is reported.
                                AccountBll.RefreshStoreWins(account);
                                ReleaseBusyState();
                                ExceptionCommon.ExceptionCatch(e);
                            }
                        }, null);
                    }
                    catch (Exception e)
                    {
                        AccountBll.RefreshStoreWins(account);
                        ExceptionCommon.ExceptionCatch(e);
                        ReleaseBusyState();
                    }
            }
        }
        #endregion

        #region 命令响应

        /// <summary>
        /// 取消添加
        /// </summary>
        public void CancleCommandHandle()
        {
            CloseWindow = true;
        }

        /// <summary>
        /// 保存修改的账户
        /// </summary>
        public void SaveIPExpectCommandHandle()
        {           
            // MonitorIP must be set; its IpAddress becomes the excluded IP, and the account's
            // ParentID is copied onto the new entry.
            CurrentAccount.IPExcluded.Add(new IPExcluded 
            {
                IP = this.MonitorIP.IpAddress,
                ParentID=CurrentAccount.ParentID
            });
            SaveAccountServieces(CurrentAccount);
        }
        #endregion
    }
}
