/*
 * Navigation entry that opens the creative centre view. Picking its taskbar menu item or calling
 * Go marks the entry checked, then asks the navigation service to load that view into the content
 * region.
 */
namespace Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels.Navigate
{
    using System;
    using System.Windows;
    using System.ComponentModel.Composition;
    using System.Resources;
    using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
    using System.Windows.Controls;
    using Melrenia.BRISAVO.Client.WPF.Common;

    [InheritedExport]
    public class GoCreativeViewModel : AbsGoViewModelBase
    {
        [ImportingConstructor]
        public GoCreativeViewModel()
        {
        }

        public override void NavigatByTaskbarMenu(string menu)
        {
            // Exact, case-sensitive match on the menu caption; any other caption does nothing.
            if (menu == "创意中心")
            {
                this.Go();
            }
        }

        public override void Go()
        {
            this.IsChecked = true;
            // The pack URI uses the BRISAVO.MainMenu assembly name; renaming that assembly or moving
            // the view breaks navigation.
            this.NavigationService.RequestNavigate("CreativeCentre", "ContentRegion", "CreativeAndNavigationRegion", new Uri("BRISAVO.MainMenu;component/Views/Navigate/CreativeCentreView.xaml", UriKind.Relative));
        }
    }
}
