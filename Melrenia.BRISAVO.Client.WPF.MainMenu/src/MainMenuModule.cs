using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.MainMenu.Views;
using Microsoft.Practices.Prism.MefExtensions.Modularity;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu
{
    /// <summary>
    /// The main menu: its view goes into the shell's menu region when the region appears; the
    /// menu's tiles fill the view's own TelecastRegion.
    /// </summary>
    [ModuleExport(typeof(MainMenuModule))]
    public class MainMenuModule : IModule
    {
        [Import(AllowRecomposition = false)]
        public IRegionManager RegionManager { get; set; }

        public void Initialize()
        {
            RegionManager.RegisterViewWithRegion(RegionNames.MainMenuRegion, typeof(SDTMainMenuView));
        }
    }
}
