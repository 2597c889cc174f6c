using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Reflection;

namespace Melrenia.BRISAVO.Client.DataModels
{
    /// <summary>
    /// Per-property error texts of an entity edited in a grid or form (IDataErrorInfo).
    /// </summary>
    [Serializable]
    internal class EntityErrors
    {
        private readonly Dictionary<string, string> _errors = new Dictionary<string, string>();

        public string this[string propertyName]
        {
            get
            {
                string error;
                return propertyName != null && _errors.TryGetValue(propertyName, out error) ? error : null;
            }
        }

        public string Error
        {
            get { return string.Join(Environment.NewLine, _errors.Values.ToArray()); }
        }

        public bool HasErrors
        {
            get { return _errors.Count > 0; }
        }

        public void Add(string propertyName, string error)
        {
            _errors[propertyName] = error;
        }

        public void Remove(string propertyName)
        {
            _errors.Remove(propertyName);
        }

        /// <summary>
        /// Records an error for every string property that the model declares not nullable and
        /// that is empty, and clears it for those that are filled.
        /// </summary>
        public bool ValidateRequired(EntityObject entity)
        {
            foreach (PropertyInfo property in entity.GetType().GetProperties())
            {
                EdmScalarPropertyAttribute scalar = (EdmScalarPropertyAttribute)Attribute.GetCustomAttribute(property, typeof(EdmScalarPropertyAttribute));
                if (scalar == null || scalar.IsNullable || property.PropertyType != typeof(string))
                {
                    continue;
                }
                if (string.IsNullOrEmpty((string)property.GetValue(entity, null)))
                {
                    Add(property.Name, property.Name + "不能为空");
                }
                else if (this[property.Name] == property.Name + "不能为空")
                {
                    Remove(property.Name);
                }
            }
            return !HasErrors;
        }
    }

    public partial class Keyword : IDataErrorInfo
    {
        private readonly EntityErrors _errors = new EntityErrors();

        public string this[string columnName] { get { return _errors[columnName]; } }

        public string Error { get { return _errors.Error; } }

        public void AddError(string propertyName, string error)
        {
            _errors.Add(propertyName, error);
        }

        public void RemoveError(string propertyName)
        {
            _errors.Remove(propertyName);
        }

        /// <summary>
        /// Raises PropertyChanged so that bindings read the property and its error again.
        /// </summary>
        public void NotifyPropertyChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }
    }

    public partial class Creative : IDataErrorInfo
    {
        private readonly EntityErrors _errors = new EntityErrors();

        public string this[string columnName] { get { return _errors[columnName]; } }

        public string Error { get { return _errors.Error; } }

        /// <summary>
        /// Checks the required texts; true when the creative has no error.
        /// </summary>
        public bool Validate()
        {
            bool valid = _errors.ValidateRequired(this);
            OnPropertyChanged("Error");
            return valid;
        }
    }

    public partial class Folder : IDataErrorInfo
    {
        private readonly EntityErrors _errors = new EntityErrors();

        public string this[string columnName] { get { return _errors[columnName]; } }

        public string Error { get { return _errors.Error; } }

        public void AddError(string propertyName, string error)
        {
            _errors.Add(propertyName, error);
        }

        public void RemoveError(string propertyName)
        {
            _errors.Remove(propertyName);
        }

        /// <summary>
        /// Raises PropertyChanged so that bindings read the property and its error again.
        /// </summary>
        public void NotifyPropertyChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Checks the required texts; true when the folder has no error.
        /// </summary>
        public bool Validate()
        {
            bool valid = _errors.ValidateRequired(this);
            OnPropertyChanged("FolderName");
            return valid;
        }
    }
}
