namespace Melrenia.BRISAVO.Client.WPF.Common
{
    /// <summary>
    /// Regions the menu's navigation fills: the workspace is the shell's main region.
    /// </summary>
    public static class ModuleRegioningNames
    {
        public const string WorkspaceRegion = RegionNames.NavigationRegion;
        public const string LeftMenuRegion = RegionNames.MainMenuRegion;
    }
}
