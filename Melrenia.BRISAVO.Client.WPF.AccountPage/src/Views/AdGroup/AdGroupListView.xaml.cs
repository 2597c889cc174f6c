/*
 * Code-behind for the ad group list control; it only loads its markup and assigns no view model.
 */
using System.Windows;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.AdGroup
{
    public partial class AdGroupListView : UserControl
    {
        public AdGroupListView()
        {
            InitializeComponent();
        }
    }
}
