using System;
using System.Runtime.InteropServices;

namespace Melrenia.BRISAVO.Client.WPF.Common.Controls
{
    /// <summary>
    /// Brings the running client's window (found by its title) to the front, or sends it a
    /// window message: a second start of the client signals the first this way.
    /// </summary>
    public class QQFormPosition
    {
        private const int SW_RESTORE = 9;

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr FindWindow(string className, string windowName);

        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int command);

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Restores the window titled title and brings it to the front.
        /// </summary>
        public static void ActivateWindow(string title)
        {
            IntPtr window = FindWindow(null, title);
            if (window != IntPtr.Zero)
            {
                ShowWindow(window, SW_RESTORE);
                SetForegroundWindow(window);
            }
        }

        /// <summary>
        /// Sends message msg (274 is WM_SYSCOMMAND) with wParam and lParam to the window titled
        /// title, then brings it to the front.
        /// </summary>
        public static void SendMessage(string title, int msg, int wParam, int lParam)
        {
            IntPtr window = FindWindow(null, title);
            if (window != IntPtr.Zero)
            {
                SendMessage(window, msg, new IntPtr(wParam), new IntPtr(lParam));
                SetForegroundWindow(window);
            }
        }
    }
}
