/*
 * Prism event type that carries a bool payload from publishers to subscribers through the event
 * aggregator.
 */
using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.Common.Events
{
    public class ApplyMonitorCodeCompleteEvent
         : CompositePresentationEvent<bool>
     { }
}
