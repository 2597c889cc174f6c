/*
 * One-way WPF binding converter that wraps a bound count in square brackets together with a fixed
 * read-count label.
 */
using System;
using System.Windows.Data;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.Converters
{
    /// <summary>
    /// 阅读的转化
    /// </summary>
    public class MessageConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // For example, a value of 5 produces "[5条已阅读]". A null value throws at ToString()
            // before any text is built.
            return "[" + value.ToString() + "条已阅读]";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Converting back is not supported, so bindings should be one-way.
            throw new NotSupportedException();
        }
    }
}
