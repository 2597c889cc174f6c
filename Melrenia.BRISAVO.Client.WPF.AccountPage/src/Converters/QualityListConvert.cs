/*
 * Turns an integer quality value into either an image resource path or a display string for a WPF
 * binding. The converter parameter picks which one. Integers 0 to 10 map to their own number, -1
 * maps to the fixed 全选 entry, and any other non-null value falls back to 3.
 */
using System;
using System.Windows.Data;
namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Converters
{
    public class QualityListConvert : IValueConverter
    {
        //获取图片地址的数组
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            if (value != null)
            {
                // When value is non-null, parameter must be set or ToString throws. Only the exact
                // string "0" selects image paths; any other parameter yields text.
                if (parameter.ToString() == "0")
                {
                    #region 质量度图片地址
                    // For example, 7 gives ".../Quality/7.png". A boxed non-int such as the string
                    // "7" fails the is-int test and gets 3.png.
                    if (value is int && ((int)value >= 0) && ((int)value <= 10))
                    {
                        value = @"/Melrenia.BRISAVO.Client.WPF.AccountPage;component/Imgs/Quality/" + value + ".png";
                    }
                    else if (value is int && ((int)value == -1))
                    {
                        value = @"/Melrenia.BRISAVO.Client.WPF.AccountPage;component/Imgs/Quality/全选.png";
                    }
                    else
                    {
                        value = @"/Melrenia.BRISAVO.Client.WPF.AccountPage;component/Imgs/Quality/" + "3.png";
                    }
                    #endregion
                }
                else
                {
                    #region 质量度值
                    if (value is int && ((int)value >= 0) && ((int)value <= 10))
                    {
                        // Concatenating with "" gives the decimal text, so 5 becomes "5".
                        value = value + "";
                    }
                    else if (value is int && ((int)value == -1))
                    {
                        value = "全选";
                    }
                    else
                    {
                        value = 3 + "";
                    }
                    #endregion
                }
            }
            else
            {
                value = null;
            }
            return value;
        }
        /// <summary>
        /// Passes value through unchanged, so a two-way binding receives the path or text string
        /// rather than the original integer.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
