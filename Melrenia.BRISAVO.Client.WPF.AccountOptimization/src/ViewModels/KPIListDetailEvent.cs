/*
 * Declares two Prism events with string payloads; RefresKPIListEvent is published after a KPI is
 * added.
 */
using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.AccountOptimization.ViewModels
{
    public class RefresKPIListEvent : CompositePresentationEvent<string>
    {

    }

    public class KPIListDetailEvent : CompositePresentationEvent<string>
    {

    }
}
