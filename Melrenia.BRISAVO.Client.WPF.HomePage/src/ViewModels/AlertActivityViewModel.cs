/*
 * Backs an alert dialog shown through a Prism interaction request: its OK command sets the
 * nullable CloseWindow flag to true, and each property setter raises PropertyChanged so anything
 * bound to CloseWindow or OkCommand hears the change.
 */
using Melrenia.BRISAVO.Client.WPF.Common;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Input;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.ViewModels
{
    public class AlertActivityViewModel : Confirmation, INotifyPropertyChanged
    {
        /// <summary>
        /// Null until Ok runs, then true; nothing here sets false.
        /// </summary>
        private bool? _closeWindow;
        private ICommand _okCommand;

        public AlertActivityViewModel()
        {
            // Nothing can be subscribed yet, so this notification reaches no handler.
            CloseWindow = null;
            OkCommand = new DelegateCommand(Ok);
        }

        public bool? CloseWindow
        {
            set
            {
                _closeWindow = value;
                this.RaisePropertyChanged("CloseWindow");
            }
            get { return _closeWindow; }
        }

        public ICommand OkCommand
        {
            set
            {
                _okCommand = value;
                this.RaisePropertyChanged("OkCommand");
            }
            get { return _okCommand; }
        }




        /// <summary>
        /// Runs through OkCommand.
        /// </summary>
        public void Ok()
        {
            CloseWindow = true;
        }

        #region NotifyProperty
        public event PropertyChangedEventHandler PropertyChanged;

        public void RaisePropertyChanged(string propertyName)
        {
            // With no subscribers the event is null, and invoking it would throw
            // NullReferenceException.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
