/*
 * Treats two strings as equal when == says so, which is an ordinal, case-sensitive comparison. A
 * null string hashes to 0.
 */
using System;
using System.Collections.Generic;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM
{
    public class KeyWordNameByStringComparer : IEqualityComparer<string>
    {
        public bool Equals(string x, string y)
        {
            if (x == y)
            {
                return true;
            }
            return false;
        }

        public int GetHashCode(string obj)
        {
            if (Object.ReferenceEquals(obj, null)) return 0;

            return obj.GetHashCode();
        }
    }
}
