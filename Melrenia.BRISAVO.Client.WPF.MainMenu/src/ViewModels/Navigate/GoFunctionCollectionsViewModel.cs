/*
 * Maps eight navigation commands, plus taskbar menu item names delivered through a
 * TaskbarNotifyIconEvent subscription, to fixed destination codes sent to a remote redirect
 * service. Each command's action calls JumpToDorraLia with its code. That method builds a request
 * from the current user's Sem_Id and calls the service asynchronously through delegate
 * BeginInvoke. It then passes the returned redirect URL, or a fixed fallback page, to
 * OpenUrlService. Errors inside the completion callback go to ExceptionCommon, while failures in
 * starting the call show a message box.
 */
namespace Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels.Navigate
{
    using System;
    using System.Windows;
    using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
    using Microsoft.Practices.Prism.Commands;
    using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
    using System.ComponentModel.Composition;
    using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
    
    /// <summary>
    /// 功能导航模块视图模型
    /// </summary>
    [InheritedExport(typeof(GoFunctionCollectionsViewModel))]
    public class GoFunctionCollectionsViewModel : ViewModelBase
    {
        #region Constructor and Destructor
        [ImportingConstructor]
        public GoFunctionCollectionsViewModel()
            : base()
        {
            // Taskbar menu selections arrive as the menu item's name string and are routed through
            // NavigatByTaskbarMenu, so a taskbar click behaves the same as the matching command.
            this.EventAggregator.GetEvent<Common.Events.TaskbarNotifyIconEvent>().Subscribe(this.NavigatByTaskbarMenu);

            // The eight commands differ only in the destination code their action passes on; the
            // switch in NavigatByTaskbarMenu executes these properties, so they must be assigned
            // here.
            this.LinkHjhqCommand = new DelegateCommand(this.LinkHjhqAction);
            this.LinkHbjjCommand = new DelegateCommand(this.LinkHbjjAction);
            this.LinkKfjjCommand = new DelegateCommand(this.LinkKfjjAction);
            this.LinkCyrjCommand = new DelegateCommand(this.LinkCyrjAction);
            this.LinkYxzlCommand = new DelegateCommand(this.LinkYxzlAction);
            this.LinkQxCommand = new DelegateCommand(this.LinkQxAction);
            this.LinkJzCommand = new DelegateCommand(this.LinkJzAction);
            this.LinkQyzCommand = new DelegateCommand(this.LinkQyzAction);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// 任务托盘菜单导航
        /// </summary>
        /// <param name="menu"></param>
        public void NavigatByTaskbarMenu(string menu)
        {
            // Names are matched exactly and case-sensitively; a null or unrecognised name reaches
            // the default branch and does nothing. For example, "LinkQxMenuItem" executes
            // LinkQxCommand, which sends "sem-right".
            switch (menu)
            {
                case "LinkHjhqMenuItem":
                    this.LinkHjhqCommand.Execute();
                    break;
                case "LinkHbjjMenuItem":
                    this.LinkHbjjCommand.Execute();
                    break;
                case "LinkKfjjMenuItem":
                    this.LinkKfjjCommand.Execute();
                    break;
                case "LinkCyrjMenuItem":
                    this.LinkCyrjCommand.Execute();
                    break;
                case "LinkYxzlMenuItem":
                    this.LinkYxzlCommand.Execute();
                    break;
                case "LinkQxMenuItem":
                    this.LinkQxCommand.Execute();
                    break;
                case "LinkJzMenuItem":
                    this.LinkJzCommand.Execute();
                    break;
                case "LinkQyzMenuItem":
                    this.LinkQyzCommand.Execute();
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// 跳转看到主站
        /// </summary>
        private void JumpToDorraLia(string code)
        {
            try
            {
                // Wrapping the service method in a delegate lets BeginInvoke/EndInvoke run the
                // call asynchronously, so the command's caller returns without waiting for the
                // service.
                Func<DorraLiaRedirectInfo, DorraLiaRedirectInfoResponse> operationFunction = this.Services.RedirectToDorraLia;

                var dorraLiaRedirectInfo = new DorraLiaRedirectInfo();

                // The request pairs the current user's Sem_Id from the UserInfo singleton with the
                // destination code chosen by the calling action.
                dorraLiaRedirectInfo.sem_id = Common.UserInfo.Instance.Sem_Id;
                dorraLiaRedirectInfo.dest = code;
                // The callback runs on a thread-pool thread after the call completes. Exceptions
                // raised there do not reach the outer try/catch, so the callback has its own
                // handlers.
                operationFunction.BeginInvoke(dorraLiaRedirectInfo, res =>
                {
                    try
                    {
                        // EndInvoke returns the service result or rethrows whatever the service
                        // call threw, which is why it sits inside the inner try.
                        DorraLiaRedirectInfoResponse response = operationFunction.EndInvoke(res);
                        // A null or empty redirect_url falls back to a fixed page instead of
                        // opening nothing. A null response throws here and ends up in the general
                        // catch.
                        if (!String.IsNullOrEmpty(response.redirect_url))
                        {
                            Common.Services.OpenUrlService.OpenUrl(response.redirect_url);
                        }
                        else
                        {
                            Common.Services.OpenUrlService.OpenUrl("http://203.0.113.10/dorralia.html");
                        }
                    }
                    catch (System.ServiceModel.FaultException<FaultMessage> ex)
                    {
                        // WCF faults carrying a FaultMessage are caught separately, before the
                        // general handler, and both are passed to ExceptionCommon.ExceptionCatch.
                        ExceptionCommon.ExceptionCatch(ex);
                    }
                    catch (System.Exception ex)
                    {
                       ExceptionCommon.ExceptionCatch(ex);
                    }
                }, null);
            }
            catch (Exception ex)
            {
                // Reached only when building the request or starting the asynchronous call throws,
                // for example when Services or UserInfo.Instance is null; the message text is
                // prefixed with the exception's message.
                Common.MessageBoxInDispatcher.Show("创建看到主站跳转异步服务失败：" + ex.Message);
            }
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// 获取关键字
        /// </summary>
        public DelegateCommand LinkHjhqCommand { get; set; }

        /// <summary>
        /// Links the hjhq action.
        /// </summary>
        public void LinkHjhqAction()
        {
            // Each action passes only its destination code; all request building, asynchronous
            // calling and error handling live in JumpToDorraLia.
            JumpToDorraLia("quality");
        }

        /// <summary>
        /// 获取排名
        /// </summary>
        public DelegateCommand LinkHbjjCommand { get; set; }

        /// <summary>
        /// Links the hbjj action.
        /// </summary>
        public void LinkHbjjAction()
        {
            JumpToDorraLia("ranking");
        }

        /// <summary>
        /// 获取竞争对手
        /// </summary>
        public DelegateCommand LinkKfjjCommand { get; set; }

        /// <summary>
        /// Links the kfjj action.
        /// </summary>
        public void LinkKfjjAction()
        {
            JumpToDorraLia("competitor");
        }

        /// <summary>
        /// 获取调词建议
        /// </summary>
        public DelegateCommand LinkCyrjCommand { get; set; }

        /// <summary>
        /// Links the cyrj action.
        /// </summary>
        public void LinkCyrjAction()
        {
            JumpToDorraLia("word-suggest");
        }

        /// <summary>
        /// 获取优选站链
        /// </summary>
        public DelegateCommand LinkYxzlCommand { get; set; }

        /// <summary>
        /// Links the yxzl action.
        /// </summary>
        public void LinkYxzlAction()
        {
            JumpToDorraLia("position-optimize");
        }

        /// <summary>
        /// 获取权重
        /// </summary>
        public DelegateCommand LinkQxCommand { get; set; }

        /// <summary>
        /// Links the qx action.
        /// </summary>
        public void LinkQxAction()
        {
            JumpToDorraLia("sem-right");
        }

        /// <summary>
        /// 获取减支
        /// </summary>
        public DelegateCommand LinkJzCommand { get; set; }

        /// <summary>
        /// Links the jz action.
        /// </summary>
        public void LinkJzAction()
        {
            JumpToDorraLia("budget-reus");
        }

        /// <summary>
        /// 获取气压值
        /// </summary>
        public DelegateCommand LinkQyzCommand { get; set; }

        /// <summary>
        /// Links the qyz action.
        /// </summary>
        public void LinkQyzAction()
        {
            JumpToDorraLia("val");
        }
        #endregion
    }
}
