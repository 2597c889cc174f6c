using System;

namespace Melrenia.BRISAVO.ClientRankingLock.Model
{
      /// <summary>
      /// 时间对象
      /// </summary>
    public class PeriodTime
    {
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime { get; set; }
        /// <summary>
        /// 周
        /// </summary>
        public int WeekDay { get; set; }
    }
}
