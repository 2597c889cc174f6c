/*
 * Loads the current user's profile from the passport service into an editable entity, checks the
 * user's edits and sends them back, while setting a busy flag and message that the child window
 * binds to. The constructor attaches the save and reset commands to the entity and starts the
 * load. Both service calls run through delegate BeginInvoke, so their callbacks run on a
 * thread-pool thread. Each callback clears the busy state on success and on either kind of
 * failure, and exceptions are passed to ExceptionCommon rather than rethrown.
 */
using System;
using System.ComponentModel;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Busy;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using System.ServiceModel;
namespace Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels
{
    /// <summary>
    /// 用户信息等VM
    /// </summary>
    [Export]
    public class UserInfoViewModel : Confirmation, INotifyPropertyChanged, IChildWindowBusy
    {
        /// <summary>
        /// Backing field for UpdataUser; the load callback and every command handler work on this
        /// one instance.
        /// </summary>
        private UserInfoEntity updataUser;

        /// <summary>
        /// 要更新的用户信息
        /// </summary>
        public UserInfoEntity UpdataUser
        {
            get { return updataUser; }
            set
            {
                updataUser = value;
                RaisePropertyChanged("UpdataUser");
            }
        }

        /// <summary>
        /// UserInfoViewModel构造函数
        /// </summary>
        public UserInfoViewModel()
        {
            // The entity must exist before GetUserInfo starts, because the load callback writes
            // into it; the commands hang on the entity so the view binds them through it.
            UpdataUser = new UserInfoEntity();
            UpdataUser.SaveInfoCommand = new DelegateCommand(SaveInfoCommandEventHandle);
            UpdataUser.ResetInfoCommand=new DelegateCommand (ResetInfoCommandEventHandle);
            GetUserInfo();
        }

        /// <summary>
        /// 在诲进子窗体时，抓取用户信息
        /// </summary>
        private void GetUserInfo()
        {
            GoToBusyState("正在获取更新用户资料");
            // Wrapping the service method in a Func lets BeginInvoke run the remote call off the
            // calling thread; the user name is read once, when the call starts.
            Func<string, LoginUserInfo> func = new BRISAVOReferences().PassportService.GetUserInfo;
            func.BeginInvoke(UserInfo.Instance.UserName, (o) =>
            {
                try
                {
                    LoginUserInfo userInfo = func.EndInvoke(o);
                    // A null result, or one with IfLoginValid false, leaves the entity's fields as
                    // they were, but the busy state is still released below.
                    if (userInfo != null && userInfo.IfLoginValid)
                    {
                        UpdataUser.SetInfo(userInfo);
                    }
                    ReleaseBusyState();
                }
                catch (FaultException<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage> ex)
                {
                    // Fault exceptions and all other exceptions are handled the same way: the busy
                    // state is cleared first, then the exception goes to ExceptionCommon.
                    ReleaseBusyState();
                    ExceptionCommon.ExceptionCatch(ex);
                }
                catch (Exception ex) 
                {
                    ReleaseBusyState();
                    ExceptionCommon.ExceptionCatch(ex);
                }
            }, null);
        }

        /// <summary>
        /// 重置，将找回的用户信息赋回UpdataUser
        /// </summary>
        private void ResetInfoCommandEventHandle()
        {
            // ResetInfo restores the retrieved user info into the entity; with no entity the
            // command does nothing.
            if (UpdataUser != null)
            {
                UpdataUser.ResetInfo();
            }
        }

        /// <summary>
        /// 保存事件
        /// </summary>
        private void SaveInfoCommandEventHandle()
        {
            // Entity validation runs first; if it fails, nothing is sent and the busy state is
            // never entered.
            if (!UpdataUser.Validate())
            {
                return;
            }
            // A question value of "0" counts as no selection: an error is added under
            // PasswordQuestion, the change notification lets the view show it, and the save stops.
            if (UpdataUser.PasswordQuestionEntity.Value == "0")
            {
                UpdataUser.AddError("PasswordQuestion", "请选择密码提示问题");
                UpdataUser.NotifyPropertyChanged("PasswordQuestion");
                return;
            }
            // The service entity is built before the async call, so edits made while the save is
            // running are not sent.
            var newUserInfo = ChangeToServiceLoginInfo(UpdataUser);
            if (UpdataUser != null)
            {
                GoToBusyState("正在保存更改");
                // Each save creates its own service reference, as GetUserInfo does for the load.
                Func<OperationResult> func = () => new BRISAVOReferences().PassportService.UpdataUserInfo(newUserInfo);
                func.BeginInvoke((o) =>
                {
                    try
                    {
                        OperationResult result = func.EndInvoke(o);
                        // Any non-null result clears the Email error and shows the result's
                        // ErrorMessage through the dispatcher; a null result shows nothing but
                        // still releases the busy state.
                        if (result != null)
                        {
                            UpdataUser.RemoveError("Email");
                            UpdataUser.NotifyPropertyChanged("Email");
                            MessageBoxInDispatcher.Show(result.ErrorMessage);
                        }
                        ReleaseBusyState();
                    }
                    catch (FaultException<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage> ex)
                    {
                        ReleaseBusyState();
                        ExceptionCommon.ExceptionCatch(ex);
                    }
                    catch (Exception ex)
                    {
                        ReleaseBusyState();
                        ExceptionCommon.ExceptionCatch(ex);
                    }
                }, null);
            }
        }

        /// <summary>
        /// 内部实体转成webservice实体
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private LoginUserInfo ChangeToServiceLoginInfo(UserInfoEntity entity)
        {
            LoginUserInfo login = new LoginUserInfo();
            login.UserName = entity.UserName;
            login.Password = entity.Password;
            login.PasswordAnswer = entity.PasswordAnswer;
            // The question is sent as its display Text, not its Value.
            login.PasswordQuestion = entity.PasswordQuestionEntity.Text;
            login.Email = entity.Email;
            return login;
        }

        #region INotifyPropertyChanged Members
        /// <summary>
        /// INotifyPropertyChanged Members
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        public void RaisePropertyChanged(string propertyName)
        {
            // With no subscribers the event is null and nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        private bool isChildBusy;
        /// <summary>
        /// 子窗体是否繁忙
        /// </summary>
        public bool IsChildBusy
        {
            get
            {
                return isChildBusy;
            }
            set
            {
                isChildBusy = value;
                RaisePropertyChanged("IsChildBusy");
            }
        }

        private string busyChildText;
        /// <summary>
        /// 子窗体繁忙时显示的文本
        /// </summary>
        public string BusyChildText
        {
            get
            {
                return busyChildText;
            }
            set
            {
                busyChildText = value;
                RaisePropertyChanged("BusyChildText");
            }
        }

        /// <summary>
        /// 让子窗体进入繁忙状态
        /// </summary>
        /// <param name="busyMsg">繁忙时提示信息</param>
        public void GoToBusyState(string busyMsg)
        {
            IsChildBusy = true;
            BusyChildText = busyMsg;
        }

        /// <summary>
        /// 让子窗体离开繁忙状态
        /// </summary>
        public void ReleaseBusyState()
        {
            // Only the flag is cleared; BusyChildText keeps the last message until the next
            // GoToBusyState overwrites it.
            IsChildBusy = false;
        }
    }
}
