/*
 * The inverse of BoolToIsVisibilityConverter: true gives Collapsed and false gives Visible. The
 * unboxing cast requires a real bool. ConvertBack always throws NotSupportedException, so the
 * binding must be one-way.
 */
using System;
using System.Windows.Data;
using System.Windows;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Converters
{
    public class BoolToNotVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((bool)value) return Visibility.Collapsed;
            else return Visibility.Visible;

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
