/*
 * Declares two Prism aggregator events, each delivering a single string payload.
 */
using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM
{
    public class SeletedCampaignEvent : CompositePresentationEvent<string> 
    { }

    /// <summary>
    /// A separate type keeps its subscribers apart from the other event's subscribers.
    /// </summary>
    public class SeletedCompriseCampaignEvent : CompositePresentationEvent<string>
    { }
}
