/*
 * Code-behind for the campaign list UserControl, exported through MEF with a new instance per
 * import; its constructor only loads the XAML layout.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;


namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Campaign
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class CampaignListView : UserControl
    {
        public CampaignListView()
        {
            InitializeComponent();
        }
    }
}
