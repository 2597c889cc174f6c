/*
 * Formats a bound number for display: null passes through, zero becomes a fixed placeholder
 * string, and any other value is rounded to two decimals.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Common {
    public class KeywordPriceConvert : IValueConverter {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if (value != null) {
                // double.Parse uses the current thread culture, not the culture argument, and
                // throws on text that is not a number.
                if (double.Parse(value.ToString()) == 0) {
                    value = "¿";
                } else {
                    // For example, 3.14159 displays as 3.14.
                    value = Math.Round(double.Parse(value.ToString()), 2);
                }
            }
            return value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            return value;
        }
    }
}
