/*
 * An interaction trigger fixed to the SelectionChanged event that runs its attached actions and
 * then marks the routed event as handled. Enclosing selectors therefore do not receive it.
 */
using Microsoft.Practices.Prism.Interactivity;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    public class MelreniaSelectionEventTrigger : System.Windows.Interactivity.EventTrigger
    {
        public MelreniaSelectionEventTrigger()
        {
            EventName = "SelectionChanged"; ;
        }

        protected override void OnEvent(System.EventArgs eventArgs)
        {
            // The actions run first, and only afterwards is the event marked handled. This stops
            // further bubbling without skipping the trigger's own actions.
            base.OnEvent(eventArgs);
            (eventArgs as SelectionChangedEventArgs).Handled = true;
        }
    }
}
