/*
 * A user control hosted as a balloon of a TaskbarIcon. Entering the control with the mouse resets
 * the balloon's close timer. Leaving it, or clicking the close button, asks the balloon to close.
 * The closing handler marks the close as handled, which keeps the balloon open, and sets
 * isClosing, after which mouse moves are ignored. FadeOut_Completed then closes the parent Popup.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows;

namespace Melrenia.BRISAVO.Client.WPF
{
	/// <summary>
	/// KeywordLockAlert.xaml 的交互逻辑
	/// </summary>
	public partial class KeywordLockAlert : UserControl
	{
		/// <summary>
		/// Only set to true and never reset, so it is a one-way flag for this instance.
		/// </summary>
		bool isClosing;
		public KeywordLockAlert()
		{
			this.InitializeComponent();
			Hardcodet.Wpf.TaskbarNotification.TaskbarIcon.AddBalloonClosingHandler(this, OnBalloonClosing);
		}

		private void OnBalloonClosing(object sender, RoutedEventArgs e)
		{
			//阻止关闭
			e.Handled = true;
			// From here on, mouse enter and leave stop touching the balloon timer, so they cannot
			// restart or repeat the close.
			isClosing = true;
		}

		public void ShowCoverSmooth()
		{
			var borderBegin = this.FindResource("borderBegin") as Storyboard;
			// FindResource throws if "borderBegin" is missing, and the as-cast yields null if the
			// resource is not a Storyboard.
			borderBegin.Begin();
		}

		private void FadeOut_Completed(object sender, EventArgs e)
		{
			((System.Windows.Controls.Primitives.Popup)this.Parent).IsOpen = false;
		}

		private void userControl_MouseEnter(object sender, MouseEventArgs e)
		{
			if(isClosing)
			{
				return;
			}

			var taskbar = Hardcodet.Wpf.TaskbarNotification.TaskbarIcon.GetParentTaskbarIcon(this);
			taskbar.ResetBalloonCloseTimer();
		}

		private void btnAlertClose_Click(object sender, RoutedEventArgs e)
		{
			var taskbar = Hardcodet.Wpf.TaskbarNotification.TaskbarIcon.GetParentTaskbarIcon(this);
			taskbar.CloseBalloon();
		}

		private void userControl_MouseLeave(object sender, MouseEventArgs e)
		{
			if(isClosing)
			{
				return;
			}

			var taskbar = Hardcodet.Wpf.TaskbarNotification.TaskbarIcon.GetParentTaskbarIcon(this);
			taskbar.CloseBalloon();
		}
	}
}
