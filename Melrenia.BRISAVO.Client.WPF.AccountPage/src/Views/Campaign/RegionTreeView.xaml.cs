using System.Windows.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Campaign
{
    /// <summary>
    /// The region tree of the region dialog: a check box per region.
    /// </summary>
    public partial class RegionTreeView : UserControl
    {
        public RegionTreeView()
        {
            InitializeComponent();
        }
    }
}
