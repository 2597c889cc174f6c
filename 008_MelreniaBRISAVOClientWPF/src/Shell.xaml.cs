/*
 * Acts as the application's main window: it picks its icon by system type and subscribes, through
 * the Prism event aggregator, to a close event and a completion event. The close event disposes
 * the services and tray icon and shuts the application down, and the completion event shows a
 * balloon from the tray icon. For the Yunmei system type only, the tray context menu is built in
 * code once the window has loaded. Tagged menu items publish their Tag as a
 * TaskbarNotifyIconEvent, and the other items hide or show the window through WindowIsShow, which
 * works with OnStateChanged to remember the last window state. OnClosing either hides to the tray
 * or really quits, based on a dialog or a stored user preference, and a window-message hook lets
 * one particular close command re-show the window instead.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using Microsoft.Practices.Prism.Events;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Microsoft.Practices.ServiceLocation;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using System.Windows.Interop;
using Melrenia.BRISAVO.Client.WPF.Common.Converters;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.KeywordLock.Common;
using Melrenia.BRISAVO.Client.WPF.SysInfo;
using Melrenia.BRISAVO.Client.WPF.Common.Services;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;

namespace Melrenia.BRISAVO.Client.WPF
{
    /// <summary>
    /// Shell.xaml 的交互逻辑
    /// </summary>
    [Export]
    public partial class Shell : Window
    {
        /// <summary>
        /// Set to the Shell being constructed, so other code can reach the main window through this
        /// static field; it stays null until the constructor runs.
        /// </summary>
        public static Shell ShellWindow;
        public Shell()
        {
            // Maximized is the initial remembered state, so the first restore from the tray opens
            // the window maximized, and _isShow starts true to match a window that begins visible.
            _lastWindowState = WindowState.Maximized;
            _isShow = true;
            InitializeComponent();

            // Only SystypeEnum.Yunmei gets the gif icon; every other system type gets the ico,
            // both loaded from URIs relative to the window.
            if (SysInfo.SysInfo.SysType == SystypeEnum.Yunmei)
            {
                Icon = new BitmapImage(new Uri("../Images/ebFavIcon.gif", UriKind.Relative));
            }//换图标
            else
            {
                Icon = new BitmapImage(new Uri("../Images/GZHIcon.ico", UriKind.Relative));
            }//换图标

            // The aggregator comes from the service locator, so the locator must be configured
            // before a Shell is constructed; these two subscriptions connect application shutdown
            // and the completion balloon to events published elsewhere.
            IEventAggregator eventAggregator = (IEventAggregator)ServiceLocator.Current.GetService(typeof(IEventAggregator));
            eventAggregator.GetEvent<MainWindowClosed>().Subscribe(ShellClosed);
            eventAggregator.GetEvent<NotityAllCompletEvent>().Subscribe(NotityAllCompletEvent);
            ShellWindow = this;
            // Setting Topmost to true and then false brings the window to the front once without
            // leaving it pinned above other windows.
            Topmost = true;
            Topmost = false;

            this.Loaded += Shell_Loaded;
        }
        /// <summary>
        /// 加载托盘菜单
        /// </summary>
        void Shell_Loaded(object sender, RoutedEventArgs e)
        {
            // BuildTrayMenu binds to ShellVM, so it runs at Loaded rather than in the constructor,
            // after MEF has imported the view model; for other system types the tray menu is not
            // rebuilt here.
            if (SysInfo.SysInfo.SysType == SystypeEnum.Yunmei)
            {
                BuildTrayMenu(); 
            }

        }

        private ShellViewModel _shellVM;
        /// <summary>
        /// MEF sets this after construction. Setting it also becomes the DataContext, and
        /// BuildTrayMenu's bindings use it as their source, so it must be set before Loaded fires.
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

        /// <summary>
        /// 关键字锁定完成事件
        /// </summary>
        void NotityAllCompletEvent(NotityAllCompletEntity notityAllCompletEntity)
        {
            // Invoke runs the balloon code on the application's UI thread and blocks the caller
            // until it finishes, so the event can be published from a worker thread.
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(delegate
            {
                var balloon = new BalloonSongInfo();
                balloon.DataContext = notityAllCompletEntity;
                // The balloon displays the event payload through its DataContext, fades in and
                // out, and is given a 5000 ms timeout, i.e. five seconds.
                this.MyNotifyIcon.ShowCustomBalloon(balloon, PopupAnimation.Fade, 5000);
            }));
        }
        /// <summary>
        /// 关闭事件
        /// </summary>
        /// <param name="obj"></param>
        void ShellClosed(string obj)
        {
            // Order here is: set the static VersionInfo flag, dispose the service operations,
            // dispose the tray icon, then call Application.Shutdown, which ends the application
            // whatever windows are still open.
            VersionInfo.isMenuClosed = true;
            SEMServicesOperation.Dispose();
            MyNotifyIcon.Dispose();
            System.Windows.Application.Current.Shutdown();
        }

        #region 代码cs文件
        /// <summary>
        /// When the window is minimized, the setter never hides and never changes _isShow; it only
        /// sets WindowState and brings the window forward. Otherwise it stores the value and either
        /// shows or hides the window.
        /// </summary>
        public bool WindowIsShow          // 获取/设置窗口是否可见
        {
            get { return _isShow; }
            set
            {
                if (WindowState == WindowState.Minimized)
                {
                    // Example: the user minimizes (OnStateChanged records Minimized), then the
                    // tray sets true while _isShow is still true; the values match, so Maximized
                    // replaces the recorded Minimized and the window comes back maximized. Setting
                    // false instead leaves WindowState at the recorded Minimized.
                    if (_isShow == value)          // 如果点击标题栏托盘图标打开窗口
                    {
                        _lastWindowState = WindowState.Maximized;   // 最大化窗口
                    }
                    WindowState = _lastWindowState;
                    Topmost = true;
                    Topmost = false;
                }
                else
                {
                    // In the visible branch, true shows the window, puts it back in the taskbar
                    // and reapplies the remembered state; false hides it and records its state, so
                    // a window hidden while Normal comes back Normal.
                    _isShow = value;
                    if (_isShow == true)
                    { 
                        this.Show();
                        ShowInTaskbar = true;
                        WindowState = _lastWindowState;
                        Topmost = true;
                        Topmost = false;
                    }
                    else
                    {
                        Hide();
                        // Hide does not change WindowState, so this captures the state the window
                        // was in when it was hidden.
                        _lastWindowState = WindowState;
                    }
                }
            }
        }


        /// <summary>
        /// Every state change, including to Minimized, overwrites _lastWindowState and forces the
        /// taskbar button back on; this is why the WindowIsShow setter has to replace a recorded
        /// Minimized with Maximized.
        /// </summary>
        protected override void OnStateChanged(EventArgs e)
        {
            ShowInTaskbar = true;
            _lastWindowState = WindowState;
            base.OnStateChanged(e);
        }
        /// <summary>
        /// The tray menu is disabled while the close decision is made so tray commands cannot run
        /// meanwhile; every path that cancels the close enables it again.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            MyNotifyIcon.ContextMenu.IsEnabled = false;
            FunctionCollections.QuitAlert alert;
            FunctionCollections.QuitAlertViewModel alertModel;
            // Quit_Alert is a nullable bool: null means no stored choice, so the dialog asks;
            // false hides to the tray without asking; true quits without asking.
            if (UserInfo.Instance.CurrentUser.Quit_Alert == null)
            {
                alert = new FunctionCollections.QuitAlert();
                alert.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                alertModel = alert.DataContext as FunctionCollections.QuitAlertViewModel;
                // ShowDialog blocks until the dialog closes; after that, Confirmed and Min on its
                // view model carry the user's choice.
                alert.ShowDialog();
                if (alertModel.Confirmed)
                {
                    // Confirmed with Min hides to the tray and cancels the close; confirmed
                    // without Min quits; not confirmed cancels the close and leaves the window as
                    // it was.
                    if (alertModel.Min)
                    {
                        e.Cancel = true;
                        this.WindowIsShow = false;
                        MyNotifyIcon.ContextMenu.IsEnabled = true;
                    }
                    else
                    {
                        try
                        {
                            // Token removal is only started asynchronously and never awaited, and
                            // any exception thrown while creating the client or starting the call
                            // is swallowed, so a service failure does not stop the exit.
                            BRISAVOReferences references = new BRISAVOReferences();
                            references.PassportService.RemoveTokenByIdAsync(UserInfo.Instance.TokenID);
                        }
                        catch { }                      
                        SEMServicesOperation.Dispose();
                        MyNotifyIcon.Dispose();
                        // Cancel stays false on this path, so after these base calls the window
                        // goes on closing.
                        base.OnClosing(e);
                        base.OnClosed(e);
                    }
                }
                else
                {
                    // Dismissing the dialog without confirming cancels the close and keeps the
                    // window exactly as it was.
                    e.Cancel = true;
                    MyNotifyIcon.ContextMenu.IsEnabled = true;
                }

            }
            else
            {
                if (UserInfo.Instance.CurrentUser.Quit_Alert != null)
                {
                    // A stored false means always hide to the tray: the close is cancelled and the
                    // method returns before any disposal.
                    if (UserInfo.Instance.CurrentUser.Quit_Alert == false)
                    {
                        e.Cancel = true;
                        this.WindowIsShow = false;
                        MyNotifyIcon.ContextMenu.IsEnabled = true;
                        return;
                    }
                }
                // A stored true reaches here and quits with the same steps as a confirmed
                // non-minimize answer in the dialog branch.
                try
                {
                    BRISAVOReferences references = new BRISAVOReferences();
                    references.PassportService.RemoveTokenByIdAsync(UserInfo.Instance.TokenID);
                }
                catch { }
                SEMServicesOperation.Dispose();
                MyNotifyIcon.Dispose();
                base.OnClosing(e);
                base.OnClosed(e);
            }
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            // The hook is added here because the window's HwndSource only exists once its native
            // handle has been created; the null check skips the hook if no HwndSource is found.
            HwndSource source = PresentationSource.FromVisual(this) as HwndSource;
            if (source != null)
            {
                source.AddHook(WndProc);
            }
        }

        IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Reacts only to WM_SYSCOMMAND (0x112) with SC_CLOSE (0xF060) whose lParam is exactly
            // 1212; a close command without that lParam falls through unhandled to normal closing.
            // When it matches, the window is shown again instead of closed, and the message is
            // marked handled.
            if (msg == 0x112 && wParam.ToInt32() == 0xF060 && lParam.ToInt32() == 1212)
            {
                this.WindowIsShow = true;
                handled = true;
            }
            // Returning zero and leaving handled false for every other message lets WPF process
            // them normally.
            return IntPtr.Zero;
        }
        #endregion

        private bool _isShow;              // 标识窗口是否已隐藏
        private WindowState _lastWindowState;    // 记录窗口关闭前的最后一次状态

        #region 菜单
        /// <summary>
        /// 执行 菜单
        /// </summary>
        private void BuildTrayMenu()
        {
            // 1.清空集合
            MyNotifyIcon.ContextMenu.Items.Clear();

            // 2.创建九宫格菜单项
            MenuItem miNinecell = new MenuItem();
            // Each command item follows the same pattern: a Tag naming the command, a Click
            // handled by NotifyMenu_Execute, and IsEnabled bound to a ShellVM property through
            // NotConvert. Because the item collection is cleared first, calling this again
            // rebuilds the menu instead of duplicating items.
            miNinecell.Height = 29;
            miNinecell.VerticalAlignment = VerticalAlignment.Center;
            miNinecell.Click += NotifyMenu_Execute;
            miNinecell.Padding = new Thickness(0, 7, 0, 0);
            miNinecell.Tag = "Ninecell";
            miNinecell.Header = "九宫格";
            BitmapImage jgg_bmp = new BitmapImage(new Uri("../Images/TaskbarNotifyIcon/9grid.png", UriKind.Relative));
            Image jgg_image = new Image();
            jgg_image.Width = 26;
            jgg_image.Source = jgg_bmp;
            jgg_image.Margin = new Thickness(-5, 0, 0, 0);
            miNinecell.Icon = jgg_image;
            Binding jgg_binding = new Binding();
            // Source is the ShellVM instance that exists at build time, not the DataContext, so if
            // ShellVM were replaced later these bindings would still watch the old object.
            jgg_binding.Source = ShellVM;
            jgg_binding.Path = new PropertyPath("TaskBarNotifyJiuGongGeIsEnable");
            jgg_binding.Converter = new NotConvert();
            miNinecell.SetBinding(MenuItem.IsEnabledProperty, jgg_binding);
            MyNotifyIcon.ContextMenu.Items.Add(miNinecell);

            // 3.创建故障诊断菜单项
            MenuItem miTroubleshoot = new MenuItem();
            miTroubleshoot.Height = 29;
            miTroubleshoot.VerticalAlignment = VerticalAlignment.Center;
            miTroubleshoot.Padding = new Thickness(0, 5, 0, 0);
            miTroubleshoot.Click += NotifyMenu_Execute;
            miTroubleshoot.Tag = "Troubleshoot";
            miTroubleshoot.Header = "故障诊断";
            BitmapImage gzzd_bmp = new BitmapImage(new Uri("../Images/TaskbarNotifyIcon/gzzd.png", UriKind.Relative));
            Image gzzd_image = new Image();
            gzzd_image.Width = 18;
            gzzd_image.Source = gzzd_bmp;
            miTroubleshoot.Icon = gzzd_image;
            Binding gzzd_binding = new Binding();
            gzzd_binding.Source = ShellVM;
            gzzd_binding.Path = new PropertyPath("TaskBarNotifyGuZhuZhenDuanIsEnable");
            gzzd_binding.Converter = new NotConvert();
            miTroubleshoot.SetBinding(MenuItem.IsEnabledProperty, gzzd_binding);
            MyNotifyIcon.ContextMenu.Items.Add(miTroubleshoot);

            // 4.创建VNC远程监控菜单项
            MenuItem miVNCRemoteMonitoring = new MenuItem();
            miVNCRemoteMonitoring.Height = 29;
            miVNCRemoteMonitoring.VerticalAlignment = VerticalAlignment.Center;
            miVNCRemoteMonitoring.Padding = new Thickness(0, 5, 0, 0);
            miVNCRemoteMonitoring.Click += NotifyMenu_Execute;
            miVNCRemoteMonitoring.Tag = "VNCRemoteMonitoring";
            miVNCRemoteMonitoring.Header = "远程监控";
            BitmapImage VNC_bmp = new BitmapImage(new Uri("../Images/TaskbarNotifyIcon/VNC1.png", UriKind.Relative));
            Image VNC_image = new Image();
            VNC_image.Source = VNC_bmp;
            VNC_image.Width = 22;
            miVNCRemoteMonitoring.Icon = VNC_image;
            Binding VNC_binding = new Binding();
            VNC_binding.Source = ShellVM;
            VNC_binding.Path = new PropertyPath("TaskBarNotifyVNCRemoteMonitoringIsEnable");
            VNC_binding.Converter = new NotConvert();
            miVNCRemoteMonitoring.SetBinding(MenuItem.IsEnabledProperty, VNC_binding);
            MyNotifyIcon.ContextMenu.Items.Add(miVNCRemoteMonitoring);

            // 5.创建使用监控菜单项
            MenuItem miUseMonitoring = new MenuItem();
            miUseMonitoring.Height = 29;
            miUseMonitoring.VerticalAlignment = VerticalAlignment.Center;
            miUseMonitoring.Padding = new Thickness(0, 5, 0, 0);
            miUseMonitoring.Click += NotifyMenu_Execute;
            miUseMonitoring.Tag = "UseMonitoring";
            miUseMonitoring.Header = "使用监控";
            BitmapImage syjk_bmp = new BitmapImage(new Uri("../Images/TaskbarNotifyIcon/syjk.png", UriKind.Relative));
            Image syjk_image = new Image();
            syjk_image.Source = syjk_bmp;
            syjk_image.Width = 22;
            miUseMonitoring.Icon = syjk_image;
            Binding syjk_binding = new Binding();
            syjk_binding.Source = ShellVM;
            syjk_binding.Path = new PropertyPath("TaskBarNotifyUsedMonitorViewIsEnable");
            syjk_binding.Converter = new NotConvert();
            miUseMonitoring.SetBinding(MenuItem.IsEnabledProperty, syjk_binding);
            MyNotifyIcon.ContextMenu.Items.Add(miUseMonitoring);

            // 6.创建使用教程菜单项
            MenuItem miTutorial = new MenuItem();
            miTutorial.Height = 29;
            miTutorial.VerticalAlignment = VerticalAlignment.Center;
            miTutorial.Padding = new Thickness(0, 5, 0, 0);
            miTutorial.Click += NotifyMenu_Execute;
            miTutorial.Tag = "Tutorial";
            miTutorial.Header = "使用教程";
            BitmapImage szczjc_bmp = new BitmapImage(new Uri("../Images/TaskbarNotifyIcon/szczjc.png", UriKind.Relative));
            Image szczjc_image = new Image();
            szczjc_image.Source = szczjc_bmp;
            szczjc_image.Width = 19;
            miTutorial.Icon = szczjc_image;
            Binding szczjc_binding = new Binding();
            // Only this binding sets OneWay explicitly; the other bindings rely on IsEnabled's
            // default mode, which also updates one way.
            szczjc_binding.Mode = BindingMode.OneWay;
            szczjc_binding.Source = ShellVM;
            szczjc_binding.Path = new PropertyPath("TaskBarNotifyMachineToolUseIntroductionIsEnable");
            szczjc_binding.Converter = new NotConvert();
            miTutorial.SetBinding(MenuItem.IsEnabledProperty, szczjc_binding);
            MyNotifyIcon.ContextMenu.Items.Add(miTutorial);

            // 7.创建系统升级菜单项
            MenuItem miSysU = new MenuItem();
            miSysU.Height = 29;
            miSysU.VerticalAlignment = VerticalAlignment.Center;
            miSysU.Padding = new Thickness(0, 7, 0, 0);
            miSysU.Click += NotifyMenu_Execute;
            miSysU.Tag = "SLUpgrade";
            miSysU.Header = "软件升级";
            BitmapImage sys_bmp = new BitmapImage(new Uri("../Images/TaskbarNotifyIcon/Refresh.png", UriKind.Relative));
            Image sys_image = new Image();
            sys_image.Width = 26;
            sys_image.Height = 22;
            sys_image.Source = sys_bmp;
            miSysU.Icon = sys_image;
            Binding sys_binding = new Binding();
            sys_binding.Source = ShellVM;
            sys_binding.Path = new PropertyPath("TaskBarNotifySoftwareUpgradeIsEnable");
            sys_binding.Converter = new NotConvert();
            miSysU.SetBinding(MenuItem.IsEnabledProperty, sys_binding);
            MyNotifyIcon.ContextMenu.Items.Add(miSysU);

            // 8.创建演示系统
            MenuItem miDemoSys = new MenuItem();
            miDemoSys.Height = 29;
            miDemoSys.VerticalAlignment = VerticalAlignment.Center;
            miDemoSys.Padding = new Thickness(0, 5, 0, 0);
            miDemoSys.Click += NotifyMenu_Execute;
            // Only the Tag is published, not the Header, so subscribers to TaskbarNotifyIconEvent
            // see "PhysicalLearning" for this item whatever its header text says.
            miDemoSys.Tag = "PhysicalLearning";
            miDemoSys.Header = "虚拟学习";
            BitmapImage myUDemo_bmp = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Images/TaskbarNotifyIcon/DemopableSys.png", UriKind.Relative));
            Image myUDemo_image = new Image();
            myUDemo_image.Width = 22;
            myUDemo_image.Source = myUDemo_bmp;
            miDemoSys.Icon = myUDemo_image;
            Binding myUDemo_binding = new Binding();
            myUDemo_binding.Source = ShellVM;
            myUDemo_binding.Path = new PropertyPath("TaskBarNotifyVirtualLearningIsEnable");
            myUDemo_binding.Converter = new NotConvert();
            miDemoSys.SetBinding(MenuItem.IsEnabledProperty, myUDemo_binding);
            MyNotifyIcon.ContextMenu.Items.Add(miDemoSys);

            // ***************************************************** 9.创建虚拟学习系统
            MenuItem myVirtual = new MenuItem();
            myVirtual.Height = 29;
            myVirtual.VerticalAlignment = VerticalAlignment.Center;
            myVirtual.Padding = new Thickness(0, 5, 0, 0);
            myVirtual.Click += NotifyMenu_Execute;
            myVirtual.Tag = "VirtualLearning";
            myVirtual.Header = "三策学习";
            BitmapImage myVirtual_bmp = new BitmapImage(new Uri("../Images/TaskbarNotifyIcon/vsys.png", UriKind.Relative));
            Image myVirtual_image = new Image();
            myVirtual_image.Width = 22;
            myVirtual_image.Source = myVirtual_bmp;
            myVirtual_image.Margin = new Thickness(2, 0, 0, 0);
            myVirtual.Icon = myVirtual_image;
            Binding myVirtual_binding = new Binding();
            myVirtual_binding.Source = ShellVM;
            myVirtual_binding.Path = new PropertyPath("TaskBarNotifySunCelLearningIsEnable");
            myVirtual_binding.Converter = new NotConvert();
            myVirtual.SetBinding(MenuItem.IsEnabledProperty, myVirtual_binding);
            MyNotifyIcon.ContextMenu.Items.Add(myVirtual);

            // 10.添加符号
            Separator seSeparator = new Separator();
            // The style is looked up in this window's own Resources; a missing key yields null
            // here and the separator falls back to its default style.
            seSeparator.Style = (Style)this.Resources["TestSeparatorStyle"];
            MyNotifyIcon.ContextMenu.Items.Add(seSeparator);

            // 11.创建最小化菜单项
            MenuItem miMinimized = new MenuItem();
            miMinimized.Height = 29;
            miMinimized.Padding = new Thickness(0, 5, 0, 0);
            // Minimize and restore carry no Tag and no IsEnabled binding: they are always enabled,
            // act on the window directly and publish nothing.
            miMinimized.Click += NotifyMenu_Minimized;
            miMinimized.Header = "最小化";
            MyNotifyIcon.ContextMenu.Items.Add(miMinimized);

            // 12.创建还原菜单项
            MenuItem miRevert = new MenuItem();
            miRevert.Height = 29;
            miRevert.Padding = new Thickness(0, 3, 0, 0);
            miRevert.Click += NotifyMenu_Restore;
            miRevert.Header = "还原";
            MyNotifyIcon.ContextMenu.Items.Add(miRevert);

            // 13.添加符号
            Separator seSeparator2 = new Separator();
            seSeparator2.Style = (Style)this.Resources["TestSeparatorStyle"];
            MyNotifyIcon.ContextMenu.Items.Add(seSeparator2);

            // 14.创建锁定菜单项
            MenuItem miLock = new MenuItem();
            miLock.Height = 29;
            miLock.Padding = new Thickness(0, 3, 0, 0);
            miLock.Click += NotifyMenu_Execute;
            miLock.Tag = "Lock";
            miLock.Header = "锁定";
            Binding miLockBinding = new Binding();
            miLockBinding.Source = ShellVM;
            miLockBinding.Path = new PropertyPath("TaskBarNotifyLockIsEnable");
            miLockBinding.Converter = new NotConvert();
            miLock.SetBinding(MenuItem.IsEnabledProperty, miLockBinding);
            MyNotifyIcon.ContextMenu.Items.Add(miLock);

            // 15.创建退出菜单项
            MenuItem miExit = new MenuItem();
            miExit.Height = 29;
            miExit.Padding = new Thickness(0, 3, 0, 0);
            miExit.Click += NotifyMenu_Execute;
            // The exit item has no IsEnabled binding, so it is always enabled; like the other
            // tagged items it only publishes its Tag, "Close", and leaves the action to
            // subscribers.
            miExit.Tag = "Close";
            miExit.Header = "退出";
            MyNotifyIcon.ContextMenu.Items.Add(miExit);

        }
        #endregion

        public void LoadPhysicalPermission(bool isRight)
        {
        }

        /// <summary>
        /// 执行托盘菜单命令
        /// </summary>
        void NotifyMenu_Execute(object sender, RoutedEventArgs e)
        {
            // Every tagged command first shows the window through WindowIsShow and then publishes
            // the item's Tag; the cast and ToString rely on the sender being a MenuItem with a
            // non-null Tag, which holds for every item this method is attached to.
            NotifyMenu_Restore(sender, e);

            string tag = ((MenuItem)sender).Tag.ToString();
            IEventAggregator eventAggregator = (IEventAggregator)ServiceLocator.Current.GetService(typeof(IEventAggregator));
            eventAggregator.GetEvent<TaskbarNotifyIconEvent>().Publish(tag);
        }


        /// <summary>
        /// Sets WindowIsShow to false: a visible, non-minimized window is hidden to the tray, while
        /// a minimized window stays minimized because of the setter's minimized branch.
        /// </summary>
        private void NotifyMenu_Minimized(object sender, RoutedEventArgs e)
        {
            // 最小化
            WindowIsShow = false;
        }

        /// <summary>
        /// Sets WindowIsShow to true: a hidden window is shown in its remembered state, and a
        /// minimized window with _isShow still true comes back maximized.
        /// </summary>
        private void NotifyMenu_Restore(object sender, RoutedEventArgs e)
        {
            // 窗口显示
            WindowIsShow = true;
        }

    }
}
