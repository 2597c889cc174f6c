/*
 * One weekly time slot made of a weekday number plus start and end hours.
 */
using Melrenia.SEMAPI.Baidu.Common;

namespace Melrenia.SEMAPI.Baidu.Model
{
    public class ScheduleType
    {

        public int weekDay { get; set; }

        public long startHour { get; set; }

        public long endHour { get; set; }
    }

}
