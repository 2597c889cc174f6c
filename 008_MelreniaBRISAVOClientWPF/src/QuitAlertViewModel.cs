/*
 * View model for a quit prompt that offers minimizing or quitting, plus a "don't ask again" flag,
 * and reports the choice through Prism's Confirmation. OK and Cancel set Confirmed first and then
 * CloseWindow to true, and the bound view can react to that change. Only OK with NoAlert set
 * writes the choice to the current user and saves it to the local file.
 */
using System.Collections.Generic;
using Microsoft.Practices.Prism.Commands;
using System.ComponentModel;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.UserInfoIOFile;

namespace Melrenia.BRISAVO.Client.WPF
{
    public class QuitAlertViewModel : Microsoft.Practices.Prism.Interactivity.InteractionRequest.Confirmation, INotifyPropertyChanged
    {
        /// <summary>
        /// Stays null until OK or Cancel sets it to true, so a view bound to it sees a single
        /// change when the prompt ends.
        /// </summary>
        bool? closeWindow = null;
        public bool? CloseWindow
        {
            get { return closeWindow; }
            set
            {
                closeWindow = value;
                this.RaisePropertyChanged("CloseWindow");
            }
        }

        /// <summary>
        /// Min and Quit are independent flags; the constructor sets Min to true, so minimizing is
        /// the default choice.
        /// </summary>
        bool min = false;
        public bool Min
        {
            get { return min; }
            set
            {
                min = value;
                this.RaisePropertyChanged("Min");
            }
        }

        bool quit = false;
        public bool Quit
        {
            get { return quit; }
            set
            {
                quit = value;
                this.RaisePropertyChanged("Quit");
            }
        }

        bool noalert = false;
        public bool NoAlert
        {
            get { return noalert; }
            set
            {
                noalert = value;
                this.RaisePropertyChanged("NoAlert");
            }
        }

        DelegateCommand okCommand;

        public DelegateCommand OkCommand
        {
            get { return okCommand; }
            set
            {
                this.okCommand = value;
                RaisePropertyChanged("OkCommand");
            }
        }

        DelegateCommand cancleCommand;

        public DelegateCommand CancleCommand
        {
            get { return cancleCommand; }
            set
            {
                this.cancleCommand = value;
                this.RaisePropertyChanged("CancleCommand");
            }
        }

        public QuitAlertViewModel()
        {
           
            Min = true;
            this.OkCommand = new DelegateCommand(OK);
            this.CancleCommand = new DelegateCommand(Cancle);
        }

        public void OK()
        {      
            this.Confirmed = true;
            // Min is checked before Quit, so if both are true, Quit_Alert becomes false; if
            // neither is true, Quit_Alert is left unchanged but the user info is still saved.
            if (this.NoAlert)
            {
                if (Min)
                {
                    //记住选择 并保存到配置文件
                    UserInfo.Instance.CurrentUser.Quit_Alert = false;
                }
                else if (Quit)
                {
                    UserInfo.Instance.CurrentUser.Quit_Alert = true;
                }
                //保存选择配置到本地文件
                UserIOFileInfo fileInfo = new UserIOFileInfo();
                // The cast gives the null a List<LoginUserInfos> type for this call.
                fileInfo.SetClientUserInfo(UserInfo.Instance.CurrentUser, (List<LoginUserInfos>)null);
            }
            // Set after Confirmed and any save, so whatever reacts to the close already sees the
            // final result.
            this.CloseWindow = true;
        }
        public void Cancle()
        {
            // Cancel ignores NoAlert, so nothing is saved.
            this.Confirmed = false;
            this.CloseWindow = true;
        }

        #region 实现INotifyPropertyChanged接口
        public event PropertyChangedEventHandler PropertyChanged;

        public void RaisePropertyChanged(string propertyName)
        {
            // The event is null when no handler is attached, so raising it unguarded would throw.
            if (this.PropertyChanged!= null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
