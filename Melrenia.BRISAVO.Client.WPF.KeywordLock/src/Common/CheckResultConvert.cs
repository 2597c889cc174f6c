/*
 * Turns a CheckResult value into a fixed Chinese status label for display. Null gets its own
 * system-message label, and a value outside the four handled members is returned unchanged as the
 * enum itself.
 */
namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Common
{
    using Melrenia.BRISAVO.Client.DataModels;
    using System;
    using System.Globalization;
    using System.Windows.Data;

    public class CheckResultConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The null check must come first, because unboxing null into CheckResult would throw.
            if (value != null)
            {
                // Value zero, CheckResult.none, maps to the broadcast label.
                if ((CheckResult)value == CheckResult.none)
                {
                    value = "系统播报";
                }
                else if ((CheckResult)value == CheckResult.green)
                {
                    value = "已锁定价格";
                }
                else if ((CheckResult)value == CheckResult.red)
                {
                    value = "不是客户";
                }
                else if ((CheckResult)value == CheckResult.yellow)
                {
                    value = "该关键词排名未出现";
                }
            }
            else
            {
                value = "系统消息";
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
