/*
 * An exported UserControl whose container-injected GoDataAnalysisViewModel becomes the DataContext
 * for the bindings its XAML declares.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.Views.Navigate
{
	[Export]
	public partial class GoDataAnalysisView: UserControl
	{
		#region -------- 构造函数 --------
		[ImportingConstructor]
		public GoDataAnalysisView( ViewModels.Navigate.GoDataAnalysisViewModel viewModel )
		{
			InitializeComponent();
			this.DataContext = viewModel;
		}
		#endregion
	}
}
