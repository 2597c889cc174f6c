using System.Windows;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.AccountOptimization.ViewModels;

namespace Melrenia.BRISAVO.Client.WPF.AccountOptimization.Views
{
    /// <summary>
    /// One KPI type's warnings, a page at a time; its data context is the type's list view model.
    /// </summary>
    public partial class WarnKPIListView : UserControl
    {
        public WarnKPIListView()
        {
            InitializeComponent();
        }

        private void PreviousPage_Click(object sender, RoutedEventArgs e)
        {
            var list = DataContext as WarnKPIListViewModelBase;
            if (list != null && list.CurrentIndex > 1)
            {
                GoToPage(list, list.CurrentIndex - 1);
            }
        }

        private void NextPage_Click(object sender, RoutedEventArgs e)
        {
            var list = DataContext as WarnKPIListViewModelBase;
            if (list != null && list.CurrentIndex * list.PageSize < list.TotalDataCount)
            {
                GoToPage(list, list.CurrentIndex + 1);
            }
        }

        private static void GoToPage(WarnKPIListViewModelBase list, int page)
        {
            list.CurrentIndex = page;
            list.PageChangedCommand.Execute(page);
        }
    }
}
