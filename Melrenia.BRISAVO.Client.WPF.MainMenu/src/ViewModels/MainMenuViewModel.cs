/*
 * Backs the main menu. It exposes bindable commands and interaction requests that open dialogs,
 * web pages and child windows, and it reacts to tray-icon and popup-closed events from the event
 * aggregator. Its longest path is a manual account sync. RefreshAccountList fetches server
 * accounts off the UI thread, reloads the local list and diffs the two with AccountCompare.
 * InsertNoLockList then saves server-only accounts, JudgeLockedAccount locks local-only ones, and
 * GetServiceAccountInfo downloads each remaining account one after another. Each step starts the
 * next from its own async callback, and the busy indicator set at the start is released along that
 * chain or in its catch blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.ComponentModel.Composition;

using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Melrenia.BRISAVO.Client.WPF.Common.PrismExtend;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using Microsoft.Practices.Prism.Events;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Melrenia.BRISAVO.Client.WPF.Common.Services;
using BRISAVOService = Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
using Melrenia.BRISAVO.Client.WPF.Common;
using MelreNia.BRISAVO.Client.Login;

using System.Windows.Forms;
using Application = System.Windows.Application;

using Melrenia.BRISAVO.Client.WPF.SysInfo;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common.Busy;
using Melrenia.BRISAVO.Client.WPF.Common.Core;
using Melrenia.BRISAVO.Client.WPF.Business.EqualityComparer;
using ExceptionProcess = Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels
{
    /// <summary>
    /// Exported to MEF as NonShared, so each import gets its own instance, and each instance
    /// subscribes its own handlers to PopUpWindowClosed and the tray-icon event in its constructor.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class MainMenuViewModel : ViewModelBase
    {
        /// <summary>
        /// The command and request properties in this class share one pattern: the setter stores
        /// the value and raises PropertyChanged with the property's name, so bindings re-read it.
        /// The string must match the property name exactly, or the view keeps the old command.
        /// </summary>
        DelegateCommand synAccountCommand;
        /// <summary>
        /// 同步账户
        /// </summary>
        public DelegateCommand SynAccountCommand
        {
            get
            {
                return synAccountCommand;
            }
            set
            {
                synAccountCommand = value;
                RaisePropertyChanged("SynAccountCommand");
            }
        }
        DelegateCommand mainSiteCommand;
        /// <summary>
        /// 主页
        /// </summary>
        public DelegateCommand MainSiteCommand
        {
            get
            {
                return mainSiteCommand;
            }
            set
            {
                mainSiteCommand = value;
                RaisePropertyChanged("MainSiteCommand");
            }
        }
        DelegateCommand clientChangedCommand;
        /// <summary>
        /// 客户端切换
        /// </summary>
        public DelegateCommand ClientChangedCommand
        {
            get
            {
                return clientChangedCommand;
            }
            set
            {
                clientChangedCommand = value;
                RaisePropertyChanged("ClientChangedCommand");
            }
        }
        InteractionRequest<InviteFriendsViewModel> sendInviteFriendsViewRequest;
        public InteractionRequest<InviteFriendsViewModel> SendInviteFriendsViewRequest
        {
            get { return sendInviteFriendsViewRequest; }
            set { sendInviteFriendsViewRequest = value; RaisePropertyChanged("SendInviteFriendsViewRequest"); }
        }
        InteractionRequest<SystemSettingsViewMode> sendSystemSettingsViewRequest;
        public InteractionRequest<SystemSettingsViewMode> SendSystemSettingsViewRequest
        {
            get { return sendSystemSettingsViewRequest; }
            set { sendSystemSettingsViewRequest = value; RaisePropertyChanged("SendSystemSettingsViewRequest"); }
        }

        InteractionRequest<CancleAccountSelectVM> cancleAccountAuthRequest;
        public InteractionRequest<CancleAccountSelectVM> CancleAccountAuthRequest
        {
            get { return cancleAccountAuthRequest; }
            set { cancleAccountAuthRequest = value; RaisePropertyChanged("CancleAccountAuthRequest"); }
        }

        /// <summary>
        /// Filled by MEF only after the constructor has run, so it cannot be used inside the
        /// constructor; OnClosedChildWindow reads its RegionManager to close popups.
        /// </summary>
        [Import]
        public PrismNavigation NavigationService;

        /// <summary>
        /// 账户列表
        /// </summary>
        AccountListViewModel accountViewModel;

        /// <summary>
        /// Only written by the accountBll getter, which replaces it on every read.
        /// </summary>
        AccountBusiness accountBLL;
        /// <summary>
        /// 邀请好友命令
        /// </summary>
        public DelegateCommand InviteFriendsCommand { get; private set; }
        /// <summary>
        /// 系统设置命令
        /// </summary>
        public DelegateCommand SystemSettingsCommand { get; private set; }
        DelegateCommand accountAuthCommand;
        public DelegateCommand AccountAuthCommand
        {
            get
            {
                return accountAuthCommand;
            }
            set
            {
                accountAuthCommand = value;
                RaisePropertyChanged("AccountAuthCommand");
            }
        }
        DelegateCommand cancleAccountAuthCommand;
        public DelegateCommand CancleAccountAuthCommand
        {
            get
            {
                return cancleAccountAuthCommand;
            }
            set
            {
                cancleAccountAuthCommand = value;
                RaisePropertyChanged("CancleAccountAuthCommand");
            }
        }
        DelegateCommand accountInfoCommand;
        public DelegateCommand AccountInfoCommand
        {
            get
            {
                return accountInfoCommand;
            }
            set
            {
                accountInfoCommand = value;
                RaisePropertyChanged("AccountInfoCommand");
            }
        }
        /// <summary>
        /// 显示消息命令
        /// </summary>
        public DelegateCommand ShowMessageCommond { get; private set; }
        //反馈命令
        DelegateCommand showUserFeedbackCommand;
        public DelegateCommand ShowUserFeedbackCommand
        {
            get
            {
                return showUserFeedbackCommand;
            }
            set
            {
                showUserFeedbackCommand = value;
                RaisePropertyChanged("ShowUserFeedbackCommand");
            }
        }
        /// <summary>
        /// 显示帮助命令
        /// </summary>
        public DelegateCommand ShowHelperCommand { get; private set; }

        /// <summary>
        /// 注销命令
        /// </summary>
        DelegateCommand logOutCommand;
        public DelegateCommand LogOutCommand
        {
            get
            {
                return logOutCommand;
            }
            set
            {
                logOutCommand = value;
                RaisePropertyChanged("LogOutCommand");
            }
        }
        DelegateCommand userMsgCommand;
        public DelegateCommand UserMsgCommand
        {
            get
            {
                return userMsgCommand;
            }
            set
            {
                userMsgCommand = value;
                RaisePropertyChanged("UserMsgCommand");
            }
        }
        InteractionRequest<UserInfoViewModel> senduserInfoViewRequest;
        public InteractionRequest<UserInfoViewModel> SenduserInfoViewRequest
        {
            get { return senduserInfoViewRequest; }
            set { senduserInfoViewRequest = value; RaisePropertyChanged("SenduserInfoViewRequest"); }
        }
        DelegateCommand userInfoCommand;
        public DelegateCommand UserInfoCommand
        {
            get
            {
                return userInfoCommand;
            }
            set
            {
                userInfoCommand = value;
                RaisePropertyChanged("UserInfoCommand");
            }
        }

        DelegateCommand checkUpdateCommand;
        public DelegateCommand CheckUpdateCommand
        {
            get
            {
                return checkUpdateCommand;
            }
            set
            {
                checkUpdateCommand = value;
                RaisePropertyChanged("CheckUpdateCommand");
            }
        }
        DelegateCommand updateToSDTCommand;
        /// <summary>
        /// 升级到SDT命令
        /// </summary>
        public DelegateCommand UpdateToSDTCommand
        {
            get
            {
                return updateToSDTCommand;
            }
            set
            {
                updateToSDTCommand = value;
                RaisePropertyChanged("UpdateToSDTCommand");
            }
        }

        /// <summary>
        /// Starts as Collapsed, so the upgrade entry stays hidden until UpdateVisibility is set.
        /// </summary>
        Visibility updateVisivility = Visibility.Collapsed;
        /// <summary>
        /// 升级版可见
        /// </summary>
        public Visibility UpdateVisibility
        {
            get
            {
                return updateVisivility;
            }
            set
            {
                updateVisivility = value;
                RaisePropertyChanged("UpdateVisibility");
            }
        }
        /// <summary>
        /// 账户表通讯类
        /// </summary>
        public AccountBusiness accountBll
        {
            // Each read builds a new AccountBusiness and stores it in accountBLL, so a caller such
            // as JudgeLockedAccount gets a fresh instance rather than a shared one.
            get
            {
                accountBLL = new AccountBusiness();
                return accountBLL;
            }
        }

        /// <summary>
        /// 邀请好友请求
        /// </summary>
        public InteractionRequest<Confirmation> InviteFriendsRequest
        {
            get;
            set;
        }
        /// <summary>
        /// 用户反馈的请求
        /// </summary>
        InteractionRequest<Confirmation> sendUserFeedbackRequest;
        public InteractionRequest<Confirmation> SendUserFeedbackRequest
        {
            get { return sendUserFeedbackRequest; }
            set { sendUserFeedbackRequest = value; RaisePropertyChanged("SendUserFeedbackRequest"); }
        }
        /// <summary>
        /// 显示用户消息请求
        /// </summary>
        public InteractionRequest<Confirmation> ShowUserMessageRequest { get; private set; }
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName
        {
            get
            {
                // Read from the UserInfo singleton on every get, so the value is whatever was
                // stored there at login.
                return UserInfo.Instance.UserName;
            }
        }
        /// <summary>
        /// 看到品牌名
        /// </summary>
        public string DorraliaName
        {
            get
            {
                return UserInfo.Instance.DorraliaName;
            }
        }
        /// <summary>
        /// 版本
        /// </summary>
        public string Version
        {
            get
            {
                // Prefixes VersionInfo.Version with "V"; VersionDesc builds the manual label from
                // this result.
                return "V" + VersionInfo.Version;
            }
        }
        /// <summary>
        /// 版本描述
        /// </summary>
        public string VersionDesc
        {
            get
            {
                return "操作手册 " + Version;
            }
        }
        /// <summary>
        /// MEF calls this parameterless constructor because it is marked ImportingConstructor. It
        /// creates the private AccountListViewModel that the sync diff works on, subscribes to the
        /// popup-closed and tray-icon events, and creates the interaction requests and commands the
        /// view binds to.
        /// </summary>
        [ImportingConstructor]
        public MainMenuViewModel()
        {
            accountViewModel = new AccountListViewModel();
            // Popup windows publish their view name when they close; OnClosedChildWindow
            // deactivates that view in the popup region.
            EventAggregator.GetEvent<PopUpWindowClosed>().Subscribe(OnClosedChildWindow);
            // Picks from the tray icon menu arrive as strings, and ShowView routes them to the
            // same commands that the menu binds.
            EventAggregator.GetEvent<TaskbarNotifyIconEvent>().Subscribe(ShowView);
            SendInviteFriendsViewRequest = new InteractionRequest<InviteFriendsViewModel>();
            SendSystemSettingsViewRequest = new InteractionRequest<SystemSettingsViewMode>();
            CancleAccountAuthRequest = new InteractionRequest<CancleAccountSelectVM>();
            SendUserFeedbackRequest = new InteractionRequest<Confirmation>();
            ShowUserFeedbackCommand = new DelegateCommand(this.ShowUserFeedbackView);
            MainSiteCommand = new DelegateCommand(OpenMainSiteCommand);
            ShowHelperCommand = new DelegateCommand(this.ShowHelperView);
            ShowUserMessageRequest = new InteractionRequest<Confirmation>();
            LogOutCommand = new DelegateCommand(this.LogOut);
            InviteFriendsCommand = new DelegateCommand(this.InviteFriends);
            CheckUpdateCommand = new DelegateCommand(this.HandCheckUpdateCommand);
            SystemSettingsCommand = new DelegateCommand(this.ShowSystemSettingsView);
            ClientChangedCommand = new DelegateCommand(this.ToNotifyClientChanged);
            SynAccountCommand = new DelegateCommand(this.RefreshAccountList);
            SenduserInfoViewRequest = new InteractionRequest<UserInfoViewModel>();
            UserMsgCommand = new DelegateCommand(this.HandUserMsgCommand);
            UserInfoCommand = new DelegateCommand(this.ShowUserInfoView);
            AccountAuthCommand = new DelegateCommand(this.AccountAuthCommandAction);
            CancleAccountAuthCommand = new DelegateCommand(this.CancelAccountAuthCommandAction);
        }

        /// <summary>
        /// 进行搜索引擎授权
        /// </summary>
        private void AccountAuthCommandAction()
        {
            #region 百度
            // BaiduAuth2 is a Windows Forms dialog shown modally, so this call blocks until it
            // closes. Only DialogResult.OK reloads, and it does so through the shared
            // AccountListViewModel.Instance rather than through this class's accountViewModel
            // field.
            var baiduAu = new BaiduAuth2();
            var result = baiduAu.ShowDialog();
            if (result == DialogResult.OK)
            {
                AccountListViewModel.Instance.ReLoadBaiduData();
            }
            #endregion
        }

        #region 显示子窗口操作
        /// <summary>
        /// 打开官网
        /// </summary>
        private void OpenMainSiteCommand()
        {
            OpenUrlService.OpenUrl("http://portal.example");
        }
        /// <summary>
        /// 执行取消授权命令
        /// </summary>
        private void CancelAccountAuthCommandAction()
        {
            // The dialog gets a new CancleAccountSelectVM, and Notifycancleauth runs as the
            // callback once the dialog closes.
            CancleAccountAuthRequest.Raise(new CancleAccountSelectVM(), Notifycancleauth);
        }

        private void Notifycancleauth(CancleAccountSelectVM dialog)
        {
            // Only a confirmed dialog is checked. If the shared account list is then empty (Count
            // <= 0), the message is shown first and Application.Current.Shutdown then ends the
            // application.
            if (dialog.Confirmed)
            {
                if (AccountListViewModel.Instance.AccountList.Count <= 0)
                {
                    MessageBoxInDispatcher.Show("因您解绑了所有账户，程序将关闭");
                    Application.Current.Shutdown();
                }
            }
        }
        #region 反馈

        /// <summary>
        /// 显示用户反馈窗体
        /// </summary>
        public void ShowUserFeedbackView()
        {
            // A plain Confirmation is enough here; no callback is passed, so nothing runs when the
            // feedback window closes.
            SendUserFeedbackRequest.Raise(new Confirmation());
        }
        /// <summary>
        /// 邀请好友
        /// </summary>
        public void InviteFriends()
        {
            // Each call raises the request with a new InviteFriendsViewModel, so the dialog never
            // sees state left over from an earlier opening.
            SendInviteFriendsViewRequest.Raise(new InviteFriendsViewModel());
        }
        /// <summary>
        /// 系统设置
        /// </summary>
        private void ShowSystemSettingsView()
        {
            SendSystemSettingsViewRequest.Raise(new SystemSettingsViewMode());
        }
        #endregion

        /// <summary>
        /// 显示帮助菜单
        /// </summary>
        public void ShowHelperView()
        {
            string url = "http://portal.example/help/manual_default.html";
            // A non-empty CommonRedirectUrl.HelpUrl overrides the built-in manual address; a null
            // or empty value keeps the default.
            if (!string.IsNullOrEmpty(CommonRedirectUrl.HelpUrl))
            {
                url = CommonRedirectUrl.HelpUrl;
            }
            OpenUrlService.OpenUrl(url);
        }
        /// <summary>
        /// 关闭退出程序
        /// </summary>
        private void LogOut()
        {
            // The program is not closed here. The "LogOut" payload is published on
            // MainWindowClosed, and the subscriber that handles that event carries out the logout.
            EventAggregator.GetEvent<MainWindowClosed>().Publish("LogOut");
        }

        /// <summary>
        /// 处理检查更新命令
        /// </summary>
        private void HandCheckUpdateCommand()
        {
            VersionInfo.CheckUpdate(true);
        }

        /// <summary>
        /// 处理用户消息命令
        /// </summary>
        private void HandUserMsgCommand()
        {
        }

        #endregion

        /// <summary>
        /// 手工刷新账户列表
        /// </summary>
        private void RefreshAccountList()
        {
            // The busy state set here is released later by InsertNoLockList or JudgeLockedAccount,
            // or by one of the catch blocks below if a step throws.
            BusyManager.GoToBusyState("正在同步服务端账户数据...");
            // Wrapping the service call in a Func lets BeginInvoke run it on a thread-pool thread,
            // which keeps the UI responsive. EndInvoke in the callback returns the result or
            // rethrows the service's exception.
            Func<List<Guid>, List<BRISAVOService.Account>> funcGetServerAccounts = base.Services.GetServerAccount;
            try
            {
                // The server query covers every ClientID in UserInfo.ClientCollection; if that
                // collection is empty, an empty ID list is sent.
                funcGetServerAccounts.BeginInvoke(UserInfo.ClientCollection.Select(o => o.ClientID).ToList(), (res) =>
                {
                    try
                    {
                        List<BRISAVOService.Account> serverAccountsTemp = funcGetServerAccounts.EndInvoke(res);//获取的服务端账户
                        List<Account> publicAccounts = new List<Account>();
                        foreach (BRISAVOService.Account item in serverAccountsTemp)
                        {
                            // Each service account is converted to a local Account before the
                            // diff, because AccountCompare compares local Account objects.
                            publicAccounts.Add(LoadSDTAccountInfoFromService(item));
                        }
                        // The local list is reloaded before the diff so the comparison sees the
                        // current store; the load is asynchronous, so the diff runs once it has
                        // completed. An edit made while the server call was in flight is still
                        // counted.
                        EventHandler compare = null;
                        // compare is declared as null first so the lambda can refer to itself. It
                        // detaches on its first run, so one sync performs the diff only once even
                        // if OnLoadDataCompleted fires again.
                        compare = (sender, e) =>
                        {
                            accountViewModel.OnLoadDataCompleted -= compare;
                            try
                            {
                                List<Account> serverAccountsLocked = new List<Account>();
                                List<Account> serverAccountsNoLock = new List<Account>();
                                // Example: with local {A, B} and server {B, C}, matched by
                                // AccountCompare, local minus server puts [A] into
                                // serverAccountsLocked and server minus local puts [C] into
                                // serverAccountsNoLock. C is then saved locally and A is locked.
                                accountViewModel.AccountList.Except(publicAccounts, new AccountCompare()).ToList().ForEach(o => serverAccountsLocked.Add(o));
                                publicAccounts.Except(accountViewModel.AccountList, new AccountCompare()).ToList().ForEach(o => serverAccountsNoLock.Add(o));
                                //本地没有的关键字 需要插入
                                InsertNoLockList(serverAccountsNoLock, serverAccountsLocked);
                            }
                            catch { BusyManager.ReleaseBusyState(); }
                        };
                        // The handler is attached before LoadData is called. If LoadData raised
                        // its completion before the handler was attached, the diff would never run
                        // and the busy state would stay set.
                        accountViewModel.OnLoadDataCompleted += compare;
                        accountViewModel.LoadData();
                    }
                    catch { BusyManager.ReleaseBusyState(); }

                }, null);
            }
            catch { BusyManager.ReleaseBusyState(); }
        }

        /// <summary>
        /// 合并检查锁定关键词
        /// </summary>
        /// <param name="delAccountList"></param>
        /// <param name="addAccountList"></param>
        private void InsertNoLockList(List<Account> addAccountList, List<Account> delAccountList)
        {
            // The first argument is the list to save (server-only accounts) and the second is the
            // list to lock. With nothing to save, it goes straight to JudgeLockedAccount;
            // otherwise AddAccountsFromServer runs asynchronously and locking waits until it
            // finishes.
            try
            {
                if (addAccountList.Count > 0)
                {
                    BusyManager.GoToBusyState("正在保存账户数据...");
                    Func<List<Account>, List<Account>> actionInsert = new AccountBusiness().AddAccountsFromServer;
                    actionInsert.BeginInvoke(addAccountList, res =>
                        {
                            // Released before EndInvoke, so the saving busy state is freed even
                            // when the insert threw.
                            BusyManager.ReleaseBusyState();
                            try
                            {
                                List<Account> inserttSccussAccountList = actionInsert.EndInvoke(res);
                                // Only the accounts that AddAccountsFromServer returns as inserted
                                // are added to the in-memory list.
                                accountViewModel.AddAccountList(inserttSccussAccountList);
                                this.JudgeLockedAccount(delAccountList);
                            }
                            catch { }
                        }, null);
                }
                else
                {
                    this.JudgeLockedAccount(delAccountList);
                }

            }
            catch { BusyManager.ReleaseBusyState(); }
        }
        /// <summary>
        /// 判断锁定账户
        /// </summary>
        /// <param name="accountsToLock"></param>
        private void JudgeLockedAccount(List<Account> accountsToLock)
        {
            // An empty lock list skips the service call: the busy state is released and the
            // per-account download starts at once.
            if (accountsToLock.Count > 0)
            {
                BusyManager.GoToBusyState("正在锁定无效账户...");
                // BatchUpdateAccountAndChild receives the accounts' ParentID values together with
                // false; accountBll supplies a new AccountBusiness for this call.
                Func<List<long>, bool, OperationResult> funcBatchUpdateAccountAndChild = accountBll.BatchUpdateAccountAndChild;
                try
                {
                    funcBatchUpdateAccountAndChild.BeginInvoke(accountsToLock.Select(o => o.ParentID).ToList(), false, (res) =>
                    {
                        // The completion is moved to the UI thread with Dispatcher.BeginInvoke,
                        // because DeleteAccountList and the following download change the bound
                        // account list. EndInvoke runs there as well, so a service error lands in
                        // the catch below.
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            try
                            {
                                BusyManager.ReleaseBusyState();
                                OperationResult result = funcBatchUpdateAccountAndChild.EndInvoke(res);
                                // Locked accounts are removed from the list only when IfOk is
                                // true. In either case the remaining accounts are then downloaded,
                                // starting at index 0.
                                if (result.IfOk)
                                    accountViewModel.DeleteAccountList(accountsToLock);
                                GetServiceAccountInfo(accountViewModel.AccountList.Select(o => o.ParentID).ToList(), 0);
                            }
                            catch (Exception ex)
                            {
                                BusyManager.ReleaseBusyState();
                                ExceptionProcess.ExceptionCommon.ExceptionCatch(ex);
                            }

                        }));

                    }, null);
                }
                catch (Exception ex)
                {
                    ExceptionProcess.ExceptionCommon.ExceptionCatch(ex);
                    BusyManager.ReleaseBusyState();
                }
            }
            else
            {
                BusyManager.ReleaseBusyState();
                GetServiceAccountInfo(accountViewModel.AccountList.Select(o => o.ParentID).ToList(), 0);
            }
        }

        /// <summary>
        /// 客户端更改事件通知的方法
        /// </summary>
        void ToNotifyClientChanged()
        {
            // Asks the UserInfoCache singleton to reload its current accounts.
            UserInfoCache.Instance.RefreshCurrentAccounts();
        }
        /// <summary>
        /// 显示相应窗口
        /// </summary>
        /// <param name="parameter"></param>
        private void ShowView(string parameter)
        {
            // The cases are the tray menu labels for log out, help, invite friends, check update
            // and system settings; any other string is ignored. Each case executes the same
            // command the main menu binds, so the tray and the menu behave alike.
            switch (parameter)
            {
                case "注销":
                    LogOutCommand.Execute();
                    break;
                case "帮助":
                    ShowHelperCommand.Execute();
                    break;
                case "邀请好友":
                    InviteFriendsCommand.Execute();
                    break;
                case "检查更新":
                    CheckUpdateCommand.Execute();
                    break;
                case "系统设置":
                    SystemSettingsCommand.Execute();
                    break;
            }
        }
        /// <summary>
        /// 根据账户ID获取服务端账户数据。
        /// </summary>
        /// <param name="accountIDList">需要益处的账户列表</param>
        /// <param name="index">当前益处账户的索引得序号</param>
        void GetServiceAccountInfo(List<long> accountIDList, int index)
        {
            DataUploadDownloadBusiness dataUploadDownload;
            // Downloads accounts one at a time: each callback handles the returned account, then
            // starts the next index from the UI thread. Example with [7, 9]: index 0 fetches 7 and
            // index becomes 1; since 2 > 1, 9 is fetched; index then becomes 2 and the chain ends.
            // An empty list does nothing, and callers always start at 0.
            if (accountIDList.Count > 0)
            {
                try
                {
                    // A new DataUploadDownloadBusiness is created for each step, and
                    // DownLoadAccount runs on a pool thread through BeginInvoke.
                    dataUploadDownload = new DataUploadDownloadBusiness();
                    Func<long, Account> FuncGetAccountByAccountID = dataUploadDownload.DownLoadAccount;
                    FuncGetAccountByAccountID.BeginInvoke(accountIDList[index], res =>
                    {
                        try
                        {
                            Account resultAccount = FuncGetAccountByAccountID.EndInvoke(res);
                            // Dispatcher.Invoke blocks this pool thread until the UI work
                            // finishes. The cache update, the RefreshAccountEvent and the start of
                            // the next download therefore all happen on the UI thread before the
                            // event below is published.
                            Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                // A null result skips the cache refresh and the event but still
                                // advances to the next ID.
                                if (resultAccount != null)
                                {
                                    UserInfoCache.Instance.RefreshAccountByAccount(resultAccount);
                                    EventAggregator.GetEvent<RefreshAccountEvent>().Publish(resultAccount);
                                }
                                index++;
                                if (accountIDList.Count() > index)
                                {
                                    this.GetServiceAccountInfo(accountIDList, index);
                                }

                            }));
                            // Published once for each downloaded account after its UI work, not
                            // once for the whole list.
                            EventAggregator.GetEvent<LockKeyWordAccountLoadEvent>().Publish("AccountLoaded");

                        }
                        catch { }

                    }, null);
                }
                catch { }
            }

        }
        /// <summary>
        /// 从账户中获取账户
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        private Account LoadSDTAccountInfoFromService(BRISAVOService.Account account)
        {
            // Copies the service contract's account into a new local Account field by field. The
            // name is trimmed, so a null AccountName throws here, and the caller's catch then
            // releases the busy state.
            Account resultAccount = new Account();
            resultAccount.AccountName = account.AccountName.Trim();
            resultAccount.Balance = account.Balance;
            resultAccount.ClientID = account.ClientID;
            resultAccount.Cost = account.Cost;
            resultAccount.CreatDateTime = account.CreatDateTime;
            resultAccount.DailyBudget = account.DailyBudget;
            resultAccount.IndustryID = account.IndustryID;
            resultAccount.GoolgeInvalid = account.GoolgeInvalid;
            resultAccount.OperationStatus = account.OperationStatus;
            resultAccount.Password = account.Password;
            resultAccount.SEAccountID = account.SEAccountID;
            resultAccount.SEAccountStatus = account.SEAccountStatus;
            resultAccount.SearchEngineID = account.SearchEngineID;
            resultAccount.State = account.State;
            resultAccount.TokenID = account.TokenID;
            resultAccount.UserID = account.UserID;
            // Regions are copied with their server flag and ParentID unchanged.
            foreach (BRISAVOService.Regional regionalItem in account.Regional)
            {
                Regional regional = new Regional();
                regional.RegionID = regionalItem.RegionID;
                regional.RegionFlag = regionalItem.RegionFlag;
                regional.ParentID = regionalItem.ParentID;
                resultAccount.Regional.Add(regional);
            }
            // Excluded IPs are copied but marked Original, and each copy is stamped with the local
            // time of this sync instead of the server's creation time.
            foreach (BRISAVOService.IPExcluded IPItem in account.IPExcluded)
            {
                IPExcluded IPExcluded = new IPExcluded();
                IPExcluded.IP = IPItem.IP;
                IPExcluded.ParentID = IPItem.ParentID;
                IPExcluded.IPEccludedFlag = IPItem.IPEccludedFlag;
                IPExcluded.OperationStatus = (int)EnumOperationStatus.Original;
                IPExcluded.CreatDateTime = DateTime.Now;
                resultAccount.IPExcluded.Add(IPExcluded);
            }
            return resultAccount;
        }



        /// <summary>
        /// 子窗口关闭事件执行的方法
        /// </summary>
        /// <param name="viewName"></param>
        public void OnClosedChildWindow(string viewName)
        {
            // Region access is moved to the UI thread with Dispatcher.Invoke, whichever thread
            // published PopUpWindowClosed. GetView returns null when no view is registered under
            // viewName, and in that case the region is left untouched.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                var view = this.NavigationService.RegionManager.Regions[RegionNames.POPUP_WINDOW_REGION].GetView(viewName);
                if (view != null)
                {
                    // Deactivate only removes the view from the region's active views; the view
                    // stays registered, so a later GetView with the same name finds it again.
                    this.NavigationService.RegionManager.Regions[RegionNames.POPUP_WINDOW_REGION].Deactivate(view);
                }

            }));
        }

        void ShowUserInfoView()
        {
            // Only the MELRENIA system type redirects to a web page. All other types show the
            // local user info dialog.
            if (SysInfo.SysInfo.SysType == Melrenia.BRISAVO.Client.WPF.SysInfo.SystypeEnum.MELRENIA)
            {
                string dest = "http://portal.example/module/web";
                try//感谢信不阻塞 直接打开信息修改页面
                {
                    // RedirectToDorraLia receives the user's Sem_Id and the destination page and
                    // runs on a pool thread. A non-empty redirect_url is opened; otherwise a fixed
                    // fallback link is opened. Faults and other errors from EndInvoke go to
                    // ExceptionCatch, while an exception raised when the call is started is shown
                    // in a message box.
                    Func<BRISAVOService.DorraLiaRedirectInfo, BRISAVOService.DorraLiaRedirectInfoResponse> func = base.Services.RedirectToDorraLia;
                    func.BeginInvoke(new BRISAVOService.DorraLiaRedirectInfo() { sem_id = UserInfo.Instance.Sem_Id, dest = dest }, (res) =>
                    {
                        try
                        {
                            BRISAVOService.DorraLiaRedirectInfoResponse response = func.EndInvoke(res);
                            if (!string.IsNullOrEmpty(response.redirect_url))
                                OpenUrlService.OpenUrl(response.redirect_url);
                            else
                                OpenUrlService.OpenUrl("http://t.cn/RYkZGKY");
                        }
                        catch (System.ServiceModel.FaultException<BRISAVOService.FaultMessage> ex)
                        {
                            ExceptionProcess.ExceptionCommon.ExceptionCatch(ex);
                        }
                        catch (Exception ex)
                        {
                            ExceptionProcess.ExceptionCommon.ExceptionCatch(ex);
                        }
                    }, null);
                }
                catch (Exception ex)
                {
                    MessageBoxInDispatcher.Show("获取Token错误:" + ex.Message);
                }

            }
            else
            {
                // Every other system type opens the local user info dialog through the interaction
                // request, with a new UserInfoViewModel each time.
                SenduserInfoViewRequest.Raise(new UserInfoViewModel());
            }
        }
    }
}
