/*
 * Manages a helper process that runs Baidu search-engine work for the client: it starts the
 * process, stops it and reports whether it is running. Start loads the account list.
 * AccountListLoaded then checks with the service whether the agreement is signed; if it is not,
 * ClickAgreeCallBack shows an agreement dialog first. The launch passes the account IDs and the
 * names of a pair of pipes on the command line. All pipe names, timers and the process name live
 * on one shared instance and in static fields.
 */
using System;
using System.Net.Sockets;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Melrenia.BRISAVO.Client.DataModels;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Collections.ObjectModel;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using System.Linq;
using Melrenia.BRISAVO.Client.WPF.Common.UserOperation;
using System.ServiceModel.Channels;
using System.Windows;
using System.IO;
using System.Windows.Controls;
using Melrenia.BRISAVO.AsyncPipes;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.Common.Services
{
    /// <summary>
    /// 搜索引擎插件API操作
    /// </summary>
    public class SEMServicesOperation
    {
        /// <summary>
        /// 检测服务时间
        /// </summary>
        public static int timeout = 10;
        /// <summary>
        /// 客户端名称
        /// </summary>
        public static string ClientName = "BRISAVOClient";
        /// <summary>
        /// 服务端名称
        /// </summary>
        public static string ServerName = "BRISAVOServer";
        /// <summary>
        /// Computed once, when the type is first initialized, from the current millisecond (0–999).
        /// The client and server pipe names therefore share the same suffix, for example
        /// "52Updator" at millisecond 52.
        /// </summary>
        public static string PipeNameSuffix = DateTime.Now.Millisecond + "Updator";

        /// <summary>
        /// 服务文件
        /// </summary>
        public static string ServiceFileName = "AutoUpdaterX64";

        /// <summary>
        /// 进程地址
        /// </summary>
        public static string ProcessPath= System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ServiceFileName);
        /// <summary>
        /// 定时器
        /// </summary>
        public System.Windows.Threading.DispatcherTimer timer = new System.Windows.Threading.DispatcherTimer();

        /// <summary>
        /// 进程定时器
        /// </summary>
        public System.Windows.Threading.DispatcherTimer ServiceSinftimer = new System.Windows.Threading.DispatcherTimer();
        /// <summary>
        /// 定时重启定时器
        /// </summary>
        public System.Windows.Threading.DispatcherTimer ResetServiceTimer = new System.Windows.Threading.DispatcherTimer();


        /// <summary>
        /// 启动进程
        /// </summary>
        public System.Windows.Threading.DispatcherTimer StaterTimer = new System.Windows.Threading.DispatcherTimer();
        /// <summary>
        /// 进程通信服务端
        /// </summary>
        public NamedPipeStreamServer pipeServer = new NamedPipeStreamServer(ClientName + PipeNameSuffix);

        /// <summary>
        /// 进程通信客户端
        /// </summary>
        public NamedPipeStreamClient pipeClient = new NamedPipeStreamClient(ServerName + PipeNameSuffix);

        /// <summary>
        /// Static initializers run in the order they are written, so this must stay below
        /// ClientName, ServerName and PipeNameSuffix. The constructor's field initializers use
        /// those values to name the pipe server and pipe client; moving this line above them would
        /// build the pipe names from nulls.
        /// </summary>
        private static SEMServicesOperation instance = new SEMServicesOperation();

        /// <summary>
        /// 账户列表
        /// </summary>
        private static AccountListViewModel accountListVM;

        /// <summary>
        /// 搜索引擎插件API操作实体
        /// </summary>
        public static SEMServicesOperation Instance
        {
            get
            {
                // The static initializer has already set instance, and no shown code sets it back
                // to null, so this normally returns the existing object.
                if (instance == null)
                {
                 instance =new SEMServicesOperation();
                 return instance;
                }
                else
                {
                 return instance;
                }
            }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        private SEMServicesOperation() { }

        /// <summary>
        /// 获取定时器实体
        /// </summary>
        /// <returns>定时器实体</returns>
        public System.Windows.Threading.DispatcherTimer GetTimer()
        {
            return timer;
        }

        /// <summary>
        /// 获取定时器实体
        /// </summary>
        /// <returns>定时器实体</returns>
        public System.Windows.Threading.DispatcherTimer GetServiceSinftimer()
        {
            return ServiceSinftimer;
        }

        /// <summary>
        /// 获取定时器实体
        /// </summary>
        /// <returns>定时器实体</returns>
        public System.Windows.Threading.DispatcherTimer GetResetServiceTimer()
        {
            return ResetServiceTimer;
        }

        /// <summary>
        /// 开启定时器
        /// </summary>
        public void StartTimer()
        {
            try
            {
                // Only ServiceSinftimer and StaterTimer are started here; timer and
                // ResetServiceTimer are left untouched. Any exception is swallowed, so a failed
                // start is silent.
                ServiceSinftimer.Start();
                StaterTimer.Start();
            }
            catch (Exception) { }
        }


        /// <summary>
        /// 停止定时器
        /// </summary>
        public void StopTimer()
        {
            try
            {
                ServiceSinftimer.Stop();
                StaterTimer.Stop();
            }
            catch (Exception) { }
        }


        /// <summary>
        /// 检测服务状态
        /// </summary>
        /// <returns>true开启 || false未开启</returns>
        public bool GetState()
        {
            // Running means a process whose name matches ServiceFileName exists, as checked by
            // ProcessOperation.IfProcessExists. This is not a check of the pipe connection.
            if (ProcessOperation.IfProcessExists(ServiceFileName))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 开启搜索引擎服务
        /// </summary>
        public void Start()
        {
            // Each call creates a fresh view model and subscribes before LoadData, so the launch
            // decision is made later, in AccountListLoaded, once loading completes.
            UserOperationManager.RecordAction(new OperationAction(1000234));
            accountListVM = new AccountListViewModel();
            accountListVM.OnLoadDataCompleted += new EventHandler(AccountListLoaded);
            accountListVM.LoadData();
        }

        /// <summary>
        /// 账户加载完成
        /// </summary>
        private void AccountListLoaded(object sender, EventArgs args)
        {
            try
            {
                // Removing a newly built delegate still works, because delegates compare equal by
                // target and method. The handler therefore runs only once for this view model.
                accountListVM.OnLoadDataCompleted -= new EventHandler(AccountListLoaded);

                ObservableCollection<Account> BaiDuAccount = accountListVM.AccountList;

                //获取百度账户
                var baiduAccountCount = BaiDuAccount.Where(e => e.SearchEngineID == (long)SearchEngineType.Baidu).Count();

                // With no Baidu accounts, no agreement check is made and no process is started.
                if (baiduAccountCount > 0)
                {
                    //判断是否已签署协议
                    bool hasAgreement = new Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOReferences().BRISAVOService.CheckHasAgreement(UserInfo.Instance.UserID, BaiDuAccount.Select(e => e.SEAccountID.Value).ToList());

                    // Without an agreement, the dialog's Agree button performs the launch itself.
                    // Returning here avoids starting the process before the user has agreed.
                    // ShowDialog blocks, so this return runs only after the dialog closes.
                    if (!hasAgreement)
                    {
                        ClickAgreeCallBack();
                        return;
                    }

                    // Fields are joined by '@': comma-separated ParentIDs, client pipe name,
                    // server pipe name, user ID. Example:
                    // "11,12@BRISAVOClient437Updator@BRISAVOServer437Updator@" followed by the user
                    // ID.
                    var arg = string.Join(",", accountListVM.AccountList.Where(e => e.SearchEngineID == (long)SearchEngineType.Baidu).Select(e => e.ParentID).ToArray()) + "@" + ClientName + PipeNameSuffix + "@" + ServerName + PipeNameSuffix + "@" + UserInfo.Instance.UserID;
                    // ServiceFileName is also passed so ProcessOperation can identify the process
                    // by name.
                    ProcessOperation.StartProcess(ProcessPath, arg, ServiceFileName);
                }
            }
            catch (Exception) { }
        }


        /// <summary>
        /// Builds the agreement dialog in code as a two-row grid. Row 0 is 300 units high and holds
        /// the license text; the auto-sized row 1 holds the two buttons, which are placed side by
        /// side by their left margins of 135 and 265.
        /// </summary>
        private void ClickAgreeCallBack()
        {
            ChildWindow window = new ChildWindow();
            window.Height = 400d;
            window.Width = 500d;
            window.Title = "协议";
            window.CanResize = false;
            window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            window.WindowStyle = WindowStyle.None;
            // Both buttons call Close, so this publishes UserAgreementNotAgreeEvent with true
            // after either button as well as after any other way of closing.
            window.Closed += (ob, r) =>
            {
                ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<Events.UserAgreementNotAgreeEvent>()
                     .Publish(true);
            };
            var mainGrd = new Grid();
            mainGrd.RowDefinitions.Add(new RowDefinition() { });
            mainGrd.RowDefinitions.Add(new RowDefinition() { });
            mainGrd.RowDefinitions[0].Height = new GridLength(300);
            mainGrd.RowDefinitions[1].Height = GridLength.Auto;

            var richTextBox = new LicenseAgreementRichText();
            richTextBox.SetValue(Grid.RowProperty, 0);
            Button btn_Agree = new Button() { Content = "同意", Width = 60, HorizontalAlignment = HorizontalAlignment.Left, Margin = new Thickness(135, 10, 0, 0) };
            btn_Agree.SetValue(Grid.RowProperty, 1);
            btn_Agree.Click += (ob, r) =>
            {
                try
                {
                    // The agreement is recorded on the server first. Only a true result leads to
                    // the launch; false shows an error message instead.
                    bool res = new BRISAVOReferences().BRISAVOService.InsertAgreementLog(UserInfo.Instance.UserID);
                    if (!res)
                    {
                        MessageBoxInDispatcher.Show(global::Melrenia.BRISAVO.Client.WPF.Common.Properties.Resources.SetAccoutAgreeErrorMsg);
                    }
                    else
                    {
                        // Builds the command line in the format described in AccountListLoaded,
                        // but filters accounts on SearchEngineID 1.
                        var arg = string.Join(",", accountListVM.AccountList.Where(e => e.SearchEngineID == 1).Select(e => e.ParentID).ToArray()) + "@" + ClientName + PipeNameSuffix + "@" + ServerName + PipeNameSuffix + "@" + UserInfo.Instance.UserID;
                        ProcessOperation.StartProcess(ProcessPath, arg, ServiceFileName);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are handed to the shared handler rather than swallowed. The
                    // window still closes afterwards.
                    ExceptionProcess.ExceptionCommon.ExceptionCatch(ex);
                }

                window.Close();
            };

            Button btn_NotAgree = new Button() { Content = "不同意", Width = 60, HorizontalAlignment = HorizontalAlignment.Left, Margin = new Thickness(265, 10, 0, 0) };
            btn_NotAgree.SetValue(Grid.RowProperty, 1);
            btn_NotAgree.Click += (o, r) =>
            {
                ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<Events.UserAgreementNotAgreeEvent>()
                     .Publish(true);
                window.Close();
            };

            mainGrd.Children.Add(richTextBox);
            mainGrd.Children.Add(btn_Agree);
            mainGrd.Children.Add(btn_NotAgree);
            window.Content = mainGrd;
            // Modal: blocks the caller until one of the buttons, or any other action, closes the
            // window.
            window.ShowDialog();
        }



        /// <summary>
        /// 关闭服务
        /// </summary>
        public void Stop()
        {
            try
            {
                UserOperationManager.RecordAction(new OperationAction(1000235));
                // Records operation 1000235, then kills the process by its name alone.
                ProcessOperation.KillProcess(ServiceFileName);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 关闭服务
        /// </summary>
        /// <param name="path">自动更新地址</param>
        public void Stop(string path)
        {
            try
            {
                // Kills by path and name and records no user action; failures are swallowed.
                ProcessOperation.KillProcess(path, ServiceFileName);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// 离开界面回收资源
        /// </summary>
        /// <returns></returns>
        public static bool Dispose()
        {
            // Stops the two timers started by StartTimer and kills the helper process. Unlike
            // Stop(), it records no action and lets exceptions propagate; it returns true whenever
            // no exception is thrown.
            Instance.StopTimer();
            ProcessOperation.KillProcess(SEMServicesOperation.ServiceFileName);
            return true;
        }

    }
}
