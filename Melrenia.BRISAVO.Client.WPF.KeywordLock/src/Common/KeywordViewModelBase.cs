using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Common
{
    /// <summary>
    /// Base of the rank-lock page's view model: the page of rows it lists (Start, Limit).
    /// </summary>
    public abstract class KeywordViewModelBase : ViewModelBase
    {
        private int start;
        private int limit = int.MaxValue;

        /// <summary>
        /// Index of the first row listed.
        /// </summary>
        public int Start
        {
            get { return start; }
            set { start = value; RaisePropertyChanged("Start"); }
        }

        /// <summary>
        /// Most rows listed at once; all by default.
        /// </summary>
        public int Limit
        {
            get { return limit; }
            set { limit = value; RaisePropertyChanged("Limit"); }
        }
    }
}
