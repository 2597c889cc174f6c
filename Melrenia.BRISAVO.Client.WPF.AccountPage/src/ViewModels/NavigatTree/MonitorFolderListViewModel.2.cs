/*
 * Holds the monitor folders of one account for binding and keeps them current. Folders are fetched
 * by AccountID either as a full replacement (in the constructor and the parameterless
 * RefreshFolder) or merged in place from a LoadFolderEvent payload. After a merge, the selected
 * folder is republished so keyword views reload. Selecting a folder through the command stores it
 * and announces it with SelectedFolderChangedEvent.
 */
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Microsoft.Practices.Prism.Commands;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Melrenia.BRISAVO.Client.WPF.Business.EqualityComparer;
using Melrenia.BRISAVO.Client.WPF.Common;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree
{
    /// <summary>
    /// 账户视图模型
    /// </summary>
    public class MonitorFolderListViewModel : ViewModelBase
    {
        /// <summary>
        /// 监控文件夹实体数据
        /// </summary>
        private ObservableCollection<Folder> folders;
        /// <summary>
        /// 文件夹选中时触发的命令
        /// </summary>
        private DelegateCommand<Folder> onFolderSelectCommand;
        /// <summary>
        /// 选中的文件夹
        /// </summary>
        private Folder selectedFolder;
        /// <summary>
        /// 请求界面监控关键词业务对象
        /// </summary>
        private MonitorKeywordBusiness _monitorKeywordBll;

        /// <summary>
        /// 初始化账户视图模型
        /// </summary>
        public MonitorFolderListViewModel(long accountID)
        {
            this.AccountID = accountID;
            this.Folders = MonitorKeywordBll.GetMonitorFolders(accountID);
            // Subscribe binds the List<Folder> overload of RefreshFolder, since only that overload
            // accepts an event payload.
            this.EventAggregator.GetEvent<LoadFolderEvent>().Subscribe(RefreshFolder);
            this.OnFolderSelectCommand = new DelegateCommand<Folder>(folder =>
            {
                this.SelectedFolder = folder;
                this.EventAggregator.GetEvent<SelectedFolderChangedEvent>().Publish(folder);
            });
        }

        /// <summary>
        /// 监控文件夹的业务对象
        /// </summary>
        public MonitorKeywordBusiness MonitorKeywordBll
        {
            get
            {
                // Creates a new business object on every access and stores it in the field, so no
                // instance is shared between calls.
                _monitorKeywordBll = new MonitorKeywordBusiness();
                return _monitorKeywordBll;
            }
        }
        /// <summary>
        /// 刷新文件夹
        /// </summary>
        public void RefreshFolder()
        {
            // Replaces the whole collection, so bindings see a new Folders instance rather than
            // item changes. AccountID must be set first, as AccordingPageViewModel does before
            // calling this.
            this.Folders = MonitorKeywordBll.GetMonitorFolders(this.AccountID);
        }

        /// <summary>
        /// 刷新文件夹
        /// </summary>
        public void RefreshFolder(System.Collections.Generic.List<Folder> folder)
        {
            // Invoke runs the merge on the UI dispatcher and waits for it to finish, since Folders
            // is bound to the view. Example: current IDs {1,2,3} and incoming {2,4}. Folder 2 is
            // updated in place and 4 is added. Folders 1 and 3 are removed if FolderComparer finds
            // them absent from the incoming list, leaving {2,4}.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                foreach (var item in folder)
                {
                    var current = Folders.Where(o => o.FolderID == item.FolderID).FirstOrDefault();
                    if (current != null)
                    {
                        current.FolderName = item.FolderName;
                        current.OperationStatus = item.OperationStatus;
                        current.ExistsFolderKeywordsCount = item.ExistsFolderKeywordsCount;
                        current.FolderKeywordsCount = item.FolderKeywordsCount;
                    }
                    else
                    {
                        this.Folders.Add(item);
                    }
                }

                // Copied to a list before removing, because removing from Folders while Except is
                // still enumerating it would throw.
                var folders = this.Folders.Except(folder, new FolderComparer()).ToList();
                folders.ForEach(o => this.Folders.Remove(o));
            }));
            // Published after the merge has finished, carrying the folder last set through
            // SelectedFolder, which may be null.
            EventAggregator.GetEvent<RefreshMonitorKeywordEvent>().Publish(selectedFolder);
        }
        #region 属性
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountID { get; set; }
        /// <summary>
        /// 监控文件夹实体数据
        /// </summary>
        public ObservableCollection<Folder> Folders
        {
            get { return folders; }
            set
            {
                folders = value;
                RaisePropertyChanged("Folders");
            }
        }

        /// <summary>
        /// 文件夹选中时触发的命令
        /// </summary>
        public DelegateCommand<Folder> OnFolderSelectCommand
        {
            get { return onFolderSelectCommand; }
            set { onFolderSelectCommand = value; RaisePropertyChanged("OnFolderSelectCommand"); }
        }
        /// <summary>
        /// 选中的文件夹
        /// </summary>
        public Folder SelectedFolder
        {
            get { return selectedFolder; }
            set { selectedFolder = value; RaisePropertyChanged("SelectedFolder"); }
        }
        #endregion

    }
}
