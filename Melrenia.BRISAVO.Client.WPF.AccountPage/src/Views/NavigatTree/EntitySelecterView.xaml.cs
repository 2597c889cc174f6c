/*
 * Dialog that lets the user pick a node from a tree and passes the pick to its view model. It is
 * exported under a view name, and the NonShared policy gives each request a fresh window. When the
 * tree selection changes, the handler copies the new item into the view model's SelectedNode.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.Common.Behavior;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.NavigatTree
{
    [ViewExport("EntitySelecterView")]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class EntitySelecterView : ChildWindow
    {
        public EntitySelecterView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The tree's selection is the paste target the dialog hands on.
        /// </summary>
        private void tvNodes_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // The as-cast yields null when no DataContext is set or it is another type, and the
            // handler then does nothing.
            var viewModel = DataContext as ViewModels.NavigatTree.EntitySelecterViewModel;
            if (viewModel != null)
            {
                // Items that are not INode become null, which clears SelectedNode instead of
                // throwing.
                viewModel.SelectedNode = e.NewValue as WPF.Common.Interface.INode;
            }
        }
    }
}
