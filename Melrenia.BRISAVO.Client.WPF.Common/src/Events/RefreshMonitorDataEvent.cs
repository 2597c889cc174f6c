/*
 * Prism event type that carries a bool payload; publishing it notifies every subscriber of this
 * type.
 */
using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.Common.Events
{
    public class RefreshMonitorDataEvent
         : CompositePresentationEvent<bool>
     { }
}
