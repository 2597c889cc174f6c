using System;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Views;
using Microsoft.Practices.Prism.MefExtensions.Modularity;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Creative;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Keyword;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Views.AdGroup;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Campaign;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Views.MonitorKeyword;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Views.NavigatTree;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Account;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Views.MonitorFolder;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage
{
    [ModuleExport(typeof(AccountPageModule), InitializationMode = InitializationMode.OnDemand)]
    public class AccountPageModule : IModule
    {
        [Import]
        public IRegionManager RegionManager { get; set; }

        [Import]
        public AccountPageView AccountPageView { get; set; }

        public void Initialize()
        {
            if (!this.RegionManager.Regions["MainRegion"].Views.Contains(AccountPageView))
            {
                if (this.RegionManager.Regions.ContainsRegionWithName("MainRegion"))
                {
                    RegionManager.AddToRegion("ViewRegion", AccountPageView);
                    RegionManager.Regions["ViewRegion"].Activate(AccountPageView);
                }




                RegionManager.RegisterViewWithRegion("NavigateShowRegion", typeof(NavigateHeaderView));

                RegionManager.RegisterViewWithRegion("NavigateMonitorShowRegion", typeof(NavigateMonitorHeaderView));


                RegionManager.RegisterViewWithRegion("AccountStatisticInfoViewRegion", typeof(AccountStatisticInfoView));
                 

                RegionManager.RegisterViewWithRegion("CampaignStatisticInfoViewRegion", typeof(CampaignStatisticInfoView));

                RegionManager.RegisterViewWithRegion("AdGroupStatisticInfoViewRegion", typeof(AdGroupStatisticInfoView));

                RegionManager.RegisterViewWithRegion("MonitorFolderStatisticInfoViewRegion", typeof(MonitorFolderStatisticInfoView));

                RegionManager.RegisterViewWithRegion("MonitorKeywordStatisticInfoViewRegion", typeof(MonitorKeywordStatisticInfoView));

               



                RegionManager.RegisterViewWithRegion("CampaignViewRegion", typeof(CampaignPageView));

                RegionManager.RegisterViewWithRegion("AdGroupViewRegion", typeof(AdGroupPageView));

                RegionManager.RegisterViewWithRegion("KeywordViewRegion", typeof(KeywordPageView));

                RegionManager.RegisterViewWithRegion("CreativeViewRegion", typeof(CreativePageView));

                RegionManager.RegisterViewWithRegion("MonitorKeywordViewRegion", typeof(MonitorKeywordPageView));

                RegionManager.RegisterViewWithRegion("MonitorFolderViewRegion", typeof(MonitorFolderPageView));
            }
        }
    }
}
