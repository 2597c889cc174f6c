using System;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.ServiceLocation;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
using Account = Melrenia.BRISAVO.Client.DataModels.Account;

namespace Melrenia.BRISAVO.Client.WPF.Monitor.ViewModels
{
    /// <summary>
    /// Child window that keeps MonitorIP's address, with the reason given, in CurrentAccount's
    /// list of protected (retention) IPs on the server.
    /// </summary>
    public class AddProtectedIPViewModel : MonitorChildWindowViewModelBase
    {
        private VisitIPSet monitorIP;
        public VisitIPSet MonitorIP
        {
            get { return monitorIP; }
            set { monitorIP = value; RaisePropertyChanged("MonitorIP"); }
        }

        public Account CurrentAccount { get; set; }

        private string protectedResoin = string.Empty;
        public string ProtectedResoin
        {
            get { return protectedResoin; }
            set { protectedResoin = value; RaisePropertyChanged("ProtectedResoin"); }
        }

        private bool? closeWindow = null;
        public bool? CloseWindow
        {
            get { return closeWindow; }
            set { closeWindow = value; RaisePropertyChanged("CloseWindow"); }
        }

        public DelegateCommand CancleCommand { get; private set; }
        public DelegateCommand SaveProtectedIPCommand { get; private set; }

        public AddProtectedIPViewModel()
        {
            CancleCommand = new DelegateCommand(() => CloseWindow = true);
            SaveProtectedIPCommand = new DelegateCommand(SaveProtectedIPCommandHandle);
        }

        public void SaveProtectedIPCommandHandle()
        {
            RetentionIP retentionIP = new RetentionIP
            {
                SEAccountID = CurrentAccount.SEAccountID.Value,
                RetentionIP1 = MonitorIP.IpAddress,
                RetentionInfo = ProtectedResoin,
                CreatDate = DateTime.Now
            };
            GoToBusyState("正在添加受保护的IP...");
            BRISAVOClient services = new BRISAVOReferences().BRISAVOService;
            try
            {
                services.BeginAddRetentionIP(retentionIP, res =>
                {
                    try
                    {
                        if (services.EndAddRetentionIP(res))
                        {
                            MessageBoxInDispatcher.Show("添加受保护的IP成功！");
                            ServiceLocator.Current.GetInstance<Microsoft.Practices.Prism.Events.IEventAggregator>().GetEvent<RefreshMonitorDataEvent>().Publish(true);
                            CloseWindow = true;
                        }
                        else
                        {
                            MessageBoxInDispatcher.Show("添加受保护的IP失败！");
                        }
                    }
                    catch (Exception e)
                    {
                        ExceptionCommon.ExceptionCatch(e);
                    }
                    ReleaseBusyState();
                }, null);
            }
            catch (Exception e)
            {
                ReleaseBusyState();
                ExceptionCommon.ExceptionCatch(e);
            }
        }
    }
}
