/*
 * Gives page script in the BaiduAuth browser an IOauthCallback object, holding the window that
 * created it; ComVisible lets WebBrowser accept it as ObjectForScripting.
 */
namespace MelreNia.BRISAVO.Client.Login
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public class ObjectForScriptingHelper : IOauthCallback
    { 
        private BaiduAuth mainWindow;
        public ObjectForScriptingHelper(BaiduAuth main)
        {
            this.mainWindow = main;
        }

        public void cancelAuthCallback(string client_id)
        {
        }

        public void authcodeCallback(string authcode)
        {
        }
    }
}
