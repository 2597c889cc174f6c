/*
 * Defines equality for BaiduAnswer values by SEAccountID, QuestionId and AnswerInfo together, so
 * that Distinct and similar LINQ calls given this comparer collapse answers that match on all
 * three; GetHashCode uses the same three fields so equal answers hash alike.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Melrenia.BRISAVO.Client.WPF.Business.EqualityComparer
{
    /// <summary>
    /// 实现IEqualityComparer接口，重写判断方式，处理Distinct方法的比较条件为SEAccountID、QuestionId和AnswerInfo
    /// </summary>
    public class BaiduAnswerCompare : IEqualityComparer<DataModels.BaiduAnswer>
    {
        #region IEqualityComparer<DataModels.BaiduAnswer> 成员
        public bool Equals(DataModels.BaiduAnswer x, DataModels.BaiduAnswer y)
        {
            // A null on either side means unequal, so two null answers are not treated as
            // duplicates.
            if (x == null || y == null)
            {
                return false;
            }
            //如果SEAccountID、AnswerInfo、QuestionId一样则相等
            if (x.SEAccountID == y.SEAccountID && x.QuestionId == y.QuestionId && x.AnswerInfo == y.AnswerInfo)
            {
                return true;
            }
            return false;
        }

        public int GetHashCode(DataModels.BaiduAnswer obj)
        {
            if (Object.ReferenceEquals(obj, null))
            {
                return 0;
            }
            // XOR makes the hash independent of field order, and it draws only on the fields
            // Equals checks, which keeps equal answers in the same bucket.
            int hashSEAccountID = obj.SEAccountID.GetHashCode();
            int hashQuestionId = obj.QuestionId.GetHashCode();
            int hashAnswerInfo = obj.AnswerInfo.GetHashCode();
            return hashSEAccountID ^ hashQuestionId ^ hashAnswerInfo;
        }
        #endregion
    }
}
