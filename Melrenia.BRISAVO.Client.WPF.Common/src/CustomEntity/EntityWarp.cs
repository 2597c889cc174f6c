/*
 * Pairs any value with a checked flag and raises Prism change notifications on both properties, so
 * bound views update when either changes.
 */
using Microsoft.Practices.Prism.ViewModel;

namespace Melrenia.BRISAVO.Client.WPF.Common.CustomEntity
{
    public class EntityWarp<T> : NotificationObject
    {
        public EntityWarp(T entity, bool isChecked)
        {
            this.Entity = entity;
            this.IsChecked = isChecked;
        }

        private bool isChecked;

        public bool IsChecked
        {
            get { return isChecked; }
            // Raises the notification on every assignment, even when the value is unchanged.
            set { isChecked = value; RaisePropertyChanged(() => this.IsChecked); }
        }
        private T entity;

        public T Entity
        {
            get { return entity; }
            // Notifies only when the wrapped value is replaced, not when the value's own contents
            // change.
            set { entity = value; RaisePropertyChanged(() => this.Entity); }
        }

    }
}
