using Microsoft.Practices.Prism.Interactivity.InteractionRequest;

namespace Melrenia.BRISAVO.Client.WPF.Common.ViewModel
{
    /// <summary>
    /// Base of a dialog's view model: the dialog's answer (Confirmed) and CloseWindow, which the
    /// dialog's view watches to close itself.
    /// </summary>
    public abstract class ChildWindowViewmodelBase : Confirmation, System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        private bool closeWindow;

        public bool CloseWindow
        {
            get { return closeWindow; }
            set
            {
                closeWindow = value;
                RaisePropertyChanged("CloseWindow");
            }
        }

        public UserInfo UserInfo
        {
            get { return UserInfo.Instance; }
        }
    }
}
