/*
 * Produces maximum-price text from a visibility flag and a price value, replacing a dash with "无".
 */
namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Common
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    public class RankMaxPriceConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            string text = "";
            // As in RankLeftToRightConverter, an unset flag is treated as visible, and only a flag
            // that parses to false returns "".
            if (!values[0].Equals(DependencyProperty.UnsetValue)
                && !bool.Parse(values[0].ToString()))
            {
                return "";
            }
            if (values[1].ToString() == "-")
            {
                text = "无";
            }
            else
            {
                // Any value other than "-", such as a number, is shown by its ToString form.
                text = (values[1].ToString());
            }
            return text;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
