/*
 * Lets the user pick keywords and a date range, then requests keyword rank intervals in the
 * background and hands the result to a separate estimate view model, which is shown through an
 * interaction request. Setting any of the day, week, month, year or custom flags to true fills
 * StartDate, EndDate and UnitOfTime, and only the custom preset enables manual date entry.
 * DownLoadKeywordReport validates the input and asks the user before capping the request at 100
 * keywords. It then calls KeywordBusiness.DownLoadKeywordReport asynchronously and raises
 * SendEstimateKeywordRankRequest on the UI dispatcher when the result arrives. CloseWindow and
 * WindowsCancelCommand let the bound view close itself.
 */
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Busy;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Threading;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM
{
    /// <summary>
    /// 关键词报告
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class KeywordDateChangeViewModel : DataErrorInfoBase
    {
        /// <summary>
        /// MEF imports this through the property below, but each accepted report request replaces
        /// it with a new instance, so each raised request carries a fresh one.
        /// </summary>
        private EstimateKeywordRankViewModel _estimateKeywordRankViewModel;
        /// <summary>
        /// Created on the first read of KeywordBll and reused by later requests.
        /// </summary>
        private KeywordBusiness _keywordBll = null;
        private List<Keyword> _selectedKeywordList;//选择的关键词
        private bool _result = false;//结果
        private DateTime _startDate;//开始时间
        private DateTime _endDate;//结束日期
        /// <summary>
        /// Numeric code passed straight to the business call; the preset setters below write 5, 4,
        /// 3, 1 or 8 into it.
        /// </summary>
        private int _unitOfTime;//时间单元
        /// <summary>
        /// None of the preset setters clears the other flags, and only a true value changes the
        /// dates, so setting a flag to false leaves the current range and unit in place.
        /// </summary>
        private bool _isDay = false;//天
        private bool _isWeek = false;//周
        private bool _isMonth = false;//月
        private bool _isYear = false;//年
        private bool _isCustom = false;//自定义
        /// <summary>
        /// Bound to date entry; the custom preset is the only one that sets it to true.
        /// </summary>
        private bool _isEnabled = false;//启用

        /// <summary>
        /// 构造
        /// </summary>
        [ImportingConstructor]
        public KeywordDateChangeViewModel()
        {
            this.DownLoadKeywordReportCommand = new DelegateCommand(DownLoadKeywordReport);
            this.SendEstimateKeywordRankRequest = new InteractionRequest<EstimateKeywordRankViewModel>();

            // Set through the property rather than the field, so the setter also fills a one-day
            // range ending now and a unit of 5 before the view first binds.
            this.IsDay = true;
            this.WindowsCancelCommand = new DelegateCommand(WindowsCancel);
        }
                     /// <summary>
        /// 估算关键词排名
        /// </summary>
        [Import]
        public EstimateKeywordRankViewModel EstimateKeywordRankViewModel
        {
            get { return _estimateKeywordRankViewModel; }
            set
            {
                this._estimateKeywordRankViewModel = value;
                RaisePropertyChanged("EstimateKeywordRankViewModel");
            }
        }

        #region 发送交互请求
        /// <summary>
        ///  显示估算关键词排名窗体
        /// </summary>
        public InteractionRequest<EstimateKeywordRankViewModel> SendEstimateKeywordRankRequest { get; private set; }
        #endregion

        #region 命令
        /// <summary>
        /// 下载关键词报告
        /// </summary>
        public DelegateCommand DownLoadKeywordReportCommand { get; private set; }
        #endregion
        /// <summary>
        /// Lazily constructs the business object on first access, and later reads return the same
        /// instance.
        /// </summary>
        public KeywordBusiness KeywordBll
                 {
             get
             {
                 if (_keywordBll == null)
                 {
                     _keywordBll = new KeywordBusiness();
                 }
                 return _keywordBll;
             }
         }
        #region Data
        /// <summary>
        /// 选择的关键词
        /// </summary>
        public List<Keyword> SelectedKeywordList
        {
            get { return _selectedKeywordList; }
            set
            {
                _selectedKeywordList = value;
                RaisePropertyChanged("SelectedKeywordList");
            }
        }
        /// <summary>
        /// 结果
        /// </summary>
        public bool Result
        {
            get { return _result; }
            set
            {
                _result = value;
                RaisePropertyChanged("Result");
            }
        }
        #region 起止时间
           /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartDate
        {
            get { return _startDate; }
            set
            {
                _startDate = value;
                RaisePropertyChanged("StartDate");
            }
        }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndDate
        {
            get { return _endDate; }
            set
            {
                _endDate = value;
                RaisePropertyChanged("EndDate");
            }
        }
        #endregion
        /// <summary>
        /// 时间单元
        /// </summary>
        public int UnitOfTime
        {
            get { return _unitOfTime; }
            set
            {
                _unitOfTime = value;
                RaisePropertyChanged("UnitOfTime");
            }
        }
        /// <summary>
        /// 启用日期选择
        /// </summary>
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                _isEnabled = value;
                RaisePropertyChanged("IsEnabled");
            }
        }
        /// <summary>
        /// 自定义
        /// </summary>
        public bool IsCustom
        {
            get { return _isCustom; }
            set
            {
                _isCustom = value;
                if (value)
                {
                    // Custom starts from the same one-day range as the day preset, but with unit 8
                    // and editable dates, so the user adjusts it by hand.
                    this.StartDate = DateTime.Now.AddDays(-1);
                    this.EndDate = DateTime.Now;
                    this.UnitOfTime = 8;
                    this.IsEnabled = true;
                }
                RaisePropertyChanged("IsCustom");
            }
        }

        #region 月年时间
        /// <summary>
        /// 年
        /// </summary>
        public bool IsYear
        {
            get { return _isYear; }
            set
            {
                _isYear = value;
                if (value)
                {
                    // Each preset takes its range from the current time when the flag is set; a
                    // report started later still uses those stored dates and does not recompute
                    // them.
                    this.StartDate = DateTime.Now.AddYears(-1);
                    this.EndDate = DateTime.Now;
                    this.UnitOfTime = 1;
                    this.IsEnabled = false;
                }
                RaisePropertyChanged("IsYear");
            }
        }
        /// <summary>
        /// 月
        /// </summary>
        public bool IsMonth
        {
            get { return _isMonth; }
            set
            {
                _isMonth = value;
                if (value)
                {
                    this.StartDate = DateTime.Now.AddMonths(-1);
                    this.EndDate = DateTime.Now;
                    this.UnitOfTime = 3;
                    this.IsEnabled = false;
                }
                RaisePropertyChanged("IsMonth");
            }
        }
        /// <summary>
        /// 周
        /// </summary> 
        public bool IsWeek
        {
            get { return _isWeek; }
            set
            {
                _isWeek = value;
                if (value)
                {
                    this.StartDate = DateTime.Now.AddDays(-7);
                    this.EndDate = DateTime.Now;
                    this.UnitOfTime = 4;
                    this.IsEnabled = false;
                }
                RaisePropertyChanged("IsWeek");
            }
        }
        /// <summary>
        /// 天
        /// </summary>
        public bool IsDay
        {
            get { return _isDay; }
            set
            {
                _isDay = value;
                if (value)
                {
                    this.StartDate = DateTime.Now.AddDays(-1);
                    this.EndDate = DateTime.Now;
                    this.UnitOfTime = 5;
                    this.IsEnabled = false;
                }
                RaisePropertyChanged("IsDay");
            }
        }
        #endregion

        #endregion

        #region 事件
        #region 下载关键词报告
        //下载关键词报告
        public void DownLoadKeywordReport()
        {
            // Because || short-circuits, ValidateDate runs only when Validate passes, so the date
            // message boxes never appear while other fields are invalid.
            if (!Validate() || !ValidateDate())//验证数据
            {
                return;//验证不通过返回空
            }
             bool isOk = false;//是否可以估算

            // A null list and an empty list both end with the same prompt to choose keywords, and
            // no request is made.
            if (this.SelectedKeywordList != null)//选择关键词
            {
                if (this.SelectedKeywordList.Count > 0)//如果选择的关键词存在
                {
                    // The view is asked to close here, before the 100-keyword prompt, so it closes
                    // even when the user cancels that prompt and nothing is estimated.
                    this.CloseWindow = true;//关闭当前窗口


                    // Ids keep list order, so the cap keeps the first 100 selected keywords; for
                    // example, with 130 selected and OK pressed, 100 ids are sent.
                    List<long> keywordIdList = this.SelectedKeywordList.Select(k => k.KeywordID).ToList();//选择的关键词的id列表
                    // Exactly 100 keywords goes ahead without a prompt; the question appears only
                    // for 101 or more.
                    if (this.SelectedKeywordList.Count > 100)
                    {
                        var r = MessageBoxInDispatcher.Show("估算工具仅能同时估算100关键词，是否估算前100选中的关键词", "询问", MessageBoxButton.OKCancel);//弹出提示框
                        if (r == MessageBoxResult.OK)
                        {
                            keywordIdList = keywordIdList.Take(100).ToList();//只取前100个关键词
                            isOk = true;//可以继续估算
                        }
                        else
                        {
                            isOk = false;//不可以继续估算
                        }
                    }
                    else
                    {
                        isOk = true;
                    }

                    //调用服务端方法查询信息--异步调用
                    if (isOk)//可以继续估算
                    {
                        // The busy indicator is shown before the background call starts. It is
                        // released either in the callback or, if starting the call throws, in the
                        // outer catch.
                        BusyManager.GoToBusyState("正在估算关键词排名区间...");
                        this.EstimateKeywordRankViewModel = new EstimateKeywordRankViewModel();//初始化估算排名区间数据
                        this.EstimateKeywordRankViewModel.KeywordRankWarpList.Clear();//清除数据

                        {//异步调用下载关键词的方法
                            // Wrapping the business method in a Func allows BeginInvoke, which
                            // runs it on a thread-pool thread. The id list, dates and unit are
                            // evaluated as arguments at the moment of the call, and the UI stays
                            // responsive.
                            Func<List<long>, DateTime, DateTime, int, List<KeywordRankInterval>> funcKeywordRank = KeywordBll.DownLoadKeywordReport;
                            try
                            {
                                funcKeywordRank.BeginInvoke(keywordIdList, this.StartDate, this.EndDate, this.UnitOfTime,
                         res =>
                         {
                             try
                             {
                                 // Releasing the busy state before EndInvoke means it is cleared
                                 // even when EndInvoke rethrows an exception from the business
                                 // call; that exception goes to the catch below.
                                 BusyManager.ReleaseBusyState();

                                 //估算信息
                                 var keywordRankIntervalList = funcKeywordRank.EndInvoke(res);
                                 //用于输出展示
                                 this.EstimateKeywordRankViewModel.SelectedKeywordList = this.SelectedKeywordList;//赋初值
                                 // The estimate view model gets the full selection just above,
                                 // even when only the first 100 ids were sent, together with the
                                 // returned intervals.
                                 this.EstimateKeywordRankViewModel.ResultKeywordRankList = keywordRankIntervalList;                             
                                // MetaDataResult runs on the callback's pool thread. Only the
                                // Raise call is marshalled to the application dispatcher, so
                                // handlers of the request run on the UI thread.
                                EstimateKeywordRankViewModel.MetaDataResult();
                                Application.Current.Dispatcher.Invoke(new Action(() =>
                                       this.SendEstimateKeywordRankRequest.Raise(this.EstimateKeywordRankViewModel)));                   //输出方法

                             }
                             catch (Exception ex)
                             {

                                 // Exceptions from EndInvoke, MetaDataResult or the dispatch end
                                 // here on the pool thread, after the busy state was already
                                 // released.
                                 ExceptionCommon.ExceptionCatch(ex);
                             }
                         },
                        null);
                            }
                            catch (Exception ex)
                            {
                                //出现异常时关闭提示信息
                                BusyManager.ReleaseBusyState();
                                // Reached only when starting the call throws; the callback then
                                // never runs, so the busy state must be released here.
                                ExceptionCommon.ExceptionCatch(ex);
                            }



                        }

                    }
                }
                else
                {
                    MessageBoxInDispatcher.Show("请选择关键词");
                    return;
                }
            }
            else
            {
                MessageBoxInDispatcher.Show("请选择关键词");
            }
        }
        /// <summary>
        /// Start must be later than the 2009-12-01 boundary and earlier than today's midnight, and
        /// end must be later than start. Checks stop at the first failure, which shows its own
        /// message.
        /// </summary>
        private bool ValidateDate()
        {
            //验证时间
            if (this.StartDate <= DateTime.Parse("2009-12-01"))
            {
                MessageBoxInDispatcher.Show("开始时间不能早于2009-12-01！");
                return false;
            }
            // The comparison is against DateTime.Now.Date, so any time yesterday passes. At 10:00,
            // the day preset gives a start of 10:00 the previous day, which is before today's
            // midnight, while a custom start dated today is rejected.
            if (this.StartDate >= DateTime.Now.Date)
            {
                MessageBoxInDispatcher.Show("开始时间不能晚于当前时间！");
                return false;
            }
            // Equal start and end also fail, because the check uses <=.
            if (this.EndDate <= this.StartDate)
            {
                MessageBoxInDispatcher.Show("结束时间不能早于开始时间！");
                return false;
            }
            return true;
        }
        #endregion

        #region 窗体显示
        /// <summary>
        /// Starts as null. Both the report path and the cancel path set it to true, which raises a
        /// change notification for the bound view.
        /// </summary>
        private bool? _closeWindow = null;
        /// <summary>
        /// 关闭窗口
        /// </summary>
        public bool? CloseWindow
        {

            get { return _closeWindow; }
            set
            {
                _closeWindow = value;
                RaisePropertyChanged("CloseWindow");
            }
        }
        #endregion
        #region 窗口命令
        /// <summary>
        /// Assigned once in the constructor; the setter still raises a notification if the command
        /// is replaced.
        /// </summary>
        private DelegateCommand _windowsCancelCommand;

        public DelegateCommand WindowsCancelCommand
        {
            get { return _windowsCancelCommand; }
            set
            {
                _windowsCancelCommand = value;
                RaisePropertyChanged("WindowsCancelCommand");
            }
        }
        #endregion
        #region 点击按钮数据设定
        /// <summary>
        ///取消
        /// </summary>
        private void WindowsCancel()
        {
            // Cancel marks Confirmed as false and requests a close, and no report is started.
            Confirmed = false;
            this.CloseWindow = true;

        }
        #endregion
        #endregion
    }
}
