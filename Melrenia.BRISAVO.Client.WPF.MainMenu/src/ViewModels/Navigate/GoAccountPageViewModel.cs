/*
 * Shows the account page when a matching taskbar menu label arrives: one label navigates the
 * Content region to AccountPageView, and the other only marks this item checked.
 */
using System;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.Common;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels.Navigate
{
    [InheritedExport]
    public class GoAccountPageViewModel : AbsGoViewModelBase
    {
        [ImportingConstructor]
        public GoAccountPageViewModel()
        {
        }

        public override void NavigatByTaskbarMenu(string menu)
        {
            if (menu == "账户主页".Trim())
            {
                Go();
            }else if (menu == "账户信息".Trim())
            {
                // This label only sets the checked state and requests no navigation.
                IsChecked = true;
            }
        }

        public override void Go()
        {
            IsChecked = true;

            NavigationService.RequestNavigate("AccountPageModule", "Content", "AccountPageView", new Uri("AccountPageView", UriKind.Relative));
        }
    }
}
