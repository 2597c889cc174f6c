/*
 * Prism aggregator event whose published payload is a single string.
 */
using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.Common
{
    public class LoadUserBalance:CompositePresentationEvent<string>
    {
    }
}
