/*
 * Tracks the node last selected in the tree and, when navigated to, exposes its entity as
 * CurrentAdGroup if that node is an ad group. Selection arrives through the event aggregator
 * subscription made in the constructor. The node is read only at navigation time, so a selection
 * change on its own leaves CurrentAdGroup as it was.
 */
using System;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Microsoft.Practices.Prism.Regions;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.AdGroupVM
{
    /// <summary>
    /// NonShared makes each import a new instance, and each instance subscribes to the selection
    /// event in its constructor.
    /// </summary>
    [Export]
    [PartCreationPolicyAttribute(CreationPolicy.NonShared)]
    public class AdGroupStatisticInfoViewModel : ViewModelBase, Microsoft.Practices.Prism.Regions.INavigationAware
    {
        private INode _accordingNode;
        public INode AccordingNode
        {
            get { return _accordingNode; }
            set
            {
                _accordingNode = value;
                this.RaisePropertyChanged("AccordingNode");
            }
        }

        private AdGroup currentAdGroup;
        public AdGroup CurrentAdGroup
        {
            get { return currentAdGroup; }
            set
            {
                currentAdGroup = value;
                this.RaisePropertyChanged("CurrentAdGroup");
            }
        }

        
        /// <summary>
        /// 构造函数
        /// </summary>
        public AdGroupStatisticInfoViewModel()
        {
            this.EventAggregator.GetEvent<SeletedNodeChangedEvent>().Subscribe(SeletedNodeChangedEventHandle);
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true lets Prism reuse this instance for any navigation request to this
            // view.
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            if (AccordingNode != null)
            {
                // A null AccordingNode or a node of another type keeps the previous
                // CurrentAdGroup. The as cast gives null if the entity is not an AdGroup.
                if (AccordingNode.NodeType == NodeType.AdGroup)
                {
                    CurrentAdGroup = AccordingNode.Entity as AdGroup;
                }
            }
           

        }
        /// <summary>
        /// 左侧树上选择变更走这个方法
        /// </summary>
        public void SeletedNodeChangedEventHandle(INode node)
        {
            AccordingNode = node;                  
        }

    }
}
