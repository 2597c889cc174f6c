/*
 * Sorts a batch of keywords into the ones to add and the ones to update, then saves them and
 * refreshes the account tree. Init sends the keywords' nonzero AdGroup.ParentID values to
 * KeywordBusiness.BatchInputKeyword on a thread-pool thread. It matches the returned keywords by
 * AdGroupID and KeywordName to split the input list into AddKeywordList and UpdateKeywordList.
 * OkClick sends those lists to BatchOperateKeyword, and Completed then reloads the campaign-level
 * node. Busy state, step flags and window closing are all driven through the parent
 * batch-operation view model, so Init must run before OkClick.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;
using System;
using System.Windows;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM
{
    [Export]                         //表示可导出的部件。默认是导出部件。
    [PartCreationPolicy(CreationPolicy.NonShared)] //新建一个实例
    public class BatchVerifyDataViewModel : DataErrorInfoBase
    {
        /// <summary>
        /// Created on first read of KeywordBll and kept for the life of this view model, so Init
        /// and OkClick share one business object.
        /// </summary>
        KeywordBusiness _keywordBll;
        BatchOperationKeywordViewModel batchOperationVM;
        public KeywordBusiness KeywordBll
        {
            get
            {
                if (_keywordBll == null)
                {
                    _keywordBll = new KeywordBusiness();
                }
                return _keywordBll;
            }
        }
        bool _isOne;
        public bool IsOne
        {
            get { return _isOne; }
            set
            {
                _isOne = value;
                this.RaisePropertyChanged("IsOne");
            }
        }
        bool _isTwo;
        public bool IsTwo
        {
            get { return _isTwo; }
            set
            {
                _isTwo = value;
                this.RaisePropertyChanged("IsTwo");
            }
        }
        bool _addOne;
        public bool AddOne
        {
            get { return _addOne; }
            set
            {
                _addOne = value;
                this.RaisePropertyChanged("AddOne");
            }
        }
        bool _addTwo;
        public bool AddTwo
        {
            get { return _addTwo; }
            set
            {
                _addTwo = value;
                this.RaisePropertyChanged("AddTwo");
            }
        }
        bool _updateOne;
        public bool UpdateOne
        {
            get { return _updateOne; }
            set
            {
                _updateOne = value;
                this.RaisePropertyChanged("UpdateOne");
            }
        }
        bool _updateTwo;
        public bool UpdateTwo
        {
            get { return _updateTwo; }
            set
            {
                _updateTwo = value;
                this.RaisePropertyChanged("UpdateTwo");
            }
        }
        /// <summary>
        /// Holds only keywords returned by BatchInputKeyword, and is used only as the lookup set
        /// when Init matches input keywords.
        /// </summary>
        ObservableCollection<Keyword> _resultKeywordsDB;//数据库中返回的添加关键词结果
        public ObservableCollection<Keyword> ResultKeywordsDB
        {
            get
            {
                return _resultKeywordsDB;
            }
            set
            {
                _resultKeywordsDB = value;
                this.RaisePropertyChanged("ResultKeywordsDB");
            }
        }
        ObservableCollection<Keyword> _AddKeywordList;
        public ObservableCollection<Keyword> AddKeywordList
        {
            get { return _AddKeywordList; }
            set
            {
                _AddKeywordList = value;
                this.RaisePropertyChanged("AddKeywordList");
            }
        }
        ObservableCollection<Keyword> _UpdateKeywordList;
        public ObservableCollection<Keyword> UpdateKeywordList
        {
            get { return _UpdateKeywordList; }
            set
            {
                _UpdateKeywordList = value;
                this.RaisePropertyChanged("UpdateKeywordList");
            }
        }
        /// <summary>
        /// MEF supplies the argument. Because it is cast with as, an argument of any other type
        /// leaves batchOperationVM null, and Init and OkClick then fail on their first call to it.
        /// </summary>
        [ImportingConstructor]
        public BatchVerifyDataViewModel(object batchOperationKeywordViewModel)
        {
            batchOperationVM = batchOperationKeywordViewModel as BatchOperationKeywordViewModel;
            // Starts the view with the One flag of each pair set. OkClick later sends an empty
            // list in place of AddKeywordList or UpdateKeywordList when the matching Two flag is
            // set.
            this.IsOne = true;
            this.AddOne = true;
            this.UpdateOne = true;
        }
        public void Init(ObservableCollection<Keyword> keywordList)
        {
            batchOperationVM.GoToBusyState("正在验证关键词...");
            List<long> adgroupIDList = new List<long>();
            foreach (var keyword in keywordList)
            {
                // Keywords whose AdGroup.ParentID is zero add nothing to the query. If all are
                // zero, no lookup is made at all.
                if (keyword.AdGroup.ParentID != 0)
                {
                    adgroupIDList.Add(keyword.AdGroup.ParentID);
                }
            }
            // New collections replace any left by an earlier Init, so a repeated call never mixes
            // results.
            ResultKeywordsDB = new ObservableCollection<Keyword>();
            AddKeywordList = new ObservableCollection<Keyword>();
            UpdateKeywordList = new ObservableCollection<Keyword>();
            // Without any IDs there is nothing to match against, so every keyword is treated as
            // new. The parent is moved to its next step directly, without a background call.
            if (adgroupIDList.Count == 0)
            {
                foreach (var item in keywordList)
                {
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        AddKeywordList.Add(item);
                    }));
                }
                batchOperationVM.ReleaseBusyState();
                // Switches the parent's step flags from IsOne to IsTwo, marks it ready to confirm,
                // and enables only the up button.
                batchOperationVM.IsOne = false;
                batchOperationVM.IsTwo = true;
                batchOperationVM.IsOk = true;
                batchOperationVM.BtnUpIsEnabled = true;
                batchOperationVM.BtnDwIsEnabled = false;
            }
            else
            {
                Func<List<long>, List<Keyword>> funcGetKeyword = KeywordBll.BatchInputKeyword;
                try
                {
                    // BeginInvoke runs the lookup on a thread-pool thread, and the callback also
                    // runs off the UI thread. That is why each change to a bound collection goes
                    // through the dispatcher.
                    funcGetKeyword.BeginInvoke(adgroupIDList, res =>
                    {
                        try
                        {
                            foreach (var keyword in funcGetKeyword.EndInvoke(res))
                            {
                                // Dispatcher.Invoke blocks until the add has run, so
                                // ResultKeywordsDB is fully filled before the matching loop below
                                // reads it.
                                Application.Current.Dispatcher.Invoke(new Action(() =>
                                {
                                    ResultKeywordsDB.Add(keyword);
                                }));
                            }
                            foreach (var item in keywordList)
                            {
                                // A keyword with no AdGroupID cannot match an existing one, so it
                                // is always added.
                                if (item.AdGroupID == 0)
                                {
                                    Application.Current.Dispatcher.Invoke(new Action(() =>
                                    {
                                        AddKeywordList.Add(item);
                                    }));
                                }
                                else
                                {
                                    // A match needs both the same AdGroupID and the same
                                    // KeywordName. For example, input (5, "shoes") against a
                                    // result (5, "shoes", KeywordID 42) gets KeywordID 42 and goes
                                    // to the update list, while (5, "boots") goes to the add list.
                                    if (ResultKeywordsDB.Where(p => p.AdGroupID == item.AdGroupID && p.KeywordName == item.KeywordName).Count() != 0)
                                    {
                                        // The Count check above means FirstOrDefault cannot return
                                        // null here. When duplicates exist, the first match
                                        // supplies the ID.
                                        item.KeywordID = ResultKeywordsDB.Where(p => p.AdGroupID == item.AdGroupID && p.KeywordName == item.KeywordName).FirstOrDefault().KeywordID;
                                        Application.Current.Dispatcher.Invoke(new Action(() =>
                                        {
                                            UpdateKeywordList.Add(item);
                                        }));
                                    }
                                    else
                                    {
                                        Application.Current.Dispatcher.Invoke(new Action(() =>
                                        {
                                            AddKeywordList.Add(item);
                                        }));
                                    }
                                }
                            }
                            batchOperationVM.ReleaseBusyState();
                            batchOperationVM.IsOne = false;
                            batchOperationVM.IsTwo = true;
                            batchOperationVM.IsOk = true;
                            batchOperationVM.BtnUpIsEnabled = true;
                            batchOperationVM.BtnDwIsEnabled = false;
                        }
                        catch (Exception e)
                        {
                            // A failure part-way through the loop leaves the lists partly filled
                            // and the parent on its current step, with only the busy state
                            // cleared.
                            batchOperationVM.ReleaseBusyState();
                            ExceptionCommon.ExceptionCatch(e);
                        }
                    }, null);
                }
                catch (Exception e)
                {
                    batchOperationVM.ReleaseBusyState();
                    ExceptionCommon.ExceptionCatch(e);
                }
            }

        }
        //如果是确定按钮 那么直接插入数据库就可以了
        public void OkClick()
        {
            //点击确定按钮保存数据
            if (this.AddTwo && this.UpdateTwo)
            {
                MessageBoxInDispatcher.Show("没有数据需要添加！");
                return;
            }
            if (AddKeywordList.Count == 0 && UpdateKeywordList.Count == 0)
            {
                MessageBoxInDispatcher.Show("没有数据需要添加！");
                return;
            }
            batchOperationVM.GoToBusyState("正在更新数据...");
            Func<List<Keyword>, List<Keyword>, OperationResult> funcBatchOperateKeyword = KeywordBll.BatchOperateKeyword;
            try
            {
                // ToList takes copies of the collections before the background call, so later
                // changes to the bound lists do not affect what is sent.
                funcBatchOperateKeyword.BeginInvoke(AddTwo ? new List<Keyword>() : AddKeywordList.ToList(), UpdateTwo ? new List<Keyword>() : UpdateKeywordList.ToList(), res =>
                {
                    try
                    {
                        // The busy state is cleared before EndInvoke, so it is released even if
                        // EndInvoke throws.
                        batchOperationVM.ReleaseBusyState();
                        var operateResult = funcBatchOperateKeyword.EndInvoke(res);
                        if (operateResult.IfOk)
                        {
                            MessageBoxInDispatcher.Show("操作成功！");
                            // Completed touches the navigation tree, so it runs on the UI thread.
                            // Confirmed is set only after it returns.
                            Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                Completed();
                            }));
                            batchOperationVM.Confirmed = true;
                        }
                        else
                        {
                            MessageBoxInDispatcher.Show("关键词操作失败！" + operateResult.ErrorMessage);
                        }
                        // The window is closed after both success and a failed result. It stays
                        // open only when an exception is thrown.
                        batchOperationVM.CloseWindow = true;
                    }
                    catch (Exception e)
                    {
                        ExceptionCommon.ExceptionCatch(e);
                    }
                }, null);
            }
            catch (Exception e)
            {
                batchOperationVM.ReleaseBusyState();
                ExceptionCommon.ExceptionCatch(e);
            }
        }

        void Completed()
        {

            // Walks from the current node up to campaign level. An ad group goes up one parent and
            // a keyword goes up two. Any other node type is reloaded as it stands.
            var currentNode = AccordingPageService.GetCurrentNode();
            INode SelectedAccountNode = currentNode;

            if (currentNode != null)
            {
                if (currentNode.NodeType == NodeType.Campaign)
                {
                    SelectedAccountNode = currentNode;
                }
                else if (currentNode.NodeType == NodeType.AdGroup)
                {
                    SelectedAccountNode = currentNode.Parent;

                }
                else if (currentNode.NodeType == NodeType.Keyword)
                {
                    SelectedAccountNode = currentNode.Parent.Parent;
                }
            }

            if (SelectedAccountNode == null)
            {
                return;
            }
            ((IDataController)(SelectedAccountNode)).LoadDatas(SelectedAccountNode, true, true, node =>
                    {
                        SelectedAccountNode.SelectedValue = SelectedAccountNode;
                    });


        }

    }
}
