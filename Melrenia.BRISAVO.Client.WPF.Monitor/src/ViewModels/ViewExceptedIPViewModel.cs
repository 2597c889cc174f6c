using System;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Regions;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Client.WPF.Common.PrismExtend;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;

namespace Melrenia.BRISAVO.Client.WPF.Monitor.ViewModels
{
    /// <summary>
    /// The excluded IPs of the account the navigation names (Monitor_SeAccountId), as the search
    /// engine holds them.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export]
    public class ViewExceptedIPViewModel : MonitorViewModelBase
    {
        [Import]
        public PrismNavigation NavigationService;

        private DataUploadDownloadBusiness downUploadDownloadBusiness = new DataUploadDownloadBusiness();

        private ObservableCollection<IPExcluded> exceptedIPList = new ObservableCollection<IPExcluded>();
        public ObservableCollection<IPExcluded> ExceptedIPList
        {
            get { return exceptedIPList; }
            set { exceptedIPList = value; RaisePropertyChanged("ExceptedIPList"); }
        }

        public long? SeAccountId { get; set; }

        public ICommand GoMonitorMainPageCommand { get; private set; }

        public ViewExceptedIPViewModel()
        {
            GoMonitorMainPageCommand = new DelegateCommand(GoMonitorMainPageCommandHandle);
        }

        public void GetData()
        {
            ExceptedIPList = new ObservableCollection<IPExcluded>();
            Account account = AccountListViewModel.Instance.AccountList.FirstOrDefault(a => a.SEAccountID == SeAccountId);
            if (account == null)
            {
                return;
            }
            GoToBusyState("正在获取IP排除信息！");
            try
            {
                downUploadDownloadBusiness.DownLoadIPExcludeOfAccount(account.ParentID).ForEach(ip => ExceptedIPList.Add(ip));
                EventAggregator.GetEvent<IPExcludeLoadCompleteEvent>().Publish(true);
            }
            catch (Exception ex)
            {
                ExceptionCommon.ExceptionCatch(ex);
            }
            ReleaseBusyState();
        }

        public void GoMonitorMainPageCommandHandle()
        {
            NavigationService.RequestNavigate("MonitorModule", "Content", "MonitorView", new Uri("MonitorView", UriKind.Relative));
        }

        public override void OnNavigatedTo(NavigationContext navigationContext)
        {
            if (navigationContext != null)
            {
                string id = navigationContext.Parameters["Monitor_SeAccountId"];
                SeAccountId = string.IsNullOrEmpty(id) ? (long?)null : Convert.ToInt64(id);
                GetData();
            }
        }
    }
}
