using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.ViewModel;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    /// <summary>
    /// A node of the account page's tree (account, campaign, ad group), wrapping its entity.
    /// CreateNode makes the node of an entity; LoadDatas reads the node's children from the local
    /// database; PublishCommand publishes a node as the selected one (SeletedNodeChangedEvent).
    /// </summary>
    public abstract class NodeBase : NotificationObject, INode, IPublisher
    {
        private bool isLoaded;
        private bool isSelect;
        private bool isExpanded;
        private INode selectedValue;

        protected NodeBase(IEventAggregator eventAggregator)
        {
            EventAggregator = eventAggregator;
            Children = new ObservableCollection<INode>();
            PublishCommand = new DelegateCommand<INode>(node => EventAggregator.GetEvent<SeletedNodeChangedEvent>().Publish(node ?? this));
        }

        protected NodeBase(IEventAggregator eventAggregator, EntityParent entity, NodeType nodeType, INode parentNode)
            : this(eventAggregator)
        {
            Entity = entity;
            NodeType = nodeType;
            Parent = parentNode;
            if (parentNode != null && !parentNode.Children.Contains(this))
            {
                parentNode.Children.Add(this);
            }
        }

        public IEventAggregator EventAggregator { get; private set; }

        public EntityParent Entity { get; protected set; }

        public long ID { get; set; }

        public abstract string Name { get; }

        public abstract int EntityState { get; }

        public NodeType NodeType { get; protected set; }

        public INode Parent { get; protected set; }

        public ObservableCollection<INode> Children { get; private set; }

        /// <summary>
        /// The entity's search engine (SearchEngineID: 1 Baidu, 2 Google).
        /// </summary>
        public long SearchEngineType { get; set; }

        public bool IsLoaded
        {
            get { return isLoaded; }
            set { isLoaded = value; RaisePropertyChanged("IsLoaded"); }
        }

        public bool IsSelect
        {
            get { return isSelect; }
            set { isSelect = value; RaisePropertyChanged("IsSelect"); }
        }

        public bool IsExpanded
        {
            get { return isExpanded; }
            set { isExpanded = value; RaisePropertyChanged("IsExpanded"); }
        }

        public INode SelectedValue
        {
            get { return selectedValue; }
            set { selectedValue = value; RaisePropertyChanged("SelectedValue"); }
        }

        public ICommand PublishCommand { get; private set; }

        public new void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
        }

        /// <summary>
        /// The node of the entity: an account, campaign or ad group node under parentNode.
        /// </summary>
        public NodeBase CreateNode(EntityParent entity, NodeType nodeType, INode parentNode)
        {
            if (entity is Account)
            {
                return new AccountNode(EventAggregator, (Account)entity, nodeType, parentNode);
            }
            if (entity is Campaign)
            {
                return new CampaignNode(EventAggregator, (Campaign)entity, nodeType, parentNode);
            }
            if (entity is AdGroup)
            {
                return new AdGroupNode(EventAggregator, (AdGroup)entity, nodeType, parentNode);
            }
            return null;
        }

        public NodeBase CreateNode(EntityParent entity, NodeType nodeType)
        {
            return CreateNode(entity, nodeType, null);
        }

        /// <summary>
        /// Reads the children of node (campaigns of an account, ad groups of a campaign) in the
        /// background, unless isLoaded says they are there, and calls onComplete with the node on
        /// the UI thread.
        /// </summary>
        public void LoadDatas(INode node, bool isNoticeAllPart, bool isLoaded, Action<INode> onComplete)
        {
            var target = node as NodeBase ?? this;
            if (isLoaded && target.IsLoaded)
            {
                if (onComplete != null)
                {
                    onComplete(target);
                }
                return;
            }
            ThreadPool.QueueUserWorkItem(state =>
            {
                EntityParent[] children = null;
                Exception error = null;
                try
                {
                    children = target.ReadChildren();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                InDispatcher(() =>
                {
                    if (error != null)
                    {
                        WPF.Common.ExceptionProcess.ExceptionCommon.ExceptionCatch(error);
                        return;
                    }
                    target.Children.Clear();
                    foreach (EntityParent child in children)
                    {
                        target.CreateNode(child, child is Campaign ? NodeType.Campaign : NodeType.AdGroup, target);
                    }
                    target.IsLoaded = true;
                    if (onComplete != null)
                    {
                        onComplete(target);
                    }
                });
            });
        }

        /// <summary>
        /// Loads the children of each node of type T in nodes, then calls onComplete with nodes.
        /// </summary>
        public void LoadDatas<T>(ObservableCollection<INode> nodes, bool isNoticeAllPart, bool isLoaded, Action<ObservableCollection<INode>> onComplete) where T : INode
        {
            var pending = nodes == null ? new INode[0] : nodes.OfType<T>().Cast<INode>().ToArray();
            int left = pending.Length;
            if (left == 0)
            {
                if (onComplete != null)
                {
                    onComplete(nodes);
                }
                return;
            }
            foreach (INode node in pending)
            {
                node.LoadDatas(node, isNoticeAllPart, isLoaded, n =>
                {
                    if (--left == 0 && onComplete != null)
                    {
                        onComplete(nodes);
                    }
                });
            }
        }

        /// <summary>
        /// The entities under this node's entity, from the local database.
        /// </summary>
        protected virtual EntityParent[] ReadChildren()
        {
            var account = Entity as Account;
            if (account != null)
            {
                return new CampaignBusiness().GetCampaignsByAccountId(account.ParentID).Cast<EntityParent>().ToArray();
            }
            var campaign = Entity as Campaign;
            if (campaign != null)
            {
                return new AdGroupBusiness().GetAdGroupByCampaignId(campaign.ParentID).Cast<EntityParent>().ToArray();
            }
            return new EntityParent[0];
        }

        private static void InDispatcher(Action action)
        {
            Application app = Application.Current;
            if (app == null || app.Dispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                app.Dispatcher.BeginInvoke(action);
            }
        }
    }
}
