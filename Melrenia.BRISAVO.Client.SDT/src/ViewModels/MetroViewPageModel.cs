using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;

namespace Melrenia.BRISAVO.Client.SDT.ViewModels
{
    /// <summary>
    /// The tile page's data context.
    /// </summary>
    public class MetroViewPageModel : ViewModelBase
    {
    }
}
