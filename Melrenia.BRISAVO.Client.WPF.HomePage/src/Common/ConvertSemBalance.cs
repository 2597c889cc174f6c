/*
 * Formats a bound balance for display by prefixing the yuan sign to the value's string form. A
 * null value yields the boolean false instead of a string. ConvertBack throws, so bindings using
 * it must be one-way.
 */
using Microsoft.Practices.Prism.Events;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.Common
{
    /// <summary>
    /// 转换账户余额
    /// </summary>
    public class ConvertSemBalance : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                return "￥" + value.ToString();
            }
            else
            {
                return false;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
