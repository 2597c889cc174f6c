/*
 * Edits a list of deny keywords for the account or campaign in CurrentSelected. Setting
 * DenyKeywordListOld fills DenyKeywordList from Serializer.CloneObject, and DenyKeywordList then
 * fills DistinctDenyKeywordList with duplicates and blank names removed. All three lists use
 * ValidateDenyKeyword. It rejects any keyword above 40 weighted characters from getByteCount, and
 * any list of more than 200 items. Confirm refuses when the account or campaign has
 * OperationStatus 3, and otherwise closes with Confirmed true only if Validate passes.
 */
using System.ComponentModel.Composition;
using System.Linq;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.Business.EqualityComparer;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Serialize;
using Microsoft.Practices.Prism.Commands;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.Campaigns
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class KeywordSetViewModel : DataErrorInfoBase
    {
        public KeywordSetViewModel()
        {
            ConfirmCommand = new DelegateCommand(Confirm);
            CancleCommand = new DelegateCommand(Cancle);
        }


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

        private List<DenyKeyword> _denyKeywordListOld;
        [CustomValidationAttribute(typeof(KeywordSetViewModel), "ValidateDenyKeyword")]
        public List<DenyKeyword> DenyKeywordListOld
        {
            get { return _denyKeywordListOld; }
            // DenyKeywordList gets the result of Serializer.CloneObject(value), not value itself,
            // so edits to the working list are kept apart from the list stored here.
            set { _denyKeywordListOld = value; DenyKeywordList = Serializer.CloneObject(value); }
        }

        private List<DenyKeyword> _denyKeywordList;
        [CustomValidationAttribute(typeof(KeywordSetViewModel), "ValidateDenyKeyword")]
        public List<DenyKeyword> DenyKeywordList
        {
            get { return _denyKeywordList; }
            // The value must not be null, because the DistinctDenyKeywordList setter calls
            // Distinct on it and LINQ throws ArgumentNullException for a null source.
            set { _denyKeywordList = value; DistinctDenyKeywordList = value; RaisePropertyChanged("DenyKeywordList"); }
        }
        private List<DenyKeyword> _distinctDenyKeywordList;
        [CustomValidationAttribute(typeof(KeywordSetViewModel), "ValidateDenyKeyword")]
        public List<DenyKeyword> DistinctDenyKeywordList
        {
            get { return _distinctDenyKeywordList; }
            set
            {
                // Duplicates are judged by DenyKeywordCompare before entries with a null or empty
                // KeywordName are filtered out; the first of each duplicate group is the one kept.
                _distinctDenyKeywordList = value.Distinct(new DenyKeywordCompare()).Where(o => (!string.IsNullOrEmpty(o.KeywordName))).ToList();
                RaisePropertyChanged("DistinctDenyKeywordList");
            }
        }
        /// <summary>
        /// The length check runs before the count check, so a list that breaks both rules reports
        /// only the length error. Null items are skipped, and a null list passes.
        /// </summary>
        public static ValidationResult ValidateDenyKeyword(List<DenyKeyword> denyKeywordList)
        {

            if (denyKeywordList != null)
            {
                foreach (var item in denyKeywordList)
                {
                    if (item != null && item.KeywordName != null)
                    {
                        // A keyword with a null name is skipped; getByteCount cannot take null.
                        var byteCount = getByteCount(item.KeywordName);

                        // Uses the weighting from getByteCount. For example, 20 characters above
                        // U+00FF count as 40 and pass, while 21 such characters count as 42 and
                        // fail.
                        if (byteCount > 40)
                        {
                            List<string> memeberNames = new List<string>();
                            memeberNames.Add("DenyKeywordList");
                            return new ValidationResult("计划的否定关键词字面最长为20个汉字或40个英文 ", memeberNames);
                        }
                    }
                }
                // Counts every element of the list it is given, including null items; on
                // DenyKeywordList this includes duplicates and blank names that the distinct list
                // would drop.
                if (denyKeywordList.Count > 200)
                {
                    List<string> memeberNames = new List<string>();
                    memeberNames.Add("DenyKeywordList");
                    return new ValidationResult("否定关键词的个数不能超过200个", memeberNames);
                }
            }

            return ValidationResult.Success;
        }

        private EntityParent _currentSelected;
        public EntityParent CurrentSelected
        {
            get { return _currentSelected; }
            set { _currentSelected = value; RaisePropertyChanged("CurrentSelected"); }
        }

        private DelegateCommand _confirmCommand;
        public DelegateCommand ConfirmCommand
        {
            get { return _confirmCommand; }
            set { _confirmCommand = value; RaisePropertyChanged("ConfirmCommand"); }
        }
        private DelegateCommand _cancleCommand;
        public DelegateCommand CancleCommand
        {
            get { return _cancleCommand; }
            set { _cancleCommand = value; RaisePropertyChanged("CancleCommand"); }
        }
        public void Confirm()
        {
            // A CurrentSelected that is neither an Account nor a Campaign, including null, skips
            // the status check and goes straight to validation.
            if (CurrentSelected is Account)
            {
                // Status 3 closes the dialog with Confirmed false after the message, so none of
                // the edits are accepted.
                if ((CurrentSelected as Account).OperationStatus == 3)
                {
                    MessageBoxInDispatcher.Show(AccountResource.OperationDisabled);
                    Confirmed = false;
                    CloseWindow = true;
                    return;
                }
            }
            else if (CurrentSelected is Campaign)
            {
                if ((CurrentSelected as Campaign).OperationStatus == 3)
                {
                    MessageBoxInDispatcher.Show(AccountResource.OperationDisabled);
                    Confirmed = false;
                    CloseWindow = true;
                    return;
                }
            }
            // When validation fails, Confirmed and CloseWindow are left as they were and the
            // dialog stays open so the errors can be corrected.
            if (Validate())
            {
                Confirmed = true;
                CloseWindow = true;
            }
        }
        public void Cancle()
        {
            Confirmed = false;
            CloseWindow = true;
        }

        /// <summary>
        /// Counts 2 for each char above 255 and 1 for each other char. For example, "ab" followed
        /// by one CJK character gives 1 + 1 + 2 = 4. Enumerating a null string throws.
        /// </summary>
        public static int getByteCount(string value)
        {
            int byteCount = 0;

            foreach (char c in value)
            {
                if (c > 255)
                {
                    byteCount += 2;
                }
                else
                {
                    byteCount += 1;
                }
            }
            return byteCount;

        }
    
    }
}
