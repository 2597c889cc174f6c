using System.Windows.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountOptimization.Views
{
    /// <summary>
    /// The user's KPIs, with their ranges and switches edited in the grid; its data context is
    /// the KPI list view model.
    /// </summary>
    public partial class KPIListView : UserControl
    {
        public KPIListView()
        {
            InitializeComponent();
        }
    }
}
