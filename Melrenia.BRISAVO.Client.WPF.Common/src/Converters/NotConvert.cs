using System;
using System.Globalization;
using System.Windows.Data;

namespace Melrenia.BRISAVO.Client.WPF.Common.Converters
{
    /// <summary>
    /// Negates a bool, both ways.
    /// </summary>
    public class NotConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool && (bool)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool && (bool)value);
        }
    }
}
