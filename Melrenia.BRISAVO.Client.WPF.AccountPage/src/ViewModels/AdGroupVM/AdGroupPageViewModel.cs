using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.AdGroupVM
{
    /// <summary>
    /// 推广单元首页: the ad group list of the node the tree selected.
    /// </summary>
    [Export]
    public class AdGroupPageViewModel : ViewModelBase
    {
        public AdGroupPageViewModel()
        {
            AdGroupListViewModel = new AdGroupListViewModel();
            EventAggregator.GetEvent<SeletedNodeChangedEvent>().Subscribe(SeletedNodeChangedEventHandle);
        }

        public AdGroupListViewModel AdGroupListViewModel { get; private set; }

        public void SeletedNodeChangedEventHandle(INode node)
        {
            AdGroupListViewModel.AccordingNode = node;
            if (node != null && node.NodeType == NodeType.Account)
            {
                // The account's campaigns read their ad groups first.
                node.LoadDatas<CampaignNode>(node.Children, false, true, nodes => AdGroupListViewModel.SetDataSource());
                return;
            }
            AdGroupListViewModel.SetDataSource();
        }
    }
}
