using System.Collections.ObjectModel;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.Campaigns
{
    /// <summary>
    /// The campaign list of the campaign page: the campaigns of the account the tree selected.
    /// </summary>
    public class CampaignListViewModel : Microsoft.Practices.Prism.ViewModel.NotificationObject
    {
        private ObservableCollection<Campaign> campaignList = new ObservableCollection<Campaign>();
        private Campaign selectedCampaign;

        public CampaignListViewModel()
        {
            Instance = this;
        }

        public static CampaignListViewModel Instance { get; private set; }

        public ObservableCollection<Campaign> CampaignList
        {
            get { return campaignList; }
            set
            {
                campaignList = value;
                RaisePropertyChanged("CampaignList");
            }
        }

        public Campaign SelectedCampaign
        {
            get { return selectedCampaign; }
            set
            {
                selectedCampaign = value;
                RaisePropertyChanged("SelectedCampaign");
            }
        }

        /// <summary>
        /// Lists the campaigns under the account of node (the loaded children of the tree).
        /// </summary>
        public void SetDataSource(INode node)
        {
            INode account = node;
            while (account != null && account.NodeType != NodeType.Account)
            {
                account = account.Parent;
            }
            CampaignList = new ObservableCollection<Campaign>(account == null
                ? Enumerable.Empty<Campaign>()
                : account.Children.Select(c => c.Entity).OfType<Campaign>().Where(c => c.OperationStatus != (int)OperationStatus.Deleted));
        }
    }
}
