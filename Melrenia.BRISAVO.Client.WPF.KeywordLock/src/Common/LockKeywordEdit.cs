using System.Collections.ObjectModel;
using System.Windows;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.ClientRankingLock.ViewRank;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Common
{
    /// <summary>
    /// One row of the rank-lock grid: the locked keyword, its latest log, the state shown for it
    /// and the row's commands.
    /// </summary>
    public class LockKeywordEdit : NotificationObject
    {
        private LockKeyWordsLog entityLog;
        private int icon;
        private string iconToolTip;
        private RegionDetail regionDetail;
        private ObservableCollection<RegionDetail> regionDetails;
        private ObservableCollection<LockKeywordsTimeInfo> timeInfoList = new ObservableCollection<LockKeywordsTimeInfo>();
        private Visibility toolTipVisibility = Visibility.Collapsed;
        private bool keywordStatus = true;
        private bool isChecked;
        private ViewRankMode viewRankMode;
        private float currentPrice;
        private int priceFlag;
        private string rank;

        public LockKeywordEdit(V_LockKeywordsInfo entity)
        {
            Entity = entity;
        }

        public V_LockKeywordsInfo Entity { get; private set; }

        /// <summary>
        /// The keyword (its search-engine id), as the engine and the rank viewer know it.
        /// </summary>
        public long Id
        {
            get { return Entity.SEKeywordID; }
        }

        /// <summary>
        /// The id the keyword's lock logs are written under (LockKeyWordsLog.LockKeyWordID).
        /// </summary>
        public long LockID
        {
            get { return Entity.SEKeywordID; }
        }

        public LockKeyWordsLog EntityLog
        {
            get { return entityLog; }
            set { entityLog = value; RaisePropertyChanged("EntityLog"); }
        }

        public int Icon
        {
            get { return icon; }
            set { icon = value; RaisePropertyChanged("Icon"); }
        }

        public string IconToolTip
        {
            get { return iconToolTip; }
            set { iconToolTip = value; RaisePropertyChanged("IconToolTip"); }
        }

        public RegionDetail RegionDetail
        {
            get { return regionDetail; }
            set { regionDetail = value; RaisePropertyChanged("RegionDetail"); }
        }

        public ObservableCollection<RegionDetail> RegionDetails
        {
            get { return regionDetails; }
            set { regionDetails = value; RaisePropertyChanged("RegionDetails"); }
        }

        public ObservableCollection<LockKeywordsTimeInfo> TimeInfoList
        {
            get { return timeInfoList; }
            set { timeInfoList = value; RaisePropertyChanged("TimeInfoList"); }
        }

        public Visibility ToolTipVisibility
        {
            get { return toolTipVisibility; }
            set { toolTipVisibility = value; RaisePropertyChanged("ToolTipVisibility"); }
        }

        public bool KeywordStatus
        {
            get { return keywordStatus; }
            set { keywordStatus = value; RaisePropertyChanged("KeywordStatus"); }
        }

        public bool IsChecked
        {
            get { return isChecked; }
            set { isChecked = value; RaisePropertyChanged("IsChecked"); }
        }

        /// <summary>
        /// The rank the rank viewer last showed for the keyword.
        /// </summary>
        public ViewRankMode mode
        {
            get { return viewRankMode; }
            set { viewRankMode = value; RaisePropertyChanged("mode"); }
        }

        /// <summary>
        /// The keyword's bid before the engine's adjustment.
        /// </summary>
        public float CurrentPrice
        {
            get { return currentPrice; }
            set { currentPrice = value; RaisePropertyChanged("CurrentPrice"); }
        }

        /// <summary>
        /// -1 when the bid went down, 0 unchanged, 1 up.
        /// </summary>
        public int PriceFlag
        {
            get { return priceFlag; }
            set { priceFlag = value; RaisePropertyChanged("PriceFlag"); }
        }

        public string Rank
        {
            get { return rank; }
            set { rank = value; RaisePropertyChanged("Rank"); }
        }

        public int PriceRank { get; set; }

        public int PresenceRank { get; set; }

        public int ReferenceRank { get; set; }

        public DelegateCommand<LockKeywordEdit> LockKeywordCommand { get; set; }

        public DelegateCommand<LockKeywordEdit> LookLockKeywordCommand { get; set; }

        public DelegateCommand<LockKeywordEdit> LookKeywordCommand { get; set; }

        public DelegateCommand<LockKeywordEdit> LookRunInfoHistroyCommand { get; set; }
    }
}
