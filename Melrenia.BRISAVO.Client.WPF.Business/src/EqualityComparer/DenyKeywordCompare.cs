/*
 * Treats two DenyKeyword objects as equal when their KeywordName values match, for use in
 * hash-based lookups.
 */
using System;
using System.Collections.Generic;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.Business.EqualityComparer
{
    public class DenyKeywordCompare : IEqualityComparer<DenyKeyword>
    {
        #region IEqualityComparer<DenyKeyword> Members

        public bool Equals(DenyKeyword x, DenyKeyword y)
        {
            // A null argument, even both null, gives unequal; otherwise names must match exactly,
            // including case.
            return  (!ReferenceEquals(x, null) &&
                    !ReferenceEquals(y, null) )
                        ? x.KeywordName == y.KeywordName
                        : false;
        }

        public int GetHashCode(DenyKeyword obj)
        {
            // Trimming keeps equal names on equal hashes; "a" and " a " share a hash but stay
            // unequal.
            return ReferenceEquals(obj, null) ? 0 : obj.KeywordName.Trim().GetHashCode();
        }

        #endregion
    }
}
