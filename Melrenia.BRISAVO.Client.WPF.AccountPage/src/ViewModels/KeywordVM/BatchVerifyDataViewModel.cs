/*
 * Sorts a batch of input keywords into ones to add and ones to update, then sends the chosen lists
 * to the keyword business layer and refreshes the account tree. Init gathers the non-zero parent
 * IDs of the keywords' ad groups and fetches the stored keywords for them off the UI thread. It
 * then matches each input keyword against those results by ad group ID and name. OkClick needs
 * Init to have run first, because it reads the counts of lists that Init creates. Both methods
 * report progress and outcome through the parent view model given to the constructor, switching
 * its busy state, step flags and buttons.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Runtime.CompilerServices;

using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Constants;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Melrenia.BRISAVO.Client.WPF.Common.ModelData;
using Melrenia.BRISAVO.Client.WPF.Common.ValidatesCommon;
using Melrenia.BRISAVO.Client.WPF.Business;

using Microsoft.Practices.Prism.Commands;
using System.Windows;
using Microsoft.Practices.Prism.Interactivity;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM
{
    /// <summary>
    /// NonShared makes MEF build a separate instance for each import, so each use gets its own
    /// lists and flags.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export]
    public class BatchVerifyDataViewModel : DataErrorInfoBase
    {
        /// <summary>
        /// Created lazily by KeywordBll, then reused by both Init and OkClick.
        /// </summary>
        private KeywordBusiness _keywordBll;

        /// <summary>
        /// Owner of the busy indicator, step flags and button states. It is set once in the
        /// constructor.
        /// </summary>
        private BatchOperationKeywordViewModel _parentVM;

        public KeywordBusiness KeywordBll
        {
            get
            {
                // Built on first read; later reads return the same instance.
                if (this._keywordBll == null)
                {
                    this._keywordBll = new KeywordBusiness();
                }
                return this._keywordBll;
            }
        }

        private Boolean _isOne;

        public Boolean IsOne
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

        private Boolean _isTwo;

        public Boolean IsTwo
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

        private Boolean _addOne;

        public Boolean AddOne
        {
            get
            {
                return _addOne;
            }
            set
            {
                _addOne = value;
                RaisePropertyChanged("AddOne");
            }
        }

        private Boolean _addTwo;

        public Boolean AddTwo
        {
            get
            {
                return _addTwo;
            }
            set
            {
                _addTwo = value;
                RaisePropertyChanged("AddTwo");
            }
        }

        private Boolean _updateOne;

        public Boolean UpdateOne
        {
            get
            {
                return _updateOne;
            }
            set
            {
                _updateOne = value;
                RaisePropertyChanged("UpdateOne");
            }
        }

        private Boolean _updateTwo;

        public Boolean UpdateTwo
        {
            get
            {
                return _updateTwo;
            }
            set
            {
                _updateTwo = value;
                RaisePropertyChanged("UpdateTwo");
            }
        }

        /// <summary>
        /// Stored keywords returned by BatchInputKeyword for the ad group parents found in the
        /// input. Init matches against them, but OkClick never sends them on.
        /// </summary>
        private ObservableCollection<Keyword> _resultKeywordsDB;

        public ObservableCollection<Keyword> ResultKeywordsDB
        {
            get
            {
                return _resultKeywordsDB;
            }
            set
            {
                _resultKeywordsDB = value;
                RaisePropertyChanged("ResultKeywordsDB");
            }
        }

        /// <summary>
        /// Input keywords with no stored match. They are sent as new keywords unless AddTwo is set.
        /// </summary>
        private ObservableCollection<Keyword> _addKeywordList;

        public ObservableCollection<Keyword> AddKeywordList
        {
            get
            {
                return _addKeywordList;
            }
            set
            {
                _addKeywordList = value;
                RaisePropertyChanged("AddKeywordList");
            }
        }

        /// <summary>
        /// Input keywords that matched a stored one by AdGroupID and KeywordName, carrying the
        /// stored KeywordID. They are sent as updates unless UpdateTwo is set.
        /// </summary>
        private ObservableCollection<Keyword> _updateKeywordList;

        public ObservableCollection<Keyword> UpdateKeywordList
        {
            get
            {
                return _updateKeywordList;
            }
            set
            {
                _updateKeywordList = value;
                RaisePropertyChanged("UpdateKeywordList");
            }
        }

        [ImportingConstructor]
        public BatchVerifyDataViewModel(Object o)
        {
			// The as-cast leaves _parentVM null if the argument is of another type, and Init and
			// OkClick then fail at their first use of it.
			_parentVM = o as BatchOperationKeywordViewModel;
            // IsOne, AddOne and UpdateOne start true; their counterparts IsTwo, AddTwo and
            // UpdateTwo start false.
            IsOne = true;
            AddOne= true;
            UpdateOne = true;
        }
        
        /// <summary>
        /// Classifies keywordList into AddKeywordList and UpdateKeywordList. When a server lookup
        /// is needed it returns before the work is done, so completion shows only through the
        /// parent's flags.
        /// </summary>
        public void Init(ObservableCollection<Keyword> keywordList)
        {
            _parentVM.GoToBusyState("正在验证数据，请稍等...");
            List<Int64> adGroupIDList = new List<long>();

            // A keyword whose ad group has ParentID 0 adds nothing here. Repeated parent IDs are
            // kept, one entry per keyword.
            foreach (Keyword kw in keywordList)
            {
                if (kw.AdGroup.ParentID != 0)
                {
                    adGroupIDList.Add(kw.AdGroup.ParentID);
                }
            }
            // New collections replace any left from an earlier call, so each run of Init starts
            // from empty lists.
            ResultKeywordsDB = new ObservableCollection<Keyword>();
            AddKeywordList = new ObservableCollection<Keyword>();
            UpdateKeywordList = new ObservableCollection<Keyword>();

            // With no parent IDs there is nothing to look up, so every keyword is treated as new
            // and no server call is made.
            if (adGroupIDList.Count == 0)
            {
                foreach (var item in keywordList)
                {
                    System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        AddKeywordList.Add(item);
                    }));
                }
                this._parentVM.ReleaseBusyState();
                // Moves the parent to its next step: IsTwo on, OK enabled, and only the up button
                // active.
                this._parentVM.IsOne = false;
                this._parentVM.IsTwo = true;
                this._parentVM.IsOk = true;
                this._parentVM.BtnUpIsEnabled = true;
                this._parentVM.BtnDwIsEnabled = false;
            }
            else
            {
                // BeginInvoke runs BatchInputKeyword on a thread-pool thread and calls the lambda
                // there when it ends. That is why each collection change inside the lambda goes
                // through the UI dispatcher.
                Func<List<Int64>, List<Keyword>> funcGetKeyword = new Func<List<long>, List<Keyword>>(KeywordBll.BatchInputKeyword);
                try
                {
                    funcGetKeyword.BeginInvoke(adGroupIDList, res =>
                    {
                        try
                        {
                            // EndInvoke returns the fetched keywords or rethrows what
                            // BatchInputKeyword threw; the catch below reports that after leaving
                            // the busy state.
                            var keywordList2 = funcGetKeyword.EndInvoke(res);

                            foreach (var item in keywordList2)
                            {
                                // Dispatcher.Invoke blocks until the UI thread has added the item,
                                // so ResultKeywordsDB is complete before the matching loop reads
                                // it.
                                System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                                {
                                    ResultKeywordsDB.Add(item);
                                }));
                            }

                            foreach (var item in keywordList)
                            {
                                // A keyword with AdGroupID 0 cannot match a stored keyword, so it
                                // goes straight to the add list.
                                if (item.AdGroupID == 0)
                                {
                                    System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                                    {
                                        AddKeywordList.Add(item);
                                    }));
                                }
                                else
                                {
                                    // Example: input AdGroupID 5 with name "shoes", and a stored
                                    // keyword with AdGroupID 5, name "shoes" and KeywordID 42. The
                                    // input keyword gets KeywordID 42 and goes to
                                    // UpdateKeywordList. With several stored matches, the first
                                    // one's ID is used.
                                    if (ResultKeywordsDB.Where(a => a.AdGroupID == item.AdGroupID && a.KeywordName == item.KeywordName).Count() != 0)
                                    {
                                        item.KeywordID = ResultKeywordsDB.Where(a => a.AdGroupID == item.AdGroupID && a.KeywordName == item.KeywordName).FirstOrDefault().KeywordID;
                                        System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                                        {
                                            UpdateKeywordList.Add(item);
                                        }));
                                    }
                                    else
                                    {
                                        System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                                            {
                                                AddKeywordList.Add(item);
                                            }));
                                    }
                                }
                            }

                            // Same step change as the no-lookup path, reached only when the whole
                            // classification succeeded.
                            _parentVM.ReleaseBusyState();
                            _parentVM.IsOne = false;
                            _parentVM.IsTwo = true;
                            _parentVM.IsOk = true;
                            _parentVM.BtnUpIsEnabled = true;
                            _parentVM.BtnDwIsEnabled = false;
                        }
                        catch (Exception ex)
                        {
                            // On failure the busy state is cleared, but the step flags stay as
                            // they were.
                            this._parentVM.ReleaseBusyState();
                            ExceptionCommon.ExceptionCatch(ex);
                        }
                    }, null);
                }
                catch (Exception ex)
                {
                    // Catches failures raised while starting the call, before any callback runs.
                    this._parentVM.ReleaseBusyState();
                    ExceptionCommon.ExceptionCatch(ex);
                }
            }
        }

        /// <summary>
        /// Sends the classified lists as one batch add and update.
        /// </summary>
        public void OkClick()
        {
            // AddTwo and UpdateTwo together would leave nothing to send, so that choice is refused
            // with a message and no call is made.
            if (AddTwo &&
                UpdateTwo)
            {
                MessageBoxInDispatcher.Show("添加关键词和更新关键词选项不能都为否");
            }
            else if (AddKeywordList.Count == 0 &&
                UpdateKeywordList.Count == 0)
            {
                MessageBoxInDispatcher.Show("没有任何数据可以进行添加和更新");
            }
            else
            {
                _parentVM.GoToBusyState("正在添加和跟新关键词，请稍等...");

                Func<List<Keyword>, List<Keyword>, OperationResult> funcBatchOperateKeyword = new Func<List<Keyword>, List<Keyword>, OperationResult>(KeywordBll.BatchOperateKeyword);
                try
                {
                    // AddTwo or UpdateTwo sends an empty list in that slot. ToList copies the
                    // collections on this thread before the background call starts.
                    funcBatchOperateKeyword.BeginInvoke(AddTwo ? new List<Keyword>() : AddKeywordList.ToList(), UpdateTwo ? new List<Keyword>() : UpdateKeywordList.ToList(), res =>
                    {
                        try
                        {
                            // Cleared before EndInvoke, so the busy state ends even when EndInvoke
                            // rethrows.
                            _parentVM.ReleaseBusyState();
                            var result = funcBatchOperateKeyword.EndInvoke(res);
                            if (result.IfOk)
                            {
                                MessageBoxInDispatcher.Show("批量操作成功！");
                                // The tree reload runs on the UI thread through the dispatcher,
                                // and Confirmed is set only on success.
                                System.Windows.Application.Current.Dispatcher.Invoke(new Action(SelectedNodeToSelectedValue));
                                _parentVM.Confirmed = true;
                            }
                            else
                            {
                                MessageBoxInDispatcher.Show("批量操作失败，，原因是：" + result.ErrorMessage);
                            }
                            // The window is asked to close after either outcome, but not when
                            // EndInvoke throws.
                            _parentVM.CloseWindow = true;
                        }
                        catch (Exception ex)
                        {
                            ExceptionCommon.ExceptionCatch(ex);
                        }
                    }, null);
                }
                catch (Exception e)
                {
                    // Catches failures raised while starting the call.
                    this._parentVM.ReleaseBusyState();
                    ExceptionCommon.ExceptionCatch(e);
                }
            }
        }

        /// <summary>
        /// Reloads the account-level node that contains the current one. Level3 goes up one parent,
        /// Level4 goes up two, and any other type reloads itself. With no current node nothing
        /// is reloaded.
        /// </summary>
        private void SelectedNodeToSelectedValue()
        {
            var node = AccordingPageService.GetCurrentNode();
            INode SelectedAccountNode = node;

            if (node != null)
            {
                if ((node.NodeType == NodeType.Level2))
                {
                    SelectedAccountNode = node;
                }
                else if (node.NodeType == NodeType.Level3)
                {
                    SelectedAccountNode = node.Parent;
                }
                else if (node.NodeType == NodeType.Level4)
                {
                    SelectedAccountNode = node.Parent.Parent;
                }
            }
            // Null here means there is no current node, a Level3 node has no parent, or a Level4
            // node's parent has no parent.
            if (SelectedAccountNode == null)
            {
                return;
            }
            // The delegate sets the node as its own SelectedValue when LoadDatas invokes it.
            SelectedAccountNode.LoadDatas(SelectedAccountNode, true, true, delegate(INode selectedNode)
            {
                SelectedAccountNode.SelectedValue = SelectedAccountNode;
            });
        }
    }
}
