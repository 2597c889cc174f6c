using System.ServiceModel;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Practices.ServiceLocation;

namespace Melrenia.BRISAVO.Client.WPF.Common.ViewModel
{
    /// <summary>
    /// Base of the modules' view models: the event aggregator, the BRISAVO service proxy and the
    /// signed-in user.
    /// </summary>
    public abstract class ViewModelBase : NotificationObject
    {
        private IEventAggregator eventAggregator;

        public IEventAggregator EventAggregator
        {
            get
            {
                if (eventAggregator == null)
                {
                    eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
                }
                return eventAggregator;
            }
            set { eventAggregator = value; }
        }

        private BRISAVOClient services;

        /// <summary>
        /// The BRISAVO service proxy, made anew when the channel has faulted or closed.
        /// </summary>
        public BRISAVOClient Services
        {
            get
            {
                if (services == null
                    || services.State == CommunicationState.Faulted
                    || services.State == CommunicationState.Closed
                    || services.State == CommunicationState.Closing)
                {
                    services = new BRISAVOReferences().BRISAVOService;
                }
                return services;
            }
        }

        public UserInfo UserInfo
        {
            get { return UserInfo.Instance; }
        }
    }
}
