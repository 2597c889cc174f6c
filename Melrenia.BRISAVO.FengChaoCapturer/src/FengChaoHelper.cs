using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Melrenia.BRISAVO.FengChaoCapturer
{
    /// <summary>
    /// Region lookups for FengChao requests. The regions come from RegionCode.txt in the program
    /// folder: one region per line, "RegionID,Code,FengChaoCode,Name"; blank lines and lines
    /// starting with '#' are skipped.
    /// </summary>
    public static class FengChaoHelper
    {
        public const string RegionFileName = "RegionCode.txt";

        private static Dictionary<long, string[]> regions;
        private static readonly object lockobj = new object();

        /// <summary>
        /// The name of a region, or an empty string when the region file does not hold it.
        /// </summary>
        public static string GetRegionName(long regionID)
        {
            lock (lockobj)
            {
                if (regions == null)
                {
                    regions = ReadRegionFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, RegionFileName));
                }
            }
            string[] region;
            return regions.TryGetValue(regionID, out region) && region.Length > 3 ? region[3] : string.Empty;
        }

        /// <summary>
        /// Reads a region file into its lines' fields by region ID; a missing file gives no regions.
        /// </summary>
        internal static Dictionary<long, string[]> ReadRegionFile(string regionFile)
        {
            Dictionary<long, string[]> result = new Dictionary<long, string[]>();
            if (!File.Exists(regionFile))
            {
                return result;
            }
            foreach (string line in File.ReadAllLines(regionFile, Encoding.UTF8))
            {
                string text = line.Trim();
                if (text.Length == 0 || text.StartsWith("#"))
                {
                    continue;
                }
                string[] fields = text.Split(',');
                long id;
                if (long.TryParse(fields[0].Trim(), out id))
                {
                    for (int i = 0; i < fields.Length; i++)
                    {
                        fields[i] = fields[i].Trim();
                    }
                    result[id] = fields;
                }
            }
            return result;
        }
    }
}
