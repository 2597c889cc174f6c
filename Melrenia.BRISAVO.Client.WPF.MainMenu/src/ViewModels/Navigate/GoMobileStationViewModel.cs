/*
 * Handles the mobile-station menu entry. A taskbar key of "Mobile_Station" or a direct call to Go
 * checks the entry and requests navigation to the mobile-station view through the inherited
 * NavigationService.
 */
using System;
using ComponentModel = System.ComponentModel;
using Microsoft.Practices.Prism;
using System.ComponentModel.Composition;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels.Navigate
{
    /// <summary>
    ///     跳转手机站点ViewModel
    /// </summary>
    [InheritedExport]
    public class GoMobileStationViewModel : AbsGoViewModelBase
    {
        [ImportingConstructor]
        public GoMobileStationViewModel()
        {
        }

        public override void NavigatByTaskbarMenu(string menu)
        {
            // Case-sensitive, so "mobile_station" would not navigate.
            if (menu == "Mobile_Station")
            {
                Go();
            }
        }

        public override void Go()
        {
            // Checked first, so the entry is already marked selected if RequestNavigate throws.
            IsChecked = true;
            this.NavigationService.RequestNavigate(
                Constants.ModuleView.GoMobileStationViewName,
                Common.ModuleRegioningNames.WorkspaceRegion,
                Common.ModuleRegioningNames.LeftMenuRegion,
                new Uri(Constants.ModuleView.MainMenuNavigateViewNames.GoMobileStationView, UriKind.Relative));
        }
    }
}
