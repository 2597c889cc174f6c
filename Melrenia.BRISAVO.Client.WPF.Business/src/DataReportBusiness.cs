/*
 * Keeps a local cache of Baidu keyword performance reports for each search-engine account, and
 * reads from that cache. Readers first call GetSEMReportDataInfoByTimeSpan, which finds the days
 * in a range with no cached detail rows, groups them into runs of consecutive days, and calls
 * GetDataReport for each run. GetDataReport asks the Baidu adapter for a report, checks once
 * whether it is ready, and downloads it by URL. InsertCacheSemReport then parses the
 * comma-separated rows into SEMReportDataInfo, writes daily totals to SEMReportDataByDay, records
 * runLog entries, and stores a scored KPIWarningDataClient row for each keyword. Each method opens
 * its own local MelreNia_ClientEntities context.
 */
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Server.Common;
using Melrenia.BRISAVO.SEMAPI;
using Melrenia.SEMAPI.Baidu;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Melrenia.BRISAVO.Client.WPF.Business
{
    public class DataReportBusiness:BaseBusiness
    {
        
        public List<SEMReportDataByDay> GetSEMReportDataByDay(long SeAccountId, DateTime dtBegin, DateTime dtEnd, out string errorMessage)
        {
            errorMessage = "";
            List<SEMReportDataByDay> lst = new List<SEMReportDataByDay>();
            // Fills any missing days in the cache before querying. The out value from this call is
            // what the caller receives, because nothing below changes it.
            GetSEMReportDataInfoByTimeSpan(SeAccountId, dtBegin, dtEnd, out errorMessage);
            using (MelreNia_ClientEntities clientEntities = MelreNia_ClientEntities.GetEntityUseLocalDataSource())
            {
                // AveRanking is weighted by impressions, not a plain average: rows ranked 2 with
                // 100 impressions and 4 with 300 give (200 + 1200) / 400 = 3.5. BETWEEN includes
                // both end days.
                lst = clientEntities.ExecuteStoreQuery<SEMReportDataByDay>("SELECT ScheduleDate"
                                                                                +",  SEAccountID"
                                                                                + ",  SEAccountName"
                                                                                + ",  SUM(Click) as Click"
                                                                                + ",  SUM(Impression) as Impression"
                                                                                + ",  SUM(Cost) as Cost"
                                                                                + ",  SUM(AveRanking * Impression) / SUM(Impression) as AveRanking"
                                                                                + ",  CPC"
                                                                                + ",  CPM"
                                                                                + ",  CTR"
                                                                                + " FROM SEMReportDataInfo WHERE SEAccountID =" + SeAccountId 
                                                                                + " AND ScheduleDate BETWEEN '" + dtBegin.ToString("yyyy-MM-dd")+"' AND '"+dtEnd.ToString("yyyy-MM-dd")+ "'" 
                                                                                + " GROUP BY ScheduleDate,  SEAccountID, SEAccountName").ToList();
            }
            return lst;
        }

        /// <summary>
        /// 获取SEM数据
        /// </summary>
        /// <param name="SeAccountId"></param>
        /// <param name="dtBegin"></param>
        /// <param name="dtEnd"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<SEMReportDataInfo> GetSEMReportDataInfo(long SeAccountId, DateTime dtBegin, DateTime dtEnd, out string errorMessage)
        {
            errorMessage = "";
            List<SEMReportDataInfo> lstSemReportDataInfo = new List<SEMReportDataInfo>();
            // Unlike GetSEMReportDataByDay, this reads only what is already cached and does not
            // refresh it. A failing query returns an empty list and puts the exception message in
            // errorMessage.
            try
            {
                using (MelreNia_ClientEntities clientEntities = MelreNia_ClientEntities.GetEntityUseLocalDataSource())
                {
                    lstSemReportDataInfo = clientEntities.ExecuteStoreQuery<SEMReportDataInfo>("SELECT * FROM SEMReportDataInfo WHERE SEAccountID =" + SeAccountId + " AND ScheduleDate BETWEEN '" + dtBegin.ToString("yyyy-MM-dd") + "' AND '" + dtEnd.ToString("yyyy-MM-dd") + "'").ToList();
                }
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
            }
            return lstSemReportDataInfo;
        }
        /// <summary>
        /// 获取通用数据
        /// </summary>
        /// <param name="SeAccountId">查询缓存账户ID</param>
        /// <param name="errorMessage"></param>
        public void GetDataReportCommon(long SeAccountId, out string errorMessage)
        {
            errorMessage = "";
            DateTime dtEnd;
            DateTime dtBegin;
            DateTime dtNow = DateTime.Now;
            // Formatting to yyyy-MM-dd and parsing back drops the time of day, giving yesterday at
            // midnight. For example, a run on the 10th at 15:00 yields the 9th at 00:00.
            dtEnd = DateTime.Parse(dtNow.AddDays(-1).ToString("yyyy-MM-dd"));            
            // Going six days back makes a seven-day window that includes both ends, for example
            // the 3rd through the 9th.
            dtBegin = dtEnd.AddDays(-6);
            // Only warms the cache; the caller gets nothing back but errorMessage.
            GetSEMReportDataInfoByTimeSpan(SeAccountId, dtBegin, dtEnd, out errorMessage);            
        }

        /// <summary>
        /// 获取时间段中，没有缓存的数据，并且缓存数据
        /// </summary>
        /// <param name="SeAccountId"></param>
        /// <param name="dtBegin"></param>
        /// <param name="dtEnd"></param>
        /// <param name="errorMessage"></param>
        private void GetSEMReportDataInfoByTimeSpan(long SeAccountId, DateTime dtBegin, DateTime dtEnd, out string errorMessage)
        {
            errorMessage = "";
            List<TimeModel> lstmodels = new List<TimeModel>();
            using (MelreNia_ClientEntities clientEntities = MelreNia_ClientEntities.GetEntityUseLocalDataSource())
            {
                // Collects the days in the range that already have at least one cached detail row
                // for this account.
                lstmodels = clientEntities.ExecuteStoreQuery<TimeModel>($"SELECT distinct ScheduleDate as scheduledate FROM SEMReportDataInfo WHERE SEAccountID = {SeAccountId} AND ScheduleDate BETWEEN '{dtBegin.ToString("yyyy-MM-dd")}' AND '{dtEnd.ToString("yyyy-MM-dd")}'").ToList();
            }
            {
                List<TimePair> lsttimepairs = new List<TimePair>();
                {
                    // Builds (begin, end) pairs of consecutive missing days. A pair with a null
                    // EndDate is still open: a cached day closes it at the day before, and the
                    // next missing day opens a new pair. For example, the range 1st–7th with the
                    // 3rd and 4th cached gives (1st, 2nd) and (5th, open).
                    if (lstmodels != null && lstmodels.Count > 0)
                    {
                        List<DateTime> dtExitsts = lstmodels.Select(t => t.scheduledate).ToList();
                        // Contains uses exact DateTime equality, so dtBegin must be at midnight to
                        // match the stored dates. Otherwise every day counts as missing.
                        for (DateTime dtime = dtBegin; dtime <= dtEnd; dtime = dtime.AddDays(1))
                        {
                            if (dtExitsts.Contains(dtime))
                            {
                                if (lsttimepairs.Count > 0)
                                {
                                    if (lsttimepairs.Last().EndDate == null)
                                    {
                                        lsttimepairs.Last().EndDate = dtime.AddDays(-1);
                                    }
                                }
                            }
                            else
                            {
                                if (lsttimepairs.Count > 0)
                                {
                                    // While a pair is open, further missing days just extend it,
                                    // so nothing is added.
                                    if (lsttimepairs.Last().EndDate != null)
                                    {
                                        lsttimepairs.Add(new TimePair
                                        {
                                            BeginDate = dtime,
                                            EndDate = null,
                                        });
                                    }
                                }
                                else
                                {
                                    lsttimepairs.Add(new TimePair
                                    {
                                        BeginDate = dtime,
                                        EndDate = null,
                                    });
                                }
                            }
                        }
                    }
                    else
                    {
                        // When nothing in the range is cached, the whole range is fetched as one
                        // pair.
                        lsttimepairs.Add(new TimePair
                        {
                            BeginDate = dtBegin,
                            EndDate = dtEnd
                        });
                    }
                    foreach (TimePair pair in lsttimepairs)
                    {
                        // A pair still open after the loop runs to the end of the range, so (5th,
                        // open) becomes (5th, 7th).
                        if (pair.EndDate == null)
                        {
                            pair.EndDate = dtEnd;
                        }
                        // Each pair is fetched separately. errorMessage is overwritten on every
                        // call, so only the last pair's message reaches the caller.
                        GetDataReport(SeAccountId, pair.BeginDate, pair.EndDate.Value, out errorMessage);
                    }
                }
            }
        }
        /// <summary>
        /// 更新搜索引擎账户报表数据
        /// </summary>
        /// <param name="SeAccountId">查询缓存账户ID</param>
        /// <param name="dtBegin">查询开始日期</param>
        /// <param name="dtEnd">查询截至日期</param>
        /// <param name="errorMessage"></param>
        public void GetDataReport(long SeAccountId, DateTime dtBegin, DateTime dtEnd, out string errorMessage)
        {
            errorMessage = "";
            // SeAccountId must match one of the accounts GetAccounts returns, because the found
            // account's fields are read directly below.
            var account = GetAccounts().Where(o => o.SEAccountID == SeAccountId).FirstOrDefault();
            var adapter = getAdapterBySearchEngineId(account.SearchEngineID, account);
            // Only Baidu accounts are handled. For any other engine, or when there is no adapter,
            // the method returns without fetching or storing anything.
            if (adapter != null && adapter.SearchEngineType == Melrenia.BRISAVO.Client.DataModels.SearchEngineType.Baidu)
            {
                var baiduAdapter = adapter as BaiduAdapter;
                string fileUrl = "";
                string reportId = "";
                // Requests a keyword-level performance report for the date range. The adapter
                // reports failure through errorMessage, and a non-empty message stops the method
                // here.
                reportId = baiduAdapter.getAdapterProfessionalReportId(account, ESEMDataFormatType.WORD_KEYWORD_PERFORMANCE_REPORT, dtBegin, dtEnd, 0, ref errorMessage);
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    return;
                }
                if (!string.IsNullOrEmpty(reportId))
                {
                    bool isReady = false;
                    // The state is checked once, with no wait or retry. A report that is not yet
                    // generated leaves these days uncached until a later call finds the same gap
                    // again.
                    baiduAdapter.getAdapterReportState(reportId, ref isReady, ref errorMessage);
                    if (isReady)
                    {
                        // This URL is what SaveDataReportToLocalDB downloads; an empty URL ends
                        // the method with nothing stored.
                        fileUrl = baiduAdapter.getAdapterReportFileUrl(reportId, ref errorMessage);
                        if (string.IsNullOrEmpty(fileUrl))
                        {
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                SaveDataReportToLocalDB(fileUrl, SeAccountId, account.AccountName);
            }
        }
        /// <summary>
        /// http获取报表，然后插入数据库
        /// </summary>
        /// <param name="strUrl"></param>
        /// <param name="SeAccountId"></param>
        /// <param name="AccountName"></param>
        private void SaveDataReportToLocalDB(string strUrl,long SeAccountId ,string AccountName)
        {
            // The whole report is downloaded as text before any parsing. A failed request throws a
            // WebException out of this method, and nothing is written.
            string reportText = GetHttpResponse(strUrl);
            InsertCacheSemReport(reportText, SeAccountId, AccountName);
        }
        /// <summary>
        /// http请求
        /// </summary>
        /// <param name="url">路径</param>
        /// <returns>返回字符串</returns>
        private string GetHttpResponse(string url)
        {
            WebRequest request = WebRequest.Create(url);
            WebResponse response = request.GetResponse();
            var responseStream = response.GetResponseStream();
            // Encoding.Default decodes with the platform's default encoding rather than a fixed
            // one, so non-ASCII names in the report are read in that encoding.
            StreamReader sr = new StreamReader(responseStream, Encoding.Default);
            return sr.ReadToEnd();
        }

        /// <summary>
        /// Parses the downloaded report and writes it to the local cache. It then derives daily
        /// totals and per-keyword KPI scores from the same parsed rows, not from earlier cached
        /// data.
        /// </summary>
        private void InsertCacheSemReport(string reportText, long SeAccountId, string AccountName)
        {
            // Removing every \r, turning \n into \r\n and splitting on \n leaves each line except
            // the last ending in \r. That is why the last column is trimmed before its "--" test
            // below. Tabs are stripped from all fields.
            string[] arrLines = reportText.Replace("\r", "").Replace("\n", "\r\n").Replace("\t", "").Split('\n');
            // Only lines with exactly 14 comma-separated fields are kept, so blank lines and any
            // row with a comma inside a name are skipped. Rows dated today are also dropped,
            // leaving only completed days. Field 8 is not read. A "--" in a numeric column becomes
            // 0. Dates are cut to midnight so they match the cache queries. double.Parse accepts
            // the trailing \r on the last field.
            var listSEMReportDataInfo = arrLines.Select(x => new { str = x, data = x.Split(',') })
                                            //去掉头列，不插入数据库
                                            .Where(o => o.data.Count() == 14 && (!o.data[0].Equals("日期") && !o.data[0].Equals(DateTime.Now.ToString("yyyy-MM-dd"))))
                                            .Select(o => new SEMReportDataInfo
                                            {
                                                ScheduleDate = DateTime.Parse(DateTime.Parse(o.data[0]).ToString("yyyy-MM-dd")),
                                                SEAccountID = long.Parse(o.data[1]),
                                                SEAccountName = o.data[2],
                                                SECampaignID = long.Parse(o.data[3]),
                                                SECampaignName = o.data[4],
                                                SEAGroupID = long.Parse(o.data[5]),
                                                SEAGroupName = o.data[6],
                                                SEKeywordID = long.Parse(o.data[7]),
                                                SEKeywordName = o.data[9],
                                                Impression = o.data[10] == "--" ? 0 : decimal.Parse(o.data[10]),
                                                Click = o.data[11] == "--" ? 0 : decimal.Parse(o.data[11]),
                                                Cost = o.data[12] == "--" ? 0 : double.Parse(o.data[12]),
                                                AveRanking = o.data[13].TrimEnd('\r') == "--" ? 0 : double.Parse(o.data[13]),
                                                TerminalType = (int)TerminalType.All
                                            })
                                            .ToList();
            using (MelreNia_ClientEntities local = MelreNia_ClientEntities.GetEntityUseLocalDataSource())
            {
                // Each distinct day in the report is handled as one unit for runLog bookkeeping
                // and for daily totals.
                var lstScheduleDate = listSEMReportDataInfo.Select(o => o.ScheduleDate).Distinct().ToList();
                foreach (DateTime i in lstScheduleDate)
                {
                    // Clears any earlier runLog entry for this account (ParentType 0) and day, so
                    // the insert below leaves exactly one entry per day.
                    local.ExecuteStoreCommand("delete from runLog where ParentID = " + SeAccountId + " and ParentType = 0 and ScheduleDate = '" + i.ToString("yyyy-MM-dd") + "'");
                }
                foreach (var item in listSEMReportDataInfo)
                {
                    local.SEMReportDataInfo.AddObject(item);
                }
                // Detail rows are saved before the runLog entries are written, so a failed save
                // leaves no runLog entry for these days.
                local.SaveChanges();
                foreach (DateTime i in lstScheduleDate)
                {
                    // Stamps each day with the database server's current time through GETDATE().
                    local.ExecuteStoreCommand("insert into runLog(ParentID, ParentType, ScheduleDate, RunTime)values(" + SeAccountId + "," + 0 + ",'" + i.ToString("yyyy-MM-dd") + "',GETDATE())");
                }
                var listSEMReportDataByDay = new List<SEMReportDataByDay>();
                foreach (var item in lstScheduleDate)
                {
                    // Totals are summed in memory from this report's parsed rows only.
                    var semreportdatabyday = new SEMReportDataByDay
                    {
                        ScheduleDate = item,
                        SEAccountID = SeAccountId,
                        SEAccountName = AccountName,
                        Click = listSEMReportDataInfo.Where(o => o.ScheduleDate == item).Sum(o => o.Click),
                        Impression = listSEMReportDataInfo.Where(o => o.ScheduleDate == item).Sum(o => o.Impression),
                        Cost = listSEMReportDataInfo.Where(o => o.ScheduleDate == item).Sum(o => o.Cost),
                    };
                    // Impression-weighted average ranking, rounded to two places; rankings 2 and 4
                    // with 100 and 300 impressions give 3.5. A day with zero impressions gets 0
                    // instead of dividing by zero.
                    semreportdatabyday.AveRanking = semreportdatabyday.Impression == 0 && semreportdatabyday.Impression != null ? 0 : Math.Round(listSEMReportDataInfo.Where(o => o.ScheduleDate == item).Sum(o => o.AveRanking.Value * (double)o.Impression.Value) / (double)semreportdatabyday.Impression.Value, 2);
                    listSEMReportDataByDay.Add(semreportdatabyday);
                }
                foreach (var item in listSEMReportDataByDay)
                {
                    local.SEMReportDataByDay.AddObject(item);
                }
                // Saves the daily totals as a second batch, after the detail rows.
                local.SaveChanges();
                Services.WCF.ServiceReferences.BRISAVOService.KeywordCalculateModel kcm = new Services.WCF.ServiceReferences.BRISAVOService.KeywordCalculateModel();
                // The scoring rules are fetched from the BRISAVO service once per report and
                // applied to every keyword row below.
                kcm = new Services.WCF.ServiceReferences.BRISAVOReferences().BRISAVOService.GetKeywordCalculateModel();
                foreach (DateTime i in lstScheduleDate)
                {
                    local.ExecuteStoreCommand("delete from runLog where ParentID = " + SeAccountId + " and ParentType = 0 and ScheduleDate = '" + i.ToString("yyyy-MM-dd") + "'");
                }
                local.SaveChanges();
                foreach (var item in listSEMReportDataInfo)
                {
                    // Rates are rounded to two places and set to 0 when their divisor is 0. CPC is
                    // cost per click, CPM is cost divided by impressions, and CTR is clicks
                    // divided by impressions. For example, cost 30, 20 clicks and 600 impressions
                    // give CPC 1.5, CPM 0.05 and CTR 0.03.
                    var kpiwarningdataclient = new KPIWarningDataClient
                    {
                        ScheduleDate = item.ScheduleDate,
                        SEAccountID = item.SEAccountID,
                        SEAccountName = item.SEAccountName,
                        SECampaignID = item.SECampaignID,
                        SECampaignName = item.SECampaignName,
                        SEAdGroupID = item.SEAGroupID,
                        SEAdGroupName = item.SEAGroupName,
                        SEKeyWordID = item.SEKeywordID,
                        SEKeyWordName = item.SEKeywordName,
                        Click = item.Click,
                        Cost = item.Cost,
                        AveRanking = item.AveRanking,
                        Impression = item.Impression,
                        CPC = item.Click == 0 && item.Click != null ? 0 : Math.Round(item.Cost.Value / (double)item.Click.Value, 2),
                        CPM = item.Impression == 0 && item.Impression != null ? 0 : Math.Round(item.Cost.Value / (double)item.Impression.Value, 2),
                        CTR = item.Impression == 0 && item.Impression != null ? 0 : Math.Round((double)item.Click.Value / (double)item.Impression.Value, 2),
                    };
                    double score = 0;
                    //取基本值
                    foreach (var function in kcm.listLinarFunctionDef)
                    {
                        //itemsIndex=2，CPC值
                        if (function.IndicatorID == (int)ImpMethod1Indicator.CPC)
                        {
                            // Takes the score of the first CPC rule whose range holds the CPC:
                            // above MinValue and at most MaxValue. A comparison with a null bound
                            // is false, so the separate null cases make that side of the range
                            // open. For example, CPC 1.5 matches Min 1 with Max 2, but not Min
                            // 1.5.
                            if (function.MaxValue >= kpiwarningdataclient.CPC && function.MinValue < kpiwarningdataclient.CPC
                                    || function.MaxValue >= kpiwarningdataclient.CPC && function.MinValue == null
                                    || function.MinValue < kpiwarningdataclient.CPC && function.MaxValue == null)
                            {
                                score = function.Score.Value;
                                break;
                            }
                        }
                    }
                    // When no rule matches, or the matching rule scores 0, the score falls back to
                    // 60.
                    if (score == 0)
                    {
                        score = 60;
                    }
                    //再计算行业权重
                    foreach (var weighting in kcm.listIndicatorIndustryWeight)
                    {
                        if (weighting.IndicatorID == (int)ImpMethod1Indicator.CPC)
                        {
                            // Every CPC weight in the list is applied in turn, so two such weights
                            // multiply together.
                            score *= weighting.Weight.Value;
                        }
                    }
                    // A fixed 18 is added after weighting; a base of 60 with weight 0.5 ends at 60
                    // × 0.5 + 18 = 48.
                    score += 18;
                    kpiwarningdataclient.Score = score;
                    kpiwarningdataclient.InitDate = DateTime.Now;
                    kpiwarningdataclient.IsOptimization = true;
                    local.KPIWarningDataClient.AddObject(kpiwarningdataclient);
                }
                // All KPI rows are saved in one final batch. The detail and daily rows saved
                // earlier stay committed if this save fails.
                local.SaveChanges();
            }
        }
    }

}
