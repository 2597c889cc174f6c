/*
 * Node types for the account and campaign selection tree. The abstract base holds the parent link,
 * the child collection, the selected and enabled flags and the underlying entity, and raises
 * change notifications for all of them except Entity. An account node reacts to its own IsSelect
 * changes by ticking or unticking its campaign children. On its first tick, when loading is
 * allowed, it fetches campaigns on a background call and adds them on the UI thread. Campaign
 * nodes are leaves that show the campaign name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Melrenia.BRISAVO.Client.DataModels;
using Microsoft.Practices.Prism.ViewModel;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Busy;
using Melrenia.BRISAVO.Client.WPF.Common.Core;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.DataUploadDownload
{
    /// <summary>
    /// 抽象节点
    /// </summary>
    public abstract class AbsBaseTreeNode : NotificationObject
    {
        #region Properties
        public abstract string Name { get; }

        private AbsBaseTreeNode parent;

        public AbsBaseTreeNode Parent
        {
            get { return parent; }
            set
            {
                parent = value;
                RaisePropertyChanged("Parent");
            }
        }

        private ObservableCollection<AbsBaseTreeNode> children;

        public ObservableCollection<AbsBaseTreeNode> Children
        {
            get { return children; }
            set
            {
                children = value;
                RaisePropertyChanged("Children");
            }
        }

        bool isSelect;
        public bool IsSelect
        {
            get { return isSelect; }
            set
            {
                isSelect = value;
                RaisePropertyChanged("IsSelect");
            }
        }


        bool isEnabled;
        public bool IsEnabled
        {
            get { return isEnabled; }
            set
            {
                isEnabled = value;
                RaisePropertyChanged("IsEnabled");
            }
        }
     

     

        private EntityParent model;
        public EntityParent Entity
        {
            get { return model; }
            // This setter raises no change notification, unlike the other properties.
            set { model = value; }
        }
        #endregion

        protected AbsBaseTreeNode()
        {
            children = new ObservableCollection<AbsBaseTreeNode>();
            // Assigned through the field, so no notification fires; a new node starts enabled,
            // unticked and childless.
            isEnabled = true;
        }
    }
    /// <summary>
    /// 账户节点
    /// </summary>
    public class AccountTreeNode : AbsBaseTreeNode
    {
        #region Fields
        private CampaignBusiness _CampaignBll;
        #endregion

        #region Properties

        /// <summary>
        /// A plain field: changing it raises nothing and triggers no fetch. It is read only when
        /// IsSelect turns true.
        /// </summary>
        public bool CanLoadCampaign;
        public CampaignBusiness CampaignBll
        {
            get
            {
                // Each read of this property creates a new CampaignBusiness instance.
                _CampaignBll = new CampaignBusiness();
                return _CampaignBll;
            }
        }

        #endregion

        public AccountTreeNode(AbsBaseTreeNode parent, Account entity)
        {
            // Subscribing in the constructor means any object-initializer assignment to IsSelect
            // already reaches the handler.
            this.CanLoadCampaign = true;
            Entity = entity;
            Parent = parent;
            this.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(AccountTreeNode_PropertyChanged);
        }

        void AccountTreeNode_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Example: in Campaign mode a user ticks an account for the first time, so it has no
            // children and GetCampaign adds its campaigns ticked. Unticking then unticks all of
            // them. Ticking again re-ticks the existing children without fetching.
            if (e.PropertyName == "IsSelect")
            {
                if (this.IsSelect)
                {
                    if (CanLoadCampaign)
                    {
                        if (Children.Count != 0)
                        {
                            foreach (var item in this.Children)
                            {
                                item.IsSelect = true;
                            }
                        }
                        else
                        {
                            GetCampaign();

                        }
                    }
                }
                else
                {
                    // Unticking cascades to the children whether or not CanLoadCampaign is set.
                    if (Children.Count != 0)
                    {
                        foreach (var item in this.Children)
                        {
                            item.IsSelect = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取计划
        /// </summary>
        void GetCampaign()
        {
            if ((Account)Entity == null)
            {
                return;
            }
            //开启忙碌状态
            BusyManager.GoToBusyState("请求中");
            // The delegate is held in a local so that EndInvoke is called on the same delegate
            // that started the call.
            Func<List<long>, List<Campaign>> funcGetCampaignsByAccountIDList = CampaignBll.GetCampaignsByAccountIDList;
            try
            {
                // Delegate BeginInvoke runs the fetch on a worker thread. The callback hands the
                // result to the UI dispatcher, because Children is a bound collection.
                funcGetCampaignsByAccountIDList.BeginInvoke(new List<long> { ((Account)Entity).ParentID }, res =>
                {
                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            //清空计划节点信息
                            Children.Clear();
                            // EndInvoke rethrows any exception from the fetch, and the catch below
                            // reports it. The busy state is released on both the success path and
                            // the failure path.
                            List<Campaign> campaignlist = funcGetCampaignsByAccountIDList.EndInvoke(res);
                            foreach (var item in campaignlist)
                            {
                                // Fetched campaigns start ticked, matching the account tick that
                                // triggered the fetch.
                                Children.Add(new CampaignTreeNode(this, item) { IsSelect = true });
                            }
                            //结束忙碌状态
                            BusyManager.ReleaseBusyState();
                        }
                        catch (Exception ex)
                        {
                            ExceptionCommon.ExceptionCatch(ex);
                            BusyManager.ReleaseBusyState();
                        }
                    }));
                }, null);
            }
            catch (Exception ex)
            {
                // Covers a failure to start the asynchronous call; the busy state set above is
                // released here too.
                ExceptionCommon.ExceptionCatch(ex);
                BusyManager.ReleaseBusyState();
            }
        }
        public override string Name
        {
            get
            {
                // Shows the account's AccountName; the cast to Account relies on the constructor
                // having stored an Account.
                return (Entity as Account).AccountName;
            }
        }
    }
    /// <summary>
    /// 计划节点
    /// </summary>
    public class CampaignTreeNode : AbsBaseTreeNode
    {
        public CampaignTreeNode(AbsBaseTreeNode parent, Campaign entity)
        {

            Entity = entity;
            Parent = parent;
        }

        public override string Name
        {
            get
            {

                // Shows the campaign's CampaignName; the cast to Campaign relies on the
                // constructor having stored a Campaign.
                return (Entity as Campaign).CampaignName;
            }
        }
    }
}
