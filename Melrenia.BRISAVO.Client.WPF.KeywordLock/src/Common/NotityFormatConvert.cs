/*
 * Renders a TimeSpan as countdown text in minutes and seconds, leaving out the minutes part when
 * it is zero.
 */
namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Common
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    public class NotityFormatConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            TimeSpan span = (TimeSpan)value;
            // Minutes and Seconds are components, not totals. A 90-second span gives 1 and 30,
            // while a 45-second span takes the seconds-only format.
            if (span.Minutes > 0)
            {
                return string.Format("{0}分{1}秒后执行", span.Minutes, span.Seconds);
            }
            return string.Format("{0}秒后执行", span.Seconds);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
