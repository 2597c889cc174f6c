using System;
using System.ComponentModel;
using System.Windows;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using Microsoft.Practices.ServiceLocation;

namespace Melrenia.BRISAVO.Client.WPF.Common.PrismExtend
{
    /// <summary>
    /// Shows the dialog of WindowType for an interaction request, with the request's view model
    /// as its data context; the dialog closes when the view model sets CloseWindow to true. A
    /// window type that nothing exports is created directly.
    /// </summary>
    public class ChildWindowAction : PopupChildWindowActionBase
    {
        private Window window;
        private INotifyPropertyChanged watched;

        public Type WindowType { get; set; }

        protected override Window GetChildWindow(Notification notification)
        {
            if (window == null)
            {
                try
                {
                    window = (Window)ServiceLocator.Current.GetInstance(WindowType);
                }
                catch (InvalidOperationException)
                {
                    window = (Window)Activator.CreateInstance(WindowType);
                }
            }
            window.DataContext = notification;
            if (watched != null)
            {
                watched.PropertyChanged -= OnPropertyChanged;
            }
            watched = notification as INotifyPropertyChanged;
            if (watched != null)
            {
                watched.PropertyChanged += OnPropertyChanged;
            }
            return window;
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "CloseWindow")
            {
                return;
            }
            var property = sender.GetType().GetProperty("CloseWindow");
            var close = property == null ? null : property.GetValue(sender, null) as bool?;
            if (close == true)
            {
                window.Dispatcher.BeginInvoke(new Action(() => window.Close()));
            }
        }

        protected override Freezable CreateInstanceCore()
        {
            return new ChildWindowAction();
        }
    }
}
