/*
 * Account node that passes its selection down to its campaign children. The first time it is
 * selected with no children, it fetches its campaigns in the background. The constructor wires the
 * node's own PropertyChanged to a handler that either copies IsSelect to existing children or
 * calls LoadCampaign. LoadCampaign's worker callback moves onto the UI dispatcher to fill Children
 * with selected campaign nodes and release the busy indicator.
 */
using System;
using System.Collections.Generic;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common.Busy;
using Melrenia.BRISAVO.Client.WPF.Common.ConfirmMessageBox;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Client.WPF.Business;
using System.Windows;


namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.DataUploadDownload
{
    public class AccountTreeNode:AbsBaseTreeNode
    {
        /// <summary>
        /// When false, selecting the account neither loads campaigns nor selects children, but
        /// unselecting still clears the children's selection.
        /// </summary>
        public bool CanLoadCampaign=true;

        public AccountTreeNode(AbsBaseTreeNode parent, Account entity)
        {
            Entity = entity;
            Parent = parent;
            PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(AccountTreeNode_PropertyChanged);
        }
        private CampaignBusiness _campaignBll = null;
        public CampaignBusiness CampaignBll
        {
            get
            {
                // Each read constructs a new CampaignBusiness and overwrites the field.
                _campaignBll = new CampaignBusiness();
                return _campaignBll;
            }
        }
        void AccountTreeNode_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsSelect")
            {
                if (IsSelect)
                {
                    if (CanLoadCampaign)
                    {
                        // With three campaign nodes already loaded, selecting the account sets all
                        // three to true. With none loaded, it loads them instead.
                        if (Children.Count != 0)
                        {
                            foreach (AbsBaseTreeNode node in Children)
                            {
                                node.IsSelect = true;
                            }
                        }
                        else
                        {
                            LoadCampaign();
                            return;
                        }
                    }
                }
                else
                {
                    if (Children.Count != 0)
                    {
                        foreach (AbsBaseTreeNode node in Children)
                        {
                            node.IsSelect = false;
                        }
                    }
                }
            }
        }
        private void LoadCampaign()
        {
            if((Account)Entity==null)
                return ;
            BusyManager.GoToBusyState("正在加载计划...");
            var funcGetCampaignsByAccountIDList = new Func < List < long >,List < Campaign >> (CampaignBll.GetCampaignsByAccountIDList);
            try
            {
                // The query gets a one-element list holding the entity's ParentID. The delegate's
                // BeginInvoke runs it on a thread-pool thread.
                funcGetCampaignsByAccountIDList.BeginInvoke(new List<long>() {((EntityParent) ((Account) Entity)).ParentID}, res =>
                {
                    // The completion callback runs on the worker thread, so changes to the
                    // observable Children collection are posted to the dispatcher thread.
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            // Clearing first stops repeat loads from duplicating nodes. EndInvoke
                            // rethrows any exception from the query here, where the catch below
                            // handles it.
                            Children.Clear();
                            List<Campaign> lstCampaigns = funcGetCampaignsByAccountIDList.EndInvoke(res);
                            foreach (Campaign entity in lstCampaigns)
                            {
                                // New campaign nodes start selected, matching the account's
                                // selected state.
                                Children.Add(new CampaignTreeNode(this, entity) { IsSelect = true });
                            }
                            BusyManager.ReleaseBusyState();
                        }
                        catch (Exception ex)
                        {
                            ExceptionCommon.ExceptionCatch(ex);
                            BusyManager.ReleaseBusyState();
                        }
                    }
                                                        ));
                }, null);
            }
            catch (Exception ex)
            {
                // Only failures while starting the call reach this catch. Errors from the query
                // itself surface at EndInvoke inside the dispatcher action.
                ExceptionCommon.ExceptionCatch(ex);
                BusyManager.ReleaseBusyState();
            }
        }
        public override string Name
        {
            get
            {
                return (Entity as Account).AccountName;
            }
        }
    }
}
