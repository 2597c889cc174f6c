/*
 * This MEF-exported view receives its view model from the container through the constructor. It
 * sets that view model as the DataContext after InitializeComponent has built the XAML content.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels.Navigate;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.Views.Navigate
{
    /// <summary>
    /// GoBaiduFengChaoView.xaml 的交互逻辑
    /// </summary>
    [Export]
    public partial class GoBaiduFengChaoView : UserControl
    {
        [ImportingConstructor]
        public GoBaiduFengChaoView(GoBaiduFengChaoViewModel viewmodel)
        {
            this.InitializeComponent();
            // Bindings declared in the XAML resolve against this view model.
            this.DataContext = viewmodel;
        }
    }
}
