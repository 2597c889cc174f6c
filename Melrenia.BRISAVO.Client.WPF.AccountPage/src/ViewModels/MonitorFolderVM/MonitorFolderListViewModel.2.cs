/*
 * Shows the monitor folders of the current account, and lets the user rename or delete them. The
 * constructor subscribes to tree-node and refresh events, and both lead to SetDataSource.
 * SetDataSource fetches folders with a background delegate call, rebuilds Folders on the UI
 * dispatcher, and then SetSourceCom publishes the entity list and updates the count and delete
 * state. Grid cell edits come in through CellEditEndingCommand; a changed name is checked for
 * duplicates and then saved asynchronously. Deletion works on SelectedFoldersList and reloads the
 * list afterwards, and FolderEdit wraps each Folder as a grid row.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.DataGridPager;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Melrenia.BRISAVO.Client.DataModels;
using System.Windows;
using Melrenia.BRISAVO.Client.WPF.Business;
using Microsoft.Practices.Prism.Commands;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.MonitorFolderVM
{
    public class MonitorFolderListViewModel : ViewModelBase, IDataPager
    {
        #region Fields

        private DelegateCommand _deletedCommand;
        private System.Windows.Input.ICommand _cellEditEndingCommand;

        private MonitorKeywordBusiness _monitorKeywordBll;
        private ObservableCollection<FolderEdit> _folders;
        private FolderEdit _selectedFolder;
        private ObservableCollection<FolderEdit> _selectedFoldersList = new ObservableCollection<FolderEdit>();
        private string _dataSaveErrorInfo;
        /// <summary>
        /// Set together with currentAccount in SetDataSource; the node handler reloads only when
        /// the current account is null or differs from this one.
        /// </summary>
        private Account loadedAccount;

        //客户端分页相关
        private int _pageSize;
        /// <summary>
        /// Page numbering starts at 1, and SetDataSource puts it back to 1 on every load.
        /// </summary>
        private int _currentIndex = 1;
        private int _totalDataCount;

        private System.Windows.Input.ICommand _pageChangedCommand;

        #endregion

        public MonitorFolderListViewModel()
        {
            DeletedCommand = new DelegateCommand(Deleted);
            // The parameter carries the edited row object and the edited column, which
            // SaveFolderChange inspects.
            CellEditEndingCommand = new DelegateCommand<DataGridExtCellEditEndingParameter>(SaveFolderChange);
            Folders = new ObservableCollection<FolderEdit>();

            //如果选择了节点,显示节点对应的文件夹
            EventAggregator.GetEvent<SeletedNodeChangedEvent>().Subscribe(SeletedNodeChangedEventHandle);

            //文件夹更改,通过选中对象刷新文件夹
            EventAggregator.GetEvent<RefreshFolderEvent>().Subscribe(RefreshFolderHandle);

            // Page size is fixed at 1000 rows, and TotalDataCount is taken from Folders.Count
            // after each load.
            PageSize = 1000;
        }

        /// <summary>
        /// 获取是否可以删除状态
        /// </summary>
        public bool DeleteEnabled
        {
            get
            {
                // Computed from Folders, so adding or removing items raises no change for it by
                // itself; SetSourceCom raises DeleteEnabled explicitly after each load.
                return Folders.Count > 0;
            }
        }

        /// <summary>
        /// 删除 监控文件夹
        /// </summary>
        public DelegateCommand DeletedCommand
        {
            get
            {
                return _deletedCommand;
            }
            set
            {
                _deletedCommand = value;
                RaisePropertyChanged("DeletedCommand");
            }
        }

        #region Gets or sets the cell edit ending command.

        /// <summary>
        /// Gets or sets the cell edit ending command.
        /// </summary>
        /// <value>The cell edit ending command.</value>
        public System.Windows.Input.ICommand CellEditEndingCommand
        {
            get { return _cellEditEndingCommand; }
            set
            {
                _cellEditEndingCommand = value;
                RaisePropertyChanged("CellEditEndingCommand");
            }
        }

        #endregion

        #region 业务层

        public MonitorKeywordBusiness MonitorKeywordBll
        {
            get
            {
                // Each read builds a new MonitorKeywordBusiness and overwrites the field, so every
                // call site works with its own instance.
                _monitorKeywordBll = new MonitorKeywordBusiness();
                return _monitorKeywordBll;
            }
        }

        #endregion

        #region Folders

        public ObservableCollection<FolderEdit> Folders
        {
            get
            {
                return _folders;
            }
            set
            {
                _folders = value;
                RaisePropertyChanged("Folders");
            }
        }

        #endregion

        #region SelectedFolder

        public FolderEdit SelectedFolder
        {
            get
            {
                return _selectedFolder;
            }
            set
            {
                _selectedFolder = value;
                RaisePropertyChanged("SelectedFolder");
            }
        }

        #endregion

        /// <summary>
        /// 当前的账户信息对象
        /// </summary>
        public Account currentAccount
        {
            get;
            set;
        }

        /// <summary>
        /// 存储选中的监控文件夹集合
        /// </summary>
        public ObservableCollection<FolderEdit> SelectedFoldersList
        {
            get
            {
                return _selectedFoldersList;
            }
            set
            {
                _selectedFoldersList = value;
                RaisePropertyChanged("SelectedFoldersList");
            }
        }

        /// <summary>
        /// 数据保存的错误提示信息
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
                RaisePropertyChanged("DataSaveErrorInfo");
            }
        }

        /// <summary>
        /// 删除监控文件夹
        /// </summary>
        public void Deleted()
        {
            // A deferred query that orders the selected wrappers by FolderID and yields their
            // entities. For example, selected IDs 7 and 3 reach DeleteFolder as [3, 7]. Count()
            // and ToList() each enumerate SelectedFoldersList again.
            var selectedFoldersList = from u in SelectedFoldersList.OrderBy(u => u.Entity.FolderID)
                                      select u.Entity;
            if (selectedFoldersList != null && selectedFoldersList.Count() > 0)
            {
                // Only an explicit Yes goes on to the delete; No closes the dialog with no change.
                if (MessageBoxInDispatcher.Show("确定要删除这些数据吗？", "删除监控文件夹", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    OperationResult resultReturn = MonitorKeywordBll.DeleteFolder(selectedFoldersList.ToList());
                    if (resultReturn.IfOk)
                    {
                        // A successful delete reloads from the store, which also resets the page
                        // to 1 and republishes the folder list.
                        SetDataSource();
                    }
                    else
                    {
                        MessageBoxInDispatcher.Show("删除的监控文件夹失败！" + resultReturn.ErrorMessage);
                    }
                }
            }
            else
            {
                MessageBoxInDispatcher.Show("请选择未删除的监控文件夹进行删除！");
            }
        }

        /// <summary>
        /// 保存文件夹的更改
        /// </summary>
        /// <param name="parameter"></param>
        public void SaveFolderChange(DataGridExtCellEditEndingParameter parameter)
        {
            FolderEdit folderEdit = parameter.EditData as FolderEdit;
            Folder folder = folderEdit.Entity;
            // Only an IColumnExt column whose ColumnName ends with FolderName triggers a save, and
            // edits in any other column are ignored. EndsWith also accepts a prefixed name such as
            // Entity.FolderName.
            if (parameter.EditColumn is Melrenia.BRISAVO.Client.WPF.Common.IColumnExt)
            {
                Melrenia.BRISAVO.Client.WPF.Common.IColumnExt column = parameter.EditColumn as Melrenia.BRISAVO.Client.WPF.Common.IColumnExt;
                if (column.ColumnName.EndsWith("FolderName"))
                {
                    SaveFloderName(folder);
                }
            }
        }

        /// <summary>
        /// 保存文件夹名称的更改
        /// </summary>
        /// <param name="folder"></param>
        private void SaveFloderName(Folder folder)
        {
            // Goes on only when folder["FolderName"] is empty or equals DataSaveErrorInfo.
            // DataSaveErrorInfo is the text the failed-save branch below adds, so an earlier save
            // failure still allows a retry while any other value stops here.
            if (!string.IsNullOrEmpty(folder["FolderName"]) && folder["FolderName"] != DataSaveErrorInfo)
            {
                //文件夹名称有其它验证错误时，不进行其它操作
                return;
            }
            //查询文件夹是否重名
            //false不重名
            bool ifExists = MonitorKeywordBll.IfNameExists(folder.AccountID, folder.FolderName, folder.FolderID);
            if (ifExists)
            {
                //文件夹重名
                folder.AddError("FolderName", "文件夹名称重复！");
                folder.NotifyPropertyChanged("FolderName"); //添加之后加 通知编辑的文件夹的 名称 属性
                return;
            }
            //更改文件夹的OperationStatus值
            int folderStatus = Common.ModifiedOperationStatusClass.GetModifiedOperationStatus(folder.OperationStatus);
            folder.OperationStatus = folderStatus;

            Func<Folder, OperationResult> func = MonitorKeywordBll.UpdateFolder;
            // UpdateFolder runs on a thread-pool thread, and this callback also runs off the UI
            // thread. EndInvoke rethrows any exception from UpdateFolder, and the catch below
            // handles it.
            func.BeginInvoke(folder, rest =>
            {
                try
                {
                    //检查更新是否成功
                    OperationResult resultreturn = func.EndInvoke(rest);
                    if (resultreturn.IfOk)
                    {
                        //更新成功，通知重新加载文件夹
                        EventAggregator.GetEvent<LoadFolderEvent>().Publish(Folders.Select(o => o.Entity).ToList());
                        // returnModel has to be a boxed int here; any other type throws, the catch
                        // below handles it, and the FolderName error is then left in place.
                        folder.OperationStatus = (int)resultreturn.returnModel;

                        folder.RemoveError("FolderName");
                    }
                    else
                    {
                        //更新文件夹名称失败！
                        MessageBoxInDispatcher.Show("文件夹名称更新失败！" + resultreturn.ErrorMessage + " 请重新更改！");
                        // Adding DataSaveErrorInfo as the error lets the guard at the top of this
                        // method accept the user's next attempt.
                        folder.AddError("FolderName", DataSaveErrorInfo);
                        folder.NotifyPropertyChanged("FolderName");
                    }
                }
                catch (Exception e)
                {
                    // Exceptions from the update or from this callback are passed to
                    // ExceptionCommon and not rethrown, so the UI keeps running.
                    ExceptionCommon.ExceptionCatch(e);
                }
            }, null);
        }

        /// <summary>
        ///  设置文件夹数据显示
        /// </summary>
        public void SetDataSource()
        {
            // Exceptions raised before or while the background call starts are swallowed by the
            // empty catch below; exceptions inside the callback are handled there.
            try
            {
                // loadedAccount records the account whose folders are shown. The node-change handler
                // uses it to skip reloading the same account.
                currentAccount = AccordingPageService.GetCurrentAccount();
                loadedAccount = currentAccount;
                // Every reload goes back to page 1, even when the same account is loaded again.
                CurrentIndex = 1;
                if (currentAccount != null)
                {
                    // Folders are fetched by ParentID, which is the same key RefreshFolderHandle
                    // matches on.
                    Func<long, ObservableCollection<Folder>> func = MonitorKeywordBll.GetMonitorFolders;
                    func.BeginInvoke(currentAccount.ParentID, res =>
                    {
                        ObservableCollection<Folder> list;
                        try
                        {
                            list = func.EndInvoke(res);
                        }
                        catch (Exception e)
                        {
                            // If the fetch fails, the callback returns before touching Folders, so
                            // the previous list stays and nothing is published.
                            ExceptionCommon.ExceptionCatch(e);
                            return;
                        }

                        // Dispatcher.Invoke blocks until the UI thread has rebuilt Folders, so
                        // SetSourceCom below sees the new items. Each Folder gets a new FolderEdit
                        // wrapper.
                        System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            Folders.Clear();
                            foreach (Folder folder in list)
                            {
                                Folders.Add(new FolderEdit(folder));
                            }
                        }));
                        // Runs on the thread-pool callback thread here, but on the caller's thread
                        // in the no-account branch.
                        SetSourceCom();
                    }, null);
                }
                else
                {
                    // With no account the list is emptied; SetSourceCom still publishes an empty
                    // list and sets TotalDataCount to 0.
                    System.Windows.Application.Current.Dispatcher.Invoke(new Action(() => Folders.Clear()));
                    SetSourceCom();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置数据完成后的通知及设置
        /// </summary>
        private void SetSourceCom()
        {
            // Publishes a new List of entities, so subscribers get a snapshot rather than the
            // bound collection.
            EventAggregator.GetEvent<LoadFolderEvent>().Publish(Folders.Select(o => o.Entity).ToList());
            TotalDataCount = Folders.Count;
            RaisePropertyChanged("DeleteEnabled");
        }

        /// <summary>
        /// 当左边树选中发生改变后
        /// </summary>
        /// <param name="node"></param>
        public void SeletedNodeChangedEventHandle(INode node)
        {
            // Only a null node or an account node is handled, and other node types leave the
            // folders as they are. A reload happens when there is no current account, so the list
            // is cleared, or when it differs from loadedAccount.
            if (node == null || node.NodeType == NodeType.Account)
            {
                currentAccount = AccordingPageService.GetCurrentAccount();
                if (currentAccount == null ||  currentAccount != loadedAccount)
                {
                    SetDataSource();
                }
            }
        }

        /// <summary>
        /// 当文件夹操作事件触发后刷新文件夹
        /// </summary>
        /// <param name="account"></param>
        public void RefreshFolderHandle(Account account)
        {
            // Refreshes only when the event's account has the same ParentID as the one shown;
            // events for other accounts, or any event while no account is loaded, are ignored.
            if (currentAccount != null && currentAccount.ParentID == account.ParentID)
            {
                SetDataSource();//重新加载文件夹
            }
        }

        #region 客户端分页相关

        public int PageSize
        {
            get
            {
                return _pageSize;
            }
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

        public int TotalDataCount
        {
            get
            {
                return _totalDataCount;
            }
            set
            {
                _totalDataCount = value;
                RaisePropertyChanged("TotalDataCount");
            }
        }

        /// <summary>
        /// Gets or sets the page changed command.
        /// </summary>
        /// <value>The page changed command.</value>
        public System.Windows.Input.ICommand PageChangedCommand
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
            int folderCount = Folders.Count;
        }

        #endregion

    }

    /// <summary>
    /// 编辑对象
    /// </summary>
    public class FolderEdit : Microsoft.Practices.Prism.ViewModel.NotificationObject
    {
        private Folder _entity;
        private DelegateCommand<FolderEdit> _folderEditCommand;

        public FolderEdit(Folder folder)
        {
            Entity = folder;
        }

        /// <summary>
        /// Deleted and SaveFolderChange read this property to reach the underlying Folder behind a
        /// grid row.
        /// </summary>
        public Folder Entity
        {
            get { return _entity; }
            set { _entity = value; RaisePropertyChanged("Entity"); }
        }

        public DelegateCommand<FolderEdit> FolderEditCommand
        {
            get
            {
                return _folderEditCommand;
            }
            set
            {
                _folderEditCommand = value;
                RaisePropertyChanged("FolderEditCommand");
            }
        }
    }
}
