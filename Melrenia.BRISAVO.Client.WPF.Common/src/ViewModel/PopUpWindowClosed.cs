/*
 * A separate Prism composite event type that also delivers a string payload to subscribers.
 */
using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.Common.ViewModel
{
    public class PopUpWindowClosed : CompositePresentationEvent<string>
    {
    }
}
