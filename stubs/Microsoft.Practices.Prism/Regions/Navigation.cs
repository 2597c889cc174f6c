// Stand-in for Prism 4's navigation contract: NavigationContext (the target URI and its query)
// and INavigationAware, which views and view models implement to take part in navigation.
using System;

namespace Microsoft.Practices.Prism.Regions
{
    public class NavigationContext
    {
        public NavigationContext(Uri uri)
        {
            Uri = uri;
            string text = uri.OriginalString;
            int mark = text.IndexOf('?');
            Parameters = new UriQuery(mark < 0 ? null : text.Substring(mark));
        }

        public Uri Uri { get; private set; }

        /// <summary>
        /// The query of the target URI.
        /// </summary>
        public UriQuery Parameters { get; private set; }
    }

    public interface INavigationAware
    {
        /// <summary>
        /// Whether this existing view should take the navigation instead of a new one.
        /// </summary>
        bool IsNavigationTarget(NavigationContext navigationContext);

        void OnNavigatedTo(NavigationContext navigationContext);

        void OnNavigatedFrom(NavigationContext navigationContext);
    }
}
