/*
 * Runs the home page's startup: it loads the locally stored account list and, depending on system
 * type, either asks the service to sync SEM data or goes on to make sure accounts exist. When no
 * local accounts are found, it fetches the user's accounts from the server, stores them locally,
 * reloads the list and goes through the same completion handler again. When accounts exist, it
 * downloads them one by one to refresh the cache and notify other views. Service calls run through
 * delegate BeginInvoke, and work that touches view state is marshalled to the UI dispatcher; the
 * shared flag _serverAccountsImported keeps the import from repeating after it has succeeded.
 */
namespace Melrenia.BRISAVO.Client.WPF.HomePage.ViewModels
{
    #region using

    using Melrenia.BRISAVO.Client.WPF.Common;
    using Melrenia.BRISAVO.Client.WPF.Common.Busy;
    using Melrenia.BRISAVO.Client.WPF.Common.Core;
    using Melrenia.BRISAVO.Client.WPF.Common.Events;
    using Melrenia.BRISAVO.Client.WPF.Common.PrismExtend;
    using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
    using Melrenia.BRISAVO.Client.WPF.SysInfo;

    using Microsoft.Practices.Prism.Interactivity.InteractionRequest;

    using System;
    using Melrenia.BRISAVO.Client.DataModels;
    using Melrenia.BRISAVO.Client.WPF.Business;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;

    using Microsoft.Practices.Prism;
    using Microsoft.Practices.Prism.Events;

    using System.Linq;
    using System.Windows;

    using System.Windows.Threading;

    using Melrenia.BRISAVO.Client.WPF.HomePage;

    #endregion

