namespace Melrenia.BRISAVO.Client.WPF.MainMenu.Converters
{
    using System;
    using System.Windows.Data;

    /// <summary>
    /// 用户消息转换器
    /// </summary>
    public class UserMessageConvertor : IValueConverter
    {
        /// <summary>
        /// 转换用户消息
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null is returned unchanged, so a missing message binds as empty rather than
            // throwing.
            if (value != null)
            {
                // The cast throws InvalidCastException if the bound value is not a string; only
                // string sources may use this converter.
                var msg = (string)value;
                if (msg.Length > 18)
                {
                    // Keeps the first 18 characters and appends three dots, so a 25-character
                    // message shows as 21 characters.
                    value = msg.Substring(0, 18) + @"...";
                }
            }
            return value;
        }

        /// <summary>
        /// 值回转
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // One-way only; a TwoWay binding that writes back will throw here.
            throw new NotImplementedException();
        }
    }
}
