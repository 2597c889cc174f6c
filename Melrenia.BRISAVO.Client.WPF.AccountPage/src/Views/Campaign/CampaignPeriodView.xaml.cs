/*
 * Code-behind for a campaign-period dialog: the OK and Cancel buttons record the user's choice on
 * the CampaignPeriodViewModel and request closing, while two buttons select or clear every cell in
 * matrixSelector.
 */
using System.Windows;
using System.Windows.Controls;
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
            // The `is` check already excludes null; with any other DataContext the click does
            // nothing and nothing asks the window to close.
            if (DataContext != null && DataContext is CampaignPeriodViewModel)
            {
                CampaignPeriodViewModel model = DataContext as CampaignPeriodViewModel;
                // Confirmed is assigned before CloseWindow, so the outcome is already set when the
                // close request changes.
                model.Confirmed = false;
                model.CloseWindow = true;
            }
        }

        private void allSelectBtn_Click(object sender, RoutedEventArgs e)
        {
            // Passing true selects every grid cell of matrixSelector at once.
            matrixSelector.SetAllGridSelectedState(true);
        }

        private void allUnSelectBtn_Click(object sender, RoutedEventArgs e)
        {
            // Passing false clears every grid cell.
            matrixSelector.SetAllGridSelectedState(false);
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            if (DataContext != null && DataContext is CampaignPeriodViewModel)
            {
                CampaignPeriodViewModel model = DataContext as CampaignPeriodViewModel;
                // Mirrors Cancel, except the outcome is recorded as confirmed.
                model.Confirmed = true;
                model.CloseWindow = true;
            }
        }
    }
}
