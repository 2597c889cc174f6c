using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Melrenia.BRISAVO.Client.WPF.DataAnalysis;
using Hardcodet.Wpf.TaskbarNotification;

namespace Melrenia.BRISAVO.Client.WPF
{
    /// <summary>
    /// BalloonSongInfo.xaml 的交互逻辑
    /// </summary>
    public partial class BalloonSongInfo: UserControl
    {
        public BalloonSongInfo()
        {
            InitializeComponent();
            TaskbarIcon.AddBalloonClosingHandler(this, OnBalloonClosing);
        }

        /// <summary>
        /// By subscribing to the <see cref="TaskbarIcon.BalloonClosingEvent"/>
        /// and setting the "Handled" property to true, we suppress the popup
        /// from being closed.
        /// </summary>
        private void OnBalloonClosing(object sender, RoutedEventArgs e)
        {
            // Marking the event handled keeps the popup open, which lets the close animation play;
            // animation_Completed is what finally sets IsOpen to false.
            e.Handled = true; //suppresses the popup from being closed immediately
            // Once set, the mouse enter and leave handlers stop touching the close timer, so a
            // closing balloon is not kept alive or closed a second time.
            this.isClosing = true; 
           
        }


        /// <summary>
        /// Resolves the <see cref="TaskbarIcon"/> that displayed
        /// the balloon and requests a close action.
        /// </summary>
        private void imgClose_MouseDown(object sender, RoutedEventArgs e)
        {
            //here, we use the attached property to resolve the TaskbarIcon.
            TaskbarIcon taskbarIcon = TaskbarIcon.GetParentTaskbarIcon(this);
            taskbarIcon.CloseBalloon();
        }

        

        private void animation_Completed(object sender, EventArgs e)
        {
            // This assumes the control is hosted directly in a Popup, which is how TaskbarIcon
            // shows a custom balloon; any other parent makes the cast throw.
            var popup = (Popup)this.Parent;
            popup.IsOpen = false;
        }

        /// <summary>
        /// Resolves the <see cref="TaskbarIcon"/> that displayed
        /// the balloon and resets its close timer.
        /// </summary>
        private void imgClose_MouseEnter(object sender, MouseEventArgs e)
        {
            // Moving over the close image restarts the timer so the balloon stays up while the
            // user aims at it.
            if (isClosing) { return; }

            //here, we use the attached property to resolve the TaskbarIcon.
            TaskbarIcon taskbarIcon = TaskbarIcon.GetParentTaskbarIcon(this);
            taskbarIcon.ResetBalloonCloseTimer();
        }

        /// <summary>
        /// Resolves the <see cref="TaskbarIcon"/> that displayed
        /// the balloon and requests a close action.
        /// </summary>
        private void imgClose_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving the close image closes the balloon at once instead of waiting for the timer.
            if (isClosing) { return; }

            //here, we use the attached property to resolve the TaskbarIcon.
            TaskbarIcon taskbarIcon = TaskbarIcon.GetParentTaskbarIcon(this);
            taskbarIcon.CloseBalloon();
        }

        bool isClosing;

        public void ShowCoverSmooth()
        {
            ((Storyboard)FindResource("Storyboard_CoverShow")).Begin();
        }

    }
}
