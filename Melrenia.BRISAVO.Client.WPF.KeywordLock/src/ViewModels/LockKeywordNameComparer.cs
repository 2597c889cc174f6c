/*
 * Treats two LockKeywordEdit items as equal when their entities share the same campaign, ad group
 * and keyword names, and gives matching hash codes for such items.
 */
using System;
using System.Collections.Generic;
using Melrenia.BRISAVO.Client.WPF.KeywordLock.Common;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.ViewModels
{
    public class LockKeywordNameComparer : IEqualityComparer<LockKeywordEdit>
    {
        public bool Equals(LockKeywordEdit x, LockKeywordEdit y)
        {
            // All three name fields must match with ==; if any one differs, the items count as
            // distinct.
            if (x.Entity.CampaignName == y.Entity.CampaignName
                && x.Entity.AdGroupName == y.Entity.AdGroupName
                && x.Entity.KeywordName == y.Entity.KeywordName)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public int GetHashCode(LockKeywordEdit obj)
        {
            // A null item hashes to 0 rather than being dereferenced.
            if (Object.ReferenceEquals(obj, null)) return 0;

            int hashCampainName = obj.Entity.CampaignName.GetHashCode();
            int hashAdGroupName = obj.Entity.AdGroupName.GetHashCode();
            int hashKeywordName = obj.Entity.AdGroupName.GetHashCode();
            // XOR merges the field hashes, so items that are equal under Equals get the same hash.
            return hashCampainName ^ hashAdGroupName ^ hashKeywordName;
        }
    }
}
