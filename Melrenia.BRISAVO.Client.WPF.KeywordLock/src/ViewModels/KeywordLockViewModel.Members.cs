using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Windows;
using System.Windows.Threading;
using Melrenia.BRISAVO.AsyncPipes.Message;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Busy;
using Melrenia.BRISAVO.Client.WPF.Common.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Melrenia.BRISAVO.Client.WPF.Common.Serialize;
using Melrenia.BRISAVO.Client.WPF.Common.Services;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Melrenia.BRISAVO.Client.WPF.KeywordLock.Common;
using Microsoft.Practices.Prism;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using Microsoft.Win32;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.ViewModels
{
    /// <summary>
    /// The members the other pieces of the rank-lock page's view model read: its constructor, the
    /// fields behind their properties, the rule panel, the lists, and the handlers of its commands.
    /// </summary>
    public partial class KeywordLockViewModel : KeywordViewModelBase, IActiveAware
    {
        /// <summary>
        /// The error text a save reports; a cell showing it may be saved again.
        /// </summary>
        private const string DataSaveErrorInfo = "保存失败";

        #region Fields behind the properties of the other pieces

        private int leftLowRanking;
        private bool isLeftAbort;
        private int savedLeftHighRanking;
        private int savedLeftLowRanking;
        private bool isRightAbort;
        private int savedRightHighRanking;
        private int savedRightLowRanking;
        private bool isLeftEnabled = true;
        private bool isRightEnabled = true;
        private ObservableCollection<LockKeywordsPolicy> lockkeywordsPolicyList = new ObservableCollection<LockKeywordsPolicy>();
        private LockKeywordsPolicy lockkeywordsPolicy;
        private bool isServerState;
        private bool isLock;
        private bool isSearch;
        private GridLength height = new GridLength(0);
        private double defineColumnHeight;
        private string selectWhere;
        private DataGridExt dataGrid;
        private NodeType nodeType;
        private ObservableCollection<NodeBase> treeNodeCollection;
        private bool isRebuildingAccountList;
        private readonly ObservableCollection<Account> accountList = new ObservableCollection<Account>();
        private Account selectAccount;
        private NodeBase currentNode;
        private ObservableCollection<RegionSearchEngine> regionSearchEnginesList;
        private RegionSearchEngine selectRegionSearchEngine;
        private ObservableCollection<Campaign> campaignList = new ObservableCollection<Campaign>();
        private Campaign selectCampaign;
        private ObservableCollection<AdGroup> adGroupList = new ObservableCollection<AdGroup>();
        private AdGroup selectAdGroup;
        private ObservableCollection<string> tagList = new ObservableCollection<string>();
        private string selectTag;
        private string tag;
        private string tagKeyWord;
        private RegionOrTag regionOrTagObj;
        private int msgHeight;
        private Visibility msgBorder = Visibility.Collapsed;

        /// <summary>
        /// Set while a keyword search is being applied.
        /// </summary>
        private bool isKeywordSearching;

        /// <summary>
        /// The highest lock-log id read so far (ProcessLog polls from it).
        /// </summary>
        private long preMaxLockKeywordId;

        private List<LockKeywordEdit> lockKeywordsInfoList;

        private readonly AccountListViewModel accountListViewModel = AccountListViewModel.Instance;

        private readonly UserSettingSync userSettingSync = new UserSettingSync();

        private int totalCount;
        private readonly string strFields = "*";
        private readonly string strOrderby = "SEKeywordID";

        #endregion

        #region Rule panel and list state

        private int leftHighRanking;
        private int rightHighRanking;
        private int rightLowRanking;
        private double maxPrice;
        private double minPrice;
        private string url;
        private bool isRankingPolicy = true;
        private LockCustomItem biddingPolicy;
        private LockCustomItem priceSetPolicy;
        private LockCustomItem rankingPolicy;
        private LockCustomItem devicePolicy;
        private LockCustomItem priorityPolicy;
        private RegionDetail regionDetail;
        private RegionDetail regionSearchDetail;
        private ObservableCollection<RegionDetail> regionDetails = new ObservableCollection<RegionDetail>();
        private ObservableCollection<RegionDetail> regionSearchDetails = new ObservableCollection<RegionDetail>();
        private ObservableCollection<LockKeywordEdit> keywordLockList = new ObservableCollection<LockKeywordEdit>();
        private ObservableCollection<LockKeywordsTimeInfoEdit> timeInfoList;
        private string lockIntervalInfo;
        private RunStatus curRunStatus;
        private string warningInfo;
        private Visibility warningV = Visibility.Collapsed;
        private string lockNumLable;
        private bool isActive;

        [ImportingConstructor]
        public KeywordLockViewModel()
        {
            LockKeywordBusiness = new LockKeywordBusiness();
            keywordBusiness = LockKeywordBusiness;
            CampaignBusiness = new CampaignBusiness();
            AdGroupBusiness = new AdGroupBusiness();
            LockCustomEntity = new LockCustomEntity();
            SearchBarViewModel = new KeywordLockSearchBarViewModel();
            SelectKeywordLockList = new List<LockKeywordEdit>();
            dateTimeQueue = new Queue<DateTime>();

            SendSettingTimeIntervalRequest = new InteractionRequest<SettingTimeIntervalViewModel>();
            SendRunInfoRequest = new InteractionRequest<RunInfoHistroyViewModel>();
            SendAddKeywordRequest = new InteractionRequest<AddKeywordViewModel>();
            SendSettingRequest = new InteractionRequest<SettingViewModel>();
            SendBiddingRecordRequest = new InteractionRequest<BiddingRecordViewModel>();
            SendDownLoadKeywordTipRequest = new InteractionRequest<DownLoadKeywordTipViewModel>();
            DownloadKeywordRequest = new InteractionRequest<DataDownloadViewModel>();
            ColumnCustomRequest = new InteractionRequest<LockKeywordsCustomColumnsVM>();
            SendTrialRequest = new InteractionRequest<LockkeywordTrialVM>();
            SendSelectAccountRequest = new InteractionRequest<LockKeywordSelectAccountVM>();
            SendSettingTagRequest = new InteractionRequest<SettingTagViewModel>();

            CellEditEndingCommand = new DelegateCommand<DataGridExtCellEditEndingParameter>(CellEditEnding);
            GetCurrentRankingCommand = new DelegateCommand(ViewLockword);
            SettingTimeIntervalCommand = new DelegateCommand(SettingTimeIntervalCommandHandle);
            ClearTagCommand = new DelegateCommand(ConfirmClearTags);
            CampaignSelectedChangedCommand = new DelegateCommand(BindChildren);
            AccountSelectedChangedCommand = new DelegateCommand(AccountSelectedChangedCommandHandle);
            SingleKeywordStartCommand = new DelegateCommand(CommandLock);
            SingleKeywordStopCommand = new DelegateCommand(CommandUnLock);
            BatchOperationCommand = new DelegateCommand(DoAddKeywordLockCommand);
            BatchDelOperationCommand = new DelegateCommand(DoDelKeywordLockCommand);
            OnLineShopCommand = new DelegateCommand(() => OpenUrlService.OpenUrl(CommonRedirectUrl.OnlineShoppingUrl));
            DelLockKeywordCommand = new DelegateCommand<LockKeywordEdit>(d => DoDelKeywordLock(new List<LockKeywordEdit> { d }));
            LookRunInfoHistroyCommand = new DelegateCommand<LockKeywordEdit>(d => SendRunInfoRequest.Raise(new RunInfoHistroyViewModel { LockKeywordEdit = d }));
            LookLockKeywordCommand = new DelegateCommand<LockKeywordEdit>(d => GoKeyword(d.Entity.KeywordName));
            LookKeywordCommand = new DelegateCommand<LockKeywordEdit>(d => GoCreative(d.Entity.KeywordName));
            SendAddKeywordCommand = new DelegateCommand(() => SendAddKeywordRequest.Raise(new AddKeywordViewModel { Accounts = AccountList.Where(a => a.ParentID != -1).ToList() }, r => { if (r.Confirmed) QueryLockKeywords(); }));
            SendSettingCommand = new DelegateCommand(() => SendSettingRequest.Raise(new SettingViewModel()));
            SendBiddingRecordCommand = new DelegateCommand<LockKeywordEdit>(d => SendBiddingRecordRequest.Raise(new BiddingRecordViewModel { LockKeywordEdit = d }));
            SendTryOutCommand = new DelegateCommand(() => SendTrialRequest.Raise(new LockkeywordTrialVM()));
            StartCommand = new DelegateCommand(() => SEMServicesOperation.Instance.Start());
            PauseCommand = new DelegateCommand(() =>
            {
                SEMServicesOperation.Instance.Stop();
                CurRunStatus = RunStatus.Stopped;
            });
            ResetCommand = new DelegateCommand(() =>
            {
                LockkeywordsPolicy = LockkeywordsPolicyList.FirstOrDefault();
                ApplyPolicyToRulePanel();
            });
            RankingPolicyCommand = new DelegateCommand(RankingSet);
            ApplyLockkeywordsPolicyCommand = new DelegateCommand(ApplyPolicyToRulePanel);
            ExportSettingCommand = new DelegateCommand(ExportSetting);
            ImportSettingCommand = new DelegateCommand(ImportSetting);
            RegionSearchCommand = new DelegateCommand(() =>
            {
                RefreshRegionSearchDetail();
                RaisePropertyChanged("KeywordList");
            });
            CustomColumnCommand = new DelegateCommand(() => ColumnCustomRequest.Raise(new LockKeywordsCustomColumnsVM { Columns = DataGrid.Columns.Select(c => new ColumnChoice(c)).ToList() }));
            ServerCommand = new DelegateCommand(SwitchSyncMode);
            SearchCancelCommand = new DelegateCommand(LoadInitData);
            SettingTagCommand = new DelegateCommand(() => SendSettingTagRequest.Raise(new SettingTagViewModel(), r =>
            {
                if (r.Confirmed)
                {
                    Tag = r.Tag;
                }
            }));
            OpenWebPageCommand = new DelegateCommand(GoKeywordWebSite);

            CampaignList.Add(new Campaign { CampaignName = "全部campaign", ParentID = -1 });
            SelectCampaign = CampaignList.FirstOrDefault();
            AdGroupList.Add(new AdGroup { AdGroupName = "全部adgroup", ParentID = -1 });
            SelectAdGroup = AdGroupList.FirstOrDefault();
            TagManger = new List<string>();
            PriorityPolicy = LockCustomEntity.PriorityPolicys.FirstOrDefault();
            DevicePolicy = LockCustomEntity.DevicePolicys.FirstOrDefault();
            ApplyPolicyToRulePanel();
            KeywordSearchCommand = new DelegateCommand(() => PolicySearchCommand(new SearchObject { EntityType = EntityTypeEnum.Keyword, SearchText = SearchBarViewModel.KeyWord }));

            EventAggregator.GetEvent<SearchBarEvent>().Subscribe(PolicySearchCommand);
            EventAggregator.GetEvent<LockKeyWordAccountLoadEvent>().Subscribe(OnStatusChange);
            EventAggregator.GetEvent<LockKeywordListUpdate>().Subscribe(OnStateChange);
            ConnectServerHost();

            // The engine writes each keyword's lock log; the rows show the newest ones.
            var logTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(LogPollSeconds) };
            logTimer.Tick += (sender, e) => ProcessLog();
            logTimer.Start();
        }

        /// <summary>
        /// How often the rows read the engine's lock logs.
        /// </summary>
        private const int LogPollSeconds = 10;

        /// <summary>
        /// Filters the list by the search bar's keyword text (the filter row opens while a filter
        /// is set).
        /// </summary>
        public DelegateCommand KeywordSearchCommand { get; private set; }

        #endregion

        #region Business objects

        public LockKeywordBusiness LockKeywordBusiness { get; private set; }

        public LockKeywordBusiness keywordBusiness { get; private set; }

        public CampaignBusiness CampaignBusiness { get; private set; }

        public AdGroupBusiness AdGroupBusiness { get; private set; }

        public LockCustomEntity LockCustomEntity { get; private set; }

        #endregion

        #region IActiveAware

        public bool IsActive
        {
            get { return isActive; }
            set
            {
                if (isActive == value)
                {
                    return;
                }
                isActive = value;
                if (isActive)
                {
                    ApplyStateChange();
                }
                EventHandler handler = IsActiveChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        public event EventHandler IsActiveChanged;

        #endregion

        #region Rule panel

        public int LeftHighRanking
        {
            get { return leftHighRanking; }
            set { leftHighRanking = value; RaisePropertyChanged("LeftHighRanking"); }
        }

        public int RightHighRanking
        {
            get { return rightHighRanking; }
            set { rightHighRanking = value; RaisePropertyChanged("RightHighRanking"); }
        }

        public int RightLowRanking
        {
            get { return rightLowRanking; }
            set { rightLowRanking = value; RaisePropertyChanged("RightLowRanking"); }
        }

        public double MaxPrice
        {
            get { return maxPrice; }
            set { maxPrice = value; RaisePropertyChanged("MaxPrice"); }
        }

        public double MinPrice
        {
            get { return minPrice; }
            set { minPrice = value; RaisePropertyChanged("MinPrice"); }
        }

        /// <summary>
        /// The competitor's URL of the follow and suppress ranking policies.
        /// </summary>
        public string Url
        {
            get { return url; }
            set { url = value; RaisePropertyChanged("Url"); }
        }

        /// <summary>
        /// True while the ranking policy ranks by the left/right ranges.
        /// </summary>
        public bool IsRankingPolicy
        {
            get { return isRankingPolicy; }
            set { isRankingPolicy = value; RaisePropertyChanged("IsRankingPolicy"); }
        }

        public LockCustomItem BiddingPolicy
        {
            get { return biddingPolicy; }
            set { biddingPolicy = value; RaisePropertyChanged("BiddingPolicy"); }
        }

        public LockCustomItem PriceSetPolicy
        {
            get { return priceSetPolicy; }
            set { priceSetPolicy = value; RaisePropertyChanged("PriceSetPolicy"); }
        }

        public LockCustomItem RankingPolicy
        {
            get { return rankingPolicy; }
            set { rankingPolicy = value; RaisePropertyChanged("RankingPolicy"); }
        }

        public LockCustomItem DevicePolicy
        {
            get { return devicePolicy; }
            set { devicePolicy = value; RaisePropertyChanged("DevicePolicy"); }
        }

        public LockCustomItem PriorityPolicy
        {
            get { return priorityPolicy; }
            set { priorityPolicy = value; RaisePropertyChanged("PriorityPolicy"); }
        }

        /// <summary>
        /// The region the rule panel locks in (RegionID -1: the whole country).
        /// </summary>
        public RegionDetail RegionDetail
        {
            get { return regionDetail; }
            set { regionDetail = value; RaisePropertyChanged("RegionDetail"); }
        }

        public ObservableCollection<RegionDetail> RegionDetails
        {
            get { return regionDetails; }
            set { regionDetails = value; RaisePropertyChanged("RegionDetails"); }
        }

        #endregion

        #region Lists and filters

        public KeywordLockSearchBarViewModel SearchBarViewModel { get; private set; }

        /// <summary>
        /// Every locked keyword read.
        /// </summary>
        public ObservableCollection<LockKeywordEdit> KeywordLockList
        {
            get { return keywordLockList; }
            set
            {
                keywordLockList = value;
                RaisePropertyChanged("KeywordLockList");
                RaisePropertyChanged("KeywordList");
            }
        }

        /// <summary>
        /// The rows the grid has selected.
        /// </summary>
        public List<LockKeywordEdit> SelectKeywordLockList { get; set; }

        /// <summary>
        /// The locked keywords the filters (search text, region, tag, account, campaign, ad group
        /// and the tag group) let through.
        /// </summary>
        public List<LockKeywordEdit> KeywordList
        {
            get
            {
                IEnumerable<LockKeywordEdit> rows = KeywordLockList;
                string text = SearchBarViewModel.KeyWord;
                if (!string.IsNullOrEmpty(text))
                {
                    rows = rows.Where(r => r.Entity.KeywordName != null && r.Entity.KeywordName.Contains(text));
                }
                if (RegionSearchDetail != null && RegionSearchDetail.RegionID != -1)
                {
                    rows = rows.Where(r => r.Entity.RegionID == RegionSearchDetail.RegionID);
                }
                if (!string.IsNullOrEmpty(SelectTag) && SelectTag != "不限")
                {
                    rows = rows.Where(r => r.Entity.LockKeyWordTag == SelectTag);
                }
                if (SelectCampaign != null && SelectCampaign.ParentID != -1)
                {
                    rows = rows.Where(r => r.Entity.CampaignID == SelectCampaign.ParentID);
                }
                else if (SelectAccount != null && SelectAccount.ParentID != -1)
                {
                    List<long> campaignIDs = CampaignList.Select(c => c.ParentID).ToList();
                    rows = rows.Where(r => campaignIDs.Contains(r.Entity.CampaignID));
                }
                if (SelectAdGroup != null && SelectAdGroup.ParentID != -1)
                {
                    rows = rows.Where(r => r.Entity.AdGroupName == SelectAdGroup.AdGroupName);
                }
                if (Isusertag && RegionOrTagObj != null && !string.IsNullOrEmpty(RegionOrTagObj.Value))
                {
                    rows = RegionOrTagObj.TagType == TagEnum.Region
                        ? rows.Where(r => r.Entity.RegionName == RegionOrTagObj.Value)
                        : rows.Where(r => r.Entity.LockKeyWordTag == RegionOrTagObj.Value);
                }
                return rows.ToList();
            }
        }

        /// <summary>
        /// The region the list is filtered by (RegionID -1: all).
        /// </summary>
        public RegionDetail RegionSearchDetail
        {
            get { return regionSearchDetail; }
            set
            {
                regionSearchDetail = value;
                RaisePropertyChanged("RegionSearchDetail");
                RaisePropertyChanged("KeywordList");
            }
        }

        public ObservableCollection<RegionDetail> RegionSearchDetails
        {
            get { return regionSearchDetails; }
            set { regionSearchDetails = value; RaisePropertyChanged("RegionSearchDetails"); }
        }

        /// <summary>
        /// True while the list is grouped by RegionOrTagObj.
        /// </summary>
        public bool Isusertag { get; set; }

        /// <summary>
        /// True while the account tree shows the settings node selected.
        /// </summary>
        public bool IsSelectedSetting { get; set; }

        /// <summary>
        /// The tags the locked keywords carry; TagList lists them after "不限" (no tag filter).
        /// </summary>
        public List<string> TagManger
        {
            get { return TagList.Skip(1).ToList(); }
            set
            {
                TagList = new ObservableCollection<string>(new[] { "不限" }.Concat(value ?? new List<string>()));
                SelectTag = TagList.FirstOrDefault();
            }
        }

        /// <summary>
        /// The periods being edited in the period dialog.
        /// </summary>
        public ObservableCollection<LockKeywordsTimeInfoEdit> TimeInfoList
        {
            get { return timeInfoList; }
            set { timeInfoList = value; RaisePropertyChanged("TimeInfoList"); }
        }

        #endregion

        #region Run state

        /// <summary>
        /// The engine's last sign-in progress text, or the result of the last edit.
        /// </summary>
        public string LockIntervalInfo
        {
            get { return lockIntervalInfo; }
            set { lockIntervalInfo = value; RaisePropertyChanged("LockIntervalInfo"); }
        }

        /// <summary>
        /// The start times of the engine's runs.
        /// </summary>
        public Queue<DateTime> dateTimeQueue { get; private set; }

        public RunStatus CurRunStatus
        {
            get { return curRunStatus; }
            set { curRunStatus = value; RaisePropertyChanged("CurRunStatus"); }
        }

        public string WarningInfo
        {
            get { return warningInfo; }
            set { warningInfo = value; RaisePropertyChanged("WarningInfo"); }
        }

        public Visibility WarningV
        {
            get { return warningV; }
            set { warningV = value; RaisePropertyChanged("WarningV"); }
        }

        public string LockNumLable
        {
            get { return lockNumLable; }
            set { lockNumLable = value; RaisePropertyChanged("LockNumLable"); }
        }

        #endregion

        #region Search inputs

        private Guid user_UserID
        {
            get { return UserInfo.UserID; }
        }

        private string ManagerUnitID
        {
            get { return UserInfo.Company_id; }
        }

        private string strWhere
        {
            get { return SelectWhere; }
        }

        #endregion

        #region Handlers

        /// <summary>
        /// Saves the grid cell just edited, by the property its column edits.
        /// </summary>
        private void CellEditEnding(DataGridExtCellEditEndingParameter parameter)
        {
            var d = parameter.EditData as LockKeywordEdit;
            if (d == null || parameter.EditColumn == null)
            {
                return;
            }
            var columnExt = parameter.EditColumn as IColumnExt;
            string column = columnExt != null ? columnExt.ColumnName : parameter.EditColumn.SortMemberPath;
            column = (column ?? string.Empty).Split('.').Last();
            switch (column)
            {
                case "BiddingPolicyEntity": SaveBiddingPolicy(d); break;
                case "RankingPolicyEntity": SaveRankingPolicyPolicy(d); break;
                case "PriceSetPolicyEntity": SavePriceSetPolicyPolicy(d); break;
                case "LeftHighRanking":
                case "LeftLowRanking": SaveLeftHighLowRanking(d); break;
                case "RightHighRanking":
                case "RightLowRanking": SaveRightHighLowRanking(d); break;
                case "URL": SaveCheckURL(d); break;
                case "LockKeyWordTag": SaveLockKeyWordTag(d); break;
                case "PriorityPolicy": SaveprioritySetPolicy(d); break;
                case "DevicePolicy": SaveDevicePolicy(d); break;
                case "MaxPrice": SaveMaxPrice(d); break;
                case "MinPrice": SaveMinPrice(d); break;
                case "RegionDetail": SaveRegion(d); break;
            }
        }

        /// <summary>
        /// Applies the rule panel to the keywords and marks them monitored (LockKeywordFlag 1);
        /// settings left at "none set" (-1, 0 or empty) keep each keyword's own. Returns the number
        /// of keywords saved.
        /// </summary>
        private int DoAddKeywordLock(List<LockKeywordEdit> list)
        {
            int count = 0;
            foreach (LockKeywordEdit d in list)
            {
                V_LockKeywordsInfo entity = d.Entity;
                if (RankingPolicy.Value == (int)keywordsLockPolicyType.StableBand || RankingPolicy.Value == -1)
                {
                    if (IsLeftAbort || LeftHighRanking != 0 || LeftLowRanking != 0)
                    {
                        entity.LeftHighRanking = LeftHighRanking;
                        entity.LeftLowRanking = LeftLowRanking;
                    }
                    if (IsRightAbort || RightHighRanking != 0 || RightLowRanking != 0)
                    {
                        entity.RightHighRanking = RightHighRanking;
                        entity.RightLowRanking = RightLowRanking;
                    }
                }
                else
                {
                    entity.URL = Url;
                }
                if (RankingPolicy.Value != -1) entity.RankingPolicy = RankingPolicy.Value;
                if (BiddingPolicy.Value != -1) entity.BiddingPolicy = BiddingPolicy.Value;
                if (PriceSetPolicy.Value != -1) entity.PriceSetPolicy = PriceSetPolicy.Value;
                if (PriorityPolicy.Value != -1) entity.priority = PriorityPolicy.Value;
                if (DevicePolicy.Value != -1) entity.Device = DevicePolicy.Value;
                if (MaxPrice != 0) entity.MaxPrice = MaxPrice;
                if (MinPrice != 0) entity.MinPrice = MinPrice;
                if (!string.IsNullOrEmpty(Tag)) entity.LockKeyWordTag = Tag;
                LockKeywordBusiness.BatchUpdate(new List<V_LockKeywordsInfo> { entity });

                var info = new LockKeyWordsInfo { KeyWrodID = entity.SEKeywordID, LockKeywordFlag = 1 };
                if (RegionDetail != null && RegionDetail.RegionID != -1)
                {
                    info.RegionalID = RegionDetail.RegionID;
                    entity.RegionID = RegionDetail.RegionID;
                }
                if (LockKeywordBusiness.UpdateLockKeyword(info, "添加关键词监控").IfOk)
                {
                    entity.LockKeywordFlag = 1;
                    count++;
                }
            }
            return count;
        }

        private void FinishedDoAddKeywordLock(IAsyncResult asyncResult)
        {
            var func = (Func<List<LockKeywordEdit>, int>)((AsyncResult)asyncResult).AsyncDelegate;
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                BusyManager.ReleaseBusyState();
                try
                {
                    int count = func.EndInvoke(asyncResult);
                    MessageBoxInDispatcher.Show(string.Format("已添加{0}个关键词监控任务", count));
                }
                catch (Exception ex)
                {
                    MelreniaLogger.Log_Error(this, "添加关键词监控出错：" + ex.Message);
                    MessageBoxInDispatcher.Show("添加关键词监控出错：" + ex.Message);
                }
                QueryLockKeywords();
            }));
        }

        /// <summary>
        /// Stops the keywords' locks in the engine and removes them.
        /// </summary>
        private void DoDelKeywordLock(List<LockKeywordEdit> list)
        {
            List<long> ids = list.Select(d => d.Entity.SEKeywordID).ToList();
            SendMessage(ActionTypes.AbortLock, ids.ToArray(), SEMServicesOperation.ClientName + SEMServicesOperation.PipeNameSuffix);
            LockKeywordBusiness.DelLockKeywords(ids);
            foreach (LockKeywordEdit d in list.ToList())
            {
                KeywordLockList.Remove(d);
                SelectKeywordLockList.Remove(d);
            }
            RaisePropertyChanged("KeywordList");
            RaisePropertyChanged("LockKeywordsInfoList");
        }

        private void ShowKeywordSuccesAdjust(LockKeywordEdit d)
        {
            d.IconToolTip = "修改成功";
            ShowKeywordSuccesAdjust();
        }

        private void ShowKeywordSuccesAdjust()
        {
            LockIntervalInfo = "修改成功";
        }

        /// <summary>
        /// Listens to the engine's messages.
        /// </summary>
        private void ConnectServerHost()
        {
            SEMServicesOperation.Instance.pipeServer.MessageReceived -= pipeClient_OnMessage;
            SEMServicesOperation.Instance.pipeServer.MessageReceived += pipeClient_OnMessage;
        }

        /// <summary>
        /// Stops listening to the engine's messages.
        /// </summary>
        private void CloseConnect()
        {
            SEMServicesOperation.Instance.pipeServer.MessageReceived -= pipeClient_OnMessage;
        }

        /// <summary>
        /// Writes the settings downloaded from the server over the locked keywords, then reads
        /// the list again.
        /// </summary>
        private void ReloadUserSetting()
        {
            LockKeywordBusiness.BatchUpdate(userSettingSync.Settings);
            QueryLockKeywords();
        }

        /// <summary>
        /// Reads the locked keywords, their tags and the account tree again.
        /// </summary>
        private void ApplyStateChange()
        {
            QueryLockKeywords();
            BindingTagList();
            LoadAccountTree();
        }

        /// <summary>
        /// The search bar's search: filters the list by the keyword text.
        /// </summary>
        private void PolicySearchCommand(SearchObject obj)
        {
            ApplyKeywordSearch(obj);
            RaisePropertyChanged("KeywordList");
        }

        /// <summary>
        /// The regions a keyword of the account may be locked in, headed by "全部" (RegionID -1).
        /// </summary>
        private ObservableCollection<RegionDetail> GetRegionDetails(int? areaType)
        {
            var regions = new ObservableCollection<RegionDetail>(RegionCache.Provinces);
            regions.Insert(0, new RegionDetail { RegionID = -1, RegionName = "全部" });
            return regions;
        }

        private static string FengChaoUrl
        {
            get { return ConfigurationManager.AppSettings["FengChaoUrl"] ?? "http://fengchao.baidu.com"; }
        }

        /// <summary>
        /// Opens the search engine's promotion site, where the keyword is managed.
        /// </summary>
        private void GoKeywordWebSite()
        {
            OpenUrlService.OpenUrl(FengChaoUrl);
        }

        private void GoCreativeWebSite()
        {
            OpenUrlService.OpenUrl(FengChaoUrl);
        }

        private void AccountListLoadCompleteAfter(object sender, EventArgs e)
        {
            RaisePropertyChanged("AccountList");
            LoadAccountTree();
        }

        private const string SettingFileFilter = "排名锁定设置|*.lks";

        /// <summary>
        /// Writes the listed keywords' lock settings to a file the user names.
        /// </summary>
        private void ExportSetting()
        {
            var dialog = new SaveFileDialog { Filter = SettingFileFilter, FileName = "KeywordLock.lks" };
            if (dialog.ShowDialog() == true)
            {
                File.WriteAllText(dialog.FileName, Serializer.Serialize(KeywordLockList.Select(d => d.Entity).ToList()));
            }
        }

        /// <summary>
        /// Writes the lock settings of a file the user picks over the locked keywords, then reads
        /// the list again.
        /// </summary>
        private void ImportSetting()
        {
            var dialog = new OpenFileDialog { Filter = SettingFileFilter };
            if (dialog.ShowDialog() == true)
            {
                LockKeywordBusiness.BatchUpdate(Serializer.Deserialize<List<V_LockKeywordsInfo>>(File.ReadAllText(dialog.FileName)));
                QueryLockKeywords();
            }
        }

        /// <summary>
        /// The page keeps no check-item settings of its own; nothing to save.
        /// </summary>
        private void SaveCompareFiltrateCheckItems()
        {
        }

        /// <summary>
        /// The page keeps no check-item settings of its own; nothing to save.
        /// </summary>
        private void SaveOtherCheckItems()
        {
        }

        #endregion
    }
}
