namespace Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels
{
    using System.ComponentModel;
    using System.ComponentModel.Composition;
    using Microsoft.Practices.Prism.Interactivity.InteractionRequest;

    /// <summary>
    /// 信息确认视图模型
    /// </summary>
    [Export]
    public class UserMsgViewModel : Confirmation, INotifyPropertyChanged
    {
        #region Constructor and Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="UserMsgViewModel" /> class.
        /// </summary>
        public UserMsgViewModel()
        {
        }

        #endregion // Constructor and Destructor

        #region Public Events

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion // Public Events

        #region Public Methods

        /// <summary>
        /// 属性改变时触发的事件
        /// </summary>
        public void RaisePropertyChanged(string propertyName)
        {
            // Copy-free null check: with no subscribers the event is null and raising it would
            // throw.
            if (this.PropertyChanged != null)
            {
                // Callers pass the property name as a string, so a misspelt name raises a
                // notification that no binding will match.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion // Public Methods
    }
}
