/*
 * Fills a statistics panel with a label, a name and a monitored-keyword count, taken from either
 * the selected folder or the current account. Folder-selection events, refresh events and
 * RefreshData all end up in the SelectedFolder setter, which recomputes the three display
 * properties together. A tree selection of nothing or of an account node sets it to null,
 * switching the panel to the account view.
 */
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.MonitorKeywordVM
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class MonitorKeywordStatisticInfoViewModel : SEMViewModelBase
    {
        public MonitorKeywordStatisticInfoViewModel()
        {
            // Assigning null through the setter fills the panel with the current account's name
            // and count before any folder event arrives.
            this.SelectedFolder = null;
            EventAggregator.GetEvent<SelectedFolderChangedEvent>().Subscribe(SelectedFolderChanged);
            // Refresh events reuse the same handler, so a refresh carrying a folder re-reads that
            // folder's name and count.
            EventAggregator.GetEvent<RefreshMonitorKeywordEvent>().Subscribe(SelectedFolderChanged);
        }

        private void SelectedFolderChanged(Folder folder)
        {
            SelectedFolder = folder;
        }
        private string showText;
        public string ShowText
        {
            get { return showText; }
            set
            {
                showText = value;
                RaisePropertyChanged("ShowText");
            }
        }

        private string showValue;
        public string ShowValue
        {
            get { return showValue; }
            set
            {
                showValue = value;
                RaisePropertyChanged("ShowValue");
            }
        }

        private Folder selectedFolder;
        public Folder SelectedFolder
        {
            get { return selectedFolder; }
            set
            {
                selectedFolder = value;
                if (value != null)
                {
                    ShowText = "监控文件夹名称：";
                    ShowValue = value.FolderName;
                    MonitorKeywordCount = value.FolderKeywordsCount;
                }
                else
                {
                    // If no account is current, ShowText still switches to the account label but
                    // ShowValue and MonitorKeywordCount keep their previous values.
                    ShowText = "账户名称：";
                    var account = AccordingPageService.GetCurrentAccount();
                    if (account != null)
                    {
                        ShowValue = account.AccountName;
                        MonitorKeywordCount = AccordingPageService.GetAccountMonitorKeywordCount();
                    }
                }
            }
        }
        private int monitorKeywordCount;
        public int MonitorKeywordCount
        {
            get { return monitorKeywordCount; }
            set
            {
                monitorKeywordCount = value;
                RaisePropertyChanged("MonitorKeywordCount");
            }
        }
        public override void SeletedNodeChangedEventHandle(INode node)
        {
            // Only a null or account node resets the view; any other node type leaves the
            // currently shown folder in place.
            if (node == null || node.NodeType == NodeType.Account)
            {
                SelectedFolder = null;
            }
        }

        public void RefreshData(List<Folder> folders)
        {
            // Assigning the field back through the property reruns the setter, reloading the name
            // and count for the same folder or for the account.
            SelectedFolder = selectedFolder;
        }
    }
}
