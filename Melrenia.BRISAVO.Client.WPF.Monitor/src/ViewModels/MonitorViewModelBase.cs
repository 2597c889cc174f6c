/*
 * Shared base for the monitor module's page view models. It takes part in Prism region navigation
 * through INavigationAware: by default every instance accepts navigation and the navigated-to and
 * navigated-from hooks do nothing, so subclasses override only what they need. It also reports
 * validation errors to WPF through IDataErrorInfo, keeping one message per property name.
 * RaisePropertyChanged comes from ViewModelBase and tells bindings when an entry is added or
 * removed. The Validate overloads run DataAnnotations validation and turn each failure into an
 * entry.
 */
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Microsoft.Practices.Prism.Regions;
using System;
using System.Windows.Controls;
using Microsoft.Practices.Prism;
using System.Windows;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using ValidationResult = System.ComponentModel.DataAnnotations.ValidationResult;
using Melrenia.BRISAVO.Client.WPF.Common.Busy;
namespace Melrenia.BRISAVO.Client.WPF.Monitor.ViewModels
{
    /// <summary>
    /// Holds no navigation state of its own; subclasses read their parameters in an OnNavigatedTo
    /// override.
    /// </summary>
    public class MonitorViewModelBase : ViewModelBase, INavigationAware, System.ComponentModel.IDataErrorInfo
    {
        private string _dataError = string.Empty;
        /// <summary>
        /// Property name to message. Writing an existing name replaces its message, so each
        /// property carries at most one error.
        /// </summary>
        private Dictionary<string, string> _dataErrors = new Dictionary<string, string>();
        /// <summary>
        /// True by default, so Prism reuses an existing instance of the view rather than creating a
        /// new one.
        /// </summary>
        public virtual bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public virtual void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public virtual void OnNavigatedTo(NavigationContext navigationContext)
        {

        }
        /// <summary>
        /// Forwards to the static BusyManager, so every view model shares one busy indicator.
        /// </summary>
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
        /// All messages joined with a CRLF after each. Two errors "X" and "Y" give "X\r\nY\r\n"; no
        /// errors give "".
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
        /// Null when the property has no entry, which the binding shows as no error.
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
            _dataErrors[name] = error;
            // Raising change for the property itself makes bindings with ValidatesOnDataErrors
            // read the indexer again.
            RaisePropertyChanged(name);
        }

        /// <summary>
        /// 错误信息
        /// </summary>
        /// <param name="name"></param>
        public void RemoveError(string name)
        {
            // A name with no entry causes no notification.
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
            // Keys are taken as a snapshot because RemoveError changes the dictionary, which is
            // not allowed while enumerating it.
            string[] arrKey = new string[_dataErrors.Count];

            _dataErrors.Keys.CopyTo(arrKey, 0);
            foreach (string key in arrKey)
            {
                RemoveError(key);
            }
        }

        /// <summary>
        /// Removes all entries, then checks every attribute on every property. Each failure is
        /// stored under its first member name, and the result is false if anything failed.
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
            // Only the listed names lose their old errors; entries for other properties stay.
            // Among the new failures, only those whose first member is listed are recorded.
            // Failures elsewhere do not change the result.
            foreach (string propertyName in validatePropertyName)
            {
                RemoveError(propertyName);
            }
            List<ValidationResult> results = new List<ValidationResult>();
            bool isValid = Validator.TryValidateObject(this, new ValidationContext(this, null, null), results, true);
            if (!isValid)
            {
                // Reset so the result reflects only listed properties. List {"Url"} with only a
                // Port failure returns true.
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
        public bool Validate<T>(string validatePropertyName, T value)
        {
            bool isValid = true;
            RemoveError(validatePropertyName);
            // MemberName tells the validator which property's attributes apply to the given value;
            // the property itself is not read.
            ValidationContext validationContext = new ValidationContext(this, null, null);
            validationContext.MemberName = validatePropertyName;
            List<ValidationResult> results = new List<ValidationResult>();
            isValid = Validator.TryValidateProperty(value,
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
