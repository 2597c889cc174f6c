/*
 * Reads SEM report rows through the shared _objectContext to feed a keyword comparison dashboard,
 * and stores account diagnosis results. Each metric (cost, click, impression, average ranking,
 * CPC, CTR, score) has two methods. A public method fills a SQL template held in a field with a
 * row count, two dates and an account id, then runs it with ExecuteStoreQuery. A private companion
 * first picks the comparison date with GetCompareDate. When the public method gets no date it
 * calls its companion, which either calls back with a found date or returns null, so the pair
 * recurses at most one level. The templates are assigned only in the constructor, and errors are
 * logged with MelreniaLogger and rethrown, except in AddAccountCheckResults, which reports failure
 * through its bool result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.Business
{
    /// <summary>
    /// 真实业务
    /// </summary>
    public class RunPhysicalBusiness : BaseBusiness
    {
        /// <summary>
        /// Each of these seven fields is assigned only in the constructor. The query methods
        /// replace the tokens #topnum#, #queryPreviousDate#, #queryNowDate# and #seaccountid# in it
        /// by plain string substitution before running it.
        /// </summary>
        private string CompareKeywordCPC;
        private string CompareKeywordCTR;
        private string CompareKeywordCost;
        private string CompareKeywordClick;
        private string CompareKeywordImpression;
        private string CompareKeywordScore;
        private string CompareKeywordAveRanking;

        #region SEM数据监测的SQL

        /// <summary>
        /// 获取时间前3天的SEM数据
        /// </summary>
        /// <returns></returns>
        public List<SEMReportDataByDay> GetSemReportData(long seaccountid)
        {
            //数据入库时间有延迟，取昨日至前3日的数据
            DateTime endTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day).AddDays(-1);
            // Both bounds are midnight values built from today's date, so for ScheduleDate values
            // stored at midnight the range covers three calendar days: run on the 10th, beginTime
            // is the 7th and endTime the 9th, and rows dated the 7th, 8th and 9th qualify.
            DateTime beginTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day).AddDays(-3);

            // Sorting newest first and taking two keeps at most two rows for the account in that
            // window, e.g. the 9th and the 8th when each date has one row; an account with no rows
            // in the range yields an empty list, not null.
            IQueryable<SEMReportDataByDay> query = _objectContext.SEMReportDataByDay.Where(c => c.ScheduleDate >= beginTime && c.ScheduleDate <= endTime && c.SEAccountID == seaccountid).OrderByDescending(c => c.ScheduleDate).Take(2);

            // ToList is where the query actually runs against the database; until then the
            // IQueryable only describes it.
            return query.ToList<SEMReportDataByDay>();
        }
        #endregion

        #region GetCompareKeyword
        /// <summary>
        /// 获取关键词消费对比数据
        /// </summary>
        /// <returns></returns>
        private List<DashBoardDetail> GetCompareKeywordCost(long? seAccountId, DateTime scheduleDate, int topNum)
        {
            try
            {
                // GetCompareDate returns yesterday or the day before, whichever has report rows
                // first. It returns null when neither has rows or when the found date equals
                // scheduleDate.
                DateTime? nowCompareTime = GetCompareDate(seAccountId, scheduleDate);
                if (nowCompareTime.HasValue)
                {
                    // Passing the found date makes the public method run the template directly
                    // instead of calling back here, which ends the recursion.
                    return GetCompareKeywordCostBySEMReport(seAccountId, scheduleDate, nowCompareTime, topNum);
                }
                // Null, not an empty list, tells the caller there was no other date to compare
                // against.
                return null;
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("【GetCompareKeywordCost】获取SEM数据对比看板出错", ex));
                // The failure is logged wrapped with this method's label, then the caught
                // exception is rethrown to the caller.
                throw ex;

            }


        }

        /// <summary>
        /// 获取与指定日期对比的最近数据日期，无数据或与指定日期相同时返回null
        /// </summary>
        /// <returns></returns>
        private DateTime? GetCompareDate(long? seAccountId, DateTime scheduleDate)
        {
            // Stays null unless a date with report rows is found below.
            DateTime? compareDate = null;
            //数据入库时间有延迟，取昨日的日期作为两个日期的最大值
            DateTime now = DateTime.Now;
            // Yesterday at midnight. The method never looks later than this or earlier than the
            // day before it.
            DateTime nowCompareTime = new DateTime(now.Year, now.Month, now.Day).AddDays(-1);

            // Only whether one row exists for the account on that date matters; its contents are
            // not used.
            var queryNowDateObj = _objectContext.SEMReportDataInfo.FirstOrDefault(c => c.SEAccountID == seAccountId && c.ScheduleDate == nowCompareTime);
            if (queryNowDateObj == null)
            {
                // Yesterday has no rows, so look one more day back; if that day is empty too,
                // compareDate stays null.
                nowCompareTime = nowCompareTime.AddDays(-1);
                queryNowDateObj = _objectContext.SEMReportDataInfo.FirstOrDefault(c => c.SEAccountID == seAccountId && c.ScheduleDate == nowCompareTime);
                if (queryNowDateObj != null)
                {
                    compareDate = nowCompareTime;
                }
            }
            else
            {
                compareDate = nowCompareTime;
            }

            // Comparing a date with itself would show no change, so the same date becomes null.
            // Example: run on the 10th with scheduleDate the 8th, if the 9th has no rows and the
            // 8th does, the 8th is found and then dropped, and null is returned. The check is
            // exact, so a scheduleDate carrying a time of day never matches.
            if (compareDate.HasValue && compareDate.Value == scheduleDate)
            {
                compareDate = null;
            }
            return compareDate;
        }

        /// <summary>
        /// 获取关键词消费对比数据
        /// </summary>
        /// <returns></returns>
        public List<DashBoardDetail> GetCompareKeywordCostBySEMReport(long? seAccountId, DateTime scheduleDate, DateTime? queryNowDate, int topNum)
        {

            
                
                try
                {
                    // With no comparison date, the private GetCompareKeywordCost looks one up and
                    // calls back here with it, or returns null when none exists.
                    if (queryNowDate.HasValue)
                    {
                        // topNum is written into the SQL in three places: the outer TOP, the
                        // DISTINCT TOP of candidate keyword ids, and the num<= rank limit on both
                        // days. With topNum 10 the result has at most 10 keywords.
                        string sql = CompareKeywordCost.Replace("#topnum#", topNum.ToString());
                        // scheduleDate fills the earlier, "previous" side and queryNowDate the
                        // later side. Both are written as quoted yyyy-MM-dd literals, so any time
                        // of day is dropped.
                        sql = sql.Replace("#queryPreviousDate#", "'" + scheduleDate.ToString("yyyy-MM-dd") + "'");
                        sql = sql.Replace("#queryNowDate#", "'" + queryNowDate.Value.ToString("yyyy-MM-dd") + "'");
                        // seAccountId must have a value. Otherwise .Value throws
                        // InvalidOperationException, which the catch below logs and rethrows.
                        sql = sql.Replace("#seaccountid#", seAccountId.Value.ToString());
                        // ExecuteStoreQuery maps result columns to DashBoardDetail properties by
                        // name, so the template aliases Keyword, KeywordID, QueryNowCost,
                        // QueryPreviousCost, Difference and Baseline must keep matching that type.
                        return _objectContext.ExecuteStoreQuery<DashBoardDetail>(sql).ToList();
                    }
                    else
                    {
                        // The reply from GetCompareKeywordCost is returned as is, including null
                        // when no comparison date exists.
                        return GetCompareKeywordCost(seAccountId, scheduleDate, topNum);
                    }
                }
                catch (Exception ex)
                {
                    MelreniaLogger.Log_Error(this, new Exception("【GetCompareKeywordCostBySEMReport】获取SEM数据对比看板出错", ex));

                    throw ex;

                }

            




        }

        /// <summary>
        /// 获取关键词点击对比数据
        /// </summary>
        /// <returns></returns>
        private List<DashBoardDetail> GetCompareKeywordClick(long? seAccountId, DateTime scheduleDate, int topNum)
        {
            try
            {
                DateTime? nowCompareTime = GetCompareDate(seAccountId, scheduleDate);
                if (nowCompareTime.HasValue)
                {
                    // Same date lookup and single callback as the cost pair, here for clicks.
                    return GetCompareKeywordClickBySEMReport(seAccountId, scheduleDate, nowCompareTime, topNum);
                }
                return null;
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("【GetCompareKeywordClick】获取SEM数据对比看板出错", ex));
                throw ex;

            }


        }
        /// <summary>
        /// 获取关键词点击对比数据
        /// </summary>
        /// <returns></returns>
        public List<DashBoardDetail> GetCompareKeywordClickBySEMReport(long? seAccountId, DateTime scheduleDate, DateTime? queryNowDate, int topNum)
        {



            try
            {
                // Same flow as GetCompareKeywordCostBySEMReport, filled from the
                // CompareKeywordClick template.
                if (queryNowDate.HasValue)
                {
                    string sql = CompareKeywordClick.Replace("#topnum#", topNum.ToString());
                    sql = sql.Replace("#queryPreviousDate#", "'" + scheduleDate.ToString("yyyy-MM-dd") + "'");
                    sql = sql.Replace("#queryNowDate#", "'" + queryNowDate.Value.ToString("yyyy-MM-dd") + "'");
                    sql = sql.Replace("#seaccountid#", seAccountId.Value.ToString());
                    return _objectContext.ExecuteStoreQuery<DashBoardDetail>(sql).ToList();
                }
                else
                {
                    // Reached only without a date. The companion calls back at most once, because
                    // it passes a date that has a value.
                    return GetCompareKeywordClick(seAccountId, scheduleDate, topNum);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("【GetCompareKeywordClickBySEMReport】获取SEM数据对比看板出错", ex));
                throw ex;

            }






        }


        /// <summary>
        /// 获取关键词展现对比数据
        /// </summary>
        /// <returns></returns>
        private List<DashBoardDetail> GetCompareKeywordImpression(long? seAccountId, DateTime scheduleDate, int topNum)
        {
            try
            {
                DateTime? nowCompareTime = GetCompareDate(seAccountId, scheduleDate);
                if (nowCompareTime.HasValue)
                {
                    // Same date lookup and callback pattern, here for impressions.
                    return GetCompareKeywordImpressionBySEMReport(seAccountId, scheduleDate, nowCompareTime, topNum);
                }
                return null;
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("【GetCompareKeywordImpression】获取SEM数据对比看板出错", ex));
                throw ex;

            }


        }
        /// <summary>
        /// 获取关键词展现对比数据
        /// </summary>
        /// <returns></returns>
        public List<DashBoardDetail> GetCompareKeywordImpressionBySEMReport(long? seAccountId, DateTime scheduleDate, DateTime? queryNowDate, int topNum)
        {

            




                try
                {
                    if (queryNowDate.HasValue)
                    {
                        // Same four substitutions as the other metrics, applied to the
                        // CompareKeywordImpression template.
                        string sql = CompareKeywordImpression.Replace("#topnum#", topNum.ToString());
                        sql = sql.Replace("#queryPreviousDate#", "'" + scheduleDate.ToString("yyyy-MM-dd") + "'");
                        sql = sql.Replace("#queryNowDate#", "'" + queryNowDate.Value.ToString("yyyy-MM-dd") + "'");
                        sql = sql.Replace("#seaccountid#", seAccountId.Value.ToString());
                        return _objectContext.ExecuteStoreQuery<DashBoardDetail>(sql).ToList();
                    }
                    else
                    {
                        return GetCompareKeywordImpression(seAccountId, scheduleDate, topNum);
                    }
                }
                catch (Exception ex)
                {
                    MelreniaLogger.Log_Error(this, new Exception("【GetCompareKeywordImpressionBySEMReport】获取SEM数据对比看板出错", ex));
                    throw ex;

                }

               





        }


        /// <summary>
        /// 获取关键词平均排名对比数据
        /// </summary>
        /// <returns></returns>
        private List<DashBoardDetail> GetCompareKeywordAveRanking(long? seAccountId, DateTime scheduleDate, int topNum)
        {
            try
            {
                DateTime? nowCompareTime = GetCompareDate(seAccountId, scheduleDate);
                if (nowCompareTime.HasValue)
                {
                    // Same date lookup and callback pattern, here for average ranking.
                    return GetCompareKeywordAveRankingBySEMReport(seAccountId, scheduleDate, nowCompareTime, topNum);
                }
                return null;
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("【GetCompareKeywordAveRanking】获取SEM数据对比看板出错", ex));
                throw ex;

            }


        }
        /// <summary>
        /// 获取关键词平均排名对比数据
        /// </summary>
        /// <returns></returns>
        public List<DashBoardDetail> GetCompareKeywordAveRankingBySEMReport(long? seAccountId, DateTime scheduleDate, DateTime? queryNowDate, int topNum)
        {


            try
            {
                if (queryNowDate.HasValue)
                {
                    // Same four substitutions, applied to the CompareKeywordAveRanking template.
                    string sql = CompareKeywordAveRanking.Replace("#topnum#", topNum.ToString());
                    sql = sql.Replace("#queryPreviousDate#", "'" + scheduleDate.ToString("yyyy-MM-dd") + "'");
                    sql = sql.Replace("#queryNowDate#", "'" + queryNowDate.Value.ToString("yyyy-MM-dd") + "'");
                    sql = sql.Replace("#seaccountid#", seAccountId.Value.ToString());
                    return _objectContext.ExecuteStoreQuery<DashBoardDetail>(sql).ToList();
                }
                else
                {
                    return GetCompareKeywordAveRanking(seAccountId, scheduleDate, topNum);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("【GetCompareKeywordAveRankingBySEMReport】获取SEM数据对比看板出错", ex));
                throw ex;

            }






        }


        /// <summary>
        /// 获取关键词平均点击价格对比数据
        /// </summary>
        /// <returns></returns>
        private List<DashBoardDetail> GetCompareKeywordCPC(long? seAccountId, DateTime scheduleDate, int topNum)
        {
            try
            {
                DateTime? nowCompareTime = GetCompareDate(seAccountId, scheduleDate);
                if (nowCompareTime.HasValue)
                {
                    // Same date lookup and callback pattern, here for CPC.
                    return GetCompareKeywordCPCBySEMReport(seAccountId, scheduleDate, nowCompareTime, topNum);
                }
                return null;
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("【GetCompareKeywordCPC】获取SEM数据对比看板出错", ex));
                throw ex;

            }


        }
        /// <summary>
        /// 获取关键词平均点击价格对比数据
        /// </summary>
        /// <returns></returns>
        public List<DashBoardDetail> GetCompareKeywordCPCBySEMReport(long? seAccountId, DateTime scheduleDate, DateTime? queryNowDate, int topNum)
        {

          

            try
            {
                if (queryNowDate.HasValue)
                {
                    // Same four substitutions, applied to the CompareKeywordCPC template.
                    string sql = CompareKeywordCPC.Replace("#topnum#", topNum.ToString());
                    sql = sql.Replace("#queryPreviousDate#", "'" + scheduleDate.ToString("yyyy-MM-dd") + "'");
                    sql = sql.Replace("#queryNowDate#", "'" + queryNowDate.Value.ToString("yyyy-MM-dd") + "'");
                    sql = sql.Replace("#seaccountid#", seAccountId.Value.ToString());
                    return _objectContext.ExecuteStoreQuery<DashBoardDetail>(sql).ToList();
                }
                else
                {
                    return GetCompareKeywordCPC(seAccountId, scheduleDate, topNum);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("【GetCompareKeywordCPCBySEMReport】获取SEM数据对比看板出错", ex));
                throw ex;

            }





        }


        /// <summary>
        /// 获取关键词点击率对比数据
        /// </summary>
        /// <returns></returns>
        private List<DashBoardDetail> GetCompareKeywordCTR(long? seAccountId, DateTime scheduleDate, int topNum)
        {
            try
            {
                DateTime? nowCompareTime = GetCompareDate(seAccountId, scheduleDate);
                if (nowCompareTime.HasValue)
                {
                    // Same date lookup and callback pattern, here for CTR.
                    return GetCompareKeywordCTRBySEMReport(seAccountId, scheduleDate, nowCompareTime, topNum);
                }
                return null;
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("【GetCompareKeywordCTR】获取SEM数据对比看板出错", ex));
                throw ex;

            }


        }
        /// <summary>
        /// 获取关键词点击率对比数据
        /// </summary>
        /// <returns></returns>
        public List<DashBoardDetail> GetCompareKeywordCTRBySEMReport(long? seAccountId, DateTime scheduleDate, DateTime? queryNowDate, int topNum)
        {

         
                try
                {
                    if (queryNowDate.HasValue)
                    {
                        // Same four substitutions, applied to the CompareKeywordCTR template.
                        string sql= CompareKeywordCTR.Replace("#topnum#", topNum.ToString());
                        sql = sql.Replace("#queryPreviousDate#", "'" + scheduleDate.ToString("yyyy-MM-dd") + "'");
                        sql = sql.Replace("#queryNowDate#", "'" + queryNowDate.Value.ToString("yyyy-MM-dd") + "'");
                        sql = sql.Replace("#seaccountid#", seAccountId.Value.ToString());
                        return _objectContext.ExecuteStoreQuery<DashBoardDetail>(sql).ToList();
                    }
                    else
                    {
                        return GetCompareKeywordCTR(seAccountId, scheduleDate, topNum);
                    }
                }
                catch (Exception ex)
                {
                    MelreniaLogger.Log_Error(this, new Exception("【GetCompareKeywordCTRBySEMReport】获取SEM数据对比看板出错", ex));
                    throw ex;

                }





        }
        #endregion

        #region 账号诊断记录
        /// <summary>
        /// 添加账户诊断记录
        /// </summary>
        /// <returns></returns>
        public bool AddAccountCheckResults(AccountCheckResult insertModel)
        {
            // Starts true and becomes false only when AddObject or SaveChanges throws. That
            // exception is logged and not rethrown.
            bool isSuccess = true;
            try
            {
                // AddObject only marks the entity as added in the context; SaveChanges then writes
                // it to the database.
                _objectContext.AccountCheckResults.AddObject(insertModel);
                _objectContext.SaveChanges();

            }
            catch (Exception ex)
            {
                isSuccess = false;
                MelreniaLogger.Log_Error(this, new Exception("【AddAccountCheckResults】添加账户诊断记录出错", ex));
            }
            return isSuccess;



        }

         /// <summary>
        /// 更新最近一条账户诊断记录
        /// </summary>
        /// <returns></returns>
        public OperationResult UpdataAccountCheckResults(AccountCheckResult updataModel)
        {
            try
            {
                // Only records with the same AccountID and KeyID 9 are considered. Ordering by
                // Opdate descending and taking one picks the newest of them, and AccountID is the
                // only field of updataModel used for the lookup.
                var latestResult= _objectContext.AccountCheckResults.Where(c => c.AccountID == updataModel.AccountID && c.KeyID == 9).OrderByDescending(c => c.Opdate).Take(1).FirstOrDefault();
                if (latestResult != null)
                {
                    // Only InitDateTime and ResultValue are copied onto the tracked row, so its
                    // other values, including Opdate, stay as they were and SaveChanges writes
                    // just this change.
                    latestResult.InitDateTime = updataModel.InitDateTime;
                    latestResult.ResultValue = updataModel.ResultValue;
                    _objectContext.SaveChanges();
                    return new OperationResult();
                }
                // A missing record is not an exception. The caller gets an OperationResult built
                // with a message, while success returns one built without any.
                return new OperationResult(" 无法查找到相应的记录");

            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("【AddAccountCheckResults】添加账户诊断记录出错", ex));
                // Unlike the compare methods, this rethrows a new exception that wraps the
                // original one.
                throw new Exception("【AddAccountCheckResults】添加账户诊断记录出错", ex);
            }

           



        }
        #endregion

        #region GetCompareKeywordScore
        /// <summary>
        /// 获取关键词质量度对比数据
        /// </summary>
        /// <returns></returns>
        private List<DashBoardDetail> GetCompareKeywordScoreOfLatestDate(long seAccountId, DateTime scheduleDate, int topNum)
        {
            try
            {
                // The account id here is a non-nullable long, so it reaches the SQL through
                // ToString without a .Value check.
                DateTime? nowCompareTime = GetCompareDate(seAccountId, scheduleDate);
                if (nowCompareTime.HasValue)
                {
                    return GetCompareKeywordScore(seAccountId, scheduleDate, nowCompareTime, topNum);
                }
                return null;
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("【GetCompareKeywordScoreOfLatestDate】获取SEM数据对比看板出错", ex));
                throw ex;

            }
        }

        /// <summary>
        /// 获取关键词质量度对比数据
        /// </summary>
        /// <returns></returns>
        public List<DashBoardDetail> GetCompareKeywordScore(long seAccountId, DateTime scheduleDate, DateTime? queryNowDate, int topNum)
        {
            try
            {
                if (queryNowDate.HasValue)
                {
                    // Same substitution as the other metrics, applied to the CompareKeywordScore
                    // template.
                    string sql = CompareKeywordScore.Replace("#topnum#", topNum.ToString());
                    sql = sql.Replace("#queryPreviousDate#", "'" + scheduleDate.ToString("yyyy-MM-dd") + "'");
                    sql = sql.Replace("#queryNowDate#", "'" + queryNowDate.Value.ToString("yyyy-MM-dd") + "'");
                    sql = sql.Replace("#seaccountid#", seAccountId.ToString());
                    return _objectContext.ExecuteStoreQuery<DashBoardDetail>(sql).ToList();
                }
                else
                {
                    // Same one-level callback through GetCompareKeywordScoreOfLatestDate when no
                    // comparison date is given.
                    return GetCompareKeywordScoreOfLatestDate(seAccountId, scheduleDate, topNum);
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("【GetCompareKeywordScore】获取SEM数据对比看板出错", ex));
                throw ex;

            }
        }
        #endregion

     
     


        /// <summary>
        /// Fills all seven SQL templates. The query methods read these fields, so they work only on
        /// an instance built by this constructor.
        /// </summary>
        public RunPhysicalBusiness()
        {
            // The cost query has three layers. Innermost, each day's rows are numbered by cost
            // descending and left-joined from the later day to the earlier on CampaignID,
            // AdgroupID and KeywordID. A keyword id becomes a candidate if it ranks within topNum
            // on either day, and DISTINCT TOP keeps at most topNum ids. The middle layer takes
            // every later-day row of those ids. The outer layer joins them to earlier-day rows,
            // groups by keyword text and id, and compares MAX values, keeping changes above 0.49.
            CompareKeywordCost =
@"SELECT TOP #topnum# QueryNow.Keyword,QueryNow.KeywordID,MAX(QueryNow.Cost) AS QueryNowCost,MAX(QueryPrevious.Cost) AS QueryPreviousCost,
MAX(QueryNow.Cost) - MAX(QueryPrevious.Cost) AS Difference,MAX(QueryNow.Cost) - MAX(QueryPrevious.Cost) AS Baseline
FROM  
(
select *  from SEMReportDataInfo where SEAccountID=#seaccountid# and ScheduleDate=#queryNowDate# and KeywordID in (
select 
DISTINCT Top #topnum# keywordid
from 
(
Select ROW_NUMBER()Over(order by cost desc) as num,* from SEMReportDataInfo 
Where SEAccountID=#seaccountid# and ScheduleDate=#queryNowDate#
)
QueryNow
left join 
(
Select ROW_NUMBER()Over(order by cost desc) as num,* from SEMReportDataInfo
Where SEAccountID=#seaccountid# and ScheduleDate=#queryPreviousDate#
)
QueryPrevious
on QueryNow.CampaignID =QueryPrevious.CampaignID and QueryNow.AdgroupID=QueryPrevious.AdgroupID and QueryNow.KeywordID=QueryPrevious.KeywordID
where (QueryNow.num<=#topnum# or QueryPrevious.num<=#topnum#)
)
) 
AS QueryNow
LEFT JOIN
(SELECT * FROM SEMReportDataInfo WHERE ScheduleDate=#queryPreviousDate# AND SEMReportDataInfo.seaccountid=#seaccountid#) AS QueryPrevious
ON QueryNow.CampaignID=QueryPrevious.CampaignID  AND QueryNow.AdgroupID=QueryPrevious.AdgroupID AND QueryNow.KeywordID=QueryPrevious.KeywordID
GROUP BY QueryNow.Keyword ,QueryNow.KeywordID
HAVING ABS(MAX(QueryNow.Cost)-MAX(QueryPrevious.Cost))>0.49
ORDER BY Baseline DESC";

            // Same structure as the cost text, with Click as the ranked and compared column.
            // Difference and Baseline are the same later-minus-earlier value, so ordering by
            // Baseline descending puts the largest increases first. HAVING ABS(...)>=0 drops only
            // groups whose difference is NULL, as when the left join finds no earlier-day row for
            // the keyword.
            CompareKeywordClick =
@"SELECT TOP #topnum# QueryNow.Keyword,QueryNow.KeywordID,MAX(QueryNow.Click) AS QueryNowCost,MAX(QueryPrevious.Click) AS QueryPreviousCost,
MAX(QueryNow.Click) - MAX(QueryPrevious.Click) AS Difference,MAX(QueryNow.Click) - MAX(QueryPrevious.Click) AS Baseline
FROM  
(
select *  from SEMReportDataInfo where SEAccountID=#seaccountid# and ScheduleDate=#queryNowDate# and KeywordID in (
select 
DISTINCT Top #topnum# keywordid
from 
(
Select ROW_NUMBER()Over(order by click desc) as num,* from SEMReportDataInfo 
Where SEAccountID=#seaccountid# and ScheduleDate=#queryNowDate#
)
QueryNow
left join 
(
Select ROW_NUMBER()Over(order by click desc) as num,* from SEMReportDataInfo
Where SEAccountID=#seaccountid# and ScheduleDate=#queryPreviousDate#
)
QueryPrevious
on QueryNow.CampaignID =QueryPrevious.CampaignID and QueryNow.AdgroupID=QueryPrevious.AdgroupID and QueryNow.KeywordID=QueryPrevious.KeywordID
where (QueryNow.num<=#topnum# or QueryPrevious.num<=#topnum#)
)
) 
AS QueryNow
LEFT JOIN
(SELECT * FROM SEMReportDataInfo WHERE ScheduleDate=#queryPreviousDate# AND SEMReportDataInfo.seaccountid=#seaccountid#) AS QueryPrevious
ON QueryNow.CampaignID=QueryPrevious.CampaignID  AND QueryNow.AdgroupID=QueryPrevious.AdgroupID AND QueryNow.KeywordID=QueryPrevious.KeywordID
GROUP BY QueryNow.Keyword ,QueryNow.KeywordID
HAVING ABS(MAX(QueryNow.Click)-MAX(QueryPrevious.Click))>=0
ORDER BY Baseline DESC";

            // Impression version, ranked and compared on Impression with the same >=0 filter. The
            // columns aliased QueryNowCost and QueryPreviousCost therefore hold impression counts.
            CompareKeywordImpression =
@"SELECT TOP #topnum# QueryNow.Keyword,QueryNow.KeywordID,MAX(QueryNow.Impression) AS QueryNowCost,MAX(QueryPrevious.Impression) AS QueryPreviousCost,
MAX(QueryNow.Impression) - MAX(QueryPrevious.Impression) AS Difference,MAX(QueryNow.Impression) - MAX(QueryPrevious.Impression) AS Baseline
FROM  
(
select *  from SEMReportDataInfo where SEAccountID=#seaccountid# and ScheduleDate=#queryNowDate# and KeywordID in (
select 
DISTINCT Top #topnum# keywordid
from 
(
Select ROW_NUMBER()Over(order by impression desc) as num,* from SEMReportDataInfo 
Where SEAccountID=#seaccountid# and ScheduleDate=#queryNowDate#
)
QueryNow
left join 
(
Select ROW_NUMBER()Over(order by impression desc) as num,* from SEMReportDataInfo
Where SEAccountID=#seaccountid# and ScheduleDate=#queryPreviousDate#
)
QueryPrevious
on QueryNow.CampaignID =QueryPrevious.CampaignID and QueryNow.AdgroupID=QueryPrevious.AdgroupID and QueryNow.KeywordID=QueryPrevious.KeywordID
where (QueryNow.num<=#topnum# or QueryPrevious.num<=#topnum#)
)
) 
AS QueryNow
LEFT JOIN
(SELECT * FROM SEMReportDataInfo WHERE ScheduleDate=#queryPreviousDate# AND SEMReportDataInfo.seaccountid=#seaccountid#) AS QueryPrevious
ON QueryNow.CampaignID=QueryPrevious.CampaignID  AND QueryNow.AdgroupID=QueryPrevious.AdgroupID AND QueryNow.KeywordID=QueryPrevious.KeywordID
GROUP BY QueryNow.Keyword ,QueryNow.KeywordID
HAVING ABS(MAX(QueryNow.Impression)-MAX(QueryPrevious.Impression))>=0
ORDER BY Baseline DESC";

            CompareKeywordScore = "#CompareKeywordScoreSql#";

            // Average-ranking version. Candidates are those with the highest AveRanking values on
            // either day, Difference is the later value minus the earlier one, and the >=0 filter
            // keeps every keyword with non-null values on both days.
            CompareKeywordAveRanking =
@"SELECT TOP #topnum# QueryNow.Keyword,QueryNow.KeywordID,MAX(QueryNow.AveRanking) AS QueryNowCost,MAX(QueryPrevious.AveRanking) AS QueryPreviousCost,
MAX(QueryNow.AveRanking) - MAX(QueryPrevious.AveRanking) AS Difference,MAX(QueryNow.AveRanking) - MAX(QueryPrevious.AveRanking) AS Baseline
FROM  
(
select *  from SEMReportDataInfo where SEAccountID=#seaccountid# and ScheduleDate=#queryNowDate# and KeywordID in (
select 
DISTINCT Top #topnum# keywordid
from 
(
Select ROW_NUMBER()Over(order by averanking desc) as num,* from SEMReportDataInfo 
Where SEAccountID=#seaccountid# and ScheduleDate=#queryNowDate#
)
QueryNow
left join 
(
Select ROW_NUMBER()Over(order by averanking desc) as num,* from SEMReportDataInfo
Where SEAccountID=#seaccountid# and ScheduleDate=#queryPreviousDate#
)
QueryPrevious
on QueryNow.CampaignID =QueryPrevious.CampaignID and QueryNow.AdgroupID=QueryPrevious.AdgroupID and QueryNow.KeywordID=QueryPrevious.KeywordID
where (QueryNow.num<=#topnum# or QueryPrevious.num<=#topnum#)
)
) 
AS QueryNow
LEFT JOIN
(SELECT * FROM SEMReportDataInfo WHERE ScheduleDate=#queryPreviousDate# AND SEMReportDataInfo.seaccountid=#seaccountid#) AS QueryPrevious
ON QueryNow.CampaignID=QueryPrevious.CampaignID  AND QueryNow.AdgroupID=QueryPrevious.AdgroupID AND QueryNow.KeywordID=QueryPrevious.KeywordID
GROUP BY QueryNow.Keyword ,QueryNow.KeywordID
HAVING ABS(MAX(QueryNow.AveRanking)-MAX(QueryPrevious.AveRanking))>=0
ORDER BY Baseline DESC";


            // CPC version. Candidate keywords are ranked by cost, as in the cost text, while the
            // compared values are CPC. It keeps only changes larger than 0.49 in either direction:
            // a CPC going from 2.00 to 2.60 (difference 0.60) is returned, while 2.00 to 2.30
            // (0.30) is not.
            CompareKeywordCPC =
@"SELECT TOP #topnum# QueryNow.Keyword,QueryNow.KeywordID,MAX(QueryNow.CPC) AS QueryNowCost,MAX(QueryPrevious.CPC) AS QueryPreviousCost,
MAX(QueryNow.CPC) - MAX(QueryPrevious.CPC) AS Difference,MAX(QueryNow.CPC) - MAX(QueryPrevious.CPC) AS Baseline
FROM  
(
select *  from SEMReportDataInfo where SEAccountID=#seaccountid# and ScheduleDate=#queryNowDate# and KeywordID in (
select 
DISTINCT Top #topnum# keywordid
from 
(
Select ROW_NUMBER()Over(order by cost desc) as num,* from SEMReportDataInfo 
Where SEAccountID=#seaccountid# and ScheduleDate=#queryNowDate#
)
QueryNow
left join 
(
Select ROW_NUMBER()Over(order by cost desc) as num,* from SEMReportDataInfo
Where SEAccountID=#seaccountid# and ScheduleDate=#queryPreviousDate#
)
QueryPrevious
on QueryNow.CampaignID =QueryPrevious.CampaignID and QueryNow.AdgroupID=QueryPrevious.AdgroupID and QueryNow.KeywordID=QueryPrevious.KeywordID
where (QueryNow.num<=#topnum# or QueryPrevious.num<=#topnum#)
)
) 
AS QueryNow
LEFT JOIN
(SELECT * FROM SEMReportDataInfo WHERE ScheduleDate=#queryPreviousDate# AND SEMReportDataInfo.seaccountid=#seaccountid#) AS QueryPrevious
ON QueryNow.CampaignID=QueryPrevious.CampaignID  AND QueryNow.AdgroupID=QueryPrevious.AdgroupID AND QueryNow.KeywordID=QueryPrevious.KeywordID
GROUP BY QueryNow.Keyword ,QueryNow.KeywordID
  HAVING ABS(MAX(QueryNow.CPC)-MAX(QueryPrevious.CPC))>0.49
  ORDER BY Baseline DESC";


            // CTR version, ranked and compared on CTR with the >=0 filter, so any keyword with
            // non-null CTR on both days can appear, up to topNum rows ordered by the largest
            // increase.
            CompareKeywordCTR =
@"SELECT TOP #topnum# QueryNow.Keyword,QueryNow.KeywordID,MAX(QueryNow.CTR) AS QueryNowCost,MAX(QueryPrevious.CTR) AS QueryPreviousCost,
MAX(QueryNow.CTR) - MAX(QueryPrevious.CTR) AS Difference,MAX(QueryNow.CTR) - MAX(QueryPrevious.CTR) AS Baseline
FROM  
(
select *  from SEMReportDataInfo where SEAccountID=#seaccountid# and ScheduleDate=#queryNowDate# and KeywordID in (
select 
DISTINCT Top #topnum# keywordid
from 
(
Select ROW_NUMBER()Over(order by ctr desc) as num,* from SEMReportDataInfo 
Where SEAccountID=#seaccountid# and ScheduleDate=#queryNowDate#
)
QueryNow
left join 
(
Select ROW_NUMBER()Over(order by ctr desc) as num,* from SEMReportDataInfo
Where SEAccountID=#seaccountid# and ScheduleDate=#queryPreviousDate#
)
QueryPrevious
on QueryNow.CampaignID =QueryPrevious.CampaignID and QueryNow.AdgroupID=QueryPrevious.AdgroupID and QueryNow.KeywordID=QueryPrevious.KeywordID
where (QueryNow.num<=#topnum# or QueryPrevious.num<=#topnum#)
)
) 
AS QueryNow
LEFT JOIN
(SELECT * FROM SEMReportDataInfo WHERE ScheduleDate=#queryPreviousDate# AND SEMReportDataInfo.seaccountid=#seaccountid#) AS QueryPrevious
ON QueryNow.CampaignID=QueryPrevious.CampaignID  AND QueryNow.AdgroupID=QueryPrevious.AdgroupID AND QueryNow.KeywordID=QueryPrevious.KeywordID
GROUP BY QueryNow.Keyword ,QueryNow.KeywordID
HAVING ABS(MAX(QueryNow.CTR)-MAX(QueryPrevious.CTR))>=0
ORDER BY Baseline DESC";
        }


     
    }
}
