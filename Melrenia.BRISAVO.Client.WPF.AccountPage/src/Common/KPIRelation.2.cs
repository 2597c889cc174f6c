/*
 * Data holders that pair one KPI group with its collection of base KPI entries, plus a list type
 * that keeps such pairs in a private collection.
 */
using Melrenia.BRISAVO.Client.WPF.Common;
using Microsoft.Practices.Prism.ViewModel;
using System.Collections.ObjectModel;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    /// <summary>
    /// Kpi关系对象 一个KPiGroup对应一个指标基础类别集合 用于字典排序
    /// </summary>
    public class KPIRelation : NotificationObject
    {
        public KPIGroup KpiGroup { get; set; }
        /// <summary>
        /// Both properties are plain auto-properties, so replacing them does not notify bindings;
        /// only changes inside the observable collection do.
        /// </summary>
        public ObservableCollection<KPIBases> KpiBases { get; set; }
        public KPIRelation()
        {
        }
    }

    /// <summary>
    /// 指标关系集合对象
    /// </summary>
    public class KPIRelationList
    {
        //关系集合
        private ObservableCollection<KPIRelation> RelationList { get; set; }

        public KPIRelationList()
        {
        }
    }
}
