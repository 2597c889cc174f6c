/*
 * Inserts a word before or after the name or the URL of a batch of selected keywords, then saves
 * the results as updates or as new copies. insertWrod copies the selected entities and lets
 * insertWrodAction rewrite each copy through the small string helpers. A copy that breaks a byte
 * limit is marked with SearchEngineID 10 and later dropped. The remaining copies pass a
 * server-side validation and, in one copy case, a 5000 limit check, and are then saved through a
 * KeywordBusiness delegate started with BeginInvoke. That callback reports the outcome, writes
 * updated fields back to the originals and sets CloseWindow. The combo choice, the two
 * insert-position flags and IsInsertAfterCopy decide which path runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common.Services;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Client.WPF.Common.Extend;
using Microsoft.Practices.Prism.Commands;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM
{
    /// <summary>
    /// MEF builds a new instance for each import because of the NonShared policy, so every dialog
    /// gets its own selections and flags.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export]

    public class WrodInsertViewModel : DataErrorInfoBase
    {
        private KeywordBusiness _keywordBll;
        /// <summary>
        /// Each read builds a fresh KeywordBusiness and overwrites the field, so calls made through
        /// this property never share an instance. In insertWrod the validation, the limit check and
        /// the save each use a different one.
        /// </summary>
        public KeywordBusiness KeywordBll
        {
            get
            {
                _keywordBll = new KeywordBusiness();
                return _keywordBll;
            }
        }
        private string _insertWord;
        /// <summary>
        /// The validation method is named by a string, so renaming ValidateInsertWord breaks this
        /// attribute without a compile error.
        /// </summary>
        [CustomValidation(typeof(WrodInsertViewModel), "ValidateInsertWord")]
        public string InsertWord
        {
            get { return _insertWord; }
            // Validate runs after the change notification on every assignment, so the error state
            // follows each edit of the word.
            set { _insertWord = value; RaisePropertyChanged("InsertWord"); Validate(); }
        }

        /// <summary>
        /// Starts true and is set true again in the constructor; nothing in this class turns it
        /// off.
        /// </summary>
        private bool _isButtonEnabled = true;
        public bool ButtonEnabled
        {
            get { return _isButtonEnabled; }
            set
            {
                _isButtonEnabled = value;
                RaisePropertyChanged("ButtonEnabled");
            }
        }
        /// <summary>
        /// Returns a failed result tied to the member name InsertWord when the word is null or has
        /// length zero. Whitespace-only text passes, since only the length is checked.
        /// </summary>
        public static ValidationResult ValidateInsertWord(String insertWord, ValidationContext vc)
        {
            if (insertWord == null || insertWord.Length <= 0)
            {
                List<string> memberNameList = new List<string>();

                memberNameList.Add("InsertWord");

                return new ValidationResult("插入词能为空！", memberNameList);
            }

            return ValidationResult.Success;
        }
        private bool _isInsertBefore;
        /// <summary>
        /// Together with IsInsertAfter, this picks where insertWrodAction puts the word. If both
        /// are true, before wins because it is tested first; if neither is, no keyword is changed.
        /// </summary>
        public bool IsInsertBefore
        {
            get { return _isInsertBefore; }
            set
            {
                _isInsertBefore = value;
                RaisePropertyChanged("IsInsertBefore");
            }
        }
        private bool _isInsertAfter;
        public bool IsInsertAfter
        {
            get { return _isInsertAfter; }
            set
            {
                _isInsertAfter = value;
                RaisePropertyChanged("IsInsertAfter");
            }
        }
        private List<string> _comboBoxItem;
        public List<string> ComboBoxItem
        {
            get { return _comboBoxItem; }
            set
            {
                _comboBoxItem = value;
                RaisePropertyChanged("ComboBoxItem");
            }
        }

        /// <summary>
        /// When true, the batch is saved as new keywords through AddKeywordsModel with KeywordID
        /// reset to 0. When false, the existing keywords are updated through UpdateKeyWord.
        /// </summary>
        private bool _isInsertAfterCopy;
        public bool IsInsertAfterCopy
        {
            get { return _isInsertAfterCopy; }
            set { _isInsertAfterCopy = value; RaisePropertyChanged("IsInsertAfterCopy"); }
        }
        /// <summary>
        /// This is a plain field with no change notification. It must be set before
        /// ComboBoxSelectedItem is assigned, because the setter reads it only at the moment of
        /// assignment.
        /// </summary>
        public bool IsKeyWordInsert = false;

        private string _comboBoxSelectedItem;
        public string ComboBoxSelectedItem
        {
            get { return _comboBoxSelectedItem; }
            set
            {
                _comboBoxSelectedItem = value;
                // Choosing the first entry of KeywordDataModel.TypeList while IsKeyWordInsert is
                // set turns copy mode off and disables the checkbox. Any other choice re-enables
                // the checkbox but leaves IsInsertAfterCopy as it was.
                if (value == KeywordDataModel.TypeList.ElementAt(0) && IsKeyWordInsert)
                {
                    this.IsInsertAfterCopy = false;
                    this.IsCopyCheckboxEnable = false;
                }
                else
                {
                    this.IsCopyCheckboxEnable = true;
                }
                RaisePropertyChanged("ComboBoxSelectedItem");                
            }
        }

        /// <summary>
        /// Starts false, so the copy checkbox stays disabled until ComboBoxSelectedItem or a caller
        /// sets it.
        /// </summary>
        private bool _isCopyCheckboxEnable;
       
        public bool IsCopyCheckboxEnable
        {
            get { return _isCopyCheckboxEnable; }
            set { _isCopyCheckboxEnable = value; RaisePropertyChanged("IsCopyCheckboxEnable"); }
        }

        private string _fixedInsertString;
        public string FixedInsertString
        {
            get { return _fixedInsertString; }
            set { _fixedInsertString = value; RaisePropertyChanged("FixedInsertString"); }
        }
        
        DelegateCommand _addKeywordCommand;
        public DelegateCommand AttachWrodCommand
        {
            get { return _addKeywordCommand; }
            set { _addKeywordCommand = value; RaisePropertyChanged("AttachWrodCommand"); }
        }

        /// <summary>
        /// This is the dialog's main action. It works on copies of the selected entities, so the
        /// originals change only in the write-back after a successful update. The GoToBusyState
        /// call must be matched by ReleaseBusyState on every path, either directly or inside the
        /// asynchronous callback.
        /// </summary>
        public void insertWrod(ObservableCollection<KeywordEdit> SelectedKeywordList)
        {
            GoToBusyState("正在处理数据...");
            List<Keyword> newSelectedKeywordList = new List<Keyword>();
            

            #region newSelecKeywordList

            // Copies nine fields into new Keyword objects. Later steps overwrite KeywordID,
            // KeywordName, URL, OperationStatus and SearchEngineID on these copies without
            // touching the bound entities.
            foreach (var item in SelectedKeywordList.Select(p => p.Entity).ToList())
            {
                Keyword entity = new Keyword();
                entity.AdGroupID = item.AdGroupID;
                entity.KeywordID = item.KeywordID;
                entity.KeywordName = item.KeywordName;
                entity.IsEnabled = item.IsEnabled;
                entity.Price = item.Price;
                entity.OperationStatus = item.OperationStatus;
                entity.MatchType = item.MatchType;
                entity.URL = item.URL;
                entity.SearchEngineID = item.SearchEngineID;

                newSelectedKeywordList.Add(entity);
            }

            #endregion

            if (newSelectedKeywordList != null && newSelectedKeywordList.Count > 0)
            {

                int successCount;

                // ComboBoxSelectedItem must be non-null here, because Trim is called on it. For
                // the 添加文件夹 choice outside copy mode, only copies with OperationStatus 1 go on,
                // and the rest count as failed in the final message. insertWrodAction has no case
                // for this value, so the kept copies keep their name and URL.
                if (this.ComboBoxSelectedItem.Trim().Equals("添加文件夹") && !this.IsInsertAfterCopy)
                {
                    newSelectedKeywordList =
                        new List<Keyword>(newSelectedKeywordList.Where(a => a.OperationStatus == 1).ToList());

                    if (newSelectedKeywordList != null && newSelectedKeywordList.Count > 0)
                    {
                        insertWrodAction(newSelectedKeywordList);
                    }
                }
                else
                {
                    insertWrodAction(newSelectedKeywordList);
                }

                // Drops every copy with SearchEngineID 10. These include those insertWrodAction
                // marked because the new name passed 40 bytes or the new URL passed 1024, so they
                // are never validated or saved.
                newSelectedKeywordList =
                    new List<Keyword>(newSelectedKeywordList.Where(a => a.SearchEngineID != 10).ToList());

                // In copy mode each surviving copy gets KeywordID 0 before validation and the add
                // call. The write-back by KeywordID exists only on the update path, so it never
                // meets these zeroed IDs.
                if (IsInsertAfterCopy)
                {
                    foreach (var item in newSelectedKeywordList)
                    {
                        item.KeywordID = 0;
                    }
                }

                // GetKeywordValidateData returns one flag per keyword, read by position below, so
                // it must return at least as many entries as it was given. If the call throws, the
                // busy state is released, the error is reported, and the dialog stays open.
                var keywordFilterValidateList = new List<bool>();

                try
                {
                    keywordFilterValidateList = KeywordBll.GetKeywordValidateData(newSelectedKeywordList);
                }
                catch (Exception ex)
                {
                    ReleaseBusyState();

                    ExceptionCommon.ExceptionCatch(ex);

                    return;
                }

                // A true flag marks the copy at the same index with SearchEngineID 10, so the next
                // filter removes it exactly like an over-length copy.
                for (var i = 0; i < newSelectedKeywordList.Count; i++)
                {
                    if (keywordFilterValidateList[i])
                    {
                        newSelectedKeywordList[i].SearchEngineID = 10;
                    }
                }

                newSelectedKeywordList =
                    new List<Keyword>(newSelectedKeywordList.Where(a => a.SearchEngineID != 10).ToList());

                // successCount is what survives every filter, and the messages compare it with the
                // original selection size. Example: 10 selected, 2 over the length limit and 1
                // flagged by validation give successCount 7. The partial message then gets 7 as
                // {0} and 3 as {1}.
                successCount = newSelectedKeywordList.Count;

                if (newSelectedKeywordList != null && successCount > 0)
                {
                    // The limit check runs only in copy mode when the first remaining copy has
                    // SearchEngineID 2, so the first item decides for the whole batch. Every other
                    // case goes straight to the save.
                    if (!IsInsertAfterCopy || newSelectedKeywordList.First().SearchEngineID != 2)
                    {
                        if (IsInsertAfterCopy)
                        {
                            // BeginInvoke runs AddKeywordsModel on a thread-pool thread through
                            // the delegate's asynchronous pattern. insertWrod returns at once, and
                            // the busy state, the messages and closing all happen in the callback.
                            Func<List<Keyword>, OperationResult> funcAddKeywordsModel = KeywordBll.AddKeywordsModel;
                            try
                            {
                                funcAddKeywordsModel.BeginInvoke(newSelectedKeywordList, res =>
                            {
                                try
                                {
                                    // ReleaseBusyState comes before EndInvoke, so the busy state
                                    // is cleared even when EndInvoke rethrows an exception from
                                    // the save. The catch below hands that exception to
                                    // ExceptionCommon.
                                    ReleaseBusyState();

                                    var result = funcAddKeywordsModel.EndInvoke(res);
                                    if (result.IfOk)
                                    {
                                        if (SelectedKeywordList.Count == successCount)
                                        {
                                            MessageBoxInDispatcher.Show(ResourceString.GetResString(MessageKey.OperationSucceeded));
                                        }
                                        else
                                        {
                                            // The resource text supplies the {0} placeholder and
                                            // the appended line uses {1}. successCount fills the
                                            // first, and the number of selected keywords that did
                                            // not survive fills the second.
                                            MessageBoxInDispatcher.Show(string.Format(ResourceString.GetResString(MessageKey.OperationPartialSucceeded) + "\n操作失败的关键词数：{1}", successCount, SelectedKeywordList.Count - successCount));
                                        }
                                        // Only the add paths set Confirmed; the update paths close
                                        // without it. CloseWindow is set whether IfOk is true or
                                        // false, but not when the callback throws.
                                        this.Confirmed = true;
                                    }
                                    else
                                    {
                                        MessageBoxInDispatcher.Show(ResourceString.GetResString(MessageKey.OperationFailed) + result.ErrorMessage);
                                    }
                                    CloseWindow = true;
                                }
                                catch (Exception ex)
                                {
                                    ExceptionCommon.ExceptionCatch(ex);
                                }
                            }, null);
                            }
                            catch (Exception ex)
                            {
                                // This catches a failure to start the asynchronous call. The
                                // callback never runs in that case, so the busy state must be
                                // released here.
                                ReleaseBusyState();
                                ExceptionCommon.ExceptionCatch(ex);
                            }
                        }
                        else
                        {
                            // The update path keeps the original KeywordIDs, so the results can be
                            // matched back to the bound entities after the save.
                            Func<List<Keyword>, OperationResult> funcUpdateKeyWord = KeywordBll.UpdateKeyWord;
                            try
                            {
                                funcUpdateKeyWord.BeginInvoke(newSelectedKeywordList, res =>
                                {
                                    try
                                    {
                                        ReleaseBusyState();

                                        OperationResult result = funcUpdateKeyWord.EndInvoke(res);
                                        if (result.IfOk)
                                        {
                                            // After a successful update, the new name, URL and
                                            // operation status are written to the first original
                                            // entity with the same KeywordID. Copies whose ID
                                            // matches no original are skipped.
                                            foreach (var item in newSelectedKeywordList)
                                            {
                                                if (SelectedKeywordList.Select(p => p.Entity).Where(a => a.KeywordID == item.KeywordID).ToList().Count > 0)
                                                {
                                                    SelectedKeywordList.Select(p => p.Entity).Where(a => a.KeywordID == item.KeywordID).ToList()[0].KeywordName = item.KeywordName;
                                                    SelectedKeywordList.Select(p => p.Entity).Where(a => a.KeywordID == item.KeywordID).ToList()[0].URL = item.URL;
                                                    SelectedKeywordList.Select(p => p.Entity).Where(a => a.KeywordID == item.KeywordID).ToList()[0].OperationStatus = item.OperationStatus;
                                                }
                                            }

                                            if (SelectedKeywordList.Count == successCount)
                                            {
                                                MessageBoxInDispatcher.Show(ResourceString.GetResString(MessageKey.OperationSucceeded));
                                            }
                                            else
                                            {
                                                MessageBoxInDispatcher.Show(string.Format(ResourceString.GetResString(MessageKey.OperationPartialSucceeded) + "\n操作失败的关键词数：{1}", successCount, SelectedKeywordList.Count - successCount));
                                            }
                                        }
                                        else
                                        {
                                            MessageBoxInDispatcher.Show(ResourceString.GetResString(MessageKey.OperationFailed) + result.ErrorMessage);
                                        }

                                        this.CloseWindow = true;
                                    }
                                    catch (Exception ex)
                                    {
                                        ExceptionCommon.ExceptionCatch(ex);
                                    }
                                }, null);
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

                        var count = 0;

                        try
                        {
                            // Gets a count for the first copy's ad group, given successCount new
                            // keywords. Above 5000, nothing is saved: the message gets count minus
                            // successCount and successCount, and the dialog closes. Example: a
                            // count of 5003 with 10 keywords shows 4993 and 10.
                            count = KeywordBll.GetKeywordGoogleValidate(newSelectedKeywordList.First().AdGroupID, successCount);
                        }
                        catch (Exception ex)
                        {
                            ReleaseBusyState();

                            ExceptionCommon.ExceptionCatch(ex);
                            return;
                        }

                        if (count > 5000)
                        {
                            ReleaseBusyState();
                            MessageBoxInDispatcher.Show(String.Format(ResourceString.GetResString(MessageKey.InsertedNumberOverLimit),
                                count - successCount, successCount));
                            this.CloseWindow = true;
                            return;
                        }
                        // From here the add and update paths repeat the ones in the branch without
                        // the limit check, including which of them sets Confirmed.
                        if (IsInsertAfterCopy)
                        {
                            Func<List<Keyword>, OperationResult> funcAddKeywordsModel = KeywordBll.AddKeywordsModel;
                            try
                            {
                                funcAddKeywordsModel.BeginInvoke(newSelectedKeywordList, res =>
                                {
                                    try
                                    {
                                        ReleaseBusyState();

                                        OperationResult result = funcAddKeywordsModel.EndInvoke(res);
                                        if (result.IfOk)
                                        {
                                            if (SelectedKeywordList.Count == successCount)
                                            {
                                                MessageBoxInDispatcher.Show(ResourceString.GetResString(MessageKey.OperationSucceeded));
                                            }
                                            else
                                            {
                                                MessageBoxInDispatcher.Show(string.Format(ResourceString.GetResString(MessageKey.OperationPartialSucceeded) + "\n操作失败的关键词数：{1}", successCount, SelectedKeywordList.Count - successCount));
                                            }

                                            this.Confirmed = true;
                                        }
                                        else
                                        {
                                            MessageBoxInDispatcher.Show(ResourceString.GetResString(MessageKey.OperationFailed) + result.ErrorMessage);
                                        }
                                        CloseWindow = true;
                                    }
                                    catch (Exception ex)
                                    {
                                        ExceptionCommon.ExceptionCatch(ex);
                                    }
                                }, null);
                            }
                            catch (Exception ex)
                            {
                                ReleaseBusyState();
                                ExceptionCommon.ExceptionCatch(ex);
                            }
                        }
                        else
                        {
                            Func<List<Keyword>, OperationResult> funcUpdateKeyWord = KeywordBll.UpdateKeyWord;
                            try
                            {
                                funcUpdateKeyWord.BeginInvoke(newSelectedKeywordList, res =>
                                {
                                    try
                                    {
                                        ReleaseBusyState();

                                        OperationResult result = funcUpdateKeyWord.EndInvoke(res);
                                        if (result.IfOk)
                                        {
                                            // This is the same write-back by KeywordID as the
                                            // earlier update path, and it runs only when IfOk is
                                            // true.
                                            foreach (var item in newSelectedKeywordList)
                                            {
                                                if (SelectedKeywordList.Select(p => p.Entity).Where(a => a.KeywordID == item.KeywordID).ToList().Count > 0)
                                                {
                                                    SelectedKeywordList.Select(p => p.Entity).Where(a => a.KeywordID == item.KeywordID).ToList()[0].KeywordName = item.KeywordName;
                                                    SelectedKeywordList.Select(p => p.Entity).Where(a => a.KeywordID == item.KeywordID).ToList()[0].URL = item.URL;
                                                    SelectedKeywordList.Select(p => p.Entity).Where(a => a.KeywordID == item.KeywordID).ToList()[0].OperationStatus = item.OperationStatus;
                                                }
                                            }


                                            if (SelectedKeywordList.Count == successCount)
                                            {
                                                MessageBoxInDispatcher.Show(ResourceString.GetResString(MessageKey.OperationSucceeded));
                                            }
                                            else
                                            {
                                                MessageBoxInDispatcher.Show(string.Format(ResourceString.GetResString(MessageKey.OperationPartialSucceeded) + "\n操作失败的关键词数：{1}", successCount, SelectedKeywordList.Count - successCount));
                                            }
                                        }
                                        else
                                        {
                                            MessageBoxInDispatcher.Show(ResourceString.GetResString(MessageKey.OperationFailed) + result.ErrorMessage);
                                        }

                                        this.CloseWindow = true;
                                    }
                                    catch (Exception ex)
                                    {
                                        ExceptionCommon.ExceptionCatch(ex);
                                    }
                                }, null);
                            }
                            catch (Exception ex)
                            {
                                ReleaseBusyState();
                                ExceptionCommon.ExceptionCatch(ex);
                            }
                        }
                    }
                }
                else
                {
                    // Every copy was dropped, so no save happens. The partial message is shown
                    // with {0} = 0 and {1} = the full selection size, and the dialog closes.
                    ReleaseBusyState();
                    MessageBoxInDispatcher.Show(string.Format(ResourceString.GetResString(MessageKey.OperationPartialSucceeded) + "\n操作失败的关键词数：{1}", successCount, SelectedKeywordList.Count - successCount));

                    this.CloseWindow = true;
                    return;
                }
            }
            else
            {
                // Reached only when the selection held no entities; no message is shown and the
                // window stays open.
                ReleaseBusyState();
            }
        }



        /// <summary>
        /// Rewrites the copies in place and returns the same list, which the callers ignore. Only
        /// the trimmed choices 标题 (the name) and URL do anything, and only when an insert-position
        /// flag is true. A result over the byte limit leaves the field unchanged and sets
        /// SearchEngineID to 10, so insertWrod drops that copy later.
        /// </summary>
        private List<Keyword> insertWrodAction(List<Keyword> keywordList)
        {


            switch (ComboBoxSelectedItem.Trim())
            {
                //加标题
                case "标题":
                    if (IsInsertBefore)
                    {
                        foreach (var item in keywordList)
                        {                          
                                // Example: the name shoes with the word cheap gives cheapshoes.
                                // Its byte count then decides between accepting it (40 or fewer)
                                // and marking it.
                                var oldString = AddTitleAction(item.KeywordName, InsertWord);

                                var count = oldString.GetByteCount();

                                if (count > 40)
                                {
                                    item.SearchEngineID = 10;
                                }
                                else
                                {
                                    item.KeywordName = oldString;
                                    // Each accepted copy gets a new status from
                                    // GetModifiedOperationStatus. The update callback later copies
                                    // that status back to the original entity.
                                    item.OperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(item.OperationStatus);
                                }
                        }
                    }
                    else if (IsInsertAfter)
                    {
                        foreach (var item in keywordList)
                        {
                            // The name uses the same append helper as the URL, so inserting after
                            // a null or empty name gives just the word.
                            var oldString = ToURLAfterAction(item.KeywordName, InsertWord);

                            var count = oldString.GetByteCount();

                            if (count > 40)
                            {
                                item.SearchEngineID = 10;
                            }
                            else
                            {
                                item.KeywordName = oldString;
                                item.OperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(item.OperationStatus);
                            }
                        }
                    }
                    break;
                //加URL
                case "URL":
                    if (IsInsertBefore)
                    {
                        foreach (var item in keywordList)
                        {
                            // URLs are allowed up to 1024 bytes, instead of the name's 40.
                            var oldString = AddURLBeforeAction(item.URL, InsertWord);

                            var count = oldString.GetByteCount();

                            if (count > 1024)
                            {
                                item.SearchEngineID = 10;
                            }
                            else
                            {
                                item.URL = oldString;
                                item.OperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(item.OperationStatus);
                            }
                        }
                    }
                    else if (IsInsertAfter)
                    {
                        foreach (var item in keywordList)
                        {
                            var oldString = ToURLAfterAction(item.URL, InsertWord);

                            var count = oldString.GetByteCount();

                            if (count > 1024)
                            {
                                item.SearchEngineID = 10;
                            }
                            else
                            {
                                item.URL = oldString;
                                item.OperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(item.OperationStatus);
                            }
                        }
                    }
                    break;

            }

            return keywordList;
        }

        /// <summary>
        /// Returns b placed before a. A null a throws, because Insert is called on it.
        /// </summary>
        private string AddTitleAction(string a, string b)
        {
            string newTitle = a;
            newTitle = a.Insert(0, b);

            return newTitle;
        }

        /// <summary>
        /// Treats the literal text {替换} as a placeholder: every occurrence in a is replaced by b,
        /// and one placeholder is put at the front. Example: a = x{替换}y and b = Z give {替换}xZy. An
        /// a without the placeholder comes back unchanged apart from the prefix, and an empty a
        /// gives {替换} followed by b. The braces match literally because they form no valid
        /// quantifier. b is read as a replacement pattern, so Regex.Replace interprets any $ in it.
        /// </summary>
        private string AddURLBeforeAction(string a, string b)
        {
            string newUrl = a;
            Regex r = new Regex("{替换}");
            if (!string.IsNullOrEmpty(a))
            {
                newUrl = "{替换}" + r.Replace(a, b);
            }
            else
            {
                newUrl = "{替换}" + b;
            }

            return newUrl;
        }
        /// <summary>
        /// Appends b to a after turning a null a into an empty string. Inserting at a.Length is the
        /// same as concatenation: for example, abc and d give abcd.
        /// </summary>
        private string ToURLAfterAction(string a, string b)
        {
            if (string.IsNullOrEmpty(a))
            {
                a = "";
            }
            string newTitle = a;
            newTitle = a.Insert(a.Length, b);

            return newTitle;
        }


        /// <summary>
        /// Stays null until the dialog ends. It is set to true after a save outcome, a limit stop,
        /// a batch with every copy dropped, or Cancel.
        /// </summary>
        private bool? _closeWindow;
        public bool? CloseWindow
        {
            get { return _closeWindow; }
            set
            {
                _closeWindow = value;
                RaisePropertyChanged("CloseWindow");
            }
        }

        DelegateCommand _windowsCancelCommand;
        public DelegateCommand WindowsCancelCommand
        {
            get { return _windowsCancelCommand; }
            set { _windowsCancelCommand = value; RaisePropertyChanged("WindowsCancelCommand"); }
        }


        /// <summary>
        /// The cancel command clears Confirmed and sets CloseWindow, so it reports a cancelled
        /// result through the same two properties the add path uses for success. No keyword is
        /// touched.
        /// </summary>
        public WrodInsertViewModel()
        {
            _isButtonEnabled = true;
            _closeWindow = null;
            WindowsCancelCommand = new DelegateCommand(() =>
            {
                base.Confirmed = false;
                CloseWindow = true;
            });
        }
    }
}
