/*
 * Code-behind for a user control that only loads its XAML-defined content and adds no behavior of
 * its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Melrenia.BRISAVO.Client.SDT.Views
{
    /// <summary>
    /// Interaction logic for MetroTopView.xaml
    /// </summary>
    public partial class MetroTopView : UserControl
    {
        public MetroTopView()
        {
            this.InitializeComponent();
        }
    }
}
