namespace Melrenia.BRISAVO.Client.WPF
{
    /// <summary>
    /// Names of the regions the shell and the module views host. The home page opens in the
    /// shell's main region ("Content"), the one the other modules navigate in.
    /// </summary>
    public static class RegionNames
    {
        public const string HomePageRegion = "Content";
        public const string NavigationRegion = "Content";
        public const string MainMenuRegion = "MainMenuRegion";
        public const string SDTQuickTrackRegion = "SDTQuickTrackRegion";
        public const string SDTkeywordMonitor = "SDTkeywordMonitor";
        public const string ShanDaoTongAccountRegion = "ShanDaoTongAccountRegion";
        public const string TelecastRegion = "TelecastRegion";
        public const string POPUP_WINDOW_REGION = "POPUP_WINDOW_REGION";
    }
}
