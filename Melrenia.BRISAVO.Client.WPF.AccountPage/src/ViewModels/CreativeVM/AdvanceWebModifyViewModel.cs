/*
 * Edits the URLs of a set of selected keywords in one of four ways: replace the whole URL, append
 * text to it, strip a query parameter, or clear it. modifyWeb copies the bound entities and hands
 * the copies to ApplyUrlModification, which applies the first checked option in a fixed order. Any
 * keyword whose new URL is too long is tagged with SearchEngineID 10 and dropped, and the rest go
 * to KeywordBll.UpdateKeyWord asynchronously. Only when that call reports success are URL and
 * OperationStatus copied back onto the originals, and the window is then closed through
 * CloseWindow.
 */
#pragma warning disable 1591

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel.Composition;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;
    using Melrenia.BRISAVO.Client.DataModels;
    using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
    using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM;
    using Melrenia.BRISAVO.Client.WPF.AccountPage.Views;
    using Melrenia.BRISAVO.Client.WPF.Business;
    using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
    using Microsoft.Practices.Prism.Commands;
    using System.Collections.Generic;
    using Melrenia.BRISAVO.Client.WPF.AccountPage.Validation;
    using Melrenia.BRISAVO.Client.WPF.Common;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// NonShared makes MEF build a fresh instance for every import, so checkbox, text and
    /// CloseWindow state are never shared between two dialogs.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AdvanceWebModifyViewModel : DataErrorInfoBase
    {
        #region properties
        private CreativeBusiness creativeBll;

        private KeywordBusiness keywordBll;

        private System.Nullable<bool> closeWindow;

        /// <summary>
        /// The business object is created on first read and then reused for the life of this view
        /// model; KeywordBll below works the same way.
        /// </summary>
        public CreativeBusiness CreativeBll
        {
            get
            {
                if (ReferenceEquals(creativeBll, null))
                {
                    creativeBll = new CreativeBusiness();
                }

                return creativeBll;
            }
        }

        public KeywordBusiness KeywordBll
        {
            get
            {
                if (ReferenceEquals(keywordBll, null))
                {
                    keywordBll = new KeywordBusiness();
                }

                return keywordBll;
            }
        }

        public ICommand CancleCommand
        {
            get;
            set;
        }

        /// <summary>
        /// Starts as null from the constructor. It is set to true by Cancle, by a successful
        /// update, and when no keyword is left to send; every set raises change notification, even
        /// when the value is unchanged.
        /// </summary>
        public System.Nullable<bool> CloseWindow
        {
            get
            {
                return closeWindow;
            }

            set
            {
                closeWindow = value;
                this.RaisePropertyChanged("CloseWindow");
            }
        }

        /// <summary>
        /// Sets Confirmed, which is inherited, to false before closing, so whoever reads it can
        /// tell a cancel from a completed edit.
        /// </summary>
        public void Cancle()
        {
            Confirmed = false;
            CloseWindow = true;
        }
        #endregion properties

        #region construction
        /// <summary>
        /// The command is wired here rather than lazily, so CancleCommand is non-null as soon as
        /// the instance exists.
        /// </summary>
        public AdvanceWebModifyViewModel()
        {
            closeWindow = null;
            enabled = true;
            CancleCommand = new DelegateCommand(Cancle);
        }
        #endregion construction

        private bool enabled;

        public bool ButtonEnabled
        {
            get
            {
                return enabled;
            }

            set
            {
                enabled = value;
                this.RaisePropertyChanged("ButtonEnabled");
            }
        }

        private string fixedAdvanceWebExtendedString;

        public string FixedAdvanceWebString
        {
            get
            {
                return fixedAdvanceWebExtendedString;
            }

            set
            {
                fixedAdvanceWebExtendedString = value;
                this.RaisePropertyChanged("FixedAdvanceWebString");
            }
        }

        /// <summary>
        /// The backing field is never assigned in the constructor, so it holds default(Visibility),
        /// which is Visible, until a caller sets it; the same holds for the other Visibility
        /// properties.
        /// </summary>
        private Visibility isURLVisibility;

        public Visibility IsURLVisibility
        {
            get
            {
                return isURLVisibility;
            }

            set
            {
                isURLVisibility = value;
                this.RaisePropertyChanged("IsURLVisibility");
            }
        }

        private Visibility isShowURLVisibility;

        public Visibility IsShowURLVisibility
        {
            get
            {
                return isShowURLVisibility;
            }

            set
            {
                isShowURLVisibility = value;
                this.RaisePropertyChanged("IsShowURLVisibility");
            }
        }

        private bool isURLChecked = false;

        [CustomValidation(typeof(AdvanceWebModifyViewModel), "ValidateIsURLChecked")]
        public bool IsURLChecked
        {
            get
            {
                return isURLChecked;
            }
            set
            {
                isURLChecked = value;
                RaisePropertyChanged("IsURLChecked");
                Validate("IsURLChecked", value);
            }
        }

        /// <summary>
        /// Fails only when both IsURLChecked and IsShowURLChecked are false. It reads the sibling
        /// flag from the instance in the ValidationContext, and the error names only the member
        /// being validated.
        /// </summary>
        public static ValidationResult ValidateIsURLChecked(bool isURLChecked, ValidationContext vc)
        {
            var viewModel = vc.ObjectInstance as AdvanceWebModifyViewModel;
            if (!isURLChecked && !viewModel.IsShowURLChecked)
            {
                var result = new List<string>();
                result.Add("IsURLChecked");
                return new ValidationResult("资源与站内地址至少要有一个必选", result);
            }
            else
            {
                return ValidationResult.Success;
            }
        }

        private bool isShowURLChecked = false;

        [CustomValidation(typeof(AdvanceWebModifyViewModel), "ValidateIsShowURLChecked")]
        public bool IsShowURLChecked
        {
            get
            {
                return isShowURLChecked;
            }
            set
            {
                isShowURLChecked = value;
                RaisePropertyChanged("IsShowURLChecked");
                Validate("IsShowURLChecked", value);
            }
        }

        /// <summary>
        /// Mirror of ValidateIsURLChecked with the two flags swapped.
        /// </summary>
        public static ValidationResult ValidateIsShowURLChecked(bool isShowURLChecked, ValidationContext vc)
        {
            var viewModel = vc.ObjectInstance as AdvanceWebModifyViewModel;
            if (!isShowURLChecked && !viewModel.IsURLChecked)
            {
                var result = new List<string>();
                result.Add("IsShowURLChecked");
                return new ValidationResult("资源与站内地址至少要有一个必选", result);
            }
            else
            {
                return ValidationResult.Success;
            }
        }

        private bool isReplaceWebChecked = false;

        /// <summary>
        /// The four mode flags each call ClearError before raising the change. ApplyUrlModification
        /// does not require only one to be set: it takes the first true one in the order replace,
        /// insert, remove-parameter, remove.
        /// </summary>
        public bool IsReplaceWebChecked
        {
            get
            {
                return isReplaceWebChecked;
            }
            set
            {
                isReplaceWebChecked = value;
                ClearError();
                RaisePropertyChanged("IsReplaceWebChecked");
            }
        }

        private bool isInsertAfterWebChecked = false;

        public bool IsInsertAfterWebChecked
        {
            get
            {
                return isInsertAfterWebChecked;
            }
            set
            {
                isInsertAfterWebChecked = value;
                ClearError();
                RaisePropertyChanged("IsInsertAfterWebChecked");
            }
        }



        private bool isRemoveParameterFromWebChecked = false;

        public bool IsRemoveParameterFromWebChecked
        {
            get
            {
                return isRemoveParameterFromWebChecked;
            }
            set
            {
                isRemoveParameterFromWebChecked = value;
                ClearError();
                RaisePropertyChanged("IsRemoveParameterFromWebChecked");
            }
        }

        private bool isRemoveWebChecked = false;

        public bool IsRemoveWebChecked
        {
            get
            {
                return isRemoveWebChecked;
            }
            set
            {
                isRemoveWebChecked = value;
                ClearError();
                RaisePropertyChanged("IsRemoveWebChecked");
            }
        }

        private string replaceWrodWeb;

        [CustomValidation(typeof(KeywordViewModelValidation), "ValidateReplaceWrodWeb")]
        public string ReplaceWrodWeb
        {
            get
            {
                return replaceWrodWeb;
            }
            set
            {
                // The stored value is trimmed, so the setter needs a non-null value. Validate
                // below is passed the untrimmed value.
                replaceWrodWeb = value.Trim();
                RaisePropertyChanged("ReplaceWrodWeb");
                Validate("ReplaceWrodWeb", value);
            }
        }

        private string insertWrodAfterWeb;
        [CustomValidation(typeof(KeywordViewModelValidation), "ValidateInsertWrodAfterWeb")]
        public string InsertWrodAfterWeb
        {
            get
            {
                return insertWrodAfterWeb;
            }
            set
            {
                insertWrodAfterWeb = value;
                RaisePropertyChanged("InsertWrodAfterWeb");
                Validate("InsertWrodAfterWeb", value);
            }
        }

        private string removeParameterFromWeb;
        [CustomValidation(typeof(KeywordViewModelValidation), "ValidateRemoveParameterFromWeb")]
        public string RemoveParameterFromWeb
        {
            get
            {
                return removeParameterFromWeb;
            }
            set
            {
                removeParameterFromWeb = value;
                RaisePropertyChanged("RemoveParameterFromWeb");
                Validate("RemoveParameterFromWeb", value);
            }
        }

        private DelegateCommand modifyWebCommand;

        public DelegateCommand ModifyAdvanceWebCommand
        {
            get
            {
                return modifyWebCommand;
            }
            set
            {
                modifyWebCommand = value;
                RaisePropertyChanged("ModifyAdvanceWebCommand");
            }
        }

        private Visibility isRemoveVisibility;

        public Visibility IsRemoveVisibility
        {
            get
            {
                return isRemoveVisibility;
            }

            set
            {
                isRemoveVisibility = value;
                this.RaisePropertyChanged("IsRemoveVisibility");
            }
        }

        /// <summary>
        /// Works on copies, so nothing bound to SelectedKeywordList changes unless the server
        /// update reports IfOk. Keywords dropped for length only show up in the count-based message
        /// and are never sent.
        /// </summary>
        public void modifyWeb(ObservableCollection<KeywordEdit> SelectedKeywordList)
        {
            List<Keyword> newSelectedKeywordList = new List<Keyword>();

            // Only these eight fields are copied into each new Keyword. Edits to the copies stay
            // out of the originals until the write-back in the callback.
            newSelectedKeywordList = (from x in SelectedKeywordList.Select(a => a.Entity).ToList()
                                      select new Keyword
                                      {
                                          KeywordID = x.KeywordID,
                                          KeywordName = x.KeywordName,
                                          IsEnabled = x.IsEnabled,
                                          Price = x.Price,
                                          OperationStatus = x.OperationStatus,
                                          MatchType = x.MatchType,
                                          URL = x.URL,
                                          SearchEngineID = x.SearchEngineID
                                      }).ToList();

            // The return value is ignored because ApplyUrlModification edits the same list it
            // returns, in place.
            ApplyUrlModification(newSelectedKeywordList);

            //去掉URL超长的关键词(已将SearchEngineID标记为10)
            newSelectedKeywordList = newSelectedKeywordList.Where(a => a.SearchEngineID != 10).ToList();

            // This count is taken after over-length keywords are removed. For example, 5 selected
            // with 2 too long gives 3 to send, which later produces the partial-success message
            // with 3 and 2.
            int successCount = newSelectedKeywordList.Count;

            // With no keyword left to send, the else branch shows the failure message and closes
            // the window without calling the server.
            if ((ReferenceEquals(newSelectedKeywordList, null) != true) && (successCount > 0))
            {
                {
                    GoToBusyState(ConsoleText.LOADING);
                    // BeginInvoke runs UpdateKeyWord on a thread-pool thread, and the callback
                    // runs on that thread as well, not on the UI thread.
                    Func<List<Keyword>, OperationResult> funcUpdateKeyWord = KeywordBll.UpdateKeyWord;
                    try
                    {
                        AsyncCallback asyncCallback =
                            (res) =>
                            {
                                try
                                {
                                    // The busy state is released before EndInvoke, so the busy
                                    // indicator clears even if EndInvoke throws.
                                    ReleaseBusyState();

                                    // EndInvoke rethrows any exception from UpdateKeyWord; it is
                                    // handled by the catch below and the window then stays open.
                                    // If IfOk is false, a failure message is shown and the window
                                    // stays open.
                                    var result = funcUpdateKeyWord.EndInvoke(res);
                                    if (result.IfOk)
                                    {
                                        //前台(KeywordView)数据更新
                                        //SelectedKeywordList ：选择的关键词（新增和编辑分开保存）
                                        //等同于遍历替换
                                        foreach (var o in newSelectedKeywordList)
                                        {
                                            // Matches copies back to originals by KeywordID. If
                                            // several originals share an ID, only the first one is
                                            // updated, and the projection is rebuilt on every
                                            // check.
                                            if (SelectedKeywordList.Select(a => a.Entity).ToList().Where(a => a.KeywordID == o.KeywordID).ToList().Count > 0)
                                            {
                                                SelectedKeywordList.Select(a => a.Entity).ToList().Where(a => a.KeywordID == o.KeywordID).ToList()[0].URL = o.URL;
                                                SelectedKeywordList.Select(a => a.Entity).ToList().Where(a => a.KeywordID == o.KeywordID).ToList()[0].OperationStatus = o.OperationStatus;
                                            }
                                        }

                                        // A mismatch here can only come from keywords filtered out
                                        // for URL length. In remove-parameter mode, keywords
                                        // without the parameter are still sent with their URL
                                        // unchanged and count as successes.
                                        if (SelectedKeywordList.Count == successCount)
                                        {
                                            //修改成功
                                            MessageBoxInDispatcher.Show(Message.MODIFY_SUCCESS);
                                        }
                                        else
                                        {
                                            MessageBoxInDispatcher.Show(string.Format(Message.MODIFY_PART_SUCCESS, successCount, SelectedKeywordList.Count - successCount));
                                        }

                                        //修改完成之后，关闭窗口
                                        CloseWindow = true;
                                    }
                                    else
                                    {
                                        //修改不成功
                                        MessageBoxInDispatcher.Show(string.Format(Message.CANNOT_MODIFY_KEY_WORD_RESULT, 0, SelectedKeywordList.Count));
                                    }
                                }
                                catch (Exception e)
                                {
                                    ExceptionCommon.ExceptionCatch(e);
                                }
                            };
                        // The outer catch only sees failures from starting the call. Exceptions
                        // thrown by UpdateKeyWord surface later in EndInvoke inside the callback.
                        funcUpdateKeyWord.BeginInvoke(newSelectedKeywordList, asyncCallback, null);
                    }
                    catch (Exception exc)
                    {
                        // Needed here because the callback that normally releases the busy state
                        // never runs if BeginInvoke itself throws.
                        ReleaseBusyState();
                        ExceptionCommon.ExceptionCatch(exc);
                    }
                }
            }
            else
            {
                //修改不成功
                MessageBoxInDispatcher.Show(string.Format(Message.CANNOT_MODIFY_KEY_WORD_RESULT, successCount, SelectedKeywordList.Count - successCount));

                //修改不成功之后，关闭窗口
                CloseWindow = true;
            }
        }

        /// <summary>
        /// Mutates the keywords in place and returns the same list. An over-length result leaves
        /// the keyword's URL and status untouched and sets SearchEngineID to 10, so modifyWeb can
        /// filter it out.
        /// </summary>
        private List<Keyword> ApplyUrlModification(List<Keyword> keywordList)
        {
            string newUrl = "";
            if (this.IsReplaceWebChecked)
            {
                foreach (var o in keywordList)
                {
                    if ((this.ReplaceWrodWeb != null) && (((this.ReplaceWrodWeb.Length > 8) && (this.ReplaceWrodWeb.Substring(0, 8).Equals("HTTPS://", StringComparison.OrdinalIgnoreCase)))
                        || ((this.ReplaceWrodWeb.Length > 7) && (this.ReplaceWrodWeb.Substring(0, 7).Equals("HTTP://", StringComparison.OrdinalIgnoreCase)))))
                    {
                        newUrl = this.ReplaceWrodWeb;
                    }
                    else
                    {
                        newUrl = "https://" + this.ReplaceWrodWeb;
                    }

                    // Every keyword gets the same newUrl here, so either all keywords are skipped or
                    // none.
                    if (IsUrlOverLength(newUrl))
                    {
                        o.SearchEngineID = 10;
                        continue;
                    }
                    

                    o.URL = newUrl;
                    // The new status is derived from the current one by
                    // ModifiedOperationStatusClass, and this happens only for keywords whose URL
                    // actually changed.
                    o.OperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(o.OperationStatus);
                }
            }
            else if (this.IsInsertAfterWebChecked)
            {
                foreach (var o in keywordList)
                {
                    if (!String.IsNullOrEmpty(o.URL))
                    {
                        newUrl = o.URL + this.InsertWrodAfterWeb;
                    }
                    else
                    {
                        newUrl = "https://" + this.InsertWrodAfterWeb;
                    }

                    if (IsUrlOverLength(newUrl))
                    {
                        o.SearchEngineID = 10;
                        continue;
                    }

                    o.URL = newUrl;
                    o.OperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(o.OperationStatus);
                }
            }
            else if (this.IsRemoveParameterFromWebChecked)
            {
                // Only keywords picked by getMatchParameter are edited. This branch has no length
                // check, so it never tags anything with SearchEngineID 10.
                List<Keyword> newKeywordList = new List<Keyword>();

                newKeywordList = getMatchParameter(keywordList);

                foreach (var o in newKeywordList)
                {
                    // Gets the new URL from UrlPatameterRemove, passing the current URL and the
                    // parameter name as typed.
                    o.URL = UrlPatameterRemove.getNewUrlAfterRemoveParameter(o.URL, this.RemoveParameterFromWeb);
                    o.OperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(o.OperationStatus);
                }
            }
            else if (this.IsRemoveWebChecked)
            {
                // Clears every URL. The result never goes through IsUrlOverLength, so none of
                // these keywords is filtered out.
                foreach (var o in keywordList)
                {
                    o.URL = null;
                    o.OperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(o.OperationStatus);
                }
            }
            return keywordList;
        }


        //判断url是否超过1024个字符，将一个字符视为1，一个汉字视为2
        private bool IsUrlOverLength(string url)
        {
            // A null URL counts as not too long.
            bool isOverLength = false;
            if (url == null) return false;
            int len = 0;
            foreach (char c in url)
            {
                if (c > 255)
                {
                    len += 2;
                }
                else
                {
                    len += 1;
                }
            }
            // Strictly greater than the enum value, so a URL exactly at the limit is still
            // accepted.
            if (len > (int)KeywordFieldDataTypeEnum.URLMaxLength)
            {
                isOverLength = true;
            }

            return isOverLength;
        }

        /// <summary>
        /// Returns an empty list unless remove-parameter mode is checked and a non-empty name is
        /// given. URLs without "?" are never selected.
        /// </summary>
        public List<Keyword> getMatchParameter(List<Keyword> keywordList)
        {
            List<Keyword> newKeywordList = new List<Keyword>();
            string w = "";
            if (this.IsRemoveParameterFromWebChecked && this.RemoveParameterFromWeb != null && this.RemoveParameterFromWeb.Length > 0)
            {
                foreach (var o in keywordList)
                {
                    if (o.URL != null && o.URL.Contains("?"))
                    {
                        w = this.RemoveParameterFromWeb;
                        //例如w="name",URL="http://www.example.com/index.php?&lt;name=123&gt;&lt;name=123&gt;"
                        if (o.URL.Contains("&" + w) && o.URL.IndexOf("?") < o.URL.IndexOf("&" + w))
                        {
                            newKeywordList.Add(o);
                        }
                        else if (o.URL.Contains("?" + w))
                        {
                            newKeywordList.Add(o);
                        }
                    }
                }
            }
            return newKeywordList;
        }
    }
    #pragma warning restore 1591
}
