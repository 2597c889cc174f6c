/*
 * Header view exported through MEF with a non-shared policy, so each import creates a new
 * instance; the imported view model is set-only and simply becomes the DataContext that the XAML
 * bindings read from.
 */
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;
using System.ComponentModel.Composition;


namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.NavigatTree
{
    /// <summary>
    /// NavigateMonitorHeaderView.xaml 的交互逻辑
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export]
    public partial class NavigateMonitorHeaderView : UserControl
    {
        [Import]
        public NavigateMonitorHeaderViewModel ViewModel
        {
            set 
            {
                this.DataContext = value;
            }
        }

        public NavigateMonitorHeaderView()
        {
            InitializeComponent();
        }
    }
}
