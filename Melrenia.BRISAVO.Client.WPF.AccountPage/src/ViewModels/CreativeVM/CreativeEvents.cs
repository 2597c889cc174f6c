/*
 * Declares two Prism events with string payloads, adding nothing to CompositePresentationEvent.
 */
using Melrenia.BRISAVO.Client.DataModels;
using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM
{
    public class SeletedCampaignEvent : CompositePresentationEvent<string>
    {
    }

    public class SeletedCompriseCampaignEvent : CompositePresentationEvent<string>
    {
    }
}
