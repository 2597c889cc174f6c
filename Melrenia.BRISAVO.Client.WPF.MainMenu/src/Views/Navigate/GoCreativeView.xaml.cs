/*
 * This MEF-exported view is created by the container with an injected GoCreativeViewModel, which
 * becomes the DataContext for its XAML bindings.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels.Navigate;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.Views.Navigate
{
    [Export]
    public partial class GoCreative : UserControl
    {
        [ImportingConstructor]
        public GoCreative(GoCreativeViewModel vm)
        {
            // The XAML content is built here, before the DataContext is assigned.
            this.InitializeComponent();
            this.DataContext = vm;
        }
    }
}
