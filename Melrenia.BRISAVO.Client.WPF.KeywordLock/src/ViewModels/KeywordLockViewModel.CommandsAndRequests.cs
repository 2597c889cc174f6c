/*
 * Exposes the keyword-lock view model's dialog requests and commands, and sends keyword ids to the
 * rank viewer. Each interaction request and command sits in a backing field behind a property
 * whose setter raises property-changed, so a view bound to it picks up a replaced instance.
 * ViewLockword sends ids on a thread-pool thread through ViewRankController.View. It sends the
 * selected keywords when SelectKeywordLockList has any, otherwise every entry of KeywordList. Each
 * answer comes back through ShowViewRank, which switches to the WPF dispatcher before writing the
 * rank text into the matching row of KeywordLockList, so the three lists are the state this part
 * shares with the rest of the class.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Melrenia.BRISAVO.Client.WPF.Common.Services;
using Melrenia.BRISAVO.Client.WPF.KeywordLock.Common;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism;
using System.Windows.Threading;
using System.Linq;
using Melrenia.BRISAVO.ClientRankingLock.ViewRank;
using System.Linq.Expressions;
using Melrenia.BRISAVO.AsyncPipes;
using Microsoft.Win32;
using System.Timers;
using Melrenia.BRISAVO.Client.WPF.SysInfo;
namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.ViewModels
{
    public partial class KeywordLockViewModel : KeywordViewModelBase, IActiveAware
    {
        /// <summary>
        /// Backing field for the request that opens the time-interval dialog; raising an
        /// InteractionRequest hands its view model to whatever trigger the view attaches to it.
        /// </summary>
        private InteractionRequest<SettingTimeIntervalViewModel> _sendSettingTimeIntervalRequest;
        public InteractionRequest<SettingTimeIntervalViewModel> SendSettingTimeIntervalRequest
        {
            get { return _sendSettingTimeIntervalRequest; }
            set
            {
                _sendSettingTimeIntervalRequest = value;
                // The lambda form names the property through an expression instead of a string, so
                // renaming the property also renames the notification; every setter in this part
                // follows the same pattern.
                RaisePropertyChanged(() => SendSettingTimeIntervalRequest);
            }
        }
        /// <summary>
        /// Request for the run-history dialog; LookRunInfoHistroyCommand takes a row parameter, so
        /// the row it acts on reaches this request's view model through that command.
        /// </summary>
        private InteractionRequest<RunInfoHistroyViewModel> _sendRunInfoRequest;
        public InteractionRequest<RunInfoHistroyViewModel> SendRunInfoRequest
        {
            get { return _sendRunInfoRequest; }
            set
            {
                _sendRunInfoRequest = value;
                RaisePropertyChanged(() => SendRunInfoRequest);
            }
        }

        /// <summary>
        /// Request for the add-keyword dialog, paired with the parameterless SendAddKeywordCommand
        /// below.
        /// </summary>
        private InteractionRequest<AddKeywordViewModel> _sendAddKeywordRequest;
        public InteractionRequest<AddKeywordViewModel> SendAddKeywordRequest
        {
            get { return _sendAddKeywordRequest; }
            set
            {
                _sendAddKeywordRequest = value;
                RaisePropertyChanged(() => SendAddKeywordRequest);
            }
        }

        private InteractionRequest<SettingViewModel> _sendSettingRequest;
        public InteractionRequest<SettingViewModel> SendSettingRequest
        {
            get { return _sendSettingRequest; }
            set
            {
                _sendSettingRequest = value;
                RaisePropertyChanged(() => SendSettingRequest);
            }
        }
        /// <summary>
        /// Request for the bidding-record dialog; its command, SendBiddingRecordCommand, is typed
        /// on LockKeywordEdit, so the record is tied to one grid row.
        /// </summary>
        private InteractionRequest<BiddingRecordViewModel> _sendBiddingRecordRequest;
        public InteractionRequest<BiddingRecordViewModel> SendBiddingRecordRequest
        {
            get { return _sendBiddingRecordRequest; }
            set
            {
                _sendBiddingRecordRequest = value;
                RaisePropertyChanged(() => SendBiddingRecordRequest);
            }
        }
        /// <summary>
        /// Request for the download tip; DownLoadKeywordTipViewModel further down is a separately
        /// stored instance of the same view model type.
        /// </summary>
        private InteractionRequest<DownLoadKeywordTipViewModel> _sendDownLoadKeywordTipRequest;
        public InteractionRequest<DownLoadKeywordTipViewModel> SendDownLoadKeywordTipRequest
        {
            get { return _sendDownLoadKeywordTipRequest; }
            set
            {
                _sendDownLoadKeywordTipRequest = value;
                RaisePropertyChanged(() => SendDownLoadKeywordTipRequest);
            }
        }

        /// <summary>
        /// Request for the data-download dialog; unlike its neighbours its name has no Send prefix,
        /// but it is stored and notified in the same way.
        /// </summary>
        private InteractionRequest<DataDownloadViewModel> _downloadKeywordRequest;
        public InteractionRequest<DataDownloadViewModel> DownloadKeywordRequest
        {
            get { return _downloadKeywordRequest; }
            set
            {
                _downloadKeywordRequest = value;
                RaisePropertyChanged(() => DownloadKeywordRequest);
            }
        }
        /// <summary>
        /// Request for choosing which grid columns are shown; CustomColumnCommand is the matching
        /// command.
        /// </summary>
        private InteractionRequest<LockKeywordsCustomColumnsVM> _columnCustomRequest;
        public InteractionRequest<LockKeywordsCustomColumnsVM> ColumnCustomRequest
        {
            get { return _columnCustomRequest; }
            set
            {
                _columnCustomRequest = value;
                RaisePropertyChanged(() => ColumnCustomRequest);
            }
        }
        /// <summary>
        /// Request for the trial dialog, alongside SendTryOutCommand further down.
        /// </summary>
        private InteractionRequest<LockkeywordTrialVM> _sendTrialRequest;
        public InteractionRequest<LockkeywordTrialVM> SendTrialRequest
        {
            get { return _sendTrialRequest; }
            set
            {
                _sendTrialRequest = value;
                RaisePropertyChanged(() => SendTrialRequest);
            }
        }
        /// <summary>
        /// Request for choosing an account; AccountSelectedChangedCommand is a separate command
        /// that reacts to an account selection.
        /// </summary>
        private InteractionRequest<LockKeywordSelectAccountVM> _sendSelectAccountRequest;
        public InteractionRequest<LockKeywordSelectAccountVM> SendSelectAccountRequest
        {
            get { return _sendSelectAccountRequest; }
            set
            {
                _sendSelectAccountRequest = value;
                RaisePropertyChanged(() => SendSelectAccountRequest);
            }
        }
        private InteractionRequest<SettingTagViewModel> _sendSettingTagRequest;
        public InteractionRequest<SettingTagViewModel> SendSettingTagRequest
        {
            get { return _sendSettingTagRequest; }
            set
            {
                _sendSettingTagRequest = value;
                RaisePropertyChanged(() => SendSettingTagRequest);
            }
        }
        /// <summary>
        /// Typed as ICommand rather than DelegateCommand, so any command implementation can be
        /// assigned here, including one that takes the cell-edit event arguments as its parameter.
        /// </summary>
        private ICommand _cellEditEndingCommand;
        public ICommand CellEditEndingCommand
        {
            get { return _cellEditEndingCommand; }
            set
            {
                _cellEditEndingCommand = value;
                RaisePropertyChanged(() => CellEditEndingCommand);
            }
        }

        /// <summary>
        /// Command for fetching the current ranking; assigning a new DelegateCommand replaces the
        /// binding target through the notifying setter.
        /// </summary>
        private DelegateCommand _getCurrentRankingCommand;
        public DelegateCommand GetCurrentRankingCommand
        {
            get { return _getCurrentRankingCommand; }
            set
            {
                _getCurrentRankingCommand = value;
                RaisePropertyChanged(() => GetCurrentRankingCommand);
            }
        }
        private DelegateCommand _settingTimeIntervalCommand;
        public DelegateCommand SettingTimeIntervalCommand
        {
            get { return _settingTimeIntervalCommand; }
            set
            {
                _settingTimeIntervalCommand = value;
                RaisePropertyChanged(() => SettingTimeIntervalCommand);
            }
        }
        /// <summary>
        /// Command for clearing tags, the counterpart of SettingTagCommand and the tag-setting
        /// request above.
        /// </summary>
        private DelegateCommand _clearTagCommand;
        public DelegateCommand ClearTagCommand
        {
            get { return _clearTagCommand; }
            set
            {
                _clearTagCommand = value;
                RaisePropertyChanged(() => ClearTagCommand);
            }
        }

        private DelegateCommand _campaignSelectedChangedCommand;
        public DelegateCommand CampaignSelectedChangedCommand
        {
            get { return _campaignSelectedChangedCommand; }
            set
            {
                _campaignSelectedChangedCommand = value;
                RaisePropertyChanged(() => CampaignSelectedChangedCommand);
            }
        }
        /// <summary>
        /// Auto-property without change notification: it is the only command here whose replacement
        /// after the view has bound to it is not seen by that binding.
        /// </summary>
        public DelegateCommand AccountSelectedChangedCommand { get; set; }
        /// <summary>
        /// Start and stop commands for a single keyword, as opposed to StartCommand and
        /// PauseCommand, which take no parameter.
        /// </summary>
        private DelegateCommand _singleKeywordStartCommand;
        public DelegateCommand SingleKeywordStartCommand
        {
            get { return _singleKeywordStartCommand; }
            set
            {
                _singleKeywordStartCommand = value;
                RaisePropertyChanged(() => SingleKeywordStartCommand);
            }
        }
        private DelegateCommand _singleKeywordStopCommand;
        public DelegateCommand SingleKeywordStopCommand
        {
            get { return _singleKeywordStopCommand; }
            set
            {
                _singleKeywordStopCommand = value;
                RaisePropertyChanged(() => SingleKeywordStopCommand);
            }
        }

        /// <summary>
        /// Batch commands are parameterless, so they work from selection state kept elsewhere in
        /// the view model rather than a command parameter.
        /// </summary>
        private DelegateCommand _batchOperationCommand;
        public DelegateCommand BatchOperationCommand
        {
            get { return _batchOperationCommand; }
            set
            {
                _batchOperationCommand = value;
                RaisePropertyChanged(() => BatchOperationCommand);
            }
        }

        private DelegateCommand _batchDelOperationCommand;
        public DelegateCommand BatchDelOperationCommand
        {
            get { return _batchDelOperationCommand; }
            set
            {
                _batchDelOperationCommand = value;
                RaisePropertyChanged(() => BatchDelOperationCommand);
            }
        }
        private DelegateCommand _onLineShopCommand;
        public DelegateCommand OnLineShopCommand
        {
            get { return _onLineShopCommand; }
            set
            {
                _onLineShopCommand = value;
                RaisePropertyChanged(() => OnLineShopCommand);
            }
        }

        #region 锁词
        /// <summary>
        /// Row-level commands in this region are DelegateCommand of LockKeywordEdit, so the grid
        /// row passes itself as the command parameter and the handler acts on that single keyword.
        /// </summary>
        private DelegateCommand<Client.WPF.KeywordLock.Common.LockKeywordEdit> _delLockKeywordCommand;
        public DelegateCommand<Client.WPF.KeywordLock.Common.LockKeywordEdit> DelLockKeywordCommand
        {
            get { return _delLockKeywordCommand; }
            set
            {
                _delLockKeywordCommand = value;
                RaisePropertyChanged(() => DelLockKeywordCommand);
            }
        }

        /// <summary>
        /// Opens run history for the row passed as parameter; the row's data is what the run-info
        /// request's view model is filled from.
        /// </summary>
        private DelegateCommand<Client.WPF.KeywordLock.Common.LockKeywordEdit> _lookRunInfoHistroyCommand;
        public DelegateCommand<Client.WPF.KeywordLock.Common.LockKeywordEdit> LookRunInfoHistroyCommand
        {
            get { return _lookRunInfoHistroyCommand; }
            set
            {
                _lookRunInfoHistroyCommand = value;
                RaisePropertyChanged(() => LookRunInfoHistroyCommand);
            }
        }
        /// <summary>
        /// Viewing a locked keyword for one row; LookKeywordCommand below takes the same parameter
        /// type.
        /// </summary>
        private DelegateCommand<Client.WPF.KeywordLock.Common.LockKeywordEdit> _lookLockKeywordCommand;
        public DelegateCommand<Client.WPF.KeywordLock.Common.LockKeywordEdit> LookLockKeywordCommand
        {
            get { return _lookLockKeywordCommand; }
            set
            {
                _lookLockKeywordCommand = value;
                RaisePropertyChanged(() => LookLockKeywordCommand);
            }
        }
        private DelegateCommand<Client.WPF.KeywordLock.Common.LockKeywordEdit> _lookKeywordCommand;
        public DelegateCommand<Client.WPF.KeywordLock.Common.LockKeywordEdit> LookKeywordCommand
        {
            get { return _lookKeywordCommand; }
            set
            {
                _lookKeywordCommand = value;
                RaisePropertyChanged(() => LookKeywordCommand);
            }
        }


        #endregion


        private DelegateCommand _sendAddKeywordCommand;
        public DelegateCommand SendAddKeywordCommand
        {
            get { return _sendAddKeywordCommand; }
            set
            {
                _sendAddKeywordCommand = value;
                RaisePropertyChanged(() => SendAddKeywordCommand);
            }
        }
        private DelegateCommand _sendSettingCommand;
        public DelegateCommand SendSettingCommand
        {
            get { return _sendSettingCommand; }
            set
            {
                _sendSettingCommand = value;
                RaisePropertyChanged(() => SendSettingCommand);
            }
        }
        /// <summary>
        /// Generic on LockKeywordEdit like the region above, although it is declared outside that
        /// region.
        /// </summary>
        private DelegateCommand<Client.WPF.KeywordLock.Common.LockKeywordEdit> _sendBiddingRecordCommand;
        public DelegateCommand<Client.WPF.KeywordLock.Common.LockKeywordEdit> SendBiddingRecordCommand
        {
            get { return _sendBiddingRecordCommand; }
            set
            {
                _sendBiddingRecordCommand = value;
                RaisePropertyChanged(() => SendBiddingRecordCommand);
            }
        }
        private DelegateCommand _sendTryOutCommand;
        public DelegateCommand SendTryOutCommand
        {
            get { return _sendTryOutCommand; }
            set
            {
                _sendTryOutCommand = value;
                RaisePropertyChanged(() => SendTryOutCommand);
            }
        }
        /// <summary>
        /// Start, pause and reset take no parameter, unlike the single-keyword commands, so they
        /// act on more than one row.
        /// </summary>
        private DelegateCommand _startCommand;
        public DelegateCommand StartCommand
        {
            get { return _startCommand; }
            set
            {
                _startCommand = value;
                RaisePropertyChanged(() => StartCommand);
            }
        }
        private DelegateCommand _pauseCommand;
        public DelegateCommand PauseCommand
        {
            get { return _pauseCommand; }
            set
            {
                _pauseCommand = value;
                RaisePropertyChanged(() => PauseCommand);
            }
        }
        private DelegateCommand _resetCommand;
        public DelegateCommand ResetCommand
        {
            get { return _resetCommand; }
            set
            {
                _resetCommand = value;
                RaisePropertyChanged(() => ResetCommand);
            }
        }
        /// <summary>
        /// Ranking-policy commands: one opens the policy, the other applies the lock-keyword
        /// policy, and the two are kept as separate commands.
        /// </summary>
        private DelegateCommand _rankingPolicyCommand;
        public DelegateCommand RankingPolicyCommand
        {
            get { return _rankingPolicyCommand; }
            set
            {
                _rankingPolicyCommand = value;
                RaisePropertyChanged(() => RankingPolicyCommand);
            }
        }
        private DelegateCommand _applyLockkeywordsPolicyCommand;
        public DelegateCommand ApplyLockkeywordsPolicyCommand
        {
            get { return _applyLockkeywordsPolicyCommand; }
            set
            {
                _applyLockkeywordsPolicyCommand = value;
                RaisePropertyChanged(() => ApplyLockkeywordsPolicyCommand);
            }
        }
        /// <summary>
        /// Export and import of settings are a pair of parameterless commands.
        /// </summary>
        private DelegateCommand _exportSettingCommand;
        public DelegateCommand ExportSettingCommand
        {
            get { return _exportSettingCommand; }
            set
            {
                _exportSettingCommand = value;
                RaisePropertyChanged(() => ExportSettingCommand);
            }
        }
        private DelegateCommand _importSettingCommand;
        public DelegateCommand ImportSettingCommand
        {
            get { return _importSettingCommand; }
            set
            {
                _importSettingCommand = value;
                RaisePropertyChanged(() => ImportSettingCommand);
            }
        }
        /// <summary>
        /// Region search and its cancel command are separate commands, with SearchCancelCommand
        /// declared a few members below.
        /// </summary>
        private DelegateCommand _regionSearchCommand;
        public DelegateCommand RegionSearchCommand
        {
            get { return _regionSearchCommand; }
            set
            {
                _regionSearchCommand = value;
                RaisePropertyChanged(() => RegionSearchCommand);
            }
        }

        private DelegateCommand _customColumnCommand;
        public DelegateCommand CustomColumnCommand
        {
            get { return _customColumnCommand; }
            set
            {
                _customColumnCommand = value;
                RaisePropertyChanged(() => CustomColumnCommand);
            }
        }
        private DelegateCommand _serverCommand;
        public DelegateCommand ServerCommand
        {
            get { return _serverCommand; }
            set
            {
                _serverCommand = value;
                RaisePropertyChanged(() => ServerCommand);
            }
        }
        private DelegateCommand _searchCancelCommand;
        public DelegateCommand SearchCancelCommand
        {
            get { return _searchCancelCommand; }
            set
            {
                _searchCancelCommand = value;
                RaisePropertyChanged(() => SearchCancelCommand);
            }
        }
        private DelegateCommand _settingTagCommand;
        public DelegateCommand SettingTagCommand
        {
            get { return _settingTagCommand; }
            set
            {
                _settingTagCommand = value;
                RaisePropertyChanged(() => SettingTagCommand);
            }
        }
        private DelegateCommand _openWebPageCommand;
        public DelegateCommand OpenWebPageCommand
        {
            get { return _openWebPageCommand; }
            set
            {
                _openWebPageCommand = value;
                RaisePropertyChanged(() => OpenWebPageCommand);
            }
        }

        /// <summary>
        /// Plain auto-property with no notification, so a view bound to it only reads the instance
        /// present when the binding is evaluated.
        /// </summary>
        public DownLoadKeywordTipViewModel DownLoadKeywordTipViewModel { get; set; }
        /// <summary>
        /// Chooses which keyword ids to send to the rank viewer and starts the call without
        /// blocking the UI thread; answers arrive later through ShowViewRank.
        /// </summary>
        private void ViewLockword()
        {
            // With, for example, 3 of 20 keywords selected, only those 3 ids are sent; with none
            // selected, the else branch sends the ids of every entry in KeywordList.
            if (SelectKeywordLockList.Count > 0)
            {
                // Wrapping the static View method in a delegate lets BeginInvoke run it on a
                // thread-pool thread, while the third parameter is the callback View uses to
                // report each ViewRankMode result.
                var viewRanks = new Action<long[],string, Action<ViewRankMode>>(ViewRankController.View);
                // The id array and the pipe name string are built here, on the calling thread,
                // before BeginInvoke returns. The background call therefore works on a snapshot:
                // selecting or removing keywords afterwards does not change the ids already sent.
                // The second argument joins ClientName with PipeNameSuffix into a single string. For
                // example, a name of "A" and a time part of "B" give "AB". Any change to how
                // either part is formed changes that string.
                viewRanks.BeginInvoke(SelectKeywordLockList.Select(x => x.Id).ToList().ToArray(), SEMServicesOperation.ClientName + SEMServicesOperation.PipeNameSuffix, (mode) =>
                {
                    // This callback runs on whichever thread View reports from, so it only
                    // forwards to ShowViewRank, which moves the UI update onto the dispatcher.
                    ShowViewRank(mode);
                }, (ar) =>
                {
                }, null);

            }
            else
            {
                // Same call as the selected branch; the ids come from KeywordList, but
                // ShowViewRank looks rows up in KeywordLockList, so an answer for an id with no
                // row there changes nothing.
                var viewRanks = new Action<long[],string, Action<ViewRankMode>>(ViewRankController.View);
                // ToList().ToArray() copies the ids into a new array at call time, so later
                // changes to KeywordList do not alter what was sent; the last argument is an empty
                // completion callback and the state object is null.
                viewRanks.BeginInvoke(KeywordList.Select(x => x.Id).ToList().ToArray(), SEMServicesOperation.ClientName + SEMServicesOperation.PipeNameSuffix, (mode) =>
                {
                    ShowViewRank(mode);
                }, (ar) =>
                {
                }, null);
            }

        }

        /// <summary>
        /// The rank viewer's answer for one keyword (on its worker thread): the row shows it.
        /// </summary>
        private void ShowViewRank(ViewRankMode mode)
        {
            // Dispatcher.BeginInvoke queues the update without waiting, so the worker thread keeps
            // going; updates run on the UI thread in the order they are queued.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                // Matching is by keyword id only; if two rows shared an id, only the first would
                // be updated.
                LockKeywordEdit row = KeywordLockList.FirstOrDefault(d => d.Id == mode.KeywordID);
                // The row can be gone by the time the answer arrives, for example after a delete,
                // so a missing row simply skips the update.
                if (row != null)
                {
                    // Keeps the whole answer on the row, so the row holds the raw rank fields as
                    // well as the text built on the next line.
                    row.mode = mode;
                    // Builds the display text from three fields; with CurrentRank 3, Leftruank 1
                    // and Rightruank 2 it reads 当前第3位（左侧1位，右侧2位）, and a null field becomes an
                    // empty part of the string.
                    row.Rank = "当前第" + mode.CurrentRank + "位（左侧" + mode.Leftruank + "位，右侧" + mode.Rightruank + "位）";
                }
            }));
        }
    }
}
