using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.DataUploadDownload;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.DataUploadDownload
{
    /// <summary>
    /// The account and campaign tree of the upload and download dialogs.
    /// </summary>
    public partial class AccountCampaignTreeView : UserControl
    {
        public AccountCampaignTreeView()
        {
            InitializeComponent();
            ViewModel = new AccountCampaignTreeViewModel();
            treeAccountCampaign.DataContext = ViewModel;
        }

        public AccountCampaignTreeViewModel ViewModel { get; private set; }
    }
}
