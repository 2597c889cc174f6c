/*
 * Loads the KPI types and the current user's enabled KPIs in two chained background calls. It then
 * passes the selected account, the trimmed search text and the KPI list to four imported child
 * view models, one for each KPI property ("CTR", "CPC", "AveRanking", "Score"). A full reload
 * starts from the account list finishing its load, a non-blank search, the refresh command or a
 * LoadKPIEvent. A change of account only reapplies the lists already held. The fields kPITypes and
 * kPIs are shared by these paths, and OnAccountSelectChange does nothing until both are loaded and
 * an account is selected. Navigating here with ViewAction "Show" opens the KPI dialog at once if
 * IsLoad is true, or defers it through LoadAction.
 */
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Busy;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Client.WPF.Common.UserControl;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
using Microsoft.Practices.Prism;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using Microsoft.Practices.Prism.Regions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.ServiceModel;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.AccountOptimization.Common;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels;
using KPIBases = Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.KPIBases;
using KPIWarningDataClient = Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.KPIWarningDataClient;

namespace Melrenia.BRISAVO.Client.WPF.AccountOptimization.ViewModels
{
    [Export]
    public class OptimizationPageViewModel : ViewModelBase, INavigationAware
    {
        private DelegateCommand _accountChangedCommand;

        private IRegionManager _regionManager;

        public DelegateCommand ShowKPICommand { get; private set; }

        public DelegateCommand<String> SearchKeyWordCommand { get; private set; }

        public DelegateCommand RefreshModuleCommond { get; private set; }
        
        public DelegateCommand AccountChangedCommand
        {
            get
            {
                return _accountChangedCommand;
            }

            set
            {
                _accountChangedCommand = value;
                this.RaisePropertyChanged("AccountChangedCommand");
            }
        }

        /// <summary>
        /// Created inline so the constructor can attach its completion handler and start its load.
        /// </summary>
        AccountListViewModel accountListViewModel = new AccountListViewModel();

        SearchControlVM _searchControlVM = new SearchControlVM();

        /// <summary>
        /// Stays null until the first KPI-type fetch completes; OnAccountSelectChange checks for
        /// null before using it, and the Has... getters read it directly.
        /// </summary>
        List<KPIBases> kPITypes;
        /// <summary>
        /// Holds only enabled KPIs because GetKPIsResult filters on IsEnabled; it is replaced on
        /// each fetch.
        /// </summary>
        List<KPI> kPIs;

        [ImportingConstructor]
        public OptimizationPageViewModel(IRegionManager regionManager)
        {
            _regionManager = regionManager;
            // Every LoadKPIEvent reruns the full fetch chain through Init; the bool payload is
            // ignored.
            EventAggregator.GetEvent<LoadKPIEvent>().Subscribe(LoadKPIEventHandler);

            // The static reference points at the most recently constructed instance.
            Instance = this;
            

            ShowKPIRequest = new InteractionRequest<KPIPageViewModel>();
            ShowKPICommand = new DelegateCommand(ShowKPI);

            // Null or whitespace-only text does nothing; any other text refetches both KPI lists,
            // and the text is then used as the children's keyword filter.
            SearchControlVM.SearchCommand = new DelegateCommand(() =>
            {
                if (SearchControlVM.Text != null && !string.IsNullOrWhiteSpace(SearchControlVM.Text.Trim()))
                {
                    Init();
                }
            });

            // Clearing the text first makes the children load unfiltered; this path reuses the
            // cached kPITypes and kPIs without calling the service.
            AccountChangedCommand = new DelegateCommand(() =>
             {
                 SearchControlVM.Text = "";
                 OnAccountSelectChange();
             }
                );

            // Drops the keyword filter and refetches both lists, unlike AccountChangedCommand.
            RefreshModuleCommond = new DelegateCommand(() =>
                                {
                                    SearchControlVM.Text = "";
                                    Init();
                                }
            );

            // The handler is attached before LoadData starts, so completion of the first account
            // load triggers Init.
            AccountListViewModel.OnLoadDataCompleted += getAccountDataComplete;
            AccountListViewModel.LoadData();
        }
        private InteractionRequest<KPIPageViewModel> _showKPIRequest;
        public InteractionRequest<KPIPageViewModel> ShowKPIRequest
        {
            get { return _showKPIRequest; }
            set
            {
                _showKPIRequest = value;
                this.RaisePropertyChanged("ShowKPIRequest");
            }
        }
        
