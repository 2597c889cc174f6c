/*
 * Shows one page of protected IPs for an account and lets the user delete one. OnNavigatedTo reads
 * the account id from the navigation parameters and calls GetData. GetData fetches the row count
 * synchronously and then requests the page asynchronously. The completion handler replaces the
 * bound list and clears the busy indicator. A confirmed delete runs asynchronously, and on success
 * it publishes RefreshMonitorDataEvent and calls GetData again. The service client, busy state and
 * event aggregator are inherited members shared by these paths.
 */
using System;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
using Melrenia.BRISAVO.Client.WPF.Common.Busy;
using System.Collections.ObjectModel;
using Melrenia.BRISAVO.Client.WPF.Common.Converters;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.ViewModel;
using Melrenia.BRISAVO.Client.WPF.Common.PrismExtend;
using Melrenia.BRISAVO.Client.WPF.Common.DataGridPager;
using Microsoft.Practices.Prism.Events;
using Melrenia.BRISAVO.Client.WPF.Common.Events;

namespace Melrenia.BRISAVO.Client.WPF.Monitor.ViewModels
{
    /// <summary>
    /// NonShared gives each import its own instance, so every view gets separate list, selection
    /// and paging state.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export]
    public class ViewProtectedIPViewModel : MonitorViewModelBase
    {
        /// <summary>
        /// This field is filled by MEF and used by GoMonitorMainPageCommandHandle.
        /// </summary>
        [Import]
        public PrismNavigation NavigationService;
        private ObservableCollection<RetentionIP> monitorProtectedIPList = new ObservableCollection<RetentionIP>();
        private RetentionIP currentSelectedMonitorProtectedIP;
        /// <summary>
        /// While this is null, no service call is made: the count becomes 0, no page is requested
        /// and delete does nothing.
        /// </summary>
        private long? seAccountId=null;
        private int pageSize;
        /// <summary>
        /// The first page requested is index 1, and GetData always asks for whatever page this
        /// holds.
        /// </summary>
        private int currentIndex = 1;
        private int totalDataCount;
        private DelegateCommand delProtectedIPCommand;
        private ICommand pageChangedCommand;
        private ICommand goMonitorMainPageCommand;
        public ViewProtectedIPViewModel()
        {
            this.delProtectedIPCommand = new DelegateCommand(this.DelProtectedIPCommandHandle);
            this.pageChangedCommand = new PageChangeCommand(this.PageChangedCommandHandle);
            this.goMonitorMainPageCommand = new DelegateCommand(this.GoMonitorMainPageCommandHandle);

            // These subscriptions are redone with -= then += before each call, so each completion
            // runs its handler exactly once.
            this.Services.DelRetentionIPCompleted += DelProtectedIPCompletedHandle;
            this.Services.GetRetentionIPDataCompleted += this.GetProtectedIPDataCompletedHandle;
            // Every page request sends this value, so up to 2000 rows are asked for per page.
            this.PageSize = 2000;
        }
        /// <summary>
        /// 属性：受保护的IP列表
        /// </summary>
        public ObservableCollection<RetentionIP> MonitorProtectedIPList
        {
            get { return monitorProtectedIPList; }
            set
            {
                this.monitorProtectedIPList = value;
                // Replacing the whole collection raises the change notification so bound controls
                // pick up the new instance; each completed fetch does this.
                this.RaisePropertyChanged("MonitorProtectedIPList");
            }
        }

        /// <summary>
        /// 属性：当前选择的受保护的IP
        /// </summary>
        public RetentionIP CurrentSelectedMonitorProtectedIP
        {
            get { return this.currentSelectedMonitorProtectedIP; }
            set
            {
                this.currentSelectedMonitorProtectedIP = value;
                this.RaisePropertyChanged("CurrentSelectedMonitorIP");
            }
        }
        
