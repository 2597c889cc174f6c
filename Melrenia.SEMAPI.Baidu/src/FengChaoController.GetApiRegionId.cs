/*
 * Converts a comma-separated string of region codes into numeric region ids by looking each code
 * up in the dicRegion dictionary.
 */
using Melrenia.BRISAVO.SEMAPI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using Melrenia.SEMAPI.Baidu.Model;
using System.Windows;

namespace Melrenia.SEMAPI.Baidu
{
    public partial class FengChaoController : IBaiduController
    {
        #region Feng Chao

        private List<long> GetApiRegionId(string regionCodes)
        {
            List<long> newIds = new List<long>();
            // Empty entries are dropped, so "1,,2," gives two codes, but spaces are not trimmed.
            string[] ids = regionCodes.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            foreach (string item in ids)
            {
                // Unknown codes are skipped without error, and a repeated code adds its id again.
                if (dicRegion.ContainsKey(item))
                {
                    newIds.Add(dicRegion[item]);
                }
            }

            return newIds;
        }
        #endregion
    }
}
