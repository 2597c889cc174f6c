using System.Collections.ObjectModel;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.AdGroupVM
{
    /// <summary>
    /// The ad group list of the ad group page: the ad groups under the node the tree selected (a
    /// campaign's, or all the account's).
    /// </summary>
    public class AdGroupListViewModel : Microsoft.Practices.Prism.ViewModel.NotificationObject
    {
        private ObservableCollection<AdGroup> adGroupList = new ObservableCollection<AdGroup>();
        private AdGroup selectedAdGroup;

        public AdGroupListViewModel()
        {
            Instance = this;
        }

        public static AdGroupListViewModel Instance { get; private set; }

        public INode AccordingNode { get; set; }

        public ObservableCollection<AdGroup> AdGroupList
        {
            get { return adGroupList; }
            set
            {
                adGroupList = value;
                RaisePropertyChanged("AdGroupList");
            }
        }

        public AdGroup SelectedAdGroup
        {
            get { return selectedAdGroup; }
            set
            {
                selectedAdGroup = value;
                RaisePropertyChanged("SelectedAdGroup");
            }
        }

        /// <summary>
        /// Lists the ad groups under AccordingNode (the tree's current node when none is set).
        /// </summary>
        public void SetDataSource()
        {
            INode node = AccordingNode ?? AccordingPageService.GetCurrentNode();
            if (node != null && node.NodeType == NodeType.AdGroup)
            {
                node = node.Parent;
            }
            var campaigns = node == null ? Enumerable.Empty<INode>()
                : node.NodeType == NodeType.Campaign ? new[] { node } : node.Children.AsEnumerable();
            AdGroupList = new ObservableCollection<AdGroup>(campaigns
                .SelectMany(c => c.Children).Select(a => a.Entity).OfType<AdGroup>().Where(a => a.OperationStatus != (int)OperationStatus.Deleted));
        }
    }
}
