using System;
using System.ComponentModel.Composition;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels.Navigate
{
    /// <summary>
    /// Menu tile that opens KeywordLockView (KeywordLockModule).
    /// </summary>
    [InheritedExport]
    public class GoKeywordLockViewModel : AbsGoViewModelBase
    {
        [ImportingConstructor]
        public GoKeywordLockViewModel()
        {
        }

        public override void NavigatByTaskbarMenu(string menu)
        {
            if (menu == "KeywordLock")
            {
                Go();
            }
        }

        public override void Go()
        {
            IsChecked = true;
            NavigationService.RequestNavigate("KeywordLockModule", "Content", "KeywordLockView", new Uri("KeywordLockView", UriKind.Relative));
        }
    }
}
