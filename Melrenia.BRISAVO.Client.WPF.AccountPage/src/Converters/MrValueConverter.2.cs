/*
 * Converts any bound value to one of two fixed Chinese labels: a "none" label for null and a
 * "present" label for every other value. Converting back is not supported and throws
 * NotSupportedException.
 */
using System;
using System.Windows.Data;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Converters
{
    public class MrValueConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return "无";
            else
                return "有";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion

    }
}
