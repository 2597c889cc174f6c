/*
 * Backs the monitor-code page for one account. OnNavigatedTo reads the account id from the
 * navigation parameters, and GetMonitorCode asks the service for that account's code; the result
 * decides whether the add-website button shows. The apply command prepares a shared
 * ApplyMonitorCodeViewModel and raises an interaction request with it. When an
 * ApplyMonitorCodeCompleteEvent arrives, the page copies the code from that same object and hides
 * the button. Two more commands open an explanation link taken from configuration and navigate
 * back to MonitorView.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows;
using Melrenia.BRISAVO.Client.WPF.Common.DataGridPager;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using Microsoft.Practices.Prism.Regions;
using Melrenia.BRISAVO.Client.WPF.Common.PrismExtend;
using System.Configuration;

using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Services;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Microsoft.Practices.Prism.Events;
namespace Melrenia.BRISAVO.Client.WPF.Monitor.ViewModels
{
    /// <summary>
    /// NonShared export: each import creates a new instance, and each instance subscribes to the
    /// completion event in its constructor.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class MonitorCodeManagerViewModel : MonitorViewModelBase
    {
        [Import]
        public PrismNavigation NavigationService;
        private string monitorCode;
        private DelegateCommand dorraLiaExplainCommand;
        private DelegateCommand applyMonitorCodeCommand;
        private InteractionRequest<ApplyMonitorCodeViewModel> sendApplyMonitorCodeViewModelRequest;
        private DelegateCommand goMonitorMainPageCommand;
        /// <summary>
        /// Null means no account; GetMonitorCode then returns false without calling the service.
        /// </summary>
        private long? seAccountId = null;
        private Visibility addWebAddressVisible = Visibility.Hidden;
        /// <summary>
        /// A single dialog view model is reused across applications and prepared again before each
        /// one.
        /// </summary>
        private ApplyMonitorCodeViewModel applyMonitorCodeViewModel=new ApplyMonitorCodeViewModel();
        public MonitorCodeManagerViewModel() {
            dorraLiaExplainCommand = new DelegateCommand(DorraLiaExplainCommandHandle);
            applyMonitorCodeCommand = new DelegateCommand(ApplyMonitorCodeCommandHandle);
            goMonitorMainPageCommand = new DelegateCommand(GoMonitorMainPageCommandHandle);
            // The handler takes the new code from ApplyMonitorCodeViewModel, not from the event
            // payload.
            EventAggregator
              .GetEvent<ApplyMonitorCodeCompleteEvent>()
              .Subscribe(ApplyMonitorCodeCompleteEventHandle);
            sendApplyMonitorCodeViewModelRequest = new InteractionRequest<ApplyMonitorCodeViewModel>();
        }
        public string MonitorCode { get { return monitorCode; } set { monitorCode = value; RaisePropertyChanged("MonitorCode"); } }
        /// <summary>
        /// The setter raises no change notification; the value is only read by the methods here.
        /// </summary>
        public long? SeAccountId { get { return seAccountId; } set { seAccountId = value; } }
        public Visibility AddWebAddressVisible { get { return addWebAddressVisible; } set { addWebAddressVisible = value; RaisePropertyChanged("AddWebAddressVisible"); } }
        public ApplyMonitorCodeViewModel ApplyMonitorCodeViewModel { get { return applyMonitorCodeViewModel; } set { applyMonitorCodeViewModel = value; } }
        #region 说明链接
        public DelegateCommand DorraLiaExplainCommand { get { return dorraLiaExplainCommand; } set { dorraLiaExplainCommand = value; RaisePropertyChanged("DorraLiaExplainCommand"); } }
        public void DorraLiaExplainCommandHandle() {
            try
            {
                // The address comes from the "DorraLiaIntroduce" app setting. Any exception while
                // opening it is shown in a message box instead of leaving the command.
                OpenUrlService.OpenUrl(ConfigurationManager.AppSettings["DorraLiaIntroduce"]);
            }
            catch (Exception exp)
            {
                MessageBoxInDispatcher.Show("出错啦！"+exp.Message);
            }
        }
        #endregion
        #region 申请监测码
        public DelegateCommand ApplyMonitorCodeCommand { get { return applyMonitorCodeCommand; } set { applyMonitorCodeCommand = value; RaisePropertyChanged("ApplyMonitorCodeCommand"); } }
        /// <summary>
        /// Gives the shared dialog view model this page's account and sets CloseWindow to false. It
        /// then raises the request with that object as content, so the view bound to the request
        /// can show the dialog.
        /// </summary>
        public void ApplyMonitorCodeCommandHandle() {
            applyMonitorCodeViewModel.Init();
            applyMonitorCodeViewModel.SeAccountId = seAccountId;
            applyMonitorCodeViewModel.CloseWindow = false;
            SendApplyMonitorCodeViewModelRequest.Raise(this.ApplyMonitorCodeViewModel);
        }
        /// <summary>
        /// Whatever the payload flag says, copies the dialog's code and hides the add-website
        /// button.
        /// </summary>
        public void ApplyMonitorCodeCompleteEventHandle(bool complete) {
            this.MonitorCode = this.ApplyMonitorCodeViewModel.MonitorCode;
            ControlWindowsControlState(true); 
        }
        /// <summary>
        /// Calls the service synchronously. MonitorCode takes the service's answer even when it is
        /// empty, and the method returns true only for a non-empty code.
        /// </summary>
        public bool GetMonitorCode() {
            
            if (this.SeAccountId != null)
            {
                this.MonitorCode = base.Services.GetMonitorCode(this.SeAccountId.Value);
                if (!string.IsNullOrEmpty(this.monitorCode))
                {
                    return true;
                }
            }
            return false;
        }
        public InteractionRequest<ApplyMonitorCodeViewModel> SendApplyMonitorCodeViewModelRequest { get { return sendApplyMonitorCodeViewModelRequest; } set { sendApplyMonitorCodeViewModelRequest = value; RaisePropertyChanged("SendApplyMonitorCodeViewModelRequest"); } }
        /// <summary>
        /// No code makes the add button Visible; a code makes it Hidden, which still keeps its
        /// layout space, unlike Collapsed.
        /// </summary>
        public void ControlWindowsControlState(bool hasMonitorCode) {
            if (!hasMonitorCode)
            {//添加监测网站
                AddWebAddressVisible = Visibility.Visible;
            }
            else {
                AddWebAddressVisible = Visibility.Hidden;
            }
        }
        #endregion
        #region 跳转到主页
        public DelegateCommand GoMonitorMainPageCommand { get { return goMonitorMainPageCommand; } set { goMonitorMainPageCommand = value; RaisePropertyChanged("GoMonitorMainPageCommand"); } }
        public void GoMonitorMainPageCommandHandle()
        {
            // Same navigation target as the back command of the IP detail page.
            NavigationService.RequestNavigate
            (
            "MonitorModule",
            "Content",
            "MonitorView",
            new Uri("MonitorView", UriKind.Relative)
            );
        }
        #endregion
        /// <summary>
        /// Returning true lets Prism navigation reuse an existing instance of this view.
        /// </summary>
        public override bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public override void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public override void OnNavigatedTo(NavigationContext navigationContext)
        {
            if (navigationContext != null)
            {

                // An empty parameter, sent when no account or no SEAccountID is selected, leaves
                // SeAccountId null.
                string id = navigationContext.Parameters["Monitor_SeAccountId"];
                // Convert.ToInt64 throws FormatException for non-numeric text; "42" becomes 42.
                SeAccountId = string.IsNullOrEmpty(id) ? (long?)null : Convert.ToInt64(id);
                // No code returned, or no account, makes GetMonitorCode return false and so shows
                // the add-website button.
                ControlWindowsControlState(GetMonitorCode());
                
            }
        }
    }
}
