/*
 * A view model for a dialog that picks a date range and time unit, then fetches a keyword rank
 * report for the selected keywords. Choosing Year, Month, Week, Day or Custom fills StartDate,
 * EndDate, UnitOfTime and IsEnabled together, and the constructor starts on Day.
 * DownLoadKeywordReport checks those values and the selection, and trims the selection to 100 IDs
 * if the user agrees. It then calls KeywordBll on a background delegate and hands the results to a
 * fresh EstimateKeywordRankViewModel, raised through SendEstimateKeywordRankRequest on the UI
 * dispatcher. CloseWindow and WindowsCancelCommand signal the view to close the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Busy;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM
{
    /// <summary>
    /// 伺服器端指定關鍵字搜尋結果下載選項
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class KeywordDateChangeViewModel : DataErrorInfoBase
    {
        /// <summary>
        /// Backing field for the result view model; DownLoadKeywordReport replaces it with a new
        /// instance on every run, so earlier results are not reused.
        /// </summary>
        private EstimateKeywordRankViewModel _estimateKeywordRankViewModel;

        /// <summary>
        /// 注入前置作業時間
        /// </summary>
        [Import]
        public EstimateKeywordRankViewModel EstimateKeywordRankViewModel
        {
            get { return _estimateKeywordRankViewModel; }
            set
            {
                _estimateKeywordRankViewModel = value;
                RaisePropertyChanged("EstimateKeywordRankViewModel");
            }
        }

        #region 自訂義

        /// <summary>
        ///     建構式,初始化所有欄位
        /// </summary>
        [ImportingConstructor]
        public KeywordDateChangeViewModel()
        {
            // Null leaves the view with no close request until a download or cancel sets it to
            // true.
            _closewindow = null;
            DownLoadKeywordReportCommand = new DelegateCommand(DownLoadKeywordReport);
            SendEstimateKeywordRankRequest = new InteractionRequest<EstimateKeywordRankViewModel>();
            // Set last so the dialog opens with the Day range already filled: StartDate one day
            // before now, EndDate now, UnitOfTime 5, dates not editable.
            IsDay = true;
            WindowsCancelCommand = new DelegateCommand(WindowsCancel);
        }

        #endregion

        /// <summary>展示前置作業時間用</summary>
        public InteractionRequest<EstimateKeywordRankViewModel> SendEstimateKeywordRankRequest { get; private set; }

        #region DownLoadKeywordReportCommand 指令：下載關鍵字報告

        /// <summary>下載關鍵字報告</summary>
        public DelegateCommand DownLoadKeywordReportCommand { get; private set; }
        /// <summary>
        /// 關鍵字 BLL 
        /// </summary>
        private KeywordBusiness _keywordBll;
        /// <summary>
        /// 關鍵字 BLL
        /// </summary>
        public KeywordBusiness KeywordBll
        {
            get
            {
                // Created on first access and then reused for every later download from this
                // instance.
                if (_keywordBll == null)
                {
                    _keywordBll = new KeywordBusiness();
                }
                return _keywordBll;
            }

        }

        private List<Keyword> _selectedKeywordList;
        /// <summary>
        /// 選取的關鍵字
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

        private bool _result;
        /// <summary>
        /// 後端處理結果，true成功，false處理失敗(有Exception) 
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

        private DateTime _startDate;
        /// <summary>
        /// 搜尋起始時間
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

        private DateTime _endDate;
        /// <summary>
        /// 搜尋結束時間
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

        private int _unitOfTime;
        /// <summary>
        /// 時間單位(年月周天)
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

        private bool _isenabled;
        /// <summary>
        /// 起始結束時間是否可手動修改
        /// </summary>
        public bool IsEnabled
        {
            get { return _isenabled; }
            set
            {
                _isenabled = value;
                RaisePropertyChanged("IsEnabled");
            }
        }
        private bool _isCustom;
        /// <summary>
        /// 是否為自訂義
        /// </summary>
        public bool IsCustom
        {
            get { return _isCustom; }
            set
            {
                _isCustom = value;
                // Only a true value fills in the range; setting false only changes the flag, and
                // the dates stay as the last option left them.
                if (value)
                {
                    // Starts from the same one-day range as Day, but with its own unit value and
                    // editable dates, so the user can change the range.
                    StartDate = DateTime.Now.AddDays(-1);
                    EndDate = DateTime.Now;
                    UnitOfTime = 8;
                    IsEnabled = true;
                }
                RaisePropertyChanged("IsCustom");
            }
        }

        private bool _isyear;
        /// <summary> 是否為年 </summary>
        public bool IsYear
        {
            get { return _isyear; }
            set
            {
                _isyear = value;
                if (value)
                {
                    // The range ends at the current moment, so EndDate holds the time of day, not
                    // midnight.
                    StartDate = DateTime.Now.AddYears(-1);
                    EndDate = DateTime.Now;
                    UnitOfTime = 1;
                    IsEnabled = false;
                }
                RaisePropertyChanged("IsYear");
            }
        }

        private bool _ismonth;
        /// <summary> 是否為月 </summary>
        public bool IsMonth
        {
            get { return _ismonth; }
            set
            {
                _ismonth = value;
                if (value)
                {
                    StartDate = DateTime.Now.AddMonths(-1);
                    EndDate = DateTime.Now;
                    UnitOfTime = 3;
                    IsEnabled = false;
                }
                RaisePropertyChanged("IsMonth");
            }
        }

        private bool _isweek;
        /// <summary> 是否為週 </summary>
        public bool IsWeek
        {
            get { return _isweek; }
            set
            {
                _isweek = value;
                if (value)
                {
                    // Example: chosen at 15:00 on a given day, StartDate is 15:00 seven days
                    // earlier and EndDate is 15:00 today, which passes every DataCheck rule.
                    StartDate = DateTime.Now.AddDays(-7);
                    EndDate = DateTime.Now;
                    UnitOfTime = 4;
                    IsEnabled = false;
                }
                RaisePropertyChanged("IsWeek");
            }
        }

        private bool _isday;
        /// <summary> 是否為天 </summary>
        public bool IsDay
        {
            get { return _isday; }
            set
            {
                _isday = value;
                if (value)
                {
                    // One day back lands before today's midnight, so the StartDate rule in
                    // DataCheck passes for this default.
                    StartDate = DateTime.Now.AddDays(-1);
                    EndDate = DateTime.Now;
                    UnitOfTime = 5;
                    IsEnabled = false;
                }
                RaisePropertyChanged("IsDay");
            }
        }

        /// <summary>
        ///     執行 DownLoadKeywordReportCommand.
        /// </summary>
        public void DownLoadKeywordReport()
        {
            
            // The || stops early, so DataCheck and its message boxes run only after Validate has
            // passed.
            if (!Validate() || !DataCheck())
            {
                return;
            }
            if (SelectedKeywordList != null)
            {
                if (SelectedKeywordList.Count > 0)
                {
                    // Set as soon as a non-empty selection passes the checks, before the 100-item
                    // confirmation is answered.
                    CloseWindow = true;
                    //超過100筆選中的關鍵字則OPEN CONFERM BOX 詢問只搜尋前100筆
                    var isOk = false;
                    // IDs keep the order of SelectedKeywordList, so trimming below keeps the first
                    // 100 selected.
                    var kwidlist = SelectedKeywordList.Select(a => a.KeywordID).ToList();
                    if (SelectedKeywordList.Count > 100)
                    {
                        var result = MessageBoxInDispatcher.Show("提示", "所選關鍵字超過100筆，將只取前100筆關鍵字查詢，確定嗎?", MessageBoxButton.OKCancel);
                        if (result == MessageBoxResult.OK)
                        {
                            // Example: with 150 selected and OK pressed, IDs 1 to 100 in list
                            // order are sent and the other 50 are dropped.
                            kwidlist = kwidlist.Take(100).ToList();
                            //超過100筆，選取前100筆
                            isOk = true;
                        }
                        else
                        {
                            isOk = false;
                        }
                    }
                    else
                    {
                        //沒有超過100筆，取所有
                        isOk = true;
                    }
                    // isOk stays false only when the user cancels the over-100 prompt; in that
                    // case nothing is fetched.
                    if (isOk)//正式開始撈
                    {
                        // The busy state is released at the start of the callback, or in the catch
                        // below if starting the call throws.
                        BusyManager.GoToBusyState("Busy");
                        EstimateKeywordRankViewModel = new EstimateKeywordRankViewModel();
                        EstimateKeywordRankViewModel.KeywordRankWarpList.Clear();
                        // Create a copy of the "TDelegate" delegate.
                        Func<List<long>, DateTime, DateTime, int, List<KeywordRankInterval>> funcKeywordRank = KeywordBll.DownLoadKeywordReport;
                        try
                        {
                            // BeginInvoke runs the download on a thread-pool thread and returns at
                            // once; the lambda runs on that worker thread when the call finishes.
                            funcKeywordRank.BeginInvoke(kwidlist, StartDate, EndDate, UnitOfTime,
                                res =>
                                {
                                    {
                                        try
                                        {
                                            // Retrieve the results of the asynchronous call.
                                            BusyManager.ReleaseBusyState();

                                            // EndInvoke returns the download result, or rethrows
                                            // any exception from the background call so the catch
                                            // below can pass it to ExceptionCommon.
                                            var result = funcKeywordRank.EndInvoke(res);
                                            // The result view model gets the full selected list,
                                            // while the request may have carried only the first
                                            // 100 IDs.
                                            EstimateKeywordRankViewModel.SelectedKeywordList = SelectedKeywordList;
                                            EstimateKeywordRankViewModel.ResultKeywordRankList = result;
                                            EstimateKeywordRankViewModel.MetaDataResult();
                                            // The callback is not on the UI thread, so raising the
                                            // interaction request is sent to the application
                                            // dispatcher.
                                            Application.Current.Dispatcher.Invoke(new Action(() => SendEstimateKeywordRankRequest.Raise(EstimateKeywordRankViewModel)));
                                        }
                                        catch (Exception ex)
                                        {
                                            ExceptionCommon.ExceptionCatch(ex);
                                        }
                                    }
                                }, null);
                        }
                        catch (Exception ex)
                        {
                            // Reached only if starting the call throws; failures during the
                            // download surface through EndInvoke instead.
                            BusyManager.ReleaseBusyState();
                            ExceptionCommon.ExceptionCatch(ex);
                        }
                        
                    }
                }
                else
                {
                    // An empty list and a null list both end here with the same prompt and no
                    // request.
                    MessageBoxInDispatcher.Show("請先選擇關鍵字!");
                }
            }
            else
            {
                MessageBoxInDispatcher.Show("請先選擇關鍵字!");
            }
        }

        /// <summary>
        /// 手動限制起用結束時間不能大於今天,且兩時間差至少一天
        /// </summary>
        /// <returns></returns>
        private bool DataCheck()
        {
            // Start dates at or before this instant are rejected before any other date rule is
            // checked.
            var minDate = DateTime.Parse("1753/1/1 12:00:00 AM");
            if (StartDate <= minDate)
            {
                MessageBoxInDispatcher.Show("時間不能小於1753/1/1 12:00:00 AM");
                return false;
            }
            // Compared with today's midnight, so any start time today fails. Example: at 10:00, a
            // start of 09:00 today is rejected, while 23:59 yesterday is accepted.
            if (StartDate >= DateTime.Now.Date)
            {
                MessageBoxInDispatcher.Show("起始時間不能大於或等於今天");
                return false;
            }
            // Equal start and end are rejected as well, so the range must be longer than zero.
            if (EndDate <= StartDate)
            {
                MessageBoxInDispatcher.Show("結束時間應大於或等於起始時間");
                return false;
            }
            return true;

        }
        #endregion

        #region CloseWinow

        /// <summary>
        /// Nullable so the view can tell "no request yet" (null) apart from a request to close
        /// (true).
        /// </summary>
        private bool? _closewindow;

        /// <summary>
        /// 點選下載按鈕關閉視窗
        /// </summary>
        public bool? CloseWindow
        {
            get { return _closewindow; }
            set
            {
                _closewindow = value;
                RaisePropertyChanged("CloseWindow");
            }
        }

        #endregion
        #region Cancle Command

        private DelegateCommand _windowsCancelCommand;
        /// <summary>
        /// 取消視窗
        /// </summary>
        public DelegateCommand WindowsCancelCommand
        {
            get { return _windowsCancelCommand; }
            set
            {
                _windowsCancelCommand = value;
                RaisePropertyChanged("WindowsCancelCommand");
            }
        }
        /// <summary>
        /// 指定取消視窗的處理行為
        /// </summary>
        private void WindowsCancel()
        {
            // Confirmed is set false first, so whatever reacts to the close can see that the
            // dialog was cancelled and not confirmed.
            Confirmed = false; 
            CloseWindow = true;
        }
        #endregion
    }
}
