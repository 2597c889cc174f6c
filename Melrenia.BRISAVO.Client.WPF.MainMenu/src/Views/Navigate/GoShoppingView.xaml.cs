/*
 * This MEF-exported view is created by the container, which supplies a GoShoppingViewModel through
 * the constructor. That view model becomes the DataContext for the XAML bindings.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels.Navigate;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.Views.Navigate
{
    [Export]
    public partial class GoShoppingView : UserControl
    {
        [ImportingConstructor]
        //通过构造方法注入了ViewModel对象
        public GoShoppingView(GoShoppingViewModel viewModel)
        {
            // The XAML content is built before the view model is attached.
            this.InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
