/*
 * Code-behind for a loading mask control that only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.Views
{
    public partial class LoadingMask : UserControl
    {
        public LoadingMask()
        {
            InitializeComponent();
        }
    }
}
