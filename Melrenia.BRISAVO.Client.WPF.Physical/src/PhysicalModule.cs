using Microsoft.Practices.Prism.MefExtensions.Modularity;
using Microsoft.Practices.Prism.Modularity;

namespace Melrenia.BRISAVO.Client.WPF.Physical
{
    /// <summary>
    /// The account check-up. Loaded on demand by the main menu's navigation, which then shows the
    /// exported PhysicalView in the region it names; nothing is registered up front.
    /// </summary>
    [ModuleExport(typeof(PhysicalModule), InitializationMode = InitializationMode.OnDemand)]
    public class PhysicalModule : IModule
    {
        public void Initialize()
        {
        }
    }
}
