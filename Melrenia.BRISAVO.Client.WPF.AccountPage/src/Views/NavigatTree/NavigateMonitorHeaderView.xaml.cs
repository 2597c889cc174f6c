/*
 * Code-behind for the navigation tree's monitor header control. MEF exports it as non-shared, so
 * each import gets a new instance, and the imported view model becomes its DataContext.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.NavigatTree
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class NavigateMonitorHeaderView : UserControl
    {
        public NavigateMonitorHeaderView()
        {
            InitializeComponent();
        }

        [Import]
        public NavigateMonitorHeaderViewModel ViewModel
        {
            // Assigning DataContext here makes the XAML bindings resolve against the injected
            // NavigateMonitorHeaderViewModel.
            set { this.DataContext = value; }
        }
    }
}
