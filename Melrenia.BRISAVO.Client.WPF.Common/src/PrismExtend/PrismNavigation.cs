using System;
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;

namespace Melrenia.BRISAVO.Client.WPF.Common.PrismExtend
{
    /// <summary>
    /// Navigation between the modules' views: loads the (on-demand) module, then navigates the
    /// region to the view.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class PrismNavigation
    {
        [Import]
        public IRegionManager RegionManager { get; set; }

        [Import]
        public IModuleManager ModuleManager { get; set; }

        /// <summary>
        /// Shows viewName (addressed by uri) in regionName, after loading moduleName.
        /// </summary>
        public void RequestNavigate(string moduleName, string regionName, string viewName, Uri uri)
        {
            if (!string.IsNullOrEmpty(moduleName))
            {
                ModuleManager.LoadModule(moduleName);
            }
            RegionManager.RequestNavigate(regionName, uri ?? new Uri(viewName, UriKind.Relative));
        }
    }
}
