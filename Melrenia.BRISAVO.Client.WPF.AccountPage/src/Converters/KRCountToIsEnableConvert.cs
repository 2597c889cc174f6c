/*
 * Returns true only when the bound value is an Int32 greater than zero. Null, zero, negative or
 * non-Int32 values all give false.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Converters
{
    public class KRCountToIsEnableConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // 判断数据是否有效
            if (value != null)
            {
                // 更改数据类型
                Int32? nullAbleInt = value as Int32?;
                #region 判断nullAbleInt是否为空
                if (nullAbleInt != null)
                {

                    // 如果Count大于0，并且Count不为空
                    if (nullAbleInt > 0 && nullAbleInt != null)
                    {
                        return true;
                    }
                }
                #endregion
                return false;
            }
            return false;

        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // ConvertBack does not turn the bool back into a count; whatever comes back from the
            // target is passed through unchanged.
            return value;
        }
    }
}
