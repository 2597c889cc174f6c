/*
 * Backs a dialog that creates a monitor folder for the chosen account. Confirm validates the
 * folder, checks the account, the name's uniqueness and the folder limit, then saves through
 * MonitorKeywordBusiness on a background call. Both confirm and cancel finish by setting Confirmed
 * and CloseWindow, and SaveEnable is set back to true after most failed checks and after the save
 * completes.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Input;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Entity;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
using Microsoft.Practices.Prism.Commands;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.MonitorFolderVM
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AddMonitorFolderViewModel : DataErrorInfoBase
    {
        #region Fields

        private ICommand _confirmCommand;
        private ICommand _cancleCommand;
        private Folder _newFolder;
        private bool _saveEnable;
        private MonitorKeywordBusiness _monitorKeywordBll;
        private Account _account;

        /// <summary>
        /// Stays null until confirm succeeds or cancel is chosen; both paths set it to true.
        /// </summary>
        private bool? _closeWindow = null;
        public bool? CloseWindow
        {
            get
            {
                return this._closeWindow;
            }
            set
            {
                this._closeWindow = value;
                RaisePropertyChanged("CloseWindow");
            }
        }
        #endregion

        #region Constructors
        public AddMonitorFolderViewModel()
        {
            ConfirmCommand = new DelegateCommand(AddFolder);
            CancleCommand = new DelegateCommand(Cancle);

            // Each dialog instance starts with a new folder carrying a fresh GUID string as its
            // ID.
            NewFolder = new Folder { FolderID = Guid.NewGuid().ToString() };
        }
        #endregion

        #region Properties

        public ICommand ConfirmCommand
        {
            get { return _confirmCommand; }
            set
            {
                this._confirmCommand = value;
                RaisePropertyChanged("ConfirmCommand");
            }
        }

        public ICommand CancleCommand
        {
            get { return _cancleCommand; }
            set
            {
                this._cancleCommand = value;
                RaisePropertyChanged("CancleCommand");
            }
        }

        /// <summary>
        /// 正在编辑的监控文件夹
        /// </summary>
        public Folder NewFolder
        {
            get { return _newFolder; }
            set
            {
                // No change notification is raised, so replacing NewFolder after binding does not
                // refresh the view.
                this._newFolder = value;
            }
        }

        public bool SaveEnable
        {
            get { return _saveEnable; }
            set
            {
                this._saveEnable = value;
                RaisePropertyChanged("SaveEnable");
            }
        }

        /// <summary>
        /// A new MonitorKeywordBusiness is created on every read, so each use in AddFolder works
        /// with a separate instance.
        /// </summary>
        public MonitorKeywordBusiness MonitorKeywordBll
        {
            get
            {
                _monitorKeywordBll = new MonitorKeywordBusiness();
                return _monitorKeywordBll;
            }
        }

        public Account Account
        {
            get { return _account; }
            set
            {
                this._account = value;
                RaisePropertyChanged("Account");
            }
        }
        #endregion

        #region Methods

        public void AddFolder()
        {
            // A folder that fails its own validation stops the save here, before any service call.
            if (!NewFolder.Validate())
            {
                SaveEnable = true;
                return;
            }

            //验证是否已经选账户
            if (Account == null)
            {
                MessageBoxInDispatcher.Show("请先添加账户");
                return;
            }
            //根据账户ID和文件夹名称验证是否重复
            var ifExists = MonitorKeywordBll.IfNameExists(Account.ParentID, NewFolder.FolderName, "");
            if (ifExists)
            {
                NewFolder.AddError("FolderName", "监控文件夹名称重复！");
                NewFolder.NotifyPropertyChanged("FolderName");
                SaveEnable = true;
                return;
            }

            var folderCount = MonitorKeywordBll.GetMonitorFolderCount(Account.ParentID);
            // Adding is refused once 20 or more folders exist: with 19 folders the count passes
            // and the new one becomes the 20th, while 20 is rejected.
            if (folderCount > 19)
            {
                MessageBoxInDispatcher.Show("监控文件夹最多20个！");
                SaveEnable = true;
                return;
            }
            // The account ID is set only after every check passes.
            NewFolder.AccountID = Account.ParentID;

            GoToBusyState("正在保存监控文件夹！");
            // BeginInvoke runs AddFolder on a thread-pool thread, and the callback runs there as
            // well, which is why messages go through MessageBoxInDispatcher.
            Func<Folder, OperationResult> func = MonitorKeywordBll.AddFolder;
            try
            {
                func.BeginInvoke(NewFolder, res =>
                                                {
                                                    OperationResult op;
                                                    try
                                                    {
                                                        // EndInvoke rethrows any exception from AddFolder,
                                                        // so a failed call releases the busy state and
                                                        // re-enables save instead of leaving the dialog
                                                        // busy.
                                                        op = func.EndInvoke(res);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        ReleaseBusyState();
                                                        ExceptionCommon.ExceptionCatch(ex);
                                                        SaveEnable = true;
                                                        return;
                                                    }
                                                    if (op.IfOk)
                                                    {
                                                        ReleaseBusyState();

                                                        // Confirmed is set before CloseWindow, so anything
                                                        // reacting to the close sees the confirmed result.
                                                        Confirmed = true;
                                                        CloseWindow = true;
                                                    }
                                                    else
                                                    {
                                                        ReleaseBusyState();
                                                        MessageBoxInDispatcher.Show("监控文件夹增加失败！" + op.ErrorMessage);
                                                    }

                                                    SaveEnable = true;
                                                }, null);
            }
            catch (Exception ex)
            {
                ExceptionCommon.ExceptionCatch(ex);
                SaveEnable = true;
            }
        }

        public void Cancle()
        {
            // Marks the dialog as not confirmed and requests the close, without saving.
            Confirmed = false;
            CloseWindow = true;
        }
        #endregion
    }
}
