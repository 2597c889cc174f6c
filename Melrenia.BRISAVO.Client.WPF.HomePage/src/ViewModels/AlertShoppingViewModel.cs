/*
 * View model for a confirmation popup that tells its view to close through a bindable CloseWindow
 * flag. OkCommand runs Ok, which sets CloseWindow to true and raises a change notification so a
 * bound view can react.
 */
using Melrenia.BRISAVO.Client.WPF.SysInfo;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.ViewModels
{
    public class AlertShoppingViewModel : Confirmation, INotifyPropertyChanged
    {
        /// <summary>
        /// null means no close request yet; only Ok sets it, to true.
        /// </summary>
        private bool? _closeWindow;
        private ICommand _Ok;

        public bool? CloseWindow
        {
            get { return _closeWindow; }
            set
            {
                _closeWindow = value;
                this.RaisePropertyChanged("CloseWindow");
            }
        }

        public AlertShoppingViewModel()
        {

            _closeWindow = null;
            OkCommand = new DelegateCommand(Ok);

        }

        /// <summary>
        /// 确定
        /// </summary>
        public ICommand OkCommand
        {
            get { return _Ok; }
            set
            {
                _Ok = value;
                RaisePropertyChanged("OkCommand");
            }
        }


        public void Ok()
        {
            CloseWindow = true;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached. The name is passed as given, so it must match
        /// the property name exactly for bindings to refresh.
        /// </summary>
        public void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
