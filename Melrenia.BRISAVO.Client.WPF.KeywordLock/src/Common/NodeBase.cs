using System.Collections.ObjectModel;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Microsoft.Practices.Prism.ViewModel;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Common
{
    /// <summary>
    /// A node of the rank-lock page's account tree, wrapping its account, campaign or ad group.
    /// </summary>
    public abstract class NodeBase : NotificationObject
    {
        private bool isExpanded;
        private bool isSelected;

        protected NodeBase(EntityParent entity, NodeType nodeType, NodeBase parentNode)
        {
            Entity = entity;
            NodeType = nodeType;
            Parent = parentNode;
            ID = entity.ParentID;
            Children = new ObservableCollection<NodeBase>();
        }

        public EntityParent Entity { get; private set; }

        public NodeType NodeType { get; private set; }

        public NodeBase Parent { get; private set; }

        public ObservableCollection<NodeBase> Children { get; private set; }

        public long ID { get; set; }

        public long SearchEngineType { get; set; }

        public int State { get; set; }

        public bool IsExpanded
        {
            get { return isExpanded; }
            set { isExpanded = value; RaisePropertyChanged("IsExpanded"); }
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; RaisePropertyChanged("IsSelected"); }
        }

        public abstract int EntityState { get; }

        public abstract string Name { get; }
    }
}
