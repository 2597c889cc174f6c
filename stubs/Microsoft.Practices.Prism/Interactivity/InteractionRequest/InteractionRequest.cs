// Stand-in for Prism 4's interaction requests: a view model raises InteractionRequest<T> with a
// Notification (or Confirmation) as context, and a trigger in the view (an EventTrigger on the
// Raised event) hands the InteractionRequestedEventArgs to an action that shows a window and
// calls the callback when it closes.
using System;

namespace Microsoft.Practices.Prism.Interactivity.InteractionRequest
{
    /// <summary>
    /// The context of an interaction.
    /// </summary>
    public class Notification
    {
        public string Title { get; set; }
    }

    /// <summary>
    /// The context of an interaction that the user confirms or cancels.
    /// </summary>
    public class Confirmation : Notification
    {
        public bool Confirmed { get; set; }
    }

    public class InteractionRequestedEventArgs : EventArgs
    {
        public InteractionRequestedEventArgs(Notification context, Action callback)
        {
            Context = context;
            Callback = callback;
        }

        public Notification Context { get; private set; }

        /// <summary>
        /// To be called once the interaction has finished.
        /// </summary>
        public Action Callback { get; private set; }
    }

    public class InteractionRequest<T> where T : Notification
    {
        public event EventHandler<InteractionRequestedEventArgs> Raised;

        public void Raise(T context)
        {
            Raise(context, c => { });
        }

        /// <summary>
        /// Asks the view to show the interaction; the callback gets the context when it is over.
        /// </summary>
        public void Raise(T context, Action<T> callback)
        {
            EventHandler<InteractionRequestedEventArgs> handler = Raised;
            if (handler != null)
            {
                handler(this, new InteractionRequestedEventArgs(context, () => callback(context)));
            }
        }
    }
}
