/*
 * Wraps one Folder entity as a bindable row object. The constructor stores the entity through the
 * Entity property. Entity and FolderEditCommand both raise a property-change notification whenever
 * they are assigned, so bindings refresh when either is replaced.
 */
using Melrenia.BRISAVO.Client.DataModels;
using Microsoft.Practices.Prism.Commands;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.MonitorFolderVM
{
    /// <summary>
    /// 目标编辑
    /// </summary>
    public class FolderEdit : Microsoft.Practices.Prism.ViewModel.NotificationObject
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="folder"></param>
        public FolderEdit(Folder folder)
        {
            // Assigning through the property rather than the field also raises the Entity change
            // notification.
            this.Entity = folder;
        }

        private Folder _entity;
        public Folder Entity
        {
            get
            {
                return _entity;
            }
            set
            {
                _entity = value;
                this.RaisePropertyChanged("Entity");
            }
        }
        private DelegateCommand<FolderEdit> folderEditCommand;
        public DelegateCommand<FolderEdit> FolderEditCommand
        {
            get
            {
                return folderEditCommand;
            }
            set
            {
                this.folderEditCommand = value;
                this.RaisePropertyChanged("FolderEditCommand");
            }
        }
    }
}
