/*
 * Turns an int into a bool for a binding: exactly 1 gives true, and every other number, a non-int
 * value or null gives false.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Converters
{
    using System.Runtime.CompilerServices;

    public class KRTypeConverter : IValueConverter
    {
        #region IValueConverter 成员

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The is-check needs a boxed int, so a long 1 or the string "1" still gives false.
            if (value != null&&value is int)
            {
                int v = (int)value;
                if (v == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returns the incoming value as is, so a true comes back as a bool, not as 1.
            return value;
        }

        #endregion
    }
}
