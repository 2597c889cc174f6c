using System;
using System.ComponentModel.Composition;
using System.Threading;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Busy;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Microsoft.Practices.Prism.Events;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.AccountVM
{
    /// <summary>
    /// The account dialog's work on the current account: download its data from the search engine
    /// into the local database, download its keywords' quality. The dialog shows the busy state.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ModifyAccountViewModel : DataErrorInfoBase, IChildWindowBusy
    {
        [ImportingConstructor]
        public ModifyAccountViewModel(IEventAggregator eventAggregator)
        {
            EventAggregator = eventAggregator;
        }

        /// <summary>
        /// The account the tree shows.
        /// </summary>
        public Account Account
        {
            get { return AccordingPageService.GetCurrentAccount(); }
        }

        /// <summary>
        /// Downloads the account's campaigns, ad groups, keywords and creatives, then refreshes the
        /// tree.
        /// </summary>
        public void DownloadAccount()
        {
            Account account = Account;
            if (account == null)
            {
                MessageBoxInDispatcher.Show("请先添加推广账户！");
                return;
            }
            GoToBusyState("正在下载账户数据...");
            ThreadPool.QueueUserWorkItem(state =>
            {
                try
                {
                    SynAccountResult result = new DataUploadDownloadBusiness().SychroForDownLoadByAccountID(account.ParentID);
                    ReleaseBusyState();
                    EventAggregator.GetEvent<RefreshTreeEventByDownload>().Publish(new RefreshTreeData { Account = account });
                    MessageBoxInDispatcher.Show(result != null && result.ResultOk ? "下载成功" : "下载失败");
                }
                catch (Exception ex)
                {
                    ReleaseBusyState();
                    ExceptionCommon.ExceptionCatch(ex);
                }
            });
        }

        /// <summary>
        /// Downloads the quality of the account's keywords.
        /// </summary>
        public void DownLoadKeywordQuality()
        {
            Account account = Account;
            if (account == null)
            {
                MessageBoxInDispatcher.Show("请先添加推广账户！");
                return;
            }
            GoToBusyState("正在下载关键词质量度...");
            ThreadPool.QueueUserWorkItem(state =>
            {
                try
                {
                    string message = new AccountBusiness().DownLoadKeywordQuality(account.ParentID);
                    ReleaseBusyState();
                    MessageBoxInDispatcher.Show(message == "ok" ? "下载成功" : message);
                }
                catch (Exception ex)
                {
                    ReleaseBusyState();
                    ExceptionCommon.ExceptionCatch(ex);
                }
            });
        }
    }
}
