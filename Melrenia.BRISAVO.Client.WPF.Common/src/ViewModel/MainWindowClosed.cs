/*
 * Declares a Prism composite event that carries a string payload to its subscribers.
 */
using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.Common.ViewModel
{
    public class MainWindowClosed : CompositePresentationEvent<string>
    {
    }
}
