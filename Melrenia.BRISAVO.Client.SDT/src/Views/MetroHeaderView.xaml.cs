/*
 * Code-behind for a user control whose constructor only calls InitializeComponent to build the
 * content declared in its XAML, with no other logic.
 */
using System.Windows;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.SDT.Common;
using Melrenia.BRISAVO.Client.SDT.Service;

namespace Melrenia.BRISAVO.Client.SDT.Views
{
    /// <summary>
    /// MetroHeaderView.xaml 的交互逻辑
    /// </summary>
    public partial class MetroHeaderView : UserControl
    {
        public MetroHeaderView()
        {
            this.InitializeComponent();

        }
    }
}
