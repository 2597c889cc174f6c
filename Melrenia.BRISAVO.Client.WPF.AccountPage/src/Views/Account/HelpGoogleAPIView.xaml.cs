/*
 * Code-behind for a WPF view whose constructor only loads its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Account
{
    public partial class HelpGoogleAPIView
    {
        public HelpGoogleAPIView()
        {
            // Builds the controls declared in the paired XAML before the view is used.
            InitializeComponent();
        }
    }
}
