/*
 * Backs a dialog that edits a Checked flag and a list of negative words. Assigning NegativeWord
 * validates it at once through ValidateNegativeWord, which checks each word and then caps the list
 * at 10 entries. Confirm closes with Confirmed true only when Validate() passes, while Cancle
 * closes with Confirmed false; both signal closing through CloseWindow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.DataAnnotations;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class KeywordSettingViewModel : DataErrorInfoBase
    {
        /// <summary>
        /// Binds the two commands to Confirm and Cancle; the word list starts null.
        /// </summary>
        public KeywordSettingViewModel()
        {
            ConfirmCommand = new DelegateCommand(Confirm);
            CancleCommand = new DelegateCommand(Cancle);
        }

        private bool _checked;
        public bool Checked
        {
            get { return _checked; }
            set
            {
                _checked = value;
                RaisePropertyChanged("Checked");
            }
        }

        private DelegateCommand _confirmCommand;
        public DelegateCommand ConfirmCommand
        {
            get { return _confirmCommand; }
            set
            {
                _confirmCommand = value;
                RaisePropertyChanged("ConfirmCommand");
            }
        }
        private DelegateCommand _cancleCommand;
        public DelegateCommand CancleCommand
        {
            get { return _cancleCommand; }
            set
            {
                _cancleCommand = value;
                RaisePropertyChanged("CancleCommand");
            }
        }
        #region 屏蔽词
        private List<string> _negativeWord;
        [CustomValidation(typeof(KeywordSettingViewModel), "ValidateNegativeWord")]        
        public List<string> NegativeWord
        {
            get
            {
                return _negativeWord;
            }
            set
            {
                // The value is stored before validation and stays set whatever Validate finds, so
                // an invalid list is still kept and exposed.
                _negativeWord = value;
                Validate("NegativeWord", value);
                RaisePropertyChanged("NegativeWord");
            }
        }

        /// <summary>
        /// 验证屏蔽词
        /// </summary>
        /// <param name="NegativeWordList"></param>
        /// <returns></returns>
        public static ValidationResult ValidateNegativeWord(List<string> NegativeWordList)
        {
            // A null list passes.
            if (NegativeWordList != null)
            {
                foreach (string word in NegativeWordList)
                {
                    // Blank words are rejected with the length message. A word is also rejected
                    // when IsKeywordNameTooLong returns true for its trimmed text. A null word throws
                    // on Trim.
                    if (string.IsNullOrWhiteSpace(word.Trim()) || (
                          KeywordCommendViewModel.IsKeywordNameTooLong(word.Trim()))) //字符验证
                    {
                        var memberNames = new List<string>();
                        memberNames.Add("NegativeWord");
                        return new ValidationResult("每个关键词不得超过30个汉字或60个英文字符", memberNames);
                    }
                }
                // Runs only after every word has passed, so for 11 words with one blank among them
                // the blank-word error is returned instead. Example: 10 valid words pass, 11 fail.
                if (NegativeWordList.Count > 10)
                {
                    var memberNames = new List<string>();
                    memberNames.Add("NegativeWord");
                    return new ValidationResult("词汇个数不能超过10个", memberNames);
                }
            }
            return ValidationResult.Success;
        }
        #endregion

        /// <summary>
        /// Null until Confirm or Cancle sets it to true; the change notification lets a bound view
        /// react to closing.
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
        public void Confirm()
        {
            // A failed Validate() sets neither flag, leaving the dialog open for correction.
            if (Validate())
            {
                Confirmed = true;
                CloseWindow = true;
            }
        }
        public void Cancle()
        {
            // Closes with Confirmed false and runs no validation.
            Confirmed = false;
            CloseWindow = true;
        }

    }
}
