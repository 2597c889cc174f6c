/*
 * Code-behind for the campaign statistics user control. MEF exports it as non-shared, so each
 * import gets a new instance, and the container sets its view model through the imported property.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.Campaigns;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Campaign
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class CampaignStatisticInfoView : UserControl
    {
        public CampaignStatisticInfoView()
        {
            InitializeComponent();
        }

        [Import]
        public CampaignStatisticInfoViewModel ViewModel 
        {
            // The property has only a setter, so the view model can be read back only through
            // DataContext, which the XAML bindings resolve against.
            set { this.DataContext = value; }
        }
    }
}
