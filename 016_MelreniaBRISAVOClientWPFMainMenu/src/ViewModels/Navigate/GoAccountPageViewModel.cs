using System;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.Common;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels.Navigate
{
    /// <summary>
    /// Menu entry that shows the account home page inside the app.
    /// </summary>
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
                // This entry only marks the item checked and does not navigate.
                IsChecked = true;
            }
        }

        public override void Go()
        {
            // Checked before navigating so the menu shows this item selected.
            IsChecked = true;

            NavigationService.RequestNavigate("c49aabdd-a240-4f4e-8ec3-5a07c8392241", "0f9a5d4b-60c4-4745-9845-d416c7cb6ed8",
                "f6c518dc-8e4f-4e45-bef5-3d55ed39b4c0", new Uri("/Views/Index/HomePage.xaml", UriKind.Relative));
        }
    }
}
