/*
 * Hosts the application's main window, which MEF creates through [Export] and fills by [Import]
 * with a view model and a navigation object, and which shuts the whole application down when
 * MainWindowClosed is published. All showing and hiding goes through WindowIsShow, which the tray
 * menu, the close handler and a native message hook all set; hiding records the visible owned
 * windows in childWindows so that showing again can reopen them. Closing follows a stored quit
 * choice or a confirmation dialog, and either minimizes to the tray or disposes the tray icon and
 * lets the close go ahead. For the SDTade system type the tray context menu is rebuilt in code on
 * load, and each page item carries a navigation path in its Tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Melrenia.BRISAVO.Client.WPF.Common.PrismExtend;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels;
using Melrenia.BRISAVO.Client.WPF.SysInfo;
using Hardcodet.Wpf.TaskbarNotification;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.ServiceLocation;
using Melrenia.BRISAVO.Client.WPF.Common.View;
using Melrenia.BRISAVO.Client.WPF.Common;
using System.Windows.Interop;

namespace Melrenia.BRISAVO.Client.WPF
{
    [Export]
    public partial class Shell : Window
    {
        /// <summary>
        /// Static handle set in the constructor to the most recently built Shell, so other code can
        /// reach the window without the container.
        /// </summary>
        public static Shell ShellWindow;
        private ShellViewModel _shellVM;
        private PrismNavigation _navigation;
        /// <summary>
        /// Read in the Loaded handler, so it has effect only if it is set before the window loads.
        /// </summary>
        public bool IfSdtQuickTick;
        /// <summary>
        /// Target state used when the window is shown again; it starts as Maximized and is updated
        /// by OnStateChanged and when hiding.
        /// </summary>
        private System.Windows.WindowState _preWindowState = System.Windows.WindowState.Maximized;
        /// <summary>
        /// Backing flag for WindowIsShow; it starts true because the window starts visible.
        /// </summary>
        private bool _windowIsShow = true;
        private string[] _commandLineArgs;
        /// <summary>
        /// Owned windows that were visible when the shell was hidden, in the order ChildWindowClose
        /// found them.
        /// </summary>
        private List<Window> _childWindows;

        public Shell()
        {
            InitializeComponent();
            // The icon comes from the NavigationMenu assembly, so a missing resource there fails
            // while the window is being built.
            this.Icon = new BitmapImage(new Uri(@"pack://application:,,,/NavigationMenu;component/Resource/icon/闪电-白.ico")); 
            // The service locator must already be configured when Shell is constructed, because
            // the aggregator is resolved here and used at once.
            IEventAggregator eventAggregator = ServiceLocator.Current.GetService(typeof(IEventAggregator)) as IEventAggregator;
            //closeMainwindow关闭整套软件
            eventAggregator.GetEvent<MainWindowClosed>().Subscribe(closeAllAPP);

            ShellWindow = this;
            //置顶显示。
            this.Topmost = true;
            // Topmost is set in the constructor and cleared once loaded, so the window comes to
            // the front at startup but does not stay above other windows.
            this.Loaded += (e, o) =>
            {
                // Only the SDTade system type gets this title and the menu built in code; other
                // types keep what the XAML defines.
                if (SysInfo.SysInfo.SysType == SystypeEnum.SDTade)
                {
                    Title="商道理财";
                    this.initContextMenu();
                }
                this.Topmost = false;
                // Centers updategrid in the work area through its left and top margin, for example
                // a 1920x1040 work area and a 400x200 grid give margins of 760 and 420.
                if (this.WindowState == WindowState.Maximized)
                {
                    double screenWidth, screenHeight;
                    screenWidth = SystemParameters.WorkArea.Width;

                    screenHeight = SystemParameters.WorkArea.Height;
                    this.updategrid.Margin = new Thickness((screenWidth - updategrid.Width) / 2, (screenHeight - updategrid.Height) / 2, 0, 0);
                }
                // Runs once the window has loaded, using the navigation and command-line arguments
                // that were injected before then.
                if (IfSdtQuickTick)
                {
                    SdtQuickTick sdtQiuckTick = new SdtQuickTick(this.Navigation);
                    sdtQiuckTick.CommandLineArgs = CommandLineArgs;
                    sdtQiuckTick.QuickTick();
                }
            };
            this.childWindows = new List<Window>();
        }

        /// <summary>
        /// The setter also makes the view model the DataContext, so XAML bindings resolve against
        /// whatever instance the container injects.
        /// </summary>
        [Import]
        public ShellViewModel ShellVM
        {
            get { return _shellVM; }
            set
            {
                _shellVM = value;
                this.DataContext = value;
            }
        }
        [Import]
        public PrismNavigation Navigation
        {
            get { return _navigation; }
            set
            {
                _navigation = value;
            }
        }
        /// <summary>
        /// Only read by the Loaded handler's quick-tick path, so it must be assigned before the
        /// window loads.
        /// </summary>
        public string[] CommandLineArgs
        {
            get { return _commandLineArgs; }
            set { _commandLineArgs = value; }
        }
        //接收参数的变量
        #region 关闭方法
        //关闭整套软件代码
        private void closeAllAPP(string str)
        {
            // The flag is set before the tray icon is disposed and the application is shut down.
            VersionInfo.isMenuClosed = true;
            editor();
            // Disposing the taskbar icon removes it from the notification area so it does not stay
            // behind after exit.
            this.MyNotifyIcon.Dispose();//托盘图标的退出
            Application.Current.Shutdown();
          
        }


        #region 托盘

        //托盘 打开
        private void ShowMenu(object sender, RoutedEventArgs e)
        {
             
            // The window is shown before the request is published, so the page named by Tag
            // appears in a visible window.
            Open(sender, e);
            // Every item built in initContextMenu passes a non-null Tag string, which is either a
            // page path or the quit item's "N".
            string fullPath = ((MenuItem)sender).Tag.ToString();

            IEventAggregator eventAggregator = ServiceLocator.Current.GetService(typeof(IEventAggregator)) as IEventAggregator;
            // What happens for a given path is left to the event's subscribers; the shell itself
            // only shows itself.
            eventAggregator.GetEvent<TaskbarNotifyIconEvent>().Publish(fullPath);//请求发布submenu的更新请求
        }

        //托盘 隐藏
        private void Hide(object sender, RoutedEventArgs e)
        {
            WindowIsShow = false;
        }

      

        //托盘的打开
        private void Open(object sender, RoutedEventArgs e)
        {
            WindowIsShow = true;
        }

        //重启应用
        private void RestartApp(object sender, RoutedEventArgs e)
        {

        }

        //注销
        private void LogOut(object sender, RoutedEventArgs e)
        {
          
        }
        #endregion

        #region 顶端菜单
        /// <summary>
        /// The setter acts on the current window state: when the window is not minimized it stores
        /// the flag and shows or hides, and when it is minimized it restores the window and reopens
        /// the saved child windows without storing the flag.
        /// </summary>
        public bool WindowIsShow
        {
            get { return _windowIsShow; }
            set
            {
                // Hiding a window that is not minimized first records and hides the visible owned
                // windows of Application.Current.MainWindow.
                if (this.WindowState != WindowState.Minimized && value == false)
                {
                    ChildWindowClose(Application.Current.MainWindow);
                }
                if (this.WindowState == WindowState.Minimized)
                {
                    // OnStateChanged will already have stored Minimized as the previous state, so
                    // when the request matches the current flag, for example true while it is
                    // already true, the restore target is forced to Maximized.
                    if (_windowIsShow == value)
                    {
                        _preWindowState = WindowState.Maximized;//最大化
                    }
                    WindowState = _preWindowState;

                    // Turning Topmost on and off again brings the window to the front without
                    // leaving it always on top.
                    this.Topmost = true;
                    this.Topmost = false;
                    // Saved windows reopen in recorded order, all but the last with Show and the
                    // last modally; the list is cleared before ShowDialog blocks, so a hide during
                    // that dialog records fresh entries.
                    for (int i = 0; i < childWindows.Count; i++)
                    {
                        Window item = childWindows[i];
                        if (i == childWindows.Count - 1)
                        {
                            childWindows.Clear();
                            item.ShowDialog();
                        }
                        else
                        {
                            item.Show();
                        }

                    }
                    
                }
                else
                {
                    _windowIsShow = value;
                        if (_windowIsShow)
                        {
                            this.Show();
                            this.ShowInTaskbar = true;
                            // Restores the state saved when the window was hidden or last changed
                            // state, for example Maximized.
                            WindowState = _preWindowState;
                            this.Topmost = true;
                            this.Topmost = false;
                            for (int i = 0; i < childWindows.Count; i++)
                            {
                                Window item = childWindows[i];
                                if (i == childWindows.Count - 1)
                                {
                                    childWindows.Clear();
                                    item.ShowDialog();
                                }
                                else
                                {
                                    item.Show();
                                }
                                
                            }
                            
                        } //最小化
                        else
                        {
                            // Hide does not change WindowState, so the state stored afterwards is
                            // the one the window had before it was hidden.
                            this.Hide();
                            _preWindowState = WindowState;
                        }  
                }       
            }
        }

        /// <summary>
        /// Created in the constructor; WindowIsShow and ChildWindowClose use it without a null
        /// check.
        /// </summary>
        public List<Window> childWindows
        {
            get { return _childWindows; }
            set { _childWindows = value; }
        }
        #endregion

        /// <summary>
        /// Walks the owned windows depth-first, adding each visible window before its own children
        /// and hiding it after them; if the main window owns A and A owns B, the list becomes A, B,
        /// and B is hidden before A.
        /// </summary>
        private void ChildWindowClose(Window win)
        {
            if (win.OwnedWindows==null)
            {
                return;
            }

            foreach (Window item in win.OwnedWindows)
            {
                // Windows that are already hidden are not recorded, so they stay hidden when the
                // shell is shown again.
                if (item.Visibility==Visibility.Visible)
                {
                    childWindows.Add(item);
                    ChildWindowClose(item);
                    item.Hide();
                }
            }
        }

        /// <summary>
        /// Every state change, minimizing included, becomes the restore target and keeps the
        /// taskbar button visible.
        /// </summary>
        protected override void OnStateChanged(EventArgs e)
        {
            this.ShowInTaskbar = true;
            _preWindowState = WindowState;
            base.OnStateChanged(e);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // The tray menu is disabled while the close is decided; each path that cancels the
            // close enables it again, and the exit paths dispose the icon.
            this.MyNotifyIcon.ContextMenu.IsEnabled = false;
            //退出确认窗口
            ////此处处理退出确认结果，目前logoutstatus只用于退出确认操作
            ////非退出确认时直接进行原退出处理
            ////valuenull为用户未维护时默认走原退出处理，相当于（right菜单列表中的退出操作已经隐藏退出按钮路）
            ////value为ture 进行logout操作，为false最小化托盘
            Nullable<bool> value=QuitInfo.GetQuitInfo();
            // Null means no stored quit choice, so the user is asked through the alert dialog.
            if (value==null)
            {
                Melrenia.BRISAVO.Client.WPF.Common.View.QuitAlert qA = new Melrenia.BRISAVO.Client.WPF.Common.View.QuitAlert();;
                qA.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                //弹出确认窗口
                QuitAlertViewModel qAVM = new QuitAlertViewModel();
                qA.DataContext = qAVM;
                // ShowDialog blocks until the alert closes, and the choice is then read from its
                // view model.
                qA.ShowDialog();
                //根据窗口中是否点击最小化或确认进行退出
                if (qAVM.Confirmed)
                {
                    // The user chose to minimize, so the close is cancelled and the window goes to
                    // the tray.
                    if (qAVM.Min)
                    {
                        e.Cancel = true;
                        this.WindowIsShow = false;
                        this.MyNotifyIcon.ContextMenu.IsEnabled = true;
                        return;
               
                    }
                    else
                    {
                        this.MyNotifyIcon.Dispose();//托盘图标的退出
                        // e.Cancel is left as it was here, so the window goes on to close once the
                        // icon is gone.
                        base.OnClosing(e);
                        base.OnClosed(e);
                        return;
                    }
                }
                else
                {
                    // The dialog closed without confirmation, so the close is cancelled and the
                    // window is left as it is.
                    e.Cancel = true;
                    this.MyNotifyIcon.ContextMenu.IsEnabled = true;
                    return;
                }
            }
            else if (value != null && value.Value ==false)
            {
                // A stored choice of false minimizes to the tray without asking.
                e.Cancel = true;
                this.WindowIsShow = false;
                this.MyNotifyIcon.ContextMenu.IsEnabled = true;
            }
            else
            {
                // A stored choice of true exits without asking.
                this.MyNotifyIcon.Dispose();//托盘图标的退出
                base.OnClosing(e);
                base.OnClosed(e);
            }
        }
        static private void editor()
        {
        }
        /// <summary>
        /// The hook is added here because the window's HwndSource exists only once the source has
        /// been initialized.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            HwndSource source = PresentationSource.FromVisual(this) as HwndSource;
            if (source != null)
            {
                source.AddHook(new HwndSourceHook(WndProc));
            }
        }
        /// <summary>
        /// 监听窗体WndProc
        /// </summary>
        /// <param name="hwnd">窗体句柄</param>
        /// <param name="msg">消息</param>
        /// <param name="wParam">一个参数</param>
        /// <param name="lParam">另一个参数</param>
        /// <param name="handled"></param> 
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {   //https://msdn.microsoft.com/en-us/library/windows/desktop/ms646360(v=vs.85).aspx官方解释 61488
            // 0x112 is WM_SYSCOMMAND and 0xF020 is SC_MINIMIZE; only when lParam is exactly 1212
            // is the minimize turned into a show and marked handled, and other minimize commands
            // reach WPF as usual.
            if (msg == 0x112 && wParam.ToInt32() == 0xF020 && lParam.ToInt32() == 1212)
            {
                this.WindowIsShow = true;
                handled = true;
            }
            else if (msg == 0x112 && lParam.ToInt32() == 1412)
            {
                // A system command with lParam 1412 and any wParam shows the window and runs the
                // quick tick from the stored model; exceptions are swallowed so they cannot leave
                // the message hook, and handled stays false.
                try
                {
                    this.WindowIsShow = true;
                    SdtQuickModel m = SdtQuickTickParams.GetTickModel();
                    SdtQuickTick sdtQiuckTick = new SdtQuickTick(this.Navigation);
                    sdtQiuckTick.QuickTick(m.TickEnum, m.TickId);
                }
                catch { }
            }
            // Only the marked minimize above is marked handled; WPF still processes every other
            // message.
            return IntPtr.Zero;
        }
               /// <summary>
        /// 初始化托盘右键菜单
        /// </summary>
        private void initContextMenu()
        {
            // Clearing first replaces any items defined in XAML, so calling this again rebuilds
            // the menu instead of adding duplicates.
            this.MyNotifyIcon.ContextMenu.Items.Clear();
            Thickness menuItemPadding = new Thickness(2, 7, 0, 0);
            Thickness textItemPadding = new Thickness(2, 5, 0, 0);
            Thickness iconMargin = new Thickness(-2, 0, 0, 0);

            int menuItemHeight = 29;//菜单头高度
           
            // Each page item follows the same pattern: a 26-wide icon shifted slightly left, a
            // ShowMenu click handler, its page path as Tag, and IsEnabled bound to the view
            // model's EnableMenuButton.
            CreatMenuItem openItem = new CreatMenuItem("打开", "pack://application:,,,/NavigationMenu;component/Resource/Open_24.png", "/HomePage;component/View/HomePage", menuItemHeight, menuItemPadding, ShellVM);
            openItem.Image.Width = 26;
            openItem.Image.Margin = iconMargin;
            openItem.MenuItem.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            openItem.MenuItem.Click += new System.Windows.RoutedEventHandler(ShowMenu);
            this.MyNotifyIcon.ContextMenu.Items.Add(openItem.MenuItem);

            CreatMenuItem optimizationItem = new CreatMenuItem("优化中心", "pack://application:,,,/NavigationMenu;component/Resource/Optimization.png", "/AccountOptimization;component/View/AccountOptimization", menuItemHeight, menuItemPadding, ShellVM);
            optimizationItem.Image.Width = 26;
            optimizationItem.Image.Margin = iconMargin;
            optimizationItem.MenuItem.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            optimizationItem.MenuItem.Click += new System.Windows.RoutedEventHandler(ShowMenu);
            this.MyNotifyIcon.ContextMenu.Items.Add(optimizationItem.MenuItem);

            CreatMenuItem monitorItem = new CreatMenuItem("监控中心", "pack://application:,,,/NavigationMenu;component/Resource/Monitor.png", "/Monitor;component/View/Monitor", menuItemHeight, menuItemPadding, ShellVM);//创建托盘菜单的项目
            monitorItem.Image.Width = 26;
            monitorItem.Image.Margin = iconMargin;
            monitorItem.MenuItem.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            monitorItem.MenuItem.Click += new System.Windows.RoutedEventHandler(ShowMenu);
            this.MyNotifyIcon.ContextMenu.Items.Add(monitorItem.MenuItem);

            CreatMenuItem dataAnalysisItem = new CreatMenuItem("数据分析", "pack://application:,,,/NavigationMenu;component/Resource/DataAnalysis.png", "/DataAnalysis;component/View/DataAnalysis", menuItemHeight, menuItemPadding, ShellVM);
            dataAnalysisItem.Image.Width = 26;
            dataAnalysisItem.Image.Margin = iconMargin;
            dataAnalysisItem.MenuItem.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            dataAnalysisItem.MenuItem.Click += new System.Windows.RoutedEventHandler(ShowMenu);
            this.MyNotifyIcon.ContextMenu.Items.Add(dataAnalysisItem.MenuItem);

            CreatMenuItem physicalItem = new CreatMenuItem("物理机器人", "pack://application:,,,/NavigationMenu;component/Resource/Physical16.png", "/Physical;component/View/Physical", menuItemHeight, menuItemPadding, ShellVM);//创建托盘菜单的项目
            physicalItem.Image.Width = 26;
            physicalItem.Image.Margin = iconMargin;
            physicalItem.MenuItem.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            physicalItem.MenuItem.Click += new System.Windows.RoutedEventHandler(ShowMenu);
            this.MyNotifyIcon.ContextMenu.Items.Add(physicalItem.MenuItem);

            CreatMenuItem fengChaoItem = new CreatMenuItem("百度风潮", "pack://application:,,,/NavigationMenu;component/Resource/Baidu.png", "/BaiduFengChao;component/View/BaiduFengChao", menuItemHeight, menuItemPadding, ShellVM);
            fengChaoItem.Image.Width = 26;
            fengChaoItem.Image.Margin = iconMargin;
            fengChaoItem.MenuItem.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            fengChaoItem.MenuItem.Click += new System.Windows.RoutedEventHandler(ShowMenu);
            this.MyNotifyIcon.ContextMenu.Items.Add(fengChaoItem.MenuItem);

            //原手机pad操作，目前需求再次增加，客户发送短信
                CreatMenuItem customerStatsItem = new CreatMenuItem("客户统计", "pack://application:,,,/NavigationMenu;component/Resource/MobilePage.png", "/MobileStation;component/MobileStation/Views/SMSView", menuItemHeight, menuItemPadding, ShellVM);
                customerStatsItem.Image.Width = 26;
                customerStatsItem.Image.Margin = iconMargin;
                customerStatsItem.MenuItem.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                customerStatsItem.MenuItem.Click += new System.Windows.RoutedEventHandler(ShowMenu);
                this.MyNotifyIcon.ContextMenu.Items.Add(customerStatsItem.MenuItem);

                CreatMenuItem accountOverviewItem = new CreatMenuItem("账户概览", "pack://application:,,,/NavigationMenu;component/Resource/Account_Right.png", "/AccountPage;component/View/Account", menuItemHeight, menuItemPadding, ShellVM);
                accountOverviewItem.Image.Width = 26;
                accountOverviewItem.Image.Margin = iconMargin;
                accountOverviewItem.MenuItem.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                accountOverviewItem.MenuItem.Click += new System.Windows.RoutedEventHandler(ShowMenu);
                this.MyNotifyIcon.ContextMenu.Items.Add(accountOverviewItem.MenuItem);

           

            Separator itemSeparator1 = new Separator();
            itemSeparator1.Style = (Style)this.Resources["trayMenuSeparatorStyle"];
            this.MyNotifyIcon.ContextMenu.Items.Add(itemSeparator1);

            // Text-only items pass null for the view model and the icon, so their IsEnabled is not
            // bound and no icon is attached.
            CreatMenuItem showItem = new CreatMenuItem("显示", null, "", menuItemHeight, textItemPadding, null);
            showItem.MenuItem.Click += new System.Windows.RoutedEventHandler(Open);
            this.MyNotifyIcon.ContextMenu.Items.Add(showItem.MenuItem);

            CreatMenuItem hideItem = new CreatMenuItem("隐藏", null, "", menuItemHeight, textItemPadding, null);
            hideItem.MenuItem.Click += new System.Windows.RoutedEventHandler(Hide);
            this.MyNotifyIcon.ContextMenu.Items.Add(hideItem.MenuItem);

            CreatMenuItem logOutItem = new CreatMenuItem("肉鸡", null, "", menuItemHeight, textItemPadding, null);
            logOutItem.MenuItem.Click += new System.Windows.RoutedEventHandler(LogOut);
            this.MyNotifyIcon.ContextMenu.Items.Add(logOutItem.MenuItem);

            CreatMenuItem restartItem = new CreatMenuItem("打开清火管", null, "", menuItemHeight, textItemPadding, null);
            restartItem.MenuItem.Click += new System.Windows.RoutedEventHandler(RestartApp);
            this.MyNotifyIcon.ContextMenu.Items.Add(restartItem.MenuItem);

       

            Separator itemSeparator2 = new Separator();
            itemSeparator2.Style = (Style)this.Resources["trayMenuSeparatorStyle"];
            this.MyNotifyIcon.ContextMenu.Items.Add(itemSeparator2);

            // This item uses ShowMenu rather than a close handler, so it shows the window and
            // publishes "N" on TaskbarNotifyIconEvent, and the outcome depends on the subscribers.
            CreatMenuItem quitItem = new CreatMenuItem("退出", null, "N", menuItemHeight, textItemPadding, null);
            quitItem.MenuItem.Click += new System.Windows.RoutedEventHandler(ShowMenu);
            this.MyNotifyIcon.ContextMenu.Items.Add(quitItem.MenuItem);
        }

        public void LoadPhysicalPermission(bool isRight)
        {
           
        }


        #endregion
    }

    /// <summary>
    /// 托盘菜单实体类
    /// </summary>
    public class CreatMenuItem
    {
        private Image image;
        private MenuItem menuItem;
        /// <summary>
        /// Builds one tray MenuItem from header, height, padding and Tag, and binds IsEnabled only
        /// when a view model is passed.
        /// </summary>
        public CreatMenuItem(string Header, string IconUrl, string Tag, int Height, Thickness paddingThickness, ShellViewModel ShellVM)
        {
            menuItem = new MenuItem();
            menuItem.Header = Header;
            menuItem.Height = Height;
            menuItem.Tag = Tag;
            menuItem.Padding = paddingThickness;
            if (ShellVM != null)
            {
                Binding binding = new Binding();
                binding.Source = ShellVM;
                // The empty parameter array is enough because the path names a plain property with
                // no indexers.
                binding.Path = new PropertyPath("EnableMenuButton", new object[0]);
                // The binding goes through NotConvert, so the enabled state is whatever that
                // converter makes of EnableMenuButton.
                binding.Converter = new Melrenia.BRISAVO.Client.WPF.Common.Converters.NotConvert();
                menuItem.SetBinding(MenuItem.IsEnabledProperty, binding);
            }
            // An Image is always created, so callers can set its width and margin even when it is
            // not used; it becomes the Icon only when the URL is not blank.
            image = new Image();
            if (!string.IsNullOrWhiteSpace(IconUrl))
            {
                // The single-argument Uri constructor needs an absolute address such as a pack
                // URI; a relative string throws here.
                BitmapImage bitImage = new BitmapImage(new Uri(IconUrl));
                image.Source = bitImage;
                menuItem.Icon = image;
            }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; }
        }

        public MenuItem MenuItem
        {
            get { return menuItem; }
            set { menuItem = value; }
        }


    }
}
