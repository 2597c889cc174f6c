/*
 * Code-behind of the navigation tree, which passes user actions to the AccordingPageViewModel in
 * its DataContext. The first Loaded sets the view model's IsLoad flag; a new account choice runs
 * AccountSelectedChangedCommand once MonitorFolderList exists; picking a list item runs that
 * item's PublishCommand; and a campaign opened in the accordion loads its data.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Resources;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.NavigatTree {
	public partial class AccordingPageView : UserControl {
		public AccordingPageView() {
			InitializeComponent();
			Loaded += new RoutedEventHandler(AccordingPageView_Loaded);
		}

		void AccordingPageView_Loaded(object sender, RoutedEventArgs e) {
			if (DataContext != null && DataContext is ViewModels.NavigatTree.AccordingPageViewModel) {
				var viewModel = DataContext as ViewModels.NavigatTree.AccordingPageViewModel;
				// Loaded can fire again when the view re-enters the tree, so the flag is set only
				// once.
				if (!viewModel.IsLoad) {
					viewModel.IsLoad = true;
				}
			}
		}

		/// <summary>
		/// 修改了TreeView的滚动事件
		/// </summary>
		void lv_PreviewMouseWheel(object sender, MouseWheelEventArgs e) {
			//如果不是以下代码   本地用户控件就无法触发父容器的滚动事件了  
			ScrollViewer scrollControl = sender as ScrollViewer;
			// Delta is positive when rolling up, so offset 300 with delta 120 scrolls to 180.
			scrollControl.ScrollToVerticalOffset(scrollControl.VerticalOffset - e.Delta);
			e.Handled = true;
		}

		private void lvAdGroup_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			// An item that does not implement IPublisher is ignored.
			var node = (sender as ListBox).SelectedItem as WPF.Common.Interface.IPublisher;
			if (node != null) {
				node.PublishCommand.Execute(node);
			}
		}

		/// <summary>
		/// The user's choice of account reloads the tree; the first load does so by itself, before
		/// the folder list exists.
		/// </summary>
		private void cbAccountList_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			var vm = DataContext as ViewModels.NavigatTree.AccordingPageViewModel;
			if (vm != null && vm.MonitorFolderList != null) {
				vm.AccountSelectedChangedCommand.Execute();
			}
		}

		/// <summary>
		/// 优化性能，解除绑定关系
		/// </summary>
		void accordion_SelectedItemsChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
			// Only the first added item is handled, and it must be a CampaignNode.
			if (e.NewItems != null) {
				var node = (e.NewItems[0] as Common.CampaignNode);
				node.SelectedValue = null;
				// The opened campaign shows its ad groups and becomes the selected node.
				node.LoadDatas(node, false, true, loaded => node.PublishCommand.Execute(loaded));
			}

			// The closed campaign's selection is also cleared.
			if (e.OldItems != null) {
				var node = (e.OldItems[0] as Common.CampaignNode);
				node.SelectedValue = null;
			}
		}
	}
}
