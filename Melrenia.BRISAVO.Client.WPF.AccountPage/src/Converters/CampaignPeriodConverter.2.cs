/*
 * Converts between a sequence of CampaignPeriod items and a VectorValueCollection, where each
 * period becomes one vector of MatrixValue cells: X holds the weekday and Y holds an "H:mm" hour
 * string. The end cell stores the hour before EndDate, so the vector names the last occupied hour.
 * ConvertBack undoes this by adding the hour back. It rebuilds times on the fixed day 2000-01-01,
 * so only WeekDay and time of day survive a round trip.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using Melrenia.BRISAVO.Client.WPF.Common.Models;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Converters
{
    public class CampaignPeriodConverter : IValueConverter
    {
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Starts empty so a null or non-enumerable value yields an empty collection rather
            // than null.
            VectorValueCollection valueCollection = new VectorValueCollection();

            var campaginPeriods = value as IEnumerable<CampaignPeriod>;
            if (campaginPeriods != null)
            {
                foreach (var period in campaginPeriods)
                {
                    // Start and end share the weekday, so each vector lies within a single day's
                    // column.
                    var dayX = period.WeekDay;
                    var dayY = period.WeekDay;
                    var hourX = period.StartDate.ToString("H:mm");
                    // Example: a period ending 18:00 gives "17:00", the last hour the period
                    // fills. An EndDate of 00:00 gives "23:00" of the previous day.
                    var hourY = period.EndDate.AddHours(-1).ToString("H:mm");

                    var startValue = new MatrixValue() { XValue = dayX, YValue = hourX };
                    var endValue = new MatrixValue() { XValue = dayY, YValue = hourY };

                    valueCollection.Add(new VectorValue() { StartValue = startValue, EndValue = endValue });
                }
            }

            return valueCollection;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var valueCollection = value as VectorValueCollection;

            List<CampaignPeriod> campaginPeriods = new List<CampaignPeriod>();
            if (valueCollection != null)
            {
                foreach (var vv in valueCollection)
                {
                    var campaignPeriod = new CampaignPeriod();
                    var startValue = vv.StartValue as MatrixValue;
                    var endValue = vv.EndValue as MatrixValue;
                    // Throws if XValue is not an integer string or either cell is not a
                    // MatrixValue.
                    campaignPeriod.WeekDay = int.Parse(startValue.XValue.ToString());
                    // "H:mm" plus ":00" gives, for example, "2000-01-01 9:00:00", parsed as 09:00
                    // on the fixed date.
                    campaignPeriod.StartDate = DateTime.Parse(string.Format("2000-01-01 {0}:00", startValue.YValue));
                    // Example: "17:00" parses to 17:00 and becomes 18:00. "23:00" becomes
                    // 2000-01-02 00:00.
                    campaignPeriod.EndDate = DateTime.Parse(string.Format("2000-01-01 {0}:00", endValue.YValue)).AddHours(1);
                    campaginPeriods.Add(campaignPeriod);
                }
            }

            return campaginPeriods;
        }

        #endregion
    }
}
