/*
 * Backs the shell window with bindable titles, visibility flags and commands, and talks to the
 * BRISAVO WCF service through the Services property. The constructor sets the branding for the
 * system type. Outside ESSE_MEDIA it also creates the update commands and starts a background
 * update check, and a successful check shows the update panel. Service calls run through delegate
 * BeginInvoke, with callbacks that call EndInvoke, and failures are ignored where a try block
 * wraps them. A second group of members pages through numbered navigation images and records the
 * version once the guide is dismissed.
 */
using System;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using Melrenia.BRISAVO.Client.WPF.Common;
using System.IO;
using System.Windows.Media;
using System.Windows;
using Melrenia.BRISAVO.Client.WPF.SysInfo;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common;

namespace Melrenia.BRISAVO.Client.WPF
{
    [Export()]
    public class ShellViewModel : BusyViewModel
    {
        private BRISAVOClient _Services;
        /// <summary>
        /// Each read returns the cached client. It creates the client when none exists and replaces
        /// it when its channel is Faulted, Closed or Closing, since such a channel cannot carry
        /// further calls; Created and Opened channels are reused.
        /// </summary>
        public BRISAVOClient Services
        {
            get
            {
                if (_Services == null)
                {
                    _Services = new BRISAVOReferences().BRISAVOService;
                }

                //If the Service is Not Open, then open it
                if (_Services.InnerChannel.State == System.ServiceModel.CommunicationState.Faulted
                        || _Services.InnerChannel.State == System.ServiceModel.CommunicationState.Closed
                        || _Services.InnerChannel.State == System.ServiceModel.CommunicationState.Closing)
                {
                    _Services = new BRISAVOReferences().BRISAVOService;
                }

                return _Services;
            }
        }

        /// <summary>
        /// Navigation page counter, starting at 1 and stopping at _NvgCount (7); with the format
        /// below, page 3 yields "/BRISAVO-SDT;component/Images/3.png".
        /// </summary>
        private int _NvgIndex;
        private int _NvgCount;
        private string _NvgImageFormat;

        public ShellViewModel()
        {
            _NvgIndex = 1;
            _NvgCount = 7;
            _NvgImageFormat = "/BRISAVO-SDT;component/Images/{0}.png";

            VisibleChangeCommand = new DelegateCommand(SetVisible);

            Title = "商道通";
            ToolTipText = "商道通";
            WindowsTitleIconPath = "Images/logo_melrenia_icon16.ico";
            UpdateVisibility = Visibility.Collapsed;

            // The ESSE_MEDIA branch returns early, so UpdateCommand and UpdateCloseCommand stay
            // null and no update check starts for that system type.
            if (SysInfo.SysInfo.SysType == SystypeEnum.ESSE_MEDIA)
            {
                Title = "商介通";
                ToolTipText = "商介通";

                CloseVisibility = Visibility.Collapsed;
                return;
            }

            isAlertUpdate = false;
            UpdateCommand = new DelegateCommand(UpdateAction);
            UpdateCloseCommand = new DelegateCommand(UpdateCloseAction);
            // BeginGetUpdate reads Services, so the WCF client is built while the view model is
            // being constructed.
            BeginGetUpdate();
            //隐藏关闭按钮
            CloseVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 在线更新程序
        /// </summary>
        private void BeginGetUpdate()
        {
            // Binding the service method to a Func lets BeginInvoke run it on a thread-pool
            // thread. In the callback, EndInvoke returns the OperationResult or rethrows the
            // call's exception; that exception is swallowed, so a failed check simply leaves the
            // update panel collapsed. The literal 1 is passed as the short argument.
            Func<Guid, short, OperationResult> func = Services.FromSEMUpdateToSDT;
            func.BeginInvoke(UserInfo.Instance.UserID, 1, res =>
            {
                try
                {
                    OperationResult r = func.EndInvoke(res);
                    if (r.IfOk)
                    {
                        UpdateVisibility = Visibility.Visible;
                    }
                }
                catch (Exception)
                {
                }

            }, null);
        }

        /// <summary>
        /// 升级程序
        /// </summary>
        private void UpdateAction()
        {
            // The timing call is started but not awaited: its callback only calls EndInvoke, and
            // the tool launch and shutdown below go ahead without waiting for it.
            Func<Guid, short, OperationResult> func = Services.FromSEMUpdateToSDTTime;
            func.BeginInvoke(UserInfo.Instance.UserID, 1, res =>
            {
                func.EndInvoke(res);
            }, null);

            // The tool is expected beside the running program, in the application base directory.
            // Its argument is "1" joined directly to the user ID's text with no separator, i.e.
            // "1" followed by the 36-character GUID string.
            string exeName = "Melrenia.BRISAVO.SDT.UpdateTool.exe";
            string fileName = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exeName);
            Process.Start(fileName, "1" + UserInfo.Instance.UserID);

            // Shutdown follows Process.Start immediately; if Process.Start throws, Shutdown is not
            // reached.
            Application.Current.Shutdown();
        }

