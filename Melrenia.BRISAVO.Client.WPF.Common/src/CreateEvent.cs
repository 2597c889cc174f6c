/*
 * Declares a Prism pub/sub event type whose published payload is a string.
 */
using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.Common
{
    public class CreateEvent : CompositePresentationEvent<string>
    {
    }
}
