/*
 * Formats a bound value for display: the placeholder "暂无数据" becomes a dash, numeric text is
 * rounded to two decimals, and anything else is shown as it came in.
 */
namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Common
{
    using Melrenia.BRISAVO.Client.DataModels;
    using System;
    using System.Globalization;
    using System.Windows.Data;

    public class IsNullFormatConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                // If double.Parse fails, the empty catch leaves value as the original object. So
                // "abc" is shown as-is, while "3.14159" becomes 3.14.
                try
                {
                    if (value.ToString() == "暂无数据")
                    {
                        value = "-";
                    }
                    else
                        value = Math.Round(double.Parse(value.ToString()), 2);
                }
                catch (Exception)
                {
                }
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
