using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.Campaigns
{
    /// <summary>
    /// 推广计划首页: the campaign list of the node the tree selected.
    /// </summary>
    [Export]
    public class CampaignPageViewModel : ViewModelBase
    {
        public CampaignPageViewModel()
        {
            CampaignListViewModel = new CampaignListViewModel();
            EventAggregator.GetEvent<SeletedNodeChangedEvent>().Subscribe(SeletedNodeChangedEventHandle);
        }

        public CampaignListViewModel CampaignListViewModel { get; private set; }

        public INode AccordingNode { get; private set; }

        public void SeletedNodeChangedEventHandle(INode node)
        {
            AccordingNode = node;
            RaisePropertyChanged("AccordingNode");
            CampaignListViewModel.SetDataSource(node);
        }
    }
}
