// Stand-in for the outside library Hardcodet.Wpf.TaskbarNotification: a small tray icon over
// WinForms' NotifyIcon. The element stays out of the layout; the icon shows IconSource with
// ToolTipText, a right click opens the element's ContextMenu at the mouse, a double click raises
// TrayMouseDoubleClick, and custom balloons show in a Popup above the tray corner of the work
// area that closes after the given timeout.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Forms = System.Windows.Forms;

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

        public static readonly DependencyProperty IconSourceProperty = DependencyProperty.Register(
            "IconSource", typeof(ImageSource), typeof(TaskbarIcon),
            new PropertyMetadata(null, (d, e) => ((TaskbarIcon)d).notifyIcon.Icon = ToIcon((ImageSource)e.NewValue)));

        public static readonly DependencyProperty ToolTipTextProperty = DependencyProperty.Register(
            "ToolTipText", typeof(string), typeof(TaskbarIcon),
            new PropertyMetadata(null, (d, e) => ((TaskbarIcon)d).SetToolTip((string)e.NewValue)));

        /// <summary>Raised when the tray icon is double-clicked.</summary>
        public static readonly RoutedEvent TrayMouseDoubleClickEvent = EventManager.RegisterRoutedEvent(
            "TrayMouseDoubleClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TaskbarIcon));

        private readonly Forms.NotifyIcon notifyIcon = new Forms.NotifyIcon();
        private Popup balloonPopup;
        private DispatcherTimer balloonCloseTimer;
        private bool isDisposed;

        public TaskbarIcon()
        {
            Visibility = Visibility.Collapsed;
            notifyIcon.MouseUp += (s, e) =>
            {
                if (e.Button == Forms.MouseButtons.Right && ContextMenu != null)
                {
                    ContextMenu.Placement = PlacementMode.MousePoint;
                    ContextMenu.IsOpen = true;
                    // In the foreground the menu closes when the user clicks elsewhere.
                    var source = PresentationSource.FromVisual(ContextMenu) as HwndSource;
                    if (source != null)
                    {
                        SetForegroundWindow(source.Handle);
                    }
                }
            };
            notifyIcon.MouseDoubleClick += (s, e) => RaiseEvent(new RoutedEventArgs(TrayMouseDoubleClickEvent, this));
            notifyIcon.Visible = true;
            // An icon left in the tray after the program ends stays until the mouse passes over it.
            Dispatcher.ShutdownStarted += (s, e) => Dispose();
        }

        public ImageSource IconSource
        {
            get { return (ImageSource)GetValue(IconSourceProperty); }
            set { SetValue(IconSourceProperty, value); }
        }

        public string ToolTipText
        {
            get { return (string)GetValue(ToolTipTextProperty); }
            set { SetValue(ToolTipTextProperty, value); }
        }

        public event RoutedEventHandler TrayMouseDoubleClick
        {
            add { AddHandler(TrayMouseDoubleClickEvent, value); }
            remove { RemoveHandler(TrayMouseDoubleClickEvent, value); }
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
            // The balloon's bottom right corner sits at the work area's, next to the tray.
            balloon.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            Rect workArea = SystemParameters.WorkArea;
            balloonPopup = new Popup
            {
                AllowsTransparency = true,
                PopupAnimation = animation,
                Placement = PlacementMode.AbsolutePoint,
                HorizontalOffset = workArea.Right - balloon.DesiredSize.Width,
                VerticalOffset = workArea.Bottom - balloon.DesiredSize.Height,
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
            notifyIcon.Visible = false;
            notifyIcon.Dispose();
        }

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>The tooltip of a tray icon holds at most 63 characters.</summary>
        private void SetToolTip(string text)
        {
            notifyIcon.Text = text != null && text.Length > 63 ? text.Substring(0, 63) : text;
        }

        /// <summary>
        /// The image as a tray icon (null for none); any bitmap image will do, an .ico file too.
        /// </summary>
        private static System.Drawing.Icon ToIcon(ImageSource source)
        {
            var bitmap = source as BitmapSource;
            if (bitmap == null)
            {
                return null;
            }
            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmap));
            using (var stream = new MemoryStream())
            {
                encoder.Save(stream);
                stream.Position = 0;
                using (var image = new System.Drawing.Bitmap(stream))
                {
                    return System.Drawing.Icon.FromHandle(image.GetHicon());
                }
            }
        }
    }
}
