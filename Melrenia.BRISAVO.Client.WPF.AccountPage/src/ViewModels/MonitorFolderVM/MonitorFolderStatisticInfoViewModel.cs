/*
 * Keeps an account name and folder count for display, fed from the account service at
 * construction, from account-refresh events and from tree selection changes. Setting
 * CurrentAccount is the one path that refreshes both values together, and each setter raises
 * change notification. A folder-load event overwrites only the count, using the size of the loaded
 * list. Each MEF import gets its own instance, and each one subscribes to the events.
 */
namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.MonitorFolderVM
{

    using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
    using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;
    using System.ComponentModel.Composition;
    using Melrenia.BRISAVO.Client.WPF.Common.Interface;
    using Melrenia.BRISAVO.Client.WPF.Common.Events;
    using Melrenia.BRISAVO.Client.DataModels;
    using System.Collections.Generic;

    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class MonitorFolderStatisticInfoViewModel : SEMViewModelBase
    {
        private Account _currentAccount;
        public Account CurrentAccount
        {
            get
            {
                return _currentAccount;
            }
            // A null account clears the name to an empty string and the count to zero; otherwise
            // both are re-read, the count from the service rather than from the account object.
            set
            {
                _currentAccount = value;
                if (value != null)
                {
                    AccountName = value.AccountName;
                    FolderCount = AccordingPageService.GetAccountFolderCount();
                }
                else
                {
                    AccountName = "";
                    FolderCount = 0;
                }
            }
        }

        private string _accountName;
        public string AccountName
        {
            get
            {
                return _accountName;
            }
            set
            {
                _accountName = value;
                RaisePropertyChanged("AccountName");
            }
        }

        private int _folderCount;
        public int FolderCount
        {
            get
            {
                return _folderCount;
            }
            set
            {
                _folderCount = value;
                RaisePropertyChanged("FolderCount");
            }
        }



        public MonitorFolderStatisticInfoViewModel()
        {
            // The account is read once here; after that, only the event handlers below change it.
            CurrentAccount = AccordingPageService.GetCurrentAccount();

            EventAggregator.GetEvent<LoadFolderEvent>().Subscribe(SubscribeLoadFolderEventHandler);
            EventAggregator.GetEvent<RefreshAccountEvent>().Subscribe(RefreshAccountEventHandle);
        }

        public void RefreshAccountEventHandle(Account account)
        {
            CurrentAccount = account;
        }

        /// <summary>
        /// 当选中的文件夹成功加载处理程序
        /// </summary>
        /// <param name="folder"></param>
        private void SubscribeLoadFolderEventHandler(List<Folder> folder)
        {
            // The count comes from the loaded list itself, e.g. three folders give FolderCount 3,
            // and AccountName is left unchanged.
            FolderCount = folder.Count;
        }

        public override void SeletedNodeChangedEventHandle(INode node)
        {
            // A null node means nothing is selected, so the display is cleared through the
            // CurrentAccount setter.
            if (node == null)
            {
                CurrentAccount = null;
                return;
            }
            // Only account nodes reload the account; other node types leave the current values in
            // place.
            if (node.NodeType == NodeType.AdAccountNode)
            {
                CurrentAccount = AccordingPageService.GetCurrentAccount();
            }
        }
    }
}
