using System;
using System.Collections.Generic;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Business;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.Common
{
    /// <summary>
    /// The monitoring charts' data: the daily report of the seven days before today, for the whole
    /// account or per keyword. The report is fetched for the days the local cache lacks, through the
    /// account's stored authorization; the name and password the callers pass are not needed for it.
    /// </summary>
    public class KeywordMonitorGetData
    {
        private readonly DataReportBusiness dataReportBusiness = new DataReportBusiness();

        public List<MonitorShowData> GetMonitorDataByAccount(long seAccountId, string accountName, string password)
        {
            string errorMessage;
            List<SEMReportDataByDay> days = dataReportBusiness.GetSEMReportDataByDay(seAccountId, DateTime.Now.Date.AddDays(-7), DateTime.Now.Date.AddDays(-1), out errorMessage);
            List<MonitorShowData> result = new List<MonitorShowData>();
            if (days.Count > 0)
            {
                result.Add(new MonitorShowData
                {
                    AccountName = accountName,
                    KeywordName = accountName,
                    detailList = days.OrderBy(d => d.ScheduleDate).Select(d => new MonitorShowDataDetail
                    {
                        showTime = d.ScheduleDate.Date,
                        AvgRanking = d.AveRanking ?? 0,
                        AvgClks = (double)(d.Click ?? 0),
                        AvgCost = d.Cost ?? 0
                    }).ToList()
                });
            }
            return result;
        }

        public List<MonitorShowData> GetMonitorDataByKeyword(long seAccountId, string accountName, string password, List<long> seKeywordIds)
        {
            string errorMessage;
            DateTime begin = DateTime.Now.Date.AddDays(-7);
            DateTime end = DateTime.Now.Date.AddDays(-1);
            // Fills the cache for the days it lacks, then reads the keywords' rows from it.
            dataReportBusiness.GetSEMReportDataByDay(seAccountId, begin, end, out errorMessage);
            return dataReportBusiness.GetSEMReportDataInfo(seAccountId, begin, end, out errorMessage)
                .Where(r => seKeywordIds.Contains(r.SEKeywordID))
                .GroupBy(r => r.SEKeywordID)
                .Select(k => new MonitorShowData
                {
                    AccountName = accountName,
                    KeywordID = k.Key,
                    KeywordName = k.First().SEKeywordName,
                    detailList = k.GroupBy(r => r.ScheduleDate.Date).OrderBy(d => d.Key).Select(d =>
                    {
                        decimal impressions = d.Sum(r => r.Impression ?? 0);
                        return new MonitorShowDataDetail
                        {
                            showTime = d.Key,
                            // Average position weighted by impressions, as the account report has it.
                            AvgRanking = impressions == 0 ? 0 : d.Sum(r => (r.AveRanking ?? 0) * (double)(r.Impression ?? 0)) / (double)impressions,
                            AvgClks = (double)d.Sum(r => r.Click ?? 0),
                            AvgCost = d.Sum(r => r.Cost ?? 0)
                        };
                    }).ToList()
                }).ToList();
        }
    }
}