        /// <summary>
        /// True when any KPI type has property "CTR", which is the type that OnAccountSelectChange
        /// sends to AveragePositionViewModel; GetKpiWarnType raises a change notification for it
        /// after each fetch.
        /// </summary>
        public bool HasAveragePositionKPI
        {
            get { if (kPITypes.Where(u => u.KPIProperty == "CTR").Count() <= 0) { return false; } return true; }
        }

        public bool HasAveragePriceTargetKPI
        {
            get { if (kPITypes.Where(u => u.KPIProperty == "CPC").Count() <= 0) { return false; } return true; }
        }

        public bool HasKeywordRankingTargetKPI
        {
            get { if (kPITypes.Where(u => u.KPIProperty == "AveRanking").Count() <= 0) { return false; } return true; }
        }

        public bool HasReturnKPI
        {
            get { if (kPITypes.Where(u => u.KPIProperty == "Score").Count() <= 0) { return false; } return true; }
        }

        private bool isLoad = false;
        /// <summary>
        /// Setting true runs the pending LoadAction once and then discards it, so a deferred "Show"
        /// fires only on the first true; setting false only stores the flag.
        /// </summary>
        public bool IsLoad
        {
            get { return isLoad; }
            set
            {
                isLoad = value;

                if (value)
                {
                    if (LoadAction != null)
                    {
                        LoadAction();
                    }
                    LoadAction = null;
                }
            }
        }

        private Action _loadAction;
        public Action LoadAction
        {
            get { return _loadAction; }
            set { _loadAction = value; }
        }

        public static OptimizationPageViewModel Instance { get; set; }

        public AccountListViewModel AccountListViewModel
        {
            get { return accountListViewModel; }
        }

        private KPIPageViewModel _kpiPageViewModel;
        [Import]
        public KPIPageViewModel KpiPageViewModel
        {
            get { return _kpiPageViewModel; }
            set { _kpiPageViewModel = value; this.RaisePropertyChanged("KpiPageViewModel"); }
        }

        public SearchControlVM SearchControlVM
        {
            get { return _searchControlVM; }
        }

        /// <summary>
        /// With no selected account nothing is fetched; otherwise the chain GetKpiWarnType, then
        /// GetKPIs, then OnAccountSelectChange starts.
        /// </summary>
        private void Init()
        {
            if (AccountListViewModel.SelectAccount != null)
            {
                GetKpiWarnType();
            }
        }
        
        private void GetKpiWarnType()
        {
            try
            {
                // The busy state is released in the callback on success or failure, or in the
                // outer catch if starting the call throws, so it is not left set.
                BusyManager.GoToBusyState("正在获取KPI预警类型...");
                Func<List<KPIBases>> funcGetKPIBases = Services.GetKPIBases;
                // Delegate BeginInvoke runs the service call on a thread-pool thread, and the
                // callback also runs there, not on the UI thread.
                funcGetKPIBases.BeginInvoke(res =>
                    {
                        try
                        {
                            kPITypes = funcGetKPIBases.EndInvoke(res);
                            // Notifies the four Has... properties so bindings reread them against
                            // the new list.
                            RaisePropertyChanged("kPITypes", "HasAveragePositionKPI", "HasAveragePriceTargetKPI", "HasKeywordRankingTargetKPI", "HasReturnKPI");
                            BusyManager.ReleaseBusyState();
                            // Runs only after a successful type fetch; on failure kPIs keeps any
                            // earlier result and the children are not refreshed.
                            GetKPIs(); //获取KPI
                        }
                        catch (FaultException<FaultMessage> fex)
                        {
                            BusyManager.ReleaseBusyState();
                            ExceptionCommon.ExceptionCatch(fex);
                        }
                        catch (Exception ex)
                        {
                            BusyManager.ReleaseBusyState();
                            ExceptionCommon.ExceptionCatch(ex);
                        }
                    }, null);
            }
            catch (Exception ex)
            {
                ExceptionCommon.ExceptionCatch(ex);
                BusyManager.ReleaseBusyState();
            }
        }

