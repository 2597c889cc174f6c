/*
 * Opens the address in Strings.BaiduFengChaoUrl through OpenUrlService. Go opens it directly, and
 * NavigatByTaskbarMenu opens it only for its own taskbar menu entry.
 */
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.Common.Services;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels.Navigate
{
	[InheritedExport]
    public class GoBaiduFengChaoViewModel : AbsGoViewModelBase
    {
	    #region 构造函数
		[ImportingConstructor]
		public GoBaiduFengChaoViewModel( ) { }
	    #endregion

		#region -------- 导航功能 --------
		public override void NavigatByTaskbarMenu( string menu )
		{
			// The string comparison is ordinal and case-sensitive. Any other menu text does
			// nothing here.
			if( menu == Strings.GoBaiduFengChaoMenu )
				Go();
		}

		public override void Go( )
        {
			OpenUrlService.OpenUrl( Strings.BaiduFengChaoUrl );
        }
		#endregion
    }
}
