/*
 * Converts between campaign periods and the start/end point pairs used by a weekday-by-time matrix
 * control. Each period becomes one VectorValue: its X is WeekDay and its Y is a time-of-day
 * string. ConvertBack parses those strings back onto the fixed date 2000-01-01. Only the time of
 * day and the start point's weekday survive a round trip. A null or wrongly typed value in either
 * direction produces an empty collection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Models;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Converters
{
    public class CampaignPeriodConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            VectorValueCollection matrixValueCollection = new VectorValueCollection();
            IEnumerable<CampaignPeriod> periodList = value as IEnumerable<CampaignPeriod>;
            if (periodList != null)
            {
                foreach (CampaignPeriod period in periodList)
                {
                    int pauseWeekDay = period.WeekDay;
                    int openWeekDay = period.WeekDay;
                    string pauseOxisY = period.StartDate.ToString("HH:mm:ss");
                    // The end point is stored one hour before EndDate, and ConvertBack adds that
                    // hour back. For example, weekday 1 with 08:00–10:00 becomes (1,"08:00:00") to
                    // (1,"09:00:00").
                    string openOxisY = period.EndDate.AddHours(-1).ToString("HH:mm:ss");
                    MatrixValue pauseValue = new MatrixValue { XValue = pauseWeekDay, YValue = pauseOxisY };
                    MatrixValue openValue = new MatrixValue { XValue = openWeekDay, YValue = openOxisY };
                    matrixValueCollection.Add(new VectorValue { StartValue = pauseValue, EndValue = openValue });

                }
            }
            return matrixValueCollection;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            VectorValueCollection matrixValueCollection = value as VectorValueCollection;
            List<CampaignPeriod> periodList = new List<CampaignPeriod>();
            if (matrixValueCollection != null)
            {
                foreach (VectorValue vectorValue in matrixValueCollection)
                {
                    CampaignPeriod period = new CampaignPeriod();

                    MatrixValue startMatrix = vectorValue.StartValue as MatrixValue;
                    MatrixValue endMatrix = vectorValue.EndValue as MatrixValue;

                    // The weekday is taken from the start point only; the end point's XValue is
                    // ignored.
                    period.WeekDay = int.Parse(startMatrix.XValue.ToString());
                    period.StartDate = DateTime.Parse(string.Format("2000-01-01 {0}", startMatrix.YValue));
                    // Undoes the hour subtracted in Convert. An EndDate at 00:00 becomes
                    // "23:00:00" and comes back as 2000-01-02 00:00, one day after the start date.
                    period.EndDate = DateTime.Parse(string.Format("2000-01-01 {0}", endMatrix.YValue)).AddHours(1);
                    periodList.Add(period);
                }
            }
            return periodList;
        }
    }
}
