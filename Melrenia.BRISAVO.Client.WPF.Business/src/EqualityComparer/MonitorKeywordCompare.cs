/*
 * Matches MonitorKeywordInfo objects on SEKeywordID and SEAccountID together, so one keyword under
 * different accounts stays distinct in hash sets and LINQ set operations.
 */
using System;
using System.Collections.Generic;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.Business.EqualityComparer
{
    public class MonitorKeywordCompare : IEqualityComparer<MonitorKeywordInfo>
    {
        public bool Equals(MonitorKeywordInfo x, MonitorKeywordInfo y)
        {
            if (x == null || y == null)
            { return false; }
            return x.SEKeywordID == y.SEKeywordID && x.SEAccountID == y.SEAccountID;
        }
        public int GetHashCode(MonitorKeywordInfo obj)
        {
            if (Object.ReferenceEquals(obj, null))
                return 0;
            // Combines both field hashes by XOR, so equal pairs get equal hashes, and Equals
            // settles any collisions.
            return obj.SEKeywordID.GetHashCode() ^ obj.SEAccountID.GetHashCode();
        }

    }
}
