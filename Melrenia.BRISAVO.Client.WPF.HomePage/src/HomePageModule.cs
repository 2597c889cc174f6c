/*
 * Picks the home page view from the system type held by SysInfo: Electronic gets SDTHomePageView,
 * and every other type gets HomePageView. Initialize registers the chosen view type with the home
 * page region. It then activates any matching view already present in the navigation region.
 * RegionManager and EventAggregator come from MEF imports, so they must be set before Prism calls
 * Initialize.
 */
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.HomePage.Views;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.MefExtensions.Modularity;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.ServiceLocation;
using Melrenia.BRISAVO.Client.WPF.HomePage.ViewModels;
using Melrenia.BRISAVO.Client.WPF.SysInfo;

namespace Melrenia.BRISAVO.Client.WPF.HomePage
{
    /// <summary>
    /// HomePage模块，服务于每一个使用到该模块的产品
    /// </summary>
    [ModuleExport(typeof(HomePageModule))]
    public class HomePageModule : IModule
    {
        [Import(AllowRecomposition = false)]
        public IRegionManager RegionManager { get; set; }

        [Import]
        public IEventAggregator EventAggregator { get; set; }

        public void Initialize()
        {
            switch (SysInfo.SysInfo.SysType)
            {
                case SystypeEnum.Electronic:
                    // Registering the type lets Prism create the view whenever the home page
                    // region is shown.
                    RegionManager.RegisterViewWithRegion(RegionNames.HomePageRegion,typeof(SDTHomePageView));
                    foreach (var view in this.RegionManager.Regions[RegionNames.NavigationRegion].Views)
                    {
                        // The comparison is on exact runtime type, so a subclass would not match,
                        // and nothing is activated if no such view exists.
                        if (view.GetType() == typeof(SDTHomePageView))
                        {
                            this.RegionManager.Regions[RegionNames.NavigationRegion].Activate(view);
                        }
                    }
                    break;
                // Covers every system type other than Electronic.
                default:
                    RegionManager.RegisterViewWithRegion(RegionNames.HomePageRegion,typeof(HomePageView));
                    foreach (var view in this.RegionManager.Regions[RegionNames.NavigationRegion].Views)
                    {
                        if (view.GetType() == typeof(HomePageView))
                        {
                            this.RegionManager.Regions[RegionNames.NavigationRegion].Activate(view);
                        }
                    }
                    break;
            }
        }
    }
}
