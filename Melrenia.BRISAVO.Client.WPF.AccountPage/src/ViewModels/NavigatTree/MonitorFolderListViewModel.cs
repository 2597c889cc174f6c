/*
 * Keeps the monitor folder list for one account. Folders is loaded from MonitorKeywordBusiness in
 * the constructor, after which a handler is subscribed to LoadFolderEvent. The parameterless
 * RefreshFolder reloads and replaces the whole collection. The list overload merges incoming
 * folders into the existing collection on the UI dispatcher and then publishes
 * RefreshMonitorKeywordEvent with the current selection. Choosing a folder through
 * OnFolderSelectCommand stores it and publishes SelectedFolderChangedEvent.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Melrenia.BRISAVO.Client.WPF.Business.EqualityComparer;
using Microsoft.Practices.Prism.Commands;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using System.Windows;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree
{
    public class MonitorFolderListViewModel:ViewModelBase
    {
        private MonitorKeywordBusiness monitorKeywordBll;
        private ObservableCollection<Folder> folders;
        private DelegateCommand<Folder> onFolderSelectCommand;
        private Folder selectedFolder;
        private long accountID;
     
        public MonitorKeywordBusiness MonitorKeywordBll
        {
            get
            {
                // Every read builds a fresh MonitorKeywordBusiness and overwrites the field, so no
                // instance is kept between calls.
                monitorKeywordBll = new MonitorKeywordBusiness();
                return monitorKeywordBll;
            }
        }
        public MonitorFolderListViewModel(long accountID)
        {
            this.AccountID = accountID;
            // Folders is loaded before the subscription below, so the merging overload always has
            // a collection to work on.
            this.Folders = this.MonitorKeywordBll.GetMonitorFolders(accountID);

            this.EventAggregator.GetEvent<LoadFolderEvent>().Subscribe(this.RefreshFolder);
            // The folder passed in is both stored and published, so subscribers get it directly
            // without reading SelectedFolder.
            this.OnFolderSelectCommand = new DelegateCommand<Folder>(v =>
             {
             
                 this.SelectedFolder = v;
              
                 this.EventAggregator.GetEvent<SelectedFolderChangedEvent>().Publish(v);
             });
        }
        public void RefreshFolder()
        {
            // Replaces the collection object and raises a Folders change, unlike the overload
            // below, which edits the existing collection in place.
            this.Folders = this.MonitorKeywordBll.GetMonitorFolders(AccountID);
        }

        public void RefreshFolder(List<Folder> folder)
        {
            // Invoke blocks until the merge finishes on the UI thread, so the collection's change
            // events are raised there and the publish below runs only after the merge is done.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {             
                foreach (var item in folder)
                {
                    // Folders are matched by FolderID, and a match is updated field by field so
                    // the same object stays in the list; for example, with 1, 2 and 3 held and 2
                    // and 4 incoming, 2 is updated and 4 is appended.
                    Folder Model = this.Folders.Where(m => m.FolderID == item.FolderID).FirstOrDefault();

                    if (Model != null)
                    {
                        Model.FolderName = item.FolderName;
                        Model.OperationStatus = item.OperationStatus;
                        Model.ExistsFolderKeywordsCount = item.ExistsFolderKeywordsCount;
                        Model.FolderKeywordsCount = item.FolderKeywordsCount;
                    }
                    else
                    { 
                        this.Folders.Add(item);
                    }
                }

                // ToList copies the items to remove first, because removing from Folders while
                // enumerating Except over it would throw; FolderComparer decides which held
                // folders count as present in the incoming list.
                this.Folders.Except(folder, new FolderComparer()).ToList().ForEach(o =>
                 {
                     this.Folders.Remove(o);
                 });
            }));
 
            // selectedFolder is null until a folder is chosen, so listeners may receive null.
            this.EventAggregator.GetEvent<RefreshMonitorKeywordEvent>().Publish(selectedFolder);   
        }

        /// <summary>
        /// Set once in the constructor and read by the parameterless RefreshFolder; its setter
        /// raises no change notification.
        /// </summary>
        public long AccountID
        {
            get { return accountID; }
            set { accountID = value; }
        }
        public ObservableCollection<Folder> Folders
        {
            get { return folders; }
            set 
            { 
                folders = value;
                RaisePropertyChanged("Folders");
            }
        }

        public DelegateCommand<Folder> OnFolderSelectCommand
        {
            get { return onFolderSelectCommand; }
            set { onFolderSelectCommand = value;
            RaisePropertyChanged("OnFolderSelectCommand");
            }
        }

        public Folder SelectedFolder
        {
            get { return selectedFolder; }
            set { selectedFolder = value;
            RaisePropertyChanged("SelectedFolder");
            }
        }
    }
}
