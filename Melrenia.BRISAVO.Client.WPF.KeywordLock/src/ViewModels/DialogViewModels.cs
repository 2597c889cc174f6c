using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Melrenia.BRISAVO.AsyncPipes.Message;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common.Services;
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
            DelTimeIntervalCommand = new DelegateCommand<LockKeywordsTimeInfoEdit>(d => TimeInfoList.Remove(d));
            LockWeekCommand = new DelegateCommand<LockKeywordsTimeInfoEdit>(d => d.Entity.WeekDays = AllWeekDays);
            AddTimeIntervalCommand = new DelegateCommand(AddTimeInterval);
            OkCommand = new DelegateCommand(Save);
        }

        /// <summary>
        /// Every day of the week, as a period's WeekDays names them.
        /// </summary>
        private static readonly string AllWeekDays = string.Join(",", Enum.GetNames(typeof(DayOfWeek)));

        /// <summary>
        /// Adds a whole-day period on every day of the week, with the keyword's rule when the
        /// dialog edits one keyword. The times carry the fixed date the page compares them on.
        /// </summary>
        private void AddTimeInterval()
        {
            var info = new LockKeywordsTimeInfo
            {
                BeginTime = new DateTime(2012, 12, 25, 0, 0, 0),
                EndTime = new DateTime(2012, 12, 25, 23, 59, 59),
                WeekDays = AllWeekDays,
                islock = true,
                BiddingPolicy = 0,
                PriceSetPolicy = 0,
                LeftHighRanking = 0,
                LeftLowRanking = 0,
                RightHighRanking = 0,
                RightLowRanking = 0,
                MaxPrice = 0
            };
            if (LockKeywordEditEntity != null)
            {
                V_LockKeywordsInfo entity = LockKeywordEditEntity.Entity;
                info.SeKeywordId = entity.SEKeywordID;
                info.RankingPolicy = entity.RankingPolicy;
                info.BiddingPolicy = entity.BiddingPolicy;
                info.PriceSetPolicy = entity.PriceSetPolicy;
                info.LeftHighRanking = entity.LeftHighRanking;
                info.LeftLowRanking = entity.LeftLowRanking;
                info.RightHighRanking = entity.RightHighRanking;
                info.RightLowRanking = entity.RightLowRanking;
                info.MaxPrice = entity.MaxPrice;
                info.MinPrice = entity.MinPrice;
            }
            if (TimeInfoList == null)
            {
                TimeInfoList = new ObservableCollection<LockKeywordsTimeInfoEdit>();
            }
            TimeInfoList.Add(new LockKeywordsTimeInfoEdit(info) { DelLockKeywordsTimeInfoCommand = DelTimeIntervalCommand, WeekPeriodsCommand = LockWeekCommand });
        }

        /// <summary>
        /// Confirms the periods. One keyword's periods are stored here (the page stores those of
        /// several keywords itself).
        /// </summary>
        private void Save()
        {
            if (mTimeInfoEditState == TimeInfoEditState.SingleUpdate && LockKeywordEditEntity != null)
            {
                long id = LockKeywordEditEntity.Entity.SEKeywordID;
                KeywordLockViewModel.SendMessage(ActionTypes.AbortLock, new[] { id }, SEMServicesOperation.ClientName + SEMServicesOperation.PipeNameSuffix);
                var business = new LockKeywordBusiness();
                business.DelLockKeywordsTimeInfo(new List<long> { id });
                business.AddLockKeywordsTimeInfo(TimeInfoList.Select(t =>
                {
                    LockKeywordsTimeInfo copy = LockKeywordsTimeInfo.CreateLockKeywordsTimeInfo(t.Entity, false);
                    copy.SeKeywordId = id;
                    return copy;
                }).ToList());
            }
            Confirmed = true;
            CloseWindow = true;
        }

        public DelegateCommand AddTimeIntervalCommand { get; private set; }

        public DelegateCommand OkCommand { get; private set; }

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

        /// <summary>
        /// Makes a period hold on every day of the week.
        /// </summary>
        public DelegateCommand<LockKeywordsTimeInfoEdit> LockWeekCommand { get; set; }
    }

    /// <summary>
    /// The run-history dialog of one locked keyword.
    /// </summary>
    public class RunInfoHistroyViewModel : ChildWindowViewmodelBase
    {
        private LockKeywordEdit lockKeywordEdit;

        public LockKeywordEdit LockKeywordEdit
        {
            get { return lockKeywordEdit; }
            set
            {
                lockKeywordEdit = value;
                Logs = value == null ? new List<LockKeyWordsLog>() : new LockKeywordBusiness().GetLockKeywordLogs(value.LockID);
                RaisePropertyChanged("Logs");
            }
        }

        /// <summary>
        /// The keyword's lock log (LockKeyWordsLogs), newest first.
        /// </summary>
        public List<LockKeyWordsLog> Logs { get; private set; }
    }

    /// <summary>
    /// The bidding-record dialog of one locked keyword.
    /// </summary>
    public class BiddingRecordViewModel : RunInfoHistroyViewModel
    {
    }

    /// <summary>
    /// The add-keywords dialog.
    /// </summary>
    public class AddKeywordViewModel : ChildWindowViewmodelBase
    {
        private readonly LockKeywordBusiness business = new LockKeywordBusiness();
        private Account account;

        public AddKeywordViewModel()
        {
            Keywords = new List<Keyword>();
            SelectedKeywords = new List<Keyword>();
            AddCommand = new DelegateCommand(() =>
            {
                business.AddLockKeywords(SelectedKeywords.Select(k => k.SEKeywordID.Value));
                Confirmed = true;
                CloseWindow = true;
            });
        }

        /// <summary>
        /// The accounts whose keywords may be locked.
        /// </summary>
        public List<Account> Accounts { get; set; }

        public Account Account
        {
            get { return account; }
            set
            {
                account = value;
                Keywords = value == null ? new List<Keyword>() : business.GetAccountKeywords(value.ParentID);
                RaisePropertyChanged("Account");
                RaisePropertyChanged("Keywords");
            }
        }

        /// <summary>
        /// The account's keywords.
        /// </summary>
        public List<Keyword> Keywords { get; private set; }

        /// <summary>
        /// The keywords picked (the view's selection).
        /// </summary>
        public List<Keyword> SelectedKeywords { get; set; }

        /// <summary>
        /// Puts the picked keywords under lock.
        /// </summary>
        public DelegateCommand AddCommand { get; private set; }
    }

    /// <summary>
    /// The rank-lock settings dialog.
    /// </summary>
    public class SettingViewModel : ChildWindowViewmodelBase
    {
        /// <summary>
        /// The lock settings the dialog edits, by stored name, with their labels.
        /// </summary>
        private static readonly string[][] Names =
        {
            new[] { "IsRun", "启动时运行排名锁定（1 是，0 否）" },
            new[] { "LockInterval", "锁定间隔（分钟）" },
            new[] { "GroupControl", "锁定顺序（1 默认，2 按账户，3 按计划，4 按推广组）" },
            new[] { "IsRunLast", "接着上次未完成的关键词运行（1 是，0 否）" },
            new[] { "IsLocalLock", "本机查询排名（1 是，0 否）" },
            new[] { "IsQuick", "快速调价（1 是，0 否）" },
            new[] { "IsKeywordFilter", "过滤关键词（True 或 False）" },
            new[] { "KeywordFilter", "过滤的关键词（以 ; 分隔，[词] 表示包含）" }
        };

        public SettingViewModel()
        {
            var business = new LockKeywordBusiness();
            Settings = Names.Select(n =>
            {
                LockKeywordSetting stored = business.GetLockKeywordSetting(n[0]);
                return new LockKeywordSetting { SettingName = n[0], SettingValue = stored == null ? null : stored.SettingValue };
            }).ToList();
            Labels = Names.Select(n => n[1]).ToList();
            SaveCommand = new DelegateCommand(() =>
            {
                foreach (LockKeywordSetting setting in Settings)
                {
                    business.UpdateLockKeywordSetting(setting.SettingName, setting.SettingValue);
                }
                Confirmed = true;
                CloseWindow = true;
            });
        }

        public List<LockKeywordSetting> Settings { get; private set; }

        /// <summary>
        /// What each of Settings is, in the same order.
        /// </summary>
        public List<string> Labels { get; private set; }

        public DelegateCommand SaveCommand { get; private set; }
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
        /// <summary>
        /// The grid's columns, each shown or hidden by its check box.
        /// </summary>
        public List<ColumnChoice> Columns { get; set; }
    }

    /// <summary>
    /// One column of the custom-columns dialog.
    /// </summary>
    public class ColumnChoice
    {
        private readonly DataGridColumn column;

        public ColumnChoice(DataGridColumn column)
        {
            this.column = column;
        }

        public object Header
        {
            get { return column.Header; }
        }

        public bool IsVisible
        {
            get { return column.Visibility == Visibility.Visible; }
            set { column.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }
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
        public SettingTagViewModel()
        {
            OkCommand = new DelegateCommand(() =>
            {
                Confirmed = true;
                CloseWindow = true;
            });
        }

        public string Tag { get; set; }

        public DelegateCommand OkCommand { get; private set; }
    }
}
