/*
 * Treats two Regional records as equal when both ParentID and RegionID match, so hash-based
 * collections can deduplicate them by that pair.
 */
using System;
using System.Collections.Generic;
using Melrenia.BRISAVO.Client.DataModels;
using System.Runtime.CompilerServices;

namespace Melrenia.BRISAVO.Client.WPF.Business.EqualityComparer
{
    public  class RegionalComparer : IEqualityComparer<Regional>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Equals(Regional x, Regional y)
        {
            // Only the ID pair decides equality, and every other field is ignored.
            if (x.ParentID == y.ParentID && x.RegionID == y.RegionID)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetHashCode(Regional obj)
        {
            if (Object.ReferenceEquals(obj, null)) return 0;


            var hashRegionId = obj.RegionID.GetHashCode();
            var hashParentId = obj.ParentID.GetHashCode();


            // Both ID hashes are XORed, so records that Equals matches always get equal hashes.
            return hashRegionId ^ hashParentId;
        }
    }
}
