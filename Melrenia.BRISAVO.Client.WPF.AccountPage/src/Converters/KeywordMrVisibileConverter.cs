/*
 * Shows an element only when the bound nullable bool is true. Null and false both give Collapsed.
 * It works one way only.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Converters
{
    /// <summary>
    /// 关键字MR状态显示转换器
    /// </summary>
    public class KeywordMrVisibileConverter : IValueConverter
    {
        #region IValueConverter Members
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null unboxes to an empty bool?, but a value of any other type throws
            // InvalidCastException.
            bool? ismr = (bool?)value;
            return (ismr.HasValue && ismr.Value) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
