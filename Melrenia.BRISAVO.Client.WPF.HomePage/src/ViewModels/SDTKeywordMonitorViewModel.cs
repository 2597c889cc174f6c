/*
 * Drives a keyword monitoring chart page for a search account. When a KeyWordMonitorLoadEvent
 * arrives with an account, it loads daily rank and click series, either for the whole account or
 * for each keyword the account has registered. It fills two KeyWordMonitorSource objects and a
 * legend list. Loading runs on an async delegate. Its callback clears and refills the collections,
 * collapses the loading indicators, and publishes KeyWordMonitorEvent with each source's label and
 * then ShowKeyWordMonitorEvent, so chart views can redraw. Each load sets CurrentAccount, which
 * the add-monitor command and the permission handler then read; a message strip's visibility and
 * height follow that account's permission state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.ViewModel;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.HomePage.Common;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using Melrenia.BRISAVO.Client.WPF.Common;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.DataModels;
using System.Collections.ObjectModel;
using System.Windows.Media;
using System.Windows;
using Melrenia.BRISAVO.Client.WPF.Common.Services;
using Melrenia.BRISAVO.Client.WPF.Redirect;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.ViewModels
{
    /// <summary>
    /// 商盾统-关键词监控ViewModel
    /// </summary>
    [Export]
    public class SDTKeywordMonitorViewModel : NotificationObject
    {
        /// <summary>
        /// 颜色列表
        /// </summary>
        public static Color[] ChartLineColor = new Color[]
        { Color.FromRgb(117, 168, 218),
            Color.FromRgb(255, 149, 104),
            Color.FromRgb(148, 208, 154),
            Color.FromRgb(255, 196, 18),
           Color.FromRgb(180,99,154)};

        /// <summary>
        /// 关键词监控名称
        /// </summary>
        private string _MonitorName;

        /// <summary>
        /// 关键词监控名称
        /// </summary>
        public string MonitorName
        {
            get { return _MonitorName; }
            set
            {
                _MonitorName = value;
                // The setter always raises the notification, even when the value is unchanged.
                // ShowKeywordManager sets one of two fixed titles here depending on which loading
                // mode ran.
                RaisePropertyChanged("MonitorName");
            }
        }
        
        /// <summary>
        /// 获取当前界面展示信息的服务
        /// </summary>
        public LockKeywordBusiness LockKeywordBusiness
        {
            get
            {
                // Each read constructs a new LockKeywordBusiness, so no instance or state is kept
                // between reads. ShowKeywordManager reads it once per Baidu load to fetch the
                // registered keywords.
                return new LockKeywordBusiness();
            }
        }

        /// <summary>
        /// 通知消息传递对象
        /// </summary>
        public IEventAggregator EventAggregator
        {
            get
            {
                // Resolved from the service locator on every read rather than stored. The
                // constructor subscribes through it and every publish in ShowKeywordManager goes
                // through it, so the locator must be configured before this view model is created.
                return ServiceLocator.Current.GetInstance<IEventAggregator>();
            }
        }

        /// <summary>
        /// 推广计划排名实体列表
        /// </summary>
        private KeyWordMonitorSource _RankKeyWordMonitorEntityOC;
        /// <summary>
        /// 推广计划排名实体列表
        /// </summary>
        public KeyWordMonitorSource RankKeyWordMonitorEntityOC
        {
            // Source for the rank chart. The constructor creates it once; later loads only clear
            // and refill its inner KeyWordMonitorEntityOC collection, so this setter's
            // notification normally fires only during construction.
            get { return _RankKeyWordMonitorEntityOC; }
            set
            {
                _RankKeyWordMonitorEntityOC = value;
                RaisePropertyChanged("RankKeyWordMonitorEntityOC");
            }
        }

        /// <summary>
        /// 关键词排名实体列表
        /// </summary>
        private ObservableCollection<KeyWordMonitorEdit> _KeyWordMonitorList;

        /// <summary>
        /// 关键词排名实体列表
        /// </summary>
        public ObservableCollection<KeyWordMonitorEdit> KeyWordMonitorList
        {
            // Legend entries, each a keyword name with its line color and no series. Only the
            // keyword mode of ShowKeywordManager fills it; the account-wide mode and the non-Baidu
            // path leave it empty.
            get { return _KeyWordMonitorList; }
            set
            {
                _KeyWordMonitorList = value;
                RaisePropertyChanged("KeyWordMonitorList");
            }
        }

        /// <summary>
        /// 点击量实体列表
        /// </summary>
        private KeyWordMonitorSource _ClickKeyWordMonitorEntityOC;
        /// <summary>
        /// 点击量实体列表
        /// </summary>
        public KeyWordMonitorSource ClickKeyWordMonitorEntityOC
        {
            // Source for the click chart. In every loading path it is filled alongside the rank
            // source with the same number of lines, in the same order, with matching names and
            // colors.
            get { return _ClickKeyWordMonitorEntityOC; }
            set
            {
                _ClickKeyWordMonitorEntityOC = value;
                RaisePropertyChanged("ClickKeyWordMonitorEntityOC");
            }
        }

        /// <summary>
        /// 推广计划排名读取界面状态
        /// </summary>
        private System.Windows.Visibility _RankLoad;
        /// <summary>
        /// 推广计划排名读取界面状态
        /// </summary>
        public System.Windows.Visibility RankLoad
        {
            // Loading indicator for the rank chart. It is set Visible when a Baidu load starts and
            // Collapsed when the callback finishes or throws; the non-Baidu path never shows it.
            get { return _RankLoad; }
            set
            {
                _RankLoad = value;
                RaisePropertyChanged("RankLoad");
            }
        }

        /// <summary>
        /// 点击量读取界面状态
        /// </summary>
        private System.Windows.Visibility _ClickLoad;
        /// <summary>
        /// 点击量读取界面状态
        /// </summary>
        public System.Windows.Visibility ClickLoad
        {
            // Loading indicator for the click chart, driven by the same rules as RankLoad but
            // collapsed in its own step.
            get { return _ClickLoad; }
            set
            {
                _ClickLoad = value;
                RaisePropertyChanged("ClickLoad");
            }
        }

        /// <summary>
        /// 提示框高度
        /// </summary>
        private int _MsgHeight;

        /// <summary>
        /// 提示框高度
        /// </summary>
        public int MsgHeight
        {
            get { return _MsgHeight; }
            // Height of the message strip. The MsgBorder setter writes it, 35 when the strip is
            // Visible and 12 otherwise, so it is rarely set on its own.
            set { _MsgHeight = value; RaisePropertyChanged("MsgHeight"); }
        }
        
        /// <summary>
        /// 提示框的展开属性
        /// </summary>
        private System.Windows.Visibility _MsgBorder;

        /// <summary>
        /// 提示框的展开属性
        /// </summary>
        public System.Windows.Visibility MsgBorder
        {
            get { return _MsgBorder; }
            set
            {
                // MsgHeight is assigned before MsgBorder raises its own notification, so bound
                // views see the height change first.
                _MsgBorder = value;
                // Both Hidden and Collapsed count as not visible here, so either one gives a
                // height of 12.
                if (value != Visibility.Visible)
                    MsgHeight = 12;
                else
                    MsgHeight = 35;

                RaisePropertyChanged("MsgBorder");
            }
        }

        /// <summary>
        /// 数据实现类
        /// </summary>
        KeywordMonitorGetData getData;

        /// <summary>
        /// 当前账户信息
        /// </summary>
        Account CurrentAccount = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        public SDTKeywordMonitorViewModel()
        {
            // The backing fields are set directly, so no notifications fire during construction. A
            // Hidden border with height 12 is the same pair the MsgBorder setter would produce.
            _MsgHeight = 12;
            _MsgBorder = System.Windows.Visibility.Hidden;
            //锁新展示
            refreshLock = new object();

            // When permissions finish loading, the handler re-evaluates the message strip for
            // whatever CurrentAccount holds at that moment. That is null until the first load
            // event has delivered an account.
            Activity.ActivityInstance.OnLoadPermissionCompleted += (o, s) =>
            {
                PermissionAccount(CurrentAccount);
            };

            //绑定订阅事件
            EventAggregator.GetEvent<KeyWordMonitorLoadEvent>().Subscribe(ShowKeywordManager);

            //数据实现类
            getData = new KeywordMonitorGetData();
            //初始化推广计划排名数据 
            this.RankKeyWordMonitorEntityOC = new KeyWordMonitorSource("排名加入关键词");

            //初始化关键词点击量数据 
            this.ClickKeyWordMonitorEntityOC = new KeyWordMonitorSource("点击量加入关键词");
            // The interaction request and commands are created before any load, so the view's
            // bindings find non-null objects. AddKeywordMonitorAction relies on this request being
            // set here.
            this.SendSDTAddKeywordMonitorViewRequest = new InteractionRequest<SDTAddKeywordMonitorViewModel>();
            // The command is built without a can-execute delegate, so it stays enabled. The checks
            // for a loaded Baidu account are made inside the action instead.
            this.AddKeywordMonitorCommand = new DelegateCommand(AddKeywordMonitorAction);
            //初始化界面状态
            this.RankLoad = Visibility.Collapsed;
            this.ClickLoad = Visibility.Collapsed;
            // The legend collection is created once here; later loads only clear and refill it, so
            // views bound to it keep the same instance.
            this.KeyWordMonitorList = new ObservableCollection<KeyWordMonitorEdit>();
            // Starts empty and becomes a title only after the first successful Baidu load.
            this.MonitorName = "";
            OpenWebPageCommand=new DelegateCommand(OpenWebPageCommandAction);
        }

        #region 逻辑方法

        /// <summary>
        /// Asks Activity.ActivityInstance for a visibility for the given account and routes it
        /// through MsgBorder, which also sets MsgHeight. It is called at the start of every load
        /// and again when permissions finish loading.
        /// </summary>
        void PermissionAccount(Account account)
        {
            //提示信息
            this.MsgBorder = Activity.ActivityInstance.AccountVisibility(account);
        }

        /// <summary>
        /// 加入监控事件的订阅
        /// </summary>
        void AddKeywordMonitorAction()
        {
            //判断是否选中了账户
            if (CurrentAccount == null)
            {
                // Only ShowKeywordManager sets CurrentAccount, so until a load event has delivered
                // an account the command just shows this message.
                MessageBoxInDispatcher.Show("请选择账户！");
                return;
            }
            else if (CurrentAccount.SearchEngineID != (long)SearchEngineType.Baidu)
            {
                // Only Baidu accounts may create monitors, which matches the only path in
                // ShowKeywordManager that actually fetches data.
                MessageBoxInDispatcher.Show("您所选账户不是百度账户，目前只支持百度账户创建关键词监控！");
                return;
            }
            // The dialog view model receives the account's SEAccountID cast to long. It is raised
            // through the interaction request so the bound view can display it.
            SDTAddKeywordMonitorViewModel addDialog = new SDTAddKeywordMonitorViewModel((long)CurrentAccount.SEAccountID);
            this.SendSDTAddKeywordMonitorViewRequest.Raise(addDialog, r =>
            {
                // Only a confirmed dialog triggers a full reload for the same account, so the new
                // monitor shows up in both charts. A cancelled dialog leaves the charts as they
                // were.
                if (r.Confirmed)
                {
                    //刷新
                    ShowKeywordManager(CurrentAccount);
                }
            });
        }

        #region 逻辑数据展示

        /// <summary>
        /// Guards the start of a load: the registered-keyword lookup and the BeginInvoke call
        /// happen inside it. The callback that fills the collections runs later on another thread,
        /// outside the lock.
        /// </summary>
        object refreshLock;

        /// <summary>
        /// Handles KeyWordMonitorLoadEvent and the refresh after a confirmed add dialog. Non-Baidu
        /// accounts get empty charts straight away. Baidu accounts load asynchronously, by account
        /// if no keywords are registered and by keyword otherwise. Every successful path ends with
        /// one KeyWordMonitorEvent per source and then ShowKeyWordMonitorEvent.
        /// </summary>
        private void ShowKeywordManager(Account account)
        {
            // PermissionAccount runs before CurrentAccount is replaced, but it uses the passed
            // account, so the message strip already reflects the new account.
            PermissionAccount(account);
            // The next test dereferences account, so a null payload throws there rather than being
            // treated as no selection.
            CurrentAccount = account;
            // 不是百度推广账户
            if (account.SearchEngineID != (long)SearchEngineType.Baidu)
            {
                //加入的关键词
                RankKeyWordMonitorEntityOC.KeyWordMonitorEntityOC.Clear();
                //加入点击量的数据
                ClickKeyWordMonitorEntityOC.KeyWordMonitorEntityOC.Clear();

                // The legend is cleared too. The published strings are the same labels given to
                // the two sources in the constructor, so listeners can tell which chart to redraw.
                KeyWordMonitorList.Clear();
                EventAggregator.GetEvent<KeyWordMonitorEvent>().Publish("排名加入关键词");
                EventAggregator.GetEvent<KeyWordMonitorEvent>().Publish("点击量加入关键词");
                // The completion notice is sent on this synchronous path as well as on both
                // asynchronous success paths.
                EventAggregator.GetEvent<ShowKeyWordMonitorEvent>().Publish("获取关键词完成");
            }
            else
            {
                // Both indicators are shown before the async call starts; every completion or
                // failure path below collapses them again.
                this.RankLoad = Visibility.Visible;
                this.ClickLoad = Visibility.Visible;

                //颜色变换
                int colorindex = 0;
                lock (refreshLock)
                {
                    // The registered monitor keywords for this account decide the mode. An empty
                    // list selects account-wide data; any entries select per-keyword series.
                    var monitorKeywordInfolist = LockKeywordBusiness.getMonitorKeywordInfo((long)account.SEAccountID);
                    if (monitorKeywordInfolist.Count == 0)
                    {
                        //账户信息
                        Func<long, string, string, List<MonitorShowData>> getAccountfunc = getData.GetMonitorDataByAccount;
                        // BeginInvoke runs GetMonitorDataByAccount on a thread-pool thread, and
                        // the lambda is its completion callback. EndInvoke inside the try returns
                        // the result or rethrows the worker's exception.
                        getAccountfunc.BeginInvoke((long)account.SEAccountID, account.AccountName, account.Password, res =>
                        {
                            try
                            {
                                var r = getAccountfunc.EndInvoke(res);
                                // Sets the chart title for the account-wide view; the legend is
                                // cleared and stays empty in this mode.
                                MonitorName = "我的账户";
                                KeyWordMonitorList.Clear();
                                // An empty result is drawn as one flat line named after the
                                // account on each chart. Each line has seven zero points dated
                                // from seven days before now up to one day before now.
                                if (r.Count == 0)
                                {
                                    RankKeyWordMonitorEntityOC.KeyWordMonitorEntityOC.Clear();
                                    // Only one line exists here, so it takes the first palette
                                    // color.
                                    RankKeyWordMonitorEntityOC.KeyWordMonitorEntityOC.Add(new KeyWordMonitorEdit()
                                    {
                                        KeywordName = account.AccountName,
                                        ChartLineColor = ChartLineColor[0],
                                        KeyWordMonitorEntityList = new ObservableCollection<KeyWordMonitorEntity>() {
                            new KeyWordMonitorEntity(){
                             OriginalRank=0,
                             Time=DateTime.Now.AddDays(-7)
                            },
                            new KeyWordMonitorEntity(){
                             OriginalRank=0,
                             Time=DateTime.Now.AddDays(-6)
                            },
                            new KeyWordMonitorEntity(){
                             OriginalRank=0,
                             Time=DateTime.Now.AddDays(-5)
                            },
                            new KeyWordMonitorEntity(){
                             OriginalRank=0,
                             Time=DateTime.Now.AddDays(-4)
                            },
                            new KeyWordMonitorEntity(){
                             OriginalRank=0,
                             Time=DateTime.Now.AddDays(-3)
                            },
                            new KeyWordMonitorEntity(){
                             OriginalRank=0,
                             Time=DateTime.Now.AddDays(-2)
                            },
                            new KeyWordMonitorEntity(){
                             OriginalRank=0,
                             Time=DateTime.Now.AddDays(-1)
                            }

                                        }
                                    });
                                    // Each chart's indicator is collapsed and its label published
                                    // as soon as its source is filled. The rank chart can
                                    // therefore redraw before the click chart is built.
                                    RankLoad = System.Windows.Visibility.Collapsed;
                                    EventAggregator.GetEvent<KeyWordMonitorEvent>().Publish("排名加入关键词");

                                    ClickKeyWordMonitorEntityOC.KeyWordMonitorEntityOC.Clear();
                                    ClickKeyWordMonitorEntityOC.KeyWordMonitorEntityOC.Add(new KeyWordMonitorEdit()
                                    {
                                        KeywordName = account.AccountName,
                                        ChartLineColor = ChartLineColor[0],
                                        KeyWordMonitorEntityList = new ObservableCollection<KeyWordMonitorEntity>() {
                            new KeyWordMonitorEntity(){
                             OriginalRank=0,
                             Time=DateTime.Now.AddDays(-7)
                            },
                            new KeyWordMonitorEntity(){
                             OriginalRank=0,
                             Time=DateTime.Now.AddDays(-6)
                            },
                            new KeyWordMonitorEntity(){
                             OriginalRank=0,
                             Time=DateTime.Now.AddDays(-5)
                            },
                            new KeyWordMonitorEntity(){
                             OriginalRank=0,
                             Time=DateTime.Now.AddDays(-4)
                            },
                            new KeyWordMonitorEntity(){
                             OriginalRank=0,
                             Time=DateTime.Now.AddDays(-3)
                            },
                            new KeyWordMonitorEntity(){
                             OriginalRank=0,
                             Time=DateTime.Now.AddDays(-2)
                            },
                            new KeyWordMonitorEntity(){
                             OriginalRank=0,
                             Time=DateTime.Now.AddDays(-1)
                            }

                                        }
                                    });
                                    ClickLoad = System.Windows.Visibility.Collapsed;
                                    EventAggregator.GetEvent<KeyWordMonitorEvent>().Publish("点击量加入关键词");
                                }
                                else
                                {
                                    // The sources are cleared only once the result has arrived, so
                                    // the previous lines stay on screen while the fetch runs.
                                    RankKeyWordMonitorEntityOC.KeyWordMonitorEntityOC.Clear();
                                    ClickKeyWordMonitorEntityOC.KeyWordMonitorEntityOC.Clear();
                                    // Each returned item becomes one line on each chart, named by
                                    // the item's AccountName.
                                    foreach (var item in r)
                                    {
                                        ObservableCollection<KeyWordMonitorEntity> rankentity = new ObservableCollection<KeyWordMonitorEntity>();
                                        KeyWordMonitorEdit rankedit = new KeyWordMonitorEdit();
                                        ObservableCollection<KeyWordMonitorEntity> clickentity = new ObservableCollection<KeyWordMonitorEntity>();
                                        KeyWordMonitorEdit clickedit = new KeyWordMonitorEdit();

                                        //补充数据
                                        if (item.detailList.Count < 7)
                                        {
                                            //计算日期
                                            for (int i = -7; i < 0; i++)
                                            {
                                                // Gap filling: for each day from i = -7 to -1, a
                                                // zero detail is inserted at index 7 + i if no
                                                // detail's showTime equals that day's date at
                                                // midnight. For example, a missing day three days
                                                // back (i = -3) is inserted at index 4. Lists that
                                                // already hold seven or more details are left
                                                // untouched.
                                                if (item.detailList.Where(o => o.showTime == DateTime.Now.AddDays(i).Date).Count() == 0)
                                                {
                                                    // The inserted placeholder's showTime keeps the
                                                    // current time of day rather than midnight.
                                                    item.detailList.Insert(7 + i, new MonitorShowDataDetail()
                                                    {
                                                        AvgClks = 0,
                                                        AvgCost = 0,
                                                        AvgRanking = 0,
                                                        showTime = DateTime.Now.AddDays(i)
                                                    });
                                                }
                                            }
                                        }
                                        rankedit.KeywordName = item.AccountName;
                                        clickedit.KeywordName = item.AccountName;
                                        // The rank and click lines for one item share a color.
                                        // colorindex starts at 0 on each load and wraps over the
                                        // five palette entries, so the sixth line reuses the first
                                        // color (5 % 5 = 0).
                                        clickedit.ChartLineColor = rankedit.ChartLineColor = ChartLineColor[colorindex++ % ChartLineColor.Length];
                                        // Each detail yields one point per chart, both stored in
                                        // OriginalRank with the detail's showTime. The rank point
                                        // takes AvgCost and the click point takes AvgClks.
                                        foreach (var detail in item.detailList)
                                        {
                                            //排名
                                            rankentity.Add(new KeyWordMonitorEntity()
                                            {
                                                OriginalRank = detail.AvgCost,
                                                Time = detail.showTime
                                            });
                                            //点击量
                                            clickentity.Add(new KeyWordMonitorEntity()
                                            {
                                                OriginalRank = detail.AvgClks,
                                                Time = detail.showTime
                                            });
                                        }
                                        // The series are attached only after they are fully built,
                                        // and each edit is added to its source afterwards.
                                        rankedit.KeyWordMonitorEntityList = rankentity;
                                        clickedit.KeyWordMonitorEntityList = clickentity;
                                        //排名
                                        RankKeyWordMonitorEntityOC.KeyWordMonitorEntityOC.Add(rankedit);
                                        //点击量
                                        ClickKeyWordMonitorEntityOC.KeyWordMonitorEntityOC.Add(clickedit);
                                    }
                                    // The indicators collapse and both labels are published once,
                                    // after every item has been added to both sources.
                                    RankLoad = Visibility.Collapsed;
                                    EventAggregator.GetEvent<KeyWordMonitorEvent>().Publish("排名加入关键词");

                                    ClickLoad = Visibility.Collapsed;
                                    EventAggregator.GetEvent<KeyWordMonitorEvent>().Publish("点击量加入关键词");
                                }
                                // Published after both charts are filled, on both the empty and
                                // the non-empty result.
                                EventAggregator.GetEvent<ShowKeyWordMonitorEvent>().Publish("获取关键词完成");

                            }
                            catch (Exception)
                            {
                                // Any failure in the fetch or while building the series only
                                // collapses the indicators. Nothing is published, so the charts
                                // keep whatever their sources currently hold.
                                RankLoad = System.Windows.Visibility.Collapsed;
                                ClickLoad = Visibility.Collapsed;
                            }
                        }, null);
                    }
                    else
                    {
                        //获取关键词并获取数据
                        Func<long, string, string, List<long>, List<MonitorShowData>> getKeywordfunc = getData.GetMonitorDataByKeyword;
                        // The keyword mode passes the registered SEKeywordID values to
                        // GetMonitorDataByKeyword. The callback also captures
                        // monitorKeywordInfolist and reads it again to fill gaps.
                        getKeywordfunc.BeginInvoke((long)account.SEAccountID, account.AccountName, account.Password, monitorKeywordInfolist.Select(o => o.SEKeywordID).ToList(), res =>
                        {
                            try
                            {
                                var r = getKeywordfunc.EndInvoke(res);
                                // Both sources and the legend are cleared before either branch
                                // runs, and MonitorName switches to the keyword-mode title.
                                RankKeyWordMonitorEntityOC.KeyWordMonitorEntityOC.Clear();
                                ClickKeyWordMonitorEntityOC.KeyWordMonitorEntityOC.Clear();
                                MonitorName = "我的监控";
                                KeyWordMonitorList.Clear();
                                // With no data returned, every registered keyword still gets a
                                // legend entry and a flat zero line on both charts, in
                                // registration order.
                                if (r.Count == 0)
                                {
                                    foreach (var monitoredKeyword in monitorKeywordInfolist)
                                    {
                                        ObservableCollection<KeyWordMonitorEntity> rankentity = new ObservableCollection<KeyWordMonitorEntity>();
                                        KeyWordMonitorEdit rankedit = new KeyWordMonitorEdit();
                                        ObservableCollection<KeyWordMonitorEntity> clickentity = new ObservableCollection<KeyWordMonitorEntity>();
                                        KeyWordMonitorEdit clickedit = new KeyWordMonitorEdit();

                                        rankedit.KeywordName = monitoredKeyword.KeywordName;
                                        clickedit.KeywordName = monitoredKeyword.KeywordName;
                                        // As in the account mode, the rank and click lines share a
                                        // color taken in turn from the wrapping palette index.
                                        clickedit.ChartLineColor = rankedit.ChartLineColor = ChartLineColor[colorindex++ % ChartLineColor.Length];
                                        // The legend entry carries only the keyword name and its
                                        // shared color, with no series.
                                        KeyWordMonitorList.Add(new KeyWordMonitorEdit()
                                        {
                                            KeywordName = monitoredKeyword.KeywordName,
                                            ChartLineColor = clickedit.ChartLineColor
                                        });
                                        //补充数据
                                        for (int i = -7; i < 0; i++)
                                        {
                                            // The points run from seven days ago to one day ago,
                                            // each stamped with the current time of day and a zero
                                            // value.
                                            rankentity.Add(new KeyWordMonitorEntity()
                                            {
                                                OriginalRank = 0,
                                                Time = DateTime.Now.AddDays(i)
                                            });
                                            //点击量
                                            clickentity.Add(new KeyWordMonitorEntity()
                                            {
                                                OriginalRank = 0,
                                                Time = DateTime.Now.AddDays(i)
                                            });
                                        }
                                        //排名
                                        rankedit.KeyWordMonitorEntityList = rankentity;
                                        RankKeyWordMonitorEntityOC.KeyWordMonitorEntityOC.Add(rankedit);
                                        //点击量
                                        clickedit.KeyWordMonitorEntityList = clickentity;
                                        ClickKeyWordMonitorEntityOC.KeyWordMonitorEntityOC.Add(clickedit);
                                    }
                                }
                                else
                                {
                                    // Registered keywords whose SEKeywordID matches no returned
                                    // KeywordID are appended with an empty detail list, so every
                                    // registered keyword is drawn. For example, registered ids 1,
                                    // 2, 3 with returned 1, 3 add a placeholder for 2 at the end.
                                    // Gap filling then turns that placeholder into seven zero
                                    // points.
                                    var newmonitorKeywordInfolist = monitorKeywordInfolist.Where(o => !r.Select(p => p.KeywordID).ToList().Contains(o.SEKeywordID)).ToList();
                                    newmonitorKeywordInfolist.ForEach(o =>
                                    {
                                        r.Add(new MonitorShowData()
                                        {
                                            KeywordID = o.SEKeywordID,
                                            KeywordName = o.KeywordName,
                                            detailList = new List<MonitorShowDataDetail>()
                                        });
                                    });
                                    // Returned items keep the service's order, with placeholders
                                    // last; the legend and both charts follow that same order.
                                    foreach (var item in r)
                                    {
                                        ObservableCollection<KeyWordMonitorEntity> rankentity = new ObservableCollection<KeyWordMonitorEntity>();
                                        KeyWordMonitorEdit rankedit = new KeyWordMonitorEdit();
                                        ObservableCollection<KeyWordMonitorEntity> clickentity = new ObservableCollection<KeyWordMonitorEntity>();
                                        KeyWordMonitorEdit clickedit = new KeyWordMonitorEdit();

                                        //补充数据
                                        if (item.detailList.Count < 7)
                                        {
                                            //计算日期
                                            for (int i = -7; i < 0; i++)
                                            {
                                                // This is the same seven-day gap filling as in the
                                                // account mode: an empty list gets inserts at
                                                // indexes 0 through 6 in turn.
                                                if (item.detailList.Where(o => o.showTime == DateTime.Now.AddDays(i).Date).Count() == 0)
                                                {
                                                    item.detailList.Insert(7 + i, new MonitorShowDataDetail()
                                                    {
                                                        AvgClks = 0,
                                                        AvgCost = 0,
                                                        AvgRanking = 0,
                                                        showTime = DateTime.Now.AddDays(i)
                                                    });
                                                }
                                            }
                                        }
                                        rankedit.KeywordName = item.KeywordName;
                                        clickedit.KeywordName = item.KeywordName;
                                        // The same palette color goes to both lines and to the
                                        // legend entry added just below.
                                        clickedit.ChartLineColor = rankedit.ChartLineColor = ChartLineColor[colorindex++ % ChartLineColor.Length];
                                        KeyWordMonitorList.Add(new KeyWordMonitorEdit()
                                        {
                                            KeywordName = item.KeywordName,
                                            ChartLineColor = clickedit.ChartLineColor
                                        });
                                        // Here the rank point takes AvgRanking, while each click
                                        // point takes AvgClks.
                                        foreach (var detail in item.detailList)
                                        {
                                            //排名
                                            rankentity.Add(new KeyWordMonitorEntity()
                                            {
                                                OriginalRank = detail.AvgRanking,
                                                Time = detail.showTime
                                            });
                                            //点击量
                                            clickentity.Add(new KeyWordMonitorEntity()
                                            {
                                                OriginalRank = detail.AvgClks,
                                                Time = detail.showTime
                                            });
                                        }
                                        rankedit.KeyWordMonitorEntityList = rankentity;
                                        clickedit.KeyWordMonitorEntityList = clickentity;
                                        //排名
                                        RankKeyWordMonitorEntityOC.KeyWordMonitorEntityOC.Add(rankedit);
                                        //点击量
                                        ClickKeyWordMonitorEntityOC.KeyWordMonitorEntityOC.Add(clickedit);
                                    }
                                }
                                // Unlike the account mode, the indicators collapse and the labels
                                // are published once, after both sources are complete, whether the
                                // result was empty or not.
                                RankLoad = Visibility.Collapsed;
                                EventAggregator.GetEvent<KeyWordMonitorEvent>().Publish("排名加入关键词");

                                ClickLoad = Visibility.Collapsed;
                                EventAggregator.GetEvent<KeyWordMonitorEvent>().Publish("点击量加入关键词");
                                EventAggregator.GetEvent<ShowKeyWordMonitorEvent>().Publish("获取关键词完成");

                            }
                            catch (Exception)
                            {
                                // A failure only collapses the indicators. The sources and legend
                                // may already be cleared by then, and nothing is published.
                                RankLoad = System.Windows.Visibility.Collapsed;
                                ClickLoad = Visibility.Collapsed;
                            }
                        }, null);
                    }
                }
            }
        }

        #endregion
        #endregion

        #region 界面绑定

        #region PublicPropertys

        /// <summary>
        /// 加入关键词命令
        /// </summary>
        private DelegateCommand _AddKeywordMonitorCommand;
        /// <summary>
        /// 加入关键词命令
        /// </summary>
        public DelegateCommand AddKeywordMonitorCommand
        {
            // Bound to the add-monitor button. The constructor sets it to a command that runs
            // AddKeywordMonitorAction.
            get { return _AddKeywordMonitorCommand; }
            set
            {
                _AddKeywordMonitorCommand = value;
                RaisePropertyChanged("AddKeywordMonitorCommand");
            }
        }

        /// <summary>
        /// 打开浏览器命令
        /// </summary>
        private DelegateCommand _OpenWebPageCommand;
        /// <summary>
        /// 打开浏览器命令
        /// </summary>
        public DelegateCommand OpenWebPageCommand
        {
            // Bound to the activity link. The constructor sets it to a command that runs
            // OpenWebPageCommandAction.
            get { return _OpenWebPageCommand; }
            set
            {
                _OpenWebPageCommand = value;
                RaisePropertyChanged("OpenWebPageCommand");
            }
        }
        /// <summary>
        /// 加入关键词监视界面
        /// </summary>
        InteractionRequest<SDTAddKeywordMonitorViewModel> _AddKeywordMonitorRequest;
        /// <summary>
        /// 加入关键词监视界面
        /// </summary>
        public InteractionRequest<SDTAddKeywordMonitorViewModel> SendSDTAddKeywordMonitorViewRequest
        {
            // Bound by the view to show the add-monitor dialog. The backing field is named
            // differently from the property, and the notification uses the property's name.
            get { return _AddKeywordMonitorRequest; }
            set
            {
                _AddKeywordMonitorRequest = value;
                RaisePropertyChanged("SendSDTAddKeywordMonitorViewRequest");
            }
        }


        #endregion

        #region 跳转打开浏览器
        /// <summary>
        /// 跳转到浏览器
        /// </summary>
        void OpenWebPageCommandAction()
        {
            // The URL comes from CommonRedirectUrl.ActivityUrl. If reading it throws,
            // RedirectUrlClass.GetUrl with the "Activity" key is used instead.
            string url = "";
            try
            {
                url = Melrenia.BRISAVO.Client.WPF.Common.CommonRedirectUrl.ActivityUrl;
            }
            catch
            {
                url = RedirectUrlClass.GetUrl("Activity");
            }
            // The current user's TokenID is appended as the tokenid query parameter, and the full
            // URL is passed to OpenUrlService.
            Melrenia.BRISAVO.Client.WPF.Common.Services.OpenUrlService.OpenUrl(url + "?tokenid=" + UserInfo.Instance.TokenID);
        }
        #endregion

        #endregion
    }
}
