using System.ComponentModel.Composition;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.AccountOptimization.ViewModels;

namespace Melrenia.BRISAVO.Client.WPF.AccountOptimization.Views
{
    /// <summary>
    /// The optimization page: the account's KPI warnings in one list per KPI type.
    /// </summary>
    [Export]
    public partial class OptimizationPageView : UserControl
    {
        [ImportingConstructor]
        public OptimizationPageView(OptimizationPageViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            // A navigation that asks for the KPI dialog before the page is shown waits for this.
            Loaded += (sender, e) => viewModel.IsLoad = true;
        }

        private void cB_Account_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only a choice of the user's: the list's own reload selects too.
            if (cB_Account.IsDropDownOpen || cB_Account.IsKeyboardFocusWithin)
            {
                ((OptimizationPageViewModel)DataContext).AccountChangedCommand.Execute();
            }
        }
    }
}
