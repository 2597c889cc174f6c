/*
 * Backs a dialog that adds a prefix or suffix to the keyword name or the URL of the selected
 * keywords, either editing them in place or saving the results as new copies. The view binds the
 * target field (ComboBoxSelectedItem), the before/after flags, the copy flag and InsertWord.
 * insertWrod works on detached copies of the selected entities, rewrites them through
 * getInsertWordBeforeOrAfter, drops rejected ones and sends the rest to KeywordBusiness on a
 * worker thread. Rejected items are marked by setting SearchEngineID to 10 and are filtered out
 * between steps. Results are reported by message box, and CloseWindow and Confirmed are set to
 * drive the view's closing.
 */
namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Collections.ObjectModel;
    using Melrenia.BRISAVO.Client.DataModels;
    using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
    using Melrenia.BRISAVO.Client.WPF.Business;
    using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
    using Melrenia.BRISAVO.Client.WPF.Common;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.Composition;
    using Melrenia.BRISAVO.Client.WPF.Common.Extend;
    using ViewModels.KeywordVM;
    using System.Text.RegularExpressions;
    using Microsoft.Practices.Prism.Commands;

    /// <summary>
    /// NonShared makes MEF build a fresh view model for every import, so flags and text from one
    /// dialog do not carry over to the next.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class WrodInsertViewModel : DataErrorInfoBase
    {
        public WrodInsertViewModel()
        {
            // The cancel command is the only command wired here; it runs WindowsCancel.
            WindowsCancelCommand = new DelegateCommand(WindowsCancel);
        }

        private KeywordBusiness _keywordBusiness;
        public KeywordBusiness KeywordBll
        {
            get
            {
                // Each read builds a new KeywordBusiness and overwrites the field, so every call
                // in insertWrod, including the async ones, uses its own instance.
                _keywordBusiness = new KeywordBusiness();
                return _keywordBusiness;
            }
        }


        private string _insertWord;
        /// <summary>
        /// The rule named here is checked by the Validate call in the setter below, not only by the
        /// binding.
        /// </summary>
        [CustomValidation(typeof(WrodInsertViewModel), "ValidateInsertWord")]
        public string InsertWord
        {
            get
            {
                return _insertWord;
            }

            set
            {
                _insertWord = value;
                RaisePropertyChanged("InsertWord");
                // Validate runs after the change notification on every set, so the error state
                // always reflects the current text.
                Validate();
            }
        }

        private bool _buttonEnabled = true;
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

        /// <summary>
        /// Only null or empty text fails; a string of spaces passes and would be inserted as is.
        /// The error is tied to the InsertWord member so the view can flag that field.
        /// </summary>
        public static ValidationResult ValidateInsertWord(string insertWord, ValidationContext vc)
        {
            if (insertWord == null || insertWord.Length <= 0)
            {
                List<string> members = new List<string>();
                members.Add("InsertWord");
                return new ValidationResult("添加不能为空！", members);
            }
            return ValidationResult.Success;
        }

        private bool _isInsertBefore;
        public bool IsInsertBefore
        {
            get
            {
                return _isInsertBefore;
            }
            set
            {
                _isInsertBefore = value;
                RaisePropertyChanged("IsInsertBefore");
            }
        }

        private bool _isInsertAfter;
        public bool IsInsertAfter
        {
            get
            {
                return _isInsertAfter;
            }
            set
            {
                _isInsertAfter = value;
                RaisePropertyChanged("IsInsertAfter");
            }
        }

        private List<string> _ComboBoxItem;
        public List<string> ComboBoxItem
        {
            get
            {
                return _ComboBoxItem;
            }
            set
            {
                _ComboBoxItem = value;
                RaisePropertyChanged("ComboBoxItem");
            }
        }

        private bool _isInsertAfterCopy;
        public bool IsInsertAfterCopy
        {
            get
            {
                return _isInsertAfterCopy;
            }
            set
            {
                _isInsertAfterCopy = value;
                RaisePropertyChanged("IsInsertAfterCopy");
            }
        }
        /// <summary>
        /// A plain field with no change notification; it is read only in the ComboBoxSelectedItem
        /// setter, so it must be set before the selection to have any effect.
        /// </summary>
        public bool IsKeyWordInsert = false;
        private string _ComboBoxSelectedItem;
        public string ComboBoxSelectedItem
        {
            get
            {
                return _ComboBoxSelectedItem;
            }
            set
            {
                _ComboBoxSelectedItem = value;
                // Choosing the URL target in keyword mode unchecks copying and disables its
                // checkbox; any other target, or URL outside keyword mode, re-enables the checkbox
                // but leaves its checked state unchanged.
                if ((value == "访问URL") && IsKeyWordInsert)
                {
                    IsInsertAfterCopy = false;
                    IsCopyCheckboxEnable = false;
                }
                else
                {
                    IsCopyCheckboxEnable = true;
                }
                RaisePropertyChanged("ComboBoxSelectedItem");
            }
        }

        private bool _isCopyCheckboxEnable;
        public bool IsCopyCheckboxEnable
        {
            get
            {
                return _isCopyCheckboxEnable;
            }
            set
            {
                _isCopyCheckboxEnable = value;
                RaisePropertyChanged("IsCopyCheckboxEnable");
            }
        }

        private string _fixedInsertString;
        public string FixedInsertString
        {
            get
            {
                return _fixedInsertString;
            }
            set
            {
                _fixedInsertString = value;
                RaisePropertyChanged("FixedInsertString");
            }
        }

        private DelegateCommand _attachWrodCommand;
        public DelegateCommand AttachWrodCommand
        {
            get
            {
                return _attachWrodCommand;
            }
            set
            {
                _attachWrodCommand = value;
                RaisePropertyChanged("AttachWrodCommand");
            }
        }
        /// <summary>
        /// Runs the whole insert: copy, filter, rewrite, existence check, optional Google limit
        /// check, then an async add (copy) or update (in place). For example, 5 selected in
        /// in-place keyword mode with 3 New: if 1 is too long and 1 already exists, successCount is
        /// 1 and the message reports 1 success and 4 failures.
        /// </summary>
        public void insertWrod(ObservableCollection<KeywordEdit> SelectedKeywordList)
        {
            GoToBusyState("正在插入前后缀...");
            List<Keyword> newSelectedKeywordList = new List<Keyword>();
            //将得到的选中广告词保存到本地变量
            foreach (var model in SelectedKeywordList.Select(o => o.Entity).ToList())
            {
                // Only the listed fields are copied, so edits stay off the bound entities until an
                // update succeeds and is written back.
                newSelectedKeywordList.Add(new Keyword()
                {
                    AdGroupID = model.AdGroupID,
                    KeywordID = model.KeywordID,
                    KeywordName = model.KeywordName,
                    IsEnabled = model.IsEnabled,
                    Price = model.Price,
                    OperationStatus = model.OperationStatus,
                    MatchType = model.MatchType,
                    URL = model.URL,
                    SearchEngineID = model.SearchEngineID
                });
            }

            // With no selection only the busy state is released and the window stays open.
            if (newSelectedKeywordList != null && newSelectedKeywordList.Count > 0)
            {
                //如果是关键词并且不是复制操作需要对保持不变的进行过滤
                if (ComboBoxSelectedItem.Trim().Equals("关键词") && !IsInsertAfterCopy)
                {
                    newSelectedKeywordList =
                        new List<Keyword>(newSelectedKeywordList.Where(o => o.OperationStatus == (int)OperationStatus.New).ToList());
                    //如果过滤后还存在对象向下执行
                    if (newSelectedKeywordList != null && newSelectedKeywordList.Count > 0)
                    {
                        getInsertWordBeforeOrAfter(newSelectedKeywordList);
                    }
                }
                else
                {
                    // URL targets and copies rewrite every selected keyword.
                    getInsertWordBeforeOrAfter(newSelectedKeywordList);
                }

                //设置导入前验证后的Validate状态
                newSelectedKeywordList = new List<Keyword>(newSelectedKeywordList.Where(o => o.SearchEngineID != 10).ToList());

                // Copies lose the IDs of their sources before the existence check and the add.
                if (IsInsertAfterCopy)//如果是复制，关键词ID置为0
                {
                    foreach (var item in newSelectedKeywordList)
                    {
                        item.KeywordID = 0;
                    }
                }
                List<bool> existsFlags = new List<bool>();
                try
                {
                    // Returns one flag per keyword, matched by index; a true flag rejects that
                    // keyword below. The result must hold at least as many entries as
                    // newSelectedKeywordList.
                    existsFlags = KeywordBll.GetKeywordValidateData(newSelectedKeywordList);
                }
                catch (Exception ex)
                {
                    // Busy state is released before the error is reported; the window stays open.
                    ReleaseBusyState();
                    ExceptionCommon.ExceptionCatch(ex);
                    return;
                }

                for (int i = 0; i < newSelectedKeywordList.Count; i++)
                {
                    if (existsFlags[i])
                    {
                        newSelectedKeywordList[i].SearchEngineID = 10;
                    }
                }

                newSelectedKeywordList = new List<Keyword>(newSelectedKeywordList.Where(o => o.SearchEngineID != 10).ToList());

                // Everything dropped by the status filter, the length limit or the existence check
                // counts as failed, since failures are reported as the selection count minus this
                // value.
                int successCount = newSelectedKeywordList.Count;
                if (newSelectedKeywordList != null && successCount > 0)
                {
                    //谷歌推广单元关键词上限5000验证
                    if (IsInsertAfterCopy)
                    {
                        // Only the first keyword's engine and AdGroupID are checked, so the
                        // selection is treated as one ad group.
                        if (newSelectedKeywordList.First().SearchEngineID == (long)KeywordSearchEngineIDEnum.Google)
                        {
                            int existKeywordCount = 0;
                            try
                            {
                                existKeywordCount = KeywordBll.GetKeywordGoogleValidate(newSelectedKeywordList.First().AdGroupID, successCount);
                            }
                            catch (Exception ex)
                            {
                                ReleaseBusyState();
                                ExceptionCommon.ExceptionCatch(ex);
                                return;
                            }
                            // The returned count is treated as already including the new keywords:
                            // with 5010 returned and 20 to add, the message reports 4990 existing
                            // and 20 to add.
                            if (existKeywordCount > (int)KeywordCountForGoogleEnum.Ad)
                            {
                                ReleaseBusyState();
                                MessageBoxInDispatcher.Show(string.Format("该推广单元下已有{0}条数据，现要添加{1}条有效数据使该推广单元下关键词超出了5000条！操作被取消！", existKeywordCount - successCount, successCount));
                                CloseWindow = true;
                                return;
                            }
                        }
                    }

                    //复制关键词------------------------------------------------------------
                    if (IsInsertAfterCopy)
                    {
                        // BeginInvoke runs AddKeywordsModel on a thread-pool thread, and the
                        // callback below also runs on that worker thread, not the UI thread.
                        System.Func<List<Keyword>, OperationResult> funcAddKeywordsModel = new Func<List<Keyword>, OperationResult>(KeywordBll.AddKeywordsModel);
                        try
                        {
                            AsyncCallback backCopyCall = (IAsyncResult res) =>
                                {
                                    try
                                    {
                                        // Busy state is cleared first so it is released even if
                                        // EndInvoke rethrows an exception from AddKeywordsModel,
                                        // which the catch below handles.
                                        ReleaseBusyState();
                                        OperationResult result = funcAddKeywordsModel.EndInvoke(res);

                                        if (result.IfOk)
                                        {
                                            if (SelectedKeywordList.Count == successCount)
                                            {
                                                MessageBoxInDispatcher.Show("关键词前后缀插入成功！");
                                            }
                                            else
                                            {
                                                MessageBoxInDispatcher.Show(string.Format("关键词前后缀插入：{0}条成功，{1}条失败。", successCount, SelectedKeywordList.Count - successCount));
                                            }
                                            // Confirmed is set only for a successful copy; the
                                            // in-place path never sets it.
                                            Confirmed = true;
                                        }
                                        else
                                        {
                                            MessageBoxInDispatcher.Show("关键词前后缀插入失败！" + result.ErrorMessage);
                                        }

                                        // The window closes whether or not the add succeeded, but
                                        // not when EndInvoke throws.
                                        CloseWindow = true;
                                    }
                                    catch (Exception ex)
                                    {
                                        ExceptionCommon.ExceptionCatch(ex);
                                    }
                                };
                            funcAddKeywordsModel.BeginInvoke(newSelectedKeywordList, backCopyCall, null);
                        }
                        catch (Exception ex)
                        {
                            // This catch only covers failures while starting the call; errors
                            // inside it surface in the callback.
                            ReleaseBusyState();
                            ExceptionCommon.ExceptionCatch(ex);
                        }
                    }
                    else
                    {
                        // In-place path: same async pattern, calling UpdateKeyWord with the
                        // rewritten copies.
                        System.Func<List<Keyword>, OperationResult> funcUpdateKeyWord = new Func<List<Keyword>, OperationResult>(KeywordBll.UpdateKeyWord);
                        try
                        {
                            AsyncCallback backInsertCall = (IAsyncResult res) =>
                                {
                                    try
                                    {
                                        ReleaseBusyState();
                                        OperationResult result = funcUpdateKeyWord.EndInvoke(res);

                                        if (result.IfOk)
                                        {
                                            #region 按照操作结果更改绑定的列表
                                            // Writes name, URL and status back to the bound
                                            // entities matched by KeywordID; entities whose copies
                                            // were dropped keep their old values.
                                            foreach (var item in newSelectedKeywordList)
                                            {
                                                if (SelectedKeywordList.Select(o => o.Entity).Where(o => o.KeywordID == item.KeywordID).ToList().Count > 0)
                                                {
                                                    SelectedKeywordList.Select(o => o.Entity).Where(o => o.KeywordID == item.KeywordID).ToList()[0].KeywordName = item.KeywordName;
                                                    SelectedKeywordList.Select(o => o.Entity).Where(o => o.KeywordID == item.KeywordID).ToList()[0].URL = item.URL;
                                                    SelectedKeywordList.Select(o => o.Entity).Where(o => o.KeywordID == item.KeywordID).ToList()[0].OperationStatus = item.OperationStatus;
                                                }
                                            }
                                            #endregion

                                            if (SelectedKeywordList.Count == successCount)
                                            {
                                                MessageBoxInDispatcher.Show("关键词前后缀插入成功！");
                                            }
                                            else
                                            {
                                                MessageBoxInDispatcher.Show(string.Format("关键词前后缀插入：{0}条成功，{1}条失败。", successCount, SelectedKeywordList.Count - successCount));
                                            }
                                        }
                                        else
                                        {
                                            MessageBoxInDispatcher.Show("关键词前后缀插入失败！" + result.ErrorMessage);
                                        }

                                        CloseWindow = true;
                                    }
                                    catch (Exception ex)
                                    {
                                        ExceptionCommon.ExceptionCatch(ex);
                                    }
                                };
                            funcUpdateKeyWord.BeginInvoke(newSelectedKeywordList, backInsertCall, null);
                        }
                        catch (Exception ex)
                        {
                            ReleaseBusyState();
                            ExceptionCommon.ExceptionCatch(ex);
                        }
                    }
                }
                else
                {
                    // Nothing survived filtering, so the message shows 0 successes and the whole
                    // selection as failures, then the window closes without a server call.
                    ReleaseBusyState();
                    MessageBoxInDispatcher.Show(string.Format("关键词前后缀插入：{0}条成功，{1}条失败。", successCount, SelectedKeywordList.Count - successCount));
                    CloseWindow = true;
                }
            }
            else
            {
                // Empty selection: no message and no close.
                ReleaseBusyState();
            }
        }

        /// <summary>
        /// Rewrites the chosen field of each keyword in place; if neither IsInsertBefore nor
        /// IsInsertAfter is set, or the target is neither value, nothing changes.
        /// </summary>
        private List<Keyword> getInsertWordBeforeOrAfter(List<Keyword> keywordList)
        {
            switch (ComboBoxSelectedItem.Trim())
            {
                case "关键词":
                    if (IsInsertBefore)
                    {
                        foreach (var item in keywordList)
                        {
                            string newValue = getNewStringInsertBefore(item.KeywordName, InsertWord);
                            int newValueByteCount = newValue.GetByteCount();
                            // Keyword names are limited to 40 bytes as counted by the GetByteCount
                            // extension; a name of 38 bytes plus a 3-byte insert gives 41 and is
                            // rejected, keeping its old name.
                            if (newValueByteCount > 40)
                            {
                                item.SearchEngineID = 10;
                            }
                            else
                            {
                                item.KeywordName = newValue;
                                // The new status is derived from the current one, so the copy
                                // records that it was modified.
                                item.OperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(item.OperationStatus);
                            }
                        }
                    }
                    else if (IsInsertAfter)
                    {
                        foreach (var item in keywordList)
                        {
                            string newValue = getNewStringInsertAfter(item.KeywordName, InsertWord);
                            int newValueByteCount = newValue.GetByteCount();
                            if (newValueByteCount > 40)
                            {
                                item.SearchEngineID = 10;
                            }
                            else
                            {
                                item.KeywordName = newValue;
                                item.OperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(item.OperationStatus);
                            }
                        }
                    }
                    break;
                case "访问URL":
                    if (IsInsertBefore)
                    {
                        foreach (var item in keywordList)
                        {
                            // Prefixing a URL goes after its scheme, while suffixing below is a
                            // plain append.
                            string newValue = getURLNewStringInsertBefore(item.URL, InsertWord);
                            int newValueByteCount = newValue.GetByteCount();
                            // Same rejection marker as for names, with the limit taken from
                            // URLMaxLength.
                            if (newValueByteCount > (int)KeywordFieldDataTypeEnum.URLMaxLength)
                            {
                                item.SearchEngineID = 10;
                            }
                            else
                            {
                                item.URL = newValue;
                                item.OperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(item.OperationStatus);
                            }
                        }
                    }
                    else if (IsInsertAfter)
                    {
                        foreach (var item in keywordList)
                        {
                            string newValue = getNewStringInsertAfter(item.URL, InsertWord);
                            int newValueByteCount = newValue.GetByteCount();
                            if (newValueByteCount > (int)KeywordFieldDataTypeEnum.URLMaxLength)
                            {
                                item.SearchEngineID = 10;
                            }
                            else
                            {
                                item.URL = newValue;
                                item.OperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(item.OperationStatus);
                            }
                        }
                    }
                    break;
            }
            // The list is mutated in place; callers ignore the returned reference.
            return keywordList;
        }

        /// <summary>
        /// Plain prepend; oldString must not be null here.
        /// </summary>
        private string getNewStringInsertBefore(string oldString, string insertString)
        {
            return oldString.Insert(0, insertString);
        }
        private string getURLNewStringInsertBefore(string oldString, string insertString)
        {
            string result = oldString;
            Regex regex = new Regex(@"^([a-zA-Z][a-zA-Z0-9+.\-]*:\/\/)?");
            if (!string.IsNullOrEmpty(oldString))
            {
                Match match = regex.Match(oldString);
                string scheme = match.Groups[1].Success ? match.Value : "http://";
                result = scheme + insertString + oldString.Substring(match.Length);
            }
            else
            {
                result = "http://" + insertString;
            }
            return result;
        }
        private string getNewStringInsertAfter(string oldString, string insertString)
        {
            // A null value is treated as empty, so the result is just the insert.
            if (oldString == null)
                oldString = string.Empty;
            return oldString.Insert(oldString.Length, insertString);
        }


        /// <summary>
        /// Starts as null; setting true tells the view to close through the change notification.
        /// </summary>
        private bool? _closeWindow = null;
        public bool? CloseWindow
        {
            get { return _closeWindow; }
            set
            {
                _closeWindow = value;
                RaisePropertyChanged("CloseWindow");
            }
        }

        #region 窗口取消按钮
        private DelegateCommand _windowsCancelCommand;
        public DelegateCommand WindowsCancelCommand
        {
            get
            {
                return _windowsCancelCommand;
            }
            set
            {
                _windowsCancelCommand = value;
                RaisePropertyChanged("WindowsCancelCommand");
            }
        }

        private void WindowsCancel()
        {
            // Confirmed is set before CloseWindow so it is already false when the close
            // notification fires.
            Confirmed = false;
            CloseWindow = true;
        }
        #endregion
    }
}
