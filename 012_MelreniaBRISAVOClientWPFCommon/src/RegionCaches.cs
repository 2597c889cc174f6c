using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Business;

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
