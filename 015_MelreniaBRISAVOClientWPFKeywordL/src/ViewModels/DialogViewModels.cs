using System.Collections.ObjectModel;
using System.Windows;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Melrenia.BRISAVO.Client.WPF.KeywordLock.Common;
using Microsoft.Practices.Prism.Commands;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.ViewModels
{
    // The contexts of the rank-lock page's dialogs (its InteractionRequests): what the page hands
    // each dialog, and the dialog's answer (Confirmed).

    /// <summary>
    /// The time-period dialog: the periods edited and, for one keyword, that keyword.
    /// </summary>
    public class SettingTimeIntervalViewModel : ChildWindowViewmodelBase
    {
        private ObservableCollection<LockKeywordsTimeInfoEdit> timeInfoList;

        public SettingTimeIntervalViewModel()
        {
            DelTimeIntervalCommand = new DelegateCommand<LockKeywordsTimeInfoEdit>(d => TimeInfoList.Remove(d), d => d != null && TimeInfoList != null);
        }

        public TimeInfoEditState mTimeInfoEditState { get; set; }

        public Visibility CancelVisibility { get; set; }

        public ObservableCollection<LockKeywordsTimeInfoEdit> TimeInfoList
        {
            get { return timeInfoList; }
            set { timeInfoList = value; RaisePropertyChanged("TimeInfoList"); }
        }

        public LockKeywordEdit LockKeywordEditEntity { get; set; }

        /// <summary>
        /// Removes a period from the list.
        /// </summary>
        public DelegateCommand<LockKeywordsTimeInfoEdit> DelTimeIntervalCommand { get; private set; }

        public DelegateCommand<LockKeywordsTimeInfoEdit> LockWeekCommand { get; set; }
    }

    /// <summary>
    /// The run-history dialog of one locked keyword.
    /// </summary>
    public class RunInfoHistroyViewModel : ChildWindowViewmodelBase
    {
        public LockKeywordEdit LockKeywordEdit { get; set; }
    }

    /// <summary>
    /// The bidding-record dialog of one locked keyword.
    /// </summary>
    public class BiddingRecordViewModel : ChildWindowViewmodelBase
    {
        public LockKeywordEdit LockKeywordEdit { get; set; }
    }

    /// <summary>
    /// The add-keywords dialog.
    /// </summary>
    public class AddKeywordViewModel : ChildWindowViewmodelBase
    {
    }

    /// <summary>
    /// The rank-lock settings dialog.
    /// </summary>
    public class SettingViewModel : ChildWindowViewmodelBase
    {
    }

    /// <summary>
    /// The tip shown before keywords are downloaded.
    /// </summary>
    public class DownLoadKeywordTipViewModel : ChildWindowViewmodelBase
    {
    }

    /// <summary>
    /// The keyword download dialog.
    /// </summary>
    public class DataDownloadViewModel : ChildWindowViewmodelBase
    {
    }

    /// <summary>
    /// The grid's custom-columns dialog.
    /// </summary>
    public class LockKeywordsCustomColumnsVM : ChildWindowViewmodelBase
    {
    }

    /// <summary>
    /// The rank-lock trial dialog.
    /// </summary>
    public class LockkeywordTrialVM : ChildWindowViewmodelBase
    {
    }

    /// <summary>
    /// The account-choice dialog.
    /// </summary>
    public class LockKeywordSelectAccountVM : ChildWindowViewmodelBase
    {
    }

    /// <summary>
    /// The tag dialog: the tag given to the keywords.
    /// </summary>
    public class SettingTagViewModel : ChildWindowViewmodelBase
    {
        public string Tag { get; set; }
    }
}
