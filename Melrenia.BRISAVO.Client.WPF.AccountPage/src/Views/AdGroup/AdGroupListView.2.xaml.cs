/*
 * Code-behind for the ad group list control; it only loads its XAML layout, and the button click
 * handler performs no action.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.Common.Entity;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.AdGroups;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.AdGroup
{
    public partial class AdGroupListView : UserControl
    {
        public AdGroupListView()
        {
            InitializeComponent();
        }

        private void button_Click(object sender, RoutedEventArgs e)
        {

        }
    }
}