        private void GetKPIs()
        {
            BusyManager.GoToBusyState("正在获取KPI...");
            Func<Guid, List<KPI>> funcGetKPIs = GetKPIsResult;
            try
            {
                // The Guid is parsed before BeginInvoke, inside the try, so a malformed Sem_Id
                // throws here and the outer catch releases the busy state.
                funcGetKPIs.BeginInvoke(new Guid(UserInfo.Instance.Sem_Id), new AsyncCallback(res =>
                {
                    try
                    {
                        kPIs = funcGetKPIs.EndInvoke(res);
                        BusyManager.ReleaseBusyState();
                        // On success the children are refreshed from both freshly loaded lists.
                        OnAccountSelectChange();
                    }
                    catch (FaultException<FaultMessage> fex)
                    {
                        BusyManager.ReleaseBusyState();
                        ExceptionCommon.ExceptionCatch(fex);
                    }
                    catch (Exception ex)
                    {
                        BusyManager.ReleaseBusyState();
                        ExceptionCommon.ExceptionCatch(ex);
                    }
                }), null);
            }
            catch (Exception ex)
            {
                BusyManager.ReleaseBusyState();
                ExceptionCommon.ExceptionCatch(ex);
            }
        }

        /// <summary>
        /// Runs the same steps for each of the four KPI properties. It finds the matching types and
        /// asks whether an enabled KPI has the first type's KPIID. If so, the child gets
        /// RefreshLoad; if not, it gets an empty warning collection and Clear. LoadKPICountEvent is
        /// published at the end.
        /// </summary>
        private void OnAccountSelectChange()
        {
            try
            {
                // AccountChangedCommand can arrive before any fetch has finished; this guard turns
                // that call into a no-op.
                if (AccountListViewModel.SelectAccount == null || kPITypes == null || kPIs == null)
                {
                    return;
                }

                // Each child receives this page's region manager before it is loaded.
                AveragePositionViewModel._regionManager = _regionManager;
                AveragePriceTargetViewModel._regionManager = _regionManager;
                KeywordRankingTargetViewModel._regionManager = _regionManager;
                ReturnTargetViewModel._regionManager = _regionManager;
                
                var CTRs = kPITypes.Where(u => u.KPIProperty == "CTR");
                // Example: if the "CTR" type has KPIID 5 and kPIs holds an enabled KPI with KPIID
                // 5, the child loads; with no KPIID 5 in kPIs it is cleared. With two "CTR" types,
                // only the first one's ID is checked, and FirstOrDefault passes that same first
                // type.
                if (CTRs.Count() > 0 && kPIs.Where(k => k.KPIID == CTRs.First().KPIID && k.IsEnabled).FirstOrDefault() != null)
                {
                    // The keyword is set in both branches, so a cleared child still holds the
                    // current filter.
                    AveragePositionViewModel.searchKeywordName = SearchControlVM.Text.Trim();
                    AveragePositionViewModel.RefreshLoad(AccountListViewModel.SelectAccount, CTRs.FirstOrDefault(), kPIs);
                }
                else
                {
                    AveragePositionViewModel.searchKeywordName = SearchControlVM.Text.Trim();
                    // A new empty collection replaces the old warnings before Clear.
                    AveragePositionViewModel.WarnDatas = new ObservableCollection<Common.WarnDataInfo<KPIWarningDataClient>>();
                    AveragePositionViewModel.Clear();
                }

                var CPCs = kPITypes.Where(u => u.KPIProperty == "CPC");
                if (CPCs.Count() > 0 && kPIs.Where(k => k.KPIID == CPCs.First().KPIID && k.IsEnabled).FirstOrDefault() != null)
                {
                    AveragePriceTargetViewModel.searchKeywordName = SearchControlVM.Text.Trim();
                    AveragePriceTargetViewModel.RefreshLoad(AccountListViewModel.SelectAccount, CPCs.FirstOrDefault(), kPIs);
                }
                else
                {
                    AveragePriceTargetViewModel.searchKeywordName = SearchControlVM.Text.Trim();
                    AveragePriceTargetViewModel.WarnDatas = new ObservableCollection<Common.WarnDataInfo<KPIWarningDataClient>>();
                    AveragePriceTargetViewModel.Clear();
                }

                var AveRankings = kPITypes.Where(u => u.KPIProperty == "AveRanking");
                if (AveRankings.Count() > 0 && kPIs.Where(k => k.KPIID == AveRankings.First().KPIID && k.IsEnabled).FirstOrDefault() != null)
                {
                    KeywordRankingTargetViewModel.searchKeywordName = SearchControlVM.Text.Trim();
                    KeywordRankingTargetViewModel.RefreshLoad(AccountListViewModel.SelectAccount, AveRankings.FirstOrDefault(), kPIs);
                }
                else
                {
                    KeywordRankingTargetViewModel.searchKeywordName = SearchControlVM.Text.Trim();
                    KeywordRankingTargetViewModel.WarnDatas = new ObservableCollection<Common.WarnDataInfo<KPIWarningDataClient>>();
                    KeywordRankingTargetViewModel.Clear();
                }

                var Scores = kPITypes.Where(u => u.KPIProperty == "Score");
                if (Scores.Count() > 0 && kPIs.Where(k => k.KPIID == Scores.First().KPIID && k.IsEnabled).FirstOrDefault() != null)
                {
                    ReturnTargetViewModel.searchKeywordName = SearchControlVM.Text.Trim();
                    ReturnTargetViewModel.RefreshLoad(AccountListViewModel.SelectAccount, Scores.FirstOrDefault(), kPIs);
                }
                else
                {
                    ReturnTargetViewModel.searchKeywordName = SearchControlVM.Text.Trim();
                    ReturnTargetViewModel.WarnDatas = new ObservableCollection<Common.WarnDataInfo<KPIWarningDataClient>>();
                    ReturnTargetViewModel.Clear();
                }
                // Published after all four children are updated, including when some or all were
                // cleared.
                EventAggregator.GetEvent<LoadKPICountEvent>().Publish(true);
            }
            catch (FaultException<FaultMessage> fex)
            {
                ExceptionCommon.ExceptionCatch(fex);
            }
            catch (Exception ex)
            {
                ExceptionCommon.ExceptionCatch(ex);
            }
        }
        
