using System;
using System.ServiceModel;

namespace Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess
{
    /// <summary>
    /// The client's exception sink: logs the exception and tells the user in a message box.
    /// </summary>
    public static class ExceptionCommon
    {
        public static void ExceptionCatch(this Exception ex)
        {
            if (ex == null)
            {
                return;
            }
            typeof(ExceptionCommon).Log_Error(ex.Message, ex);
            MessageBoxInDispatcher.Show(GetMessage(ex), "提示", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error,
                System.Windows.Visibility.Visible, ex.ToString());
        }

        private static string GetMessage(Exception ex)
        {
            if (ex is FaultException)
            {
                // A fault the service sent on purpose: its reason is meant for the user.
                return ex.Message;
            }
            if (ex is TimeoutException)
            {
                return "连接服务器超时，请稍后重试！";
            }
            if (ex is CommunicationException)
            {
                return "无法连接服务器，请检查网络后重试！";
            }
            return ex.Message;
        }
    }
}
