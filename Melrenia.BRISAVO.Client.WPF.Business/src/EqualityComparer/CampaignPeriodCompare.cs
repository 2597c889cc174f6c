/*
 * Treats two campaign periods as equal when their weekday, start date and end date all match, so
 * hash-based sets or Distinct can drop repeated periods.
 */
using Melrenia.BRISAVO.Client.DataModels;
using System;
using System.Collections.Generic;

namespace Melrenia.BRISAVO.Client.WPF.Business.EqualityComparer
{
    public class CampaignPeriodCompare : IEqualityComparer<CampaignPeriod>
    {
        public bool Equals(CampaignPeriod x, CampaignPeriod y)
        {
            // A null on either side, even on both, counts as unequal.
            if (x == null || y == null)
                return false;
            return x.WeekDay == y.WeekDay &&
                   x.StartDate == y.StartDate &&
                   x.EndDate == y.EndDate;
        }

        public int GetHashCode(CampaignPeriod obj)
        {
            if (Object.ReferenceEquals(obj, null))
                return 0;
            return obj.WeekDay.GetHashCode() ^
                   obj.StartDate.GetHashCode() ^
                   obj.EndDate.GetHashCode();
        }
    }
}