    /// <summary>
    /// HomePageViewModel
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export]
    public class HomePageViewModel : ViewModelBase, IActiveAware
    {
        #region Fields

        /// <summary>
        /// Created and loaded in the constructor; its OnLoadDataCompleted event drives every later
        /// startup step.
        /// </summary>
        AccountListViewModel accountListViewModel;
        /// <summary>
        /// Only ever set to true, inside the callback that runs after server accounts have been
        /// stored.
        /// </summary>
        bool _serverAccountsImported = false;
        bool _IsActive;

        /// <summary>
        /// IsActiveChanged
        /// </summary>
        public event EventHandler IsActiveChanged;

        #endregion

        #region Properties

        #region public

        /// <summary>
        /// Gets PrismNavigation.
        /// </summary>
        [Import]
        public PrismNavigation NavigationService;

        /// <summary>
        /// Overwritten on every read of the property below, so it holds only the last instance
        /// created.
        /// </summary>
        DataUploadDownloadBusiness _dataUploadDownloadBusiness;

        public DataUploadDownloadBusiness DataUploadDownloadBusiness
        {
            // Each get builds a new DataUploadDownloadBusiness, so each download in
            // RefreshAccountInfo uses its own instance.
            get { return _dataUploadDownloadBusiness = new DataUploadDownloadBusiness(); }
        }

        /// <summary>
        /// Raised by AddNotice with a fresh AlertActivityViewModel when the service reports a
        /// pending activity.
        /// </summary>
        private InteractionRequest<AlertActivityViewModel> alertActivityRequest;

        public InteractionRequest<AlertActivityViewModel> AlertActivityRequest
        {
            get { return alertActivityRequest; }
            set
            {
                alertActivityRequest = value;
                // Notifies bindings so a view trigger attached to this request follows a replaced
                // instance.
                RaisePropertyChanged("AlertActivityRequest");
            }
        }

        #endregion

        #region private

        #endregion

        #endregion

        #region Contruction

        /// <summary>
        /// Initializes a new instance of the HomePageViewModel class.
        /// </summary>
        [ImportingConstructor]
        public HomePageViewModel()
        {
            // With NonShared creation each importer gets its own view model, and each one starts
            // its own account load here.
            this.accountListViewModel = new AccountListViewModel();
            this.AlertActivityRequest = new InteractionRequest<AlertActivityViewModel>();
            // Subscribing before LoadData means a completion raised during that call is still
            // handled.
            this.accountListViewModel.OnLoadDataCompleted += this.loadAccountCompleted;
            this.accountListViewModel.LoadData();
        }

        private void loadAccountCompleted(object o, EventArgs e)
        {
            // Unsubscribing makes the handler run once per subscription; LoadOnLineAccount
            // subscribes again before ReLoadData after an import, giving exactly one more pass.
            this.accountListViewModel.OnLoadDataCompleted -= this.loadAccountCompleted;

            // In ESem mode the service is asked to sync first; the local account path is taken
            // only if that sync reports failure.
            if (Melrenia.BRISAVO.Client.WPF.SysInfo.SysInfo.SysType == SystypeEnum.ESem)
            {
                this.UpdateServerAccounts();
                return;
            }

            this.LoadOnLineAccount();
        }

        #endregion

        #region Methods

        private void UpdateServerAccounts()
        {
            // Wrapping the service method in a delegate lets BeginInvoke run the call on a
            // thread-pool thread without blocking the UI.
            Func<Guid, short, Services.WCF.ServiceReferences.BRISAVOService.OperationResult> fromSEMUpdateToSDT =
                base.Services.FromSEMUpdateToSDT;

            fromSEMUpdateToSDT.BeginInvoke(Melrenia.BRISAVO.Client.WPF.Common.UserInfo.Instance.UserID, (short)SystypeEnum.ESem,
                (res) =>
                {
                    try
                    {
                        var result = fromSEMUpdateToSDT.EndInvoke(res);
                        // A successful sync ends the startup flow here; only a failed result goes
                        // on to LoadOnLineAccount, which then runs on the callback's pool thread.
                        if (!result.IfOk)
                        {
                            this.LoadOnLineAccount();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }, null);
        }

        private void LoadOnLineAccount()
        {
            // An empty local list leads to a server import or the no-account prompt; a non-empty
            // one leads to a per-account refresh.
            if (this.accountListViewModel.AccountList.Count == 0)
            {
                // _serverAccountsImported is set once server accounts have been imported. If the
                // reload after that import is still empty, the page is shown instead of fetching
                // again, which stops an endless fetch and reload cycle.
                if (!this._serverAccountsImported)
                {

                    // The busy state set here is released in the add-accounts callback, in the
                    // empty-result branch and in both catch blocks.
                    Melrenia.BRISAVO.Client.WPF.Common.Busy.BusyManager.GoToBusyState(LanguageResource.MessageBoxInfo_SystemInitializingAccount);
                    Func<List<Guid>, List<Services.WCF.ServiceReferences.BRISAVOService.Account>> getServerAccounts =
                        base.Services.GetServerAccount;

                    try
                    {
                        // Server accounts are requested for the client IDs of every client in the
                        // user's client collection.
                        getServerAccounts.BeginInvoke(base.UserInfo.ClientCollection.Select(o => o.ClientID).ToList(),
                            (res) =>
                            {
                                try
                                {
                                    // EndInvoke runs inside Dispatcher.Invoke, so a service fault
                                    // is rethrown out of Invoke and caught below, which releases
                                    // the busy state.
                                    System.Windows.Application.Current.Dispatcher.Invoke(new Action(
                                        () =>
                                        {
                                            var accouts = getServerAccounts.EndInvoke(res);
                                            var list = new List<Account>();
                                            foreach (var serverAccount in accouts)
                                            {
                                                var item = this.ToClientAccount(serverAccount);
                                                list.Add(item);
                                            }

                                            // For example, if the server returns 3 accounts, they
                                            // are stored, the list reloads, and
                                            // loadAccountCompleted runs again; outside ESem mode
                                            // it then finds 3 accounts and refreshes each one.
                                            if (list.Count > 0)
                                            {
                                                Func<List<Account>, List<Account>> addAccountsFromServer =
                                                    new AccountBusiness().AddAccountsFromServer;
                                                // The storing call runs on a pool thread, and this
                                                // callback also runs off the UI thread.
                                                addAccountsFromServer.BeginInvoke(list, (o) =>
                                                {
                                                    // Set before re-subscribing and reloading, so that a
                                                    // reload that still finds no accounts leads to the
                                                    // prompt rather than another import.
                                                    _serverAccountsImported = true;
                                                    // Needed because loadAccountCompleted removed itself
                                                    // on its first run.
                                                    this.accountListViewModel.OnLoadDataCompleted +=
                                                        this.loadAccountCompleted;

                                                    this.accountListViewModel.ReLoadData();

                                                    // The published text is the same resource string
                                                    // used for the busy message.
                                                    base.EventAggregator.GetEvent<LockKeyWordAccountLoadEvent>().Publish(LanguageResource.MessageBoxInfo_SystemInitializingAccount);
                                                    Melrenia.BRISAVO.Client.WPF.Common.Busy.BusyManager.ReleaseBusyState();
                                                }, null);
                                            }
                                            else
                                            {
                                                // No server accounts: leave the busy state, show the
                                                // no-account prompt, then check for an activity
                                                // notice.
                                                Melrenia.BRISAVO.Client.WPF.Common.Busy.BusyManager.ReleaseBusyState();
                                                this.ShowMainPage();
                                                this.AddNotice();
                                            }
                                        }));
                                }
                                catch
                                {
                                    Melrenia.BRISAVO.Client.WPF.Common.Busy.BusyManager.ReleaseBusyState();
                                }
                            }, null);
                    }
                    catch
                    {
                        Melrenia.BRISAVO.Client.WPF.Common.Busy.BusyManager.ReleaseBusyState();
                    }
                }
                else
                {
                    // Reached on the pass after an import whose reload still found no accounts.
                    this.ShowMainPage();
                    return;
                }
            }
            else
            {

                // Each account's ParentID is the ID passed to the download, in list order.
                List<long> accountIDList = this.accountListViewModel.AccountList.Select(o => o.ParentID).ToList();
                this.RefreshAccountInfo(accountIDList, 0);

            }
        }

        private void AddNotice()
        {
            // Computer mode never shows the activity alert.
            if (Melrenia.BRISAVO.Client.WPF.SysInfo.SysInfo.SysType == SystypeEnum.Computer)
            {
                return;
            }

            Services.WCF.ServiceReferences.BRISAVOService.BRISAVOClient client =
                new Services.WCF.ServiceReferences.BRISAVOReferences().BRISAVOService;
            Func<string, int> addAndGetExchangeForm = client.AddAndGetExchangeFormForActivity;
            // The user ID is sent as a string; only a result of exactly 1 raises the alert, and
            // other values or any exception do nothing.
            addAndGetExchangeForm.BeginInvoke(Melrenia.BRISAVO.Client.WPF.Common.UserInfo.Instance.UserID.ToString(), (res) =>
            {
                try
                {
                    var result = addAndGetExchangeForm.EndInvoke(res);
                    if (result == 1)
                    {
                        System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            // Raised through the dispatcher because this callback runs on a pool
                            // thread and the view handles the request on the UI thread.
                            this.AlertActivityRequest.Raise(new AlertActivityViewModel());
                        }));
                    }
                }
                catch
                {
                }
            }, null);
        }

        /// <summary>
        /// Downloads accounts one at a time, starting at startIndex. The next download starts only
        /// after the previous result has been handled on the UI thread, so recursion goes through
        /// callbacks and the stack does not grow. The list must be non-empty and startIndex must be
        /// a valid index.
        /// </summary>
        private void RefreshAccountInfo(List<long> accountIDList, int startIndex)
        {
            if (accountIDList.Count > 0)
            {
                var index = startIndex;
                try
                {
                    // Reading DataUploadDownloadBusiness here creates a new business instance for
                    // each account.
                    Func<long, Account> FuncGetAccountByAccountID = DataUploadDownloadBusiness.DownLoadAccount;
                    FuncGetAccountByAccountID.BeginInvoke(accountIDList[index], (res) =>
                    {
                        try
                        {

                            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                // An exception from EndInvoke propagates out of Dispatcher.Invoke
                                // into the empty catch, which ends the chain, so later accounts in
                                // the list are not refreshed.
                                var account = FuncGetAccountByAccountID.EndInvoke(res);
                                if (account != null)
                                {
                                    // The cache is updated before the event is published, so
                                    // subscribers that read the cache see the downloaded data.
                                    UserInfoCache.Instance.RefreshAccountByAccount(account);
                                    base.EventAggregator.GetEvent<RefreshAccountEvent>().Publish(account);
                                }
                                // The index advances even when the download returned null, so that
                                // account is skipped; with 3 IDs, after index 2 is handled the
                                // index becomes 3, 3 > 3 is false, and the chain stops.
                                index++;
                                if (accountIDList.Count() > index)
                                {
                                    this.RefreshAccountInfo(accountIDList, index);
                                }
                            }));

                        }
                        catch
                        {
                        }

                    }, null);
                }
                catch
                {
                }


            }
        }


        void ShowMainPage()
        {
            // The prompt and navigation happen only when isShowNvg is false; otherwise the method
            // does nothing.
            if (Melrenia.BRISAVO.Client.WPF.Common.RedirectRes.isShowNvg==false)
            {
                var answer = MessageBoxInDispatcher.Show(LanguageResource.MessageBoxInfo_NoAccountAreFounded,
                            LanguageResource.Tip,
                            MessageBoxButton.OKCancel);

                if (answer == MessageBoxResult.OK)
                {
                    // The taskbar event is published before navigation starts.
                    this.EventAggregator.GetEvent<TaskbarNotifyIconEvent>().Publish("Change source");

                    var query = new UriQuery
                    {
                        { "text", "MainPage/MainPageView" }
                    };
                    // The target URI is the view path followed by the query string, whose text
                    // parameter repeats the same MainPage/MainPageView path.
                    NavigationService.RequestNavigate("PhysicalOperationModule", "filterRegion", "PhysicalOperationModuleNavigationKey", new Uri("MainPage/MainPageView" + query.ToString(), UriKind.Relative));
                }
                else
                {
                    // On Cancel, the message shown depends on whether the system type is Computer.
                    if (Melrenia.BRISAVO.Client.WPF.SysInfo.SysInfo.SysType == SystypeEnum.Computer)
                    {
                        MessageBoxInDispatcher.Show(LanguageResource.MessageBoxInfo_PrompotCompanyConfig,
                           LanguageResource.Tip,
                           MessageBoxButton.OK);
                    }
                    else
                    {
                        MessageBoxInDispatcher.Show(LanguageResource.MessageBoxInfo_LearningClientRegisterFailure,
                         LanguageResource.Tip,
                         MessageBoxButton.OK);
                    }
                }
            }
           
        }

        Account ToClientAccount(Services.WCF.ServiceReferences.BRISAVOService.Account item)
        {
            var account = new Account();
            // AccountName must not be null because Trim is called on it; leading and trailing
            // whitespace from the server is removed.
            account.AccountName = item.AccountName.Trim();
            account.Balance = item.Balance;
            account.ClientID = item.ClientID;
            account.Cost = item.Cost;
            account.CreatDateTime = item.CreatDateTime;
            account.DailyBudget = item.DailyBudget;
            account.IndustryID = item.IndustryID;
            account.GoolgeInvalid = item.GoolgeInvalid;
            account.OperationStatus = item.OperationStatus;
            account.Password = item.Password;
            account.SEAccountID = item.SEAccountID;
            account.SEAccountStatus = item.SEAccountStatus;
            account.SearchEngineID = item.SearchEngineID;
            account.State = item.State;
            account.TokenID = item.TokenID;
            account.UserID = item.UserID;


            // Regional and IPExcluded on the server item are enumerated directly, so both must be
            // non-null; each child is copied into a new client object and keeps its ParentID.
            foreach (var regItem in item.Regional)
            {
                var newRegional = new Regional();
                newRegional.RegionID = regItem.RegionID;
                newRegional.RegionFlag = regItem.RegionFlag;
                newRegional.ParentID = regItem.ParentID;
                account.Regional.Add(newRegional);
            }

            foreach (var ipItem in item.IPExcluded)
            {
                var newIP = new IPExcluded();
                newIP.IP = ipItem.IP;
                newIP.ParentID = ipItem.ParentID;
                newIP.IPEccludedFlag = ipItem.IPEccludedFlag;
                // Only IP, ParentID and the flag come from the server; each entry is marked
                // Original and stamped with the local current time.
                newIP.OperationStatus = (int)EnumOperationStatus.Original;
                newIP.CreatDateTime = DateTime.Now;

                account.IPExcluded.Add(newIP);
            }

            return account;

        }

        #endregion

        /// <summary>
        /// Gets Version.
        /// </summary>
        public string Version
        {
            get
            {
                return Melrenia.BRISAVO.Client.WPF.Common.VersionInfo.Version;
            }
        }

        /// <summary>
        ///  Gets / Set 最新版本号. 
        /// </summary>
        public string VersionDesc
        {
            // Recomputed on every read by putting a fixed label in front of Version.
            get { return "最新版本号:" + this.Version; }
        }

        /// <summary>
        /// Get/Set IsActive
        /// </summary>
        public bool IsActive
        {
            get { return this._IsActive; }
            set
            {
                // The value is stored before anything is published, and the catch below swallows
                // any exception from publishing.
                this._IsActive = value;
                try
                {
                    // Publishes only when the page becomes active in Computer mode; deactivation
                    // and other modes just store the value.
                    if (value && Melrenia.BRISAVO.Client.WPF.SysInfo.SysInfo.SysType == Melrenia.BRISAVO.Client.WPF.SysInfo.SystypeEnum.Computer)
                    {
                        base.EventAggregator.GetEvent<ModuleCompleteEvent>().Publish("Change source");
                    }
                }
                catch
                {
                }

            }
        }
    }
}
