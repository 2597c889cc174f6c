/*
 * Keeps the account name and folder count shown in the folder statistics area. The CurrentAccount
 * setter is the single place that derives both values: a non-null account supplies its name and
 * the count comes from AccordingPageService, while null clears them to an empty name and zero.
 * That setter is reached at construction, on RefreshAccountEvent, and when an account node, or no
 * node, is selected in the tree. LoadFolderEvent bypasses the service and sets the count straight
 * from the length of the loaded folder list.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;


namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.MonitorFolderVM
{
    /// <summary>
    /// 文件夹管理子模块-文件夹统计信息区-的ViewModel类
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class MonitorFolderStatisticInfoViewModel : SEMViewModelBase
    {
        private Account currentAccount;
        private string accountName;
        private int folderCount;

        public MonitorFolderStatisticInfoViewModel()
        {
            #region 获取统计数据

            CurrentAccount = AccordingPageService.GetCurrentAccount();
            // Lets a folder reload update the count without another service call.
            EventAggregator.GetEvent<LoadFolderEvent>().Subscribe(changeCount);

            EventAggregator.GetEvent<RefreshAccountEvent>().Subscribe(RefreshAccountEventHandle);
            #endregion
        }

        public void RefreshAccountEventHandle(Account account)
        {
            //只有账户或者类别发生改变时，才会重新加载右侧页面
            CurrentAccount = account;
        }

        private void changeCount(List<Folder> folder)
        {
            // The count is the list length, so a list of three folders shows 3.
            FolderCount = folder.Count;
        }

        /// <summary>
        /// 当前账户
        /// </summary>
        public Account CurrentAccount
        {
            get { return currentAccount; }
            set
            {
                // Only AccountName and FolderCount raise change notification; CurrentAccount
                // itself raises none.
                currentAccount = value;
                if (value != null)
                {
                    AccountName = value.AccountName;
                    // The count is asked of the service rather than read from value, so it
                    // reflects whatever account the service holds.
                    FolderCount = AccordingPageService.GetAccountFolderCount();
                }
                else
                {
                    AccountName = "";
                    FolderCount = 0;
                }
            }
        }
        /// <summary>
        /// 帐户名
        /// </summary>
        public string AccountName
        {
            get { return accountName; }
            set
            {
                accountName = value;
                RaisePropertyChanged("AccountName");
            }
        }

        /// <summary>
        /// 文件夹数
        /// </summary>
        public int FolderCount
        {
            get { return folderCount; }
            set
            {
                folderCount = value;
                RaisePropertyChanged("FolderCount");
            }
        }

        public override void SeletedNodeChangedEventHandle(INode node)
        {
            // A null selection clears the display; selecting a node of any other type leaves the
            // current values untouched.
            if (node == null)
            {
                //只有账户或者类别发生改变时，才会重新加载右侧页面
                CurrentAccount = null;
            }
            else if (node.NodeType == NodeType.Account)
            {
                //只有账户或者类别发生改变时，才会重新加载右侧页面
                CurrentAccount = AccordingPageService.GetCurrentAccount();
            }
        }
    }
}
