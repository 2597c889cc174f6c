/*
 * Abstract base for view models that react to node selection in the navigation tree, wiring each
 * subclass's handler to the shared event.
 */
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    public abstract class SEMViewModelBase : ViewModelBase
    {
        public abstract void SeletedNodeChangedEventHandle(INode node);

        public SEMViewModelBase()
        {
            // Subscribing here means every subclass receives SeletedNodeChangedEvent from
            // construction without writing its own subscription.
            EventAggregator.GetEvent<SeletedNodeChangedEvent>().Subscribe(SeletedNodeChangedEventHandle);
        }
    }
}
