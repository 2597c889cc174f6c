/*
 * Maps a boxed bool to Visible for true and Collapsed for false, for one-way bindings. A non-bool
 * value fails at the unboxing cast. ConvertBack always throws NotSupportedException.
 */
using System;
using System.Windows.Data;
using System.Windows;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Converters
{
    public class BoolToIsVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((bool)value) return Visibility.Visible;
            else return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
