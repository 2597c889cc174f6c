/*
 * Defines equality for Account values by AccountName, SearchEngineID and SEAccountID together, so
 * that Distinct and similar LINQ calls given this comparer treat accounts that match on all three
 * as one; GetHashCode is built from the same three fields so accounts judged equal also hash
 * alike.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Melrenia.BRISAVO.Client.WPF.Business.EqualityComparer
{
    /// <summary>
    /// 实现IEqualityComparer接口，重写判断方式，处理Distinct方法的比较条件为AccountName、SearchEngineID和SEAccountID
    /// </summary>
    public class AccountCompare : IEqualityComparer<DataModels.Account>
    {
        #region IEqualityComparer<DataModels.Account> 成员
        public bool Equals(DataModels.Account x, DataModels.Account y)
        {
            // A null on either side means unequal, so even two null accounts compare as different.
            if (x == null || y == null)
            {
                return false;
            }
            //如果子账户名称、搜索引擎一样，且子账户id为null或相等
            if (x.AccountName == y.AccountName && x.SearchEngineID == y.SearchEngineID && x.SEAccountID == y.SEAccountID)
            {
                return true;
            }

            return false;
        }

        public int GetHashCode(DataModels.Account obj)
        {
            if (Object.ReferenceEquals(obj, null))
            {
                return 0;
            }

            // XORs the three field hashes; because these are exactly the fields Equals compares,
            // equal accounts always share a hash, though unequal ones may still collide.
            int hashAccountName = obj.AccountName.GetHashCode();
            int hashSearchEngineID = obj.SearchEngineID.GetHashCode();
            int hashSEAccountID = obj.SEAccountID.GetHashCode();
            return hashAccountName ^ hashSearchEngineID ^ hashSEAccountID;
        }
        #endregion
    }
}
