/*
 * Opens the user's web page: Go starts an asynchronous call to the redirect service with the
 * user's sem_id and the destination "homepage". When the call completes, it opens the returned
 * redirect URL, or a fixed login URL if the returned URL is null or empty. Errors from the service
 * call are passed to ExceptionCommon. A failure while starting the call is shown in a message box.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Client.WPF.Common.Services;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels.Navigate
{
    [InheritedExport]
    public class GoMyWebViewModel : AbsGoViewModelBase
    {
        [ImportingConstructor]
        public GoMyWebViewModel()
        {
        }

        public override void NavigatByTaskbarMenu(string menu)
        {
            if (menu == "我的网站".Trim())
            {
                Go();
            }
        }

        public override void Go()
        {
            try
            {
                // Wrapping the service method in a Func lets BeginInvoke run it without blocking
                // the caller. EndInvoke in the callback then returns the response or rethrows the
                // call's exception.
                var func = new Func<DorraLiaRedirectInfo, DorraLiaRedirectInfoResponse>(Services.RedirectToDorraLia);
                var info = new DorraLiaRedirectInfo
                {
                    sem_id = UserInfo.Instance.Sem_Id,
                    dest = "homepage",
                };
                func.BeginInvoke(info, res =>
                {
                    try
                    {
                        // IsEnabled is set back to true on every path through the callback,
                        // whether the call succeeded or threw.
                        IsEnabled = true;

                        var response = func.EndInvoke(res);

                        if (!string.IsNullOrEmpty(response.redirect_url))
                        {
                            OpenUrlService.OpenUrl(response.redirect_url);
                        }
                        else
                        {
                            OpenUrlService.OpenUrl("https://eos.baidu.com/login");
                        }
                    }
                    catch (System.ServiceModel.FaultException<FaultMessage> fe)
                    {
                        IsEnabled = true;
                        ExceptionCommon.ExceptionCatch(fe);
                    }
                    catch (Exception ex)
                    {
                        IsEnabled = true;
                        ExceptionCommon.ExceptionCatch(ex);
                    }
                }, null);
            }
            catch (Exception ex)
            {
                // Only exceptions raised while setting up or starting the call reach this handler.
                // Exceptions from the service call surface at EndInvoke inside the callback.
                MessageBoxInDispatcher.Show("请求跳转看到客户端失败。\n" + ex.Message);
            }
        }
    }
}
