/*
 * Wraps an AdGroup as a tree node whose Name and EntityState come from AdGroupName and
 * OperationStatus. The full constructor records the search engine and subscribes to the ad group's
 * PropertyChanged, so renames and status changes are raised again as Name and EntityState. It also
 * sets the node ID from the entity's ParentID and, when the parent node is a CampaignNode, copies
 * that campaign's name into the ad group.
 */
using System;

using Microsoft.Practices.Prism.Events;
using System.ComponentModel;

using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    public class AdGroupNode : NodeBase
    {
        #region Override Property
        /// <summary>
        /// 节点名称
        /// </summary>
        public override string Name
        {
            get
            {
                return (Entity as AdGroup).AdGroupName;
            }
        }

        /// <summary>
        /// 获取节点数据操作状态
        /// </summary>
        public override int EntityState
        {
            get
            {
                // Like Name, this needs Entity to be an AdGroup, or the as cast gives null and the
                // read throws.
                return (Entity as AdGroup).OperationStatus;
            }
        }
        #endregion

        #region Ctor
        /// <summary>
        /// 类AdGroupNode的构造函数
        /// </summary>
        public AdGroupNode(IEventAggregator eventAggregator) : base(eventAggregator) { }

        /// <summary>
        /// 类AdGroupNode的构造函数
        /// </summary>
        /// <param name="eventAggregator">PRISM事件聚合器</param>
        /// <param name="adGroup">节点所封装的数据</param>
        /// <param name="parentNode">父节点。nodeType设置为Item:无父Node => 添加至根节点下；否则添加父Node下。nodeType设置为Catetagory:添加至根节点下。</param>
        /// <param name="nodeType">节点类型</param>
        public AdGroupNode(IEventAggregator eventAggregator, AdGroup adGroup, NodeType nodeType, INode parentNode)
            : base(eventAggregator, adGroup, nodeType, parentNode)
        {
            SearchEngineType = adGroup.SearchEngineID;
            adGroup.PropertyChanged += new PropertyChangedEventHandler(AdGroup_PropertyChanged);

            // The node ID takes the entity's ParentID, not its own ID; Entity is read here after
            // the base constructor has already run.
            ID = this.Entity.ParentID;
            // With a null or non-campaign parent, the ad group's CampaignName is left as it was;
            // the name is copied only at this point.
            if (parentNode is CampaignNode)
            {
                CampaignNode campaign = parentNode as CampaignNode;
                adGroup.CampaignName = (campaign.Entity as Campaign).CampaignName;
            }
        }
        #endregion

        #region Event Handler
        /// <summary>
        /// AdGroup对象PropertyChanged事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">包含事件数据的事件相关参数</param>
        public void AdGroup_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.ToLower() == "AdGroupName".ToLower())
            {
                this.RaisePropertyChanged("Name");
            }
            else if (e.PropertyName.ToLower() == "OperationStatus".ToLower())
            {
                this.RaisePropertyChanged("EntityState");
            }
        }
        #endregion
    }
}
