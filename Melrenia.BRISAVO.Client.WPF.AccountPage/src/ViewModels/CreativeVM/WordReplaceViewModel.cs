/*
 * Backs a find-and-replace dialog for the keyword name and visit URL of a set of selected
 * keywords. updateMatch drives it: it takes the entities out of the selected KeywordEdit items and
 * passes them through Serializer.CloneObject. It then selects matches with
 * getMatchStringByMatchType, rewrites them with updateMatchString, and sends the remaining ones to
 * KeywordBusiness, either as new keywords or as updates. IsMatchUpLower, IsMatchFull and
 * IsReplaceAfterCopy, plus a non-null ComboBoxSelectedItem, must be set before updateMatch runs,
 * since every step reads them. A keyword that fails a length or validation check is flagged by
 * setting its SearchEngineID to the Exception value and is then filtered out, and the server call
 * runs through a delegate BeginInvoke whose callback reports the counts and sets CloseWindow.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.Composition;
using System.Linq;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Client.WPF.Common.Serialize;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM;
using Microsoft.Practices.Prism.Commands;
using System.Windows.Input;
namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM
{
    /// <summary>
    /// With the NonShared policy, MEF gives each import its own instance, so the search text and
    /// flags are not shared between importers.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class WordReplaceViewModel : DataErrorInfoBase
    {
        /// <summary>
        /// Created on the first read of KeywordBll; every server call made by updateMatch goes
        /// through this instance.
        /// </summary>
        private KeywordBusiness _keywordBusiness;

        public KeywordBusiness KeywordBll
        {
            get
            {
                if (this._keywordBusiness == null)
                {
                    this._keywordBusiness = new KeywordBusiness();
                }
                return this._keywordBusiness;
            }
        }
        private ICommand _cancleCommand;
        public ICommand CancleCommand
        {
            get { return _cancleCommand; }
            set { _cancleCommand = value;}
        }
        /// <summary>
        /// Null until a finishing path sets it; Cancle and the ends of updateMatch set it to true,
        /// and each set raises a CloseWindow change notification.
        /// </summary>
        private bool? _closeWindow = null;
        public bool? CloseWindow
        {
            get
            {
                return _closeWindow;
            }
            set
            {
                _closeWindow = value;
                RaisePropertyChanged("CloseWindow");
            }
        }
        /// <summary>
        /// Clears Confirmed before closing; within this class, only a successful add in the copy
        /// path of updateMatch sets Confirmed to true.
        /// </summary>
        public void Cancle()
        {
            this.Confirmed = false;
            this.CloseWindow = true;
        }
        public WordReplaceViewModel()
        {
            // CancleCommand is the only command this constructor creates.
            CancleCommand = new DelegateCommand(Cancle);

        }
        private bool _buttonEnabled = true;

        public bool ButtonEnabled
        {
            get { return _buttonEnabled; }
            set
            {
                _buttonEnabled = value;
                RaisePropertyChanged("ButtonEnabled");
            }
        }
        /// <summary>
        /// Compared after Trim against three texts: "关键词" for the name only, "访问URL" for the URL
        /// only and "关键词和访问URL" for both. Any other non-null text matches nothing and replaces
        /// nothing.
        /// </summary>
        private string _ComboBoxSelectedItem;
        public string ComboBoxSelectedItem
        {
            get { return _ComboBoxSelectedItem; }
            set
            {
                _ComboBoxSelectedItem = value;
                RaisePropertyChanged("ComboBoxSelectedItem");
            }
        }
        //用于显示的替换字符
        private string _fixedReplaceString;

        /// <summary>
        /// Setting it raises no change notification, unlike the other settable properties.
        /// </summary>
        public string FixedReplaceString
        {
            get { return _fixedReplaceString; }
            set
            {
                _fixedReplaceString = value;
            }
        }
        private DelegateCommand _queryMatchCommand;
        public DelegateCommand QueryMatchCommand
        {
            get { return _queryMatchCommand; }
            set
            {
                _queryMatchCommand = value;
                RaisePropertyChanged("QueryMatchCommand");
            }
        }
        private string _oldWrod;
        /// <summary>
        /// Checked on every set: the setter raises the change and then calls Validate, and
        /// ValidateOldWord is the rule attached through CustomValidation.
        /// </summary>
        [CustomValidation(typeof(WordReplaceViewModel), "ValidateOldWord")]
        public string OldWrod
        {
            get { return _oldWrod; }
            set
            {
                _oldWrod = value;
                RaisePropertyChanged("OldWrod");
                Validate();
            }
        }
        /// <summary>
        /// Rejects only null or empty text and ties the error to the OldWrod member; text made only
        /// of spaces passes.
        /// </summary>
        public static ValidationResult ValidateOldWord(string oldWrod, ValidationContext vc)
        {
            if (oldWrod == null || oldWrod.Length <= 0)
            {
                return new ValidationResult("查找文字不能为空", new List<string> { "OldWrod" });
            }
            return ValidationResult.Success;
        }
        private string _repalceWord;

        public string RepalceWord
        {
            get { return _repalceWord; }
            set
            {
                _repalceWord = value;
                RaisePropertyChanged("RepalceWord");
            }
        }
        /// <summary>
        /// True makes matching and replacing case-sensitive (ordinal); false ignores case.
        /// </summary>
        private bool _isMatchUpLower;
        public bool IsMatchUpLower
        {
            get { return _isMatchUpLower; }
            set
            {
                _isMatchUpLower = value;
                RaisePropertyChanged("IsMatchUpLower");
            }
        }
        /// <summary>
        /// True requires the whole name or URL to equal OldWrod, while false only requires it to
        /// contain OldWrod. It affects only which keywords are selected, since the replacement
        /// always substitutes every occurrence.
        /// </summary>
        private bool _isMatchFull;
        public bool IsMatchFull
        {
            get { return _isMatchFull; }
            set
            {
                _isMatchFull = value;
                RaisePropertyChanged("IsMatchFull");
            }
        }
        /// <summary>
        /// True adds the replaced keywords as new keywords with zeroed IDs; false sends them as
        /// updates to the selected keywords.
        /// </summary>
        private bool _isReplaceAfterCopy;
        public bool IsReplaceAfterCopy
        {
            get { return _isReplaceAfterCopy; }
            set
            {
                _isReplaceAfterCopy = value;
                RaisePropertyChanged("IsReplaceAfterCopy");
            }
        }
        private List<string> _ComboBoxItem;
        public List<string> ComboBoxItem
        {
            get { return _ComboBoxItem; }
            set
            {
                _ComboBoxItem = value;
                RaisePropertyChanged("ComboBoxItem");
            }
        }
        /// <summary>
        /// 根据匹配类型获得所有符合条件的文字
        /// </summary>
        /// <returns></returns>
        public List<Keyword> getMatchStringByMatchType(List<Keyword> selectedKeywordList)
        {
            List<Keyword> matchKeywordList = new List<Keyword>();
            if (!IsReplaceAfterCopy)//不复制关键词就替换关键词时
            {
                // In update mode with the name-only choice, keywords whose OperationStatus is not
                // Normal are dropped before matching.
                if (ComboBoxSelectedItem != null && ComboBoxSelectedItem.Trim().Equals("关键词"))
                {
                    selectedKeywordList = selectedKeywordList.Where(o =>
                    {
                        return o.OperationStatus == (int)OperationStatusEnum.OperationStatusNormal;
                    }).ToList();
                }
            }
            // The four branches cover every combination of IsMatchUpLower and IsMatchFull and
            // differ only in the test used; each yields an empty list when ComboBoxSelectedItem is
            // null.
            if (IsMatchUpLower && IsMatchFull)//大小写匹配，并且完全相等
            {
                if (ComboBoxSelectedItem != null)
                {
                    foreach (var item in selectedKeywordList)
                    {
                        bool nameMatches = false;
                        if (item.OperationStatus == (int)OperationStatusEnum.OperationStatusNormal)//只有未修改状态的关键词才检查
                        {
                            nameMatches = getIsEqualsAndIsUpLower(item.KeywordName,OldWrod);
                        }
                        // A null URL counts as no match here and in the whole-text branch below, as
                        // the substring branches treat a null or empty URL.
                        bool urlMatches = getIsEqualsAndIsUpLower(item.URL, OldWrod);
                        AddListByComboBoxItemSelected(matchKeywordList, item, nameMatches, urlMatches);
                    }
                }
            }
            else if (!IsMatchUpLower && IsMatchFull)//大小写不匹配
            {
                if (ComboBoxSelectedItem != null)
                {
                    foreach (var item in selectedKeywordList)
                    {
                        bool nameMatches = false;
                        if (item.OperationStatus == (int)OperationStatusEnum.OperationStatusNormal)//只有未修改状态的关键词才检查
                        {
                            nameMatches = getIsEqualsAndIsNotUpLower(item.KeywordName, OldWrod);
                        }
                        bool urlMatches = getIsEqualsAndIsNotUpLower(item.URL, OldWrod);
                        AddListByComboBoxItemSelected(matchKeywordList, item, nameMatches, urlMatches);
                    }
                }
            }
            else if (IsMatchUpLower && !IsMatchFull)
            {
                if (ComboBoxSelectedItem != null)
                {
                    foreach (var item in selectedKeywordList)
                    {
                        bool nameMatches = false;
                        if (item.OperationStatus == (int)OperationStatusEnum.OperationStatusNormal)//只有未修改状态的关键词才检查
                        {
                            nameMatches = getIsUpLowerMatch(item.KeywordName, OldWrod);
                        }
                        bool urlMatches = getIsUpLowerMatch(item.URL, OldWrod);
                        AddListByComboBoxItemSelected(matchKeywordList, item, nameMatches, urlMatches);
                    }
                }
            }
            else if (!IsMatchUpLower && !IsMatchFull)
            {
                if (ComboBoxSelectedItem != null)
                {
                    foreach (var item in selectedKeywordList)
                    {
                        bool nameMatches = false;
                        if (item.OperationStatus == (int)OperationStatusEnum.OperationStatusNormal)//只有未修改状态的关键词才检查
                        {
                            nameMatches = getIsNotUpLower(item.KeywordName, OldWrod);
                        }
                        bool urlMatches = getIsNotUpLower(item.URL, OldWrod);
                        AddListByComboBoxItemSelected(matchKeywordList, item, nameMatches, urlMatches);
                    }
                }
            }
            return matchKeywordList;
        }
        /// <summary>
        /// 根据文本框的选择，分别添加匹配内容到关键词列表
        /// </summary>
        /// <param name="matchKeywordList"></param>
        /// <param name="keyword"></param>
        /// <param name="nameMatches"></param>
        /// <param name="urlMatches"></param>
        private void AddListByComboBoxItemSelected(List<Keyword> matchKeywordList, Keyword keyword, bool nameMatches, bool urlMatches)
        {
            // Decides inclusion from the two precomputed results. The name-and-URL choice includes
            // a keyword if either field matched, so a keyword whose name was skipped for its
            // status can still enter through its URL.
            switch (ComboBoxSelectedItem.Trim())
            {
                case "关键词":
                    if (nameMatches)
                    {
                        matchKeywordList.Add(keyword);
                    }
                    break;
                case "访问URL":
                    if (urlMatches)
                    {
                        matchKeywordList.Add(keyword);
                    }
                    break;
                case "关键词和访问URL":
                    if (nameMatches || urlMatches)
                    {
                        matchKeywordList.Add(keyword);
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Ordinal, case-sensitive equality, in which two nulls count as equal.
        /// </summary>
        private bool getIsEqualsAndIsUpLower(string oldString, string newString)
        {
            return string.Equals(oldString, newString);
        }
        private bool getIsEqualsAndIsNotUpLower(string oldString, string newString)
        {
            return string.Equals(oldString, newString, StringComparison.OrdinalIgnoreCase);
        }
        private bool getIsUpLowerMatch(string oldString, string newString)
        {
            if (oldString != null && oldString.Length > 0 && newString != null && newString.Length > 0 && oldString.Contains(newString))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Tests containment ignoring case by comparing both the upper-cased and the lower-cased
        /// forms with the current culture; "Red Shoes" with "SHOES" becomes "RED SHOES" containing
        /// "SHOES", so true. A null or empty value never matches, and an empty search text matches
        /// any non-empty value because Contains of an empty string is true.
        /// </summary>
        private bool getIsNotUpLower(string oldString, string newString)
        {

            bool upperContains = false, lowerContains = false;

            if (!string.IsNullOrEmpty(oldString))
            {
                upperContains = oldString.ToUpper().Contains(newString.ToUpper());
                lowerContains = oldString.ToLower().Contains(newString.ToLower());
            }
            if (upperContains)
            {
                return true;
            }
            return lowerContains;
        }
        /// <summary>
        /// Runs the whole replace: selection, rewriting, filtering, server validation, then an
        /// asynchronous add or update. The busy state set here is released before each exception
        /// report, in the branch where nothing is left to send, and at the start of each callback.
        /// </summary>
        public void updateMatch(ObservableCollection<KeywordEdit> SelectedKeywordList)
        {
            GoToBusyState("关键词文字开始替换...");
            // Later steps work on the list returned by Serializer.CloneObject; the KeywordEdit
            // wrappers themselves are written only in the update callback, after the server
            // accepts the change.
            var selectedKeywordList = SelectedKeywordList.Select(o => { return o.Entity; }).ToList();
            selectedKeywordList = Serializer.CloneObject<List<Keyword>>(selectedKeywordList);
            selectedKeywordList.ForEach(o => { o.IfCheck = false; });
            List<Keyword> matchKeywordList = getMatchStringByMatchType(selectedKeywordList);
            // Counted before updateMatchString can flag over-long results, so the count includes
            // keywords that later fail.
            int matchCount = matchKeywordList.Count;
            updateMatchString(matchKeywordList);
            //过滤掉不符合要求的关键词
            matchKeywordList = matchKeywordList.Where(o => { return o.SearchEngineID != (long)KeywordSearchEngineIDEnum.Exception; }).ToList();
            #region 区分复制和不复制的关键词，下面代码判断是否合法时会覆盖关键词，所以先修改ID
            if (this.IsReplaceAfterCopy)
            {
                foreach (var item in matchKeywordList)
                {
                    item.KeywordID = 0;
                }
            }
            #endregion
            List<bool> isExistKewordList = new List<bool>();
            try
            {
                // Returns one flag per keyword, in the same order, and a true flag marks that
                // keyword as failed. The loop below indexes the list by position, so it must have
                // at least as many entries as matchKeywordList.
                isExistKewordList = KeywordBll.GetKeywordValidateData(matchKeywordList);
            }
            catch (Exception ex)
            {
                // If the validation call fails, nothing is sent and the window stays open.
                this.ReleaseBusyState();
                ExceptionCommon.ExceptionCatch(ex);
                return;
            }
            for (int i = 0; i < matchKeywordList.Count; i++)
            {
                if (isExistKewordList[i])
                {
                    matchKeywordList[i].SearchEngineID = (long)KeywordSearchEngineIDEnum.Exception;
                }
            }
            matchKeywordList = matchKeywordList.Where(o => { return o.SearchEngineID != (long)KeywordSearchEngineIDEnum.Exception; }).ToList();
            // The later comparisons use matchCount, taken before any keyword was dropped, so
            // keywords that failed are reported.
            int SuccessCount = matchKeywordList.Count;
            if (SuccessCount > 0)
            {
                if (this.IsReplaceAfterCopy)//复制找到的关键词并添加到数据库
                {
                    AsyncCallback asyncCallback = null;
                    Func<List<Keyword>, OperationResult> funcAddKeywordsModel;
                    try
                    {
                        // Only the first keyword's search engine and ad group are checked. The
                        // result is compared with the KeywordCountForGoogleEnum.Ad limit, and the
                        // message treats keyCount - SuccessCount as already present, so keyCount
                        // 5003 with SuccessCount 10 reports 4993 existing and 10 new.
                        if (matchKeywordList.First().SearchEngineID == (long)KeywordSearchEngineIDEnum.Google)
                        {
                            int keyCount = 0;
                            try
                            {
                                keyCount = this.KeywordBll.GetKeywordGoogleValidate(matchKeywordList.First().AdGroupID, SuccessCount);
                            }
                            catch (Exception ex)
                            {
                                this.ReleaseBusyState();
                                ExceptionCommon.ExceptionCatch(ex);
                                return;
                            }
                            if (keyCount > (int)KeywordCountForGoogleEnum.Ad)
                            {
                                MessageBoxInDispatcher.Show(string.Format("该推广单元下已有{0}条数据，现要添加{1}条有效数据使该推广单元下关键词超出了5000条！操作被取消！", (keyCount - SuccessCount), SuccessCount));
                                // Hitting the limit closes the window without sending anything.
                                this.CloseWindow = true;
                                return;
                            }
                        }
                        funcAddKeywordsModel = this.KeywordBll.AddKeywordsModel;
                        if (asyncCallback == null)
                        {
                            // EndInvoke returns the result of AddKeywordsModel or rethrows its
                            // exception, which the catch passes to ExceptionCommon.
                            // ReleaseBusyState runs first so that the busy state ends even when
                            // EndInvoke throws.
                            asyncCallback = new AsyncCallback(res =>
                            {
                                try
                                {
                                    this.ReleaseBusyState();
                                    OperationResult result = funcAddKeywordsModel.EndInvoke(res);
                                    if (result.IfOk == true)
                                    {
                                        if (matchCount == SuccessCount)
                                        {
                                            MessageBoxInDispatcher.Show("关键词文字替换成功！");
                                        }
                                        else
                                        {
                                            MessageBoxInDispatcher.Show(string.Format("关键词文字替换：{0}条成功，{1}条失败。", SuccessCount, matchCount - SuccessCount));
                                        }
                                        // Confirmed becomes true only when the add succeeded.
                                        Confirmed = true;
                                    }
                                    else
                                    {
                                        MessageBoxInDispatcher.Show("关键词文字替换失败！" + result.ErrorMessage);
                                    }
                                    this.CloseWindow = true;
                                }
                                catch (Exception exx)
                                {
                                    ExceptionCommon.ExceptionCatch(exx);
                                }
                            });
                        }
                        // Returns at once, and everything after the add happens in the callback.
                        funcAddKeywordsModel.BeginInvoke(matchKeywordList, asyncCallback, null);
                    }
                    catch (Exception ex)
                    {
                        // Only failures while starting the call land here; failures of the call
                        // itself come back through EndInvoke in the callback.
                        this.ReleaseBusyState();
                        ExceptionCommon.ExceptionCatch(ex);
                    }
                }
                else if(!this.IsReplaceAfterCopy)//直接替换关键词
                {
                    AsyncCallback asyncCallback = null;
                    Func<List<Keyword>, OperationResult> funcUpdateKeyWord;
                    try
                    {
                        funcUpdateKeyWord = this.KeywordBll.UpdateKeyWord;
                        if (asyncCallback == null)
                        {
                            asyncCallback = new AsyncCallback(res =>
                            {
                                try
                                {
                                    this.ReleaseBusyState();
                                    // As in the copy path, EndInvoke rethrows a failure of
                                    // UpdateKeyWord into the surrounding catch, after the busy
                                    // state is already released.
                                    OperationResult result = funcUpdateKeyWord.EndInvoke(res);
                                    if (result.IfOk == true)
                                    {
                                        foreach (var item in matchKeywordList)
                                        {
                                            // Copies the new name, URL and status onto the first
                                            // wrapper with the same KeywordID. IDs are left
                                            // unchanged in this mode, so every match came from one
                                            // of these wrappers.
                                            SelectedKeywordList.Where(o => o.Entity.KeywordID == item.KeywordID).ToList()[0].KeywordName = item.KeywordName;
                                            SelectedKeywordList.Where(o => o.Entity.KeywordID == item.KeywordID).ToList()[0].URL = item.URL;
                                            SelectedKeywordList.Where(o => o.Entity.KeywordID == item.KeywordID).ToList()[0].OperationStatus = item.OperationStatus;
                                        }
                                        if (matchKeywordList.Count == SuccessCount)
                                        {
                                            MessageBoxInDispatcher.Show("关键词文字替换成功！");
                                        }
                                        else
                                        {
                                            MessageBoxInDispatcher.Show(string.Format("关键词文字替换：{0}条成功，{1}条失败。", SuccessCount, matchKeywordList.Count - SuccessCount));
                                        }
                                    }
                                    else
                                    {
                                        MessageBoxInDispatcher.Show("关键词文字替换失败！" + result.ErrorMessage);
                                    }
                                    this.CloseWindow = true;
                                }
                                catch (Exception ex)
                                {
                                    ExceptionCommon.ExceptionCatch(ex);
                                }
                            });
                        }
                        funcUpdateKeyWord.BeginInvoke(matchKeywordList, asyncCallback, null);
                    }
                    catch (Exception ex)
                    {
                        this.ReleaseBusyState();
                        ExceptionCommon.ExceptionCatch(ex);
                    }

                }
            }
            else
            {
                // No keyword survived, so every selected keyword is counted as failed; for
                // example, 7 selected gives 0 successes and 7 failures.
                this.ReleaseBusyState();
                MessageBoxInDispatcher.Show(string.Format("关键词文字替换：{0}条成功，{1}条失败。", SuccessCount, SelectedKeywordList.Count - SuccessCount));
                this.CloseWindow = true;
            }
        }
        /// <summary>
        /// Rewrites the matched keywords for the current choice. Names change only for keywords
        /// whose OperationStatus is Normal, while URLs change for every match, and
        /// ComboBoxSelectedItem must be non-null because it is trimmed here.
        /// </summary>
        private void updateMatchString(List<Keyword> matchKeywordList)
        {
            switch (ComboBoxSelectedItem.Trim())
            {
                case "关键词":
                    foreach (var item in matchKeywordList)
                    {
                        if (item.OperationStatus == (int)OperationStatusEnum.OperationStatusNormal)
                        {
                            keywordNameReplace(item);
                        }
                    }
                    break;
                case "访问URL":
                    foreach (var item in matchKeywordList)
                    {
                        keywordURLReplace(item);
                    }
                    break;
                case "关键词和访问URL":

                    foreach (var item in matchKeywordList)
                    {
                        // With both fields chosen, each field is tested again for case-insensitive
                        // containment, whatever IsMatchUpLower and IsMatchFull say, and the
                        // replacement then follows IsMatchUpLower. So under whole-text matching, a
                        // keyword selected because its URL equals "red" also has its name "red
                        // shoes" rewritten.
                        bool nameMatches = getIsNotUpLower(item.KeywordName, OldWrod);
                        bool urlMatches = getIsNotUpLower(item.URL, OldWrod);
                        if (nameMatches)
                        {
                            if (item.OperationStatus == (int)OperationStatusEnum.OperationStatusNormal)
                            {
                                keywordNameReplace(item);
                            }
                        }
                        if (urlMatches)
                        {
                            keywordURLReplace(item);
                        }
                    }

                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// KW_NAME的长度为40个字节，一个中文算两个英文
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int getByteCount(string value)
        {
            int count = 0;
            foreach (var item in value)
            {
                if (item > 255)
                {
                    count += 2; //如果是汉字，按2个字节算
                }
                else
                {
                    count++;
                }
            }
            return count;
        }
        #region 替换URL
        /// <summary>
        /// A URL whose count exceeds KeywordFieldDataTypeEnum.URLMaxLength is left as it was, and
        /// the keyword is flagged through SearchEngineID so that updateMatch filters it out.
        /// </summary>
        private void keywordURLReplace(Keyword keyword)
        {
            string newUrl;
            if (IsMatchUpLower)
            {
                newUrl = getNewURLByReplaceIsUpLower(keyword.URL, OldWrod, RepalceWord);
            }
            else
            {
                newUrl = getNewURLByReplaceAndIsNotUpLower(keyword.URL, OldWrod, RepalceWord);
            }
            int byteCount = getByteCount(newUrl);
            if (byteCount <= (int)KeywordFieldDataTypeEnum.URLMaxLength)
            {
                keyword.URL = newUrl;
                // The status is taken from ModifiedOperationStatusClass only when the new URL is
                // kept.
                keyword.OperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(keyword.OperationStatus);
            }
            else
            {
                keyword.SearchEngineID = (long)KeywordSearchEngineIDEnum.Exception;
            }
        }
        #endregion

        #region 替换关键词
        /// <summary>
        /// A name over 40 counted units is left unchanged, and the keyword is flagged as failed
        /// through SearchEngineID; for example, 21 Chinese characters count as 42.
        /// </summary>
        private void keywordNameReplace(Keyword keyword)
        {
            string newName = "";
            if (IsMatchUpLower)
            {
                newName = getNewStringByReplaceIsUpLower(keyword.KeywordName, OldWrod, RepalceWord);
            }
            else
            {
                newName = getNewStringByReplaceAndIsNotUpLower(keyword.KeywordName, OldWrod, RepalceWord);
            }
            int byteCount = getByteCount(newName);
            if (byteCount <= 40)
            {
                keyword.KeywordName = newName;
                keyword.OperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(keyword.OperationStatus);
            }
            else
            {
                keyword.SearchEngineID = (long)KeywordSearchEngineIDEnum.Exception;
            }
        }
        /// <summary>
        /// Case-sensitive replacement of every occurrence, where a null replacement removes the
        /// matches. A result that would be empty keeps the original, so replacing all of "sale"
        /// with nothing leaves "sale".
        /// </summary>
        private string getNewStringByReplaceIsUpLower(string oldString, string matchString, string replaceString)
        {
            string newString = oldString;
            newString = oldString.Replace(matchString, replaceString);
            if (newString.Length <= 0)
            {
                return oldString;
            }
            return newString;
        }
        /// <summary>
        /// Unlike the name version, this returns an empty result as it is.
        /// </summary>
        private string getNewURLByReplaceIsUpLower(string oldString, string matchString, string replaceString)
        {
            return oldString.Replace(matchString, replaceString);
        }
        /// <summary>
        /// Containment is tested first with getIsNotUpLower, so a null or empty name is returned
        /// unchanged without reaching replaceIgnoreCase.
        /// </summary>
        private string getNewStringByReplaceAndIsNotUpLower(string oldString, string matchString, string replaceString)
        {
            string newString = oldString;
            bool contains = getIsNotUpLower(oldString, matchString);
            if (contains)
            {
                // The case-insensitive path replaces each match in place, so the rest of the text
                // keeps its case. For example, "Shoes Sale" with "sale" replaced by "deal" gives
                // "Shoes deal".
                newString = replaceIgnoreCase(oldString, matchString, replaceString);
            }
            if (newString.Length <= 0)
            {
                return oldString;
            }
            return newString;
        }
        private string getNewURLByReplaceAndIsNotUpLower(string oldString, string matchString, string replaceString)
        {
            string newString = oldString;
            bool contains = getIsNotUpLower(oldString, matchString);
            if (contains)
            {
                // As with names, the rest of the URL keeps its case, but an empty result is kept
                // here, since URLs have no empty-result fallback.
                newString = replaceIgnoreCase(oldString, matchString, replaceString);
            }
            return newString;
        }
        /// <summary>
        /// Scans from left to right with OrdinalIgnoreCase, appending the text before each match
        /// and then the replacement, and resumes after the match, so matches never overlap. "aXbxc"
        /// with "x" replaced by "-" gives "a-b-c", and "aaa" with "aa" gives "-a".
        /// </summary>
        private static string replaceIgnoreCase(string oldString, string matchString, string replaceString)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            int start = 0;
            int index;
            // The Length > 0 test stops an endless loop on an empty search text; in that case the
            // input is returned unchanged.
            while (matchString.Length > 0 && (index = oldString.IndexOf(matchString, start, StringComparison.OrdinalIgnoreCase)) >= 0)
            {
                builder.Append(oldString, start, index - start).Append(replaceString);
                start = index + matchString.Length;
            }
            return builder.Append(oldString, start, oldString.Length - start).ToString();
        }
        #endregion
    }
}
