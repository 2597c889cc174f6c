/*
 * Backs the monitor folder page. It holds the folder list view model, which is loaded once at
 * construction. Its Add command opens a new-folder dialog through a Prism interaction request.
 * Adding works only when there is a current account and its search engine is Baidu; other accounts
 * get a message instead. A confirmed dialog reloads the list, and a cancelled one leaves it
 * unchanged.
 */
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using System.ComponentModel.Composition;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.MonitorFolderVM {

    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export]
    public class MonitorFolderPageViewModel : ViewModelBase {
        private MonitorFolderListViewModel _monitorFolderListViewModel;
        private InteractionRequest<AddMonitorFolderViewModel> addMonitorFolderRequest;
        private DelegateCommand _addCommand;

        public MonitorFolderPageViewModel() {
            this.AddCommand = new DelegateCommand(this.Add);
            this.MonitorFolderListViewModel = new MonitorFolderListViewModel();
            // The list is filled here, before any binding reads it; the only later refresh happens
            // in AddOk.
            this.MonitorFolderListViewModel.SetDataSource();

            this.AddMonitorFolderRequest = new InteractionRequest<AddMonitorFolderViewModel>();
        }

        public MonitorFolderListViewModel MonitorFolderListViewModel {
            get { return _monitorFolderListViewModel; }
            // Unlike the other properties, this setter raises no change notification, so a bound
            // view keeps the instance it first read.
            set { _monitorFolderListViewModel = value; }
        }

        public InteractionRequest<AddMonitorFolderViewModel> AddMonitorFolderRequest {
            get { return this.addMonitorFolderRequest; }
            set {
                this.addMonitorFolderRequest = value;
                this.RaisePropertyChanged("AddMonitorFolderRequest");
            }
        }

        public DelegateCommand AddCommand {
            get { return _addCommand; }
            set { _addCommand = value; RaisePropertyChanged("AddCommand"); }
        }

        /// <summary>
        /// 增加监控文件夹
        /// </summary>
        public void Add() {
            Account account = AccordingPageService.GetCurrentAccount();
            // A null current account makes Add do nothing at all.
            if (account != null) {
                if (account.SearchEngineID != (long)SearchEngineType.Baidu) {
                    MessageBoxInDispatcher.Show("谷歌账户暂时不支持监控文件夹！");
                    return;
                }

                var viewModel = new AddMonitorFolderViewModel();
                // Raise hands this view model to the view's interaction trigger and calls AddOk
                // with that same object when the dialog closes.
                viewModel.Account = AccordingPageService.GetCurrentAccount();

                //弹出新建监控文件夹窗口
                this.AddMonitorFolderRequest.Raise(viewModel, AddOk);


            }

        }

        private void AddOk(Confirmation confirmation) {
            // The AddMonitorFolderViewModel raised above arrives here as the Confirmation, so
            // Confirmed is whatever that dialog set.
            if (confirmation.Confirmed) {
                this.MonitorFolderListViewModel.SetDataSource();
            }
        }
    }



}
