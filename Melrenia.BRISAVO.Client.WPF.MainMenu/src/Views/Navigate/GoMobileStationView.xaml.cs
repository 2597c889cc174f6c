/*
 * The MEF container creates this UserControl and passes in a GoMobileStationViewModel, which
 * becomes the DataContext that its XAML bindings read from.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels.Navigate;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.Views.Navigate
{
	[Export]
    public partial class GoMobileStationView : UserControl
    {
	    #region 构造函数
		[ImportingConstructor]
		public GoMobileStationView( GoMobileStationViewModel viewmodel )
		{
			InitializeComponent();
			this.DataContext = viewmodel;
		}
	    #endregion
	}
}
