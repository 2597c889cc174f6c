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
    }
}
