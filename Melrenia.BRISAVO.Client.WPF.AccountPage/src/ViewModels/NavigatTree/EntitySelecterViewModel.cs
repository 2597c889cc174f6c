using System;
using System.Collections.ObjectModel;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Microsoft.Practices.Prism.Commands;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree
{
    /// <summary>
    /// The dialog that chooses the target node of a paste: the tree under the current node; OK
    /// hands the selected node and its search engine to the caller.
    /// </summary>
    public class EntitySelecterViewModel : DataErrorInfoBase
    {
        private Action<INode, SearchEngineType> onSelected;
        private INode selectedNode;
        private bool closeWindow;

        public EntitySelecterViewModel()
        {
            Nodes = new ObservableCollection<INode>();
            OkCommand = new DelegateCommand(Ok);
            CancelCommand = new DelegateCommand(() => CloseWindow = true);
        }

        public ObservableCollection<INode> Nodes { get; private set; }

        public INode SelectedNode
        {
            get { return selectedNode; }
            set
            {
                selectedNode = value;
                RaisePropertyChanged("SelectedNode");
            }
        }

        public bool CloseWindow
        {
            get { return closeWindow; }
            set
            {
                closeWindow = value;
                RaisePropertyChanged("CloseWindow");
            }
        }

        public DelegateCommand OkCommand { get; private set; }

        public DelegateCommand CancelCommand { get; private set; }

        /// <summary>
        /// Shows the tree of node; onSelected gets the chosen target.
        /// </summary>
        public void Init(INode node, Action<INode, SearchEngineType> onSelected)
        {
            this.onSelected = onSelected;
            Nodes.Clear();
            if (node != null)
            {
                Nodes.Add(node);
            }
            SelectedNode = node;
        }

        private void Ok()
        {
            if (SelectedNode == null)
            {
                return;
            }
            Confirmed = true;
            if (onSelected != null)
            {
                var nodeBase = SelectedNode as NodeBase;
                onSelected(SelectedNode, nodeBase == null ? SearchEngineType.None : (SearchEngineType)nodeBase.SearchEngineType);
            }
        }
    }
}
