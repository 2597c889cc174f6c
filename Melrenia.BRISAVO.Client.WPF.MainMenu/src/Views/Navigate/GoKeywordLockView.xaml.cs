using System.ComponentModel.Composition;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels.Navigate;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.Views.Navigate
{
    /// <summary>
    /// The menu tile of GoKeywordLockViewModel.
    /// </summary>
    [Export]
    public partial class GoKeywordLockView : UserControl
    {
        [ImportingConstructor]
        public GoKeywordLockView(GoKeywordLockViewModel viewModel)
        {
            InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
