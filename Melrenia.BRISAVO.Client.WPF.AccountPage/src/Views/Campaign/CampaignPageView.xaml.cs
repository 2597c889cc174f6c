/*
 * Code-behind for the campaign page control, exported through MEF, whose data context is the
 * imported campaign page view model.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.Campaigns;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Campaign
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class CampaignPageView :UserControl
    {
        public CampaignPageView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When MEF satisfies this import, the setter reads Value, so the view model is created
        /// then and becomes the data context.
        /// </summary>
        [Import]
        public Lazy<CampaignPageViewModel> ViewModel
        {
            set { this.DataContext = value.Value; }
        }
    }
}
