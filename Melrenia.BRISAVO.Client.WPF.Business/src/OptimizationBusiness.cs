/*
 * Reads KPI configuration and per-OUID KPIs from `_objectContext`, and builds filtered, sorted
 * queries over `KPIWarningDataClient` rows for counting and paging. The public count and page
 * methods call `GetWarnQueryByKPI`, which gets a base query from `GetWarnDataByAccount` and adds a
 * threshold filter chosen by the KPI's `KPIMemo`. `GetWarnDataByAccount` filters by account, the
 * optimization flag and an optional keyword, then narrows to the most recent date window within
 * seven days that has any rows. A `KPIMemo` matching no case yields a null query, which callers
 * turn into 0 or an empty result. Failures are logged and rethrown wrapped at each layer.
 */
using System; 
using System.Collections.Generic;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels ;

namespace Melrenia.BRISAVO.Client.WPF.Business
{
    /// <summary>
    /// Every query here goes through the inherited `_objectContext`.
    /// </summary>
    public class OptimizationBusiness : BaseBusiness
    {
        /// <summary>
        /// 获取优化项配置
        /// </summary>
        /// <returns></returns>
        public List<KPIBases> GetKPIBases()
        {
            try
            {
                // `ToList` runs the query at once, so database errors surface inside this try
                // block.
                return _objectContext.KPIBases.ToList();
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("OptimizationBusiness-->GetKPIBases", ex));
                // The original exception is kept as the inner exception of the one rethrown.
                throw new Exception("GetKPIBases异常", ex);
            }
        }

