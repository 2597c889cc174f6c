/*
 * Converts any bound value to its string form, with leading and trailing whitespace removed.
 */
namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Common
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    public class IsTrimFormatConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null becomes an empty string instead of null, so the target receives text. For
            // example, "  abc " becomes "abc".
            if (value == null)
            {
                value = "";
            }
            else
            {
                value = value.ToString().Trim();
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
