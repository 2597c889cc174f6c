/*
 * Prism module, exported through MEF and initialized only on demand, that places the imported
 * creative view into the account content region. MEF fills both imported properties before
 * Initialize uses them.
 */
using System;
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.MefExtensions.Modularity;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Creative;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage
{
    [ModuleExport(typeof(CreativeModule), InitializationMode = InitializationMode.OnDemand)]
    public class CreativeModule : IModule
    {
        [Import]
        public IRegionManager RegionManager { get; set; }

        [Import]
        public BaiduRecommendCreativeView CreativePageView { get; set; }

        public void Initialize()
        {
            // The view is added only when it is not already in the content region, so a repeated
            // Initialize adds no duplicate, and only when a header region also exists.
            if (!RegionManager.Regions[Names.AccountLayoutContent].Views.Contains(CreativePageView) && RegionManager.Regions.ContainsRegionWithName(Names.AccountLayoutHeader))
            {
                RegionManager.AddToRegion(Names.AccountLayoutContent, CreativePageView);
            }
        }
    }
}
