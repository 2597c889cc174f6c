/*
 * Code-behind of a ChildWindow dialog whose OK and Cancel handlers only set DialogResult, true or
 * false, for the caller to read.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using System.Windows.Resources;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.Creative {
	public partial class AdvanceWebModifyView : ChildWindow {
		public AdvanceWebModifyView() {
			InitializeComponent();
		}

		private void OKButton_Click(object sender, RoutedEventArgs e) {
			// False from Cancel lets the caller tell the two buttons apart.
			this.DialogResult = true;
		}

		private void CancelButton_Click(object sender, RoutedEventArgs e) {
			this.DialogResult = false;
		}
	}
}
