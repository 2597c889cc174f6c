using System.ComponentModel.Composition;

namespace Melrenia.BRISAVO.Client.WPF.AccountOptimization.ViewModels
{
    /// <summary>
    /// Uses the base class unchanged; its own export gives MEF a separate type to import, with
    /// state apart from the other panels.
    /// </summary>
    [Export]
    public class AveragePositionViewModel : WarnKPIListViewModelBase
    {
        public AveragePositionViewModel()
        { }
    }
}
