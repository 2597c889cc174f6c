/*
 * View model for a login child window holding a user name and a busy flag with a message; each
 * setter stores its value, then raises PropertyChanged with the property's name so bound controls
 * refresh.
 */
using System.ComponentModel;
using Melrenia.BRISAVO.Client.WPF.Common.Busy;

namespace MelreNia.BRISAVO.Client.Login
{
    public class AccountUserInfoVM : INotifyPropertyChanged, IChildWindowBusy
    {
        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Does nothing when no handler is subscribed; callers pass the name as a literal, so it
        /// must match the property exactly or bindings miss the change.
        /// </summary>
        public void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region 繁忙状态&繁忙提示信息

        private bool _isChildBusy;
        public bool IsChildBusy
        {
            get { return _isChildBusy; }
            set
            {
                _isChildBusy = value;
                this.RaisePropertyChanged("IsChildBusy");
            }
        }

        private string _busyChildText;
        public string BusyChildText
        {
            get { return _busyChildText; }
            set
            {
                _busyChildText = value;
                this.RaisePropertyChanged("BusyChildText");
            }
        }

        /// <summary>
        /// Sets the flag before the message, so listeners see IsChildBusy change first, then
        /// BusyChildText.
        /// </summary>
        public void GoToBusyState(string busyMsg)
        {
            this.IsChildBusy = true;
            this.BusyChildText = busyMsg;
        }

        /// <summary>
        /// Clears only the flag; BusyChildText keeps the last message until the next GoToBusyState.
        /// </summary>
        public void ReleaseBusyState()
        {
            this.IsChildBusy = false;
        }

        #endregion

        private string userName;
        public string UserName
        {
            get { return userName; }
            set
            {
                userName = value;
                this.RaisePropertyChanged("UserName");
            }
        }

    }
}
