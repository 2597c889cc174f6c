using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using Melrenia.BRISAVO.Client.WPF.Common.Busy;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using Microsoft.Practices.ServiceLocation;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    /// <summary>
    /// Base of the dialogs' and pages' view models: a Prism Confirmation (the context an
    /// InteractionRequest hands to the dialog), property change notification, the errors of the
    /// DataAnnotations rules on its properties (IDataErrorInfo) and the dialog's busy state.
    /// </summary>
    public abstract class DataErrorInfoBase : Confirmation, INotifyPropertyChanged, IDataErrorInfo
    {
        private readonly Dictionary<string, List<string>> errors = new Dictionary<string, List<string>>();
        private IEventAggregator eventAggregator;
        private bool isChildBusy;
        private string busyChildText;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The application's event aggregator (from the service locator unless one was set).
        /// </summary>
        public IEventAggregator EventAggregator
        {
            get
            {
                if (eventAggregator == null)
                {
                    eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
                }
                return eventAggregator;
            }
            set { eventAggregator = value; }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Raises the change of the property the expression names (() => this.Property).
        /// </summary>
        protected void RaisePropertyChanged<T>(System.Linq.Expressions.Expression<Func<T>> propertyExpression)
        {
            RaisePropertyChanged(((System.Linq.Expressions.MemberExpression)propertyExpression.Body).Member.Name);
        }

        private Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BRISAVOClient services;

        /// <summary>
        /// The BRISAVO service proxy, made anew when the channel has faulted or closed (as the
        /// pages' ViewModelBase does).
        /// </summary>
        public Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BRISAVOClient Services
        {
            get
            {
                if (services == null
                    || services.State == System.ServiceModel.CommunicationState.Faulted
                    || services.State == System.ServiceModel.CommunicationState.Closed
                    || services.State == System.ServiceModel.CommunicationState.Closing)
                {
                    services = new Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOReferences().BRISAVOService;
                }
                return services;
            }
        }

        #region Busy

        /// <summary>
        /// Whether the dialog shows its busy overlay.
        /// </summary>
        public bool IsChildBusy
        {
            get { return isChildBusy; }
            set
            {
                isChildBusy = value;
                RaisePropertyChanged("IsChildBusy");
            }
        }

        public string BusyChildText
        {
            get { return busyChildText; }
            set
            {
                busyChildText = value;
                RaisePropertyChanged("BusyChildText");
            }
        }

        /// <summary>
        /// Puts the dialog (a view model marked IChildWindowBusy) or else the shell into the busy
        /// state with the text.
        /// </summary>
        public void GoToBusyState(string busyText)
        {
            if (this is IChildWindowBusy)
            {
                BusyChildText = busyText;
                IsChildBusy = true;
            }
            else
            {
                BusyManager.GoToBusyState(busyText);
            }
        }

        public void GoToBusyState()
        {
            GoToBusyState(BusyManager.DefaultBusyContent);
        }

        public void ReleaseBusyState()
        {
            if (this is IChildWindowBusy)
            {
                IsChildBusy = false;
            }
            else
            {
                BusyManager.ReleaseBusyState();
            }
        }

        #endregion

        #region Errors

        public bool HasErrors
        {
            get { return errors.Count > 0; }
        }

        /// <summary>
        /// Adds an error of the property (once) and tells the bindings.
        /// </summary>
        public void AddError(string propertyName, string error)
        {
            List<string> list;
            if (!errors.TryGetValue(propertyName, out list))
            {
                list = new List<string>();
                errors.Add(propertyName, list);
            }
            if (!list.Contains(error))
            {
                list.Add(error);
                RaisePropertyChanged(propertyName);
            }
        }

        public void RemoveError(string propertyName)
        {
            if (errors.Remove(propertyName))
            {
                RaisePropertyChanged(propertyName);
            }
        }

        public void ClearError()
        {
            foreach (string propertyName in errors.Keys.ToList())
            {
                RemoveError(propertyName);
            }
        }

        /// <summary>
        /// Checks the DataAnnotations rules of every public property; the broken ones become the
        /// properties' errors. True when all hold.
        /// </summary>
        public virtual bool Validate()
        {
            ClearError();
            foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                ValidateProperty(property);
            }
            return !HasErrors;
        }

        /// <summary>
        /// Checks the DataAnnotations rules of the named properties only; true when they all hold.
        /// </summary>
        public bool Validate(IEnumerable<string> propertyNames)
        {
            bool valid = true;
            foreach (string propertyName in propertyNames)
            {
                valid &= ValidateProperty(propertyName);
            }
            return valid;
        }

        /// <summary>
        /// Checks the DataAnnotations rules of one property; true when they hold.
        /// </summary>
        public bool ValidateProperty(string propertyName)
        {
            PropertyInfo property = GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
            RemoveError(propertyName);
            return property == null || ValidateProperty(property);
        }

        /// <summary>
        /// Checks the DataAnnotations rules of the property against the value it is being set to;
        /// the broken ones become its errors. True when they hold.
        /// </summary>
        public bool Validate<T>(string propertyName, T value)
        {
            RemoveError(propertyName);
            PropertyInfo property = GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
            if (property == null || !property.IsDefined(typeof(ValidationAttribute), true))
            {
                return true;
            }
            var results = new List<ValidationResult>();
            var context = new ValidationContext(this, null, null) { MemberName = propertyName };
            if (Validator.TryValidateProperty(value, context, results))
            {
                return true;
            }
            foreach (ValidationResult result in results)
            {
                AddError(propertyName, result.ErrorMessage);
            }
            return false;
        }

        private bool ValidateProperty(PropertyInfo property)
        {
            if (property.GetIndexParameters().Length > 0 || !property.CanRead
                || !property.IsDefined(typeof(ValidationAttribute), true))
            {
                return true;
            }
            var results = new List<ValidationResult>();
            var context = new ValidationContext(this, null, null) { MemberName = property.Name };
            if (Validator.TryValidateProperty(property.GetValue(this, null), context, results))
            {
                return true;
            }
            foreach (ValidationResult result in results)
            {
                AddError(property.Name, result.ErrorMessage);
            }
            return false;
        }

        public string Error
        {
            get { return string.Join(Environment.NewLine, errors.Values.SelectMany(e => e)); }
        }

        public string this[string columnName]
        {
            get
            {
                List<string> list;
                return errors.TryGetValue(columnName, out list) ? string.Join(Environment.NewLine, list) : null;
            }
        }

        #endregion
    }
}
