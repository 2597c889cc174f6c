/*
 * Runs a data analysis screen for an advertising account. It holds the account chosen in an
 * embedded account list, a start and end date range, nine metric flags with their display labels,
 * and builds a report address or fetches daily report data on request. The constructor loads the
 * account list, and OnLoadDataCompleted then sets the metric labels through InitText for the
 * selected or first account. Toggling a metric flag or changing the account publishes
 * RefreshDataAnalysisSelectAccountEvent with the selected account, and a report request that fails
 * its date check flips the last toggled flag back. viewReport and BigClientReportMethod reset
 * nextreport to "0", and RefreshView needs that value before it refreshes after a confirmed
 * keyword rate upload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Melrenia.BRISAVO.Client.WPF.Business;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using System.Windows;

namespace Melrenia.BRISAVO.Client.WPF.DataAnalysis.ViewModels
{
    /// <summary>
    /// 数据分析.
    /// </summary>
    [Export, PartCreationPolicy(CreationPolicy.NonShared)]
    public class DataAnalysisViewModel : ViewModelBase, IActiveAware
    {
        #region Properties

        /// <summary>
        /// 权限管理
        /// </summary>
        private SEMAccountRightService accountRightService;

        /// <summary>
        ///  显示用户右击事件.
        /// </summary>
        private DelegateCommand accountChangedCommand;

        /// <summary>
        ///  显示后台上传记录.
        /// </summary>
        private DelegateCommand uploadKeywordRateCommand;

        /// <summary>
        /// Starts as CommonRedirectUrl.NextReportServiceURLSrc and becomes "0" each time viewReport
        /// or BigClientReportMethod builds a ReportURL. RefreshView only acts while it equals "0".
        /// </summary>
        private string nextreport = "0";
        /// <summary>
        /// 账户列表VM.
        /// </summary>
        private AccountListViewModel accountListViewModel = new AccountListViewModel();

        /// <summary>
        /// 点击数.
        /// </summary>
        private string clickedText = "点击数";

        /// <summary>
        /// 消费金额.
        /// </summary>
        private string costText = "消费金额";

        /// <summary>
        /// 平均点击价格.
        /// </summary>
        private string cpcText = "平均点击价格";

        /// <summary>
        /// 点击率.
        /// </summary>
        private string clicksText = "点击率";

        /// <summary>
        /// 访客数.
        /// </summary>
        private string arrivedText = "访客数";

        /// <summary>
        /// 平均访问时常.
        /// </summary>
        private string avgStayTimeText = "平均访问时常";

        /// <summary>
        /// 平均访问页数.
        /// </summary>
        private string avgDepthText = "平均访问页数";

        /// <summary>
        /// 到访质量.
        /// </summary>
        private string qualityText = "到访质量";

        /// <summary>
        /// 推广剩余天数.
        /// </summary>
        private string campaignLeftTimeText = "推广剩余天数";

        /// <summary>
        /// Clicked.
        /// </summary>
        private bool clicked = true;

        /// <summary>
        /// Cost.
        /// </summary>
        private bool cost = true;

        /// <summary>
        /// CPC.
        /// </summary>
        private bool cpc = true;

        /// <summary>
        /// Clicks.
        /// </summary>
        private bool clicks = true;

        /// <summary>
        /// Arrived.
        /// </summary>
        private bool arrived = true;

        /// <summary>
        /// AvgStayTime.
        /// </summary>
        private bool avgStayTime = true;

        /// <summary>
        /// AvgDepth.
        /// </summary>
        private bool avgDepth = true;

        /// <summary>
        /// Quality.
        /// </summary>
        private bool quality = true;

        /// <summary>
        /// CampaignLeftTime.
        /// </summary>
        private bool campaignLeftTime = true;
        
        /// <summary>
        /// 是否大客户.
        /// </summary>
        private System.Windows.Visibility isBigClient = System.Windows.Visibility.Collapsed;

        /// <summary>
        /// Backs MaxValue. The constructor sets it to 0 and nothing else in this class changes it.
        /// </summary>
        private long maxValue;

        /// <summary>
        /// Sent by viewReport as the IsEmphasis query parameter after conversion with
        /// BoolHelper.ToInt.
        /// </summary>
        private bool isEmphasis;

        /// <summary>
        /// Sent by viewReport as the IsCompetingProducts query parameter after conversion with
        /// BoolHelper.ToInt.
        /// </summary>
        private bool isCompetingProducts;

        /// <summary>
        /// Last address built by viewReport or BigClientReportMethod; it stays null until one of
        /// them passes its checks.
        /// </summary>
        private string reportURL;

        /// <summary>
        /// 开始日期.
        /// </summary>
        private DateTime startDate;

        /// <summary>
        /// 结束日期.
        /// </summary>
        private DateTime endDate;

        /// <summary>
        /// 共享数据.
        /// </summary>
        private List<SEMReportDataByDay> dataSource;

        /// <summary>
        /// 关键词调价确认上传后台.
        /// </summary>
        private InteractionRequest<KeywordRateUploadViewModel> uploadKeywordRate;

        /// <summary>
        /// While false, GetResultsData and BigClientReportMethod return false without showing any
        /// message.
        /// </summary>
        private bool isActive = false;

        #endregion

        /// <summary>
        /// MEF calls this parameterless constructor. With the NonShared policy, each import gets
        /// its own instance and its own account list.
        /// </summary>
        [ImportingConstructor]
        public DataAnalysisViewModel()
        {
            // Any value other than "0" here blocks RefreshView until viewReport or
            // BigClientReportMethod resets it.
            this.nextreport = Melrenia.BRISAVO.Client.WPF.Common.CommonRedirectUrl.NextReportServiceURLSrc;

            this.MaxValue = 0;
            // The default range is the seven days ending yesterday, both at midnight. Run on day
            // 10, EndDate is day 9 and StartDate is day 3, so GetResultsData's end date check
            // passes at once.
            this.EndDate = DateTime.Now.AddDays(-1).Date;
            this.StartDate = DateTime.Now.AddDays(-7).Date;

            this.UploadKeywordRateCommand = new DelegateCommand(this.UploadKeywordRateMethod);
            this.UploadKeywordRate = new InteractionRequest<KeywordRateUploadViewModel>();

            // The labels are refreshed for the new account before the account is published to
            // subscribers of RefreshDataAnalysisSelectAccountEvent.
            this.AccountChangedCommand = new DelegateCommand(
                () =>
                {
                    InitText(this.AccountListViewModel.SelectAccount);
                    this.EventAggregator.GetEvent<RefreshDataAnalysisSelectAccountEvent>().Publish(
                        this.AccountListViewModel.SelectAccount);
                });
            
            // The handler is attached before LoadData, so a completion raised while LoadData runs
            // still reaches it.
            this.AccountListViewModel.OnLoadDataCompleted += this.OnLoadDataCompleted;
            this.AccountListViewModel.LoadData();
        }

        /// <summary>
        /// 根据账户权限初始化文本
        /// </summary>
        public void InitText(Account account)
        {
            // Each call replaces the shared accountRightService field with a new service for this
            // account, dropping any service LoadRight stored there.
            accountRightService = new SEMAccountRightService(account);
            // RedirectRes therefore always sees a service with IsBigClient false, whatever the
            // account is.
            accountRightService.IsBigClient = false;
            RedirectRes redirectRes = new RedirectRes(accountRightService);
            // All nine label properties are copied, and each raises PropertyChanged so bound
            // headers update.
            this.ClickedText = redirectRes.ClickedText;
            this.CostText = redirectRes.CostText;
            this.CPCText = redirectRes.CPCText;
            this.ClicksText = redirectRes.ClicksText;
            this.ArrivedText = redirectRes.ArrivedText;
            this.AvgStayTimeText = redirectRes.AvgStayTimeText;
            this.AvgDepthText = redirectRes.AvgDepthText;
            this.QualityText = redirectRes.QualityText;
            this.CampaignLeftTimeText = redirectRes.CampaignLeftTimeText;
        }

        /// <summary>
        /// 根据账户权限加载账户列表
        /// </summary>
        public void LoadRight(Account account)
        {
            // A null account leaves accountRightService as it was.
            if (account == null)
            {
                return;
            }

            // The cache is queried by the account's ParentID, not by the account itself.
            accountRightService = SEMRightServiceCache.GetAccountRight(account.ParentID);   //检查缓存                    
            if (accountRightService != null)
            {
                // A cached service that has already loaded needs no handler. One that is still
                // loading gets the handler, which removes itself on completion.
                if (!accountRightService.IsLoad)
                {
                    accountRightService.OnLoadComplete += new EventHandler(AccountRightService_OnLoadComplete);
                }
            }
            else
            {
                // On a cache miss, a new service is built with the completion handler passed to
                // its constructor.
                accountRightService = new SEMAccountRightService(account, AccountRightService_OnLoadComplete);
            }
        }

        private void AccountRightService_OnLoadComplete(object sender, EventArgs e)
        {
            // Detaches only itself, from whichever service the field holds when the event fires,
            // and does nothing else.
            accountRightService.OnLoadComplete -= AccountRightService_OnLoadComplete;
        }

        /// <summary>
        ///  显示用户右击事件.
        /// </summary>
        public DelegateCommand AccountChangedCommand
        {
            get { return this.accountChangedCommand; }
            set
            {
                this.accountChangedCommand = value;
                this.RaisePropertyChanged(() => this.AccountChangedCommand);
            }
        }

        /// <summary>
        ///  数据分析查詢.
        /// </summary>
        public DelegateCommand ViewReportCommand { get; set; }


        public DelegateCommand UploadKeywordRateCommand
        {
            get { return this.uploadKeywordRateCommand; }
            set
            {
                this.uploadKeywordRateCommand = value;
                this.RaisePropertyChanged(() => this.UploadKeywordRateCommand);
            }
        }

        /// <summary>
        /// 账户列表VM.
        /// </summary>
        public AccountListViewModel AccountListViewModel
        {
            // Read-only. The instance is created with the field, and the constructor wires its
            // OnLoadDataCompleted.
            get { return this.accountListViewModel; }
        }

        /// <summary>
        /// When no account is selected yet, the first listed account supplies the labels without
        /// becoming the selection. An empty list keeps the default labels.
        /// </summary>
        private void OnLoadDataCompleted(object sender, EventArgs e)
        {
            Account account = AccountListViewModel.SelectAccount;
            if (account == null)
            {
                account = AccountListViewModel.AccountList.FirstOrDefault();
            }

            if (account != null)
            {
                this.InitText(account);
            }
        }

        /// <summary>
        /// 获取结果数据.
        /// </summary>
        public bool GetResultsData()
        {
            // The checks run in order: account, date order, end date no later than yesterday, then
            // activity. The first failure returns false.
            if (this.AccountListViewModel.SelectAccount == null)
            {
                MessageBoxInDispatcher.Show(CommonMessage.SelectAccountEmpty);
                return false;
            }

            if (EndDate < StartDate)
            {
                MessageBoxInDispatcher.Show(CommonMessage.EndDateIsSmallerThanStartDate);
                // The last toggled flag is forgotten here without being flipped back, unlike in
                // viewReport.
                this.oldProperty = null;
                return false;
            }

            //判断结束日期是否大于当前日期的前一天
            if (EndDate.AddDays(1) > System.DateTime.Now)
            {
                // EndDate plus one day must not be after now. An EndDate of today at midnight
                // fails because the next midnight is later than now, while yesterday at midnight
                // passes.
                MessageBoxInDispatcher.Show(CommonMessage.EndDateIsBiggerThanNow);
                return false;
            }

            // An inactive view stops here silently, after the user-facing checks have already run.
            if (!IsActive)
            {
                return false;
            }

            // SEAccountID is read through .Value, so the selected account must carry an ID or the
            // call throws InvalidOperationException.
            DataReportBusiness dataReportBusiness = new DataReportBusiness();
            string errorMsg = string.Empty;
            this.ListSEMReportDataByDay = dataReportBusiness.GetSEMReportDataByDay(
                AccountListViewModel.SelectAccount.SEAccountID.Value,
                StartDate,
                EndDate,
                out errorMsg);

            // Both branches return true. A business error shows only as a message box, and
            // ListSEMReportDataByDay keeps whatever the call returned.
            if (!string.IsNullOrEmpty(errorMsg))
            {
                MessageBoxInDispatcher.Show(errorMsg);
                return true;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 旧属性.
        /// </summary>
        public string oldProperty { get; set; }

        /// <summary>
        /// 当点击数据分析报名选择框的时候发送事件.
        /// </summary>
        /// <param name="propertyrName">属性名称.</param>
        private void ProviderView(string propertyrName)
        {
            // The flag name is stored before publishing, so a later report request that fails its
            // date check can flip exactly this flag back.
            this.oldProperty = propertyrName;
            EventAggregator.GetEvent<RefreshDataAnalysisSelectAccountEvent>().Publish(
                AccountListViewModel.SelectAccount);
        }

        /// <summary>
        /// 日期改变或者账户选择改变重新加载数据.
        /// </summary>
        private void RefreshDataAnalysisResult()
        {
            // Same steps as AccountChangedCommand: labels first, then the account is published.
            InitText(AccountListViewModel.SelectAccount);
            this.EventAggregator.GetEvent<RefreshDataAnalysisSelectAccountEvent>().Publish(
                AccountListViewModel.SelectAccount);
        }

        /// <summary>
        /// 点击查詢時的動作.
        /// </summary>
        /// <returns>true or false.</returns>
        public bool viewReport()
        {
            if (this.AccountListViewModel.SelectAccount == null)
            {
                MessageBoxInDispatcher.Show(CommonMessage.SelectAccountEmpty);
                return false;
            }

            // SetPropertyValue must run before oldProperty is cleared, because it reads
            // oldProperty to choose which flag to flip back.
            if (StartDate > EndDate)
            {
                this.SetPropertyValue();
                global::Melrenia.BRISAVO.Client.WPF.Common.CommonMessageBox.CommonMessageBox.CommonMessage(
                CommonMessage.EndDateIsSmallerThanStartDate);
                this.oldProperty = null;
                return false;
            }

            if (this.AccountListViewModel.SelectAccount != null)
            {
                // Resetting nextreport lets RefreshView react to later confirmed uploads.
                this.nextreport = "0";
                // Dates are appended with DateTime's default ToString, so their text follows the
                // current culture and includes the time of day. BigClientReportMethod uses
                // yyyy-MM-dd instead. The two flags go through BoolHelper.ToInt.
                this.ReportURL = CommonRedirectUrl.ReportServiceURLSrc +
                "vs=&accountsid=" + this.AccountListViewModel.SelectAccount.SEAccountID +
                "&begindate=" + this.StartDate + "&enddate=" + this.EndDate
                + "&IsCompetingProducts=" + BoolHelper.ToInt(IsCompetingProducts) + "&IsEmphasis=" + BoolHelper.ToInt(IsEmphasis);
                return true;
            }
            else
            {
                MessageBoxInDispatcher.Show(CommonMessage.SelectAccountEmpty);
                return false;
            }
        }

        /// <summary>
        ///  大客户报表.
        /// </summary>
        /// <returns></returns>
        public bool BigClientReportMethod()
        {
            // Inactivity is checked first here and fails silently, before the account check,
            // unlike viewReport.
            if (!IsActive)
            {
                return false;
            }
            if (this.AccountListViewModel.SelectAccount == null)
            {
                MessageBoxInDispatcher.Show(CommonMessage.SelectAccountEmpty);
                return false;
            }

            if (EndDate < StartDate)
            {
                // As in viewReport, the last toggled metric flag is flipped back before
                // oldProperty is cleared.
                this.SetPropertyValue();
                MessageBoxInDispatcher.Show(CommonMessage.EndDateIsSmallerThanStartDate);
                this.oldProperty = null;
                return false;
            }
            this.nextreport = "0";
            // The dates are written as four-digit year, month and day joined by hyphens, with no
            // time part. A nullable SEAccountID without a value gives an empty string from
            // ToString(). IsEmphasis and IsCompetingProducts are not sent.
            this.ReportURL = CommonRedirectUrl.BigClientReportUrl + "vs=&accountsid=" + this.AccountListViewModel.SelectAccount.SEAccountID.ToString() +
                "&begindate=" + this.StartDate.ToString("yyyy-MM-dd") + "&enddate=" + this.EndDate.ToString("yyyy-MM-dd");
            return true;
        }

        /// <summary>
        ///  点击核准调价和账户维护事件.
        /// </summary>
        public void UploadKeywordRateMethod()
        {
            // Without a selected account, the upload dialog is never opened.
            if (this.AccountListViewModel.SelectAccount == null)
            {
                MessageBoxInDispatcher.Show(CommonMessage.SelectAccountEmpty);
                return;
            }

            // Prism shows the interaction through whatever trigger is bound to UploadKeywordRate,
            // then calls RefreshView with the same view model when it closes.
            this.UploadKeywordRate.Raise(
                new KeywordRateUploadViewModel { SelectedAccount = this.AccountListViewModel.SelectAccount },
                this.RefreshView);
        }

        /// <summary>
        ///  核准调价上传返回事件.从新获取分析报表.
        /// </summary>
        /// <param name="vm">KeywordRateUploadViewModel.</param>
        public void RefreshView(KeywordRateUploadViewModel vm)
        {
            // Refreshes only when the dialog was confirmed and nextreport is "0". Otherwise the
            // callback does nothing.
            if (vm.Confirmed && this.nextreport == "0")
            {
                this.RefreshDataAnalysisResult();
            }
        }

        #region Defind Properties

        /// <summary>
        /// 点击数.
        /// </summary>
        public string ClickedText
        {
            get { return this.clickedText; }
            set
            {
                // Set by InitText; the raised name must match the property name for bindings to
                // pick up the change.
                this.clickedText = value;
                this.RaisePropertyChanged("ClickedText");
            }
        }

        /// <summary>
        /// 消费金额.
        /// </summary>
        public string CostText
        {
            get { return this.costText; }
            set
            {
                this.costText = value;
                this.RaisePropertyChanged("CostText");
            }
        }

        /// <summary>
        /// 平均点击价格.
        /// </summary>
        public string CPCText
        {
            get { return this.cpcText; }
            set
            {
                this.cpcText = value;
                this.RaisePropertyChanged("CPCText");
            }
        }

        /// <summary>
        /// 点击率.
        /// </summary>
        public string ClicksText
        {
            get { return this.clicksText; }
            set
            {
                this.clicksText = value;
                this.RaisePropertyChanged("ClicksText");
            }
        }

        /// <summary>
        /// 访客数.
        /// </summary>
        public string ArrivedText
        {
            get { return this.arrivedText; }
            set
            {
                this.arrivedText = value;
                this.RaisePropertyChanged("ArrivedText");
            }
        }

        /// <summary>
        /// 平均访问时常.
        /// </summary>
        public string AvgStayTimeText
        {
            get { return this.avgStayTimeText; }
            set
            {
                this.avgStayTimeText = value;
                this.RaisePropertyChanged("AvgStayTimeText");
            }
        }

        /// <summary>
        /// 平均访问页数.
        /// </summary>
        public string AvgDepthText
        {
            get { return this.avgDepthText; }
            set
            {
                this.avgDepthText = value;
                this.RaisePropertyChanged("AvgDepthText");
            }
        }

        /// <summary>
        /// 到访质量.
        /// </summary>
        public string QualityText
        {
            get { return this.qualityText; }
            set
            {
                this.qualityText = value;
                this.RaisePropertyChanged("QualityText");
            }
        }

        /// <summary>
        /// 推广剩余天数.
        /// </summary>
        public string CampaignLeftTimeText
        {
            get { return this.campaignLeftTimeText; }
            set
            {
                this.campaignLeftTimeText = value;
                this.RaisePropertyChanged("CampaignLeftTimeText");
            }
        }

        /// <summary>
        /// Clicked.
        /// </summary>
        public bool Clicked
        {
            get { return this.clicked; }
            set
            {
                // Every assignment, even of the same value, records this flag's name and publishes
                // the account event before PropertyChanged is raised.
                this.clicked = value;
                this.ProviderView("Clicked");
                this.RaisePropertyChanged("Clicked");
            }
        }

        /// <summary>
        /// Cost.
        /// </summary>
        public bool Cost
        {
            get { return this.cost; }
            set
            {
                // Same pattern as Clicked: storing, then ProviderView, then the change
                // notification.
                this.cost = value;
                this.ProviderView("Cost");
                this.RaisePropertyChanged("Cost");
            }
        }

        /// <summary>
        /// CPC.
        /// </summary>
        public bool CPC
        {
            get { return this.cpc; }
            set
            {
                this.cpc = value;
                this.ProviderView("CPC");
                this.RaisePropertyChanged("CPC");
            }
        }

        /// <summary>
        /// Clicks.
        /// </summary>
        public bool Clicks
        {
            get { return this.clicks; }
            set
            {
                // The name passed to ProviderView must match a branch in SetPropertyValue, or a
                // failed date check cannot flip this flag back.
                this.clicks = value;
                this.ProviderView("Clicks");
                this.RaisePropertyChanged("Clicks");
            }
        }

        /// <summary>
        /// Arrived.
        /// </summary>
        public bool Arrived
        {
            get { return this.arrived; }
            set
            {
                this.arrived = value;
                this.ProviderView("Arrived");
                this.RaisePropertyChanged("Arrived");
            }
        }

        /// <summary>
        /// AvgStayTime.
        /// </summary>
        public bool AvgStayTime
        {
            get { return this.avgStayTime; }
            set
            {
                // ProviderView runs before RaisePropertyChanged, so event subscribers see the new
                // value before bindings are notified.
                this.avgStayTime = value;
                this.ProviderView("AvgStayTime");
                this.RaisePropertyChanged("AvgStayTime");
            }
        }

        /// <summary>
        /// AvgDepth.
        /// </summary>
        public bool AvgDepth
        {
            get { return this.avgDepth; }
            set
            {
                this.avgDepth = value;
                this.ProviderView("AvgDepth");
                this.RaisePropertyChanged("AvgDepth");
            }
        }

        /// <summary>
        /// Quality.
        /// </summary>
        public bool Quality
        {
            get { return this.quality; }
            set
            {
                this.quality = value;
                this.ProviderView("Quality");
                this.RaisePropertyChanged("Quality");
            }
        }

        /// <summary>
        /// CampaignLeftTime.
        /// </summary>
        public bool CampaignLeftTime
        {
            get { return this.campaignLeftTime; }
            set
            {
                // As with the other metric flags, each set publishes
                // RefreshDataAnalysisSelectAccountEvent with the current account.
                this.campaignLeftTime = value;
                this.ProviderView("CampaignLeftTime");
                this.RaisePropertyChanged("CampaignLeftTime");
            }
        }

        /// <summary>
        /// 判断查詢条件失败是否设置属性.
        /// </summary>
        private void SetPropertyValue()
        {
            // At most one branch matches because oldProperty holds a single name; null or an
            // unknown name changes nothing. For example, after the user unticks Cost and a date
            // check fails, cost becomes true again and the checkbox is refreshed.
            if (this.oldProperty == "Clicked")
            {
                // The field is written rather than the property, so the flip back does not call
                // ProviderView or publish again.
                this.clicked = !this.Clicked;
                this.RaisePropertyChanged("Clicked");
            }

            if (this.oldProperty == "Cost")
            {
                this.cost = !this.Cost;
                this.RaisePropertyChanged("Cost");
            }

            if (this.oldProperty == "CPC")
            {
                this.cpc = !this.CPC;
                this.RaisePropertyChanged("CPC");
            }

            if (this.oldProperty == "Clicks")
            {
                this.clicks = !this.Clicks;
                this.RaisePropertyChanged("Clicks");
            }

            if (this.oldProperty == "Arrived")
            {
                this.arrived = !this.Arrived;
                this.RaisePropertyChanged("Arrived");
            }

            if (this.oldProperty == "AvgDepth")
            {
                this.avgDepth = !this.AvgDepth;
                this.RaisePropertyChanged("AvgDepth");
            }

            if (this.oldProperty == "AvgStayTime")
            {
                this.avgStayTime = !this.AvgStayTime;
                this.RaisePropertyChanged("AvgStayTime");
            }

            if (this.oldProperty == "Quality")
            {
                this.quality = !this.Quality;
                this.RaisePropertyChanged("Quality");
            }

            if (this.oldProperty == "CampaignLeftTime")
            {
                this.campaignLeftTime = !this.CampaignLeftTime;
                this.RaisePropertyChanged("CampaignLeftTime");
            }
        }

        /// <summary>
        /// 共享数据文字格式.
        /// </summary>
        /// <returns>string类型.</returns>
        private string ShareResiultsTitle()
        {
            // Enabled metrics are joined in a fixed order, each with a comma in front. With only
            // Clicked and Cost on and the default labels, the result is ",点击数,消费金额"; with none on,
            // it is empty.
            string sharetxt = string.Empty;
            sharetxt += this.Clicked ? "," + this.ClickedText : string.Empty;
            sharetxt += this.Cost ? "," + this.CostText : string.Empty;
            sharetxt += this.CPC ? "," + this.CPCText : string.Empty;
            sharetxt += this.Clicks ? "," + this.ClicksText : string.Empty;
            sharetxt += this.Arrived ? "," + this.ArrivedText : string.Empty;
            sharetxt += this.AvgStayTime ? "," + this.AvgStayTimeText : string.Empty;
            sharetxt += this.AvgDepth ? "," + this.AvgDepthText : string.Empty;
            sharetxt += this.Quality ? "," + this.QualityText : string.Empty;
            sharetxt += this.CampaignLeftTime ? "," + this.CampaignLeftTimeText : string.Empty;
            return sharetxt;
        }

        /// <summary>
        /// 大客户权限.
        /// </summary>
        public System.Windows.Visibility IsBigClient
        {
            get { return this.isBigClient; }
            set
            {
                // Defaults to Collapsed, and no method in this class assigns it.
                this.isBigClient = value;
                this.RaisePropertyChanged("IsBigClient");
            }
        }

        public long MaxValue
        {
            get { return maxValue; }
            set
            {
                maxValue = value;
                RaisePropertyChanged("MaxValue");
            }
        }

        public bool IsEmphasis
        {
            get { return isEmphasis; }
            set
            {
                isEmphasis = value;
                RaisePropertyChanged("IsEmphasis");
            }
        }

        public bool IsCompetingProducts
        {
            get { return isCompetingProducts; }
            set
            {
                isCompetingProducts = value;
                RaisePropertyChanged("IsCompetingProducts");
            }
        }

        /// <summary>
        /// 报表地址.
        /// </summary>
        public string ReportURL
        {
            get { return this.reportURL; }
            set
            {
                this.reportURL = value;
                this.RaisePropertyChanged("ReportURL");
            }
        }

        /// <summary>
        /// 获取相应天数以前的年月日.
        /// </summary>
        public DateTime DisplayDateEnd
        {
            // Recomputed on every read as now minus one day. It keeps the current time of day and
            // raises no change notification.
            get { return DateTime.Now.AddDays(-1); }
        }

        /// <summary>
        /// 开始日期.
        /// </summary>
        public DateTime StartDate
        {
            get { return this.startDate; }
            set
            {
                // No check is made here; date order and range are checked only when a report or
                // data request runs.
                this.startDate = value;
                this.RaisePropertyChanged("StartDate");
            }
        }

        /// <summary>
        /// 结束日期.
        /// </summary>
        public DateTime EndDate
        {
            get { return this.endDate; }
            set
            {
                // An EndDate with a time part still goes through GetResultsData's check, which
                // adds one day and compares with the current moment.
                this.endDate = value;
                this.RaisePropertyChanged("EndDate");
            }
        }

        /// <summary>
        /// 共享数据.
        /// </summary>
        public List<SEMReportDataByDay> ListSEMReportDataByDay
        {
            get { return this.dataSource; }
            // Set without PropertyChanged, so bindings are not notified when GetResultsData
            // replaces the list.
            set { this.dataSource = value; }
        }

        /// <summary>
        /// 关键词调价确认上传后台.
        /// </summary>
        public InteractionRequest<KeywordRateUploadViewModel> UploadKeywordRate
        {
            get { return this.uploadKeywordRate; }
            set
            {
                this.uploadKeywordRate = value;
                this.RaisePropertyChanged("UploadKeywordRate");
            }
        }

        /// <summary>
        /// Part of Prism's IActiveAware contract together with IsActive.
        /// </summary>
        public event EventHandler IsActiveChanged;

        public bool IsActive
        {
            get { return isActive; }
            set
            {
                // This value is read by GetResultsData and BigClientReportMethod before they do
                // any work.
                isActive = value;
                this.RaisePropertyChanged("IsActive");
            }
        }

        #endregion
    }
}
