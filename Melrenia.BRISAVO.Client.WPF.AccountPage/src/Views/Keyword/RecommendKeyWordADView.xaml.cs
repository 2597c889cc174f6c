/*
 * Code-behind for the recommended keyword window. When constructed, it loads the layout defined in
 * its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.Common.Services;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Keyword
{
    public partial class RecommendKeyWordADView : Window
    {
        public RecommendKeyWordADView()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
