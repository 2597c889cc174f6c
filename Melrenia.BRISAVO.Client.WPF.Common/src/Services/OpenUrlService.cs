using System;
using System.Diagnostics;

namespace Melrenia.BRISAVO.Client.WPF.Common.Services
{
    /// <summary>
    /// Opens a web address in the user's browser.
    /// </summary>
    public static class OpenUrlService
    {
        public static void OpenUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return;
            }
            try
            {
                Process.Start(url);
            }
            catch (Exception ex)
            {
                typeof(OpenUrlService).Log_Error("打开网页出错：" + url, ex);
                MessageBoxInDispatcher.Show("无法打开网页：" + url);
            }
        }
    }
}