        /// <summary>
        /// 升级退出程序
        /// </summary>
        private void UpdateCloseAction()
        {
            // Hides the update panel. Only when isAlertUpdate is true does it also store the
            // UpdateDate setting, using a fixed far-future date text.
            UpdateVisibility = Visibility.Collapsed;
            if (isAlertUpdate)
            {
                LockKeywordBusiness.UpdateLockKeywordSetting("UpdateDate", "2099-12-31 00:00:00");
            }
        }

        /// <summary>
        /// 最小化或者开启界面
        /// </summary>
        public void SetVisible()
        {
            // Flips the shared WindowIsShow flag on Shell.ShellWindow, so repeated invocations
            // alternate between showing and hiding.
            Shell.ShellWindow.WindowIsShow = !Shell.ShellWindow.WindowIsShow;
        }
        private bool _isAlertUpdate;
        /// <summary>
        /// 一周提醒更新一次
        /// </summary>
        public bool isAlertUpdate
        {
            get { return _isAlertUpdate; }
            set { _isAlertUpdate = value; RaisePropertyChanged("isAlertUpdate"); }
        }
        /// <summary>
        /// 升级布局显示
        /// </summary>

        private Visibility _UpdateVisibility;

        public Visibility UpdateVisibility
        {
            get { return _UpdateVisibility; }
            // Like the other setters here, this raises PropertyChanged on every assignment, even
            // when the value is unchanged.
            set { _UpdateVisibility = value; RaisePropertyChanged("UpdateVisibility"); }
        }

        #region --关闭关闭界面

        private Visibility _CloseVisibility;

        public Visibility CloseVisibility
        {
            get { return _CloseVisibility; }
            set { _CloseVisibility = value; RaisePropertyChanged("CloseVisibility"); }
        }

        private Visibility _FinishVisibility;

        public Visibility FinishVisibility
        {
            get { return _FinishVisibility; }
            set { _FinishVisibility = value; RaisePropertyChanged("FinishVisibility"); }
        }

        private Visibility _NextVisibility;

        public Visibility NextVisibility
        {
            get { return _NextVisibility; }
            set { _NextVisibility = value; RaisePropertyChanged("NextVisibility"); }
        }

        private ImageBrush _NavigationBackground;

        public ImageBrush NavigationBackground
        {
            get { return _NavigationBackground; }
            // The notice names this property, so bindings to NavigationBackground see a new
            // brush.
            set { _NavigationBackground = value; RaisePropertyChanged("NavigationBackground"); }
        }
        /// <summary>
        /// 下次再看
        /// </summary>
        private void NvgClose()
        {
            CloseVisibility = Visibility.Collapsed;
            //将当前版本设置布局一次
            LockKeywordBusiness.SetNvgShow(version);
        }


        /// <summary>
        /// Static, so every ShellViewModel shares one value; it starts empty, and NvgClose passes
        /// whatever it holds at that moment.
        /// </summary>
        public static string version = "";
        /// <summary>
        /// 图片下一页
        /// </summary>
        private void NextPic()
        {
            // Does nothing once the last page is shown. Otherwise it advances one page and, on
            // reaching the last, swaps the Next button for Finish. For example, from page 6 it
            // moves to 7, which equals _NvgCount, so it collapses Next, shows Finish and loads
            // 7.png. The new image goes into the existing NavigationBackground brush, which must
            // already be set or this line throws a NullReferenceException.
            if (_NvgIndex == _NvgCount)
                return;
            _NvgIndex++;
            if (_NvgIndex == _NvgCount)
            {
                NextVisibility = Visibility.Collapsed;
                FinishVisibility = Visibility.Visible;
            }
            NavigationBackground.ImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(string.Format(_NvgImageFormat, _NvgIndex)));
        }

