/*
 * Treats two KeywordEx items as equal when their Keyword has the same SEKeywordID, so hash-based
 * sets or Distinct keep one entry per keyword.
 */
using System.Collections.Generic;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.ViewModels
{
    public class keywordExCompare: IEqualityComparer<WPF.Common.Events.KeywordEx>
    {
        public bool Equals(WPF.Common.Events.KeywordEx x, WPF.Common.Events.KeywordEx y)
        {
            return x.Keyword.SEKeywordID == y.Keyword.SEKeywordID;
        }
        public int GetHashCode(WPF.Common.Events.KeywordEx obj)
        {
            return obj.Keyword.SEKeywordID.GetHashCode();
        }
    }
}
