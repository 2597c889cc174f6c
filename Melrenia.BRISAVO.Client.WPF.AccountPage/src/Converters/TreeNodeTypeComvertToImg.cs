/*
 * Value converter for tree node types: it casts the bound value to NodeType, which throws if the
 * value is not one, and returns null for every input.
 */
using System;
using System.Windows.Data;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Converters
{
    public class TreeNodeTypeComvertToImg : IValueConverter
    {
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            System.Reflection.Assembly exeAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            WPF.Common.Interface.NodeType nodeType = (WPF.Common.Interface.NodeType)value;

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Conversion is one-way; any attempt to convert back throws.
            throw new NotSupportedException();
        }

        #endregion
    }
}
