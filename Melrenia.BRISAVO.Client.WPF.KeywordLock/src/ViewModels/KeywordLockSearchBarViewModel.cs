using Microsoft.Practices.Prism.ViewModel;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.ViewModels
{
    /// <summary>
    /// The rank-lock page's search bar: the keyword searched for.
    /// </summary>
    public class KeywordLockSearchBarViewModel : NotificationObject
    {
        private string keyWord;
        private bool isEnable = true;

        public string KeyWord
        {
            get { return keyWord; }
            set { keyWord = value; RaisePropertyChanged("KeyWord"); }
        }

        public bool IsEnable
        {
            get { return isEnable; }
            set { isEnable = value; RaisePropertyChanged("IsEnable"); }
        }
    }

    /// <summary>
    /// Whether the rank-lock engine is running the keywords.
    /// </summary>
    public enum RunStatus
    {
        Stopped,
        Running
    }
}
