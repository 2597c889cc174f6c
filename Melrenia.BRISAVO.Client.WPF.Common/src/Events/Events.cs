/*
 * Declares Prism pub/sub event types; subscribers tell them apart by class, and each carries the
 * payload type given as its type argument.
 */
using Microsoft.Practices.Prism.Events;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.Common.Events
{
    public class TaskbarNotifyIconEvent : CompositePresentationEvent<string>
    {
    }

    public class WindowSizeEvent : CompositePresentationEvent<string>
    {

    }

    public class LoadEvent : CompositePresentationEvent<bool>
    {
    }

    /// <summary>
    /// The only event here whose payload is a data-model object, an Account, rather than a string
    /// or bool.
    /// </summary>
    public class RefreshAccountEvent : CompositePresentationEvent<Account>
    {

    }

    public class PhysicalOverEvent : CompositePresentationEvent<bool>
    {
    }
}
