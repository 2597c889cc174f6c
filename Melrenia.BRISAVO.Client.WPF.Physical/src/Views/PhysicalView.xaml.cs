using System.ComponentModel.Composition;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.Physical.ViewModels;

namespace Melrenia.BRISAVO.Client.WPF.Physical.Views
{
    /// <summary>
    /// The account check-up page that the main menu navigates to.
    /// </summary>
    [Export]
    public partial class PhysicalView : UserControl
    {
        [ImportingConstructor]
        public PhysicalView(PhysicalViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
