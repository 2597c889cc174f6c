/*
 * Gives a DataGrid row its 1-based number by looking up the row's item in the grid's Items
 * collection.
 */
namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Common
{
    using System;
    using System.Globalization;
    using System.Windows.Controls;
    using System.Windows.Data;

    public class RowNumberConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                object item = values[0];
                DataGrid dataGrid = values[1] as DataGrid;
                // If values[1] is not a DataGrid, the null dereference is caught and "" is
                // returned. An item not found gives IndexOf -1, which is shown as "0".
                return (dataGrid.Items.IndexOf(item) + 1).ToString();
            }
            catch (Exception)
            {

            }
            return "";
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
