/*
 * Holds the form fields for one interception setting and validates them with DataAnnotations,
 * reporting errors to WPF through IDataErrorInfo. Context, RemindURL and ClickTime carry
 * CustomValidation attributes that point at static methods. Because those methods cannot see the
 * instance, every Validate overload first copies isCustom and remindPage into static fields that
 * ContextValidate and RemindURLValidate read. Assigning one of the three validated properties
 * checks that property at once; Validate() checks the whole object, and Validate(List) checks it
 * but records errors only for the named properties. Errors are kept per property name, and each
 * add or remove raises PropertyChanged for that name so bindings query the indexer again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.ComponentModel.Composition;
using ValidationResult = System.ComponentModel.DataAnnotations.ValidationResult;

namespace Melrenia.BRISAVO.Client.WPF.Monitor.ViewModels
{
    /// <summary>
    /// Each MEF import of this type receives its own new instance.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export(typeof(InterceptionSetVM))]
    public class InterceptionSetVM : INotifyPropertyChanged, IDataErrorInfo
    {
        private int siteID;

        public int SiteID
        {
            get { return siteID; }
            set { siteID = value; RaisePropertyChanged("SiteID"); }
        }

        private int type;

        public int Type
        {
            get { return type; }
            set { type = value; RaisePropertyChanged("Type"); }
        }

        private string context = string.Empty;

        /// <summary>
        /// Validator calls the named static method with the property's value when this property is
        /// validated.
        /// </summary>
        [CustomValidation(typeof(InterceptionSetVM), "ContextValidate")]
        public string Context
        {
            get { return context; }
            set
            {
                context = value;
                // Validation runs on every assignment, so the error entry for Context is already
                // added or cleared when the change notification goes out.
                this.Validate("Context", value);
                RaisePropertyChanged("Context");                
            }
        }

        private bool isDefault = true;

        /// <summary>
        /// 是否为默认提醒页，如果不是则是自定义
        /// </summary>
        public bool IsDefault
        {
            get { return isDefault; }
            set { isDefault = value; RaisePropertyChanged("IsDefault"); }
        }

        private bool isCustom=false;
        /// <summary>
        /// This is a static copy of IsCustom for ContextValidate, a static validation method that
        /// cannot reach the instance. Each Validate method copies the validated instance's value
        /// here before validating.
        /// </summary>
        private static bool customStatic = false;
        public bool IsCustom
        {
            get { return isCustom; }
            set 
            { 
                isCustom = value;
                // The static copy is shared by all instances, so the last IsCustom set on any
                // instance applies until a Validate method overwrites it.
                customStatic = value;
                RaisePropertyChanged("IsCustom"); 
            }
        }

        private int remindPage;
        /// <summary>
        /// This is a static copy of RemindPage for RemindURLValidate. Each Validate method copies
        /// the validated instance's value here before validating.
        /// </summary>
        private static int remindNum;
        public int RemindPage
        {
            get { return remindPage; }
            set
            {
                remindPage = value;
                // Changing RemindPage does not revalidate RemindURL; a URL error appears or clears
                // only at the next validation.
                remindNum = value;
                RaisePropertyChanged("RemindPage"); 
            }
        }

        private string remindURL=string.Empty;
        [CustomValidation(typeof(InterceptionSetVM), "RemindURLValidate")]
        public string RemindURL
        {
            get { return remindURL; }
            set
            {
                remindURL = value;
                this.Validate("RemindURL", value);
                RaisePropertyChanged("RemindURL");  
            }
        }

        private int interceptMode;

        public int InterceptMode
        {
            get { return interceptMode; }
            set { interceptMode = value; RaisePropertyChanged("InterceptMode"); }
        }

        private string clickTime = string.Empty;

        /// <summary>
        /// Validated as text so the form can report non-numeric input instead of failing a numeric
        /// binding.
        /// </summary>
        [CustomValidation(typeof(InterceptionSetVM), "ClickTimeValidate")]
        public string ClickTime
        {
            get { return clickTime; }
            set
            {
                clickTime = value;
                this.Validate("ClickTime", value);
                RaisePropertyChanged("ClickTime"); 
            }
        }

        private bool interceptIsEnabled;

        /// <summary>
        /// 是否开启拦截模式
        /// </summary>
        public bool InterceptIsEnabled
        {
            get { return interceptIsEnabled; }
            set { interceptIsEnabled = value; RaisePropertyChanged("InterceptIsEnabled"); }
        }

        private string keyWord1 = string.Empty;
        public string KeyWord1
        {
            get { return keyWord1; }
            set { keyWord1 = value; RaisePropertyChanged("KeyWord1"); }
        }

        private string keyWord2=string.Empty;

        public string KeyWord2
        {
            get { return keyWord2; }
            set { keyWord2 = value; RaisePropertyChanged("KeyWord2"); }
        }

        private string keyWord3=string.Empty;

        public string KeyWord3
        {
            get { return keyWord3; }
            set { keyWord3 = value; RaisePropertyChanged("KeyWord3"); }
        }


        private string keyWord4=string.Empty;

        public string KeyWord4
        {
            get { return keyWord4; }
            set { keyWord4 = value; RaisePropertyChanged("KeyWord4"); }
        }

        private string keyWord5=string.Empty;

        public string KeyWord5
        {
            get { return keyWord5; }
            set { keyWord5 = value; RaisePropertyChanged("KeyWord5"); }
        }

        /// <summary>
        /// Init has an empty body, so construction leaves every field at its initializer: strings
        /// empty, IsDefault true, IsCustom false.
        /// </summary>
        [ImportingConstructor]
        public InterceptionSetVM()
        { 
            Init();
        }

        private void Init()
        {
             
        }

        /// <summary>
        /// 点击次数验证
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static ValidationResult ClickTimeValidate(string value)
        {
            // Each result names exactly one member, which the Validate methods read with
            // MemberNames.First().
            List<string> list = new List<string> { "ClickTime" };
            #region
            if (!String.IsNullOrEmpty(value))
            {
                // At least one non-zero digit and nothing but digits: "5", "10" and "007" pass,
                // while "0", "000", "-3" and "1.5" fail.
                Regex reg = new Regex(@"^[0-9]*[1-9][0-9]*$");
                if (reg.IsMatch(value))                
                    return ValidationResult.Success;                
                else
                    return new ValidationResult("点击次数只能为正整数！", list);
            }
            else
                return new ValidationResult("点击次数不能为空！", list);
            #endregion
        }

        /// <summary>
        /// 提醒页URL
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static ValidationResult RemindURLValidate(string value)
        {
            // A URL is required only for remind pages 0, 2, 5 and 6; for any other page, any value
            // passes, including empty.
            if (remindNum == 0 || remindNum == 2 || remindNum == 5 || remindNum == 6)
            {
                List<string> list = new List<string> { "RemindURL" };
                #region                
                if (!String.IsNullOrEmpty(value))
                {
                    string strRegex = "^(https?|ftp|file)://[\\S]*$";

                    if (!Regex.IsMatch(value.Trim(), strRegex, RegexOptions.IgnoreCase))
                    {
                        return new ValidationResult("提醒页URL不正确", list);
                    }
                    return ValidationResult.Success;
                }
                else
                    return new ValidationResult("提醒页URL不能为空！", list);

                #endregion
            }
            return ValidationResult.Success;
        }

        public static ValidationResult ContextValidate(string value)
        {
            List<string> list = new List<string> { "Context" };
            #region             

            // Context is required only while the validated IsCustom is true, and then any non-empty
            // string passes, even whitespace.
            if (customStatic)
            {
                if (!String.IsNullOrEmpty(value))
                {
                    return ValidationResult.Success;
                }
                else
                    return new ValidationResult("内容不能为空！", list);
            }
            else
                return ValidationResult.Success;


            #endregion
        }

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        public void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region IDataErrorInfo Members
        /// <summary>
        /// Holds at most one message per property name; a later AddError for the same name replaces
        /// the earlier message.
        /// </summary>
        private Dictionary<string, string> _dataErrors = new Dictionary<string, string>();
        private string _dataError = String.Empty;
        /// <summary>
        /// Joins every stored message with "\r\n" after each one; with no errors it returns an
        /// empty string.
        /// </summary>
        public string Error
        {
            get
            {
                string dataError = "";
                if (_dataErrors != null && _dataErrors.Count > 0)
                {
                    foreach (KeyValuePair<string, string> kv in _dataErrors)
                    {
                        dataError += kv.Value + "\r\n";
                    }
                }
                return dataError;
            }
        }

        /// <summary>
        /// A null return tells WPF the named property has no error.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                if (_dataErrors.ContainsKey(columnName))
                {
                    return _dataErrors[columnName];
                }
                return null;
            }
        }

        public void AddError(string name, string error)
        {
            // Raising PropertyChanged for the property, not for the indexer, is what makes the
            // binding read this[name] again.
            _dataErrors[name] = error;
            this.RaisePropertyChanged(name);
        }

        public void RemoveError(string name)
        {
            // Notifies only if an error was actually stored, so clearing a valid property raises
            // nothing.
            if (_dataErrors.ContainsKey(name))
            {
                _dataErrors.Remove(name);
                this.RaisePropertyChanged(name);
            }
        }

        public void ClearError()
        {
            // The keys are copied first because RemoveError changes the dictionary, which cannot
            // be done while enumerating it.
            var keys = new string[_dataErrors.Count];
            _dataErrors.Keys.CopyTo(keys, 0);

            foreach (string key in keys)
            {
                RemoveError(key);
            }
        }

        /// <summary>
        /// 对整个对象进行效验
        /// </summary>
        /// <returns></returns>
        public bool Validate()
        {
            // Clearing first ensures properties that now pass lose any old error.
            ClearError();
            // The static copies must match this instance before the validator calls the static
            // methods.
            customStatic = isCustom;
            remindNum = remindPage;
            List<ValidationResult> validationResults = new List<ValidationResult>();

            var context = new ValidationContext(this, null, null);
            // Passing true makes the validator check property-level attributes such as
            // CustomValidation; with false only required fields would be checked.
            if (!Validator.TryValidateObject(
                this, context, validationResults, true))
            {
                foreach (var validationResult in validationResults)
                {
                    AddError(
                        validationResult.MemberNames.First(),
                        validationResult.ErrorMessage);
                }
                return false;

            }
            return true;

        }

        /// <summary>
        /// The whole object is validated, but errors are removed and recorded only for the listed
        /// names. For example, with ["ClickTime"], an invalid ClickTime and an empty Context while
        /// IsCustom is true, this returns false and stores only the ClickTime error.
        /// </summary>
        public bool Validate(List<string> validatePropertyName)
        {
            foreach (var str in validatePropertyName)
            {
                this.RemoveError(str);
            }
            customStatic = isCustom;
            remindNum = remindPage;
            List<ValidationResult> validationResults = new List<ValidationResult>();

            var context = new ValidationContext(this, null, null);
            if (!Validator.TryValidateObject(
                this, context, validationResults, true))
            {
                bool result = true;
                foreach (var validationResult in validationResults)
                {
                    if (validatePropertyName.Contains(validationResult.MemberNames.First()))
                    {
                        AddError(
                            validationResult.MemberNames.First(),
                            validationResult.ErrorMessage);
                        result = false;
                    }
                }
                // True here means every failure belonged to a property outside the list.
                return result;
            }
            return true;
        }

        /// <summary>
        /// 对单个属性进行检查
        /// </summary>
        /// <param name="validatePropertyName"></param>
        /// <returns></returns>
        public bool Validate<T>(string validatePropertyName, T value)
        {
            bool result = true;
            this.RemoveError(validatePropertyName);
            List<ValidationResult> validationResults = new List<ValidationResult>();

            customStatic = isCustom;
            remindNum = remindPage;
            // MemberName tells the validator which property's attributes to apply to the passed
            // value, which is the new value from the setter.
            var context = new ValidationContext(this, null, null) { MemberName = validatePropertyName };
            if (!Validator.TryValidateProperty(value, context, validationResults))
            {
                foreach (var validationResult in validationResults)
                {
                    AddError(
                        validationResult.MemberNames.First(),
                        validationResult.ErrorMessage);
                }
                result = false;
            }
            return result;
        }
        #endregion
    }
}
