using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using Microsoft.Practices.ServiceLocation;

namespace Melrenia.BRISAVO.Client.WPF.AccountOptimization.ViewModels
{
    /// <summary>
    /// The KPI dialog that the optimization page raises: the user's KPI list, edited in place, and
    /// the dialog that adds a KPI.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class KPIPageViewModel : Confirmation
    {
        [ImportingConstructor]
        public KPIPageViewModel(KPIListViewModel kpiListViewModel, IEventAggregator eventAggregator)
        {
            KPIListViewModel = kpiListViewModel;
            AddKPIRequest = new InteractionRequest<KPIInfoViewModel>();
            // Each add gets a new dialog view model (it is exported NonShared).
            AddKPICommand = new DelegateCommand(() =>
                AddKPIRequest.Raise(ServiceLocator.Current.GetInstance<KPIInfoViewModel>()));
            // The list is read again each time the page shows the dialog.
            eventAggregator.GetEvent<KpiShowEvent>().Subscribe(show =>
            {
                if (show)
                {
                    KPIListViewModel.GetKPIGroups(string.Empty);
                }
            });
        }

        public KPIListViewModel KPIListViewModel { get; private set; }

        public InteractionRequest<KPIInfoViewModel> AddKPIRequest { get; private set; }

        public DelegateCommand AddKPICommand { get; private set; }
    }
}
