/*
 * Keeps validation errors for a dialog view model and reports them to WPF through IDataErrorInfo.
 * Messages are held per property name: AddError and RemoveError change that store and raise
 * PropertyChanged under the same name, so bindings read the indexer again. The three Validate
 * overloads run DataAnnotations validation over the whole object, over a chosen list of
 * properties, or over one candidate value, and turn the failures into entries in the store. As a
 * Prism Notification, an instance can also be passed as the content of an InteractionRequest.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using ValidationResult = System.ComponentModel.DataAnnotations.ValidationResult;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.Common.Busy;
using System.Collections.Generic;
using System;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
namespace Melrenia.BRISAVO.Client.WPF.Monitor.ViewModels
{
    public class MonitorChildWindowViewModelBase :Notification, INotifyPropertyChanged, IDataErrorInfo
    {
        private string _dataError = string.Empty;
        /// <summary>
        /// Maps a property name to one message. A second AddError for the same name replaces the
        /// earlier message instead of adding to it.
        /// </summary>
        private Dictionary<string, string> _dataErrors = new Dictionary<string, string>();
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Called with the name whose error entry changed, so a binding on that property asks the
        /// indexer again and shows or clears the message.
        /// </summary>
        public void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        public void GoToBusyState(string busyMsg)
        {
            BusyManager.GoToBusyState(busyMsg);
        }
        public void ReleaseBusyState()
        {
            BusyManager.ReleaseBusyState();
        }


        #region IDataErrorInfo Members

        /// <summary>
        /// Joins every stored message, each followed by CRLF, in dictionary order. With errors "A"
        /// and "B" the result is "A\r\nB\r\n"; with none it is the empty string.
        /// </summary>
        public string Error
        {
            get
            {
                string strResult = "";

                if (_dataErrors != null)
                {
                    if (_dataErrors.Count > 0)
                    {
                        foreach (KeyValuePair<string, string> de in _dataErrors)
                        {
                            strResult = strResult + de.Value + "\r\n";
                        }
                    }
                }
                return strResult;
            }
        }

        /// <summary>
        /// Returns null for a property with no entry, which WPF treats as valid.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                if (_dataErrors.ContainsKey(columnName))
                {
                    return _dataErrors[columnName];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 添加错误
        /// </summary>
        /// <param name="name"></param>
        /// <param name="error"></param>
        public void AddError(string name, string error) 
        {
            // Indexer assignment overwrites an existing key, where Dictionary.Add would throw.
            _dataErrors[name] = error;
            RaisePropertyChanged(name);
        }

        /// <summary>
        /// 错误信息
        /// </summary>
        /// <param name="name"></param>
        public void RemoveError(string name) 
        {
            // Raises the notification only when an entry was actually removed.
            if (_dataErrors.ContainsKey(name))
            {
                _dataErrors.Remove(name);
                RaisePropertyChanged(name);
            }
        }

        /// <summary>
        /// 设置成功的
        /// </summary>
        public void ClearError() 
        {
            // Keys are copied out first because RemoveError changes the dictionary, and removing
            // entries while enumerating Keys would throw.
            string[] arrKey = new string[_dataErrors.Count];

            _dataErrors.Keys.CopyTo(arrKey, 0);
            foreach (string key in arrKey)
            {
                RemoveError(key);
            }
        }

        /// <summary>
        /// Starts from an empty store and checks every validation attribute on every property,
        /// because validateAllProperties is true. It returns false if any attribute fails.
        /// </summary>
        public bool Validate()
        {
            ClearError();
            List<ValidationResult> results = new List<ValidationResult>();
            bool isValid = Validator.TryValidateObject(this, new ValidationContext(this, null, null), results, true);
            if (!isValid)
            {
                foreach (ValidationResult result in results)
                {
                    // Each result is filed under its first member name only. If two results name
                    // the same member, the later message is the one kept.
                    AddError(result.MemberNames.First(), result.ErrorMessage);
                }


                return false;
            }
            return true;
        }

        /// <summary>
        /// 会校验所有的属性
        /// </summary>
        /// <param name="validatePropertyName"></param>
        /// <returns></returns>
        public bool Validate(List<string> validatePropertyName)
        {
            // Clears only the listed properties, validates the whole object, then keeps only the
            // failures that belong to the list. Example: list {"Name"} with failures on Name and
            // Age records only Name and returns false; a failure on Age alone returns true.
            foreach (string propertyName in validatePropertyName)
            {
                RemoveError(propertyName);
            }
            List<ValidationResult> results = new List<ValidationResult>();
            bool isValid = Validator.TryValidateObject(this, new ValidationContext(this, null, null), results, true);
            if (!isValid)
            {
                // Starts over at true so that failures on properties outside the list do not fail
                // the call.
                isValid = true;
                foreach (ValidationResult result in results)
                {
                    if (validatePropertyName.Contains(result.MemberNames.First()))
                    {
                        AddError(result.MemberNames.First(), result.ErrorMessage);
                        isValid = false;
                    }
                }
                return isValid;
            }
            return true;
        }

        /// <summary>
        /// 只校验给予的key
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="validatePropertyName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool Validate<T>(string validatePropertyName,T value)
        {
            bool isValid = true;
            RemoveError(validatePropertyName);
            ValidationContext validationContext=new ValidationContext(this, null, null);
            validationContext.MemberName = validatePropertyName;
            List<ValidationResult> results = new List<ValidationResult>();
            // Checks the given value against the attributes of the named property without reading
            // or setting the property itself. This lets a value be checked before it is assigned.
            isValid=Validator.TryValidateProperty(value,
                validationContext,
                results);
            if (!isValid)
            {
                foreach (ValidationResult result in results)
                {
                    AddError(result.MemberNames.First(), result.ErrorMessage);
                }
                isValid = false;
            }
            return isValid;
        }
        #endregion
    }
}
