/*
 * Shows a bound date value as text in the Strings.DateTimeFormat pattern. Null passes through
 * unchanged, and ConvertBack returns its input as given.
 */
using System;
using System.Windows.Data;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.Converters
{
    public class DateTimeConvertor : IValueConverter
    {
        public object Convert( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
			if( value != null )
				return ((DateTime)value).ToString( Strings.DateTimeFormat );
            return value;
        }

        public object ConvertBack( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            return value;
        }
    }
}
