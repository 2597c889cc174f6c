/*
 * Wraps a keyword monitor together with its keyword, ad group and campaign so an editing view can
 * bind to them, raising a change notification on each assignment. Choosing to use the ad group
 * price also zeroes the keyword's own price.
 */
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Business;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.MonitorKeywordVM
{
    /// <summary>
    /// 关键词监控Edit
    /// </summary>
    public class MonitorEdit : Microsoft.Practices.Prism.ViewModel.NotificationObject
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="monitor"></param>
        /// <param name="keyword"></param>
        /// <param name="adGroup"></param>
        /// <param name="campaign"></param>
        public MonitorEdit(Monitor monitor, Keyword keyword, AdGroup adGroup, Campaign campaign)
        {
            // Assigning through the properties raises PropertyChanged for each of the four values.
            this.Entity = monitor;
            this.Keyword = keyword;
            this.AdGroup = adGroup;
            this.Campaign = campaign;
        }

        private MonitorKeywordBusiness _monitorKeywordBll;
        public MonitorKeywordBusiness MonitorKeywordBll
        {
            get
            {
                // A new MonitorKeywordBusiness is created on every read and overwrites the field,
                // so two reads never return the same instance.
                _monitorKeywordBll = new MonitorKeywordBusiness();
                return _monitorKeywordBll;
            }
        }

        private Monitor _entity;
        public Melrenia.BRISAVO.Client.DataModels.Monitor Entity
        {
            get { return _entity; }
            set
            {
                _entity = value;
                RaisePropertyChanged("Entity");
            }
        }

        private Keyword _keyword;
        public Keyword Keyword
        {
            get { return _keyword; }
            set
            {
                _keyword = value;
                RaisePropertyChanged("Keyword");
            }
        }

        private AdGroup _adGroup;
        public AdGroup AdGroup
        {
            get { return _adGroup; }
            set
            {
                _adGroup = value;
                RaisePropertyChanged("AdGroup");
            }
        }

        private Campaign _campaign;
        public Campaign Campaign
        {
            get { return _campaign; }
            set
            {
                _campaign = value;
                RaisePropertyChanged("Campaign");
            }
        }

        private bool _isUseAdgroupPrice;

        public bool IsUseAdgroupPrice
        {
            get { return _isUseAdgroupPrice; }
            set 
            {
                _isUseAdgroupPrice = value;

                // Keyword must be non-null when this is set to true. Setting it back to false does
                // not restore the earlier price, which stays 0.
                if (value)
                {
                    Keyword.Price = 0;
                }
                RaisePropertyChanged("IsUseAdgroupPrice");
            }
        }
        


    }
}
