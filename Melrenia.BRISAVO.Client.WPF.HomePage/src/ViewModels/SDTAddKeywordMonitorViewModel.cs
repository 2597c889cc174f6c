using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.ViewModels
{
    /// <summary>
    /// The dialog that adds keywords of an account to the keyword monitoring; confirmed, it makes
    /// the monitoring charts reload. The keywords are picked by campaign, ad group and name among
    /// those the search engine knows (with an SEKeywordID); the chosen ones replace the account's
    /// monitored keywords.
    /// </summary>
    public class SDTAddKeywordMonitorViewModel : Confirmation, INotifyPropertyChanged
    {
        private Campaign selectedCampaign;
        private AdGroup selectedAdGroup;
        private long accountID;
        private bool? closeWindow;

        public SDTAddKeywordMonitorViewModel(long seAccountID)
        {
            SEAccountID = seAccountID;
            Title = "加入关键词监控";
            Campaigns = new ObservableCollection<Campaign>();
            AdGroups = new ObservableCollection<AdGroup>();
            Keywords = new ObservableCollection<Keyword>();
            SelectedKeywords = new ObservableCollection<Keyword>();
            SearchCommand = new DelegateCommand(Search);
            AddCommand = new DelegateCommand<Keyword>(Add);
            RemoveCommand = new DelegateCommand<Keyword>(k => SelectedKeywords.Remove(k));
            OkCommand = new DelegateCommand(Ok);
            CancleCommand = new DelegateCommand(() => CloseWindow = true);
            try
            {
                Account account = new AccountBusiness().GetAccounts().FirstOrDefault(a => a.SEAccountID == seAccountID);
                if (account != null)
                {
                    accountID = account.ParentID;
                    new CampaignBusiness().GetCampaignsByAccountId(accountID).ForEach(Campaigns.Add);
                }
                List<long?> monitored = new LockKeywordBusiness().getMonitorKeywordInfo(seAccountID).Select(m => (long?)m.SEKeywordID).ToList();
                new KeywordBusiness().GetKeywordBySEKeywordID(monitored).ForEach(SelectedKeywords.Add);
            }
            catch (Exception ex)
            {
                ExceptionCommon.ExceptionCatch(ex);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public long SEAccountID { get; private set; }

        public ObservableCollection<Campaign> Campaigns { get; private set; }

        public ObservableCollection<AdGroup> AdGroups { get; private set; }

        /// <summary>
        /// The keywords found by the last search.
        /// </summary>
        public ObservableCollection<Keyword> Keywords { get; private set; }

        /// <summary>
        /// The keywords to monitor.
        /// </summary>
        public ObservableCollection<Keyword> SelectedKeywords { get; private set; }

        public string SearchText { get; set; }

        public DelegateCommand SearchCommand { get; private set; }

        public DelegateCommand<Keyword> AddCommand { get; private set; }

        public DelegateCommand<Keyword> RemoveCommand { get; private set; }

        public DelegateCommand OkCommand { get; private set; }

        public DelegateCommand CancleCommand { get; private set; }

        public Campaign SelectedCampaign
        {
            get { return selectedCampaign; }
            set
            {
                selectedCampaign = value;
                RaisePropertyChanged("SelectedCampaign");
                AdGroups.Clear();
                if (value != null)
                {
                    new AdGroupBusiness().GetAdGroupByCampaignId(value.ParentID).ForEach(AdGroups.Add);
                }
                SelectedAdGroup = null;
            }
        }

        public AdGroup SelectedAdGroup
        {
            get { return selectedAdGroup; }
            set
            {
                selectedAdGroup = value;
                RaisePropertyChanged("SelectedAdGroup");
                Search();
            }
        }

        public bool? CloseWindow
        {
            get { return closeWindow; }
            set
            {
                closeWindow = value;
                RaisePropertyChanged("CloseWindow");
            }
        }

        /// <summary>
        /// The account's keywords in the chosen ad group, else in the chosen campaign, whose name
        /// holds the search text.
        /// </summary>
        private void Search()
        {
            try
            {
                IQueryable<Keyword> query = new KeywordBusiness().GetKeywords()
                    .Where(k => k.SEKeywordID != null && k.OperationStatus != (int)OperationStatus.Deleted && k.OperationStatus != (int)OperationStatus.Disabled);
                if (SelectedAdGroup != null)
                {
                    long adGroupID = SelectedAdGroup.ParentID;
                    query = query.Where(k => k.AdGroupID == adGroupID);
                }
                else if (SelectedCampaign != null)
                {
                    long campaignID = SelectedCampaign.ParentID;
                    query = query.Where(k => k.AdGroup.CampaignID == campaignID);
                }
                else
                {
                    query = query.Where(k => k.AdGroup.Campaign.AccountID == accountID);
                }
                if (!string.IsNullOrWhiteSpace(SearchText))
                {
                    string text = SearchText.Trim();
                    query = query.Where(k => k.KeywordName.Contains(text));
                }
                Keywords.Clear();
                query.ToList().ForEach(Keywords.Add);
            }
            catch (Exception ex)
            {
                ExceptionCommon.ExceptionCatch(ex);
            }
        }

        private void Add(Keyword keyword)
        {
            if (keyword == null || SelectedKeywords.Any(k => k.SEKeywordID == keyword.SEKeywordID))
            {
                return;
            }
            SelectedKeywords.Add(keyword);
        }

        private void Ok()
        {
            try
            {
                new LockKeywordBusiness().SaveMonitorKeywordInfo(SEAccountID, SelectedKeywords.Select(k => k.SEKeywordID.Value).ToList());
                Confirmed = true;
                CloseWindow = true;
            }
            catch (Exception ex)
            {
                ExceptionCommon.ExceptionCatch(ex);
            }
        }

        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
