namespace Melrenia.BRISAVO.Client.WPF.MainMenu
{
    /// <summary>
    /// Names the menu's navigation uses: the module that serves a page, and the page's view.
    /// </summary>
    public static class Constants
    {
        public static class ModuleView
        {
            public const string GoHomePageViewName = "HomePageModule";
            public const string GoInternetSearchView = "InternetSearchModule";
            public const string GoMobileStationViewName = "MobileStationModule";
            public const string GoPhysicalViewName = "PhysicalModule";

            public static class MainMenuNavigateViewNames
            {
                public const string GoHomePageView = "HomePageView";
                public const string GoInternetSearchView = "InternetSearchView";
                public const string GoMobileStationView = "MobileStationView";
                public const string GoPhysicalView = "PhysicalView";
            }
        }
    }
}
