/*
 * Joins two bound numbers into hours-and-minutes text. For example, 2 and 15 give "2小时15分".
 */
namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Common
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    public class TimeLeftToRightConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            string time = "";
            // If either input is still UnsetValue, the result is an empty string rather than
            // partial text.
            if (!values[0].Equals(DependencyProperty.UnsetValue) && !values[1].Equals(DependencyProperty.UnsetValue))
            {
                time = values[0] + "小时" + values[1] + "分";
            }
            return time;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
