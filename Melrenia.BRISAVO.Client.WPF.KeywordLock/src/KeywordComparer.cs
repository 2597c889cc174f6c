/*
 * Treats two keywords as equal when both their KeywordID and SEKeywordID match, for any hashed
 * lookup that takes this comparer.
 */
using System.Collections.Generic;
using Melrenia.BRISAVO.Client.DataModels;
using System.Collections;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock
{
    class KeywordComparer : IEqualityComparer<Keyword>
    {
        public bool Equals(Keyword x, Keyword y)
        {
            if (x.KeywordID == y.KeywordID && x.SEKeywordID == y.SEKeywordID)
                return true;
            else
                return false;
        }

        public int GetHashCode(Keyword keyword)
        {
            // XOR of both ID hashes, so keywords that Equals matches always get the same hash.
            return keyword.SEKeywordID.GetHashCode() ^ keyword.KeywordID.GetHashCode();
        }
    }
}
