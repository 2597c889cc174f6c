using Melrenia.BRISAVO.Client.DataModels;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Common
{
    /// <summary>
    /// One time period in the period dialog, with the dialog's commands for it.
    /// </summary>
    public class LockKeywordsTimeInfoEdit : NotificationObject
    {
        public LockKeywordsTimeInfoEdit(LockKeywordsTimeInfo entity)
        {
            Entity = entity;
        }

        public LockKeywordsTimeInfo Entity { get; private set; }

        public DelegateCommand<LockKeywordsTimeInfoEdit> DelLockKeywordsTimeInfoCommand { get; set; }

        public DelegateCommand<LockKeywordsTimeInfoEdit> WeekPeriodsCommand { get; set; }
    }
}
