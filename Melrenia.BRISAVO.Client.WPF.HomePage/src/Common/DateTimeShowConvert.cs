/*
 * Shows a bound DateTime as a yyyy/MM/dd string and passes null through unchanged; any other
 * non-null type fails the cast. ConvertBack returns the value as is, without parsing it back into
 * a DateTime.
 */
using System;
using System.Windows.Data;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.Common
{
    public class DateTimeShowConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                value = ((DateTime)value).ToString("yyyy/MM/dd");
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
