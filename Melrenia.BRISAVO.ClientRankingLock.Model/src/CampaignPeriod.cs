using System.Collections.Generic;

namespace Melrenia.BRISAVO.ClientRankingLock.Model
{
      /// <summary>
      /// 推广计划生效时间对象
      /// </summary>
    public class CampaignPeriod
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CampaignPeriod()
        {
            // Starts empty so callers can add periods without a null check, though the public
            // setter can replace it.
            this.PeriodTimes = new List<PeriodTime>();
        }
        /// <summary>
        /// 生效时间集合
        /// </summary>
        public List<PeriodTime> PeriodTimes { get; set; }
        /// <summary>
        /// 推广计划ID
        /// </summary>
        public long CampaignID { get; set; }
    }
}
