/*
 * Base for view models that react to tree selection: each instance subscribes its own override to
 * the aggregated selected-node-changed event, so subclasses only supply the handler.
 */
namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    using Melrenia.BRISAVO.Client.WPF.Common.Interface;
    using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
    using Microsoft.Practices.Prism.Events;


    public abstract class SEMViewModelBase : ViewModelBase
    {
        public abstract void SeletedNodeChangedEventHandle(INode node);
        public SEMViewModelBase()
        {
            EventAggregator.GetEvent<SeletedNodeChangedEvent>().Subscribe(SeletedNodeChangedEventHandle);
        }
    }
}
