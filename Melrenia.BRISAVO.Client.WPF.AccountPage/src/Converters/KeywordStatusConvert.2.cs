/*
 * Maps numeric keyword status codes 41 through 50 to Chinese status labels for display, with "未知"
 * (unknown) for null or any other code. ConvertBack hands the value back unchanged.
 */
using System;
using System.Windows.Data;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Converters
{
    public class KeywordStatusConvert : IValueConverter
    {
        /// <summary>
        /// 转换数据为模型数据
        /// </summary>
        /// <param name="value">需要转换的数据</param>
        /// <param name="targetType">期望目标类型</param>
        /// <param name="parameter">转换需要的参数</param>
        /// <param name="culture">转换结构</param>
        /// <returns>转换后的数据</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                // The value must be a boxed int, because unboxing a long or any other type with
                // (int) throws InvalidCastException instead of reaching the "未知" fallback. Codes
                // are tested in order; for example, 42 gives "暂停推广" (paused).
                if ((int)value == 41)
                {
                    value = "有效";
                }
                else if ((int)value == 42)
                {
                    value = "暂停推广";
                }
                else if ((int)value == 43)
                {
                    value = "不宜推广";
                }
                else if ((int)value == 44)
                {
                    value = "搜索无效";
                }
                else if ((int)value == 45)
                {
                    value = "待激活";
                }
                else if ((int)value == 46)
                {
                    value = "审核中";
                }
                else if ((int)value == 47)
                {
                    value = "搜索量过低";
                }
                else if ((int)value == 48)
                {
                    value = "部分无效";
                }
                else if ((int)value == 49)
                {
                    value = "计算机搜索无效";
                }
                else if ((int)value == 50)
                {
                    value = "移动搜索无效";
                }
                else
                {
                    // Any int outside 41–50, such as 0, lands here.
                    value = "未知";
                }
            }
            else
            {
                value = "未知";
            }
            return value;
        }

        /// <summary>
        /// There is no reverse mapping, so the label text itself is returned.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }


    }
}
