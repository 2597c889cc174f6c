using Microsoft.Practices.Prism.MefExtensions.Modularity;
using Microsoft.Practices.Prism.Modularity;

namespace Melrenia.BRISAVO.Client.WPF.AccountOptimization
{
    /// <summary>
    /// The optimization centre. Loaded on demand by the main menu's navigation, which then shows
    /// the exported OptimizationPageView in the region it names; its dialogs open from the page.
    /// </summary>
    [ModuleExport(typeof(AccountOptimizationModule), InitializationMode = InitializationMode.OnDemand)]
    public class AccountOptimizationModule : IModule
    {
        public void Initialize()
        {
        }
    }
}
