/*
 * A Prism module found through MEF. On initialization it puts the imported account page view into
 * the Content region and activates it. It then registers view types with the navigation tab,
 * statistics info and content regions, so Prism creates those views when the regions appear. The
 * whole body is skipped when the Content region exists and already holds this view, so a repeated
 * call adds and registers nothing twice.
 */
using Microsoft.Practices.Prism.MefExtensions.Modularity;
using Microsoft.Practices.Prism.Modularity;
using Melrenia.BRISAVO.Client.WPF.Common;
using Microsoft.Practices.Prism.Regions;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Views;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage
{
    /// <summary>
    /// WhenAvailable makes Prism initialize the module as soon as its catalog is loaded, rather
    /// than on demand.
    /// </summary>
    [ModuleExport(typeof(AccountPageModule), InitializationMode = InitializationMode.WhenAvailable)]
    public class AccountPageModule : IModule
    {
        [Import]
        public IRegionManager RegionManager { get; set; }

        [Import]
        public AccountPageView AccountPageView { get; set; }

        public void Initialize()
        {
            // Runs when Content is absent or lacks this view. If Content is absent the view is not
            // added, but the registrations below still happen.
            if (!RegionManager.Regions.ContainsRegionWithName("Content") || !RegionManager.Regions["Content"].Views.Contains(AccountPageView))
            {
                if (RegionManager.Regions.ContainsRegionWithName("Content"))
                {
                    RegionManager.AddToRegion("Content", AccountPageView);//将视图加载到主区域
                    // Adding the view does not make it the active one in the region, so it is
                    // activated explicitly.
                    RegionManager.Regions["Content"].Activate(AccountPageView);
                }

                #region 侧边栏和状态区注册

                // Registering a type rather than an instance lets each region create the view
                // itself when it is populated.
                RegionManager.RegisterViewWithRegion("NavigateTabRegion", typeof(Views.NavigatTree.NavigateHeaderView));
                RegionManager.RegisterViewWithRegion("NavigateTabRegion", typeof(Views.NavigatTree.NavigateMonitorHeaderView));

                RegionManager.RegisterViewWithRegion("StatisticsInfoRegion", typeof(Views.Account.AccountStatisticInfoView));
                RegionManager.RegisterViewWithRegion("StatisticsInfoRegion", typeof(Views.Campaign.CampaignStatisticInfoView));
                RegionManager.RegisterViewWithRegion("StatisticsInfoRegion", typeof(Views.AdGroup.AdGroupStatisticInfoView));
                RegionManager.RegisterViewWithRegion("StatisticsInfoRegion", typeof(Views.MonitorFolder.MonitorFolderStatisticInfoView));
                RegionManager.RegisterViewWithRegion("StatisticsInfoRegion", typeof(Views.MonitorKeyword.MonitorKeywordStatisticInfoView));

                #endregion

                #region 注册页面区域

                RegionManager.RegisterViewWithRegion("ContentRegion", typeof(Views.Campaign.CampaignPageView));
                RegionManager.RegisterViewWithRegion("ContentRegion", typeof(Views.AdGroup.AdGroupPageView));
                RegionManager.RegisterViewWithRegion("ContentRegion", typeof(Views.Keyword.KeywordPageView));
                RegionManager.RegisterViewWithRegion("ContentRegion", typeof(Views.Creative.CreativePageView));
                RegionManager.RegisterViewWithRegion("ContentRegion", typeof(Views.MonitorKeyword.MonitorKeywordPageView));
                RegionManager.RegisterViewWithRegion("ContentRegion", typeof(Views.MonitorFolder.MonitorFolderPageView));

                #endregion
            }
        }
    }
}
