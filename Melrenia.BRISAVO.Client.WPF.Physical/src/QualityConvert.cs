/*
 * Turns an integer quality code into its grade label for display: 1, 2 and 3 give "一级品", "二级品" and
 * "废品", any other integer gives an empty string, and null stays null.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Melrenia.BRISAVO.Client.WPF.Physical.Converters
{
    public class QualityConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                // The cast unboxes, so the bound value must be a boxed int; for example, 2 fails
                // this test and matches the next one, giving "二级品".
                if ((int)value == 1)
                {
                    value = "一级品";
                }
                else if ((int)value == 2)
                {
                    value = "二级品";
                }
                else if ((int)value == 3)
                {
                    value = "废品";
                }
                else
                {
                    value = "";
                }
            }
            else
            {
                value = null;
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
