/*
 * A UserControl built by the MEF container, which injects a GoAccountOptimizationViewModel that
 * then serves as the DataContext for the control's XAML bindings.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels.Navigate;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.Views.Navigate
{
	[Export]
    public partial class GoAccountOptimizationView : UserControl
    {
		#region -------- 构造函数 --------
		[ImportingConstructor]
		public GoAccountOptimizationView( GoAccountOptimizationViewModel viewModel )
		{
			// Builds the element tree declared in the matching XAML file.
			InitializeComponent();
			this.DataContext = viewModel;
		}
		#endregion
    }
}
