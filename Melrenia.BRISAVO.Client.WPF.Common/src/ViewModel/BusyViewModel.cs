using Melrenia.BRISAVO.Client.WPF.Common.Busy;
using Microsoft.Practices.Prism.ViewModel;

namespace Melrenia.BRISAVO.Client.WPF.Common.ViewModel
{
    /// <summary>
    /// View model of a view with a busy overlay (VisualStates' BusyStatusStates). The latest one
    /// created is the one BusyManager drives.
    /// </summary>
    public class BusyViewModel : NotificationObject
    {
        public BusyViewModel()
        {
            BusyManager.Target = this;
        }

        private bool isBusy;

        public bool IsBusy
        {
            get { return isBusy; }
            set
            {
                isBusy = value;
                RaisePropertyChanged("IsBusy");
            }
        }

        private string busyContent = BusyManager.DefaultBusyContent;

        public string BusyContent
        {
            get { return busyContent; }
            set
            {
                busyContent = value;
                RaisePropertyChanged("BusyContent");
            }
        }
    }
}
