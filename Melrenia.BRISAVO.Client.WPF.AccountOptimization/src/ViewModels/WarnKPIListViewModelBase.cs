/*
 * Pages KPI warnings for one account. RefreshLoad stores the account, KPI base and KPI list, then
 * asks the service for the total count on a background delegate. That callback loads page 1, and
 * the page callback fetches keyword quality scores. A dispatcher call then rebuilds WarnDatas on
 * the UI thread. PageChangedCommand re-enters the same page load, and each stage shows a busy
 * message. Loads read account and kPIWarnType, so RefreshLoad has to run before any page change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.ServiceModel;
using Melrenia.BRISAVO.Client.WPF.AccountOptimization.Common;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common.DataGridPager;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using System.Collections.ObjectModel;
using Melrenia.BRISAVO.Client.WPF.Common.Busy;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using Melrenia.BRISAVO.Client.WPF.Business;
using System.Windows;
using Microsoft.Practices.Prism.Regions;
using KPIBases = Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.KPIBases;
using KPIWarningDataClient = Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.KPIWarningDataClient;
using Account = Melrenia.BRISAVO.Client.DataModels.Account;
using Keyword = Melrenia.BRISAVO.Client.DataModels.Keyword;

namespace Melrenia.BRISAVO.Client.WPF.AccountOptimization.ViewModels
{
    [Export]
    public class WarnKPIListViewModelBase : ViewModelBase, IDataPager
    {
        [Import]
        Lazy<OptimizationPanelViewModel> OptimizationPanelVM;
        public IRegionManager _regionManager { get; set; }
        private DelegateCommand<object> showDetailsMessgeCommand;
        private Account account;
        private KPIBases kPIWarnType;
        private List<KPI> kPIs;
        /// <summary>
        /// Passed unchanged as the filter to both the count call and the page call. Set it before
        /// RefreshLoad or a page change for it to apply.
        /// </summary>
        public string searchKeywordName { get; set; }
        [ImportingConstructor]
        public WarnKPIListViewModelBase() 
        {
            // Both commands exist before any row or pager binds to them. The rows share
            // showDetailsMessgeCommand, and the page size defaults to 20.
            SendOptimizationPanelViewRequest = new InteractionRequest<OptimizationPanelViewModel>();
            this.showDetailsMessgeCommand = new DelegateCommand<object>(this.showDetailsMessgeView);
            this.PageChangedCommand = new PageChangeCommand(this.getPageSizeDatas);
            this.PageSize = 20;
        }
        /// <summary>
        /// Replacing WarnDatas, rather than clearing it, raises a WarnDatas change. CurrentIndex is
        /// reset to 1 to match the page that the count callback loads next.
        /// </summary>
        public void RefreshLoad(Account account, KPIBases kPIWarnType, List<KPI> kpis)
        {
            this.account = account;
            this.kPIWarnType = kPIWarnType;
            kPIs = kpis;
            this.CurrentIndex = 1;
            this.WarnDatas = new ObservableCollection<WarnDataInfo<KPIWarningDataClient>>();
            getTotalDataCount();
        }
        private ObservableCollection<WarnDataInfo<KPIWarningDataClient>> _warnDatas;
        public ObservableCollection<WarnDataInfo<KPIWarningDataClient>> WarnDatas
        {
            get { return _warnDatas; }
            set
            {
                _warnDatas = value;
                this.RaisePropertyChanged("WarnDatas");
            }
        }
        private InteractionRequest<OptimizationPanelViewModel> _sendOptimizationPanelViewRequest;
        public InteractionRequest<OptimizationPanelViewModel> SendOptimizationPanelViewRequest
        {
            get { return _sendOptimizationPanelViewRequest; }
            set
            {
                _sendOptimizationPanelViewRequest = value;
                this.RaisePropertyChanged("SendOptimizationPanelViewRequest");
            }
        }
        /// <summary>
        /// param is the clicked row's WarnDataInfo; any other type reaches Init as null. A fresh
        /// panel view model is built per click and raised through the interaction request so the
        /// view layer can show it.
        /// </summary>
        private void showDetailsMessgeView(object param)
        {
            OptimizationPanelViewModel optimizationPanelVM = new OptimizationPanelViewModel();
            optimizationPanelVM.Init(param as WarnDataInfo<KPIWarningDataClient>);
            this.SendOptimizationPanelViewRequest.Raise(optimizationPanelVM);
        }
        /// <summary>
        /// BeginInvoke on the delegate runs the service call on a thread-pool thread, so the
        /// callback also runs off the UI thread. The outer catch only covers failures while
        /// starting the call.
        /// </summary>
        private void getTotalDataCount()
        {
            try
            {
                BusyManager.GoToBusyState("正在获取KPI总条数...");
                Func<long?, long, Guid, string, int> funcGetTotalDataCount = this.Services.GetWarnCountByKpiClient;
                funcGetTotalDataCount.BeginInvoke(this.account.SEAccountID, this.kPIWarnType.KPIID, this.UserInfo.UserID,searchKeywordName,
                (res) =>
                {
                    try
                    {
                        this.TotalDataCount = funcGetTotalDataCount.EndInvoke(res);
                        RaisePropertyChanged("TotalDataCount", "PagedCollection");
                        // Busy is released before getPageSizeDatas, which sets its own busy
                        // message. The literal 1 is boxed to match the object parameter used by
                        // the page command.
                        BusyManager.ReleaseBusyState();
                        this.getPageSizeDatas(1);
                    }
                    catch (FaultException<FaultMessage> ex)
                    {
                        BusyManager.ReleaseBusyState();
                        ExceptionCommon.ExceptionCatch(ex);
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
        /// <summary>
        /// pageindex arrives boxed and 1-based, and the service gets it zero-based, so page 3 is
        /// sent as 2. A non-int argument throws in the cast and is handled by the outer catch.
        /// </summary>
        private void getPageSizeDatas(object pageindex)
        {
            try
            {
                BusyManager.GoToBusyState("正在获取KPI预警信息...");
                Func<Guid, int, int, long, long?, string, List<KPIWarningDataClient>> func = this.Services.GetWarnDataByPageSizeClient;
                func.BeginInvoke(base.UserInfo.UserID, this.PageSize, (int)pageindex - 1, kPIWarnType.KPIID, this.account.SEAccountID, searchKeywordName,
                    (res) =>
                    {
                        try
                        {
                            List<KPIWarningDataClient> seriviceList = func.EndInvoke(res);
                            getKeyWordQuality(seriviceList);
                        }
                        catch (FaultException<FaultMessage> ex)
                        {
                            ExceptionCommon.ExceptionCatch(ex);
                        }
                        catch (Exception ex)
                        {
                            ExceptionCommon.ExceptionCatch(ex);
                        }
                        finally
                        {
                            // This runs once getKeyWordQuality has started its own asynchronous
                            // request, so that request proceeds with no busy message.
                            BusyManager.ReleaseBusyState();
                        }
                    }, null);
            }
            catch (Exception ex)
            {
                ExceptionCommon.ExceptionCatch(ex);
                BusyManager.ReleaseBusyState();
            }
        }
        /// <summary>
        /// Only the count is reset and announced; WarnDatas keeps its current rows.
        /// </summary>
        public void Clear()
        {
            this.TotalDataCount = 0;
            RaisePropertyChanged("TotalDataCount", "PagedCollection");
        }
        /// <summary>
        /// Two-step load: warnings come from the BRISAVO service, then quality scores from
        /// KeywordBusiness by SE keyword id, joined here by that id.
        /// </summary>
        private void getKeyWordQuality(List<KPIWarningDataClient> seriviceList)
        {
            KeywordBusiness keywordBU = new KeywordBusiness();
            Func<List<long?>, List<Keyword>> func = keywordBU.GetKeywordBySEKeywordID;
            try
            {
                // Ids are projected in the same order as seriviceList, widened to long? to match
                // the keyword lookup's parameter.
                func.BeginInvoke(seriviceList.Select(o => (long?)o.SEKeyWordID).ToList(), (res) =>
                {
                    try
                    {
                        List<Keyword> KeywordList = func.EndInvoke(res);
                        // Picks the KPI matching the warn type's KPIID from the list given to
                        // RefreshLoad. If none matches, the rows are cleared and none are added.
                        KPI kpi = kPIs.Where(k => k.KPIID == this.kPIWarnType.KPIID).FirstOrDefault();
                        // WarnDatas is bound to the UI, and WPF rejects collection changes from
                        // other threads, so the rebuild is queued on the dispatcher.
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            WarnDatas.Clear();
                            if (kpi != null)
                            {
                                foreach (KPIWarningDataClient warningData in seriviceList)
                                {
                                    // Each warning takes the first keyword with the same SE id,
                                    // else quality 0. With warnings for ids 7 and 9 and only
                                    // keyword 7 returned with quality 8, row 7 gets 8 and row 9
                                    // gets 0.
                                    var searchKeyword = KeywordList.Where(o => o.SEKeywordID == warningData.SEKeyWordID).FirstOrDefault();
                                    if (searchKeyword != null)
                                    {
                                        warningData.KeyWordQuality = searchKeyword.Quality;
                                    }
                                    else
                                    {
                                        warningData.KeyWordQuality = 0;
                                    }
                                    this.WarnDatas.Add(new WarnDataInfo<KPIWarningDataClient>(warningData, kPIWarnType, kpi, showDetailsMessgeCommand));
                                }
                            }
                            RaisePropertyChanged("WarnData");
                        }));
                    }
                    catch (Exception ex)
                    {
                        // Catches failures in EndInvoke or the KPI lookup. Exceptions thrown
                        // inside the queued dispatcher action are not caught here.
                        ExceptionCommon.ExceptionCatch(ex);
                        BusyManager.ReleaseBusyState();
                    }
                }, null);
            }
            catch (Exception ex)
            {
                ExceptionCommon.ExceptionCatch(ex);
                BusyManager.ReleaseBusyState();
            }
        }
        public ICommand PageChangedCommand { get; set; }
        /// <summary>
        /// A plain auto-property, so getTotalDataCount and Clear raise its change notification by
        /// hand.
        /// </summary>
        public int TotalDataCount { get; set; }
        public int PageSize { get; set; }
        /// <summary>
        /// Pages are 1-based, matching the conversion in getPageSizeDatas.
        /// </summary>
        private int _currentIndex = 1;
        public int CurrentIndex
        {
            get
            {
                return _currentIndex;
            }
            set
            {
                _currentIndex = value;
                RaisePropertyChanged("CurrentIndex");
            }
        }
    }
}
