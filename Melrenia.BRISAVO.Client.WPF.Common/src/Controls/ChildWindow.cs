using System.Windows;

namespace Melrenia.BRISAVO.Client.WPF.Common.Controls
{
    /// <summary>
    /// The client's dialog window, root of the modules' dialog views. Shown modally over the
    /// main window.
    /// </summary>
    public class ChildWindow : Window
    {
        public ChildWindow()
        {
            ShowInTaskbar = false;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            Application app = Application.Current;
            if (app != null && app.MainWindow != null && app.MainWindow != this && app.MainWindow.IsLoaded)
            {
                Owner = app.MainWindow;
            }
        }

        /// <summary>
        /// Whether the user may resize the window.
        /// </summary>
        public bool CanResize
        {
            get { return ResizeMode != ResizeMode.NoResize; }
            set { ResizeMode = value ? ResizeMode.CanResize : ResizeMode.NoResize; }
        }

        public static readonly DependencyProperty DialogResultProperty = DependencyProperty.Register(
            "DialogResult", typeof(bool?), typeof(ChildWindow), new PropertyMetadata(null, OnDialogResultChanged));

        /// <summary>
        /// The dialog's answer; bindable (a view binds its view model's CloseWindow here), and
        /// setting it closes the window.
        /// </summary>
        public new bool? DialogResult
        {
            get { return (bool?)GetValue(DialogResultProperty); }
            set { SetValue(DialogResultProperty, value); }
        }

        private static void OnDialogResultChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var window = (ChildWindow)d;
            if (e.NewValue == null)
            {
                return;
            }
            try
            {
                // Shown with ShowDialog: the answer is ShowDialog's result, and the window closes.
                ((Window)window).DialogResult = (bool?)e.NewValue;
            }
            catch (System.InvalidOperationException)
            {
                window.Close();
            }
        }
    }
}
