/*
 * Sorts imported creatives into an add list and an update list, using the database as the guide,
 * then sends the chosen lists in one batch call. Init(list) gathers the nonzero AdGroup.ParentID
 * values and queries existing creatives for them on a worker thread. On the UI thread it then
 * matches each imported creative by AdGroupID and CreativeTitle, so a match becomes an update and
 * anything else an add. OkClick reads AddCreativeList and UpdateCreativeList, so Init(list) must
 * run first; it drives the host window's busy, IsOk and close state, and on success reloads the
 * account node. Two event subscriptions switch between the IsOne and IsTwo views.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Microsoft.Practices.Prism.Events;
using System.Windows;
using Melrenia.BRISAVO.Client.WPF.Common;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM
{
    /// <summary>
    /// 批量操作创意验证数据ViewModel
    /// </summary>
    public class BatchVerifyDataViewModel : DataErrorInfoBase
    {
        #region Field
        /// <summary>
        /// Overwritten with a new CreativeBusiness on every read of CreativeBll.
        /// </summary>
        private CreativeBusiness creativeBll;
        /// <summary>
        /// isOne and isTwo back IsOne and IsTwo, which the two event handlers set as an exclusive
        /// pair.
        /// </summary>
        private bool isOne;
        private bool isTwo;
        /// <summary>
        /// When AddTwo or UpdateTwo is true, OkClick sends an empty list for that side instead of
        /// the collected one; both true together is rejected.
        /// </summary>
        private bool addOne;
        private bool addTwo;
        private bool updateOne;
        private bool updateTwo;
        /// <summary>
        /// Filled on the worker thread from the query result in Init(list), then read during
        /// classification.
        /// </summary>
        private ObservableCollection<Creative> resultCreativesDB;
        private ObservableCollection<Creative> addCreativeList;
        private ObservableCollection<Creative> updateCreativeList;

        private BatchOperationCreativeViewModel batchOperationCreativeVM;
        #endregion

        #region Property

        /// <summary>
        /// 创意BLL
        /// </summary>
        public CreativeBusiness CreativeBll
        {
            get
            {
                // Every read builds its own CreativeBusiness, so Init and OkClick each get a
                // separate instance.
                creativeBll = new CreativeBusiness();
                return creativeBll;
            }
        }

        /// <summary>
        /// 验证数据界面一是否可见
        /// </summary>
        public bool IsOne
        {
            get { return isOne; }
            set
            {
                isOne = value;
                RaisePropertyChanged("IsOne");
            }
        }

        /// <summary>
        /// 验证数据界面二是否可见
        /// </summary>
        public bool IsTwo
        {
            get { return isTwo; }
            set
            {
                isTwo = value;
                RaisePropertyChanged("IsTwo");
            }
        }

        /// <summary>
        /// 批量操作创意模拟数据窗口VM绑定
        /// </summary>
        public BatchOperationCreativeViewModel BatchOperationCreativeVM
        {
            get
            {
                return batchOperationCreativeVM;
            }
            set
            {
                batchOperationCreativeVM = value;
            }
        }

        /// <summary>
        /// 数据界面一添加关键词数是否可见
        /// </summary>
        public bool AddOne
        {
            get { return addOne; }
            set
            {
                addOne = value;
                RaisePropertyChanged("AddOne");
            }
        }

        /// <summary>
        /// 数据界面二添加关键词数是否可见
        /// </summary>
        public bool AddTwo
        {
            get { return addTwo; }
            set
            {
                addTwo = value;
                RaisePropertyChanged("AddTwo");
            }
        }

        /// <summary>
        /// 数据界面一更新关键词数是否可见
        /// </summary>
        public bool UpdateOne
        {
            get { return updateOne; }
            set
            {
                updateOne = value;
                RaisePropertyChanged("UpdateOne");
            }
        }

        /// <summary>
        /// 数据界面二更新关键词数是否可见
        /// </summary>
        public bool UpdateTwo
        {
            get { return updateTwo; }
            set
            {
                updateTwo = value;
                RaisePropertyChanged("UpdateTwo");
            }
        }

        /// <summary>
        /// 数据库中查询到的创意列表
        /// </summary>
        public ObservableCollection<Creative> ResultCreativesDB
        {
            get { return resultCreativesDB; }
            set
            {
                resultCreativesDB = value;
                RaisePropertyChanged("ResultCreativesDB");
            }
        }

        /// <summary>
        /// 待添加的创意列表
        /// </summary>
        public ObservableCollection<Creative> AddCreativeList
        {
            get { return addCreativeList; }
            set
            {
                addCreativeList = value;
                RaisePropertyChanged("AddCreativeList");
            }
        }

        /// <summary>
        /// 待更新的创意列表
        /// </summary>
        public ObservableCollection<Creative> UpdateCreativeList
        {
            get { return updateCreativeList; }
            set
            {
                updateCreativeList = value;
                RaisePropertyChanged("UpdateCreativeList");
            }
        }

        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="BatchVerifyDataViewModel"/> class.
        /// </summary>
        public BatchVerifyDataViewModel(BatchOperationCreativeViewModel batchOperationCreativeViewModel)
        {
            // Starts on view one; each handler below later leaves exactly one of IsOne and IsTwo
            // true.
            IsOne = true;
            //自动选赛点成功后响应事件
            EventAggregator.GetEvent<SeletedCampaignEvent>().Subscribe(SetVerifyDataViewTabItemOne);//绑定方法一
            //自动选赛点成功后响应事件
            EventAggregator.GetEvent<SeletedCompriseCampaignEvent>().Subscribe(SetVerifyDataViewTabItemTwo);//绑定方法二
            // AddTwo and UpdateTwo start false, so by default OkClick sends both collected lists.
            AddOne = true;
            UpdateOne = true;
            // Kept for binding; OkClick works on the instance passed to it, not on this one.
            this.BatchOperationCreativeVM = batchOperationCreativeViewModel;
        }
        #endregion
        #region Method

        /// <summary>
        /// 设置验证数据是否可见方法一
        /// </summary>
        /// <param name="param"></param>
        public void SetVerifyDataViewTabItemOne(string param)
        {
            // The param value is ignored; the event only selects which view is visible.
            IsOne = true;
            IsTwo = false;
        }

        /// <summary>
        /// 设置验证数据页面
        /// </summary>
        /// <param name="param"></param>
        public void SetVerifyDataViewTabItemTwo(string param)
        {
            IsOne = false;
            IsTwo = true;
        }

        /// <summary>
        /// 获取查询结果
        /// </summary>
        public void Init(ObservableCollection<Creative> creativeList)
        {
            // Precondition: every creative has a non-null AdGroup. Duplicates are kept, so
            // ParentIDs 5, 0, 5 give [5, 5].
            List<long> localADGroupIDs = creativeList.Where(a => a.AdGroup.ParentID != 0).Select(key => key.AdGroup.ParentID).ToList();
            // New collections replace any earlier results, so a repeated Init(list) starts from
            // empty lists and bound views are notified of the swap.
            ResultCreativesDB = new ObservableCollection<Creative>();

            AddCreativeList = new ObservableCollection<Creative>();
            UpdateCreativeList = new ObservableCollection<Creative>();

            // If no creative has a nonzero ParentID there is nothing to look up, so everything
            // becomes an add, synchronously and without a query.
            if (localADGroupIDs.Count == 0)
            {
                //数据库中没有ADGroup则直接所为添加数据
                foreach (Creative creative in creativeList)
                {
                    AddCreativeList.Add(creative);
                }
                return;
            }

            // The method is wrapped in a Func so it can run through BeginInvoke. Init returns
            // before the lists are filled.
            Func<List<long>, List<Creative>> creativeQuery = CreativeBll.BatchInputCreative;
            try
            {
                creativeQuery.BeginInvoke(localADGroupIDs, res =>
                {
                    try
                    {
                        // EndInvoke rethrows any exception from the query, which is caught by the
                        // inner handler below.
                        List<Creative> Creatives = creativeQuery.EndInvoke(res);
                        foreach (Creative creative in Creatives)
                        {
                            ResultCreativesDB.Add(creative);
                        }

                        // Classification runs on the UI thread because the two lists are bound
                        // collections. Invoke blocks this callback until the loop finishes.
                        Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            foreach (Creative creative in creativeList)
                            {
                                // An AdGroupID of 0 is treated as an add without any database
                                // match.
                                if (creative.AdGroupID == 0)
                                {
                                    this.AddCreativeList.Add(creative);
                                    continue;
                                }

                                //根据ADGroupID和CreativeTitle判断该创意是否存在,存在所为更新
                                if (ResultCreativesDB.Where(a => a.AdGroupID == creative.AdGroupID && a.CreativeTitle == creative.CreativeTitle).Count() != 0)
                                {
                                    // The existing row's CreativeID is copied onto the imported
                                    // creative so the update hits that row. Example: imported
                                    // AdGroupID 12 with title "A" against a row with AdGroupID 12,
                                    // title "A" and CreativeID 900 gives CreativeID 900. The title
                                    // comparison is an exact string ==.
                                    creative.CreativeID = ResultCreativesDB.Where(a => a.AdGroupID == creative.AdGroupID && a.CreativeTitle == creative.CreativeTitle).FirstOrDefault().CreativeID;
                                    UpdateCreativeList.Add(creative);
                                }
                                else//不存在为添加
                                {
                                    AddCreativeList.Add(creative);
                                }
                            }
                        }));
                    }
                    catch (Exception e)
                    {
                        // Reported through ExceptionCommon; any creatives already added stay in
                        // the lists.
                        ExceptionCommon.ExceptionCatch(e);
                    }
                }, null);
            }
            catch (Exception e)
            {
                // Covers only a failure to start the call; errors raised later surface in the
                // callback.
                ExceptionCommon.ExceptionCatch(e);
            }
        }
        #endregion


        /// <summary>
        /// 确定操作
        /// </summary>
        /// <param name="batchOperationCreativeViewModel"></param>
        public void OkClick(BatchOperationCreativeViewModel batchOperationCreativeViewModel)
        {
            // Both flags true would send two empty lists, so the import is refused before any busy
            // state is set.
            if (this.AddTwo && this.UpdateTwo)
            {
                MessageBoxInDispatcher.Show("添加和更新同时选择为空，导入数据失败!");
                return;
            }

            // Throws if Init(list) has not run, since both lists are still null then.
            if (this.AddCreativeList.Count == 0 && this.UpdateCreativeList.Count == 0)
            {
                MessageBoxInDispatcher.Show("没有合格的数据,请检查Excel表格中数据是否规范!");
                return;
            }

            // Disables the OK button and shows busy. Every path below calls ReleaseBusyState; IsOk
            // is restored only on the failure paths.
            batchOperationCreativeViewModel.IsOk = false;
            batchOperationCreativeViewModel.GoToBusyState("正在导入数据......");
            Func<List<Creative>, List<Creative>, OperationResult> updataFunc = CreativeBll.BatchOperateCreative;
            try
            {
                // ToList passes snapshots of the lists. Example: AddTwo true and UpdateTwo false
                // sends an empty add list plus a copy of UpdateCreativeList.
                updataFunc.BeginInvoke(this.AddTwo ? new List<Creative>() : AddCreativeList.ToList(), this.UpdateTwo ? new List<Creative>() : UpdateCreativeList.ToList(), res =>
                {
                    try
                    {
                        OperationResult result = updataFunc.EndInvoke(res);
                        if (result.IfOk)
                        {
                            MessageBoxInDispatcher.Show("批量操作创意成功");
                            // Tells the host window to close with a positive result.
                            batchOperationCreativeViewModel.Confirmed = true;
                            batchOperationCreativeViewModel.CloseWindow = true;

                            // The tree reload runs on the UI thread through the private Init.
                            Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                //刷新节点
                                Init();
                            }));
                        }
                        else
                        {
                            MessageBoxInDispatcher.Show(result.ErrorMessage);
                            // The window stays open with OK re-enabled so the user can retry after
                            // seeing ErrorMessage.
                            batchOperationCreativeViewModel.IsOk = true;
                            batchOperationCreativeViewModel.Confirmed = false;
                            batchOperationCreativeViewModel.CloseWindow = false;
                        }
                        // Runs after both branches, so busy state clears whether or not the
                        // operation succeeded.
                        batchOperationCreativeViewModel.ReleaseBusyState();
                    }
                    catch (Exception e)
                    {
                        ExceptionCommon.ExceptionCatch(e);
                        // Reached when EndInvoke throws or result handling fails; it re-enables OK
                        // and clears the busy state.
                        batchOperationCreativeViewModel.IsOk = true;
                        batchOperationCreativeViewModel.ReleaseBusyState();
                    }
                }, null);
            }
            catch (Exception e)
            {
                // Same recovery as above for a failure to start the call.
                ExceptionCommon.ExceptionCatch(e);
                batchOperationCreativeViewModel.IsOk = true;
                batchOperationCreativeViewModel.ReleaseBusyState();
            }
        }


        /// <summary>
        /// Climbs from the current tree node to its account: a Campaign goes up one Parent and an
        /// AdGroup goes up two; any other type stays where it is.
        /// </summary>
        private void Init()
        {
            INode SelectedAccountNode = AccordingPageService.GetCurrentNode();
            if (SelectedAccountNode != null)
            {
                if (SelectedAccountNode.NodeType == NodeType.Account)
                {
                    SelectedAccountNode = SelectedAccountNode;
                }
                else if (SelectedAccountNode.NodeType == NodeType.Campaign)
                {
                    SelectedAccountNode = SelectedAccountNode.Parent;
                }
                else if (SelectedAccountNode.NodeType == NodeType.AdGroup)
                {
                    SelectedAccountNode = SelectedAccountNode.Parent.Parent;
                }
            }
            // Reloads the resolved node, and the callback re-selects it through SelectedValue.
            SelectedAccountNode.LoadDatas(SelectedAccountNode, true, true, node => { SelectedAccountNode.SelectedValue = SelectedAccountNode; });
        }


    }
}