        /// <summary>
        /// 属性：推广账户ID
        /// </summary>
        public long? SeAccountId
        {
            get { return this.seAccountId; }
            set
            {
                this.seAccountId = value;
            }
        }
        /// <summary>
        /// 属性：每页显示的数据行数量
        /// </summary>
        public int PageSize
        {
            get { return this.pageSize; }
            set
            {
                this.pageSize = value;
                this.RaisePropertyChanged("PageSize");
            }
        }
        /// <summary>
        /// 属性：当前显示的页码
        /// </summary>
        public int CurrentIndex
        {
            get { return this.currentIndex; }
            set
            {
                this.currentIndex = value;
                this.RaisePropertyChanged("CurrentIndex");
            }
        }
        /// <summary>
        /// 属性：总的数据行
        /// </summary>
        public int TotalDataCount
        {
            get { return this.totalDataCount; }
            set
            {
                this.totalDataCount = value;
                this.RaisePropertyChanged("TotalDataCount");
            }
        }
        /// <summary>
        /// 命令：删除当前选择的受保护的IP
        /// </summary>
        public DelegateCommand DelProtectedIPCommand
        {
            get { return this.delProtectedIPCommand; }
            set
            {
                this.delProtectedIPCommand = value;
                this.RaisePropertyChanged("DelProtectedIPCommand");
            }
        }
        /// <summary>
        /// 命令：分页切换
        /// </summary>
        public ICommand PageChangedCommand
        {
            get { return this.pageChangedCommand; }
            set
            {
                this.pageChangedCommand = value;
                this.RaisePropertyChanged("PageChangedCommand");
            }
        }
        /// <summary>
        /// 命令：返回监控主页面
        /// </summary>
        public ICommand GoMonitorMainPageCommand
        {
            get { return this.goMonitorMainPageCommand; }
            set
            {
                this.goMonitorMainPageCommand = value;
                this.RaisePropertyChanged("GoMonitorMainPageCommand");
            }
        }
        /// <summary>
        /// 功能函数：获取数据
        /// </summary>
        public void GetData()
        {
            // The count returns before the page request is even sent, so TotalDataCount is current
            // before the rows arrive.
            this.GetMonitorDataTotalCount();
            this.GetMonitorDataByPageIndex(this.CurrentIndex);
        }
        /// <summary>
        /// 功能函数：获取数据总数
        /// </summary>
        public void GetMonitorDataTotalCount()
        {
            // This call blocks the calling thread until the service answers.
            if (this.SeAccountId != null)
                this.TotalDataCount = this.Services.GetRetentionIPDataCount(this.SeAccountId.Value);

            else
                this.TotalDataCount = 0;
        }
        /// <summary>
        /// 功能函数：执行删除受保护的IP命令
        /// </summary>
        public void DelProtectedIPCommandHandle()
        {
            // Both an account and a selected row are required; otherwise the command silently does
            // nothing.
            if (this.SeAccountId != null && this.CurrentSelectedMonitorProtectedIP != null)
            {
                // Only OK continues; Cancel or closing the box leaves the data untouched and never
                // enters the busy state.
                if (MessageBoxInDispatcher.Show("确定要删除数据吗？", "删除受保护的IP", 
                                                System.Windows.MessageBoxButton.OKCancel) == System.Windows.MessageBoxResult.OK)
                {
                    this.GoToBusyState("正在删除受保护的IP...");

                    this.Services.DelRetentionIPCompleted -= DelProtectedIPCompletedHandle;
                    this.Services.DelRetentionIPCompleted += DelProtectedIPCompletedHandle;
                    // The row is identified to the service by its RetentionIP1 value together with
                    // the account id.
                    this.Services.DelRetentionIPAsync(this.SeAccountId.Value, 
                                                      this.CurrentSelectedMonitorProtectedIP.RetentionIP1);
                }
            }
        }
        private void DelProtectedIPCompletedHandle(object sender, DelRetentionIPCompletedEventArgs arg)
        {
            // A service error and a Result of false are handled the same way, as a failure, with
            // no refresh.
            if (arg.Error == null && arg.Result == true)
            {
                MessageBoxInDispatcher.Show("删除受保护的IP成功！");

                // Other subscribers are told to refresh first, and then this list is refetched
                // using the stored CurrentIndex.
                this.EventAggregator.GetEvent<RefreshMonitorDataEvent>().Publish(true);

                this.GetData();
            }
            else
            {
                MessageBoxInDispatcher.Show("删除受保护的IP失败！");
            }
            // The busy state is released on both branches, so it always matches the GoToBusyState
            // in the delete handler.
            this.ReleaseBusyState();
        }

