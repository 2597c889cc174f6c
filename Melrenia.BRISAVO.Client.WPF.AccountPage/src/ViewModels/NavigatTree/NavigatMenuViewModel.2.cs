/*
 * Tracks the node selected in a navigation tree and the menu text shown above it. It follows
 * selection changes published through the event aggregator and, when the selection-changed command
 * fires, records the chosen node as the selected value on the node that owns it.
 */
using System;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Melrenia.BRISAVO.Client.WPF.Common.Entity;
using Microsoft.Practices.Prism.Commands;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class NavigatMenuViewModel : ViewModelBase
    {
        private string _navigatMenuText;
        private INode selectedValue;

        public string NavigatMenuText
        {
            get { return _navigatMenuText; }
            set
            {
                _navigatMenuText = value;
                this.RaisePropertyChanged("NavigatMenuText");
            }
        }

        public INode SelectedValue
        {
            get { return selectedValue; }
            set
            {
                selectedValue = value;
                this.RaisePropertyChanged("SelectedValue");
            }
        }

        public DelegateCommand<INode> SelectChangedCommand { get; set; }

        public NavigatMenuViewModel()
        {
            // The subscription copies every published node into SelectedValue, so the bound
            // selection follows changes made elsewhere.
            this.EventAggregator.GetEvent<SeletedNodeChangedEvent>().Subscribe(SeletedNodeChangedEventHandle);

            this.NavigatMenuText = "所有物料";
            SelectChangedCommand = new DelegateCommand<INode>(OnSelectChangedHandle);
        }

        public void OnSelectChangedHandle(INode node)
        {
            // Ad groups and keywords record themselves on their parent node, which is reached
            // through INodeBase; campaigns record themselves; other node types are ignored.
            if (node.NodeType == NodeType.ADGROUP || node.NodeType == NodeType.Keyword)
            {
                ((INodeBase)node).Parent.SelectedValue = node;
            }
            else if (node.NodeType == NodeType.Campaign)
            {
                node.SelectedValue = node;
            }
        }

        public void SeletedNodeChangedEventHandle(INode node)
        {
            SelectedValue = node;
        }
    }
}
