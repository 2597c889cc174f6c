/*
 * Looks up lock-keyword records through the shared _objectContext: recent log entries matching
 * given ids, a time configuration by string id, and lock-keyword info for one keyword id or for a
 * list of them. Each lookup returns an empty list, an empty object or null when nothing matches,
 * depending on the method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.Business
{
    public partial class LockKeywordBusiness : BaseBusiness
    {
        /// <summary>
        /// 获取锁定关键词（50条一下）
        /// </summary>
        /// <param name="sekeywordID"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<LockKeyWordsLog> GetLockKeyWordsLogBySEKeywordID(List<long> sekeywordID, long preMaxLockKeywordId)
        {
            // The lower bound is moved back 50 ids and clamped at zero, e.g. 120 becomes 70 and 30
            // becomes 0.
            if (preMaxLockKeywordId<50)
            {
                preMaxLockKeywordId = 0;
            }
            else
            {
                preMaxLockKeywordId -= 50;
            }

            // A null or empty id list skips the query and falls through to the empty result.
            if (sekeywordID!=null&&sekeywordID.Count>0)
            {
                // The inner query keeps only the 100 highest LockKeyWordID values above the
                // lowered bound; the outer filter then keeps those equal to one of the passed ids.
                string sql = string.Format("select LockKeyWordID from (select LockKeyWordID from LockKeyWordsLogs where LockKeyWordID >{0}  ORDER BY LockKeyWordID DESC limit 100) where LockKeyWordID in (", preMaxLockKeywordId);
                foreach (long eachId in sekeywordID)
                {
                    // Each id is appended with a trailing comma, so [7, 9] builds "in (7,9,"
                    // before trimming.
                    sql = sql + eachId + ",";
                }
                // Trimming the final comma and closing the bracket gives "in (7,9)".
                sql = sql.TrimEnd(',');
                sql = sql + ")";
                List<long> list = _objectContext.ExecuteStoreQuery<long>(sql).ToList();

                // The matched ids are used to load the full log rows.
                var result = from p in _objectContext.LockKeyWordsLogs
                             where list.Contains(p.LockKeyWordID)
                             select p;

                return result.ToList();
            }
            return new List<LockKeyWordsLog>();
        }
        
        /// <summary>
        /// 获取锁定关键词时间配置信息（WindowsService主程序调用）
        /// </summary>
        /// <param name="lockKeywordsTimeInfoId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LockKeywordsTimeInfo GetLockKeyWordsTimeInfoByLKInfoID(string lockKeywordsTimeInfoId)
        {
            List<LockKeywordsTimeInfo> resultList = _objectContext.LockKeywordsTimeInfoes
                .Where(p => p.LockKeywordsTimeInfoId == lockKeywordsTimeInfoId).ToList();

            if (resultList != null && resultList.Count > 0)
            {
                // If several rows share the id, the first returned is used.
                return resultList.FirstOrDefault();

            }
            // Null, not an empty object, is returned when no configuration matches.
            return null;
        }

        /// <summary>
        /// 根据SEKeywordID获取最新的锁定关键词信息
        /// </summary>
        /// <param name="sekeywordID"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LockKeyWordsInfo GetLockKeyWordsInfoBySEKeywordID(long sekeywordID)
        {        
            List<LockKeyWordsInfo> resultList = _objectContext.LockKeyWordsInfoes
                .Where(p => p.KeyWrodID == sekeywordID).ToList();
            
            if (resultList != null && resultList.Count > 0)
            {
                return resultList.FirstOrDefault();
            }

            // A new empty instance is returned instead of null, so callers get a non-null object
            // even with no match.
            return new LockKeyWordsInfo();
        }

        /// <summary>
        /// 获取锁定关键词信息
        /// </summary>
        /// <param name="sekeywordID"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<V_LockKeywordsInfo> GetLockKeyWordsInfoBySEKeywordID(List<long> sekeywordID)
        {
            //先获取KeyWordList里每个子账号里最新的锁定关键词
            var sekeywordIDList = _objectContext.LockKeyWordsInfoes
                .Where(p => sekeywordID.Contains(p.KeyWrodID) && p.LockKeywordFlag == 2)
                .Select(p => p.KeyWrodID)
                .ToList();

            List<V_LockKeywordsInfo> lockKeyWordsInfoList = new List<V_LockKeywordsInfo>();

            if (sekeywordIDList != null && sekeywordIDList.Count > 0)
            {
                // Only ids with LockKeywordFlag 2 reach this loop; an id with several such rows
                // appears once per row and is looked up that many times.
                sekeywordIDList.ForEach(p =>
                {
                    lockKeyWordsInfoList.Add(this.GetVLockKeyWordsInfoBySEKeywordID(p));
                });
            }

            // Either the filled list or a fresh empty list is returned, never null.
            if (lockKeyWordsInfoList != null && lockKeyWordsInfoList.Count > 0)
            {
                return lockKeyWordsInfoList;
            }
            return new List<V_LockKeywordsInfo>();
        }
    }
}