        /// <summary>
        /// Fires when the account list finishes loading and starts the full fetch chain.
        /// </summary>
        private void getAccountDataComplete(object sender, EventArgs args)
        {
            Init();
        }

        [Import]
        public AveragePositionViewModel AveragePositionViewModel { get; set; }

        [Import]
        public AveragePriceTargetViewModel AveragePriceTargetViewModel { get; set; }
        [Import]
        public KeywordRankingTargetViewModel KeywordRankingTargetViewModel { get; set; }
        [Import]
        public ReturnTargetViewModel ReturnTargetViewModel { get; set; }
        /// <summary>
        /// Public so the event aggregator can call it; the visibility flag is not used.
        /// </summary>
        public void LoadKPIEventHandler(bool visible)
        {
            Init();
        }

        /// <summary>
        /// Runs on the worker thread started by GetKPIs; filtering here means every KPI kept in
        /// kPIs is enabled.
        /// </summary>
        private List<KPI> GetKPIsResult(Guid userid)
        {
            return Services.GetKPIsByOUID(userid).Where(k => k.IsEnabled).ToList();
        }

        private void ShowKPI()
        {
            // The imported KpiPageViewModel is passed as the interaction context, and KpiShowEvent
            // is published after the request is raised.
            ShowKPIRequest.Raise(KpiPageViewModel);
            EventAggregator.GetEvent<KpiShowEvent>().Publish(true);
        }
        
        #region INavigationAware 成员

        /// <summary>
        /// Returning true lets Prism reuse this instance for every navigation to the view.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Only the value "Show" is acted on; other values and a missing parameter skip
            // straight to the account caching below.
            if (navigationContext.Parameters["ViewAction"] != null)
            {
                switch (navigationContext.Parameters["ViewAction"])
                {
                    case "Show":
                        // Before loading completes, the dialog request is stored and runs when
                        // IsLoad is next set to true; a second deferred "Show" replaces the first.
                        if (IsLoad)
                        {
                            ShowKPICommand.Execute();
                        }
                        else
                        {
                            LoadAction = () =>
                            {
                                ShowKPICommand.Execute();
                            };
                        }
                        break;
                }
            }

            if (AccountListViewModel != null && AccountListViewModel.SelectAccount != null)
            {
                // Records the current selection in SelectAccountFromCache each time the page is
                // navigated to with an account selected.
                accountListViewModel.SelectAccountFromCache = accountListViewModel.SelectAccount;
            }
        }

        #endregion
    }
}
