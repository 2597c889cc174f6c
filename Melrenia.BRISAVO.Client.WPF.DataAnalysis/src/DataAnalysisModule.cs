/*
 * Registers the data analysis view with Prism's "ReportRegion" when the module is initialized. MEF
 * exports it as a module that loads only on demand, and the region manager comes in through the
 * constructor.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.MefExtensions.Modularity;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;

namespace Melrenia.BRISAVO.Client.WPF.DataAnalysis
{
    [ModuleExport(typeof(DataAnalysisModule), InitializationMode = InitializationMode.OnDemand)]
    public class DataAnalysisModule : IModule
    {
        private readonly IRegionManager _RegionManager;

        [ImportingConstructor]
        public DataAnalysisModule(IRegionManager regionManager)
        {
            this._RegionManager = regionManager;
        }

        public void Initialize()
        {
            // The view is registered by type, so Prism creates it when the region is shown.
            _RegionManager.RegisterViewWithRegion("ReportRegion", typeof(Views.DataAnalysisView));
        }
    }
}
