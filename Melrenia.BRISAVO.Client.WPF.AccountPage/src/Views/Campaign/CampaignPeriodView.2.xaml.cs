/*
 * Code-behind for a child window with a selection grid named matrixSelector and OK and Cancel
 * buttons. Two buttons mark every grid cell selected or unselected. OK and Cancel report their
 * outcome through a CampaignPeriodViewModel expected in the DataContext. Both set Confirmed before
 * CloseWindow, so Confirmed already holds the choice when CloseWindow changes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.Campaigns;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Campaign
{
    public partial class CampaignPeriodView : ChildWindow
    {
        public CampaignPeriodView()
        {
            InitializeComponent();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // If the DataContext is null or not a CampaignPeriodViewModel, Cancel does nothing and
            // this handler never requests a close.
            if (this.DataContext != null && this.DataContext is CampaignPeriodViewModel)
            {
                CampaignPeriodViewModel viewModel = this.DataContext as CampaignPeriodViewModel;
                viewModel.Confirmed = false;
                viewModel.CloseWindow = true;
            }
        }

        private void allSelectBtn_Click(object sender, RoutedEventArgs e)
        {
            this.matrixSelector.SetAllGridSelectedState(true);
        }

        private void allUnSelectBtn_Click(object sender, RoutedEventArgs e)
        {
            this.matrixSelector.SetAllGridSelectedState(false);
        }

        /// <summary>
        /// Matches the Cancel handler except that Confirmed becomes true; with a missing or other
        /// DataContext the click likewise has no effect.
        /// </summary>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.DataContext != null && this.DataContext is CampaignPeriodViewModel)
            {
                CampaignPeriodViewModel viewModel = this.DataContext as CampaignPeriodViewModel;
                viewModel.Confirmed = true;
                viewModel.CloseWindow = true;
            }
        }
    }
}
