// Stand-in for the outside library Hardcodet.Wpf.TaskbarNotification: a plain tray-icon host.
// No icon is put in a system tray here; the element stays out of the layout, holds its context
// menu, and shows custom balloons in a Popup that closes after the given timeout.
using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;

namespace Hardcodet.Wpf.TaskbarNotification
{
    public class TaskbarIcon : FrameworkElement, IDisposable
    {
        /// <summary>Raised on a balloon before it closes; a handler that marks it handled keeps the popup open.</summary>
        public static readonly RoutedEvent BalloonClosingEvent = EventManager.RegisterRoutedEvent(
            "BalloonClosing", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TaskbarIcon));

        /// <summary>Set on a shown balloon so that it can find the icon that shows it.</summary>
        public static readonly DependencyProperty ParentTaskbarIconProperty = DependencyProperty.RegisterAttached(
            "ParentTaskbarIcon", typeof(TaskbarIcon), typeof(TaskbarIcon),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        private Popup balloonPopup;
        private DispatcherTimer balloonCloseTimer;
        private bool isDisposed;

        public TaskbarIcon()
        {
            Visibility = Visibility.Collapsed;
        }

        public static void AddBalloonClosingHandler(DependencyObject element, RoutedEventHandler handler)
        {
            var target = element as UIElement;
            if (target != null)
            {
                target.AddHandler(BalloonClosingEvent, handler);
            }
        }

        public static TaskbarIcon GetParentTaskbarIcon(DependencyObject element)
        {
            return (TaskbarIcon)element.GetValue(ParentTaskbarIconProperty);
        }

        public static void SetParentTaskbarIcon(DependencyObject element, TaskbarIcon value)
        {
            element.SetValue(ParentTaskbarIconProperty, value);
        }

        /// <summary>
        /// Shows <paramref name="balloon"/> in a popup; it closes after <paramref name="timeout"/> ms
        /// unless the timeout is null.
        /// </summary>
        public void ShowCustomBalloon(UIElement balloon, PopupAnimation animation, int? timeout)
        {
            if (isDisposed || balloon == null)
            {
                return;
            }

            CloseBalloonNow();
            balloonPopup = new Popup
            {
                AllowsTransparency = true,
                PopupAnimation = animation,
                Placement = PlacementMode.Mouse,
                StaysOpen = true,
                Child = balloon,
            };
            SetParentTaskbarIcon(balloon, this);
            balloonPopup.IsOpen = true;

            balloonCloseTimer = null;
            if (timeout.HasValue)
            {
                balloonCloseTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(timeout.Value) };
                balloonCloseTimer.Tick += (s, e) => CloseBalloon();
                balloonCloseTimer.Start();
            }
        }

        /// <summary>Starts the close timer of the shown balloon over again.</summary>
        public void ResetBalloonCloseTimer()
        {
            if (balloonCloseTimer != null)
            {
                balloonCloseTimer.Stop();
                balloonCloseTimer.Start();
            }
        }

        /// <summary>
        /// Raises BalloonClosing on the shown balloon, and closes its popup unless a handler marked
        /// the event handled (the balloon then closes the popup itself).
        /// </summary>
        public void CloseBalloon()
        {
            if (balloonCloseTimer != null)
            {
                balloonCloseTimer.Stop();
            }
            if (balloonPopup == null)
            {
                return;
            }

            var balloon = balloonPopup.Child;
            var args = new RoutedEventArgs(BalloonClosingEvent, this);
            if (balloon != null)
            {
                balloon.RaiseEvent(args);
            }
            if (!args.Handled)
            {
                CloseBalloonNow();
            }
        }

        private void CloseBalloonNow()
        {
            if (balloonCloseTimer != null)
            {
                balloonCloseTimer.Stop();
                balloonCloseTimer = null;
            }
            if (balloonPopup != null)
            {
                balloonPopup.IsOpen = false;
                balloonPopup.Child = null;
                balloonPopup = null;
            }
        }

        public void Dispose()
        {
            if (isDisposed)
            {
                return;
            }
            isDisposed = true;
            CloseBalloonNow();
        }
    }
}
