/*
 * Prism event carrying a string payload; it declares no members of its own.
 */
using System;
using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.Campaigns
{
    public class RefreshIPExcludedsEvent : CompositePresentationEvent<String>
    {
    }
}
