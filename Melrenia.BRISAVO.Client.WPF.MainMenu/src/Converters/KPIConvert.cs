/*
 * One-way WPF binding converter that formats a KPI value as a percentage between angle brackets
 * for display.
 */
using System;
using System.Windows.Data;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.Converters
{
    /// <summary>
    /// kpi值的改变方法
    /// </summary>
    public class KPIConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value's ToString() text is used unchanged, so 12.5 becomes " < 12.5% > ". A null
            // value throws here before any text is built.
            return " < " + value.ToString() + "% > ";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Converting back is not supported, so a two-way binding would throw when the target
            // changes.
            throw new NotSupportedException();
        }
    }
}
