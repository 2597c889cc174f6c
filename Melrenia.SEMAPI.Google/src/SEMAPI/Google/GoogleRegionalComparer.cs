/*
 * Compares Regional objects by RegionID alone, so hash-based collections and LINQ set operations
 * such as Distinct treat regions with equal IDs as the same.
 */
using System;
using System.Collections.Generic;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.SEMAPI.Google
{
    //定义一个比较类，这里的比较是专门针对GoogleRegion的，也就是说只会比较RegionID而不是整个对象
    public class GoogleRegionalComparer : IEqualityComparer<Regional>
    {
        public bool Equals(Regional x, Regional y)
        {
            if (x.RegionID == y.RegionID) return true;
            return false;
        }

        public int GetHashCode(Regional obj)
        {
            // If the region is a null reference 
            // return 0. 
            if (Object.ReferenceEquals(obj, null)) return 0;

            // Hashing only RegionID keeps GetHashCode consistent with Equals.
            return obj.RegionID.GetHashCode();
        }
    }
}
