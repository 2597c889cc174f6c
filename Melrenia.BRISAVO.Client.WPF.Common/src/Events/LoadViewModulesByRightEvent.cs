/*
 * Declares a Prism composite presentation event whose publishers send subscribers a string
 * payload.
 */
using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.Common.Events
{
    public class LoadViewModulesByRightEvent : CompositePresentationEvent<string> { }
}
