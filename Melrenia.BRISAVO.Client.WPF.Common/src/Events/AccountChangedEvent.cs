/*
 * Prism event type that carries an Account payload from publishers to subscribers through the
 * event aggregator.
 */
using Microsoft.Practices.Prism.Events;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.Common.Events
{
    public class AccountChangedEvent
        : CompositePresentationEvent<Account>
    { }
}
