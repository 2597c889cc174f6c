/*
 * Wraps a Campaign as a tree node that mirrors CampaignName and OperationStatus as Name and
 * EntityState. The full constructor records the search engine ID and subscribes to the campaign's
 * PropertyChanged to raise those two properties again on the node. It also sets the node ID to the
 * entity's ParentID and fills the campaign's AccountName from a parent AccountNode when there is
 * one.
 */
using System.ComponentModel;

using Microsoft.Practices.Prism.Events;

using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    public class CampaignNode : NodeBase
    {
        #region Override Property
        /// <summary>
        /// 节点名称
        /// </summary>
        public override string Name
        {
            get
            {
                return (Entity as Campaign).CampaignName;
            }
        }

        /// <summary>
        /// 节点存储的数据状态
        /// </summary>
        public override int EntityState
        {
            get
            {
                return (Entity as Campaign).OperationStatus;
            }
        }
        #endregion

        #region Ctor
        /// <summary>
        /// 初始化类CampaignNode的新实例
        /// </summary>
        public CampaignNode(IEventAggregator eventAggregator) : base(eventAggregator) { }

        /// <summary>
        /// 初始化类CampaignNode的新实例
        /// </summary>
        /// <param name="eventAggregator">PRISM事件聚合器</param>
        /// <param name="campaign">节点所封装的数据</param>
        /// <param name="parentNode">父节点。nodeType设置为Item:无父Node => 添加至根节点下；否则添加父Node下。nodeType设置为Catetagory:添加至根节点下。</param>
        /// <param name="nodeType">节点类型</param>
        public CampaignNode(IEventAggregator eventAggregator, Campaign campaign, NodeType nodeType, INode parentNode)
            : base(eventAggregator, campaign, nodeType, parentNode)
        {
            this.SearchEngineType = campaign.SearchEngineID;
            campaign.PropertyChanged += new PropertyChangedEventHandler(Campaign_PropertyChanged);

            ID = this.Entity.ParentID;
            if (parentNode is AccountNode)
            {
                AccountNode account = parentNode as AccountNode;
                // Copied once at construction; with a null or non-account parent, AccountName
                // keeps its existing value.
                campaign.AccountName = (account.Entity as Account).AccountName;
            }
        }
        #endregion

        #region Event Handler
        /// <summary>
        /// Campaign对象PropertyChanged事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">包含事件数据的事件相关参数</param>
        public void Campaign_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Unlike the account and ad group handlers, this match is case-sensitive: only the
            // exact names "CampaignName" and "OperationStatus" are forwarded.
            if (e.PropertyName == "CampaignName")
            {
                this.RaisePropertyChanged("Name");
            }
            else if (e.PropertyName == "OperationStatus")
            {
                this.RaisePropertyChanged("EntityState");
            }
        }
        #endregion
    }
}
