/*
 * View model for campaign statistics that records the tree node selected elsewhere and resolves
 * the campaign to show when navigated to. The constructor subscribes to the node-changed event, so
 * selections made before navigation are kept in AccordingNode. OnNavigatedTo reads that node: a
 * campaign node supplies its own entity, an ad-group node supplies its parent's entity, and no
 * node gives an empty Campaign. A node of any other type leaves CurrentCampaign unchanged. Each
 * import gets a new instance because the part is NonShared.
 */
using System;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Microsoft.Practices.Prism.Regions;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.Campaigns
{
    [Export]
    [PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public class CampaignStatisticInfoViewModel : ViewModelBase, INavigationAware
    {
        #region Constructor

        public CampaignStatisticInfoViewModel()
        {
            // Subscribing here, not on navigation, records selections that happen while this view
            // is not shown.
            EventAggregator.GetEvent<SeletedNodeChangedEvent>().Subscribe(SeletedNodeChangedEventHandle);
        }

        #endregion

        #region Property
        private INode _accordingNode;
        public INode AccordingNode
        {
            get
            {
                return _accordingNode;
            }
            set
            {
                _accordingNode = value;
                RaisePropertyChanged("AccordingNode");
            }
        }

        private Campaign currentCampaign;
        public Campaign CurrentCampaign
        {
            get { return currentCampaign; }
            set
            {
                currentCampaign = value;
                RaisePropertyChanged("CurrentCampaign");
            }
        }

        #endregion

        #region implement INavigationAware

        /// <summary>
        /// Always true, so navigation reuses an existing instance instead of creating another.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Reads only the stored node, so the campaign reflects the last selection made before
            // navigation.
            if (AccordingNode != null)
            {
                if (AccordingNode.NodeType == NodeType.Campaign)
                {
                    CurrentCampaign = AccordingNode.Entity as Campaign;
                }
                else if (AccordingNode.NodeType == NodeType.AdGroup)
                {
                    // An ad group's campaign is its parent node's entity. CurrentCampaign becomes
                    // null if that entity is not a Campaign.
                    CurrentCampaign = AccordingNode.Parent.Entity as Campaign;
                }
            }
            else
            {
                // With no selection, binds to a blank campaign so the view has a non-null object.
                CurrentCampaign = new Campaign();
            }
        }

        #endregion

        #region 事件响应

        /// <summary>
        /// Only stores the node and does not refresh CurrentCampaign; that happens on the next
        /// OnNavigatedTo.
        /// </summary>
        public void SeletedNodeChangedEventHandle(INode node)
        {
            AccordingNode = node;
        }

        #endregion
    }
}
