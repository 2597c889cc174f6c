/*
 * Sorts a batch of ad groups into groups to create and groups to update, then sends the chosen
 * sets to the business layer in one call. Init creates both lists and runs checkAdGroup on a
 * background thread through the delegate's BeginInvoke, and the owning batch view model stays busy
 * until that finishes. checkAdGroup looks up existing groups under each group's parent campaign
 * and matches them by campaign ID and name. A matched group takes the existing ParentID and goes
 * to the update list, and any other group goes to the add list, with each list change run on the
 * UI dispatcher. InsertAdGroups reads the add and update flags, calls BatchOperateAdGroup in the
 * background, and on success marks the owner confirmed and asks it to close; Init must run first
 * because it creates the lists.
 */
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.AdGroupVM
{
    public class BatchVerifyDataViewModel : DataErrorInfoBase
    {
        private AdGroupBusiness _AdGroupBll;
        /// <summary>
        /// Created on first access and then reused, by both the background check and the save call.
        /// </summary>
        public AdGroupBusiness AdGroupBll
        {
            get
            {
                if (_AdGroupBll == null)
                {
                    _AdGroupBll = new AdGroupBusiness();
                }
                return _AdGroupBll;
            }
        }

        private bool _isOne;
        /// <summary>
        /// The constructor starts with IsOne set; nothing else in this class reads IsOne or IsTwo.
        /// </summary>
        public bool IsOne
        {
            get
            {
                return _isOne;
            }
            set
            {
                _isOne = value;
                RaisePropertyChanged("IsOne");
            }
        }

        private bool _isTwo;
        public bool IsTwo
        {
            get
            {
                return _isTwo;
            }
            set
            {
                _isTwo = value;
                RaisePropertyChanged("IsTwo");
            }
        }


        private bool _addGroup;
        /// <summary>
        /// AddGroup and NotAddGroup together decide in InsertAdGroups whether the add list is
        /// uploaded; the constructor starts with AddGroup set.
        /// </summary>
        public bool AddGroup
        {
            get
            {
                return _addGroup;
            }
            set
            {
                _addGroup = value;
                RaisePropertyChanged("AddGroup");
            }
        }

        private bool _notAddGroup;
        public bool NotAddGroup
        {
            get
            {
                return _notAddGroup;
            }
            set
            {
                _notAddGroup = value;
                RaisePropertyChanged("NotAddGroup");
            }
        }

        private bool _updateGroup;
        /// <summary>
        /// UpdateGroup and NotUpdateGroup play the same part for the update list; the constructor
        /// starts with UpdateGroup set.
        /// </summary>
        public bool UpdateGroup
        {
            get
            {
                return _updateGroup;
            }
            set
            {
                _updateGroup = value;
                RaisePropertyChanged("UpdateGroup");
            }
        }

        private bool _notUpdateGroup;
        public bool NotUpdateGroup
        {
            get
            {
                return _notUpdateGroup;
            }
            set
            {
                _notUpdateGroup = value;
                RaisePropertyChanged("NotUpdateGroup");
            }
        }
        /// <summary>
        /// Groups with no matching existing group end up here; the list is replaced in Init and
        /// filled only through AddToVerifyList.
        /// </summary>
        private ObservableCollection<AdGroup> _addAdGroupList;
        public ObservableCollection<AdGroup> AddAdGroupList
        {
            get
            {
                return _addAdGroupList;
            }
            set
            {
                _addAdGroupList = value;
                RaisePropertyChanged("AddAdGroupList");
            }
        }
        /// <summary>
        /// Groups matched to an existing group by campaign and name end up here, with ParentID
        /// already copied from the match.
        /// </summary>
        private ObservableCollection<AdGroup> _updateAdGroupList;
        public ObservableCollection<AdGroup> UpdateAdGroupList
        {
            get
            {
                return _updateAdGroupList;
            }
            set
            {
                _updateAdGroupList = value;
                RaisePropertyChanged("UpdateAdGroupList");
            }
        }

        private BatchOperationAdGroupViewModel _BatchOperationAdGroupVM;
        /// <summary>
        /// The owner provides the busy state, the Confirmed and CloseWindow outcome flags, and the
        /// tree node for GetCurrentAccount; setting it raises no change notification.
        /// </summary>
        public BatchOperationAdGroupViewModel BatchOperationAdGroupVM
        {
            get
            {
                return _BatchOperationAdGroupVM;
            }
            set
            {
                _BatchOperationAdGroupVM = value;
            }
        }

        public BatchVerifyDataViewModel(BatchOperationAdGroupViewModel batchOperationAdGroupVM)
        {
            BatchOperationAdGroupVM = batchOperationAdGroupVM;
            IsOne = true;
            AddGroup = true;
            UpdateGroup = true;
        }
        public void Init(List<AdGroup> listGroup)
        {
            BatchOperationAdGroupVM.GoToBusyState("正在验证数据的准确性……");
            AddAdGroupList = new ObservableCollection<AdGroup>();
            UpdateAdGroupList = new ObservableCollection<AdGroup>();
            Action<List<AdGroup>> action = new Action<List<AdGroup>>(checkAdGroup);
            // The callback runs off the UI thread; the finally block ends the busy state whether
            // the check succeeded or threw.
            action.BeginInvoke(listGroup, new AsyncCallback(delegate(System.IAsyncResult res)
            {
                try
                {
                    action.EndInvoke(res);
                }
                catch (Exception ex)
                {
                    MessageBoxInDispatcher.Show("验证数据出错," + ex.Message);
                }
                finally
                {
                    BatchOperationAdGroupVM.ReleaseBusyState();
                }
            }), null);
        }
        private void checkAdGroup(List<AdGroup> listGroup)
        {


            // A group whose campaign ParentID is 0 is left out of the lookup and later always goes
            // to the add list.
            List<long> campaignIDList = new List<long>();
            foreach (var adGroup in listGroup)
            {
                if (adGroup.Campaign.ParentID != 0)
                {
                    campaignIDList.Add(adGroup.Campaign.ParentID);
                }
            }
            // With no IDs to look up, the service is not called and every group is treated as new.
            if (campaignIDList.Count == 0)
            {
                foreach (var adGroup in listGroup)
                {
                    AddToVerifyList(adGroup, true);
                }
            }
            else
            {
                // The ID list can repeat an ID when several groups share a campaign; one call
                // returns existing groups for all listed campaigns.
                List<AdGroup> existAdGroups = AdGroupBll.BatchInputAdGroup(campaignIDList);
                foreach (var adGroup in listGroup)
                {
                    if (adGroup.Campaign.ParentID != 0)
                    {
                        // Example: a group named "A" whose campaign has ParentID 7 matches an
                        // existing group with CampaignID 7 and name "A"; the name comparison is
                        // exact.
                        if (existAdGroups.Any(o => o.CampaignID == adGroup.Campaign.ParentID && o.AdGroupName == adGroup.AdGroupName))
                        {
                            // If several existing groups match, the first one's ParentID is taken.
                            adGroup.ParentID = existAdGroups.Where(o => o.CampaignID == adGroup.Campaign.ParentID && o.AdGroupName == adGroup.AdGroupName).First().ParentID;
                            AddToVerifyList(adGroup, false);
                        }
                        else
                        {
                            AddToVerifyList(adGroup, true);
                        }
                    }
                    else
                    {
                        AddToVerifyList(adGroup, true);
                    }
                }
            }
        }
        public void InsertAdGroups()
        {
            bool uploadAdds = true;
            bool uploadUpdates = true;
            // Example: with AddGroup set and an empty add list, adds are skipped; with NotAddGroup
            // set, adds are skipped whatever the list holds.
            if (NotAddGroup || (AddGroup && AddAdGroupList.Count <= 0))
            {
                uploadAdds = false;
            }
            if (NotUpdateGroup || (UpdateGroup && UpdateAdGroupList.Count <= 0))
            {
                uploadUpdates = false;
            }
            // When both sides are skipped, the user is told and nothing is sent or marked busy.
            if (!uploadAdds && !uploadUpdates)
            {
                MessageBoxInDispatcher.Show("没有选择上传方式！");
                return;
            }
            BatchOperationAdGroupVM.GoToBusyState("正在同步数据……");
            Func<List<AdGroup>, List<AdGroup>, OperationResult> funcSave = AdGroupBll.BatchOperateAdGroup;
            // Each list goes to the call as a fresh List from ToList, or as null when its flag is
            // off.
            funcSave.BeginInvoke(AddGroup ? AddAdGroupList.ToList() : null, UpdateGroup ? UpdateAdGroupList.ToList() : null, res =>
            {
                OperationResult operationResult;
                try
                {
                    operationResult = funcSave.EndInvoke(res);
                }
                catch (Exception ex)
                {
                    // On an exception, the busy state is released before the message is shown and
                    // the window stays open.
                    BatchOperationAdGroupVM.ReleaseBusyState();
                    MessageBoxInDispatcher.Show("保存出错," + ex.Message);
                    return;
                }
                BatchOperationAdGroupVM.ReleaseBusyState();
                // Only a successful result sets Confirmed and CloseWindow on the owner; a failed
                // result shows its ErrorMessage.
                if (operationResult.IfOk)
                {
                    BatchOperationAdGroupVM.Confirmed = true;
                    BatchOperationAdGroupVM.CloseWindow = true;
                }
                else
                {
                    MessageBoxInDispatcher.Show("保存出错," + operationResult.ErrorMessage);
                }
            }, null);
        }
        public INode GetCurrentAccount()
        {
            // A keyword group node steps up one level and a creative group node steps up two; any
            // other node type is returned as it is.
            INode node = BatchOperationAdGroupVM.AccordingNode;
            if (node.NodeType == NodeType.KeywordGroup)
            {
                node = node.Parent;
            }
            else if (node.NodeType == NodeType.CreativeGroup)
            {
                node = node.Parent.Parent;
            }
            return node;
        }
        private void AddToVerifyList(AdGroup adGroup, bool add)
        {
            // Invoke blocks until the UI thread has added the item, so the collections only change
            // on the UI thread and items keep the order of the input list.
            Application.Current.Dispatcher.Invoke(new Action(delegate
            {
                if (add)
                {
                    AddAdGroupList.Add(adGroup);
                }
                else
                {
                    UpdateAdGroupList.Add(adGroup);
                }
            }));
        }
    }
}
