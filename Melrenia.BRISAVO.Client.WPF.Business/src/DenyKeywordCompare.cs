/*
 * Compares DenyKeyword objects by KeywordName alone, so hashed collections or Distinct treat
 * keywords sharing a name as duplicates.
 */
using System;
using System.Collections.Generic;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.Business
{
    public class DenyKeywordCompare : IEqualityComparer<DenyKeyword>
    {
        #region IEqualityComparer<DenyKeyword> Members

        public bool Equals(DenyKeyword x, DenyKeyword y)
        {
            // Any null argument, even both null, counts as unequal.
            if (x == null || y == null)
            {
                return false;
            }

            return x.KeywordName == y.KeywordName;
        }

        public int GetHashCode(DenyKeyword obj)
        {
            if (Object.ReferenceEquals(obj, null))
            {
                return 0;
            }

            // Hashes the same field Equals compares, so equal keywords land in the same bucket.
            return obj.KeywordName.GetHashCode();
        }

        #endregion
    }

    

}