        /// <summary>
        /// 功能函数：执行分页切换命令
        /// </summary>
        /// <param name="pageIndex"></param>
        public void PageChangedCommandHandle(object pageIndex)
        {
            // The command parameter must be a boxed int, or the cast throws InvalidCastException.
            // The index is passed straight through and is not stored in CurrentIndex.
            this.GetMonitorDataByPageIndex((int)pageIndex);
        }
        /// <summary>
        /// 功能函数：获取指定页码的数据
        /// </summary>
        /// <param name="pageIndex"></param>
        public void GetMonitorDataByPageIndex(int pageIndex)
        {
            // With no account, no busy state is entered and the current list is left as it is.
            if (this.SeAccountId != null)
            {
                this.GoToBusyState("正在获取受保护IP信息！");

                this.Services.GetRetentionIPDataCompleted -= this.GetProtectedIPDataCompletedHandle;
                this.Services.GetRetentionIPDataCompleted += this.GetProtectedIPDataCompletedHandle;
                this.Services.GetRetentionIPDataAsync(this.SeAccountId.Value, pageIndex, pageSize);
            }
        }
        private void GetProtectedIPDataCompletedHandle(object sender, GetRetentionIPDataCompletedEventArgs arg)
        {
            // A new collection is built every time, so an error or a null Result leaves the grid
            // empty rather than stale.
            this.MonitorProtectedIPList = new ObservableCollection<RetentionIP>();
            if (arg.Error == null && arg.Result != null)
            {
                // Rows are added to the collection that is already bound, so each Add raises its
                // own CollectionChanged notification.
                arg.Result.ForEach((param) => {
                    this.MonitorProtectedIPList.Add(param);
                });
            }
            this.ReleaseBusyState();
        }
        /// <summary>
        /// 功能函数：执行返回监控主页面命令
        /// </summary>
        public void GoMonitorMainPageCommandHandle()
        {
            NavigationService.RequestNavigate("MonitorModule", "Content", "MonitorView", new Uri("MonitorView", UriKind.Relative));
        }

        /// <summary>
        /// 重载函数：IConfirmNavigationRequest.IsNavigationTarget
        /// </summary>
        /// <param name="navigationContext"></param>
        /// <returns></returns>
        public override bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true lets Prism reuse this existing instance for every navigation to the
            // view, which is why OnNavigatedTo re-reads the account on each visit.
            return true;
        }
        /// <summary>
        /// 重载函数：NavigationViewModelBase.OnNavigatedFrom(NavigationContext navigationContext)
        /// </summary>
        /// <param name="navigationContext"></param>
        public override void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
        /// <summary>
        /// 重载函数：NavigationViewModelBase.OnNavigatedTo(NavigationContext navigationContext)
        /// </summary>
        /// <param name="navigationContext"></param>
        public override void OnNavigatedTo(NavigationContext navigationContext)
        {
            if (navigationContext != null)
            {
                // An empty parameter, sent when no account or no SEAccountID is selected, leaves
                // seAccountId null, and no data is fetched.
                string id = navigationContext.Parameters["Monitor_SeAccountId"];
                // For example, "12345" becomes 12345. Text that is not numeric makes
                // Convert.ToInt64 throw a FormatException here.
                this.seAccountId = string.IsNullOrEmpty(id) ? (long?)null : Convert.ToInt64(id);
                
                // This refetches using the current CurrentIndex, not page 1.
                this.GetData();
            }
        }
    }
}
