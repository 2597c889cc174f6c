/*
 * Pairs one KPIGroup with a change-notifying collection of KPIBases for binding. Both setters
 * store the value directly without raising a change notification.
 */
using Microsoft.Practices.Prism.ViewModel;
using System.Collections.ObjectModel;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    public  class KPIRelation:NotificationObject
    {
        #region Properties
        private KPIGroup _KpiGroup;
        public KPIGroup KpiGroup
        {
            get
            {
                return _KpiGroup;
            }
            set { _KpiGroup = value; }
        }

        private ObservableCollection<KPIBases> _KpiBases;
        public ObservableCollection<KPIBases> KpiBases
        {
            get
            {
                return _KpiBases;
            }
            set { _KpiBases = value; }
        }
        #endregion
    }
}
