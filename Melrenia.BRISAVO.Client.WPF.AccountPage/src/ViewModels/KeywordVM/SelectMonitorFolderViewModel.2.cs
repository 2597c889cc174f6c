/*
 * Lets the user pick one monitor folder from those belonging to the current account's parent, then
 * confirm or cancel. The constructor loads the folder list through a business object, wires the
 * two commands and preselects the first folder. Each command records the outcome in Confirmed and
 * only then sets CloseWindow to true, so whoever observes the close already sees the choice
 * stored. SelectedFolder carries the picked folder back to that caller.
 */
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Business.SN.SEMT0401;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.UserControls;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Melrenia.BRISAVO.Client.WPF.Mvvm.Messager;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Input;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM {
    /// <summary>
    /// NonShared makes the container build a fresh instance, and so run a fresh folder load, for
    /// each import.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export]
    public class SelectMonitorFolderViewModel : DataErrorInfoBase {
        private ObservableCollection<Folder> _folders;
        private Folder _selectedFolder;
        private MonitorKeywordBusiness _monitorKeywordBll;
        private bool _saveEnable;
        private ICommand _confirmCommand;
        private ICommand _cancleCommand;
        /// <summary>
        /// Null until a command runs; both commands only ever set it to true.
        /// </summary>
        private bool? _closeWindow = null;

        [ImportingConstructor]
        public SelectMonitorFolderViewModel() {
            // Folders are looked up by the current account's ParentID, not by the account's own
            // ID.
            this.Folders = this.MonitorKeywordBll.GetMonitorFolders(AccordingPageService.GetCurrentAccount().ParentID);
            this.ConfirmCommand = new DelegateCommand(Confirm);
            this.CancleCommand = new DelegateCommand(Cancle);
            // FirstOrDefault leaves SelectedFolder null when no folders come back.
            this.SelectedFolder = this.Folders.FirstOrDefault();
        }



        public ObservableCollection<Folder> Folders {
            get {
                return this._folders;
            }
            set {
                this._folders = value;
                RaisePropertyChanged("Folders");
            }
        }

        public Folder SelectedFolder {
            get {
                return this._selectedFolder;
            }
            set {
                this._selectedFolder = value;
                RaisePropertyChanged("SelectedFolder");
            }
        }

        /// <summary>
        /// Each read constructs a new MonitorKeywordBusiness and overwrites the field, so no
        /// instance is reused between reads.
        /// </summary>
        public MonitorKeywordBusiness MonitorKeywordBll {
            get {
                _monitorKeywordBll = new MonitorKeywordBusiness();
                return _monitorKeywordBll;
            }
        }

        public bool SaveEnable {
            get { return _saveEnable; }
            set { _saveEnable = value; RaisePropertyChanged("SaveEnable"); }
        }

        /// <summary>
        /// 确认命令
        /// </summary>
        public ICommand ConfirmCommand {
            get { return _confirmCommand; }
            set {
                _confirmCommand = value;
                RaisePropertyChanged("ConfirmCommand");
            }
        }
        /// <summary>
        /// 取消命令
        /// </summary>
        public ICommand CancleCommand {
            get { return _cancleCommand; }
            set {
                _cancleCommand = value;
                RaisePropertyChanged("CancleCommand");
            }
        }

        public bool? CloseWindow {
            get {
                return this._closeWindow;
            }
            set {
                this._closeWindow = value;
                RaisePropertyChanged("CloseWindow");
            }
        }

        /// <summary>
        /// 确认
        /// </summary>
        public void Confirm() {
            // Confirmed is written before CloseWindow so that a handler reacting to the close
            // notification reads the final outcome.
            this.Confirmed = true;
            this.CloseWindow = true;
        }

        /// <summary>
        /// 取消
        /// </summary>
        public void Cancle() {
            // Same order as Confirm; the only difference is that Confirmed ends up false.
            this.Confirmed = false;
            this.CloseWindow = true;
        }
    }
}
