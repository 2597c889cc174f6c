using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;

namespace Melrenia.BRISAVO.Client.WPF.Common
{
    /// <summary>
    /// The regions (RegionDetail rows of the local database), read once in the background;
    /// OnDataLoaded tells when ListRegionDetail holds them.
    /// </summary>
    public class RegionDetailCache
    {
        private static readonly object Sync = new object();

        public static List<RegionDetail> ListRegionDetail { get; private set; }

        public static bool IfLoad { get; private set; }

        public event EventHandler OnDataLoaded;

        public void LoadRegionDetailCache()
        {
            ThreadPool.QueueUserWorkItem(state =>
            {
                try
                {
                    lock (Sync)
                    {
                        if (!IfLoad)
                        {
                            using (var business = new BaseBusiness())
                            {
                                LocalRegions.FillFromServer(business._objectContext);
                                ListRegionDetail = business._objectContext.RegionDetails.ToList();
                            }
                            IfLoad = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    this.Log_Error("读取地域时出错", ex);
                    ListRegionDetail = ListRegionDetail ?? new List<RegionDetail>();
                }
                EventHandler handler = OnDataLoaded;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            });
        }
    }

    /// <summary>
    /// The local database's region tables, filled from the server's regions and search engines'
    /// regions (GetRegionDetails, GetRegionSearchEngines) while they are empty.
    /// </summary>
    public static class LocalRegions
    {
        private static readonly object Sync = new object();

        public static void FillFromServer(MelreNia_ClientEntities entities)
        {
            lock (Sync)
            {
                if (entities.RegionDetails.Any())
                {
                    return;
                }
                var service = new BRISAVOReferences().BRISAVOService;
                foreach (var region in service.GetRegionDetails())
                {
                    entities.RegionDetails.AddObject(new RegionDetail
                    {
                        RegionID = region.RegionID,
                        ParentRegionDetail_RegionID = region.ParentRegionDetail_RegionID,
                        RegionName = region.RegionName,
                        RegoinLevel = region.RegoinLevel,
                    });
                }
                foreach (var region in service.GetRegionSearchEngines())
                {
                    entities.RegionSearchEngines.AddObject(new RegionSearchEngine
                    {
                        RegionID = region.RegionID,
                        SearchEngineID = region.SearchEngineID,
                        FengchaoRegionCode = region.FengchaoRegionCode,
                        RegionCode = region.RegionCode,
                    });
                }
                entities.SaveChanges();
            }
        }
    }

    /// <summary>
    /// A province with its cities.
    /// </summary>
    public class RegionLink
    {
        public RegionDetail Province { get; set; }

        public List<RegionDetail> County { get; set; }
    }

    /// <summary>
    /// The provinces (regions of level 1) with their cities, read once from the local database;
    /// the same instances each time, so selection state set on them stays.
    /// </summary>
    public static class RegionAllCache
    {
        private static readonly Lazy<List<RegionLink>> links = new Lazy<List<RegionLink>>(Load);

        public static List<RegionLink> RegionLinks
        {
            get { return links.Value; }
        }

        private static List<RegionLink> Load()
        {
            List<RegionDetail> regions;
            using (var business = new BaseBusiness())
            {
                LocalRegions.FillFromServer(business._objectContext);
                regions = business._objectContext.RegionDetails.ToList();
            }
            return regions.Where(r => r.RegoinLevel == 1)
                .Select(p => new RegionLink
                {
                    Province = p,
                    County = regions.Where(c => c.ParentRegionDetail_RegionID == p.RegionID).ToList()
                })
                .ToList();
        }
    }
}
