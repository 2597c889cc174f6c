using System;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.Common
{
    /// <summary>
    /// One data point in a monitoring series: the average ranking, clicks and cost at a single show
    /// time.
    /// </summary>
    public class MonitorShowDataDetail
    {
        /// <summary>
        /// 展现的时间点
        /// </summary>
        public DateTime showTime { get; set; }

        /// <summary>
        /// 平均排名
        /// </summary>
        public double AvgRanking { get; set; }
        /// <summary>
        /// 平均点击量
        /// </summary>
        public double AvgClks { get; set; }
        /// <summary>
        /// 平均消费
        /// </summary>
        public double AvgCost { get; set; }
    }

}
