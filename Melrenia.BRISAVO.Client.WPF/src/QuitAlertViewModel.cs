/*
 * View model for a quit dialog, built on Prism's Confirmation, where the user picks minimize (Min)
 * or Quit and can tick NoAlert. OkCommand runs OK, which sets Confirmed to true. If NoAlert is
 * set, OK also stores the choice in the current user's Quit_Alert and saves that user through the
 * user info file. CancleCommand runs Cancle, which sets Confirmed to false. Both commands end by
 * setting CloseWindow to true and raising change notification for it.
 */
using Melrenia.BRISAVO.Client.WPF.Common;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using System.Windows;
using System.ComponentModel;

namespace Melrenia.BRISAVO.Client.WPF
{
    public class QuitAlertViewModel : Confirmation, INotifyPropertyChanged
    {
        bool min = false;
        bool quit = false;
        bool noAlert = false;
        DelegateCommand okCommand;
        DelegateCommand cancleCommand;
        /// <summary>
        /// Stays null until OK or Cancle sets it to true.
        /// </summary>
        bool? _closeWindow = null;

        public QuitAlertViewModel()
        {
            // Min starts true, so OK with only NoAlert ticked stores Quit_Alert as false.
            this.Min = true;
            this.OkCommand = new DelegateCommand(OK);
            this.CancleCommand = new DelegateCommand(Cancle);
        }
        public bool? CloseWindow
        {
            get { return _closeWindow; }

            set
            {
                _closeWindow = value;
                RaisePropertyChanged("CloseWindow");
            }
        }

        public bool Min
        {
            get
            { return min; }
            set
            {
                min = value;
                RaisePropertyChanged("Min");
            }
        }

        public bool Quit
        {
            get
            { return quit; }
            set
            {
                quit = value;
                RaisePropertyChanged("Quit");
            }
        }

        public bool NoAlert
        {
            get
            { return noAlert; }
            set
            {
                noAlert = value;
                RaisePropertyChanged("NoAlert");
            }
        }

        public DelegateCommand OkCommand
        {
            get
            {
                return okCommand;
            }
            set
            {
                okCommand = value;
                RaisePropertyChanged("OkCommand");
            }
        }

        public DelegateCommand CancleCommand
        {
            get
            {
                return cancleCommand;
            }
            set
            {
                cancleCommand = value;
                RaisePropertyChanged("CancleCommand");
            }
        }

        public void OK()
        {
            //激活下方已配置的保存事件
            this.Confirmed = true;

            // The choice is saved only when NoAlert is set. Min is checked first, so if Min and
            // Quit are both true, Quit_Alert becomes false. If both are false, Quit_Alert is left
            // as it was, but the user is still saved.
            if (NoAlert)
            {
                if (Min)
                {
                    UserInfo.Instance.CurrentUser.Quit_Alert = false;
                }
                else if (Quit)
                {
                    UserInfo.Instance.CurrentUser.Quit_Alert = true;
                }
                //保存用户操作
                var userFile = new Common.UserInfoIOFile.UserIOFileInfo();
                //添加用户
                userFile.SetClientUserInfo(UserInfo.Instance.CurrentUser, null);
            }

            // Set last, so anything listening for CloseWindow sees Confirmed and the saved user
            // already updated.
            CloseWindow = true;
        }
        public void Cancle()
        {
            this.Confirmed = false;
            CloseWindow = true;
        }

        #region INotifyPropertyChanged implemention
        public event PropertyChangedEventHandler PropertyChanged;
        public void RaisePropertyChanged(string propertyName)
        {
            // Raises the event only when there are subscribers.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
