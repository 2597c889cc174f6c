using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.Common.Interface
{
    /// <summary>
    /// Level of a node in the account tree.
    /// </summary>
    public enum NodeType
    {
        Account,
        Campaign,
        AdGroup,
        Keyword,
        Creative,
        Folder,
        KeywordGroup,
        CreativeGroup
    }

    /// <summary>
    /// Operation states of the entity under a node (the entities' OperationStatus codes).
    /// </summary>
    public static class NodeEntityState
    {
        public const int Normal = 0;
        public const int Add = 1;
        public const int Update = 2;
        public const int Delete = 3;
    }

    /// <summary>
    /// A node that knows its parent.
    /// </summary>
    public interface INodeBase
    {
        INode Parent { get; }
    }

    /// <summary>
    /// A node that loads its children on demand.
    /// </summary>
    public interface IDataController
    {
        /// <summary>
        /// Loads the children of node (again when isLoaded is false) and calls onComplete with the
        /// node; isNoticeAllPart asks the node to tell the views of every part.
        /// </summary>
        void LoadDatas(INode node, bool isNoticeAllPart, bool isLoaded, Action<INode> onComplete);

        /// <summary>
        /// Loads the children of every node of type T in nodes, then calls onComplete with them.
        /// </summary>
        void LoadDatas<T>(ObservableCollection<INode> nodes, bool isNoticeAllPart, bool isLoaded, Action<ObservableCollection<INode>> onComplete) where T : INode;
    }

    /// <summary>
    /// A node that publishes itself as the selected node.
    /// </summary>
    public interface IPublisher
    {
        ICommand PublishCommand { get; }
    }

    /// <summary>
    /// A node of the account tree (account, campaign, ad group, ...), wrapping its entity.
    /// </summary>
    public interface INode : INodeBase, IDataController
    {
        long ID { get; }

        string Name { get; }

        NodeType NodeType { get; }

        EntityParent Entity { get; }

        /// <summary>
        /// The entity's operation state (NodeEntityState).
        /// </summary>
        int EntityState { get; }

        ObservableCollection<INode> Children { get; }

        bool IsLoaded { get; }

        /// <summary>
        /// The node selected below this one.
        /// </summary>
        INode SelectedValue { get; set; }
    }
}
