/*
 * Dialog model for choosing a monitor folder. The constructor loads the folders for the current
 * account's ParentID, preselects the first one and wires the Confirm and Cancle commands. Both
 * commands set CloseWindow to true so the view closes, and Confirmed tells the caller whether
 * SelectedFolder should be used. Being exported as NonShared, each import gets a new instance that
 * queries the folders again.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Input;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Microsoft.Practices.Prism.Commands;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM
{
    /// <summary>
    /// NonShared makes every import construct a new instance, so the folder query in the
    /// constructor runs once per dialog.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export]
    public class SelectMonitorFolderViewModel : DataErrorInfoBase
    {
        #region Field

        private ObservableCollection<Folder> folders;
        private Folder selectedFolder;
        private MonitorKeywordBusiness monitorKeywordBll;
        private bool saveEnable;
        private ICommand confirmCommand;
        private ICommand cancleCommand;
        /// <summary>
        /// Three states: null until a command runs, then true from either command.
        /// </summary>
        private bool? closeWindow;

        #endregion

        #region ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectMonitorFolderViewModel"/> class.
        /// </summary>
        [ImportingConstructor]
        public SelectMonitorFolderViewModel()
        {
            // Null means no close request yet; neither command ever sets false.
            closeWindow = null;
            //初始化查询监控文件夹数据
            Folders = MonitorKeywordBll.GetMonitorFolders(AccordingPageService.GetCurrentAccount().ParentID);

            ConfirmCommand = new DelegateCommand(Confirm);
            CancleCommand = new DelegateCommand(Cancle);

            // FirstOrDefault yields null when no folders come back, so SelectedFolder can be null
            // when Confirm runs.
            SelectedFolder = Folders.FirstOrDefault();
        }

        #endregion

        #region Property

        /// <summary>
        /// 文件夹列表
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
        /// 选择的文件夹
        /// </summary>
        public Folder SelectedFolder
        {
            get
            {
                return selectedFolder;
            }

            set
            {
                selectedFolder = value;
                RaisePropertyChanged("SelectedFolder");
            }
        }

        /// <summary>
        /// 监控关键词BLL
        /// </summary>
        public MonitorKeywordBusiness MonitorKeywordBll
        {
            get
            {
                // Every read builds a new MonitorKeywordBusiness and overwrites the field.
                monitorKeywordBll = new MonitorKeywordBusiness();
                return monitorKeywordBll;
            }
        }

        /// <summary>
        /// 保存是否可以标识
        /// </summary>
        public bool SaveEnable
        {
            get { return saveEnable; }
            set
            {
                saveEnable = value;
                RaisePropertyChanged("SaveEnable");
            }
        }

        /// <summary>
        /// 保存命令
        /// </summary>
        public ICommand ConfirmCommand
        {
            // The backing field is confirmCommand; the raised name must stay "ConfirmCommand" to
            // match the property.
            get { return confirmCommand; }
            set
            {
                confirmCommand = value;
                RaisePropertyChanged("ConfirmCommand");
            }
        }

        /// <summary>
        /// 取消命令
        /// </summary>
        public ICommand CancleCommand
        {
            get { return cancleCommand; }
            set
            {
                cancleCommand = value;
                RaisePropertyChanged("CancleCommand");
            }
        }



        /// <summary>
        /// 关闭当前窗口
        /// </summary>
        public bool? CloseWindow
        {
            // Backed by closeWindow, which the constructor sets to null.
            get { return closeWindow; }
            set
            {
                closeWindow = value;
                RaisePropertyChanged("CloseWindow");
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// 确认操作
        /// </summary>
        public void Confirm()
        {
            // Confirmed separates this path from Cancle, since both set CloseWindow to true.
            Confirmed = true;
            CloseWindow = true;
        }

        /// <summary>
        /// 取消操作
        /// </summary>
        public void Cancle()
        {
            // The window closes as with Confirm, but with Confirmed false so the selection is not
            // used.
            Confirmed = false;
            CloseWindow = true;
        }

        #endregion
    }
}
