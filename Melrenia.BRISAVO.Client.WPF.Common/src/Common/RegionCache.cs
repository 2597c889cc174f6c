using System.Collections.Generic;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.Common.Common
{
    /// <summary>
    /// The regions of the local database, read once: all of them and the top-level ones
    /// (provinces).
    /// </summary>
    public static class RegionCache
    {
        private static List<RegionDetail> allRegions;
        private static readonly object SyncRoot = new object();

        public static List<RegionDetail> AllRegions
        {
            get
            {
                lock (SyncRoot)
                {
                    if (allRegions == null)
                    {
                        using (MelreNia_ClientEntities context = MelreNia_ClientEntities.GetEntityUseLocalDataSource())
                        {
                            allRegions = context.RegionDetails.ToList();
                        }
                    }
                    return allRegions;
                }
            }
        }

        public static List<RegionDetail> Provinces
        {
            get { return AllRegions.Where(r => r.RegoinLevel == 1).ToList(); }
        }
    }
}
