/*
 * Wraps one warning entity as a bindable list row. The constructor hands the entity, cast to
 * KPIWarningDataClient, to a KPIOptimizationGeneratorBuilder together with the KPI base and KPI,
 * and takes its built message, warning level and image flag. It then formats the expected KPI
 * range from the KPI's bounds. The row also carries a command supplied by the owning list, so a
 * row can open its own details.
 */
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;

namespace Melrenia.BRISAVO.Client.WPF.AccountOptimization.Common
{
    public class WarnDataInfo<T> : NotificationObject
    {
        public WarnDataInfo() { }
        public WarnDataInfo(T entity, KPIBases kpiBase, KPI kpi, DelegateCommand<object> showDetailsMessgeCommand)
        {
            this.TEntity = entity;
            // The as cast passes null to the builder whenever T is not KPIWarningDataClient.
            KPIOptimizationGeneratorBuilder kpiOptimizationGenerator = new KPIOptimizationGeneratorBuilder(entity as KPIWarningDataClient, kpiBase, kpi);
            this.ShowDetailsMessgeCommand = showDetailsMessgeCommand;
            this.WangingMessge = kpiOptimizationGenerator.Build();
            this.WarnLevelType = kpiOptimizationGenerator.WarnLevel;
            this.WarnImage = kpiOptimizationGenerator.WarnImage;
            // A MaxValue of 0 means there is no upper bound. MinValue 5 with MaxValue 20 gives "5
            // ~ 20". MinValue 5 with MaxValue 0 gives "5 ~" followed by the Chinese text for "no
            // upper limit".
            if (kpi.MaxValue!=0)
            {
                this.HopeKPI =   kpi.MinValue + " ~ " + kpi.MaxValue;
            }
            else
            {
                this.HopeKPI = kpi.MinValue + " ~  不限定上限";
            }
        }
        private T _tEntity;
        private string _wangingMessge;
        private string _hopeKPI;
        private WarnLevel _warnLevelType;
        private bool _warnImage;
        /// <summary>
        /// Unlike HopeKPI, WangingMessge and TEntity, this setter and the WarnLevelType setter
        /// raise no change notification.
        /// </summary>
        public bool WarnImage
        {
            get { return _warnImage; }
            set { _warnImage = value; }
        }
        public WarnLevel WarnLevelType
        {
            get { return _warnLevelType; }
            set { _warnLevelType = value; }
        }
        public string HopeKPI
        {
            get { return _hopeKPI; }
            set
            {
                _hopeKPI = value;
                RaisePropertyChanged("HopeKPI"); 
            }
        }
        public string WangingMessge
        {
            get { return _wangingMessge; }
            set
            {
                _wangingMessge = value;
                RaisePropertyChanged("WangingMessge"); 
            }
        }
        public T TEntity
        {
            get { return _tEntity; }
            set
            {
                _tEntity = value;
                RaisePropertyChanged("TEntity"); 
            }
        }

        public DelegateCommand<object> ShowDetailsMessgeCommand { get; set; }

    }
}
