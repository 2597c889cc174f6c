using System.ComponentModel.Composition;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels.Navigate;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.Views.Navigate
{
    /// <summary>
    /// The menu tile of GoHomePageViewModel.
    /// </summary>
    [Export]
    public partial class GoHomePageView : UserControl
    {
        [ImportingConstructor]
        public GoHomePageView(GoHomePageViewModel viewModel)
        {
            InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
