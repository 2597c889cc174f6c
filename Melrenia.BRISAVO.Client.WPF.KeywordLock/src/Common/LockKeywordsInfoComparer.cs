/*
 * Compares V_LockKeywordsInfo records by SEKeywordID alone, so sets, dictionaries and LINQ
 * Distinct keep one record per keyword.
 */
using System.Collections.Generic;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Common
{
    internal class LockKeywordsInfoComparer : IEqualityComparer<V_LockKeywordsInfo>
    {
        public bool Equals(V_LockKeywordsInfo first, V_LockKeywordsInfo second)
        {
            return first.SEKeywordID == second.SEKeywordID;
        }

        /// <summary>
        /// Hashes only SEKeywordID, matching Equals, so equal records share a bucket.
        /// </summary>
        public int GetHashCode(V_LockKeywordsInfo info)
        {
            return info.SEKeywordID.GetHashCode();
        }
    }
}
