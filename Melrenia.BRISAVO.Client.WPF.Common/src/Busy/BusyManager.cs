using System;
using System.Windows;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;

namespace Melrenia.BRISAVO.Client.WPF.Common.Busy
{
    /// <summary>
    /// The client's global busy overlay: puts the current BusyViewModel (the shell's) into the
    /// busy state and out of it, from any thread.
    /// </summary>
    public static class BusyManager
    {
        public const string DefaultBusyContent = "请稍候...";

        /// <summary>
        /// The view model whose view shows the overlay; the latest BusyViewModel created.
        /// </summary>
        public static BusyViewModel Target { get; set; }

        public static void GoToBusyState()
        {
            GoToBusyState(DefaultBusyContent);
        }

        public static void GoToBusyState(string busyContent)
        {
            InDispatcher(target =>
            {
                target.BusyContent = busyContent;
                target.IsBusy = true;
            });
        }

        public static void ReleaseBusyState()
        {
            InDispatcher(target => target.IsBusy = false);
        }

        private static void InDispatcher(Action<BusyViewModel> action)
        {
            BusyViewModel target = Target;
            if (target == null)
            {
                return;
            }
            Application app = Application.Current;
            if (app == null || app.Dispatcher.CheckAccess())
            {
                action(target);
            }
            else
            {
                app.Dispatcher.BeginInvoke(action, target);
            }
        }
    }

    /// <summary>
    /// Marks a dialog's view model whose window shows its own busy state.
    /// </summary>
    public interface IChildWindowBusy
    {
    }
}
