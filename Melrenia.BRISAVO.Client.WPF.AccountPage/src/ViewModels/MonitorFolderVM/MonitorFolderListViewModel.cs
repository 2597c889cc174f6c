/*
 * Loads the current account's folders into Folders, lets the user rename a folder in a grid cell
 * or delete the selected ones, and publishes LoadFolderEvent so other pages get the same list.
 * Loading always goes through SetDataSource. It runs when the navigation node changes, on a
 * refresh event and after a successful delete. It fetches on a delegate's BeginInvoke thread,
 * refills Folders on the UI dispatcher, then publishes the entity list and updates TotalDataCount.
 * A rename is first checked for a duplicate name on the calling thread, then saved asynchronously.
 * Failures are written into the Folder's own error list for the grid's validation display.
 * _oldAccount remembers the last loaded account so a node change reloads only when the account
 * differs.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.ExportTransportContract;
using Microsoft.Practices.Prism.Commands;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.MonitorFolderVM
{
    /// <summary>
    /// 文件夹列表ViewModel
    /// </summary>
    public class MonitorFolderListViewModel : ViewModelBase, DataGridPager.IDataPager
    {
        #region 字段

        private DelegateCommand _deletedCommand;
        private ICommand _cellEditEndingCommand;
        private MonitorKeywordBusiness _monitorKeywordBll;
        private ObservableCollection<FolderEdit> _folders;
        private FolderEdit _selectedFolder;
        private ObservableCollection<FolderEdit> _selectedFoldersList;
        private String _dataSaveErrorInfo;
        /// <summary>
        /// Set on every SetDataSource call, even to null. SeletedNodeChangedEventHandle compares it
        /// with != against the freshly fetched account to decide whether to reload.
        /// </summary>
        private Account _oldAccount;
        private Int32 _pageSize;
        private Int32 _currentIndex;
        /// <summary>
        /// Backs TotalDataCount. InitFolders sets it to the number of loaded folders after each
        /// load.
        /// </summary>
        private Int32 _dataCount;
        private ICommand _pageChangedCommand;

        #endregion

        #region 构造函数

        public MonitorFolderListViewModel()
        {
            // Folders and the selection list are created before the event subscriptions below, so
            // a handler that runs SetDataSource finds a collection to clear and fill.
            this._selectedFoldersList = new ObservableCollection<FolderEdit>();
            // Page numbers are one-based. SetDataSource resets this to 1 on every load.
            this._currentIndex = 1;
            this.DeletedCommand = new DelegateCommand(Deleted);//删除监测目标命令
            // Fired when a grid cell edit ends. SaveFolderChange acts only on edits to a
            // FolderName column.
            this.CellEditEndingCommand = new DelegateCommand<DataGridExtCellEditEndingParameter>(SaveFolderChange);
            this.Folders = new ObservableCollection<FolderEdit>();
            //监测目标选择改变时事件Handle
            this.EventAggregator.GetEvent<SeletedNodeChangedEvent>().Subscribe(SeletedNodeChangedEventHandle);
            //刷新监测目标事件Handle
            this.EventAggregator.GetEvent<RefreshFolderEvent>().Subscribe(RefreshFolderHandle);
            // 1000 items per page. Every load still puts the account's full folder list into
            // Folders.
            this.PageSize = 1000;
        }

        #endregion

        #region 属性

        /// <summary>
        /// 是否可删除
        /// </summary>
        public bool DeleteEnabled
        {
            // True whenever any folder is loaded, whether or not anything is selected. Deleted
            // shows its own prompt when the selection is empty.
            get { return this.Folders.Count > 0; }
        }

        public DelegateCommand DeletedCommand
        {
            get { return this._deletedCommand; }
            set
            {
                this._deletedCommand = value;
                this.RaisePropertyChanged("DeletedCommand");
            }
        }

        public ICommand CellEditEndingCommand
        {
            get { return this._cellEditEndingCommand; }
            set
            {
                this._cellEditEndingCommand = value;
                this.RaisePropertyChanged("CellEditEndingCommand");
            }
        }

        public MonitorKeywordBusiness MonitorKeywordBll
        {
            get
            {
                // Each read builds a new MonitorKeywordBusiness, so every call site gets a fresh
                // instance. The field only keeps the most recent one.
                this._monitorKeywordBll = new MonitorKeywordBusiness();
                return _monitorKeywordBll;
            }
        }

        /// <summary>
        /// 目标集
        /// </summary>
        public ObservableCollection<FolderEdit> Folders
        {
            get { return this._folders; }
            set
            {
                _folders = value;
                this.RaisePropertyChanged("Folders");
            }
        }

        public FolderEdit SelectedFolder
        {
            get
            {
                return this._selectedFolder; ;
            }
            set
            {
                this._selectedFolder = value;
                this.RaisePropertyChanged("SelectedFolder");
            }
        }

        /// <summary>
        /// 当前选择账号
        /// </summary>
        public Account currentAccount { get; set; }

        /// <summary>
        /// 当前选择的目标集
        /// </summary>
        public ObservableCollection<FolderEdit> SelectedFoldersList
        {
            get { return this._selectedFoldersList; }
            set
            {
                _selectedFoldersList = value;
                this.RaisePropertyChanged("SelectedFoldersList");
            }
        }

        /// <summary>
        /// 账号数据保存错误提示字符串
        /// </summary>
        public string DataSaveErrorInfo
        {
            get
            {
                return _dataSaveErrorInfo;
            }
            set
            {
                _dataSaveErrorInfo = value;
                this.RaisePropertyChanged("DataSaveErrorInfo");
            }
        }
        #endregion

        #region
        /// <summary>
        /// 删除文件夹
        /// </summary>
        public void Deleted()
        {
            // Sorted by FolderID. The query is deferred, so Count() and ToList() below each run it
            // again over the current SelectedFoldersList.
            var selectedItems = this.SelectedFoldersList.OrderBy(a => a.Entity.FolderID).Select(a => a.Entity);
            if (selectedItems != null && selectedItems.Count() > 0)
            {
                // Answering No leaves the list and the selection untouched.
                if (MessageBoxInDispatcher.Show("确定删除已选择的目标？", "提示",System.Windows.MessageBoxButton.YesNo) ==
                    MessageBoxResult.Yes)
                {
                    // All selected folders are deleted in one call. On success the whole list is
                    // reloaded rather than removing rows locally.
                    OperationResult result = this.MonitorKeywordBll.DeleteFolder(selectedItems.ToList());
                    if (result.IfOk)
                    {
                        this.SetDataSource();
                    }
                    else
                    {
                        MessageBoxInDispatcher.Show("删除目标失败。" + result.ErrorMessage);
                    }
                }
            }
            else {
                MessageBoxInDispatcher.Show("请选择需要删除的目标！");
            }
        }

        /// <summary>
        /// 保存文件夹数据改变
        /// </summary>
        /// <param name="parameter"></param>
        public void SaveFolderChange(DataGridExtCellEditEndingParameter parameter)
        {
            // EditData must be a FolderEdit row; otherwise folderEdit is null and reading Entity
            // throws.
            FolderEdit folderEdit = parameter.EditData as FolderEdit;
            Folder folder = folderEdit.Entity;
            if (parameter.EditColumn is IColumnExt)
            {
                IColumnExt columnExt = parameter.EditColumn as IColumnExt;
                // 如果修改了目标名
                if (columnExt.ColumnName.EndsWith("FolderName"))
                {
                    FolderNameChanged(folder);
                }
            }
        }

        /// <summary>
        /// 文件夹名改变事件
        /// </summary>
        /// <param name="folder"></param>
        private void FolderNameChanged(Folder folder)
        {
            //如果有错误，则名称还没有修改，无需处理，直接退出
            if (!String.IsNullOrEmpty(folder["Error"]) && folder["Error"] != DataSaveErrorInfo)
            {
                // Skipped only when folder["Error"] holds text other than DataSaveErrorInfo. An
                // earlier save-failure error equals that text, so the user can retry the rename.
                return;
            }
            //判断文件夹名是否已经存在
            var ifexist = this.MonitorKeywordBll.IfNameExists(folder.AccountID.Value, folder.FolderName, folder.FolderID);
            if (ifexist)
            {
                // On a duplicate nothing is saved. Raising the FolderName notification makes the
                // bound cell re-query its error and show "已经存在".
                folder.AddError("FolderName", "已经存在");//添加到ViewModel的error数组，配合ValidatesOnDataErrors使用维护ui错误
                folder.NotifyPropertyChanged("FolderName");
                return;
            }
            // The status is switched to its modified form before saving. On success it is replaced
            // by the status the server returns.
            Int32 modifiedStatus = ModifiedOperationStatusClass.GetModifiedOperationStatus(folder.OperationStatus);
            folder.OperationStatus = modifiedStatus;
            // UpdateFolder runs on a thread-pool thread through the delegate's BeginInvoke. The
            // callback below also runs off the UI thread.
            Func<Folder, OperationResult> func = this.MonitorKeywordBll.UpdateFolder;
            //更改数据库
            func.BeginInvoke(folder, rest =>
            {
                try
                {
                    // EndInvoke rethrows any exception raised inside UpdateFolder, which the catch
                    // below passes to ExceptionCatch.
                    OperationResult result = func.EndInvoke(rest);
                    if (result.IfOk)
                    {
                        //更新其他页面的文件夹
                        this.EventAggregator.GetEvent<LoadFolderEvent>().Publish(this.Folders.Select(o => o.Entity).ToList());
                        // returnModel must be a boxed Int32; any other type makes the cast throw
                        // into the catch.
                        folder.OperationStatus = (Int32)result.returnModel;
                        folder.RemoveError("FolderName");
                    }
                    else
                    {
                        //显示错误.
                        MessageBoxInDispatcher.Show("目标名修改失败。" + result.ErrorMessage + "将恢复原目标名。");
                        // Using DataSaveErrorInfo as the error text lets FolderNameChanged's
                        // early-exit test pass on the next edit.
                        folder.AddError("FolderName", this.DataSaveErrorInfo);//添加到ViewModel的error数组，配合ValidatesOnDataErrors使用维护ui错误
                        folder.NotifyPropertyChanged("FolderName");
                    }
                }
                catch (Exception ex)
                {
                    ExceptionCommon.ExceptionCatch(ex);
                }
            }, null);
        }

        #endregion
        #region 分页
        /// <summary>
        /// 重设数据源
        /// </summary>
        public void SetDataSource()
        {
            try
            {
                // Any exception in the synchronous part of this method, such as from
                // GetCurrentAccount, is swallowed by the bare catch at the end. Exceptions in the
                // asynchronous callback are handled by its own try.
                currentAccount = AccordingPageService.GetCurrentAccount();
                // Recorded before the fetch starts, so a node change during loading already counts
                // this account as loaded.
                _oldAccount = currentAccount;
                this.CurrentIndex = 1;
                if (currentAccount != null)
                {
                    Func<Int64, ObservableCollection<Folder>> func = this.MonitorKeywordBll.GetMonitorFolders;
                    // Folders are fetched by the account's ParentID. RefreshFolderHandle matches
                    // accounts on ParentID as well.
                    func.BeginInvoke(currentAccount.ParentID, res =>
                    {
                        try
                        {
                        var folderList = func.EndInvoke(res);
                        // Invoke blocks the worker until Folders is refilled on the UI thread.
                        // Because of that wait, InitFolders afterwards publishes and counts the
                        // complete list.
                        Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            this.Folders.Clear();
                            foreach (var folder in folderList)
                            {
                                this.Folders.Add(new FolderEdit(folder));
                            }
                        }));
                        //更新其他页面的文件夹
                        this.InitFolders();
                        }
                        catch (Exception ex)
                        {
                            ExceptionCommon.ExceptionCatch(ex);
                        }
                    }, null);
                }
                else
                {
                    // With no account the list is emptied. InitFolders then publishes an empty
                    // list and sets TotalDataCount to 0.
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        this.Folders.Clear();
                    }));
                    this.InitFolders();
                }
            }
            catch
            {
                //用户已进入其它小窗口
            }
        }

        /// <summary>
        /// 重设其他页面的文件夹数据源
        /// </summary>
        private void InitFolders()
        {
            // Publishes a new List of the Folder entities, so subscribers receive a snapshot
            // rather than the bound collection.
            this.EventAggregator.GetEvent<LoadFolderEvent>().
            Publish(this.Folders.Select(o => o.Entity).ToList());//更新其他页面的文件夹
            TotalDataCount = this.Folders.Count;
            this.RaisePropertyChanged("TotalDataCount");
        }

        /// <summary>
        /// 当前导航节点改变 处理
        /// </summary>
        /// <param name="node"></param>
        public void SeletedNodeChangedEventHandle(INode node)
        {
            // Only a null node or a Folder node can trigger a reload. Other node types are
            // ignored.
            if (node == null || node.NodeType == NodeType.Folder)  //选择为账号或者文件夹节点 
            {
                currentAccount = AccordingPageService.GetCurrentAccount();
                // Example: picking a second folder under the same account returns the same
                // account, so no reload happens. A null account still reloads, which clears the
                // list.
                if (currentAccount == null || currentAccount != this._oldAccount)
                {
                    SetDataSource();
                }
            }
            //其他无效 
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="account"></param>
        public void RefreshFolderHandle(Account account)
        {
            // With no account selected there is nothing to refresh.
            if (currentAccount != null && currentAccount.ParentID == account.ParentID)
            {
                // The account argument must not be null, because its ParentID is read directly. A
                // refresh for another account group is ignored.
                SetDataSource();
            }
        }

        /// <summary>
        /// 当前页码大小
        /// </summary>
        public Int32 PageSize
        {
            get { return _pageSize; }
            set
            {
                _pageSize = value;
                this.RaisePropertyChanged("PageSize");
            }
        }

        /// <summary>
        /// 当前索引
        /// </summary>
        public Int32 CurrentIndex
        {
            get { return _currentIndex; }
            set
            {
                _currentIndex = value;
                // Reset to 1 by SetDataSource.
                this.RaisePropertyChanged("CurrentIndex");
            }
        }

        /// <summary>
        /// 数据总数量
        /// </summary>
        public Int32 TotalDataCount
        {
            get { return _dataCount; }
            set
            {
                _dataCount = value;
                this.RaisePropertyChanged("TotalDataCount");
            }
        }

        /// <summary>
        /// 页码改变
        /// </summary>
        public ICommand PageChangedCommand
        {
            get { return _pageChangedCommand; }
            set
            {
                _pageChangedCommand = value;
                this.RaisePropertyChanged("PageChangedCommand");
            }
        }

        /// <summary>
        /// GET分页数据
        /// </summary>
        /// <param name="pageIndex"></param>
        public void GetPageSizeData(object pageIndex)
        {
            // Reads the count of loaded folders only; Folders itself is not changed here.
            var length = this.Folders.Count;
        }
        #endregion
    }
}
