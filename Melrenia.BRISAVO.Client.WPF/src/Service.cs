/*
 * Receives a serialized cookie collection, deserializes it and passes it to the main Shell window,
 * returning "true" on every call that does not throw.
 */
namespace Melrenia.BRISAVO.Client.WPF
{
    using Melrenia.BRISAVO.Client.WPF.Common.Serialize;
    using IService = Melrenia.BRISAVO.ClientRankingLock.Core.IService;
    using System.Net;
    using System.Windows;

    public class Service : IService
    {
        public string ValidateCookie(string cookies)
        {
            CookieCollection cookie = Serializer.Deserialize<CookieCollection>(cookies);
            // The main window must be the Shell, or this cast throws.
            Shell shell = (Shell)App.Current.MainWindow;
            shell.ApplyFengChaoCookies(cookie);
            return "true";
        }
    }
}
