/*
 * Holds a header, content text and icon path for display and reports changes through
 * INotifyPropertyChanged. SetCaption and SetDescription store their value and then raise
 * PropertyChanged with the names "Header" and "Content". SetIconPath stores silently, and the
 * visibility and placeholder getters return fixed values.
 */
using System;
using System.ComponentModel;

namespace Notifications
{
    internal class NotifyingValues : INotifyPropertyChanged
    {

        private String header;
        private String content;
        private String iconPath;


        /// <summary>
        /// Starts with the literal texts "Header" and "Content"; iconPath stays null until
        /// SetIconPath is called.
        /// </summary>
        public NotifyingValues()
        {
            header = "Header";
            content = "Content";
        }

        public String GetCaption()
        {
            return header;
        }

        public void SetCaption(String value)
        {
            header = value;
            RaisePropertyChanged("Header");
        }

        public System.Windows.Visibility GetVisibility()
        {
            return System.Windows.Visibility.Hidden;
        }

        public String GetDescription()
        {
            return content;
        }

        public void SetDescription(String value)
        {
            content = value;
            RaisePropertyChanged("Content");
        }

        public String GetPlaceholder()
        {
            return "";
        }

        public String GetIconPath()
        {
            return iconPath;
        }

        internal void SetIconPath(String value)
        {
            iconPath = value;
        }

        /// <summary>
        /// The public event's add and remove forward to this private delegate, which
        /// RaisePropertyChanged invokes.
        /// </summary>
        private event PropertyChangedEventHandler propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { propertyChanged += value; }
            remove { propertyChanged -= value; }
        }

        protected void RaisePropertyChanged(String info)
        {
            // The delegate is null while no handler is attached, so raising is skipped rather than
            // throwing.
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }

}
