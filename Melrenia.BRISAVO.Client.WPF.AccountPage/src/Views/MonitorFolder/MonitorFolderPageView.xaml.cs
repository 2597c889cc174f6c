using System;
using System.ComponentModel.Composition;
using System.Windows.Controls;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.MonitorFolderVM;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.MonitorFolder
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class MonitorFolderPageView : UserControl
    {
        public MonitorFolderPageView()
        {
            InitializeComponent();
        }

        [Import]
        public MonitorFolderPageViewModel ViewModel
        {
            set { this.DataContext = value; }
        }

        /// <summary>
        /// The rows the user selected are the folders Deleted removes.
        /// </summary>
        private void FolderGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var list = folderGrid.DataContext as MonitorFolderListViewModel;
            if (list == null)
            {
                return;
            }
            foreach (FolderEdit folder in e.RemovedItems)
            {
                list.SelectedFoldersList.Remove(folder);
            }
            foreach (FolderEdit folder in e.AddedItems)
            {
                list.SelectedFoldersList.Add(folder);
            }
        }
    }
}
