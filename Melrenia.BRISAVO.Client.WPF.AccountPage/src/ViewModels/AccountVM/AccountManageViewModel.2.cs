/*
 * Exposes two download commands for the account management view and forwards both to an imported
 * ModifyAccountViewModel, which does the actual work. MEF injects the child through the property
 * setter. Once it is set, the child's IsChildBusy and BusyChildText changes are copied into this
 * view model's properties of the same names, so the view can show the child's busy state. The
 * commands are created in the constructor, before the import arrives, and rely on the child being
 * set by the time they run.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Commands;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using System.ComponentModel.DataAnnotations;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.DataUploadDownload;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.AccountVM
{
    /// <summary>
    /// NonShared makes MEF create a new instance for each import, so each view gets its own child
    /// and its own subscription.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export]
    public class AccountManageViewModel : DataErrorInfoBase
    {
        private ModifyAccountViewModel _modifyAccountViewModel;
        private DelegateCommand _downloadCommand;
        private DelegateCommand downLoadKeywordQualityCommand;

        [ImportingConstructor]
        public AccountManageViewModel()
        {
            DownloadCommand = new DelegateCommand(downloadAccount);
            DownLoadKeywordQualityCommand = new DelegateCommand(DownLoadKeywordQuality);

        }

        /// <summary>
        /// Only the two busy properties are relayed, and any other child property change is
        /// ignored.
        /// </summary>
        void ModifyAccountViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

            ModifyAccountViewModel temp = sender as ModifyAccountViewModel;
            if (e.PropertyName == "IsChildBusy")
            {
                IsChildBusy = temp.IsChildBusy;
            }
            if (e.PropertyName == "BusyChildText")
            {
                BusyChildText = temp.BusyChildText;
            }
        }

        [Import]
        public ModifyAccountViewModel ModifyAccountViewModel
        {
            get { return _modifyAccountViewModel; }
            set
            {
                _modifyAccountViewModel = value;
                // A null import leaves nothing subscribed, so the busy state is not relayed.
                if (value!=null)
                {
                    _modifyAccountViewModel.PropertyChanged += new PropertyChangedEventHandler(ModifyAccountViewModel_PropertyChanged);
                }
                
            }
        }

        public DelegateCommand DownloadCommand
        {
            get { return _downloadCommand; }
            set { _downloadCommand = value; RaisePropertyChanged("DownloadCommand"); }
        }

        public DelegateCommand DownLoadKeywordQualityCommand
        {
            get { return downLoadKeywordQualityCommand; }
            // Unlike DownloadCommand, this setter raises no property change notification.
            set { downLoadKeywordQualityCommand = value; }
        }

        /// <summary>
        /// Both command handlers only delegate to the child view model.
        /// </summary>
        public void downloadAccount()
        {
            ModifyAccountViewModel.DownloadAccount();
        }

        public void DownLoadKeywordQuality()
        {
            ModifyAccountViewModel.DownLoadKeywordQuality();
        }


    }
}
