/*
 * Picks a text brush: blue when the bound value's string equals the label CheckResultConvert gives
 * CheckResult.yellow, and black otherwise.
 */
namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Common
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using System.Windows.Media;

    public class TimeInfoColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {    
            // The comparison is exact, so any surrounding whitespace or other text gives black. A
            // new brush is created on every call.
            if(value.ToString()== "该关键词排名未出现")
                 return new SolidColorBrush(Colors.Blue);
            else
                 return new SolidColorBrush(Colors.Black);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
