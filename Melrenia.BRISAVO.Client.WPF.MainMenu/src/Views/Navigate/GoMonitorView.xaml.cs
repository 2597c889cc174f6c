using System.ComponentModel.Composition;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels.Navigate;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.Views.Navigate
{
    /// <summary>
    /// The menu tile of GoMonitorViewModel.
    /// </summary>
    [Export]
    public partial class GoMonitorView : UserControl
    {
        [ImportingConstructor]
        public GoMonitorView(GoMonitorViewModel viewModel)
        {
            InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
