/*
 * Hosts the client's main window. It picks the window icon, title and tray menu by edition, and it
 * reacts to aggregator events with tray balloons, cookie setup or shutdown. Hiding and showing go
 * through WindowIsShow: hiding first collects the visible owned windows into childWindows, and
 * showing replays them, with the last one reopened modally. Closing follows the saved per-user
 * quit preference or a QuitAlert dialog, and either cancels and hides to the tray or saves locked
 * keywords and disposes services. An event popup is shown depending on redirect settings and on a
 * date file that records the days it was shown.
 */
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interop;
    using System.Windows.Media.Imaging;
    using System.Windows.Navigation;
    using Microsoft.Practices.ServiceLocation;
    using Business;
    using Common;
    using Common.Events;
    using Common.PrismExtend;
    using Hardcodet.Wpf.TaskbarNotification;
    using KeywordLock;
    using KeywordLock.Common;
    using Microsoft.Practices.Prism.Events;
    using mshtml;
    using Redirect;
    using SysInfo;
    using System.ComponentModel.Composition;
    using Common.Services;
    using System.Net;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Linq;
    using MelreNia.BRISAVO.Client.Login.Common;
    using Common.ViewModel;

    /// <summary>
    /// Shell.xaml 的交互逻辑
    /// </summary>
    [Export]
    public partial class Shell : Window
    {
        /// <summary>
        /// Dates the event popup was shown are kept here, one yyyy-MM-dd per line, in the
        /// application's base directory; CheckDateFile reads it and appends to it.
        /// </summary>
        private string huodongFilePath = System.AppDomain.CurrentDomain.BaseDirectory + "semhuodong.txt";
        /// <summary>
        /// Script text that InjectDisableScript puts into the page head; an onerror handler
        /// returning true marks script errors as handled, so the browser doesn't report them.
        /// </summary>
        private const string DisableScriptError = @"function noError() {return true;}   window.onerror = noError;";
        /// <summary>
        /// Set in the constructor to the instance being built, giving other code a static reference
        /// to the window.
        /// </summary>
        public static Shell ShellWindow;
        private ShellViewModel _shellVM;
        private PrismNavigation navigation;
        /// <summary>
        /// Read in Shell_Loaded: when it is set beforehand, a quick-tick navigation runs with args
        /// as soon as the window loads.
        /// </summary>
        public bool IfSdtQuickTick = false;
        /// <summary>
        /// State to restore when the window is shown again; OnStateChanged updates it on every
        /// state change, and hiding records it after the window disappears.
        /// </summary>
        private WindowState windowStateold = WindowState.Maximized;
        /// <summary>
        /// Backing flag of WindowIsShow; the minimized branch of that setter leaves it unchanged.
        /// </summary>
        private bool _windowIsShow = true;

        /// <summary>
        /// WinINet call that stores one cookie for a URL; the embedded WebBrowser controls read
        /// cookies from that store, which is why setbrowsercookie writes there before a page loads.
        /// </summary>
        [DllImport("wininet.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern bool InternetSetCookie(string UrlName, string CookieName, string CookieValue);

        public Shell()
        {
            // InitializeComponent must run first, because the rest of the constructor touches
            // year2015 and other elements defined in XAML.
            InitializeComponent();

            // The DYB and DYBHYB editions get the SDT icon; every other edition uses the default
            // icon.
            if (SysInfo.SysInfo.SysType == SystypeEnum.DYB || SysInfo.SysInfo.SysType == SystypeEnum.DYBHYB)
            {
                this.Icon = new BitmapImage(new Uri("pack://application:,,,/SDTWindowsTitle.ico"));
            }
            else
            {
                this.Icon = new BitmapImage(new Uri("pack://application:,,,/WindowsTitle.ico"));
            }

            // These subscriptions tie the shell to application events: MainWindowClosed ends the
            // program, completion and keyword-lock events show tray balloons, and
            // ValidateCookieEvent hands in cookies for the embedded browsers.
            IEventAggregator eventAggregator =
                ServiceLocator.Current.GetInstance<IEventAggregator>();
            var evt = eventAggregator.GetEvent<MainWindowClosed>();
            evt.Subscribe((str) =>
            {
                ShellClosed(str);
            });
            var evtAllComplet = eventAggregator.GetEvent<NotityAllCompletEvent>();
            evtAllComplet.Subscribe((obj) =>
            {
                NotityAllComplet(obj);
            });

            var KeywordLockEvt = eventAggregator.GetEvent<KeywordLockAlertEvent>();
            KeywordLockEvt.Subscribe(KeywordLockAlert);

            var validateCookieEvt = eventAggregator.GetEvent<ValidateCookieEvent>();
            validateCookieEvt.Subscribe(ApplyFengChaoCookies);

            ShellWindow = this;
            // The window is topmost while it first appears, and Shell_Loaded turns this off again,
            // so the shell comes up in front without staying above other windows.
            this.Topmost = true;
            this.Loaded += Shell_Loaded;
            // Must exist before WindowIsShow is used, since hiding adds to this list and showing
            // replays from it.
            childWindows = new List<Window>();

            // The event popup stays hidden until year2015wb finishes loading a page, and
            // Shell_Loaded decides whether it navigates at all.
            year2015.Visibility = Visibility.Hidden;
            if (this.WindowState == WindowState.Maximized)
            {

                // This runs only when the XAML starts the window maximized. Example: with a 1920 x
                // 1040 work area and a 600 x 400 popup, the popup margin is (660, 320), and the
                // close button sits at left 660 + 600 - 16 = 1244, top 320 minus its height plus
                // 12, over the popup's top-right corner.
                double windowWidth = SystemParameters.WorkArea.Width;
                double windowHeight = SystemParameters.WorkArea.Height;
                year2015.Margin= new Thickness((windowWidth - year2015.Width) / 2, (windowHeight - year2015.Height) / 2, 0, 0);
                year2015btnclose.Margin = new Thickness((windowWidth - year2015.Width) / 2 + year2015.Width - 16, (windowHeight - year2015.Height) / 2 - year2015btnclose.Height + 12, 0, 0);
            }
        }

        /// <summary>
        /// The title is the one a second start of the edition looks for (App.OnStartup); the
        /// XAML's title serves the other editions. The tray menu is set only for the DYB and
        /// DYBHYB editions. Other editions keep the menu defined in XAML.
        /// </summary>
        void Shell_Loaded(object sender, RoutedEventArgs e)
        {
            if (SysInfo.SysInfo.SysType == SystypeEnum.SDT)
            {
                this.Title = "商道通 · 新竞价大师";
            }
            if (SysInfo.SysInfo.SysType == SystypeEnum.HYB)
            {
                this.Title = "商道通 · 新竞价大师 - 行业版";
            }
            if (SysInfo.SysInfo.SysType == SystypeEnum.DYB)
            {
                this.Title = "商道通 · 新竞价大师";
                this.LoadMyNotifyIconContextMenu();
            }
            if (SysInfo.SysInfo.SysType == SystypeEnum.DYBHYB)
            {
                this.Title = "商道通 · 新竞价大师 - 行业版";
                this.LoadMyNotifyIconContextMenuHYB();
            }
            this.Topmost = false;
            // SdtQuickTick is given Navigation, an import, so it is started here rather than in
            // the constructor.
            if (IfSdtQuickTick)
            {
                SdtQuickTick sdtQT = new SdtQuickTick(this.Navigation);
                sdtQT.args = this.args;
                sdtQT.QuickTick();
            }

            // ShowSheepYear chooses the popup mode. "1" navigates on every start; "2" only on the
            // first start of a day; "3" only if no recorded day lies within the last
            // SheepYearShowDay days; any other value shows nothing. Each mode calls CheckDateFile
            // with ifWrite true, so today is recorded whenever it was not found.
            if (RedirectUrlClass.dic["ShowSheepYear"].ToString() == "1")
            {
                year2015wb.Navigate(RedirectUrlClass.dic["SheepYearUrl"].ToString());
                CheckDateFile(true);
            }
            else if (RedirectUrlClass.dic["ShowSheepYear"].ToString() == "2")
            {
                if (!CheckDateFile(true))
                {
                    year2015wb.Navigate(RedirectUrlClass.dic["SheepYearUrl"].ToString());
                }
            }
            else if (RedirectUrlClass.dic["ShowSheepYear"].ToString() == "3")
            {
                // int.Parse throws a FormatException if SheepYearShowDay isn't an integer, and
                // that ends this handler before CheckIfShowFee runs.
                int showday = int.Parse(RedirectUrlClass.dic["SheepYearShowDay"].ToString());
                if (!CheckDateFile(true,showday))
                {
                    year2015wb.Navigate(RedirectUrlClass.dic["SheepYearUrl"].ToString());
                }
            }
            ShellVM.CheckIfShowFee();
        }

        /// <summary>
        /// ShellVM comes from a MEF property import, which is filled only after the constructor has
        /// run, so the view model can't be used there.
        /// </summary>
        [Import]
        public ShellViewModel ShellVM
        {
            get
            {
                return _shellVM;
            }
            set
            {
                _shellVM = value;
                // Setting DataContext in the setter makes the XAML bindings resolve against the
                // imported view model as soon as it is injected.
                this.DataContext = value;
            }
        }
        [Import]
        public PrismNavigation Navigation
        {
            get { return navigation; }
            set
            {
                navigation = value;
            }
        }
        /// <summary>
        /// Command-line arguments that Shell_Loaded passes on to SdtQuickTick.
        /// </summary>
        public string[] args { get; set; }

        void NotityAllComplet(NotityAllCompletEntity notityAllCompletEntity)
        {
            // Dispatcher.Invoke builds the balloon on the UI thread whichever thread published the
            // event, and it blocks the publisher until the balloon is shown; 5000 is the balloon's
            // timeout in milliseconds.
            Application.Current.Dispatcher.Invoke((Action)(() =>
            {
                BalloonSongInfo notifyBox = new BalloonSongInfo();
                notifyBox.DataContext = notityAllCompletEntity;
                MyNotifyIcon.ShowCustomBalloon(notifyBox, System.Windows.Controls.Primitives.PopupAnimation.Fade, 5000);
            }));
        }
        void KeywordLockAlert(NotifyKeywordlockAlert entity)
        {
            // Same UI-thread pattern as NotityAllComplet, with a KeywordLockAlert control bound to
            // the alert entity.
            Application.Current.Dispatcher.Invoke((Action)(() =>
            {
                KeywordLockAlert notifyBox = new KeywordLockAlert();
                notifyBox.DataContext = entity;
                MyNotifyIcon.ShowCustomBalloon(notifyBox, System.Windows.Controls.Primitives.PopupAnimation.Fade, 5000);
            }));
        }
        /// <summary>
        /// Shutdown path for MainWindowClosed. Unlike OnClosing, it asks nothing: it always saves
        /// locked keywords and disposes the services and the tray icon before ending the
        /// application.
        /// </summary>
        void ShellClosed(string str)
        {
            VersionInfo.isMenuClosed = true;
            SaveLockKeyword();
            SEMServicesOperation.Dispose();
            MyNotifyIcon.Dispose();
            Application.Current.Shutdown();
        }

        /// <summary>
        /// Handler for tray items with a Tag. The main window is shown first, then the Tag string
        /// is published as a TaskbarNotifyIconEvent for subscribers to act on; an item without a
        /// Tag would throw here.
        /// </summary>
        void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            ShellShow_Click(sender, e);
            string publisher = (sender as MenuItem).Tag.ToString();
            IEventAggregator eventAggregator =
            ServiceLocator.Current.GetInstance<IEventAggregator>();
            var evt = eventAggregator.GetEvent<TaskbarNotifyIconEvent>();
            evt.Publish(publisher);
        }
        private void ShellHide_Click(object sender, RoutedEventArgs e)
        {
            WindowIsShow = false;
        }

        private void ShellShow_Click(object sender, RoutedEventArgs e)
        {
            WindowIsShow = true;
        }
        private void LockkeywordHide_Click(object sender, RoutedEventArgs e)
        {
            KeywordLockModuleService.CloseLockKeywordStatWindow();
        }
        private void LockkeywordShow_Click(object sender, RoutedEventArgs e)
        {
            KeywordLockModuleService.OpenLockKeywordStatWindow();
        }

        /// <summary>
        /// Hiding and showing the shell: setting false on a window that isn't minimized first hides
        /// every visible window owned by the main window, recursively, and remembers them for the
        /// next show.
        /// </summary>
        public bool WindowIsShow
        {
            get { return _windowIsShow; }
            set
            {
                // Owned windows are collected only when a window that isn't minimized is being
                // hidden; the child windows of a minimized window are left as they are.
                if (WindowState != System.Windows.WindowState.Minimized && value == false)
                {
                    HideChildWindow(Application.Current.MainWindow);
                }

                // A minimized window is always restored, whatever value is set. If the value
                // equals the current flag, the restore target is reset to Maximized; otherwise the
                // remembered windowStateold is used.
                if (WindowState == System.Windows.WindowState.Minimized)
                {
                    if (this._windowIsShow == value)
                    {
                        windowStateold = WindowState.Maximized;
                    }
                    this.WindowState = windowStateold;

                    // Switching Topmost on and straight off brings the window to the front without
                    // leaving it topmost.
                    this.Topmost = true;
                    this.Topmost = false;

                    // Replays the hidden child windows: each one except the last is shown
                    // modelessly, and the last gets ShowDialog, which blocks until it closes. The
                    // list is cleared before that call, so a show made during the wait finds
                    // nothing to replay. Example: with [A, B, C], A and B are shown, the list is
                    // emptied, then C runs modally.
                    for (int i = 0; i < childWindows.Count; i++)
                    {
                        var window = childWindows[i];
                        if (i == childWindows.Count - 1)
                        {
                            childWindows.Clear();
                            window.ShowDialog();
                        }
                        else
                        {
                            window.Show();
                        }
                    }
                }
                else
                {
                    // When the window isn't minimized, the flag is stored and the window is shown
                    // or hidden to match it.
                    this._windowIsShow = value;
                    if (_windowIsShow)
                    {
                        this.Show();
                        this.ShowInTaskbar = true;
                        this.WindowState = windowStateold;

                        this.Topmost = true;
                        this.Topmost = false;

                        for (int i = 0; i < childWindows.Count; i++)
                        {
                            var window = childWindows[i];
                            if (i == childWindows.Count - 1)
                            {
                                childWindows.Clear();
                                window.ShowDialog();
                            }
                            else
                            {
                                window.Show();
                            }


                        }
                    }
                    else
                    {
                        // windowStateold is taken after Hide, so the next show restores the state
                        // the window had when it was hidden.
                        this.Hide();
                        windowStateold = this.WindowState;//FIX  单击托盘隐藏两下的问题
                    }
                }
            }
        }

        /// <summary>
        /// Windows hidden by HideChildWindow, in the order they were hidden; the list is filled on
        /// hide and emptied on show.
        /// </summary>
        public List<Window> childWindows { get; set; }

        /// <summary>
        /// Walks depth first. Each visible owned window is added before its own owned windows, so
        /// parents come earlier in the list and are shown first on replay. A window that isn't
        /// visible is skipped together with its whole subtree.
        /// </summary>
        private void HideChildWindow(Window window)
        {
            if (window.OwnedWindows != null)
            {
                foreach (Window childwindow in window.OwnedWindows)
                {
                    if (childwindow.Visibility == Visibility.Visible)
                    {
                        childWindows.Add(childwindow);
                        HideChildWindow(childwindow);
                        childwindow.Hide();
                    }
                }
            }
        }
        /// <summary>
        /// Runs on every minimize, maximize or restore; it keeps the taskbar button and records the
        /// new state as the one to restore.
        /// </summary>
        protected override void OnStateChanged(EventArgs e)
        {
            this.ShowInTaskbar = true;
            windowStateold = WindowState;
            base.OnStateChanged(e);
        }

        /// <summary>
        /// The saved entry for the current user decides the close. The tray menu is disabled while
        /// deciding and re-enabled only on paths that keep the program running. If no entry matches
        /// the user, the method returns without cancelling, so the close goes ahead without the
        /// cleanup steps below.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            this.MyNotifyIcon.ContextMenu.IsEnabled = false;
            ClientUserInfoIOFile clientUserIOFile = new ClientUserInfoIOFile();
            List<LoginUserInfoList> UserInfoList = clientUserIOFile.GetClientUserInfo();
            LoginUserInfoList Userinfo = UserInfoList.Where(o => o.UserName == UserInfo.Instance.UserName).FirstOrDefault();
            if (Userinfo == null)
                return;
            // With no saved preference, the QuitAlert dialog asks. Confirmed with Min hides the
            // window to the tray, confirmed without Min exits after cleanup, and any other
            // Confirmed value cancels the close.
            if (!Userinfo.Quit_Alert.HasValue)
            {
                QuitAlert closeWindow = new QuitAlert();
                closeWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                QuitAlertViewModel closewinViewModel = new QuitAlertViewModel();
                closeWindow.DataContext = closewinViewModel;
                closeWindow.ShowDialog();
                if (closewinViewModel.Confirmed == true)
                {
                    if (closewinViewModel.Min == true)
                    {
                        e.Cancel = true;
                        this.WindowIsShow = false;
                        this.MyNotifyIcon.ContextMenu.IsEnabled = true;
                    }
                    else
                    {
                        // Locked keywords are saved while services are still running, because
                        // SaveLockKeyword checks the SEMServicesOperation state; only after that
                        // are the services and the tray icon disposed.
                        SaveLockKeyword();
                        SEMServicesOperation.Dispose();
                        this.MyNotifyIcon.Dispose();
                        base.OnClosing(e);
                        base.OnClosed(e);
                    }
                }
                else
                {
                    e.Cancel = true;
                    this.MyNotifyIcon.ContextMenu.IsEnabled = true;
                }
            }
            else if (Userinfo.Quit_Alert.HasValue)
            {
                // A saved false means always minimize to the tray; true means always exit, with
                // the same cleanup as a confirmed exit.
                if (!Userinfo.Quit_Alert.Value)
                {
                    e.Cancel = true;
                    this.WindowIsShow = false;
                    this.MyNotifyIcon.ContextMenu.IsEnabled = true;
                }
                else
                {
                    SaveLockKeyword();
                    SEMServicesOperation.Dispose();
                    this.MyNotifyIcon.Dispose();
                    base.OnClosing(e);
                    base.OnClosed(e);
                }
            }            
        }
        /// <summary>
        /// Saves the running keywords only when the IsRunLast setting is "1" and the service
        /// reports its state as true; a missing setting skips the save.
        /// </summary>
        private static void SaveLockKeyword()
        {
            LockKeywordSetting setting =
                        new LockKeywordBusiness().GetLockKeywordSetting(
                        "IsRunLast");
            if (setting != null && setting.SettingValue == "1" && SEMServicesOperation.Instance.GetState())
            {
                KeywordLockModuleService.SaveRunComKeyword();
            }
        }

        /// <summary>
        /// The window handle exists only from this point, so the message hook is attached here;
        /// without it WndProc would never see messages.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {

            base.OnSourceInitialized(e);


            HwndSource source = PresentationSource.FromVisual(this) as HwndSource;

            if (source != null)
                source.AddHook(new HwndSourceHook(WndProc));
        }


        /// <summary>
        /// SC_MAXIMIZE is compared against wParam, while WM_SDT_CLICK_QUICY_TICK is compared
        /// against lParam, not against the message number.
        /// </summary>
        const int SC_MAXIMIZE = 61488;
        const int WM_SDT_CLICK_QUICY_TICK = 1412;
        /// <summary>
        /// Both branches react only to message 274. The hook returns zero and never sets handled,
        /// so every message still reaches the window's normal processing.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam,
           IntPtr lParam, ref bool handled)
        {
            // Needs wParam equal to SC_MAXIMIZE and lParam equal to 1212 together, and then it
            // only shows the window.
            if (msg == 274 && ((int)wParam) == SC_MAXIMIZE && ((int)lParam) == 1212)//处理win8.1点击任务栏最大化两次问题
            {
                WindowIsShow = true;
            }
            else if (msg == 274 && ((int)lParam) == WM_SDT_CLICK_QUICY_TICK)
            {
                // A quick-tick request shows the window, reads the stored tick parameters and
                // navigates to them; any exception is swallowed, so a failing tick can't break
                // message handling.
                try
                {
                    WindowIsShow = true;
                    var tickModel = SdtQuickTickParams.GetTickModel();
                    SdtQuickTick sdtQT = new SdtQuickTick(this.Navigation);
                    sdtQT.QuickTick(tickModel.TickEnum, tickModel.TickId);
                }
                catch
                {
                }
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// 加载右下角菜单
        /// </summary>
        private void LoadMyNotifyIconContextMenu()
        {
            // The menu is rebuilt from scratch, replacing the items defined in XAML. Items with a
            // Tag route through MenuItem_Click, and the Tag is the value its subscriber compares,
            // for example "注销" for Exit (the main menu then closes the program).
            this.MyNotifyIcon.ContextMenu.Items.Clear();

            var circleMargen = new Thickness(0, 3, 0, 0);
            var menu2Margen = new Thickness(2, 5, 0, 0);
            var menuMargen = new Thickness(2, 7, 0, 0);
            var textMargen = new Thickness(-5, 0, 0, 0);
            var imageMargen = new Thickness(-2, 0, 0, 0);
            var menuHeigth = 29;

            // Feature items carry an image, a Tag read by MenuItem_Click, and ShellVM. Their
            // images come from the NewWPF assembly, while the HYB menu uses this assembly's
            // images.
            CreatMenuItem PaiMing = new CreatMenuItem("排名锁定", @"pack://application:,,,/Melrenia.BRISAVO.Client.NewWPF;component/Img/jingjiapaiming.png", "KeywordLock", menuHeigth, menuMargen, this.ShellVM);
            PaiMing.Image.Width = 26;
            PaiMing.Image.Margin = imageMargen;
            PaiMing.MenuItem.VerticalAlignment = VerticalAlignment.Center;
            PaiMing.MenuItem.Click += new RoutedEventHandler(MenuItem_Click);
            MyNotifyIcon.ContextMenu.Items.Add(PaiMing.MenuItem);


            CreatMenuItem Jiance = new CreatMenuItem("防御卫士", @"pack://application:,,,/Melrenia.BRISAVO.Client.NewWPF;component/Img/yingxiaoweishi.png", "JianCe", menuHeigth, menuMargen, this.ShellVM);
            Jiance.Image.Width = 26;
            Jiance.Image.Margin = imageMargen;
            Jiance.MenuItem.VerticalAlignment = VerticalAlignment.Center;
            Jiance.MenuItem.Click += new RoutedEventHandler(MenuItem_Click);
            MyNotifyIcon.ContextMenu.Items.Add(Jiance.MenuItem);

            CreatMenuItem HomePageItem = new CreatMenuItem("我的工作台", @"pack://application:,,,/Melrenia.BRISAVO.Client.NewWPF;component/Img/gongzuotai.png", "HOME_PAGE", menuHeigth, menuMargen, this.ShellVM);
            HomePageItem.Image.Width = 26;
            HomePageItem.Image.Margin = imageMargen;
            HomePageItem.MenuItem.VerticalAlignment = VerticalAlignment.Center;
            HomePageItem.MenuItem.Click += new RoutedEventHandler(MenuItem_Click);
            MyNotifyIcon.ContextMenu.Items.Add(HomePageItem.MenuItem);

            CreatMenuItem BaiDuTuiGuang = new CreatMenuItem("百度推广", @"pack://application:,,,/Melrenia.BRISAVO.Client.NewWPF;component/Img/baidutuiguang.png", "BaiduFengChao", menuHeigth, menuMargen, this.ShellVM);
            BaiDuTuiGuang.Image.Width = 26;
            BaiDuTuiGuang.Image.Margin = imageMargen;
            BaiDuTuiGuang.MenuItem.VerticalAlignment = VerticalAlignment.Center;
            BaiDuTuiGuang.MenuItem.Click += new RoutedEventHandler(MenuItem_Click);
            MyNotifyIcon.ContextMenu.Items.Add(BaiDuTuiGuang.MenuItem);

            // Separators take SeparatorStyle from the window's resources; if that key is missing,
            // the indexer returns null and the separator keeps its default look.
            Separator separator = new Separator();
            separator.Style = (System.Windows.Style)this.Resources["SeparatorStyle"];
            MyNotifyIcon.ContextMenu.Items.Add(separator);

            // Plain text items have no image, no Tag and no view model; each one gets its own
            // click handler instead of MenuItem_Click.
            CreatMenuItem MoreShowMainPanel = new CreatMenuItem("打开主面板", null, "", menuHeigth, menu2Margen, null);
            MoreShowMainPanel.MenuItem.Click += new RoutedEventHandler(ShellShow_Click);
            MyNotifyIcon.ContextMenu.Items.Add(MoreShowMainPanel.MenuItem);

            CreatMenuItem MoreHideMainPanel = new CreatMenuItem("隐藏主面板", null, "", menuHeigth, menu2Margen, null);
            MoreHideMainPanel.MenuItem.Click += new RoutedEventHandler(ShellHide_Click);
            MyNotifyIcon.ContextMenu.Items.Add(MoreHideMainPanel.MenuItem);

            CreatMenuItem MoreShowKeyWordLock = new CreatMenuItem("打开悬浮框", null, "", menuHeigth, menu2Margen, null);
            MoreShowKeyWordLock.MenuItem.Click += new RoutedEventHandler(LockkeywordShow_Click);
            MyNotifyIcon.ContextMenu.Items.Add(MoreShowKeyWordLock.MenuItem);

            CreatMenuItem MoreHideKeyWordLock = new CreatMenuItem("隐藏悬浮框", null, "", menuHeigth, menu2Margen, null);
            MoreHideKeyWordLock.MenuItem.Click += new RoutedEventHandler(LockkeywordHide_Click);
            MyNotifyIcon.ContextMenu.Items.Add(MoreHideKeyWordLock.MenuItem);

            Separator separator2 = new Separator();
            separator2.Style = (System.Windows.Style)this.Resources["SeparatorStyle"];
            MyNotifyIcon.ContextMenu.Items.Add(separator2);

            CreatMenuItem Exit = new CreatMenuItem("退出", null, "注销", menuHeigth, menu2Margen, null);
            Exit.MenuItem.Click += new RoutedEventHandler(MenuItem_Click);
            MyNotifyIcon.ContextMenu.Items.Add(Exit.MenuItem);
        }

        /// <summary>
        /// 行业版
        /// </summary>
        private void LoadMyNotifyIconContextMenuHYB()
        {
            // Industry-edition menu, built the same way as the standard one but with only the
            // keyword-lock and overview feature items, followed by a separator.
            this.MyNotifyIcon.ContextMenu.Items.Clear();

            var circleMargen = new Thickness(0, 3, 0, 0);
            var menu2Margen = new Thickness(2, 5, 0, 0);
            var menuMargen = new Thickness(2, 7, 0, 0);
            var textMargen = new Thickness(-5, 0, 0, 0);
            var imageMargen = new Thickness(-2, 0, 0, 0);
            var menuHeigth = 29;

            CreatMenuItem PaiMing = new CreatMenuItem("排名锁定", @"pack://application:,,,/Melrenia.BRISAVO.Client.WPF;component/Img/jingjiapaiming.png", "KeywordLock", menuHeigth, menuMargen, this.ShellVM);
            PaiMing.Image.Width = 26;
            PaiMing.Image.Margin = imageMargen;
            PaiMing.MenuItem.VerticalAlignment = VerticalAlignment.Center;
            PaiMing.MenuItem.Click += new RoutedEventHandler(MenuItem_Click);
            MyNotifyIcon.ContextMenu.Items.Add(PaiMing.MenuItem);

            // Uses the HOME_PAGE tag with a different caption, so it triggers the same subscriber
            // action as the standard edition's home item.
            CreatMenuItem HomePageItem = new CreatMenuItem("推广概述", @"pack://application:,,,/Melrenia.BRISAVO.Client.WPF;component/Img/tuiguangguanli.png", "HOME_PAGE", menuHeigth, menuMargen, this.ShellVM);
            HomePageItem.Image.Width = 26;
            HomePageItem.Image.Margin = imageMargen;
            HomePageItem.MenuItem.VerticalAlignment = VerticalAlignment.Center;
            HomePageItem.MenuItem.Click += new RoutedEventHandler(MenuItem_Click);
            MyNotifyIcon.ContextMenu.Items.Add(HomePageItem.MenuItem);

            Separator separatorCaiji = new Separator();
            separatorCaiji.Style = (System.Windows.Style)this.Resources["SeparatorStyle"];
            MyNotifyIcon.ContextMenu.Items.Add(separatorCaiji);

            CreatMenuItem MoreShowMainPanel = new CreatMenuItem("打开主面板", null, "", menuHeigth, menu2Margen, null);
            MoreShowMainPanel.MenuItem.Click += new RoutedEventHandler(ShellShow_Click);
            MyNotifyIcon.ContextMenu.Items.Add(MoreShowMainPanel.MenuItem);

            CreatMenuItem MoreHideMainPanel = new CreatMenuItem("隐藏主面板", null, "", menuHeigth, menu2Margen, null);
            MoreHideMainPanel.MenuItem.Click += new RoutedEventHandler(ShellHide_Click);
            MyNotifyIcon.ContextMenu.Items.Add(MoreHideMainPanel.MenuItem);

            CreatMenuItem MoreShowKeyWordLock = new CreatMenuItem("打开悬浮框", null, "", menuHeigth, menu2Margen, null);
            MoreShowKeyWordLock.MenuItem.Click += new RoutedEventHandler(LockkeywordShow_Click);
            MyNotifyIcon.ContextMenu.Items.Add(MoreShowKeyWordLock.MenuItem);

            CreatMenuItem MoreHideKeyWordLock = new CreatMenuItem("隐藏悬浮框", null, "", menuHeigth, menu2Margen, null);
            MoreHideKeyWordLock.MenuItem.Click += new RoutedEventHandler(LockkeywordHide_Click);
            MyNotifyIcon.ContextMenu.Items.Add(MoreHideKeyWordLock.MenuItem);

            Separator separator2 = new Separator();
            separator2.Style = (System.Windows.Style)this.Resources["SeparatorStyle"];
            MyNotifyIcon.ContextMenu.Items.Add(separator2);

            CreatMenuItem Exit = new CreatMenuItem("退出", null, "注销", menuHeigth, menu2Margen, null);
            Exit.MenuItem.Click += new RoutedEventHandler(MenuItem_Click);
            MyNotifyIcon.ContextMenu.Items.Add(Exit.MenuItem);
        }

        public void LoadPhysicalPermission(bool isRight)
        {
        }

        /// <summary>
        /// Hides both the popup and canvasYear; they become visible again only when year2015wb
        /// finishes loading another page.
        /// </summary>
        private void year2015btnclose_Click(object sender, RoutedEventArgs e)
        {
            this.year2015.Visibility = Visibility.Hidden;
            canvasYear.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// The popup appears only once its page has loaded. Scrollbars are removed through the
        /// MSHTML document, and if a cast or COM call fails, the popup still shows, just with
        /// default scrolling.
        /// </summary>
        private void year2015wb_LoadCompleted(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {
            canvasYear.Visibility = Visibility.Visible;
            this.year2015.Visibility = Visibility.Visible;
            try
            {
                var doc = (HTMLDocument)this.year2015wb.Document;
                ((DispHTMLDocument)doc).documentElement.style.overflow = "hidden";
                ((DispHTMLDocument)doc).body.setAttribute("scroll", "no", 1);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Returns true when the file already records today, or, with maxDay above zero, any day
        /// later than maxDay days ago. A missing file is created holding today, and the result is
        /// then false. With ifWrite set and a false result, today is appended.
        /// </summary>
        private bool CheckDateFile(bool ifWrite,int maxDay=0)
        {
            bool result = false;
            string nowDate = System.DateTime.Now.Date.ToString("yyyy-MM-dd");
            if (!File.Exists(huodongFilePath))
            {
                try
                {
                    FileStream fs = File.Create(huodongFilePath);
                    StreamWriter sw = new StreamWriter(fs);
                    sw.WriteLine(nowDate);
                    sw.Close();
                    fs.Close();
                }
                catch
                {
                }
            }
            else
            {
                FileStream fs = new FileStream(huodongFilePath, FileMode.Open);
                StreamReader sr = new StreamReader(fs);
                string lastDate = sr.ReadToEnd();
                // Splitting on both '\r' and '\n' with empty entries removed gives one entry per
                // date, whatever line ending the file uses.
                string[] arrDate = lastDate.Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                if (arrDate.Contains(nowDate))
                {
                    result = true;
                }
                else
                {
                    if (maxDay > 0)
                    {
                        string preDate = System.DateTime.Now.AddDays(-maxDay).ToString("yyyy-MM-dd");
                        // Example: maxDay 3 gives preDate three days back at midnight. A day
                        // recorded two days ago is later, so the result is true, while one
                        // recorded exactly three days ago equals preDate and doesn't count. Any
                        // line that isn't a date makes DateTime.Parse throw.
                        if (arrDate.Where(o => DateTime.Parse(o) > DateTime.Parse(preDate)).Count() > 0)
                        {
                            result = true;
                        }
                    }
                    if (result == false)
                    {
                        if (ifWrite)
                        {
                            // The writer uses the same stream the reader consumed to its end, so
                            // today is appended after the existing dates.
                            StreamWriter sw = new StreamWriter(fs);
                            sw.WriteLine(nowDate);
                            sw.Close();
                            sr.Close();
                            fs.Close();
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Each cookie whose domain matches the URL's host is written into WinINet for that URL; a
        /// null or empty collection, or a URL that isn't absolute, does nothing.
        /// </summary>
        public void setbrowsercookie(CookieCollection cookieco, string weburl)
        {
            Uri target;
            if (cookieco != null && cookieco.Count > 0 && Uri.TryCreate(weburl, UriKind.Absolute, out target))
            {
                foreach (Cookie co in cookieco)
                {
                    if (CookieDomainMatches(co, target))
                    {
                        InternetSetCookie(weburl, co.Name, co.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Example: Domain ".a.b" becomes "a.b". Host "a.b" or "x.a.b" matches, but "xa.b" doesn't,
        /// because the suffix must start with a dot. Cookies without a domain never match.
        /// </summary>
        private static bool CookieDomainMatches(Cookie co, Uri target)
        {
            if (string.IsNullOrEmpty(co.Domain) || string.IsNullOrEmpty(target.Host))
                return false;
            string domain = co.Domain.TrimStart('.');
            if (domain.Length == 0)
                return false;
            string host = target.Host;
            return string.Equals(host, domain, StringComparison.OrdinalIgnoreCase)
                || host.EndsWith("." + domain, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Runs on ValidateCookieEvent. Each of the two browsers gets a Navigating handler that,
        /// before every navigation, sets the underlying ActiveX browser's Silent property to
        /// suppress its dialog boxes and writes the cookies for the target URL. The handlers are
        /// attached before navigating, so the first page already carries the cookies.
        /// </summary>
        public void ApplyFengChaoCookies(CookieCollection col)
        {
            try
            {
                wb.Navigating += delegate(object s, NavigatingCancelEventArgs e)
                {
                    // Reflection reads WebBrowser's private _axIWebBrowser2 field; if the field is
                    // absent or not yet created, the handler returns and writes no cookies for
                    // that navigation.
                    var fi = typeof(WebBrowser).GetField("_axIWebBrowser2", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    if (fi == null) return;
                    var obj = fi.GetValue(wb);
                    if (obj == null) return;
                    obj.GetType().InvokeMember("Silent", System.Reflection.BindingFlags.SetProperty, null, obj, new object[] { true });
                    setbrowsercookie(col, e.Uri.AbsoluteUri);
                };

                wb1.Navigating += delegate(object s, NavigatingCancelEventArgs e)
                {
                    var fi = typeof(WebBrowser).GetField("_axIWebBrowser2", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    if (fi == null) return;
                    var obj = fi.GetValue(wb1);
                    if (obj == null) return;
                    obj.GetType().InvokeMember("Silent", System.Reflection.BindingFlags.SetProperty, null, obj, new object[] { true });
                    setbrowsercookie(col, e.Uri.AbsoluteUri);
                };
                // Navigation runs on the UI thread. Source is cleared first, and the LOGINUID
                // cookie supplies the userid; if that cookie is missing, the lookup returns null,
                // and the resulting exception is only logged.
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    try
                    {
                        this.wb1.Source = null;
                        wb.Source = null;
                        this.wb1.Navigate("http://fengchao.baidu.com/nirvana/main.html?userid=" + col["LOGINUID"].Value + "#/overview/index");
                        this.wb.Navigate("http://fengchao.baidu.com/nirvana/main.html?userid=" + col["LOGINUID"].Value + "#/manage/plan");
                    }
                    catch (Exception ex)
                    {
                        MelreniaLogger.Log_Error(this, "www2 error" + ex.Message);
                    }
                }));
            }
            catch
            {

            }
        }

        /// <summary>
        /// Adds a script element holding DisableScriptError to every head element of wb's document;
        /// a document must already be loaded, since a null Document makes the cast calls throw.
        /// </summary>
        private void InjectDisableScript()
        {
            HTMLDocument doc = wb.Document as HTMLDocument;
            HTMLDocument doc1 = wb.Document as HTMLDocument;
            IHTMLScriptElement heScriptObject = (IHTMLScriptElement)((DispHTMLDocument)doc1).createElement("SCRIPT");
            heScriptObject.type = "text/javascript";
            heScriptObject.text = DisableScriptError;
            IHTMLElementCollection collections = doc.getElementsByTagName("head");
            foreach (IHTMLElement element in collections)
            {
                HTMLHeadElement head = (HTMLHeadElement)element;
                head.appendChild((IHTMLDOMNode)heScriptObject);
            }
        }
    }

}
