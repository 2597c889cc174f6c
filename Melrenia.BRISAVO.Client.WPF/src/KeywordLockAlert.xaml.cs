/*
 * Balloon content for the tray icon that stays open while the mouse is over it and closes on mouse
 * leave or button click. Once the balloon's close has begun, hovering no longer keeps it open, and
 * the popup is closed when the fade-out storyboard completes.
 */
namespace Melrenia.BRISAVO.Client.WPF
{
    using Hardcodet.Wpf.TaskbarNotification;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Media.Animation;

    public partial class KeywordLockAlert : UserControl
    {
        /// <summary>
        /// Set once the balloon starts closing, after which mouse events stop resetting or closing
        /// it again.
        /// </summary>
        private bool isClosing;

        public KeywordLockAlert()
        {
            this.InitializeComponent();
            TaskbarIcon.AddBalloonClosingHandler(this, this.OnBalloonClosing);
        }

        private void OnBalloonClosing(object sender, RoutedEventArgs e)
        {
            // Marking the closing event handled keeps the balloon from closing at once, so the
            // fade-out can play.
            e.Handled = true;
            this.isClosing = true;
        }

        public void ShowCoverSmooth()
        {
            ((Storyboard)base.FindResource("ShowCoverSmooth")).Begin();
        }

        /// <summary>
        /// The control's parent is expected to be the hosting Popup, which this hides.
        /// </summary>
        private void FadeOut_Completed(object sender, EventArgs e)
        {
            ((Popup)base.Parent).IsOpen = false;
        }

        private void grid_MouseEnter(object sender, MouseEventArgs e)
        {
            if (!this.isClosing)
            {
                TaskbarIcon.GetParentTaskbarIcon(this).ResetBalloonCloseTimer();
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            TaskbarIcon.GetParentTaskbarIcon(this).CloseBalloon();
        }

        private void Grid_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!this.isClosing)
            {
                TaskbarIcon.GetParentTaskbarIcon(this).CloseBalloon();
            }
        }
    }
}
