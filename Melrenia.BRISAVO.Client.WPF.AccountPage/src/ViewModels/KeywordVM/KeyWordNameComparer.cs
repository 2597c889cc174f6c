/*
 * Treats two KREntity objects as duplicates when their Entity.word values match with ==, whatever
 * their other fields are. It hashes on that word to stay consistent with Equals.
 */
using System;
using System.Collections.Generic;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM
{
    public class KeyWordNameComparer : IEqualityComparer<KREntity>
    {
        public bool Equals(KREntity x, KREntity y)
        {
            if (x.Entity.word == y.Entity.word)
            {
                return true;
            }
            return false;
        }

        public int GetHashCode(KREntity obj)
        {
            if (Object.ReferenceEquals(obj, null)) return 0;

            return obj.Entity.word.GetHashCode();
        }
    }
}
