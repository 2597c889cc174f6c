/*
 * Declares a Prism event whose payload is a single string, delivered through the event aggregator.
 */
using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM
{
    public class SeletedCompriseCampaignEvent : CompositePresentationEvent<string>
    {

    }
}
