using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;

namespace Melrenia.BRISAVO.Client.SDT.ViewModels
{
    /// <summary>
    /// The browser page's data context.
    /// </summary>
    public class AppBrowserViewPageModel : ViewModelBase
    {
    }
}
