using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.EntityClient;
using System.Data.SQLite;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.Business
{
    /// <summary>
    /// What the rank-lock page (KeywordLock module) reads and removes: a page of the user's locked
    /// keywords with their periods and regions, and deleting locked keywords.
    /// </summary>
    public partial class LockKeywordBusiness
    {
        /// <summary>
        /// The locked keywords of the user's accounts' campaigns, filtered by strWhere (SQL
        /// conditions each followed by " and ", or empty), ordered by strOrderby (a column, the
        /// keyword id when empty), from row start on, at most limit rows; totalCount is the number
        /// of rows before paging. Each row carries its time periods; listRegion holds each
        /// campaign's regions. managerUnitID is not used by the local data.
        /// </summary>
        public List<LockkeywordTotalInfo> GetLockkeywordInfoBysearch(Guid userID, string managerUnitID, string strWhere, int start, int limit, out int totalCount, string strFields, string strOrderby)
        {
            var campaigns = GetCampaigns().Where(c => c.Account.UserID == userID)
                .Select(c => new { c.ParentID, c.AccountID }).ToList();
            var campaignIDs = new HashSet<long>(campaigns.Select(c => c.ParentID));

            string sql = string.Format("select {0} from V_LockKeywordsInfo where {1}1=1 order by {2}",
                string.IsNullOrEmpty(strFields) ? "*" : strFields, strWhere ?? string.Empty,
                string.IsNullOrEmpty(strOrderby) ? "SEKeywordID" : strOrderby);
            List<V_LockKeywordsInfo> rows = _objectContext.ExecuteStoreQuery<V_LockKeywordsInfo>(sql)
                .Where(v => campaignIDs.Contains(v.CampaignID)).ToList();
            totalCount = rows.Count;
            rows = rows.Skip(Math.Max(start, 0)).Take(Math.Max(limit, 0)).ToList();

            List<long> keywordIDs = rows.Select(v => v.SEKeywordID).ToList();
            List<LockKeywordsTimeInfo> periods = _objectContext.LockKeywordsTimeInfoes.Where(t => keywordIDs.Contains(t.SeKeywordId)).ToList();
            foreach (V_LockKeywordsInfo row in rows)
            {
                long id = row.SEKeywordID;
                row.TimeInfoList = periods.Where(t => t.SeKeywordId == id).ToList();
            }

            var regions = new Dictionary<long, List<RegionDetail>>();
            foreach (long campaignID in rows.Select(v => v.CampaignID).Distinct())
            {
                regions[campaignID] = GetRegionDetails(campaignID, campaigns.First(c => c.ParentID == campaignID).AccountID);
            }
            return new List<LockkeywordTotalInfo> { new LockkeywordTotalInfo { listInfo = rows, listRegion = regions } };
        }

        /// <summary>
        /// Puts the keywords (search-engine keyword ids) under lock: each gets a lock row with no
        /// rule set yet (whole country, PC, stable-band ranking, prices 0: none), which the page then
        /// reads through V_LockKeywordsInfo. A keyword already locked keeps its row. Returns the
        /// number of rows added.
        /// </summary>
        public int AddLockKeywords(IEnumerable<long> seKeywordIDs)
        {
            DbConnection connection = ((EntityConnection)_objectContext.Connection).StoreConnection;
            bool open = connection.State != ConnectionState.Open;
            if (open)
            {
                connection.Open();
            }
            try
            {
                return AddLockKeywords(connection, seKeywordIDs);
            }
            finally
            {
                if (open)
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// The insert of AddLockKeywords on the database's own connection.
        /// </summary>
        public static int AddLockKeywords(DbConnection connection, IEnumerable<long> seKeywordIDs)
        {
            int added = 0;
            using (DbTransaction transaction = connection.BeginTransaction())
            using (DbCommand command = connection.CreateCommand())
            {
                command.Transaction = transaction;
                command.CommandText = "insert or ignore into LockKeyWordsInfo (KeyWrodID, BiddingPolicy, Device, LeftHighRanking, LeftLowRanking, LockKeywordFlag, MaxPrice, MinPrice, "
                    + "PriceSetPolicy, RankingPolicy, RightHighRanking, RightLowRanking, priority) values (@id, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0)";
                DbParameter id = command.CreateParameter();
                id.ParameterName = "@id";
                command.Parameters.Add(id);
                foreach (long seKeywordID in seKeywordIDs.Distinct())
                {
                    id.Value = seKeywordID;
                    added += command.ExecuteNonQuery();
                }
                transaction.Commit();
            }
            return added;
        }

        /// <summary>
        /// Removes the locked keywords with their time periods.
        /// </summary>
        public void DelLockKeywords(List<long> seKeywordIDs)
        {
            foreach (LockKeyWordsInfo info in _objectContext.LockKeyWordsInfoes.Where(l => seKeywordIDs.Contains(l.KeyWrodID)).ToList())
            {
                _objectContext.LockKeyWordsInfoes.DeleteObject(info);
            }
            foreach (LockKeywordsTimeInfo timeInfo in _objectContext.LockKeywordsTimeInfoes.Where(t => seKeywordIDs.Contains(t.SeKeywordId)).ToList())
            {
                _objectContext.LockKeywordsTimeInfoes.DeleteObject(timeInfo);
            }
            SaveChanges();
        }

        /// <summary>
        /// The lock log of a keyword, newest first.
        /// </summary>
        public List<LockKeyWordsLog> GetLockKeywordLogs(long seKeywordID)
        {
            return _objectContext.LockKeyWordsLogs.Where(l => l.LockKeyWordID == seKeywordID).OrderByDescending(l => l.UpdateTime).ToList();
        }

        /// <summary>
        /// The keywords of an account (those the search engine knows), for putting under lock.
        /// </summary>
        public List<Keyword> GetAccountKeywords(long accountID)
        {
            List<long> campaignIDs = GetCampaigns().Where(c => c.AccountID == accountID).Select(c => c.ParentID).ToList();
            List<long> adGroupIDs = GetAdGroups().Where(g => campaignIDs.Contains(g.CampaignID)).Select(g => g.ParentID).ToList();
            return GetKeywords().Where(k => adGroupIDs.Contains(k.AdGroupID) && k.SEKeywordID != null).ToList();
        }

        /// <summary>
        /// Removes the lock logs written before the time.
        /// </summary>
        public void ClearLockKeywordLogs(DateTime before)
        {
            _objectContext.ExecuteStoreCommand("delete from LockKeyWordsLogs where UpdateTime < @before", new SQLiteParameter("@before", before));
        }
    }
}
