/*
 * Prism event type that carries a bool payload; subscribers obtain it by type from the event
 * aggregator.
 */
using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.Common.Events
{
    public class IPExcludeLoadCompleteEvent
         : CompositePresentationEvent<bool>
     { }
}
