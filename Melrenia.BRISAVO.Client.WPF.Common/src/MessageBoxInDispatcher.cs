using System;
using System.Windows;

namespace Melrenia.BRISAVO.Client.WPF.Common
{
    /// <summary>
    /// Shows the client's message box from any thread: the call is marshalled to the
    /// application's dispatcher and waits there for the user's answer.
    /// </summary>
    public static class MessageBoxInDispatcher
    {
        public static MessageBoxResult Show(string message)
        {
            return Show(message, string.Empty);
        }

        public static MessageBoxResult Show(string message, string caption)
        {
            return Show(message, caption, MessageBoxButton.OK);
        }

        public static MessageBoxResult Show(string message, string caption, MessageBoxButton button)
        {
            return Show(message, caption, button, MessageBoxImage.None);
        }

        public static MessageBoxResult Show(string message, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            return Show(message, caption, button, icon, Visibility.Collapsed, null);
        }

        /// <summary>
        /// detailsVisibility shows the details text (an exception message, for example) under the
        /// message.
        /// </summary>
        public static MessageBoxResult Show(string message, string caption, MessageBoxButton button, MessageBoxImage icon, Visibility detailsVisibility, string details)
        {
            return InDispatcher(() => Controls.MessageBox.Show(message, caption, button, icon, detailsVisibility, details));
        }

        /// <summary>
        /// An OK/Cancel box whose two buttons carry the given texts.
        /// </summary>
        public static MessageBoxResult ShowWithCustomText(string message, string caption, string okText, string cancelText)
        {
            return InDispatcher(() => Controls.MessageBox.ShowWithCustomText(message, caption, okText, cancelText));
        }

        private static MessageBoxResult InDispatcher(Func<MessageBoxResult> show)
        {
            Application app = Application.Current;
            if (app == null || app.Dispatcher.CheckAccess())
            {
                return show();
            }
            return (MessageBoxResult)app.Dispatcher.Invoke(show);
        }
    }
}
