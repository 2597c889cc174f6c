using System;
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

        /// <summary>
        /// The period's start and end as the grid edits them: the time of day typed, put on the
        /// fixed date (2012-12-25) the page compares periods on.
        /// </summary>
        public DateTime BeginTime
        {
            get { return Entity.BeginTime; }
            set { Entity.BeginTime = new DateTime(2012, 12, 25).Add(value.TimeOfDay); }
        }

        public DateTime EndTime
        {
            get { return Entity.EndTime; }
            set { Entity.EndTime = new DateTime(2012, 12, 25).Add(value.TimeOfDay); }
        }

        public DelegateCommand<LockKeywordsTimeInfoEdit> DelLockKeywordsTimeInfoCommand { get; set; }

        public DelegateCommand<LockKeywordsTimeInfoEdit> WeekPeriodsCommand { get; set; }
    }
}
