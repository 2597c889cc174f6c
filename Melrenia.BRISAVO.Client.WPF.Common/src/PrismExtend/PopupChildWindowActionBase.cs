/*
 * Shows a modal child window when a Prism interaction request fires, and runs the request's
 * callback once the user dismisses it. Subclasses supply the window for each notification context.
 * Notification and confirm windows really close before the callback runs; any other window has its
 * close cancelled and is hidden instead, so the same instance can be shown again.
 */
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Interactivity;
using System.Windows.Threading;

namespace Melrenia.BRISAVO.Client.WPF.Common.PrismExtend
{
    /// <summary>
    /// 弹出框基类
    /// </summary>
    public abstract class PopupChildWindowActionBase : TriggerAction<FrameworkElement>
    {
        /// <summary>
        /// Returns the window to show for the request's context; with the hide-on-close path, the
        /// same instance can be returned again on later requests.
        /// </summary>
        protected abstract Window GetChildWindow(Notification notification);

        protected override void Invoke(object parameter)
        {
            InteractionRequestedEventArgs args = parameter as InteractionRequestedEventArgs;
            // Any parameter that is not InteractionRequestedEventArgs is ignored.
            if (args == null)
            {
                return;
            }

            Window childWindow = GetChildWindow(args.Context);

            lock (childWindow)
            {
                // A request that arrives while the window is already visible does nothing, so its
                // callback never runs.
                if (childWindow.Visibility != Visibility.Visible)
                {
                    Action callback = args.Callback;
                    if (AssociatedObject is Window)
                    {
                        childWindow.Owner = AssociatedObject as Window;
                    }
                    else
                    {
                        childWindow.Owner = Application.Current.MainWindow;
                    }
                    childWindow.ShowInTaskbar = false;
                    childWindow.ResizeMode = ResizeMode.CanMinimize;
                    childWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;

                    if (childWindow is NotificationWindow || childWindow is ConfirmWindow)
                    {
                        EventHandler handler = null;
                        handler = (o, e) =>
                        {
                            // The handler removes itself so the callback runs once per showing and
                            // handlers do not pile up on a reused window.
                            childWindow.Closed -= handler;
                            Application.Current.Dispatcher.BeginInvoke(new Action(() => { callback(); }), null);
                        };

                        childWindow.Closed += handler;
                    }
                    else
                    {
                        CancelEventHandler handler = null;
                        handler = (o, e) =>
                        {
                            // If another handler has already cancelled the close, this one does
                            // nothing and stays attached for the next attempt.
                            if (!e.Cancel)
                            {
                                childWindow.Closing -= handler;
                                // Cancelling the close and hiding the window keeps the instance
                                // alive for reuse.
                                e.Cancel = true;
                                Application.Current.Dispatcher.BeginInvoke(
                                    new Action(() =>
                                        {
                                            // 异步关闭
                                            childWindow.Hide();
                                            callback();
                                        }), null);
                            }
                        };

                        childWindow.Closing += handler;
                    }

                    // ShowDialog blocks until the window is hidden or closed, so the lock is held
                    // for that whole time.
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        if (childWindow.Visibility != Visibility.Visible)
                            childWindow.ShowDialog();
                    }), null);
                }
            }
        }
    }
}