        #endregion

        /// <summary>
        /// Every read builds a new LockKeywordBusiness, so no state carries over between the calls
        /// made through it.
        /// </summary>
        public LockKeywordBusiness LockKeywordBusiness
        {
            get
            {
                return new LockKeywordBusiness();
            }
        }
        /// <summary>
        /// 检查是否提示续费: asks the server, in the background like the update check, whether
        /// the fee of the user's clients is due, and tells the user when it is; no answer (or a
        /// failed call) shows nothing.
        /// </summary>
        public void CheckIfShowFee()
        {
            // Gathers the ClientID of every client the user has; an empty collection still sends
            // an empty list.
            System.Collections.Generic.List<Guid> clientIds = new System.Collections.Generic.List<Guid>();
            foreach (var client in UserInfo.Instance.ClientCollection)
            {
                clientIds.Add(client.ClientID);
            }
            Func<System.Collections.Generic.List<Guid>, bool?> func = Services.CheckAccountFeeOrNot;
            func.BeginInvoke(clientIds, res =>
            {
                try
                {
                    // Comparing the bool? to true treats both false and null as no fee due, so
                    // only an explicit true shows the message.
                    if (func.EndInvoke(res) == true)
                    {
                        MessageBoxInDispatcher.Show("您的账户需要续费，请及时续费！");
                    }
                }
                catch (Exception)
                {
                }
            }, null);
        }

        #region --属性

        private bool _IsLoad;

        /// <summary>
        /// 加载中: the tray menu's module items are disabled while it is true.
        /// </summary>
        public bool IsLoad
        {
            get { return _IsLoad; }
            set { _IsLoad = value; RaisePropertyChanged("IsLoad"); }
        }

        private DelegateCommand _VisibleChangeCommand;

        /// <summary>
        /// 切换显示
        /// </summary>
        public DelegateCommand VisibleChangeCommand
        {
            get { return _VisibleChangeCommand; }
            set { _VisibleChangeCommand = value; RaisePropertyChanged("VisibleChangeCommand"); }
        }



        private string _Title;

        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return _Title; }
            set { _Title = value; RaisePropertyChanged("Title"); }
        }
        /// <summary>
        /// 提示性文本
        /// </summary>
        private string _ToolTipText;

        public string ToolTipText
        {
            get { return _ToolTipText; }
            set { _ToolTipText = value; RaisePropertyChanged("ToolTipText"); }
        }

        private string _WindowsTitleIconPath;

        public string WindowsTitleIconPath
        {
            get { return _WindowsTitleIconPath; }
            set { _WindowsTitleIconPath = value; RaisePropertyChanged("WindowsTitleIconPath"); }
        }

        private DelegateCommand _UpdateCloseCommand;

        public DelegateCommand UpdateCloseCommand
        {
            get { return _UpdateCloseCommand; }
            set { _UpdateCloseCommand = value; RaisePropertyChanged("UpdateCloseCommand"); }
        }

        private DelegateCommand _UpdateCommand;

        public DelegateCommand UpdateCommand
        {
            get { return _UpdateCommand; }
            set { _UpdateCommand = value; RaisePropertyChanged("UpdateCommand"); }
        }

        private DelegateCommand _NvgCloseCommand;

        public DelegateCommand NvgCloseCommand
        {
            get { return _NvgCloseCommand; }
            set { _NvgCloseCommand = value; RaisePropertyChanged("NvgCloseCommand"); }
        }

        private DelegateCommand _NvgNextCommand;

        public DelegateCommand NvgNextCommand
        {
            get { return _NvgNextCommand; }
            set { _NvgNextCommand = value; RaisePropertyChanged("NvgNextCommand"); }
        }
        #endregion

    }
}
