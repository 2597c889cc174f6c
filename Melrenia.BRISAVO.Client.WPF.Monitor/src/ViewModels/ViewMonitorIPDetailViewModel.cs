/*
 * Shows the monitored-IP detail rows for one account, IP and date range. OnNavigatedTo stores the
 * navigation parameters and calls GetData. GetData fetches the total row count synchronously, then
 * requests one page of rows asynchronously. The completion handler replaces the bound collection
 * with the rows sorted by IPAddress and releases the busy indicator entered before the request.
 * The pager's PageChangedCommand requests further pages with the same filters, and another command
 * navigates back to MonitorView.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Net;
using System.Windows.Input;
using Melrenia.BRISAVO.Client.WPF.Common.DataGridPager;
using Melrenia.BRISAVO.Client.WPF.Common.PrismExtend;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Regions;
using System.Collections.ObjectModel;

using Melrenia.BRISAVO.Client.WPF.Business;
namespace Melrenia.BRISAVO.Client.WPF.Monitor.ViewModels
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ViewMonitorIPDetailViewModel : MonitorViewModelBase
    {
        [Import]
        public PrismNavigation NavigationService;

       
        #region
        /// <summary>
        /// Replaced as a whole, never cleared in place, so the grid is updated through
        /// PropertyChanged.
        /// </summary>
        private ObservableCollection<IPMonitorDataForKeyWord> monitorIPDetailCollection = new ObservableCollection<IPMonitorDataForKeyWord>();
        /// <summary>
        /// Null means no account; then the count is 0 and no page is requested.
        /// </summary>
        private long? seAccountId = null;
        private string currentMonitorIP = string.Empty;

        

        private DateTime? startTime = null;
        private DateTime? endTime = null;

        /// <summary>
        /// The page GetData requests first; the pager changes pages through PageChangedCommand, not
        /// through this field.
        /// </summary>
        private int  currentIndex=1;
        private int pageSize;

        private int totalDataCount;

        private ICommand pageChangedCommand;

        private ICommand goMonitorMainPageCommand;

        #endregion
        #region Constructors
        public ViewMonitorIPDetailViewModel()
        {
            pageChangedCommand = new PageChangeCommand(this.PageChangedCommandHandle);

            goMonitorMainPageCommand = new DelegateCommand(this.GoMonitorMainPageCommandHandle);
            // Each request asks for up to 2000 rows.
            this.PageSize = 2000;

                
            // Subscribed once here. GetMonitorDataByPageIndex removes and adds the handler again
            // before each call, which keeps exactly one subscription, so the handler runs once per
            // completion.
            base.Services.GetMonitorIPListDateCompleted += new EventHandler<GetMonitorIPListDateCompletedEventArgs>(Services_GetMonitorIPListDateCompleted);
        }
        #endregion
        #region 区域
        public ObservableCollection<IPMonitorDataForKeyWord> MonitorIPDetailCollection { get { return monitorIPDetailCollection; } set { monitorIPDetailCollection = value; RaisePropertyChanged("MonitorIPDetailCollection"); } }
        public long? SeAccountId { get { return seAccountId; } set { seAccountId = value; } }
        public String CurrentMonitorIP { get { return currentMonitorIP; } set { currentMonitorIP = value; } }

        public DateTime? StartTime { get { return startTime; } set { startTime = value; } }
        public DateTime? EndTime { get { return endTime; } set { endTime = value; } }

        public int PageSize { get { return pageSize; } set { pageSize = value;RaisePropertyChanged("PageSize"); } }
        public int CurrentIndex { get { return currentIndex; } set { currentIndex = value; RaisePropertyChanged("CurrentIndex"); } }
        public int TotalDataCount { get { return totalDataCount; } set { totalDataCount = value; RaisePropertyChanged("TotalDataCount"); } }

        public ICommand PageChangedCommand { get { return pageChangedCommand; } set { pageChangedCommand = value; RaisePropertyChanged("PageChangedCommand"); } }
        #endregion
        #region IPMonitorData
        public ICommand GoMonitorMainPageCommand { get { return goMonitorMainPageCommand; } set { goMonitorMainPageCommand = value; RaisePropertyChanged("GoMonitorMainPageCommand"); } }
        public void GetData() {
            this.GetMonitorDataTotalCount();
            this.GetMonitorDataByPageIndex(CurrentIndex);
        }
        /// <summary>
        /// Calls the service synchronously. The dates are always set by OnNavigatedTo before
        /// GetData runs, so .Value reads a value there.
        /// </summary>
        public void GetMonitorDataTotalCount() {
            if (this.SeAccountId != null)
            {
                this.TotalDataCount = base.Services.GetMonitorIPListDateCount(this.StartTime.Value, this.EndTime.Value, this.SeAccountId.Value, this.CurrentMonitorIP);
            }
            else {
                this.TotalDataCount = 0;
            }
        }
        public void PageChangedCommandHandle(object pageIndex) {
            // The pager passes the index boxed; unboxing throws InvalidCastException unless it is
            // an int.
            this.GetMonitorDataByPageIndex((int)(pageIndex));
        }

        /// <summary>
        /// Without an account nothing is requested, busy state is not entered, and the grid keeps
        /// its current rows.
        /// </summary>
        public void GetMonitorDataByPageIndex(int pageIndex) {
            if (this.SeAccountId != null)
            {
                // Entered here and released in the completion handler, whatever the outcome.
                GoToBusyState("正在获取受监测IP详细信息！");
                base.Services.GetMonitorIPListDateCompleted -= Services_GetMonitorIPListDateCompleted;
                base.Services.GetMonitorIPListDateCompleted += Services_GetMonitorIPListDateCompleted;
                base.Services.GetMonitorIPListDateAsync
               (
                this.StartTime.Value,
                this.EndTime.Value,
                this.SeAccountId.Value,
                this.CurrentMonitorIP,
                pageIndex,
                this.pageSize
               );
            }
        }
        private void Services_GetMonitorIPListDateCompleted(object sender, GetMonitorIPListDateCompletedEventArgs arg) {
            // A fresh empty collection is set first, so an error, a cancellation or a null result
            // leaves the grid empty.
            this.MonitorIPDetailCollection = new ObservableCollection<IPMonitorDataForKeyWord>();
            if (arg.Error == null && !arg.Cancelled && arg.Result != null) {
                arg.Result.ForEach(param => MonitorIPDetailCollection.Add(param));
                // The rows are copied into a new collection in ascending IPAddress order, and that
                // collection is assigned so bindings receive it.
                this.MonitorIPDetailCollection = new ObservableCollection<IPMonitorDataForKeyWord>(MonitorIPDetailCollection.OrderBy(k=>k.IPAddress));
            }
            // Runs for every completion, including errors, so the indicator never stays on.
            ReleaseBusyState();
        }
        #endregion
        #region 跳转到监控主界面

        public void GoMonitorMainPageCommandHandle()
        {
            NavigationService.RequestNavigate
            (
            "MonitorModule",
            "Content",
            "MonitorView",
            new Uri("MonitorView", UriKind.Relative)
            );
        }
        #endregion
        #region 
        /// <summary>
        /// Always true, so Prism reuses this instance and OnNavigatedTo reloads it with the new
        /// parameters.
        /// </summary>
        public override bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public override void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public override void OnNavigatedTo(NavigationContext navigationContext)
        {
            if (navigationContext != null)
            {
                // An empty account id, sent when no account or no SEAccountID is selected, leaves
                // SeAccountId null; missing dates convert to DateTime.MinValue.
                string id = navigationContext.Parameters["Monitor_SeAccountId"];
                SeAccountId = string.IsNullOrEmpty(id) ? (long?)null : Convert.ToInt64(id);
                // Passed to both queries unchanged; a missing parameter gives null.
                CurrentMonitorIP = navigationContext.Parameters["Monitor_IP"];
                StartTime = Convert.ToDateTime(navigationContext.Parameters["Monitor_StartDate"]);
                EndTime = Convert.ToDateTime(navigationContext.Parameters["Monitor_EndDate"]);
                // Called after all parameters are stored, because both queries read them.
                this.GetData();
            }
        }
        #endregion
    }
}
