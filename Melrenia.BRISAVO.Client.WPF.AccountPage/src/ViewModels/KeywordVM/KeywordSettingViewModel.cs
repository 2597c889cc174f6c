/*
 * Backs a dialog for editing negative keywords with a check box. Assigning NegativeWord runs the
 * static ValidateNegativeWord rule, attached by the CustomValidation attribute, through the base
 * class Validate. Confirm runs the base class Validate() and closes with Confirmed true only when
 * it passes. Cancle closes with Confirmed false at once, whatever the list holds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.Composition;

using Melrenia.BRISAVO.Client.WPF.Resources;
using Microsoft.Practices.Prism.Commands;
using Melrenia.BRISAVO.Client.Resources;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using System.Windows;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class KeywordSettingViewModel: DataErrorInfoBase
    {
        /// <summary>
        /// Backs Checked; nothing in Confirm or Cancle reads it.
        /// </summary>
        private bool returnValue;
        private DelegateCommand confirmCommand;
        private DelegateCommand cancleCommand;
        private List<string> negativeWord;
        private bool? closeWindow = null;

        public KeywordSettingViewModel()
        {
            this.ConfirmCommand = new DelegateCommand(this.Confirm);
            this.CancleCommand = new DelegateCommand(this.Cancle);
        }

        public bool Checked
        {
            get { return returnValue; }
            set 
            { 
                returnValue = value;
                this.RaisePropertyChanged("Checked");
            }
        }

        public DelegateCommand ConfirmCommand
        {
            get { return confirmCommand; }
            set 
            { 
                confirmCommand = value;
                this.RaisePropertyChanged("ConfirmCommand");
            }
        }

        public DelegateCommand CancleCommand
        {
            get { return cancleCommand; }
            set 
            { 
                cancleCommand = value;
                this.RaisePropertyChanged("CancleCommand");
            }
        }

        /// <summary>
        /// The attribute names the static method below by string, so renaming ValidateNegativeWord
        /// means updating this text too.
        /// </summary>
        [CustomValidation(typeof(KeywordSettingViewModel), "ValidateNegativeWord")]
        public List<string> NegativeWord
        {
            get { return negativeWord; }
            set
            {
                negativeWord = value;
                // Only a new assignment is validated; adding to or removing from the current list
                // in place bypasses this setter and is not checked.
                this.Validate("NegativeWord", value);
                this.RaisePropertyChanged("NegativeWord");
            }
        }

        public  bool? CloseWindow
        {
            get { return closeWindow; }
            set
            {
               closeWindow= value;
                this.RaisePropertyChanged("CloseWindow");
            }
        }

        /// <summary>
        /// A null list passes. Each entry is trimmed, and a blank entry or one flagged by
        /// IsKeywordNameTooLong fails. Entries are checked before the count, so a list of 11 with one
        /// blank entry reports the entry error. Ten entries pass; eleven fail.
        /// </summary>
        public static ValidationResult ValidateNegativeWord(List<string> NegativeWordList)
        {
            if (NegativeWordList != null)
            {
                foreach (var item in NegativeWordList)
                {
                    // Trim is called on each entry before the blank test, so every entry must be
                    // non-null.
                    if (string.IsNullOrWhiteSpace(item.Trim()) || KeywordCommendViewModel.IsKeywordNameTooLong(item.Trim()))
                    {
                        List<string> items = new List<string>();
                        items.Add("NegativeWord");
                        // The error carries the member name "NegativeWord" so it is tied to that
                        // property rather than to the whole object.
                        return new ValidationResult(PropertyError.NegativeWord, items);
                    }
                }
                if (NegativeWordList.Count > 10)
                {
                    List<string> nagativeWrongItems = new List<string>();
                    nagativeWrongItems.Add("NegativeWord");
                    return new ValidationResult(ResourceMessage.KeywordNegativeNum, nagativeWrongItems);
                }
            }
            return ValidationResult.Success; 
        }


        public void Confirm()
        {
            // On failure the dialog stays open and Confirmed keeps whatever value it had before.
            if (this.Validate())
            {
                this.Confirmed = true;
                CloseWindow = true;
            }
        }

        public void Cancle()
        {
            // No validation here, so an invalid list never stops the dialog from closing.
            this.Confirmed = false;
            CloseWindow = true;
        }
    }
}
