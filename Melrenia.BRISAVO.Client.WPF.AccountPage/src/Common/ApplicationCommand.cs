/*
 * Declares Prism event-aggregator events: one publishes a string payload, the other a
 * RefreshTreeData pairing an account with a RefreshTreeType flag.
 */
using Microsoft.Practices.Prism.Commands;
using System;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    public class RefreshTreeEvent : Microsoft.Practices.Prism.Events.CompositePresentationEvent<String>
    {
    }
    public class RefreshTreeEventByDownload : Microsoft.Practices.Prism.Events.CompositePresentationEvent<RefreshTreeData>
    {
    }

    /// <summary>
    /// Plain public fields, set by publishers and read by subscribers.
    /// </summary>
    public class RefreshTreeData
    {
        public Client.DataModels.Account Account;
        public RefreshTreeType Flag;
    }
}
