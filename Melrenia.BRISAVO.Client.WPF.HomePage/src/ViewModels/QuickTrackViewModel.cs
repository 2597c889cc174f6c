using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.ViewModels
{
    /// <summary>
    /// The view model the quick-track panels (QuickTrackView, SDTQuickTrackView) share; they read
    /// nothing from it yet.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class QuickTrackViewModel : ViewModelBase
    {
    }
}
