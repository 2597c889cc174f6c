/*
 * Drives the monitored-IP screen. It loads the account list. Once an account is selected, it asks
 * the WCF client for a total count and then one page of visited IPs for the chosen date range, and
 * fills MonitorIPList when the asynchronous reply comes back. The StartDate setter keeps the
 * end-date picker range, and EndDate, within one month of the start and no later than yesterday.
 * Commands either navigate the Content region to related views, passing the account id in the
 * query string, or open child windows through interaction requests to add a protected or excluded
 * IP. Busy state is entered before each page request and released in its completion handler, and
 * event-aggregator events trigger refreshes and broadcast account changes.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism;
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Practices.Prism.Commands;
using System.Windows;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Monitor.Views;
using Melrenia.BRISAVO.Client.WPF.Common.PrismExtend;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
using Melrenia.BRISAVO.Client.WPF.Common.DataGridPager;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
using System.Windows.Input;
using Melrenia.BRISAVO.Client.WPF.Common;
using Microsoft.Practices.Prism.Events;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using System.ServiceModel;
using Account = Melrenia.BRISAVO.Client.DataModels.Account;
using IPExcluded = Melrenia.BRISAVO.Client.DataModels.IPExcluded;

namespace Melrenia.BRISAVO.Client.WPF.Monitor.ViewModels
{
    /// <summary>
    /// NonShared gives each MEF import its own instance, with its own account list, business object
    /// and the subscriptions made in the constructor.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export]
    public class MonitorViewModel:MonitorViewModelBase
    {
        /// <summary>
        /// Used only by RefreshAccountDataFromBaiduAPI, which downloads the account's IP exclusion
        /// list synchronously through it.
        /// </summary>
        private DataUploadDownloadBusiness DownUploadDownloadBusiness = new DataUploadDownloadBusiness();
        /// <summary>
        /// Owned by this view model. Its selection is CurrentAccount, and its OnLoadDataCompleted
        /// event, hooked in the constructor, starts the first data refresh.
        /// </summary>
        private AccountListViewModel accountListViewModel = new AccountListViewModel();

        public AccountListViewModel AccountListViewModel
        {
            get { return accountListViewModel; }
        }

        /// <summary>
        /// Reads the selection straight from the account list on every get and raises no change
        /// notification of its own. It is null before accounts load or when none is selected.
        /// </summary>
        public Account CurrentAccount
        {
            get { return accountListViewModel.SelectAccount; }
        }

        /// <summary>
        /// Set only after an exclusion list download succeeds, so it reflects the last download
        /// rather than a live count. AddIPExpectCommandHandle compares it against the limit of 30.
        /// </summary>
        private int _ipExcludeCount;
        public int IpExcludeCount
        {
            get
            {
                return _ipExcludeCount;
            }
            set
            {
                _ipExcludeCount = value;
                RaisePropertyChanged("IpExcludeCount");
            }
        }

        /// <summary>
        /// This flag and the next three are always set together by ControlPageControlsState, so the
        /// menu items bound to them are enabled only while an account is selected.
        /// </summary>
        private bool viewMonitorIPEnable;
        public bool ViewMonitorIPEnable
        {
            get
            {
                return viewMonitorIPEnable;
            }
            set
            {
                viewMonitorIPEnable = value;
                RaisePropertyChanged("ViewMonitorIPEnable");
            }
        }

        private bool viewProtectedIPEnable;
        public bool ViewProtectedIPEnable
        {
            get
            {
                return viewProtectedIPEnable;
            }
            set
            {
                viewProtectedIPEnable = value;
                RaisePropertyChanged("ViewProtectedIPEnable");
            }
        }

        private bool viewExceptedEnable;
        public bool ViewExceptedEnable
        {
            get
            {
                return viewExceptedEnable;
            }
            set
            {
                viewExceptedEnable = value;
                RaisePropertyChanged("ViewExceptedEnable");
            }
        }

        private bool monitorManagerEnable;
        public bool MonitorManagerEnable
        {
            get
            {
                return monitorManagerEnable;
            }
            set
            {
                monitorManagerEnable = value;
                RaisePropertyChanged("MonitorManagerEnable");
            }
        }

        /// <summary>
        /// 对初始日期限制，初始不能超过昨天
        /// </summary>

        public DateTime StartDisplayDateEnd
        {
            // Recomputed on every read as now minus one day, time of day included. No
            // PropertyChanged is raised for it, so a binding keeps the value it first read.
            get
            {
                return DateTime.Now.AddDays(-1);
            }
        }

        /// <summary>
        /// The initializer keeps the time of day, but the constructor's StartDate assignment
        /// replaces it with a date-only value.
        /// </summary>
        private DateTime endDisplayDateEnd = DateTime.Now.AddDays(-1);
        public DateTime EndDisplayDateEnd
        {
            get
            {
                return endDisplayDateEnd;
            }
            set
            {
                endDisplayDateEnd = value;
                RaisePropertyChanged("EndDisplayDateEnd");
            }
        }

        /// <summary>
        /// Lower bound for the end-date picker. The StartDate setter keeps it equal to the start
        /// date, so an end before the start cannot be picked.
        /// </summary>
        private DateTime endDisplayDateStart;
        public DateTime EndDisplayDateStart
        {
            get
            {
                return endDisplayDateStart;
            }
            set
            {
                endDisplayDateStart = value;
                RaisePropertyChanged("EndDisplayDateStart");
            }
        }
        /// <summary>
        /// 两个日期不能相差超过31天
        /// </summary>
        /// 
        private DateTime _startDate = DateTime.Now;
        public DateTime StartDate
        {
            get { return _startDate; }
            set
            {
                _startDate = value;
                EndDisplayDateStart = value;
                // The end bound is one calendar month after the start, capped at yesterday. With a
                // start 40 days ago, start plus one month falls about ten days ago, which is
                // before today, so that date becomes the bound. With a start 10 days ago, start
                // plus one month lies in the future, so yesterday is the bound.
                if (_startDate.AddMonths(1).Date >= DateTime.Now.Date)
                {
                    EndDisplayDateEnd = DateTime.Now.AddDays(-1).Date;
                }
                else
                {
                    EndDisplayDateEnd = _startDate.AddMonths(1).Date;
                }
                //如果已经选择的EndDate大于EndDisplayDate(StartDate+1Month)，则EndDate＝EndDisplayDate。
                if (EndDate > EndDisplayDateEnd)
                {
                    EndDate = EndDisplayDateEnd;
                }
                else if (EndDate < value)
                {
                    // An end earlier than the new start is raised to the start. In the constructor
                    // EndDate is still DateTime.MinValue, so it takes this branch, and both dates
                    // become yesterday.
                    EndDate = value;
                }
                RaisePropertyChanged("StartDate");
            }
        }

        /// <summary>
        /// Its setter does no clamping; only the StartDate setter pulls EndDate back inside the
        /// start-to-bound range.
        /// </summary>
        private DateTime _endDate;
        public DateTime EndDate
        {
            get
            {
                return _endDate;
            }
            set
            {
                _endDate = value;
                RaisePropertyChanged("EndDate");
            }
        }

        /// <summary>
        /// Replaced with a new collection by each completed page request and by OnNavigatedTo. Rows
        /// are appended to the new collection after it has been assigned.
        /// </summary>
        private ObservableCollection<VisitIPSet> monitorIPList = new ObservableCollection<VisitIPSet>();
        public ObservableCollection<VisitIPSet> MonitorIPList
        {
            get
            {
                return monitorIPList;
            }
            set
            {
                monitorIPList = value;
                RaisePropertyChanged("MonitorIPList");
            }
        }

        /// <summary>
        /// Selected row. The add and detail commands do nothing while it is null, and OnNavigatedTo
        /// clears it.
        /// </summary>
        private VisitIPSet currentSelectedMonitorIP;
        public VisitIPSet CurrentSelectedMonitorIP
        {
            get
            {
                return currentSelectedMonitorIP;
            }
            set
            {
                currentSelectedMonitorIP = value;
                RaisePropertyChanged("CurrentSelectedMonitorIP");
            }
        }
        /// <summary>
        /// MEF fills this field only after the constructor has run, so the command handlers can use
        /// it but construction code cannot.
        /// </summary>
        [Import]
        public PrismNavigation NavigationService;

        /// <summary>
        /// Raised with the single AddIPExpectViewModel instance as context. Because the same
        /// instance is shown every time, the handler resets its fields before each raise.
        /// </summary>
        private InteractionRequest<AddIPExpectViewModel> sendAddIPExpectRequest;
        public InteractionRequest<AddIPExpectViewModel> SendAddIPExpectRequest
        {
            get
            {
                return sendAddIPExpectRequest;
            }
            set
            {
                sendAddIPExpectRequest = value;
                RaisePropertyChanged("SendAddIPExpectRequest");
            }
        }
        /// <summary>
        /// Same pattern for the protected-IP window, raised by AddProtectedIPCommandHandle with the
        /// reused AddProtectedIPViewModel.
        /// </summary>
        private InteractionRequest<AddProtectedIPViewModel> sendAddProtectedIPRequest;
        public InteractionRequest<AddProtectedIPViewModel> SendAddProtectedIPRequest
        {
            get
            {
                return sendAddProtectedIPRequest;
            }
            set
            {
                sendAddProtectedIPRequest = value;
                RaisePropertyChanged("SendAddProtectedIPRequest");
            }
        }
        //  发送信息向导
        private AddProtectedIPViewModel addProtectedIPViewModel = new AddProtectedIPViewModel();
        public AddProtectedIPViewModel AddProtectedIPViewModel
        {
            get { return addProtectedIPViewModel; }
            set { addProtectedIPViewModel = value; }
        }

        // 发送信息向导
        private AddIPExpectViewModel addIPExpectViewModel = new AddIPExpectViewModel();
        public AddIPExpectViewModel AddIPExpectViewModel
        {
            get { return addIPExpectViewModel; }
            set { addIPExpectViewModel = value; }
        }
        /// <summary>
        /// True exactly when the last completed page request left MonitorIPList empty, which
        /// includes failed, cancelled or null replies.
        /// </summary>
        private bool isVisible;
        public bool IsVisible
        {
            get
            {
                return isVisible;
            }
            set
            {
                isVisible = value;
                RaisePropertyChanged("IsVisible");
            }
        }
        /// <summary>
        /// Rows requested per page. The constructor sets it before InitData, so any refresh started
        /// by the account load sends this size rather than 0.
        /// </summary>
        private int pageSize;
        public int PageSize
        {
            get
            { return pageSize; }
            set
            {
                pageSize = value;
                RaisePropertyChanged("PageSize");
            }
        }
        /// <summary>
        /// Page requested by RefreshData; it starts at 1 and OnNavigatedTo resets it to 1.
        /// </summary>
        private int currentIndex = 1;
        public int CurrentIndex
        {
            get
            {
                return currentIndex;
            }
            set
            {
                currentIndex = value;
                RaisePropertyChanged("CurrentIndex");
            }
        }
        /// <summary>
        /// Taken from the synchronous count call in GetMonitorDataTotalCount, or 0 when there is no
        /// account id.
        /// </summary>
        private int totalDataCount;
        public int TotalDataCount
        {
            get
            {
                return totalDataCount;
            }
            set
            {
                totalDataCount = value;
                RaisePropertyChanged("TotalDataCount");
            }
        }

        /// <summary>
        /// Every command property is assigned once in the constructor; nothing in this class calls
        /// the setters afterwards.
        /// </summary>
        private DelegateCommand viewMonitorIPCommand;
        public DelegateCommand ViewMonitorIPCommand
        {
            get
            {
                return viewMonitorIPCommand;
            }
            set
            {
                viewMonitorIPCommand = value;
                RaisePropertyChanged("ViewMonitorIPCommand");
            }
        }

        private DelegateCommand viewExceptedIPCommand;
        public DelegateCommand ViewExceptedIPCommand
        {
            get { return viewExceptedIPCommand; }
            set
            {
                viewExceptedIPCommand = value;
                RaisePropertyChanged("ViewExceptedIPCommand");
            }
        }

        private DelegateCommand viewProtectedIPCommand;
        public DelegateCommand ViewProtectedIPCommand
        {
            get
            {
                return viewProtectedIPCommand;
            }
            set
            {
                viewProtectedIPCommand = value;
                RaisePropertyChanged("ViewProtectedIPCommand");
            }
        }

        private DelegateCommand monitorManagerCommand;
        public DelegateCommand MonitorManagerCommand
        {
            get
            {
                return monitorManagerCommand;
            }
            set
            {
                monitorManagerCommand = value;
                RaisePropertyChanged("MonitorManagerCommand");
            }
        }

        private DelegateCommand addProtectedIPCommand;
        public DelegateCommand AddProtectedIPCommand
        {
            get
            {
                return addProtectedIPCommand;
            }
            set
            {
                addProtectedIPCommand = value;
                RaisePropertyChanged("AddProtectedIPCommand");
            }
        }

        private DelegateCommand addIPExpectCommand;
        public DelegateCommand AddIPExpectCommand
        {
            get
            {
                return addIPExpectCommand;
            }
            set
            {
                addIPExpectCommand = value;
                RaisePropertyChanged("AddIPExpectCommand");
            }
        }

        private DelegateCommand viewProtectedIPDetailCommand;
        public DelegateCommand ViewProtectedIPDetailCommand
        {
            get
            {
                return viewProtectedIPDetailCommand;
            }
            set
            {
                viewProtectedIPDetailCommand = value;
                RaisePropertyChanged("ViewProtectedIPDetailCommand");
            }
        }

        private DelegateCommand accountChangedCommand;
        public DelegateCommand AccountChangedCommand
        {
            get { return accountChangedCommand; }
            set
            {
                accountChangedCommand = value;
                RaisePropertyChanged("AccountChangedCommand");
            }
        }

        /// <summary>
        /// Typed as ICommand because it holds a PageChangeCommand, whose handler receives the page
        /// index as an object.
        /// </summary>
        private ICommand pageChangedCommand;
        public ICommand PageChangedCommand
        {
            get { return pageChangedCommand; }
            set
            {
                pageChangedCommand = value;
                RaisePropertyChanged("PageChangedCommand");
            }
        }

        private DelegateCommand interceptionsetCommand;
        public DelegateCommand InterceptionsetCommand
        {
            get
            {
                return interceptionsetCommand;
            }
            set
            {
                interceptionsetCommand = value;
                RaisePropertyChanged("InterceptionsetCommand");
            }
        }

        public MonitorViewModel()
        {
            //默认开始时间为前一天
            StartDate = DateTime.Now.AddDays(-1).Date;

            viewExceptedIPCommand = new DelegateCommand(ViewExceptedIPCommandHandle);
            viewProtectedIPCommand = new DelegateCommand(ViewProtectedIPCommandHandle);
            monitorManagerCommand = new DelegateCommand(MonitorManagerCommandHandle);
            addProtectedIPCommand = new DelegateCommand(AddProtectedIPCommandHandle);
            addIPExpectCommand = new DelegateCommand(AddIPExpectCommandHandle);
            viewProtectedIPDetailCommand = new DelegateCommand(ViewProtectedIPDetailCommandHandle);
            viewMonitorIPCommand = new DelegateCommand(ViewMonitorIPCommandHandle);
            accountChangedCommand = new DelegateCommand(AccountChangedCommandHandle);
            sendAddIPExpectRequest = new InteractionRequest<AddIPExpectViewModel>();
            sendAddProtectedIPRequest = new InteractionRequest<AddProtectedIPViewModel>();
            pageChangedCommand = new PageChangeCommand(PageChangedCommandHandle);
            interceptionsetCommand = new DelegateCommand(InterceptionsetHandle);

            // Hooked before InitData starts the account load, so the completion that triggers the
            // first refresh cannot be missed.
            accountListViewModel.OnLoadDataCompleted += new EventHandler(AccountListViewModelLoadDataCompleted);

            // RefreshMonitorDataEvent carries a bool that goes straight to RefreshData as isFresh;
            // a false payload makes the refresh a no-op.
            EventAggregator.GetEvent<IPExcludeLoadCompleteEvent>().Subscribe(IPExcludeLoadCompleteEventHandle);
            EventAggregator.GetEvent<RefreshMonitorDataEvent>().Subscribe(RefreshData);
            // Subscribed once here. GetMonitorDataByPageIndex removes and re-adds the same handler
            // before each request, which leaves a single subscription on the client.
            Services.GetMonitorIPDataCompleted += new EventHandler<GetMonitorIPDataCompletedEventArgs>(GetMonitorDataCompletedHandle);
            //每次加载的数据量
            this.PageSize = 2000;

            InitData();

        }

        /// <summary>
        /// Reloads the count and the CurrentIndex page for the current StartDate and EndDate.
        /// </summary>
        public void ViewMonitorIPCommandHandle()
        {
            //重新加载数据
            RefreshData(true);
        }



        public void ViewExceptedIPCommandHandle()
        {
            //价格第一个参数
            UriQuery query = new UriQuery();
            // The account id is the only query parameter; an empty string is sent when no account
            // is selected or the selected account has no SEAccountID.
            query.Add("Monitor_SeAccountId", (CurrentAccount != null && CurrentAccount.SEAccountID != null) ? CurrentAccount.SEAccountID.Value.ToString() : string.Empty);

            // The URI is the view name followed by UriQuery.ToString(), which starts with '?' and
            // escapes each key and value, so the account id travels as a navigation parameter.
            NavigationService.RequestNavigate("MonitorModule", "Content", "ViewExceptedIPView", new Uri("ViewExceptedIPView" + query.ToString(), UriKind.Relative));
        }


        public void ViewProtectedIPCommandHandle()
        {
            //价格第一个参数
            UriQuery query = new UriQuery();
            query.Add("Monitor_SeAccountId", (CurrentAccount != null && CurrentAccount.SEAccountID != null) ? CurrentAccount.SEAccountID.Value.ToString() : string.Empty);


            // Same account-id-only navigation as ViewExceptedIPCommandHandle, aimed at the
            // protected-IP list view.
            NavigationService.RequestNavigate("MonitorModule", "Content", "ViewProtectedIPView", new Uri("ViewProtectedIPView" + query.ToString(), UriKind.Relative));
        }

        public void MonitorManagerCommandHandle()
        {
            //加载添加监测代码界面
            UriQuery query = new UriQuery();
            query.Add("Monitor_SeAccountId", (CurrentAccount != null && CurrentAccount.SEAccountID != null) ? CurrentAccount.SEAccountID.Value.ToString() : string.Empty);

            // Same pattern, aimed at the monitor code management view.
            NavigationService.RequestNavigate("MonitorModule", "Content", "MonitorCodeManagerView", new Uri("MonitorCodeManagerView" + query.ToString(), UriKind.Relative));
        }

        /// <summary>
        /// Needs both an account and a selected row and otherwise does nothing, silently. Unlike
        /// adding an exclusion, there is no count limit or duplicate check here.
        /// </summary>
        public void AddProtectedIPCommandHandle()
        {
            if (CurrentAccount != null)
            {
                if (CurrentSelectedMonitorIP != null)
                {  
                   
                    addProtectedIPViewModel.MonitorIP = CurrentSelectedMonitorIP;
                    // Reset before each raise because the same view model instance is shown again.
                    addProtectedIPViewModel.CloseWindow = false;
                    addProtectedIPViewModel.CurrentAccount = CurrentAccount;
                    // Cleared so that reason text entered in the previous window does not carry
                    // over into the reused view model.
                    addProtectedIPViewModel.ProtectedResoin = string.Empty;
                    sendAddProtectedIPRequest.Raise(this.AddProtectedIPViewModel);
                }
            }
        }
        /**
         * 添加IP排除
         * 流程：
         * 1.选择Account
         * 2.在IP列表中选择一种IP
         * 3.调用百度API
         * 添加排除的IP，最大数量不能超过30个
         */
        public void AddIPExpectCommandHandle()
        {
            if (CurrentAccount != null)
            {
                if (CurrentSelectedMonitorIP != null)
                {
                    // Downloads the exclusion list synchronously before the checks, so the limit
                    // and duplicate tests see fresh data. If the download returns null or throws,
                    // the previous list and count are used.
                    RefreshAccountDataFromBaiduAPI();
                    // A count of 29 still allows one more exclusion; at 30 the message is shown
                    // and no window opens.
                    if (IpExcludeCount < 30)
                    {
                        // Compares each exclusion's IP string with the row's IpAddress by exact
                        // string equality.
                        if (CurrentAccount.IPExcluded.Where(ip => ip.IP == CurrentSelectedMonitorIP.IpAddress).FirstOrDefault() != null)
                        {
                            MessageBoxInDispatcher.Show("不能重复添加IP排除！");
                            return;
                        }
                        addIPExpectViewModel.CloseWindow = false;
                        addIPExpectViewModel.CurrentAccount = CurrentAccount;
                        addIPExpectViewModel.MonitorIP = CurrentSelectedMonitorIP;
                        //发送通知信息给子窗口打开子窗口
                        SendAddIPExpectRequest.Raise(this.AddIPExpectViewModel);
                    }
                    else
                    {
                        MessageBoxInDispatcher.Show("IP排除的数量不能超过30个。");
                    }
                }
            }
        }

        public void ViewProtectedIPDetailCommandHandle()
        {
            if (CurrentSelectedMonitorIP == null)
            {
                return;
            }
            //价格第一个参数
            UriQuery query = new UriQuery();
            query.Add("Monitor_SeAccountId", (CurrentAccount != null && CurrentAccount.SEAccountID != null) ? CurrentAccount.SEAccountID.Value.ToString() : string.Empty);
            // Unlike the other navigations, this one also passes the selected IP and the date
            // range.
            query.Add("Monitor_IP", CurrentSelectedMonitorIP.IpAddress);
            // ToShortDateString uses the current culture's short date pattern, so the receiving
            // view must parse these dates under the same culture.
            query.Add("Monitor_StartDate", StartDate.ToShortDateString());
            query.Add("Monitor_EndDate", EndDate.ToShortDateString());
            //显示监测IP详情界面
            NavigationService.RequestNavigate("MonitorModule", "Content", "ViewMonitorIPDetailView", new Uri("ViewMonitorIPDetailView" + query.ToString(), UriKind.Relative));
        }
        public void AccountChangedCommandHandle()
        {
            // With no account selected, nothing is refreshed or published.
            if (CurrentAccount != null)
            {
                //暂时使用异步解决TabItem延迟更新问题
                new Action(() =>
                {
                    // Runs on a thread-pool thread through the delegate's BeginInvoke, so the
                    // synchronous count call does not block the caller.
                    RefreshData(true);
                }).BeginInvoke(result =>
                {
                    // Published from the BeginInvoke callback on that pool thread. This happens
                    // after the count has returned and the page request has been sent, not after
                    // the page data arrives.
                    EventAggregator.GetEvent<AccountChangedEvent>().Publish(CurrentAccount);
                }, null);
            }
        }
        public void PageChangedCommandHandle(object pageIndex)
        {
            // The command parameter must be a boxed int, or the cast throws. The index is passed
            // straight to GetMonitorDataByPageIndex.
            GetMonitorDataByPageIndex((int)pageIndex);
        }
        /// <summary>
        /// 拦截设置处理方法
        /// </summary>
        public void InterceptionsetHandle()
        {
            //价格第一个参数
            UriQuery query = new UriQuery();
            query.Add("Monitor_SeAccountId", (CurrentAccount != null && CurrentAccount.SEAccountID != null) ? CurrentAccount.SEAccountID.Value.ToString() : string.Empty);
            //显示拦截设置界面
            NavigationService.RequestNavigate("MonitorModule", "Content", "InterceptionSetView", new Uri("InterceptionSetView" + query.ToString(), UriKind.Relative));

        }

        public void InitData()
        {
            //加载Account
            this.AccountListViewModel.LoadData();
        }
        /// <summary>
        /// 本地数据加载完成后，再查询监测IP信息
        /// </summary>
        public void RefreshData(bool isFresh = true)
        {
            // Called with false, for example through RefreshMonitorDataEvent, it does nothing.
            if (isFresh)
            {
                //先要重新获取总条数，再调用接口
                this.GetMonitorDataTotalCount();
                // With no account id the count becomes 0 and no page is requested, so
                // MonitorIPList keeps whatever it last held.
                this.GetMonitorDataByPageIndex(CurrentIndex);
            }
        }
        /// <summary>
        /// 从百度加载IP排除
        /// </summary>
        public void RefreshAccountDataFromBaiduAPI()
        {
            GoToBusyState("正在从百度更新本地账户信息");
            try
            {
                // The exclusion list is fetched by the account's ParentID, not its SEAccountID. A
                // null result leaves the local list and IpExcludeCount untouched. The caller must
                // have checked that CurrentAccount is not null.
                List<IPExcluded> list = DownUploadDownloadBusiness.DownLoadIPExcludeOfAccount(CurrentAccount.ParentID);

                if (list != null)
                {
                    try
                    {
                        // The account's existing collection is emptied and refilled in place
                        // rather than replaced. An exception during the copy goes to
                        // ExceptionCatch, and IpExcludeCount is then not updated.
                        CurrentAccount.IPExcluded.Clear();
                        list.ForEach(item => CurrentAccount.IPExcluded.Add(item));
                        IpExcludeCount = CurrentAccount.IPExcluded.Count;
                    }
                    catch (Exception ex)
                    {
                        Common.ExceptionProcess.ExceptionCommon.ExceptionCatch(ex);

                    }
                }
            }
            catch (Exception)
            {
                ReleaseBusyState();
            }
            ReleaseBusyState();
        }
        /// <summary>
        /// 设置菜单操作状态是否可以使用
        /// </summary>
        public void ControlPageControlsState(bool enable)
        {
            // Sets only the four menu flags; the add, detail, page and interception commands are
            // not gated by them.
            MonitorManagerEnable = enable;
            ViewProtectedIPEnable = enable;
            ViewExceptedEnable = enable;
            ViewMonitorIPEnable = enable;
        }


        /// <summary>
        /// 包括本级和下级的IP总数量
        /// </summary>
        public void GetMonitorDataTotalCount()
        {
            if (CurrentAccount != null && CurrentAccount.SEAccountID != null)
            {
                // Synchronous service call on the calling thread. It counts rows for the same date
                // range and account id that the following page request uses.
                TotalDataCount = Services.GetMonitorIPDataCount(StartDate, EndDate, CurrentAccount.SEAccountID.Value);
            }
            else
            {
                TotalDataCount = 0;
            }
        }
        /// <summary>
        ///  包括本级和下级的IP 需要注意带宽问题
        /// </summary>
        public void GetMonitorDataByPageIndex(int pageIndex)
        {
            if (CurrentAccount != null && CurrentAccount.SEAccountID != null)
            {
                GoToBusyState("正在获取监测IP信息！");
                // The busy state set here is released only in GetMonitorDataCompletedHandle, which
                // is moved onto a client made anew after a fault.
                Services.GetMonitorIPDataCompleted -= GetMonitorDataCompletedHandle;
                Services.GetMonitorIPDataCompleted += GetMonitorDataCompletedHandle;
                // pageIndex and pageSize go to the service as given, and the reply arrives in
                // GetMonitorDataCompletedHandle.
                Services.GetMonitorIPDataAsync(StartDate, EndDate, CurrentAccount.SEAccountID.Value, pageIndex, pageSize);
            }
        }

        private void GetMonitorDataCompletedHandle(object sender, GetMonitorIPDataCompletedEventArgs arg)
        {
            // Dispatcher.Invoke runs the update on the UI thread, where the bound collection and
            // properties must change, and blocks the calling thread until it finishes.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                // An empty collection is assigned first and results are added to it through the
                // field, so an error, cancellation or null result leaves the list empty.
                MonitorIPList = new ObservableCollection<VisitIPSet>();
                if (arg.Error == null && !arg.Cancelled && arg.Result != null)
                {
                    arg.Result.ForEach(param => { monitorIPList.Add(param); });
                }
                if (MonitorIPList.Count > 0)
                {
                    IsVisible = false;
                }
                else
                {
                    IsVisible = true;
                }
                // Releases the busy state entered in GetMonitorDataByPageIndex, whatever the
                // outcome of the call.
                ReleaseBusyState();
            }));
        }
        /// <summary>
        ///  当IP排除数据加载完成后，开始加载监测IP数据 
        /// </summary>
        public void AccountListViewModelLoadDataCompleted(object sender, EventArgs e)
        {
            // With no selected account, the menu flags are disabled and no refresh is made.
            if (CurrentAccount == null)
            {
                ControlPageControlsState(false);
                return;
            }
            ControlPageControlsState(true);
            // Refreshes with the current dates and CurrentIndex.
            RefreshData();
        }
        public void IPExcludeLoadCompleteEventHandle(bool isComplete)
        {
            // A true payload rebroadcasts the current account, which may be null, as an
            // AccountChangedEvent; false is ignored.
            if (isComplete)
            {
                EventAggregator.GetEvent<AccountChangedEvent>().Publish(this.CurrentAccount);
            }

        }

        public override bool IsNavigationTarget(Microsoft.Practices.Prism.Regions.NavigationContext navigationContext)
        {
            // Returning true makes Prism reuse this existing instance for every navigation to the
            // view, whatever its parameters. That is why OnNavigatedTo resets the page state.
            return true;
        }

        public override void OnNavigatedFrom(Microsoft.Practices.Prism.Regions.NavigationContext navigationContext)
        {

        }

        public override void OnNavigatedTo(Microsoft.Practices.Prism.Regions.NavigationContext navigationContext)
        {
            // A null context leaves all state untouched.
            if (navigationContext != null)
            {
                //清空数据
                MonitorIPList = new ObservableCollection<VisitIPSet>();
                CurrentIndex = 1;
                CurrentSelectedMonitorIP = null;
                TotalDataCount = 0;
                // After the reset, the same no-account check used by the load-completed handler
                // decides whether to enable the menu and reload page 1.
                if (CurrentAccount == null)
                {
                    ControlPageControlsState(false);
                    return;
                }
                ControlPageControlsState(true);
                RefreshData();
            }
        }





    }
}
