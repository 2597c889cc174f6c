/*
 * Binding converter that turns an integer status into a font weight: 1 gives bold, any other
 * integer gives normal.
 */
using System;
using System.Windows.Data;
using System.Windows;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Converters
{
    public class CreativeStatusFontConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The unboxing cast needs a boxed int, so a null or non-integer value throws here
            // rather than falling through to Normal.
            if ((int)value == 1)
            {
                return FontWeights.Bold;
            }
            return FontWeights.Normal;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
