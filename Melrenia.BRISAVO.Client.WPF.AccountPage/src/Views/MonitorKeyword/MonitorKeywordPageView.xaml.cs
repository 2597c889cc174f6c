/*
 * Hosts the keyword-monitor page as a MEF part, and the imported MonitorKeywordPageViewModel
 * becomes its DataContext. The grid's selection handler keeps the list view model's
 * SelectedMonitorKeywordList in step with the selected rows and then runs that list's
 * SelectionChangeCommand.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.MonitorKeywordVM;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.MonitorKeyword
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export]
    public partial class MonitorKeywordPageView : UserControl
    {
        public MonitorKeywordPageView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This is a write-only import: MEF sets it after construction, and the view never reads
        /// the view model back.
        /// </summary>
        [Import]
        public MonitorKeywordPageViewModel ViewModel
        {
            set
            {
                this.DataContext = value;
            }
        }

        /// <summary>
        /// The rows the user selected are the monitors DeletedCommand removes; the list then
        /// enables or disables its delete button.
        /// </summary>
        private void MonitorGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The handler works on the grid's own DataContext, which must be a
            // MonitorKeywordListViewModel; otherwise the event is ignored.
            var list = monitorGrid.DataContext as MonitorKeywordListViewModel;
            if (list == null)
            {
                return;
            }
            // Only the rows changed by this event are applied, removals first, so the collection
            // is updated step by step rather than rebuilt.
            foreach (MonitorEdit monitor in e.RemovedItems)
            {
                list.SelectedMonitorKeywordList.Remove(monitor);
            }
            foreach (MonitorEdit monitor in e.AddedItems)
            {
                list.SelectedMonitorKeywordList.Add(monitor);
            }
            // The command receives the grid's full current selection, not just the rows that
            // changed.
            list.SelectionChangeCommand.Execute(monitorGrid.SelectedItems);
        }
    }
}
