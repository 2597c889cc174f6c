/*
 * Backs a dialog that creates a monitored-keyword folder under the selected account. The
 * constructor prepares a new Folder with a fresh GUID and wires the confirm and cancel commands.
 * Confirm checks the folder's own validation, the account, name uniqueness and a 20-folder limit.
 * It then runs MonitorKeywordBusiness.AddFolder asynchronously and closes on success. SaveEnable
 * is set back to true after each failed check and once the background call ends.
 */
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using System;
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Commands;
using System.Windows.Input;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Business;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.MonitorFolderVM
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AddMonitorFolderViewModel : DataErrorInfoBase
    {
        public AddMonitorFolderViewModel()
        {
            CloseWindow = null;
            ConfirmCommand = new DelegateCommand(AddFolder);
            CancleCommand = new DelegateCommand(Cancle);

            // The folder gets its identifier here, before any user input, so it already has an ID
            // when AddFolder sends it to the business layer.
            var newFolder = new Folder();
            newFolder.FolderID = Guid.NewGuid().ToString();
            this.NewFolder = newFolder;
        }

        /// <summary>
        /// 确认按钮的命令
        /// </summary>
        public ICommand ConfirmCommand
        {
            get { return _confirmCommand; }
            set
            {
                _confirmCommand = value;
                RaisePropertyChanged("ConfirmCommand");
            }
        }
        private ICommand _confirmCommand;

        /// <summary>
        /// 取消按钮的命令
        /// </summary>
        public ICommand CancleCommand
        {
            get { return _cancleCommand; }
            set
            {
                _cancleCommand = value;
                RaisePropertyChanged("CancleCommand");
            }
        }
        private ICommand _cancleCommand;

        private bool? _closeWindows;
        /// <summary>
        /// 是否该关闭窗口
        /// </summary>
        public bool? CloseWindow
        {
            get { return _closeWindows; }
            set
            {
                _closeWindows = value;
                RaisePropertyChanged("CloseWindow");
            }
        }

        /// <summary>
        /// 新增文件夹的实体
        /// </summary>
        public Folder NewFolder { get; set; }

        /// <summary>
        /// 是否需要重新开放保存按钮
        /// </summary>
        public bool SaveEnable
        {
            get { return _saveEnable; }
            set
            {
                _saveEnable = value;
                RaisePropertyChanged("SaveEnable");
            }
        }
        private bool _saveEnable = false;

        public MonitorKeywordBusiness MonitorKeywordBll
        {
            get
            {
                // Each read creates a new MonitorKeywordBusiness, so AddFolder works with several
                // separate instances. The backing field only keeps the latest one.
                _monitorKeywordBll = new MonitorKeywordBusiness();
                return _monitorKeywordBll;
            }
        }
        private MonitorKeywordBusiness _monitorKeywordBll;

        /// <summary>
        /// 添加文件夹
        /// </summary>
        public void AddFolder()
        {
            // Invalid input returns with no message box; the errors shown come from the Folder's
            // own validation.
            if (!NewFolder.Validate())
            {
                SaveEnable = true;
                return;
            }

            if (Account == null)
            {
                MessageBoxInDispatcher.Show("请选择账户");
                return;
            }

            // Name uniqueness is checked within Account.ParentID, the same key used for the count
            // limit and stored as the folder's AccountID. On a clash the error is attached to
            // FolderName and announced, so the bound field shows it.
            bool isSameName = MonitorKeywordBll.IfNameExists(Account.ParentID, NewFolder.FolderName, "");
            if (isSameName)
            {
                NewFolder.AddError("FolderName", "名称已经被占用！");
                NewFolder.NotifyPropertyChanged("FolderName");
                SaveEnable = true;
                return;
            }

            var count = MonitorKeywordBll.GetMonitorFolderCount(Account.ParentID);
            // The count is of existing folders, so a count of 19 still allows the twentieth
            // folder, while 20 or more is rejected.
            if (count > 19)
            {
                MessageBoxInDispatcher.Show("一个账户分组最多只能创建20个分组");
                SaveEnable = true;
                return;
            }

            NewFolder.AccountID = Account.ParentID;

            GoToBusyState("添加关注词分组中...");
            //添加文件夹
            Func<Folder,OperationResult> func = MonitorKeywordBll.AddFolder;
            try
            {
                // The callback runs on a thread-pool thread, and EndInvoke there rethrows anything
                // AddFolder threw, so it is handled inside the callback.
                func.BeginInvoke(NewFolder, res =>
                {
                    try
                    {
                        var ret = func.EndInvoke(res);
                        // On success the busy state is released before Confirmed and CloseWindow
                        // are set. These run on the callback thread, not the UI thread; message
                        // boxes go through MessageBoxInDispatcher.
                        if (ret.IfOk)
                        {
                            ReleaseBusyState();
                            Confirmed = true;
                            CloseWindow = true;
                        }
                        else
                        {
                            ReleaseBusyState();
                            MessageBoxInDispatcher.Show("添加关注词组失败：" + ret.ErrorMessage);
                        }
                    }
                    catch (Exception ex)
                    {
                        ReleaseBusyState();
                        MessageBoxInDispatcher.Show("添加关注词组失败：" + ex.Message);
                    }
                    // Runs after success, a failed result or an exception, so the save button is
                    // re-enabled whatever the outcome.
                    SaveEnable = true;
                }, null);
            }
            catch (Exception ex)
            {
             
                // This catch only sees exceptions raised while starting the asynchronous call.
                // Failures inside AddFolder surface in the callback's own catch instead.
                Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess.ExceptionCommon.ExceptionCatch(ex);
                SaveEnable = true;
            }
        }

        /// <summary>
        /// 取消关闭窗口
        /// </summary>
        public void Cancle()
        {
            // Cancel sets Confirmed to false before requesting close, so the caller sees a
            // dismissed dialog and no folder is added.
            Confirmed = false;
            CloseWindow = true;
        }

        /// <summary>
        /// 账户
        /// </summary>
        public Account Account
        {
            get { return _account; }
            set
            {
                _account = value;
                RaisePropertyChanged("Account");
            }
        }
        private Account _account;
    }
}
