using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM
{
    /// <summary>
    /// 创意首页: the creative list of the node the tree selected; it is read once the page shows.
    /// </summary>
    [Export]
    public class CreativePageViewModel : ViewModelBase
    {
        private bool isLoad;

        [ImportingConstructor]
        public CreativePageViewModel(CreativeListViewModel creativeListViewModel)
        {
            CreativeListViewModel = creativeListViewModel;
            EventAggregator.GetEvent<SeletedNodeChangedEvent>().Subscribe(SeletedNodeChangedEventHandle);
        }

        public CreativeListViewModel CreativeListViewModel { get; private set; }

        public bool IsLoad
        {
            get { return isLoad; }
            set
            {
                isLoad = value;
                RaisePropertyChanged("IsLoad");
                if (value)
                {
                    CreativeListViewModel.refreshCreative();
                }
            }
        }

        public void SeletedNodeChangedEventHandle(INode node)
        {
            CreativeListViewModel.AccordingNode = node;
            if (IsLoad)
            {
                CreativeListViewModel.refreshCreative();
            }
        }
    }
}
