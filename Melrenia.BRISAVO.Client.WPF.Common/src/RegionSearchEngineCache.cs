using System;
using System.Collections.Generic;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.Common
{
    /// <summary>
    /// The search engines' regions (RegionSearchEngines, with each region's name), read once from
    /// the local database and kept for the program's run.
    /// </summary>
    public class RegionSearchEngineCache
    {
        private static List<RegionSearchEngine> listRegionSearchEngine;

        public event EventHandler OnDataLoaded;

        public static List<RegionSearchEngine> ListRegionSearchEngine
        {
            get
            {
                if (listRegionSearchEngine == null)
                {
                    listRegionSearchEngine = Read();
                }
                return listRegionSearchEngine;
            }
        }

        /// <summary>
        /// Reads the regions on a worker thread, then raises OnDataLoaded there.
        /// </summary>
        public void LoadRegionSearchEngineCache()
        {
            Func<List<RegionSearchEngine>> read = Read;
            read.BeginInvoke(res =>
            {
                listRegionSearchEngine = read.EndInvoke(res);
                if (OnDataLoaded != null)
                {
                    OnDataLoaded(this, EventArgs.Empty);
                }
            }, null);
        }

        private static List<RegionSearchEngine> Read()
        {
            using (MelreNia_ClientEntities entities = MelreNia_ClientEntities.GetEntityUseLocalDataSource())
            {
                LocalRegions.FillFromServer(entities);
                Dictionary<long, string> names = entities.RegionDetails.ToList().GroupBy(r => r.RegionID).ToDictionary(g => g.Key, g => g.First().RegionName);
                List<RegionSearchEngine> list = entities.RegionSearchEngines.ToList();
                list.ForEach(r => r.SERegionName = names.ContainsKey(r.RegionID) ? names[r.RegionID] : null);
                return list;
            }
        }
    }
}
