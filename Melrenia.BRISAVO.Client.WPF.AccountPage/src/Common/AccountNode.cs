/*
 * Wraps an Account as a tree node. Name and EntityState read AccountName and OperationStatus
 * straight from the entity. The full constructor hooks the account's PropertyChanged, so changes
 * to those two fields are raised again as changes to Name and EntityState, which keeps bindings on
 * the node current.
 */
using System;
using System.ComponentModel;

using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;

using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    public class AccountNode : NodeBase
    {
        #region Override Property
        /// <summary>
        /// 获取节点名称
        /// </summary>
        public override string Name
        {
            get
            {
                // Entity must hold an Account; otherwise the as cast yields null and this access
                // throws NullReferenceException.
                return (Entity as Account).AccountName;
            }
        }

        /// <summary>
        /// 获取节点数据操作状态
        /// </summary>
        public override int EntityState
        {
            get
            {
                return (Entity as Account).OperationStatus;
            }
        }
        #endregion

        #region Ctor
        /// <summary>
        /// 初始化类AccountNode的新实例
        /// </summary>
        public AccountNode(IEventAggregator eventAggregator) : base(eventAggregator) { }

        /// <summary>
        /// 初始化类AccountNode的新实例
        /// </summary>
        /// <param name="eventAggregator">PRISM事件聚合器</param>
        /// <param name="account">节点所封装的数据</param>
        /// <param name="parentNode">父节点。nodeType设置为Item:无父Node => 添加至根节点下；否则添加父Node下。nodeType设置为Catetagory:添加至根节点下。</param>
        /// <param name="nodeType">节点类型</param>
        public AccountNode(IEventAggregator eventAggregator, Account account, NodeType nodeType, INode parentNode)
            : base(eventAggregator, account, nodeType, parentNode)
        {
            // Runs after the base constructor and copies the account's search engine ID onto the
            // node once; the single-argument overload does not set it.
            this.SearchEngineType = account.SearchEngineID;
            account.PropertyChanged += new PropertyChangedEventHandler(Account_PropertyChanged);
        }
        #endregion

        #region Event Handler
        /// <summary>
        /// Account对象PropertyChanged事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">包含事件数据的事件相关参数</param>
        public void Account_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Matching ignores case, so a notification named "accountname" also maps to Name; any
            // other property name is ignored.
            if (e.PropertyName.ToLower() == "AccountName".ToLower())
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
