using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Services;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels.Navigate
{
    /// <summary>
    /// Menu tile that opens the online shop (CommonRedirectUrl.OnlineShoppingUrl) in the browser.
    /// </summary>
    [InheritedExport]
    public class GoShoppingViewModel : AbsGoViewModelBase
    {
        [ImportingConstructor]
        public GoShoppingViewModel()
        {
        }

        public override void Go()
        {
            OpenUrlService.OpenUrl(CommonRedirectUrl.OnlineShoppingUrl + "?tokenid=" + UserInfo.Instance.TokenID);
        }
    }
}