        /// <summary>
        /// 获取用户所有优化项
        /// </summary>
        /// <param name="OUID"></param>
        /// <returns></returns>
        public List<KPIs> GetKPIsByOUID(Guid OUID)
        {
            // `OUID` is stored as a string, so the Guid is converted before comparing, and
            // `Include` loads the related `KPIBases` with each KPI.
            return _objectContext.KPIs.Include("KPIBases").Where(i => i.OUID == OUID.ToString()).ToList();
        }

         
        /// <summary>
        /// 获取告警项数据长度
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="kpiQuery"></param>
        /// <param name="searchKeyWord"></param>
        /// <returns></returns>
        public int GetWarnLenghtByKpi(long? accountId, KPIs kpiQuery, string searchKeyWord)
        {
            int ret = 0;
            try
            {
                // A failure deeper down is logged by `GetWarnQueryByKPI`, again by the internal
                // method and once more here, so one error gives three log entries.
                ret = GetWarnLenghtBykpiInternal(kpiQuery, accountId, searchKeyWord);
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("OptimizationBusiness-->GetWarnTask", ex));
                throw new Exception("GetWarnTask异常", ex);
            }
            return ret;
        }

        private int GetWarnLenghtBykpiInternal(KPIs kpiQuery, long? accountId, string searchKeyWord)
        { 
            try
            {
                var warnQuery = GetWarnQueryByKPI(kpiQuery, accountId, searchKeyWord);
                // The query is null only when `KPIMemo` matched no case in `GetWarnQueryByKPI`.
                if (warnQuery != null)
                {
                    //任务明细
                    return warnQuery.Count();
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("OptimizationBusiness-->CompareKPIByAccount", ex));
                throw new Exception("GetKPIWarningDataClient数据分页异常", ex);
            }
        }

        /// <summary>
        /// 根据条件取分页数据
        /// </summary>
        /// <param name="kpiQuery"></param>
        /// <param name="pageCount"></param>
        /// <param name="selectPageSize"></param>
        /// <param name="accountID"></param>
        /// <param name="searchKeyWord"></param>
        /// <returns></returns>
        public IQueryable<KPIWarningDataClient> GetPageSizeWarnDataByKPI(KPIs kpiQuery, int pageCount, int selectPageSize, long? accountID, string searchKeyWord)
        {
          
            try
            {
                var warnQuery = GetWarnQueryByKPI(kpiQuery, accountID, searchKeyWord);
                if (warnQuery != null)
                {
                    // Skips `selectPageSize * pageCount` rows and takes `pageCount` rows; for
                    // example `selectPageSize` 2 and `pageCount` 10 skip 20 rows and return the
                    // next 10.
                    return warnQuery.Skip(selectPageSize * pageCount).Take(pageCount).AsQueryable();
                }
                else
                {
                    // An empty queryable instead of null lets callers enumerate the result without
                    // a null check.
                    List<KPIWarningDataClient> retQuery = new List<KPIWarningDataClient>();
                    return retQuery.AsQueryable();
                }

            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("OptimizationBusiness-->GetPageSizeWarnDataByKPI", ex));
                throw new Exception("GetKPIWarningDataClient数据分页异常", ex);
            }
        }

        /// <summary>
        /// 根据条件取告警数据
        /// </summary>
        /// <param name="kpiQuery"></param>
        /// <param name="accountId"></param>
        /// <param name="searchKeyWord"></param>
        /// <returns></returns>
        private IQueryable<KPIWarningDataClient> GetWarnQueryByKPI(KPIs kpiQuery, long? accountId, string searchKeyWord)
        {
            IQueryable<KPIWarningDataClient> ret;

            try
            {
                var warnQuery = GetWarnDataByAccount(accountId, searchKeyWord);

                // Matching is by exact string, so any other `KPIMemo`, including null, falls to
                // the default.
                switch (kpiQuery.KPIMemo)
                {
                    case "平均排名":
                        {
                            // A `MaxValue` of 0 means only the lower bound applies: with
                            // `MinValue` 3, rows with `AveRanking` below 3 are kept, while
                            // `MaxValue` 10 would also keep rows above 10.
                            if (kpiQuery.MaxValue == 0)
                            {
                                ret = warnQuery.Where(i => i.AveRanking < kpiQuery.MinValue).OrderByDescending(i => i.AveRanking);
                            }
                            else
                            {
                                ret = warnQuery.Where(i => i.AveRanking < kpiQuery.MinValue || i.AveRanking > kpiQuery.MaxValue).OrderByDescending(i => i.AveRanking);
                            }
                            break;
                        }

                    case "CPC":
                        {
                            if (kpiQuery.MaxValue == 0)
                            {
                                // Rows whose CPC is exactly 0 are left out in both branches;
                                // ranking and CPC results sort highest first.
                                ret = warnQuery.Where(i => i.CPC < kpiQuery.MinValue && i.CPC != 0).OrderByDescending(i => i.CPC);
                            }
                            else
                            {
                                ret = warnQuery.Where(i => (i.CPC < kpiQuery.MinValue || i.CPC > kpiQuery.MaxValue) && i.CPC != 0).OrderByDescending(i => i.CPC);
                            }
                            break;
                        }

                    case "得分":
                        {
                            if (kpiQuery.MaxValue == 0)
                            {
                                // Unlike ranking and CPC, score results sort lowest first, and
                                // zero scores are not excluded.
                                ret = warnQuery.Where(i => i.Score < kpiQuery.MinValue).OrderBy(i => i.Score);
                            }
                            else
                            {
                                ret = warnQuery.Where(i => i.Score < kpiQuery.MinValue || i.Score > kpiQuery.MaxValue).OrderBy(i => i.Score);
                            }
                            break;
                        }

                    case "点击率":
                        {
                            if (kpiQuery.MaxValue == 0)
                            {
                                // Rows with a CTR of 0 are left out, as with CPC, and results sort
                                // lowest first.
                                ret = warnQuery.Where(i => i.CTR < kpiQuery.MinValue && i.CTR != 0).OrderBy(i => i.CTR);
                            }
                            else
                            {
                                ret = warnQuery.Where(i => (i.CTR < kpiQuery.MinValue || i.CTR > kpiQuery.MaxValue) && i.CTR != 0).OrderBy(i => i.CTR);
                            }
                            break;
                        }

                    default:
                        // A null here reaches the callers, which check for it.
                        ret = null;
                        break;
                }
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("OptimizationBusiness-->GetWarnQueryByKPI", ex));
                throw new Exception("GetWarnQueryByKPI异常", ex);
            }

            return ret;
        }

        private IQueryable<KPIWarningDataClient> GetWarnDataByAccount(long? accountId, string searchKeyWord)
        {
            // `DateTime.Now.Date` is local midnight, so each step back in the loop below starts at
            // the beginning of a local day.
            var today = DateTime.Now.Date;
            var warnQuery = GetKPIWarningDataClient();
            bool isSearchStr = false;

            if (!string.IsNullOrWhiteSpace(searchKeyWord))
            {
                isSearchStr = true;
            }

            // 账户筛选
            warnQuery = warnQuery.Where(o => o.SEAccountID == accountId && o.IsOptimization == true);

           
            if (isSearchStr)
            {
                // Both sides are upper-cased so the keyword match ignores case.
                warnQuery = warnQuery.Where(i => i.SEKeyWordName.ToUpper().Contains(searchKeyWord.ToUpper()));
            }
          
            try
            {  
                //从今天开始明细里查找是否存在优化项数据（时间范围是7天）
                DateTime time;
                // Tries windows starting today, then yesterday, and so on back six days, and keeps
                // the first one that has rows. If the newest rows are two days old, iterations 0
                // and 1 count 0 and iteration 2 applies `ScheduleDate >= today - 2`. If no window
                // has rows, no date filter is added.
                for (int i = 0; i < 7; i++)
                {
                    time = today.AddDays(-i);

                    // Each `Count` runs a separate database query at once, so this loop can send
                    // up to seven queries.
                    var queryCount = warnQuery.Where(o => o.ScheduleDate >= time).Count();

                    if (queryCount != 0)
                    {
                        // The lambda captures the `time` variable rather than its current value.
                        // The `break` right after it keeps `time` at the matched date when the
                        // deferred query runs later.
                        warnQuery = warnQuery.Where(o => o.ScheduleDate >= time);
                        break;
                    }
                }
            }
            catch(Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("OptimizationBusiness-->GetWarnQueryByKPI .IsOptimization", ex));
                throw new Exception("GetWarnQueryByKPI .IsOptimization", ex);
            }

            return warnQuery;
        }

        /// <summary>
        /// Returns the whole set with no filter, so callers compose their own conditions before it
        /// runs.
        /// </summary>
        public IQueryable<KPIWarningDataClient> GetKPIWarningDataClient()
        {

            return _objectContext.KPIWarningDataClient;
        }

        public int GetWarnCountByKpi(long? accountId, KPIs kpiQuery, string searchKeyWord)
        {
            int ret = 0;
            try
            {
                // Does the same work as `GetWarnLenghtByKpi` through the same internal method,
                // with the same logging.
                ret = GetWarnLenghtBykpiInternal(kpiQuery, accountId, searchKeyWord);
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, new Exception("OptimizationBusiness-->GetWarnTask", ex));
                throw new Exception("GetWarnTask异常", ex);
            }
            return ret;
        }
    }
}
