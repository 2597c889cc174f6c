using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using Microsoft.Practices.Prism.Events;
using System.Net;

namespace Melrenia.BRISAVO.Client.WPF.Common.Events
{
    /// <summary>
    /// Published when the agreement dialog of the search engine service closes without (or
    /// after) agreement; the shell updates the service's state.
    /// </summary>
    public class UserAgreementNotAgreeEvent : CompositePresentationEvent<bool> { }

    /// <summary>
    /// Carries the cookies of a signed-in web session to the shell's browser.
    /// </summary>
    public class ValidateCookieEvent : CompositePresentationEvent<CookieCollection> { }

    /// <summary>
    /// Asks the region tree to expand or collapse (the payload is the publisher's flag).
    /// </summary>
    public class TreeViewExpandEvent : CompositePresentationEvent<int> { }

    /// <summary>
    /// A search from the search bar.
    /// </summary>
    public class SearchBarEvent : CompositePresentationEvent<SearchObject> { }

    /// <summary>
    /// The account tree has loaded this account; the keyword page may show it.
    /// </summary>
    public class NavigatAccountCompleteToKeywordEvent : CompositePresentationEvent<Account> { }

    /// <summary>
    /// A module has finished its work (the payload says what).
    /// </summary>
    public class ModuleCompleteEvent : CompositePresentationEvent<string> { }

    /// <summary>
    /// The optimisation page's KPIs are to be shown.
    /// </summary>
    public class KpiShowEvent : CompositePresentationEvent<bool> { }

    /// <summary>
    /// An account's search engine authorisation was cancelled.
    /// </summary>
    public class CancleAuthEvent : CompositePresentationEvent<bool> { }
}
