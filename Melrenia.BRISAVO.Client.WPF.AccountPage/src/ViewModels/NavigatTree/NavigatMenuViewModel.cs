/*
 * Backs the navigation tree. A command handles the view's selection change by writing the node
 * into the SelectedValue of the node that holds it. The aggregated selected-node-changed event
 * copies the chosen node into this view model's own SelectedValue. The menu caption is fixed at
 * construction.
 */
namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree
{
    using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
    using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
    using Microsoft.Practices.Prism.Commands;
    using System.ComponentModel.Composition;
    using Melrenia.BRISAVO.Client.WPF.Common.Interface;

    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class NavigatMenuViewModel : ViewModelBase
    {
        private string _navigatMenuText;
        public string NavigatMenuText
        {
            get
            {
                return _navigatMenuText;
            }
            set
            {
                _navigatMenuText = value;
                RaisePropertyChanged("NavigatMenuText");
            }
        }

        private INode _selectedValue;
        public INode SelectedValue
        {
            get
            {
                return _selectedValue;
            }
            set
            {
                _selectedValue = value;
                RaisePropertyChanged("SelectedValue");
            }
        }

        private DelegateCommand<INode> _selectChangedCommand;
        public DelegateCommand<INode> SelectChangedCommand
        {
            get
            {
                return _selectChangedCommand;
            }
            set
            {
                _selectChangedCommand = value;
            }
        }

        public NavigatMenuViewModel()
        {
            // Does not derive from SEMViewModelBase, so it subscribes here itself.
            EventAggregator.GetEvent<SeletedNodeChangedEvent>().Subscribe(SeletedNodeChangedEventHandle);
            NavigatMenuText = "Navigation Menu";
            SelectChangedCommand = new DelegateCommand<INode>(OnSelectChangedHandle);
        }

        /// <summary>
        /// The node must not be null, since NodeType is read first; node types other than ad,
        /// keyword and account nodes are ignored.
        /// </summary>
        public void OnSelectChangedHandle(INode node)
        {
            //选中广告或关键词节点时更改其父节点的选中值，选中账户节点时更改其自身的选中值
            if (node.NodeType == NodeType.AdGroupAdNode ||
                node.NodeType == NodeType.AdGroupKeywordNode)
            {
                // Ad and keyword nodes are recorded on their parent, so a non-null Parent is
                // expected for these types.
                node.Parent.SelectedValue = node;
            }
            else if (node.NodeType == NodeType.AdAccountNode)
            {
                node.SelectedValue = node;
            }
        }

        /// <summary>
        /// The node is stored as given, null included, and change notification is raised for
        /// bindings.
        /// </summary>
        public void SeletedNodeChangedEventHandle(INode node)
        {
            SelectedValue = node;
        }

    }
}
