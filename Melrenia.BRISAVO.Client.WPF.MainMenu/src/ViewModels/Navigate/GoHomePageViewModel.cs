/*
 * Drives the home-page entry of the main menu. The entry starts selected, and both its Title and
 * the view it opens depend on SysInfo.SysInfo.SysType. NavigatByTaskbarMenu forwards to Go only
 * for its own menu key. Go marks the entry checked before asking the inherited NavigationService
 * to switch the workspace and left-menu regions.
 */
using System;
using ComponentModel = System.ComponentModel;
using Microsoft.Practices.Prism;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.SysInfo;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels.Navigate
{
    /// <summary>
    ///     跳转首页ViewModel
    /// </summary>
    [InheritedExport]
    public class GoHomePageViewModel : AbsGoViewModelBase
    {
        [ImportingConstructor]
        public GoHomePageViewModel()
        {
            // Starts checked, so the home entry is the selected one before any navigation happens.
            this.IsChecked = true;
        }
        public string Title
        {
            get 
            {
                // Evaluated on every read. The WebsiteServices build gets the article-collection
                // caption; every other SysType gets the keyword-search caption.
                return SysInfo.SysInfo.SysType == Melrenia.BRISAVO.Client.WPF.SysInfo.SystypeEnum.WebsiteServices ? "舆情文章采集" : "关键词搜索"; 
            }
        }

        public override void NavigatByTaskbarMenu(string menu)
        {
            // Exact, case-sensitive match; any other key, including null, is ignored.
            if (menu == "HOME_PAGE")
            {
                Go();
            }
        }

        public override void Go()
        {
            // Set before the request, so the entry is already marked selected even if
            // RequestNavigate throws.
            IsChecked = true;
            //判断是否是网络版程序
            if (Melrenia.BRISAVO.Client.WPF.SysInfo.SysInfo.SysType != Melrenia.BRISAVO.Client.WPF.SysInfo.SystypeEnum.WebsiteServices)
            {
                this.NavigationService.RequestNavigate(
                    Constants.ModuleView.GoHomePageViewName,
                    Common.ModuleRegioningNames.WorkspaceRegion,
                    Common.ModuleRegioningNames.LeftMenuRegion,
                    new Uri(Constants.ModuleView.MainMenuNavigateViewNames.GoHomePageView, UriKind.Relative));
            }
            else
            {
                // The WebsiteServices build opens the internet search view instead of the home
                // page view, in the same two regions.
                this.NavigationService.RequestNavigate(
                    Constants.ModuleView.GoInternetSearchView,
                    Common.ModuleRegioningNames.WorkspaceRegion,
                    Common.ModuleRegioningNames.LeftMenuRegion,
                    new Uri(Constants.ModuleView.MainMenuNavigateViewNames.GoInternetSearchView, UriKind.Relative));
            }
        }
    }
}
