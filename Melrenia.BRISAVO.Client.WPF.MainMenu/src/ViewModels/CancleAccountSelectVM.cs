/*
 * Lets the user pick an account and remove its Baidu authorization. The constructor subscribes to
 * the shared AccountListViewModel's load-completed event and then starts the load. The handler
 * copies the list and preselects the first entry. The cancel command asks for confirmation, shows
 * the BaiduCancleAuth dialog, and then fetches the account by its ParentID in the background. A
 * successful fetch asks the user again before unbinding, an AuthException unbinds at once, and any
 * other error just releases the busy state. CancleBaiduAuth deletes the stored authorization in
 * the background, then updates the shared list, publishes CancleAuthEvent and signals the window
 * to close.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common.Busy;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Melrenia.BRISAVO.Client.WPF.MainMenu.Views;
using System.Windows;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.SEMAPI.Baidu;


namespace Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels
{
    public class CancleAccountSelectVM : Confirmation, INotifyPropertyChanged, IChildWindowBusy
    {
        private bool _isChildBusy;
        private string _busyChildText;
        /// <summary>
        /// Stays null until a successful unbind sets it to true.
        /// </summary>
        private bool? _closeWindow;
        private ObservableCollection<Account> _accountList;
        private Account _currentAccount;
        private DelegateCommand _cancleCommand;

        public event PropertyChangedEventHandler PropertyChanged;

        public void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region MVVM

        public bool IsChildBusy
        {
            get { return _isChildBusy; }
            set
            {
                _isChildBusy = value;
                RaisePropertyChanged("IsChildBusy");
            }
        }

        public string BusyChildText
        {
            get { return _busyChildText; }
            set
            {
                _busyChildText = value;
                RaisePropertyChanged("BusyChildText");
            }
        }

        /// <summary>
        /// The busy flag is raised before the text changes, so listeners see the flag first.
        /// </summary>
        public void GoToBusyState(string busyMsg)
        {
            IsChildBusy = true;
            BusyChildText = busyMsg;
        }

        public void ReleaseBusyState()
        {
            IsChildBusy = false;
        }

        public bool? CloseWindow
        {
            get { return _closeWindow; }
            set
            {
                _closeWindow = value;
                RaisePropertyChanged("CloseWindow");
            }
        }

        public IEventAggregator EventAggregator
        {
            // The aggregator is resolved through the ServiceLocator on every access rather than
            // cached.
            get { return (IEventAggregator)ServiceLocator.Current.GetService(typeof(IEventAggregator)); }
        }
        public ObservableCollection<Account> AccountList
        {
            get { return _accountList; }
            set
            {
                _accountList = value;
                RaisePropertyChanged("AccountList");
            }
        }

        public Account CurrentAccount
        {
            get { return _currentAccount; }
            set
            {
                _currentAccount = value;
                RaisePropertyChanged("CurrentAccount");
            }
        }

        public DelegateCommand CancleCommand
        {
            get { return _cancleCommand; }
            set
            {
                _cancleCommand = value;
                RaisePropertyChanged("CancleCommand");
            }
        }

        #endregion

        #region 构造函数

        public CancleAccountSelectVM()
        {
            _closeWindow = null;
            CancleCommand = new DelegateCommand(Cancle);
            // The subscription is made before LoadData runs, so a completion raised during that
            // call is still caught.
            AccountListViewModel.Instance.OnLoadDataCompleted += OnLoadDataCompleted;
            
            AccountListViewModel.Instance.LoadData();
        }

        #endregion

        #region 方法

        /// <summary>
        /// 异步加载数据完成
        /// </summary>
        private void OnLoadDataCompleted(object sender, EventArgs e)
        {
            // The handler detaches from the singleton right away, so the singleton stops holding
            // this view model and later loads do not overwrite its list.
            AccountListViewModel.Instance.OnLoadDataCompleted -= OnLoadDataCompleted;

            AccountList = AccountListViewModel.Instance.AccountList;
            // FirstOrDefault gives null for an empty list, and Cancle then treats that as no
            // account being selected.
            CurrentAccount = AccountList.FirstOrDefault();
        }

        private void Cancle()
        {
            // With nothing selected, only a prompt to choose an account is shown.
            if(CurrentAccount != null)
            {
                if(MessageBoxInDispatcher.Show("确认需要取消选中的账户？",ConstString.SystemName,MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    string authUrl = "https://openapi.baidu.com/oauth/2.0/authorize?response_type=token&client_id=YOUR_CLIENT_ID&redirect_uri=oob&scope=netdisk";
                    BaiduCancleAuth baiduCancleAuth = new BaiduCancleAuth();
                    baiduCancleAuth.url = authUrl;
                    baiduCancleAuth.Text = CurrentAccount.AccountName + "”绑定的百度账号退出 >> ";
                    // ShowDialog blocks until the dialog closes, and the lookup below runs
                    // whatever the dialog's outcome.
                    baiduCancleAuth.ShowDialog();
                    DataUploadDownloadBusiness dataUploadDownloadBusiness = new DataUploadDownloadBusiness();
                    // Binding DownLoadAccount to a Func lets BeginInvoke run it on a thread-pool
                    // thread, and the callback below runs on that same thread.
                    Func<long, Account> FuncGetAccountByAccountID= dataUploadDownloadBusiness.DownLoadAccount;
                    AsyncCallback asyncCallback =new AsyncCallback(delegate(IAsyncResult res)
                        {
                            try
                            {
                                // EndInvoke rethrows any exception raised by DownLoadAccount,
                                // which sends control into the catch blocks below.
                                FuncGetAccountByAccountID.EndInvoke(res);
                                BusyManager.ReleaseBusyState();
                                if (MessageBoxInDispatcher.Show("检测到用户账号是网站帐户，是否继续取消绑定？", ConstString.SystemName, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                                {
                                    CancleBaiduAuth();
                                }
                            }
                            catch (AuthException)
                            {
                                // An authorization failure during the lookup leads straight to
                                // unbinding, without the second confirmation.
                                CancleBaiduAuth();
                            }
                            catch (Exception)
                            {
                                BusyManager.ReleaseBusyState();
                            }

                        });
                    // The lookup is keyed by the selected account's ParentID, not by its own ID.
                    FuncGetAccountByAccountID.BeginInvoke(CurrentAccount.ParentID, asyncCallback,null);
                }

            }else
            {
                MessageBoxInDispatcher.Show("请选择需要取消的账户。");

            }

        }

        private void CancleBaiduAuth()
        {
            BaiduAuthInfoBusiness baiduAuthInfoBusiness = new BaiduAuthInfoBusiness();
            // The busy state is set before the background deletion starts, and every path in the
            // callback releases it.
            GoToBusyState("正在取消百度账号绑定，请稍后......");
            Action<string> action = new Action<string>(baiduAuthInfoBusiness.DeleteBaiduAuthInfo);
            AsyncCallback callBack = new AsyncCallback(delegate(IAsyncResult res2)
                {
                    try
                    {
                        // EndInvoke surfaces any failure from DeleteBaiduAuthInfo. The account
                        // list, the event and the window state are then left unchanged.
                        action.EndInvoke(res2);
                        ReleaseBusyState();
                        // CurrentAccount is read again when the callback runs, not captured when
                        // the deletion started.
                        AccountListViewModel.Instance.DeleteBaiduAccount(CurrentAccount);

                        EventAggregator.GetEvent<CancleAuthEvent>().Publish(true);
                        // Confirmed, inherited from the Confirmation base, becomes true only on
                        // this success path.
                        Confirmed = true;
                        CloseWindow = true;

                    }
                    catch (Exception e1)
                    {
                        ReleaseBusyState();
                        // Errors are passed to ExceptionCommon after the busy state is released.
                        ExceptionCommon.ExceptionCatch(e1);
                    }
                });
            // The account name is the key for the deletion of the stored authorization.
            action.BeginInvoke(CurrentAccount.AccountName, callBack, null);
        }
     
        #endregion

    }
}
