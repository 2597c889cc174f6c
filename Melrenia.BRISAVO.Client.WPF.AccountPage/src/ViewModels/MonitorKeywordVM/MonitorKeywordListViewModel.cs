/*
 * Lists the monitored keywords of either the selected folder or the current account in a grid, and
 * saves single-cell edits of their keywords. LoadData fetches monitors plus their ad groups,
 * campaigns and keywords on a background delegate, and BindLoadedData hands them to the UI thread,
 * where BindingDataGrid joins each monitor to its keyword, ad group and campaign into MonitorEdit
 * rows. Folder, navigation-node, refresh and download events all lead to LoadData, and
 * _loadVersion lets only the newest load reach the grid. Cell edits reach SaveKeywords through
 * CellEditEndingCommand, which picks an Edit method by column name; each Edit method sends one
 * property to KeywordBll.ModifyKeywordProperty asynchronously and updates the keyword's status or
 * errors from the result. Deleting the selected rows goes through MonitorKeywordBll and is
 * followed by a folder refresh event and a reload.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.Campaigns;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;
using Microsoft.Practices.Prism.Commands;

using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;

#endregion

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.MonitorKeywordVM
{
    public class MonitorKeywordListViewModel : SEMViewModelBase
    {
        #region 变量

        /// <summary>
        /// Backing field for ButtonEnabled; in this class only KeywordChanged sets it.
        /// </summary>
        private bool _buttonEnabled;

        private DelegateCommand<IList> _selectionChangeCommand;
        /// <summary>
        /// Holds the last KeywordBusiness built by KeywordBll; every read of that property replaces
        /// it with a new instance.
        /// </summary>
        private KeywordBusiness _keywordBll;
        /// <summary>
        /// Error text that a failed save attaches to a keyword; the Edit methods compare a column's
        /// existing error to it to decide whether a retry may go ahead.
        /// </summary>
        private string _dataSaveErrorInfo;
        /// <summary>
        /// Ad groups from the latest load that BindLoadedData accepted; together with _campaigns
        /// and _keywords it forms the lookup that BindingDataGrid joins monitors against.
        /// </summary>
        private IList<AdGroup> _adgroup;

        private IList<Campaign> _campaigns;
        private IList<Keyword> _keywords;
        /// <summary>
        /// Account that the account view was last loaded for, so that reselecting the account
        /// reloads only when the current account differs; DownLoadRefreshMonitorKeywordHandler
        /// clears it to force a reload.
        /// </summary>
        private Account _loadedAccount;
        /// <summary>
        /// True after LoadData takes the account path and false after a folder load; the
        /// null-folder and account-node handlers use it to skip a repeated account reload.
        /// </summary>
        private bool _isAccount;
        /// <summary>
        /// Incremented atomically at the start of every LoadData; a load's results are bound only
        /// if the number it captured still equals this value when its callback reaches the UI
        /// thread.
        /// </summary>
        private int _loadVersion;
        private ICommand _cellEndEditCommand;

        #endregion

        #region 属性

        public bool ButtonEnabled
        {
            get { return _buttonEnabled; }
            set
            {
                _buttonEnabled = value;
                RaisePropertyChanged("ButtonEnabled");
            }
        }

        /// <summary>
        /// The list argument is ignored and the bound SelectedMonitorKeywordList is read instead.
        /// Example: two selected rows, one Deleted and one not, give a live count of 1 and enable
        /// the button; if both are Deleted, or the user lacks operate rights, it is disabled.
        /// </summary>
        public void KeywordChanged(IList list)
        {
            if (SEMRightService.Instance.IsOperateEnable && SelectedMonitorKeywordList != null)
            {
                var liveCount = SelectedMonitorKeywordList.Where(o => o.Entity.OperationStatus != (int)OperationStatus.Deleted).Count();
                if (liveCount > 0)
                {
                    ButtonEnabled = true;
                    return;
                }
            }
            ButtonEnabled = false;
        }

        /// <summary>
        /// Routes a finished cell edit by the suffix of the column name, so a column named
        /// "Keyword.Price" goes to EditPrice; non-IColumnExt columns and unmatched names are
        /// ignored, and the keyword in the edited MonitorEdit row is the one saved.
        /// </summary>
        public void SaveKeywords(DataGridExtCellEditEndingParameter parameter)
        {
            var keywordEdit = parameter.EditData as MonitorEdit;
            Keyword keyword = keywordEdit.Keyword;
            if (parameter.EditColumn is IColumnExt)
            {
                var columnExt = parameter.EditColumn as IColumnExt;
                if (columnExt.ColumnName.EndsWith("KeywordName"))
                {
                    EditKeywordName(keyword);
                }
                else if (columnExt.ColumnName.EndsWith("IsEnabled"))
                {
                    EditIsEnabled(keyword);
                }
                else if (columnExt.ColumnName.EndsWith("Price"))
                {
                    EditPrice(keyword);
                }
                else if (columnExt.ColumnName.EndsWith("MatchType"))
                {
                    EditMatchType(keyword);
                }
                else if (columnExt.ColumnName.EndsWith("URL"))
                {
                    EditUrl(keyword);
                }
            }
        }

        public DelegateCommand<IList> SelectionChangeCommand
        {
            get { return _selectionChangeCommand; }
            set { _selectionChangeCommand = value; }
        }

        /// <summary>
        /// Reacts only to a null node or an account node; other node types leave the list as it is.
        /// After an account load, the same account is not reloaded; after a folder load, the
        /// account view is always reloaded.
        /// </summary>
        public override void SeletedNodeChangedEventHandle(INode node)
        {
            if (node == null || node.NodeType == NodeType.Account)
            {
                SelectFolder = null;
                if (_isAccount)
                {
                    if (_loadedAccount != AccordingPageService.GetCurrentAccount())
                    {
                        LoadData();
                    }
                }
                else
                {
                    LoadData();
                }
            }
        }

        /// <summary>
        /// 关键词Bll
        /// </summary>
        public KeywordBusiness KeywordBll
        {
            // Each read creates a new KeywordBusiness, so each call site in the Edit methods works
            // on its own instance.
            get { return _keywordBll = new KeywordBusiness(); }
        }

        public string DataSaveErrorInfo
        {
            get { return _dataSaveErrorInfo; }
            set
            {
                _dataSaveErrorInfo = value;
                RaisePropertyChanged("DataSaveErrorInfo");
            }
        }

        #region 修改各项关键词属性

        /// <summary>
        /// 修改关键词
        /// </summary>
        /// <param name="keyword"></param>
        private void EditKeywordName(Keyword keyword)
        {
            // A non-empty error string for this column blocks the save unless it equals
            // DataSaveErrorInfo, the text left by a failed save; in that case the edit is sent
            // again as a retry.
            if (!string.IsNullOrEmpty(keyword["KeywordName"]))
            {
                if (keyword["KeywordName"] != DataSaveErrorInfo)
                {
                    return;
                }
            }
            List<bool> list;
            try
            {
                // Synchronous duplicate-name check run before the save; if it throws, the
                // exception is reported and nothing is sent.
                list = KeywordBll.GetKeywordValidateDataByAdGroupID(keyword.KeywordName, keyword.KeywordID, keyword.AdGroupID, 0);
            }
            catch (Exception ex)
            {
                ExceptionCommon.ExceptionCatch(ex);
                return;
            }
            // The first flag marks a name clash: the keyword gets the "a keyword with the same
            // name already exists" error on "Value" and the save is skipped.
            if (list[0])
            {
                keyword.AddError("Value", "已存在相同名称的关键词！");
                keyword.NotifyPropertyChanged("Value");
                return;
            }
            // The new status is computed from the current one before the call, but it is written
            // to the keyword only after the server reports success.
            int modifiedOperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(keyword.OperationStatus);
            Func<long, string, object, int, OperationResult> funcUpdateKeyword = KeywordBll.ModifyKeywordProperty;
            try
            {
                // BeginInvoke returns at once; ModifyKeywordProperty and then this callback run on
                // a thread-pool thread, so the keyword is updated from off the UI thread.
                funcUpdateKeyword.BeginInvoke(keyword.KeywordID, "KeywordName", keyword.KeywordName, modifiedOperationStatus, res =>
                {
                    try
                    {
                        // EndInvoke rethrows any exception raised inside ModifyKeywordProperty,
                        // and the catch below reports it instead of letting it escape the pool
                        // thread.
                        OperationResult result = funcUpdateKeyword.EndInvoke(res);
                        if (result.IfOk)
                        {
                            keyword.OperationStatus = modifiedOperationStatus;
                            // Success clears the "data is wrong" error so the cell stops showing
                            // the failure.
                            keyword.RemoveError("数据有误");
                        }
                        else
                        {
                            MessageBoxInDispatcher.Show("数据保存失败！失败原因：" + result.ErrorMessage + " 请重输！");
                            // Failure tags "Value" with DataSaveErrorInfo; that marker is what
                            // allows the guard at the top of this method to let the next edit
                            // through.
                            keyword.AddError("Value", DataSaveErrorInfo);
                            keyword.NotifyPropertyChanged("Value");
                        }
                    }
                    catch (Exception ex)
                    {
                        ExceptionCommon.ExceptionCatch(ex);
                        return;
                    }

                }, null);
            }
            catch (Exception ex)
            {
                // Catches only failures in starting the asynchronous call; failures in the save
                // itself are handled inside the callback.
                ExceptionCommon.ExceptionCatch(ex);
                return;
            }
        }

        /// <summary>
        /// 修改关键词状态
        /// </summary>
        /// <param name="keyword"></param>
        private void EditIsEnabled(Keyword keyword)
        {
            // Same retry guard as EditKeywordName, keyed on the IsEnabled column; no duplicate
            // check applies here.
            if (!string.IsNullOrEmpty(keyword["IsEnabled"]))
            {
                if (keyword["IsEnabled"] != DataSaveErrorInfo)
                {
                    return;
                }
            }

            int modifiedOperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(keyword.OperationStatus);
            Func<long, string, object, int, OperationResult> funcUpdateKeyword = KeywordBll.ModifyKeywordProperty;
            try
            {
                // Sends the keyword's current IsEnabled value; success and failure handling match
                // EditKeywordName.
                funcUpdateKeyword.BeginInvoke(keyword.KeywordID, "IsEnabled", keyword.IsEnabled, modifiedOperationStatus, res =>
                {
                    try
                    {
                        OperationResult result = funcUpdateKeyword.EndInvoke(res);
                        if (result.IfOk)
                        {
                            keyword.OperationStatus = modifiedOperationStatus;
                            keyword.RemoveError("数据有误");
                        }
                        else
                        {
                            MessageBoxInDispatcher.Show("数据保存失败！失败原因：" + result.ErrorMessage + " 请重输！");
                            keyword.AddError("Value", DataSaveErrorInfo);
                            keyword.NotifyPropertyChanged("Value");
                        }
                    }
                    catch (Exception ex)
                    {
                        ExceptionCommon.ExceptionCatch(ex);
                        return;
                    }

                }, null);
            }
            catch (Exception ex)
            {
                ExceptionCommon.ExceptionCatch(ex);
                return;
            }
        }

        /// <summary>
        /// 修改关键词出价
        /// </summary>
        /// <param name="keyword"></param>
        private void EditPrice(Keyword keyword)
        {
            // Same retry guard, keyed on the Price column.
            if (!string.IsNullOrEmpty(keyword["Price"]))
            {
                if (keyword["Price"] != DataSaveErrorInfo)
                {
                    return;
                }
            }
            int modifiedOperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(keyword.OperationStatus);
            // The bid is rounded to two decimals before sending (3.14159 becomes 3.14), and the
            // same rounded value is written back on success so that the grid matches what was
            // saved.
            double price = Math.Round(keyword.Price, 2);
            Func<long, string, object, int, OperationResult> funcUpdateKeyword = KeywordBll.ModifyKeywordProperty;
            try
            {
                funcUpdateKeyword.BeginInvoke(keyword.KeywordID, "Price", price, modifiedOperationStatus, res =>
                {
                    try
                    {
                        OperationResult result = funcUpdateKeyword.EndInvoke(res);
                        if (result.IfOk)
                        {
                            // Written back only on success; after a failure the keyword keeps its
                            // unrounded value.
                            keyword.Price = price;
                            keyword.OperationStatus = modifiedOperationStatus;
                            keyword.RemoveError("数据有误");
                        }
                        else
                        {
                            MessageBoxInDispatcher.Show("数据保存失败！失败原因：" + result.ErrorMessage + " 请重输！");
                            keyword.AddError("Value", DataSaveErrorInfo);
                            keyword.NotifyPropertyChanged("Value");
                        }
                    }
                    catch (Exception ex)
                    {
                        ExceptionCommon.ExceptionCatch(ex);
                        return;
                    }

                }, null);
            }
            catch (Exception ex)
            {
                ExceptionCommon.ExceptionCatch(ex);
                return;
            }
        }

        /// <summary>
        /// 修改关键词匹配模式
        /// </summary>
        /// <param name="keyword"></param>
        private void EditMatchType(Keyword keyword)
        {
            // Same retry guard, keyed on the MatchType column; the value is sent as the keyword
            // holds it.
            if (!string.IsNullOrEmpty(keyword["MatchType"]))
            {
                if (keyword["MatchType"] != DataSaveErrorInfo)
                {
                    return;
                }
            }

            int modifiedOperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(keyword.OperationStatus);
            Func<long, string, object, int, OperationResult> funcUpdateKeyword = KeywordBll.ModifyKeywordProperty;
            try
            {
                funcUpdateKeyword.BeginInvoke(keyword.KeywordID, "MatchType", keyword.MatchType, modifiedOperationStatus, res =>
                {
                    try
                    {
                        OperationResult result = funcUpdateKeyword.EndInvoke(res);
                        if (result.IfOk)
                        {
                            keyword.OperationStatus = modifiedOperationStatus;
                            keyword.RemoveError("数据有误");
                        }
                        else
                        {
                            MessageBoxInDispatcher.Show("数据保存失败！失败原因：" + result.ErrorMessage + " 请重输！");
                            keyword.AddError("Value", DataSaveErrorInfo);
                            keyword.NotifyPropertyChanged("Value");
                        }
                    }
                    catch (Exception ex)
                    {
                        ExceptionCommon.ExceptionCatch(ex);
                        return;
                    }

                }, null);
            }
            catch (Exception ex)
            {
                ExceptionCommon.ExceptionCatch(ex);
                return;
            }
        }

        /// <summary>
        /// 修改URL
        /// </summary>
        /// <param name="keyword"></param>
        private void EditUrl(Keyword keyword)
        {
            // Same retry guard, keyed on the URL column; the URL is sent unchanged.
            if (!string.IsNullOrEmpty(keyword["URL"]))
            {
                if (keyword["URL"] != DataSaveErrorInfo)
                {
                    return;
                }
            }

            int modifiedOperationStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(keyword.OperationStatus);
            Func<long, string, object, int, OperationResult> funcUpdateKeyword = KeywordBll.ModifyKeywordProperty;
            try
            {
                funcUpdateKeyword.BeginInvoke(keyword.KeywordID, "URL", keyword.URL, modifiedOperationStatus, res =>
                {
                    try
                    {
                        OperationResult result = funcUpdateKeyword.EndInvoke(res);
                        if (result.IfOk)
                        {
                            keyword.OperationStatus = modifiedOperationStatus;
                            keyword.RemoveError("数据有误");
                        }
                        else
                        {
                            MessageBoxInDispatcher.Show("数据保存失败！失败原因：" + result.ErrorMessage + " 请重输！");
                            keyword.AddError("Value", DataSaveErrorInfo);
                            keyword.NotifyPropertyChanged("Value");
                        }
                    }
                    catch (Exception ex)
                    {
                        ExceptionCommon.ExceptionCatch(ex);
                        return;
                    }

                }, null);
            }
            catch (Exception ex)
            {
                ExceptionCommon.ExceptionCatch(ex);
                return;
            }
        }
        #endregion

        #endregion

        #region 构造器

        /// <summary>
        /// 构造器
        /// </summary>
        public MonitorKeywordListViewModel()
        {
            // The collections are created before LoadData so that bindings and KeywordChanged
            // never see null lists.
            SelectedMonitorKeywordList = new ObservableCollection<MonitorEdit>();
            ListEnable = new ObservableCollection<ComboBoModel>();
            _currentIndex = 1;
            DeletedCommand = new DelegateCommand(DeletedCommandHandle);
            MonitorKeywords = new ObservableCollection<MonitorEdit>();
            // Subscriptions are registered before the first load, so a folder change or refresh
            // raised later leads to LoadData through these handlers.
            EventAggregator.GetEvent<SelectedFolderChangedEvent>().Subscribe(SeletedFolderChangedEventHandle);
            // A refresh always reloads: one carrying a folder reloads that folder, and a null one
            // reloads the account view.
            EventAggregator.GetEvent<RefreshMonitorKeywordEvent>().Subscribe(RefreshMonitorKeywordEventHandle);
            // Download refreshes force an account reload through
            // DownLoadRefreshMonitorKeywordHandler.
            EventAggregator.GetEvent<DownLoadRefreshMonitorKeywordEvent>().Subscribe(DownLoadRefreshMonitorKeywordHandler);

            PageSize = 1000;
            // SelectFolder is still null here, so the first load always takes the account path.
            LoadData();

            // SetComBo replaces the ListEnable collection created above with a new filled one.
            SetComBo();
            SetMatchType();

            // Both commands are assigned after the first load starts; grid selection and cell
            // edits reach KeywordChanged and SaveKeywords only through them.
            SelectionChangeCommand = new DelegateCommand<IList>(KeywordChanged);
            CellEditEndingCommand = new DelegateCommand<DataGridExtCellEditEndingParameter>(SaveKeywords);
        }
        #endregion

        #region 处理函数

        /// <summary>
        /// A non-null folder reloads only when it differs from the current one, so reselecting the
        /// same folder does nothing. A null folder switches to the account view with the same skip
        /// rule as SeletedNodeChangedEventHandle.
        /// </summary>
        public void SeletedFolderChangedEventHandle(Folder folder)
        {
            if (folder != null)
            {
                if (SelectFolder != folder)
                {
                    SelectFolder = folder;
                    LoadData();
                }
            }
            else
            {
                SelectFolder = null;
                if (_isAccount)
                {
                    if (_loadedAccount != AccordingPageService.GetCurrentAccount())
                    {
                        LoadData();
                    }
                }
                else
                {
                    LoadData();
                }
            }
        }

        /// <summary>
        /// Unlike the selection handler, this always reloads, even for the same folder.
        /// </summary>
        private void RefreshMonitorKeywordEventHandle(Folder folder)
        {
            SelectFolder = folder;
            LoadData();
        }

        /// <summary>
        /// The account argument is not used; clearing _loadedAccount makes the null-folder path see
        /// a changed account and reload, unless there is no current account, in which case both are
        /// null and nothing reloads.
        /// </summary>
        public void DownLoadRefreshMonitorKeywordHandler(Account account)
        {
            _loadedAccount = null;
            SeletedFolderChangedEventHandle(null);
        }

        private void LoadData()
        {
            // Taking the version first means that any earlier load still running is discarded when
            // it finishes, even when this call ends by binding an empty list.
            int version = System.Threading.Interlocked.Increment(ref _loadVersion);
            // These locals are captured by the background delegate, which assigns them; the
            // callback then passes them on to BindLoadedData.
            IList<AdGroup> adgroup = null;
            IList<Campaign> campaigns = null;
            IList<Keyword> keywords = null;
            if (SelectFolder != null)
            {
                // The lookup lists are filled inside the background delegate before it returns.
                // They are therefore in place when BindingDataGrid reads them in the callback.
                // The folder is captured when the load starts.
                Folder folder = SelectFolder;
                Func<ObservableCollection<Monitor>> func = () =>
                {
                    ObservableCollection<Monitor> collection = MonitorKeywordBll.GetMonitors(folder.FolderID);
                    adgroup = MonitorKeywordBll.GetMonitorAdGroup(new List<string> { folder.FolderID });
                    campaigns = MonitorKeywordBll.GetMonitorCampaing(new List<string> { folder.FolderID });
                    keywords = MonitorKeywordBll.GetMonitorKeyword(new List<string> { folder.FolderID });
                    return collection;
                };
                // _isAccount is set before the load finishes, so the handlers judge later events
                // by the view that was requested, not by the one last shown.
                _isAccount = false;
                func.BeginInvoke(res =>
                {
                    try
                    {
                        ObservableCollection<Monitor> monitors = func.EndInvoke(res);
                        BindLoadedData(version, monitors, adgroup, campaigns, keywords);
                    }
                    catch (Exception ex)
                    {
                        ExceptionCommon.ExceptionCatch(ex);
                    }
                }, null);
            }
            else
            {
                Account account = AccordingPageService.GetCurrentAccount();
                _isAccount = true;
                // The account is recorded as loaded at request time; a repeat selection of the
                // same account during the load does not start a second one.
                _loadedAccount = account;
                if (account != null)
                {
                    Func<Account, ObservableCollection<Monitor>> func = a =>
                    {
                        var collection = new ObservableCollection<Monitor>();
                        collection = MonitorKeywordBll.GetMonitors(a.ParentID);
                        // The lookup lists cover every monitor folder of the account, so rows from
                        // all folders can be joined.
                        ObservableCollection<Folder> folders = MonitorKeywordBll.GetMonitorFolders(a.ParentID);
                        var list = folders.Select(v => v.FolderID).ToList();
                        adgroup = MonitorKeywordBll.GetMonitorAdGroup(list);
                        campaigns = MonitorKeywordBll.GetMonitorCampaing(list);
                        keywords = MonitorKeywordBll.GetMonitorKeyword(list);
                        return collection;
                    };
                    func.BeginInvoke(account, res =>
                    {
                        try
                        {
                            ObservableCollection<Monitor> monitors = func.EndInvoke(res);
                            BindLoadedData(version, monitors, adgroup, campaigns, keywords);
                        }
                        catch (Exception ex)
                        {
                            // A failed load is reported and nothing is bound, so the grid keeps
                            // its previous rows.
                            ExceptionCommon.ExceptionCatch(ex);
                        }
                    }, null);
                }
                else
                {
                    // With no current account the grid is cleared; the lookup fields are not read,
                    // because the loop has no monitors.
                    BindingDataGrid(new ObservableCollection<Monitor>());
                }
            }
        }

        /// <summary>
        /// Dispatcher.Invoke blocks the pool thread until the UI thread has run this. Example:
        /// loads 1 and 2 start and load 1 finishes last; _loadVersion is 2, so load 1's data is
        /// dropped and the lookup fields are not touched.
        /// </summary>
        private void BindLoadedData(int version, ObservableCollection<Monitor> monitors, IList<AdGroup> adgroup, IList<Campaign> campaigns, IList<Keyword> keywords)
        {
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                if (version != _loadVersion)
                {
                    return;
                }
                // The lookup fields are replaced only for the accepted load, so BindingDataGrid
                // joins monitors with lists from the same fetch.
                _adgroup = adgroup;
                _campaigns = campaigns;
                _keywords = keywords;
                BindingDataGrid(monitors);
            }));
        }

        private void BindingDataGrid(ObservableCollection<Monitor> monitors)
        {
            // Called from BindLoadedData on the UI thread, where this Invoke runs inline, or from
            // LoadData with an empty list; MonitorKeywords is refilled on the UI thread either way.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                MonitorKeywords.Clear();
                foreach (var monitorItem in monitors)
                {
                    // Each monitor is matched to the first keyword, ad group and campaign with
                    // equal SE IDs; later duplicates are ignored.
                    Keyword keywordItem = _keywords.Where(a => a.SEKeywordID == monitorItem.SeKeywordID).FirstOrDefault();
                    AdGroup adGroupItem = _adgroup.Where(a => a.SEAdGroupID == monitorItem.SeAdGroupID).FirstOrDefault();
                    Campaign campaignItem = _campaigns.Where(a => a.SECampaignID == monitorItem.SeCampaignID).FirstOrDefault();
                    // A monitor missing any of the three matches is left out of the grid.
                    if (keywordItem != null && adGroupItem != null && campaignItem != null)
                        MonitorKeywords.Add(new MonitorEdit(monitorItem, keywordItem, adGroupItem, campaignItem));
                }
                // Counts joined rows, not fetched monitors: five monitors with one missing keyword
                // give 4.
                TotalDataCount = MonitorKeywords.Count;
            }));
        }

        /// <summary>
        /// 编辑数据事件
        /// </summary>
        public ICommand CellEditEndingCommand
        {
            get { return _cellEndEditCommand; }
            set
            {
                _cellEndEditCommand = value;
                RaisePropertyChanged("CellEditEndingCommand");
            }
        }

        #region 监控词
        
        /// <summary>
        /// 选中的文件夹
        /// </summary>
        public Folder SelectFolder
        {
            get { return _selectFolder; }
            set
            {
                _selectFolder = value;
                RaisePropertyChanged("SelectFolder");
            }
        }

        /// <summary>
        /// 监控词Bll
        /// </summary>
        public MonitorKeywordBusiness MonitorKeywordBll
        {
            // Like KeywordBll, every read builds a new MonitorKeywordBusiness.
            get { return _monitorKeywordBll = new MonitorKeywordBusiness(); }
        }

        /// <summary>
        /// 删除事件
        /// </summary>
        public DelegateCommand DeletedCommand
        {
            get { return _deleteCommand; }
            set
            {
                _deleteCommand = value;
                RaisePropertyChanged("DeletedCommand");
            }
        }

        /// <summary>
        /// 选中的监控词
        /// </summary>
        public ObservableCollection<MonitorEdit> SelectedMonitorKeywordList
        {
            get { return _selectedMonitorKeywordList; }
            set
            {
                _selectedMonitorKeywordList = value;
                RaisePropertyChanged("SelectedMonitorKeywordList");
            }
        }

        /// <summary>
        /// 监控词列表
        /// </summary>
        public ObservableCollection<MonitorEdit> MonitorKeywords
        {
            get { return _monitorKeywords; }
            set
            {
                _monitorKeywords = value;
                RaisePropertyChanged("MonitorKeywords");
            }
        }

        /// <summary>
        /// 启停状态
        /// </summary>
        public ObservableCollection<ComboBoModel> ListEnable
        {
            get { return _listEnable; }
            set
            {
                _listEnable = value;
                RaisePropertyChanged("ListEnable");
            }
        }


        /// <summary>
        /// 数据绑定启停状态
        /// </summary>
        private void SetComBo()
        {
            ListEnable = new ObservableCollection<ComboBoModel>();
            ListEnable.Add(new ComboBoModel { Id = 0, Name = Status.Enable.ToString() });
            // The Ids 0 and 1 are the combo values for the Enable and Suspend names; the names
            // come from the enum's ToString.
            ListEnable.Add(new ComboBoModel { Id = 1, Name = Status.Suspend.ToString() });
        }

        /// <summary>
        /// 匹配模式
        /// </summary>
        public ObservableCollection<ComboBoModel> ListMatchType
        {
            get { return _listMatchType; }
            set
            {
                _listMatchType = value;
                RaisePropertyChanged("ListMatchType");
            }
        }

        /// <summary>
        /// 数据绑定匹配模式
        /// </summary>
        private void SetMatchType()
        {
            ListMatchType = new ObservableCollection<ComboBoModel>();
            // The combo Ids 0, 1 and 2 map to Phrase, Exact and Broad in that order, as set here.
            ListMatchType.Add(new ComboBoModel { Id = 0, Name = MatchType.Phrase.ToString() });
            ListMatchType.Add(new ComboBoModel { Id = 1, Name = MatchType.Exact.ToString() });
            ListMatchType.Add(new ComboBoModel { Id = 2, Name = MatchType.Broad.ToString() });
        }

        /// <summary>
        /// 删除一行事件
        /// </summary>
        private void DeletedCommandHandle()
        {
            // Rows are sorted by FolderID, and their Monitor entities are sent to the delete call
            // in that order.
            IEnumerable<Monitor> monitors = SelectedMonitorKeywordList.OrderBy(x => x.Entity.FolderID).Select(x => x.Entity);
            if (monitors != null && monitors.Count() > 0)
            {
                // Runs synchronously on the calling thread; the LINQ query above is evaluated once
                // more here by ToList.
                OperationResult result = MonitorKeywordBll.DeleteMonitor(monitors.ToList());
                if (result.IfOk)
                {
                    // After a successful delete, folder views are told to refresh for the current
                    // account, and this list reloads whatever folder or account view is selected.
                    EventAggregator.GetEvent<RefreshFolderEvent>().Publish(AccordingPageService.GetCurrentAccount());
                    LoadData();
                }
                else
                {
                    MessageBoxInDispatcher.Show("删除监控关键词错误：" + result.ErrorMessage);
                }
            }
            else
            {
                MessageBoxInDispatcher.Show("请选择删除行");
            }
        }

        #endregion

        #region Page

        #region 变量
        private int _pageSize;
        /// <summary>
        /// Starts at 1 from the constructor; in this class only the CurrentIndex setter changes it.
        /// </summary>
        private int _currentIndex;
        private int _total;

        private ICommand _pageChangedCommand;
        private Folder _selectFolder;
        private MonitorKeywordBusiness _monitorKeywordBll;
        private DelegateCommand _deleteCommand;
        private ObservableCollection<MonitorEdit> _selectedMonitorKeywordList;
        private ObservableCollection<MonitorEdit> _monitorKeywords;
        private ObservableCollection<ComboBoModel> _listEnable;
        private ObservableCollection<ComboBoModel> _listMatchType;
        #endregion

        public int PageSize
        {
            get { return _pageSize; }
            set
            {
                _pageSize = value;
                RaisePropertyChanged("PageSize");
            }
        }

        public int CurrentIndex
        {
            get { return _currentIndex; }
            set
            {
                _currentIndex = value;
                RaisePropertyChanged("CurrentIndex");
            }
        }

        /// <summary>
        /// Set by BindingDataGrid to the number of rows actually shown.
        /// </summary>
        public int TotalDataCount
        {
            get { return _total; }
            set
            {
                _total = value;
                RaisePropertyChanged("TotalDataCount");
            }
        }

        public ICommand PageChangedCommand
        {
            get { return _pageChangedCommand; }
            set
            {
                _pageChangedCommand = value;
                RaisePropertyChanged("PageChangedCommand");
            }
        }

        public void GetPageSizeData(object pageIndex)
        {
            var count = MonitorKeywords.Count;
        }

        #endregion

        #endregion
    }
}
