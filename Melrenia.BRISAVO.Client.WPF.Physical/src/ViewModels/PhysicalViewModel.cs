using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Threading;
using System.Windows;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Busy;
using Melrenia.BRISAVO.Client.WPF.Common.Events;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Regions;

namespace Melrenia.BRISAVO.Client.WPF.Physical.ViewModels
{
    /// <summary>
    /// The account check-up: the account's last two report days, and the keywords whose cost,
    /// clicks, impressions, average ranking, CPC and CTR changed most between them, as
    /// RunPhysicalBusiness computes them from the local database.
    /// </summary>
    [Export]
    public class PhysicalViewModel : ViewModelBase, INavigationAware
    {
        /// <summary>
        /// How many keywords each comparison lists.
        /// </summary>
        private const int TopNum = 10;

        private readonly AccountListViewModel accountListViewModel = new AccountListViewModel();

        private string title;

        private List<SEMReportDataByDay> semReportData;

        private List<KeyValuePair<string, List<DashBoardDetail>>> compareResults;

        [ImportingConstructor]
        public PhysicalViewModel()
        {
            // The check-up runs for whatever account the (global) account refresh names; the
            // button publishes the selected one.
            CheckCommand = new DelegateCommand(() =>
                EventAggregator.GetEvent<RefreshSelectAccountPhysicalEvent>().Publish(AccountListViewModel.SelectAccount));
            EventAggregator.GetEvent<RefreshSelectAccountPhysicalEvent>().Subscribe(Check);
            AccountListViewModel.LoadData();
        }

        public AccountListViewModel AccountListViewModel
        {
            get { return accountListViewModel; }
        }

        public DelegateCommand CheckCommand { get; private set; }

        /// <summary>
        /// The title the navigation passes ("title").
        /// </summary>
        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                RaisePropertyChanged("Title");
            }
        }

        /// <summary>
        /// The account's report rows of the last two days with data, newest first.
        /// </summary>
        public List<SEMReportDataByDay> SemReportData
        {
            get { return semReportData; }
            set
            {
                semReportData = value;
                RaisePropertyChanged("SemReportData");
            }
        }

        /// <summary>
        /// Each comparison's name and its keywords.
        /// </summary>
        public List<KeyValuePair<string, List<DashBoardDetail>>> CompareResults
        {
            get { return compareResults; }
            set
            {
                compareResults = value;
                RaisePropertyChanged("CompareResults");
            }
        }

        private void Check(Account account)
        {
            if (account == null || !account.SEAccountID.HasValue)
            {
                MessageBoxInDispatcher.Show(CommonMessage.SelectAccountEmpty);
                return;
            }
            BusyManager.GoToBusyState("正在进行账户体检...");
            ThreadPool.QueueUserWorkItem(state =>
            {
                bool isSuccess = false;
                try
                {
                    RunPhysicalBusiness business = new RunPhysicalBusiness();
                    long seAccountId = account.SEAccountID.Value;
                    List<SEMReportDataByDay> days = business.GetSemReportData(seAccountId);
                    var results = new List<KeyValuePair<string, List<DashBoardDetail>>>();
                    if (days.Count == 2)
                    {
                        // The older day is the base; the business picks the day it is compared
                        // with (the latest with keyword data) and gives null when there is none.
                        DateTime previous = days[1].ScheduleDate;
                        results.Add(Result("消费", business.GetCompareKeywordCostBySEMReport(seAccountId, previous, null, TopNum)));
                        results.Add(Result("点击数", business.GetCompareKeywordClickBySEMReport(seAccountId, previous, null, TopNum)));
                        results.Add(Result("展现数", business.GetCompareKeywordImpressionBySEMReport(seAccountId, previous, null, TopNum)));
                        results.Add(Result("平均排名", business.GetCompareKeywordAveRankingBySEMReport(seAccountId, previous, null, TopNum)));
                        results.Add(Result("平均点击价格", business.GetCompareKeywordCPCBySEMReport(seAccountId, previous, null, TopNum)));
                        results.Add(Result("点击率", business.GetCompareKeywordCTRBySEMReport(seAccountId, previous, null, TopNum)));
                    }
                    InDispatcher(() =>
                    {
                        SemReportData = days;
                        CompareResults = results;
                    });
                    isSuccess = true;
                }
                catch (Exception ex)
                {
                    ExceptionCommon.ExceptionCatch(ex);
                }
                finally
                {
                    BusyManager.ReleaseBusyState();
                }
                EventAggregator.GetEvent<PhysicalOverEvent>().Publish(isSuccess);
            });
        }

        private static KeyValuePair<string, List<DashBoardDetail>> Result(string name, List<DashBoardDetail> details)
        {
            return new KeyValuePair<string, List<DashBoardDetail>>(name, details ?? new List<DashBoardDetail>());
        }

        private static void InDispatcher(Action action)
        {
            Application app = Application.Current;
            if (app == null || app.Dispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                app.Dispatcher.Invoke(action);
            }
        }

        #region INavigationAware

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            Title = navigationContext.Parameters["title"];
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        #endregion
    }
}
