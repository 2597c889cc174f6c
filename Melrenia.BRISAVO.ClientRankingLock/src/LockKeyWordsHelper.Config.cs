using System.Collections.Generic;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;

namespace Melrenia.BRISAVO.ClientRankingLock
{
    public partial class LockKeyWordsHelper
    {
        private static Dictionary<string, string> rankKeyWordConfigDictionary;
        private static readonly object configLock = new object();

        /// <summary>
        /// The ranking lock's server-side settings (BRISAVOService.GetRankKeyWordDictionary), read
        /// on first use; a repeated key keeps its last value.
        /// </summary>
        public static Dictionary<string, string> RankKeyWordConfigDictionary
        {
            get
            {
                lock (configLock)
                {
                    if (rankKeyWordConfigDictionary == null)
                    {
                        Dictionary<string, string> dictionary = new Dictionary<string, string>();
                        foreach (var item in new BRISAVOReferences().BRISAVOService.GetRankKeyWordDictionary())
                        {
                            dictionary[item.Key] = item.Value;
                        }
                        rankKeyWordConfigDictionary = dictionary;
                    }
                    return rankKeyWordConfigDictionary;
                }
            }
        }
    }
}
