/*
 * Two comparers decide when excluded-IP entries are duplicates by comparing IP text with
 * surrounding whitespace trimmed. The first also requires the same ParentID, while the second
 * ignores it. Each hash uses only the fields its Equals compares.
 */
using System;
using System.Collections.Generic;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.Business.EqualityComparer
{
    public class IPExcludedComparer : IEqualityComparer<IPExcluded>
    {
        //判断重复IP   
        public bool Equals(IPExcluded x, IPExcluded y)
        {
            if (x.IP.Trim() == y.IP.Trim() && x.ParentID == y.ParentID)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public int GetHashCode(IPExcluded obj)
        {
            if (Object.ReferenceEquals(obj, null))
                return 0;
            var hashIP = obj.IP == null ? 0 : obj.IP.Trim().GetHashCode();
            var hashParentID = obj.ParentID.GetHashCode();

            // Entries that are equal share trimmed IP and ParentID, so their XORed hashes match.
            return hashIP ^ hashParentID;
        }
    }

    public class IPExcludedComparerExt : IEqualityComparer<IPExcluded>
    {
        //判断重复IP   
        public bool Equals(IPExcluded x, IPExcluded y)
        {
            // ParentID is not compared, so the same IP under different parents counts as a
            // duplicate.
            if (x.IP.Trim() == y.IP.Trim())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public int GetHashCode(IPExcluded obj)
        {
            if (Object.ReferenceEquals(obj, null))
                return 0;
            return obj.IP == null ? 0 : obj.IP.Trim().GetHashCode();
        }
    }
}
