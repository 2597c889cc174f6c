/*
 * Backs a dialog that rewrites the URLs of a set of selected keywords in bulk under one of four
 * rules: replace, append, strip a query parameter, or clear. modifyWeb copies the chosen entities
 * and lets modifyAdvanceWeb apply the checked rule. It then drops copies whose new URL is too long
 * and sends the rest to KeywordBll.UpdateKeyWord through an asynchronous delegate call. Only after
 * that update reports success are URL and OperationStatus copied back onto the displayed entities.
 * CloseWindow and the busy state are what the class raises to end the dialog and to mark the
 * running update, and the two URL checkboxes validate each other so one of them stays selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Validation;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Views;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Regions;
using System.ComponentModel.Composition;
using System.ComponentModel.DataAnnotations;
using Microsoft.Practices.Prism.MefExtensions.Modularity;
using Microsoft.Practices.Prism.Modularity;
using System.Collections.ObjectModel;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM
{
    /// <summary>
    /// MEF exports the view model with NonShared creation, so each import gets a fresh instance
    /// with its own checkbox, input and business-object state.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export]
    public class AdvanceWebModifyViewModel : DataErrorInfoBase
    {
        #region Fields
        /// <summary>
        /// Each business object is created on first access of its property and then reused for the
        /// rest of this instance's life; KeywordBll is the one modifyWeb uses for the update.
        /// </summary>
        private CreativeBusiness _creativeBll = null;
        public CreativeBusiness CreativeBll { get { if (this._creativeBll == null) { this._creativeBll = new CreativeBusiness(); } return this._creativeBll; } }
        private KeywordBusiness _keywordBll = null;
        public KeywordBusiness KeywordBll { get { if (this._keywordBll == null) { this._keywordBll = new KeywordBusiness(); } return this._keywordBll; } }
        private ICommand _cancleCommand;
        public ICommand CancleCommand { get { return this._cancleCommand; } set { this._cancleCommand = value; } }
        /// <summary>
        /// Stays null until the dialog ends; Cancle and modifyWeb set it to true, and each
        /// assignment raises the CloseWindow change notification.
        /// </summary>
        private Nullable<bool> _closeWindow = null;
        public Nullable<bool> CloseWindow { get { return this._closeWindow; } set { _closeWindow = value; RaisePropertyChanged("CloseWindow"); } }
        /// <summary>
        /// Confirmed is set to false before CloseWindow becomes true, so anything reacting to the
        /// close already sees the dialog as not confirmed.
        /// </summary>
        public void Cancle() {
            this.Confirmed = false;
            this.CloseWindow = true;
        }

        private bool _buttonEnabled = true;
        /// <summary>
        /// 设置按钮是否可用
        /// </summary>
        public bool ButtonEnabled
        {
            get
            {
                return _buttonEnabled;
            }
            set
            {
                _buttonEnabled = value;
                RaisePropertyChanged("ButtonEnabled");
            }
        }
       
        private string _fixedAdvanceWebString;
        public string FixedAdvanceWebString
        {
            get { return _fixedAdvanceWebString; }
            set
            {
                _fixedAdvanceWebString = value;
                RaisePropertyChanged("FixedAdvanceWebString");
                
            }
        }
        private Visibility _isURLVisibility;
        /// <summary>
        /// 是否访问URL是否显示
        /// </summary>
        public System.Windows.Visibility IsURLVisibility
        {
            get { return _isURLVisibility; }
            set
            {
                _isURLVisibility = value;
                RaisePropertyChanged("IsURLVisibility");
            }
        }
        private Visibility _isShowURLVisibility;
        /// <summary>
        /// 是否访问显示URL是否显示
        /// </summary>
        public System.Windows.Visibility IsShowURLVisibility
        {
            get { return _isShowURLVisibility; }
            set
            {
                _isShowURLVisibility = value;
                RaisePropertyChanged("IsShowURLVisibility");
            }
        }
        private bool _isURLChecked;
        /// <summary>
        /// 访问URL是否选中
        /// </summary>
        [CustomValidation(typeof(AdvanceWebModifyViewModel), "ValidateIsURLChecked")]
        public bool IsURLChecked
        {
            get { return _isURLChecked; }
            set
            {
                _isURLChecked = value;
                RaisePropertyChanged("IsURLChecked");
                // Validate gets the new value while the sibling flag is read from the instance, so
                // unchecking this box while the other is already off produces the error.
                Validate("IsURLChecked",value);
            }
        }
        /// <summary>
        /// Named by the CustomValidation attribute on IsURLChecked; it reads IsShowURLChecked from
        /// the object in the context and fails only when both are false, attaching the error to
        /// IsURLChecked alone. ValidateIsShowURLChecked below is its mirror for the other box.
        /// </summary>
        public static System.ComponentModel.DataAnnotations.ValidationResult ValidateIsURLChecked(bool isURLChecked, ValidationContext vc)
        {
            AdvanceWebModifyViewModel advanceWebModifyViewModel = vc.ObjectInstance as AdvanceWebModifyViewModel;
            if (isURLChecked==false&&advanceWebModifyViewModel.IsShowURLChecked==false)
            {
                return new ValidationResult("访问URL和显示URL的选择不能同时为空", new List<string>() { "IsURLChecked" });
            }
            return ValidationResult.Success;
        }
        private bool _isShowURLChecked;
        /// <summary>
        /// 访问显示URL是否选中
        /// </summary>
        [CustomValidation(typeof(AdvanceWebModifyViewModel), "ValidateIsShowURLChecked")]
        public bool IsShowURLChecked
        {
            get { return _isShowURLChecked; }
            set
            {
                _isShowURLChecked = value;
                RaisePropertyChanged("IsShowURLChecked");
                Validate("IsShowURLChecked", value);
            }
        }
        public static System.ComponentModel.DataAnnotations.ValidationResult ValidateIsShowURLChecked(bool isShowURLChecked, ValidationContext vc)
        {
            AdvanceWebModifyViewModel advanceWebModifyViewModel = vc.ObjectInstance as AdvanceWebModifyViewModel;
            if (isShowURLChecked == false && advanceWebModifyViewModel.IsURLChecked == false)
            {
                return new ValidationResult("访问URL和显示URL的选择不能同时为空", new List<string>() { "IsShowURLChecked" });
            }
            return ValidationResult.Success;
        }
        private bool _isReplaceWebChecked;
        /// <summary>
        /// 是否替换网址选中
        /// </summary>
        public bool IsReplaceWebChecked
        {
            get { return _isReplaceWebChecked; }
            set
            {
                _isReplaceWebChecked = value;
                // Each of the four rule checkboxes calls ClearError before notifying; which rule
                // actually applies is settled later by the fixed order in modifyAdvanceWeb.
                ClearError();
                RaisePropertyChanged("IsReplaceWebChecked");

            }
        }
        private bool _isInsertAfterWebChecked;
        /// <summary>
        /// 是否在网址后添加选中
        /// </summary>
        public bool IsInsertAfterWebChecked
        {
            get { return _isInsertAfterWebChecked; }
            set
            {
                _isInsertAfterWebChecked = value;
                ClearError();
                RaisePropertyChanged("IsInsertAfterWebChecked");
            }
        }
        private bool _isRemoveParameterFromWebChecked;
        /// <summary>
        /// 是否在网址删除参数选中
        /// </summary>
        public bool IsRemoveParameterFromWebChecked
        {
            get { return _isRemoveParameterFromWebChecked; }
            set
            {
                _isRemoveParameterFromWebChecked = value;
                ClearError();
                RaisePropertyChanged("IsRemoveParameterFromWebChecked");
            }
        }
        private bool _isRemoveWebChecked;
        /// <summary>
        /// 删除网址选中
        /// </summary>
        public bool IsRemoveWebChecked
        {
            get { return _isRemoveWebChecked; }
            set
            {
                _isRemoveWebChecked = value;
                ClearError();
                RaisePropertyChanged("IsRemoveWebChecked");
            }
        }
        private string _replaceWrodWeb = null;
        /// <summary>
        /// 网址替换修改成输入
        /// </summary>
        [CustomValidation(typeof(KeywordViewModelValidation), "ValidateReplaceWrodWeb")]
        public string ReplaceWrodWeb
        {
            get
            {
                return _replaceWrodWeb;
            }
            set
            {
                // The stored value is trimmed, but Validate receives the value as passed in,
                // before trimming.
                _replaceWrodWeb = value.Trim();
                RaisePropertyChanged("ReplaceWrodWeb");
                Validate("ReplaceWrodWeb", value);
            }
        }
        private string _insertWrodAfterWeb = null;
        /// <summary>
        /// 网址后添加输入
        /// </summary>
        [CustomValidation(typeof(KeywordViewModelValidation), "ValidateInsertWrodAfterWeb")]
        public string InsertWrodAfterWeb
        {
            get
            {
                return _insertWrodAfterWeb;
            }
            set
            {
                // Unlike ReplaceWrodWeb, the appended text is stored untrimmed, so any spaces go
                // into the URL as typed.
                _insertWrodAfterWeb = value;
                RaisePropertyChanged("InsertWrodAfterWeb");
                 Validate("InsertWrodAfterWeb", value);
            }
        }
        private string _removeParameterFromWeb = null;
        /// <summary>
        /// 网址删除参数输入
        /// </summary>
        [CustomValidation(typeof(KeywordViewModelValidation), "ValidateRemoveParameterFromWeb")]
        public string RemoveParameterFromWeb
        {
            get
            {
                return _removeParameterFromWeb;
            }
            set
            {
                // This text is also the match text for getMatchParameter; when it is null or empty
                // no keyword matches, so the remove-parameter rule changes no URL.
                _removeParameterFromWeb = value;
                RaisePropertyChanged("RemoveParameterFromWeb");
                Validate("RemoveParameterFromWeb", value);
            }
        }
        private DelegateCommand  _modifyAdvanceWebCommand = null;
        /// <summary>
        ///修改命令
        /// </summary>
        public DelegateCommand ModifyAdvanceWebCommand
        {
            get
            {
                return _modifyAdvanceWebCommand;
            }
            set
            {
                _modifyAdvanceWebCommand = value;
                RaisePropertyChanged("ModifyAdvanceWebCommand");
            }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Only the cancel command is wired here; ModifyAdvanceWebCommand stays null until assigned
        /// through its setter.
        /// </summary>
        public AdvanceWebModifyViewModel()
        {
            this.CancleCommand = new DelegateCommand(this.Cancle);
            
        }
       
        #endregion
        #region Events
        private Visibility _isRemoveVisibility;
        /// <summary>
        /// 清空是否显示
        /// </summary>
        public System.Windows.Visibility IsRemoveVisibility
        {
            get { return _isRemoveVisibility; }
            set { _isRemoveVisibility = value; RaisePropertyChanged("IsRemoveVisibility"); }
        }
        #endregion
        #region PulicFunction
        /// <summary>
        /// 修改网址
        /// </summary>
        public void modifyWeb(ObservableCollection<KeywordEdit> SelectedKeywordList)
        {
            // Works on detached copies of the selected entities so the displayed rows keep their
            // old URL and status if the update fails or throws; only the eight listed fields are
            // carried over.
            List<Keyword> newSelectedKeywordList = new List<Keyword>();

            foreach (var item in SelectedKeywordList.Select(o => o.Entity).ToList())
            {
                newSelectedKeywordList.Add(new Keyword()
                {
                    KeywordID = item.KeywordID,
                    KeywordName = item.KeywordName,
                    IsEnabled = item.IsEnabled,
                    Price = item.Price,
                    OperationStatus = item.OperationStatus,
                    MatchType = item.MatchType,
                    URL = item.URL,
                    SearchEngineID = item.SearchEngineID
                });
            }

            newSelectedKeywordList = modifyAdvanceWeb(newSelectedKeywordList);
            // Any copy with SearchEngineID 10 is dropped: modifyAdvanceWeb sets that value on
            // copies whose new URL is over the length limit, and a copy that already carried 10
            // from its entity is dropped too. Example: 5 selected, 2 too long, so 3 are sent and
            // successCount is 3.
            newSelectedKeywordList = new List<Keyword>(newSelectedKeywordList.Where(o => o.SearchEngineID != 10).ToList());
            int successCount = newSelectedKeywordList.Count;
            if (newSelectedKeywordList != null && successCount > 0)
            {
                GoToBusyState("正在更新数据库...");
                // UpdateKeyWord is bound to a Func so it can run through BeginInvoke; this method
                // returns at once and the callback finishes the work on a thread-pool thread after
                // the busy state has been set.
                Func<List<Keyword>, OperationResult> funcUpdateKeyWord = KeywordBll.UpdateKeyWord;
                try
                {
                    funcUpdateKeyWord.BeginInvoke(newSelectedKeywordList, res =>
                    {
                        try
                        {
                            // The busy state is released before EndInvoke, so it ends even when
                            // EndInvoke throws.
                            this.ReleaseBusyState();

                            // EndInvoke returns the OperationResult or rethrows an exception
                            // raised inside UpdateKeyWord, which the catch below passes to
                            // ExceptionCommon while the window stays open.
                            OperationResult result = funcUpdateKeyWord.EndInvoke(res);
                            if (result.IfOk)
                            {
                                // Each sent copy is matched back to its displayed entity by
                                // KeywordID, and only URL and OperationStatus are written, to the
                                // first match; rows whose copies were dropped are not in this list
                                // and keep their old values.
                                foreach (var item in newSelectedKeywordList)
                                {
                                    //修改显示列表中数据的上下线状态为 有修改过但未提交 的状态
                                    if (SelectedKeywordList.Select(o => o.Entity).Where(o => o.KeywordID == item.KeywordID).ToList().Count > 0)
                                    {
                                        SelectedKeywordList.Select(o => o.Entity).Where(o => o.KeywordID == item.KeywordID).ToList()[0].URL = item.URL;
                                        SelectedKeywordList.Select(o => o.Entity).Where(o => o.KeywordID == item.KeywordID).ToList()[0].OperationStatus = item.OperationStatus;
                                    }
                                }
                                // Dropped copies count as failures: with 5 selected and 3 sent,
                                // the message reports 3 succeeded and 2 failed, and the window
                                // closes in both cases.
                                if (SelectedKeywordList.Count == successCount)
                                {
                                    MessageBoxInDispatcher.Show("关键词网址修改成功!");
                                }
                                else
                                {
                                    MessageBoxInDispatcher.Show(String.Format("关键词网址修改：{0}条成功，{1}条失败。", successCount, SelectedKeywordList.Count - successCount));
                                }
                                this.CloseWindow = true;
                            }
                            else
                            {
                                // When the update is not ok, the entities keep their old values,
                                // the failure is shown and the window stays open.
                                MessageBoxInDispatcher.Show(String.Format("关键词网址修改：{0}条成功，{1}条失败。", 0, SelectedKeywordList.Count));
                            }
                        }
                        catch (Exception exception)
                        {
                            ExceptionCommon.ExceptionCatch(exception);
                        }

                    }, null);
                }
                catch (Exception exception)
                {
                    // Reached when BeginInvoke itself throws; no callback will then run to release
                    // the busy state, so it is released here.
                    ReleaseBusyState();
                    ExceptionCommon.ExceptionCatch(exception);
                }
            }
            else
            {
                // Nothing is left to send, either because nothing was selected or because every
                // copy was dropped, so no update call is made; the message reports 0 succeeded and
                // all selected as failed, and the window still closes.
                MessageBoxInDispatcher.Show(String.Format("关键词修改：{0}条成功，{1}条失败。", successCount, SelectedKeywordList.Count - successCount));
                this.CloseWindow = true;
            }
        }
        #endregion

        #region Private Function
        /// <summary>
        /// 按所选规则修改关键词网址
        /// </summary>
        private List<Keyword> modifyAdvanceWeb(List<Keyword> keywordList)
        {
            // Applies at most one rule: the else-if chain checks replace, append,
            // remove-parameter, then clear, so when several boxes are set the earliest wins. When
            // none is set every copy comes back unchanged and is still sent. The list is changed
            // in place and returned.
            string newWeb = "";
           
            if (IsReplaceWebChecked == true)
            {
                //替换网址，编辑规则1.所有选中的，替换为新设置的网址
                foreach (var keywordEntity in keywordList)
                {
                    //拼接网址
                    if (ReplaceWrodWeb != null && ((ReplaceWrodWeb.Length > 7 && ReplaceWrodWeb.Substring(0, 7).Equals("http://", StringComparison.OrdinalIgnoreCase)) || (ReplaceWrodWeb.Length > 8 && ReplaceWrodWeb.Substring(0, 8).Equals("https://", StringComparison.OrdinalIgnoreCase))))
                    {
                        newWeb = ReplaceWrodWeb;
                    }
                    else
                    {
                        newWeb = "http://" + ReplaceWrodWeb;
                    }
                    //字符数验证1024           
                    if (ValidationURLLength(newWeb) == true)
                    { keywordEntity.SearchEngineID = 10; }
                    else
                    {
                        // ValidationURLLength returning true means too long: that copy keeps its
                        // old URL and is tagged with SearchEngineID 10 so modifyWeb leaves it out.
                        // Otherwise the URL is set and the status is passed through
                        // GetModifiedOperationStatus.
                        keywordEntity.URL = newWeb;
                        keywordEntity.OperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(keywordEntity.OperationStatus);
                    }
                }
            }
            else if (IsInsertAfterWebChecked == true)
            {
                //编辑规则2.所有选中的，在最后追加
                foreach (var keywordEntity in keywordList)
                {
                    //拼接网址
                    if (!string.IsNullOrEmpty(keywordEntity.URL))
                    {
                        newWeb = keywordEntity.URL + InsertWrodAfterWeb;
                    }
                    else
                    {
                        newWeb = "http://" + InsertWrodAfterWeb;
                    }
                    //字符数验证1024
                    if (ValidationURLLength(newWeb) == true)
                    { keywordEntity.SearchEngineID = 10; }
                    else
                    {
                        keywordEntity.URL = newWeb;
                        keywordEntity.OperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(keywordEntity.OperationStatus);
                    }
                }
            }
            else if (IsRemoveParameterFromWebChecked == true)
            {
                //编辑规则3.取出符合参数的
                List<Keyword> matchList = this.getMatchParameter(keywordList);

                //循环得到得到新的网址
                foreach (var keywordEntity in matchList)
                {
                    // Only keywords whose URL holds the parameter, per getMatchParameter, are
                    // rewritten and marked modified; the rest keep URL and status but stay in the
                    // returned list and are still sent to the update.
                    keywordEntity.URL = UrlPatameterRemove.getNewUrlAfterRemoveParameter(keywordEntity.URL, RemoveParameterFromWeb);
                    keywordEntity.OperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(keywordEntity.OperationStatus);
                }
            }
            else if (IsRemoveWebChecked == true)
            {
                //编辑规则4.直接清空
                foreach (var keywordEntity in keywordList)
                {
                    // Clearing sets URL to null rather than to an empty string, and no length
                    // check is done because nothing is added.
                    keywordEntity.URL = null;
                    keywordEntity.OperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(keywordEntity.OperationStatus);
                }
            }
            return keywordList;
        }
        /// <summary>
        ///验证网址长度
        /// </summary>
        /// <param name="url"></param>
        /// <returns> true超出Length </returns>
        private bool ValidationURLLength(string url)
        {
            // Characters with a code above 255 count as two and all others as one, so the 1024
            // limit is in this weighted unit rather than in string length; a null url weighs zero.
            // Example: 1000 ASCII characters plus 13 Chinese characters weigh 1026, so the method
            // returns true.
            bool result = false;
            int length = 0;


            if (url != null)
            {
                foreach (char c in url)
                {
                    if (c > 255)
                    {
                        length = length + 2;
                    }
                    else
                    {
                        length++;
                    }
                }
            }

            if (length > 1024)
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// 取出包含删除参数的关键词
        /// </summary>
        /// <param name="keywordList">所有关键词</param>
        /// <returns> 包含参数的关键词列表</returns>
        public List<Keyword> getMatchParameter(List<Keyword> keywordList)
        {
            List<Keyword> matchList = new List<Keyword>();
            if (IsRemoveParameterFromWebChecked == true && RemoveParameterFromWeb != null && RemoveParameterFromWeb.Length > 0)
            {
                string fuzzyMatchParameter = RemoveParameterFromWeb;
                //取出包含参数的列表
                foreach (var keywordEntity in keywordList)
                {
                    if (keywordEntity.URL != null && keywordEntity.URL.Contains("?"))
                    {
                        // Comparing the index of ? with the index of ? plus the text makes sure
                        // the text follows the first ? in the URL, not a later ? inside the query.
                        if (keywordEntity.URL.Contains("?" + fuzzyMatchParameter) && keywordEntity.URL.IndexOf("?") == keywordEntity.URL.IndexOf("?" + fuzzyMatchParameter))
                        {
                            matchList.Add(keywordEntity);
                        }
                        else if (keywordEntity.URL.Contains("&" + fuzzyMatchParameter))
                        {
                            matchList.Add(keywordEntity);
                        }
                    }
                }
            }
            return matchList;
        }
        #endregion
    }
}
