namespace Melrenia.BRISAVO.Client.WPF
{
    /// <summary>
    /// The splash window's data context while the bootstrapper composes the modules; the splash
    /// (LoginSplash.xaml) binds nothing of it.
    /// </summary>
    public class LoginSplashModel
    {
    }
}
