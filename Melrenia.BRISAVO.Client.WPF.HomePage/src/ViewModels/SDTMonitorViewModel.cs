/*
 * Backs a monitor view with two date-ranged loads from the BRISAVO service for the current user's
 * Sem_Id: a daily cost series for a chart and a per-keyword cost table. The constructor fills both
 * with preset "0". QueryPicCommand and QueryListCommand rerun them with a preset code, or with the
 * current begin and end properties for any other code. Each load applies the preset, rejects
 * inverted or over-long ranges with a message box, shows its loading flag and calls the service
 * through delegate BeginInvoke. The callback clears the flag and stores the results in bound
 * properties. For the chart it also publishes KeyWordMonitorEvent with the same "semload" key the
 * chart source is built with.
 */
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.HomePage.Common;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Practices.ServiceLocation;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.ViewModels
{
    [Export]
    public class SDTMonitorViewModel : NotificationObject
    {
        #region 全局变量
        private string _monitorName;
        /// <summary>
        /// The default of 12 matches the hidden _msgBorder default; the MsgBorder setter switches
        /// this between 12 and 35.
        /// </summary>
        private int _msgHeight = 12;
        private Visibility _msgBorder = Visibility.Hidden;
        private KeyWordMonitorSource _rankKeyWordMonitorEntityOC;
        private ObservableCollection<SemCostKeywordModel> _keyWordMonitorList;
        private Visibility _picLoad;
        private Visibility _listLoad;

        private DateTime listBeginTime;
        private DateTime listEndTime;
        private DateTime picBeginTime;
        private DateTime picEndTime;


        private DelegateCommand<string> queryListCommand;
        private DelegateCommand<string> queryPicCommand;


        #endregion

        #region 属性

        /// <summary>
        /// 监视器名称
        /// </summary>
        public string MonitorName
        {
            get { return _monitorName; }
            set
            {
                _monitorName = value;
                RaisePropertyChanged("MonitorName");
            }
        }


        /// <summary>
        /// Resolved from the ServiceLocator on every access, so ServiceLocator.Current must be set
        /// before a chart load completes.
        /// </summary>
        public IEventAggregator EventAggregator
        {
            get
            {
                return (IEventAggregator)ServiceLocator.Current.GetService(typeof(IEventAggregator));
            }
        }

        /// <summary>
        /// Palette for chart series; this class reads only index 0 because each chart load builds a
        /// single series.
        /// </summary>
        public static Color[] ChartLineColor = new Color[6] { Color.FromRgb(147, 203, 240), Color.FromRgb(117, 168, 218), Color.FromRgb(255, 149, 104), Color.FromRgb(148, 208, 154), Color.FromRgb(255, 196, 18), Color.FromRgb(180, 99, 154) };



        /// <summary>
        /// 排名关键词监视器
        /// </summary>
        public KeyWordMonitorSource RankKeyWordMonitorEntityOC
        {
            get { return _rankKeyWordMonitorEntityOC; }
            set { _rankKeyWordMonitorEntityOC = value; RaisePropertyChanged("RankKeyWordMonitorEntityOC"); }
        }

        /// <summary>
        /// 排名变化表格的绑定数据
        /// </summary>
        public ObservableCollection<SemCostKeywordModel> KeyWordMonitorList
        {
            get { return _keyWordMonitorList; }
            set { _keyWordMonitorList = value; RaisePropertyChanged("KeyWordMonitorList"); }
        }

        public Visibility PicLoad
        {
            get { return _picLoad; }
            set { _picLoad = value; RaisePropertyChanged("PicLoad"); }
        }
        public Visibility ListLoad
        {
            get { return _listLoad; }
            set { _listLoad = value; RaisePropertyChanged("ListLoad"); }
        }

        public int MsgHeight
        {
            get { return _msgHeight; }
            set { _msgHeight = value; RaisePropertyChanged("MsgHeight"); }
        }

        public System.Windows.Visibility MsgBorder
        {
            get { return _msgBorder; }
            set
            {
                _msgBorder = value;
                // Visible grows the message area to 35 and any other value shrinks it to 12;
                // MsgHeight is raised before MsgBorder itself.
                if (value == Visibility.Visible)
                {
                    MsgHeight = 35;
                }
                else
                {
                    MsgHeight = 12;
                }
                RaisePropertyChanged("MsgBorder");
            }
        }
        public DateTime ListBeginTime
        {
            get { return listBeginTime; }
            set { listBeginTime = value; RaisePropertyChanged("ListBeginTime"); }
        }
        public DateTime ListEndTime
        {
            get { return listEndTime; }
            set { listEndTime = value; RaisePropertyChanged("ListEndTime"); }
        }
        public DateTime PicBeginTime
        {
            get { return picBeginTime; }
            set { picBeginTime = value; RaisePropertyChanged("PicBeginTime"); }
        }
        public DateTime PicEndTime
        {
            get { return picEndTime; }
            set { picEndTime = value; RaisePropertyChanged("PicEndTime"); }
        }
        public DelegateCommand<string> QueryListCommand
        {
            get
            {
                return queryListCommand;
            }
            set
            {
                queryListCommand = value;
                RaisePropertyChanged("QueryListCommand");
            }
        }


        public DelegateCommand<string> QueryPicCommand
        {
            get
            {
                return queryPicCommand;
            }
            set
            {
                queryPicCommand = value;
                RaisePropertyChanged("QueryPicCommand");
            }
        }
        #endregion


        /// <summary>
        /// MEF uses this parameterless constructor, but the view also creates instances directly
        /// with new.
        /// </summary>
        [ImportingConstructor]
        public SDTMonitorViewModel()
        {
            // The "semload" key given here is the same one published after each chart load in
            // GetPicData.
            RankKeyWordMonitorEntityOC = new KeyWordMonitorSource("semload");
            ListLoad = Visibility.Collapsed;
            PicLoad = Visibility.Collapsed;

            KeyWordMonitorList = new ObservableCollection<SemCostKeywordModel>();
            MonitorName = "排名监视器";
            // Both list dates start at today, and GetListData("0") below sets them again through
            // the properties.
            listBeginTime = DateTime.Now.Date;
            ListEndTime = DateTime.Now.Date;
            // Both service calls start here, before the commands are created, so loading begins as
            // soon as the view model is constructed.
            getData();
            QueryListCommand = new DelegateCommand<string>(GetListData);
            QueryPicCommand = new DelegateCommand<string>(GetPicData);

        }
        /// <summary>
        /// Initial load: the last seven days for the chart and today only for the table.
        /// </summary>
        private void getData()
        {
            GetPicData("0");
            GetListData("0");
        }
        /// <summary>
        /// type is a preset code: "0" means the last seven days including today, "1" the previous
        /// Monday-to-Sunday week and "2" the previous calendar month. Any other value keeps
        /// PicBeginTime and PicEndTime as they are.
        /// </summary>
        private void GetPicData(string type)
        {
            switch (type)
            {
                case "0":
                    PicBeginTime = DateTime.Now.Date.AddDays(-6);
                    PicEndTime = DateTime.Now.Date;
                    break;
                case "1":
                    // Maps Sunday to 7 so that Monday is 1. On a Wednesday num is 3, giving a
                    // begin of today-9 (last week's Monday) and an end of today-3 (last Sunday).
                    int num = DateTime.Now.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)DateTime.Now.DayOfWeek;
                    PicBeginTime = DateTime.Now.Date.AddDays((1 - num) - 7);
                    PicEndTime = DateTime.Now.Date.AddDays(-num);
                    break;
                case "2":
                    // First moves to day 1 of this month, then back one month. On March 15 this
                    // gives February 1, and the end below, today minus 15 days, is the last day of
                    // February.
                    PicBeginTime = DateTime.Now.Date.AddDays(1 - DateTime.Now.Day).AddMonths(-1);
                    PicEndTime = DateTime.Now.Date.AddDays(-DateTime.Now.Day);
                    break;
            }

            if (PicBeginTime > PicEndTime)
            {
                MessageBoxInDispatcher.Show("查询开始时间要小于等于结束时间！");
                return;
            }

            // Preset dates are at midnight, so a 30-day difference allows at most 31 calendar days
            // inclusive, e.g. January 1 to January 31.
            if ((PicEndTime - PicBeginTime).TotalDays > 30)
            {
                MessageBoxInDispatcher.Show("查询时间段最大不能超过31天！");
                return;
            }
            BRISAVOClient client = new BRISAVOReferences().BRISAVOService;
            PicLoad = Visibility.Visible;
            // Wraps the synchronous service method in a delegate so that BeginInvoke runs it on a
            // thread-pool thread and calls the callback there when it finishes.
            Func<DateTime, DateTime, string, System.Collections.Generic.List<SemCostModel>> func = client.GetSemCostByDateRange;

            // The dates are read when BeginInvoke is called, so later edits do not change a
            // request already in flight.
            func.BeginInvoke(PicBeginTime, PicEndTime, UserInfo.Instance.Sem_Id, res =>
            {
                try
                {
                    // The flag is cleared before EndInvoke, so it goes away whether the call
                    // succeeded or threw.
                    PicLoad = Visibility.Collapsed;
                    var result = func.EndInvoke(res);
                    // Replaces the series collection on each load, so the chart holds exactly one
                    // series. Each result's Time and Cost become the entity's Time and
                    // OriginalRank.
                    RankKeyWordMonitorEntityOC.KeyWordMonitorEntityOC = new ObservableCollection<KeyWordMonitorEdit>();
                    KeyWordMonitorEdit kEdit = new KeyWordMonitorEdit();
                    kEdit.ChartLineColor = ChartLineColor[0];
                    kEdit.KeyWordMonitorEntityList = new ObservableCollection<KeyWordMonitorEntity>();
                    foreach (var item in result)
                    {
                        kEdit.KeyWordMonitorEntityList.Add(new KeyWordMonitorEntity
                        {
                            Time = item.Time,
                            OriginalRank = item.Cost
                        });
                    }
                    RankKeyWordMonitorEntityOC.KeyWordMonitorEntityOC.Add(kEdit);
                    // Published only after the new series is in place, with the key the source was
                    // constructed with.
                    EventAggregator.GetEvent<KeyWordMonitorEvent>().Publish("semload");
                }
                catch
                {
                    // Any failure, including one rethrown by EndInvoke, only hides the indicator;
                    // no message is shown.
                    PicLoad = Visibility.Collapsed;
                }

            }, null);
        }
        /// <summary>
        /// Uses the same preset scheme as GetPicData with different ranges: "0" is today only, "1"
        /// yesterday only and "2" the last 30 days through today. Any other code keeps the current
        /// list dates.
        /// </summary>
        private void GetListData(string type)
        {
            switch (type)
            {
                case "0":
                    ListBeginTime = DateTime.Now.Date;
                    ListEndTime = DateTime.Now.Date;
                    break;
                case "1":
                    ListBeginTime = DateTime.Now.Date.AddDays(-1);
                    // Reads the backing field, which the line above has just set to yesterday.
                    ListEndTime = listBeginTime;
                    break;
                case "2":
                    ListEndTime = DateTime.Now.Date;
                    // Today minus 30 spans 31 calendar days; the difference is exactly 30, so it
                    // passes the limit check below.
                    ListBeginTime = ListEndTime.AddDays(-30);
                    break;
                default:
                    break;
            }
            if (ListBeginTime > ListEndTime)
            {
                MessageBoxInDispatcher.Show("查询开始时间要小于等于结束时间！");
                return;
            }

            if ((ListEndTime - ListBeginTime).TotalDays > 30)
            {
                MessageBoxInDispatcher.Show("查询时间段最大不能超过31天！");
                return;
            }

            BRISAVOClient client = new BRISAVOReferences().BRISAVOService;
            ListLoad = Visibility.Visible;
            Func<DateTime, DateTime, string, System.Collections.Generic.List<SemCostKeywordModel>> func = client.GetSemKeywordCostByDateRange;

            func.BeginInvoke(ListBeginTime, ListEndTime, UserInfo.Instance.Sem_Id, res =>
            {
                try
                {
                    ListLoad = Visibility.Collapsed;
                    var result = func.EndInvoke(res);
                    foreach (var item in result)
                    {
                        // Searches the cached region list linearly for each row, matching
                        // RegionCode against the row's Region as text. Rows without a match keep
                        // the RegionName they were returned with.
                        var data = RegionSearchEngineCache.ListRegionSearchEngine.Where(o => o.RegionCode == item.Region.ToString()).FirstOrDefault();
                        if (data != null)
                        {
                            item.RegionName = data.SERegionName;
                        }
                    }
                    // Assigns a new collection instead of filling the old one, so the setter's
                    // change notification rebinds the grid to the full result at once.
                    KeyWordMonitorList = new ObservableCollection<SemCostKeywordModel>(result);
                }
                catch
                {
                    ListLoad = Visibility.Collapsed;
                }

            }, null);
        }
    }
}
