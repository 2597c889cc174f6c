/*
 * Two WPF binding converters: one formats a non-blank value as a number with two decimals, the
 * other maps a boolean to Visible or Collapsed; each hands values back unchanged.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Melrenia.BRISAVO.Client.WPF.AccountOptimization.Converters
{
    public class TwoDecimalConvert : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null && !string.IsNullOrWhiteSpace(value.ToString()))
            {
                // Parses with double.Parse in the current thread culture, not the culture
                // argument, so "3.456" becomes "3.46" and "7" becomes "7.00"; non-numeric text
                // throws FormatException.
                return double.Parse(value.ToString()).ToString("0.00");
            }
            // Null or blank input yields the integer 0, not the string "0.00".
            return 0;
        }
       

        //注意这里不做处理---此逻辑是反过程
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
           return value;
        }
    }

    public class VisibleConverter : IValueConverter
    {
        /// <summary>
        /// 隐藏数据
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                // Null counts as false, so a missing value collapses the element; a non-null value
                // that is not a bool throws on the cast below.
                value = false;
            }
            return (bool)value ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }

    }



}
